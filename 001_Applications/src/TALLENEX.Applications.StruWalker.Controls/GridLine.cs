using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// One named line of a model's grid.
    /// </summary>
    public class GridLine
    {
        /// <summary>The name.</summary>
        public string Name { get; set; }

        /// <summary>The start.</summary>
        public Vector3 Start { get; set; }

        /// <summary>The end.</summary>
        public Vector3 End { get; set; }
    }
}
