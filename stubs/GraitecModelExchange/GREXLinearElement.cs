// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A linear part: its section, system line and offsets.
    /// </summary>
    public abstract class GREXLinearElement : GREXElement, IGREXLine
    {
        /// <summary>
        /// Gets or sets the section at the start.
        /// </summary>
        public GREXSection SectionStart { get; set; } = new GREXSection();

        /// <summary>
        /// Gets or sets the start point of the system line (m).
        /// </summary>
        public GREXGeometryPoint CADStart { get; set; } = new GREXGeometryPoint();

        /// <summary>
        /// Gets or sets the end point of the system line (m).
        /// </summary>
        public GREXGeometryPoint CADEnd { get; set; } = new GREXGeometryPoint();

        /// <summary>
        /// Gets or sets the local offset at the start (m).
        /// </summary>
        public double OffsetStartLocal { get; set; }

        /// <summary>
        /// Gets or sets the global offset at the start (m).
        /// </summary>
        public double OffsetStartGlobal { get; set; }

        /// <summary>
        /// Gets or sets the local offset at the end (m).
        /// </summary>
        public double OffsetEndLocal { get; set; }

        /// <summary>
        /// Gets or sets the global offset at the end (m).
        /// </summary>
        public double OffsetEndGlobal { get; set; }

        /// <summary>
        /// Gets the local and global offsets at the start (m).
        /// </summary>
        public void get_OffsetStart(ref double local, ref double global)
        {
            local = OffsetStartLocal;
            global = OffsetStartGlobal;
        }

        /// <summary>
        /// Gets the local and global offsets at the end (m).
        /// </summary>
        public void get_OffsetEnd(ref double local, ref double global)
        {
            local = OffsetEndLocal;
            global = OffsetEndGlobal;
        }
    }
}
