using System.Collections.Generic;
using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The grid of a model: named grid lines and named levels.
    /// </summary>
    public class StruWalkerGrid
    {
        /// <summary>
        /// The levels: name to height.
        /// </summary>
        public Dictionary<string, double> GridLevels { get; } = new Dictionary<string, double>();

        /// <summary>
        /// The grid lines.
        /// </summary>
        public List<GridLine> Lines { get; } = new List<GridLine>();

        /// <summary>
        /// The height of the level the grid is shown at.
        /// </summary>
        public double CurrentLevel { get; set; }

        /// <summary>
        /// Adds a grid line.
        /// </summary>
        /// <param name="name">its name</param>
        /// <param name="start">its start</param>
        /// <param name="end">its end</param>
        public void AddGridLine(string name, Vector3 start, Vector3 end)
        {
            Lines.Add(new GridLine { Name = name, Start = start, End = end });
        }
    }
}
