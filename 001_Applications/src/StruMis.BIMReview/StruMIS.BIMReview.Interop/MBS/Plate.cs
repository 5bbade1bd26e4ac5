using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Plate element of a piece: a flat plate given by its corner points, a plate swept along a profile, a segmented plate or a plate given by field locations, with its holes, welds and cuts.
    /// </summary>
    public class Plate
    {
        /// <summary>The Id.</summary>
        public short PlateID;

        /// <summary>The part name ("PLT" for a flat plate).</summary>
        public string Partname;

        /// <summary>The mark.</summary>
        public string Mark;

        /// <summary>The kind.</summary>
        public string Kind;

        /// <summary>The name of its profile in the Profiles element; empty for a flat plate.</summary>
        public string Profile;

        /// <summary>The steel yield.</summary>
        public double SteelYield;

        /// <summary>The width.</summary>
        public double Width;

        /// <summary>The length.</summary>
        public double Length;

        /// <summary>The second length.</summary>
        public double Length2;

        /// <summary>The thickness.</summary>
        public double Thickness;

        /// <summary>The stock class.</summary>
        public string StockClass;

        /// <summary>The start slot Id.</summary>
        public short StartSlotID;

        /// <summary>The end slot Id.</summary>
        public short EndSlotID;

        /// <summary>Where the plate comes from.</summary>
        public Debug Debug;

        /// <summary>The direction the thickness runs from the points; zero for both ways.</summary>
        public Point ThicknessVector;

        /// <summary>The number of corner points.</summary>
        public short NumberOfPoints;

        /// <summary>The corner points by Id.</summary>
        public Dictionary<short, Point> Points;

        /// <summary>The field locations; none unless the element is there.</summary>
        public FieldGeometry FieldGeometry;

        /// <summary>The number of holes.</summary>
        public short NumberOfHoles;

        /// <summary>The holes and slots.</summary>
        public List<Hole> Holes;

        /// <summary>The number of plate marks.</summary>
        public short NumberOfPlatemarks;

        /// <summary>The plate marks.</summary>
        public List<Platemarks> Platemarks;

        /// <summary>The number of welds.</summary>
        public short NumberOfWelds;

        /// <summary>The welds.</summary>
        public List<Weld> Welds;

        /// <summary>The number of cuts.</summary>
        public short NumberOfCuts;

        /// <summary>The cuts.</summary>
        public List<Cut> Cuts;

        /// <summary>The number of segments.</summary>
        public short NumberOfSegments;

        /// <summary>The segments; null unless the element is there.</summary>
        public List<Segment> Segments;

        /// <summary>The user attributes by name; null unless the element is there.</summary>
        public Dictionary<string, string> UserAttributes;
    }
}
