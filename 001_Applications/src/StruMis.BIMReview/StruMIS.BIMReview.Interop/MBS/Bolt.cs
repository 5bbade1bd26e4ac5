using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// The Bolt element of a hole.
    /// </summary>
    public class Bolt
    {
        /// <summary>The type.</summary>
        public string Type;

        /// <summary>The part name.</summary>
        public string PartName;

        /// <summary>The diameter.</summary>
        public double Diameter;

        /// <summary>The length.</summary>
        public double Length;

        /// <summary>The holes the bolt goes through.</summary>
        public List<int> Holes;
    }
}
