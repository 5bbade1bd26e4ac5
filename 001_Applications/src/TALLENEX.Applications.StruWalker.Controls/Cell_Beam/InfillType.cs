namespace TALLENEX.Applications.StruWalker.Controls.Cell_Beam
{
    /// <summary>
    /// What part of a cell an infill plate closes.
    /// </summary>
    public enum InfillType
    {
        /// <summary>The whole cell.</summary>
        Full,
        /// <summary>The half towards the beam's start.</summary>
        Left,
        /// <summary>The half towards the beam's end.</summary>
        Right,
        /// <summary>The lower half.</summary>
        Bottom,
        /// <summary>The upper half.</summary>
        Top
    }
}
