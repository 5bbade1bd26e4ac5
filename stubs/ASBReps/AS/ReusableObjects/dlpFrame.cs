// Stands in for ASBReps' frames: a frame on a grid of the drawing, with its depth and commodity.
using Autodesk.AutoCAD.DatabaseServices;

namespace ASBReps.AS.ReusableObjects
{
    /// <summary>
    /// A frame on a grid.
    /// </summary>
    public sealed class dlpFrame : DBObject
    {
        private readonly dlpGrid mGrid;
        private readonly double mDepth;

        private dlpFrame(dlpGrid grid, double depth)
        {
            mGrid = grid;
            mDepth = depth;
        }

        /// <summary>Gets or sets the frame's commodity.</summary>
        public string CommodityName { get; set; }

        /// <summary>
        /// Makes a frame of a depth on the grid of an id, in the grid's drawing.
        /// </summary>
        public static dlpFrame Create(ObjectId gridId, double depth)
        {
            dlpFrame frame = new dlpFrame(dlpGrid.Find(gridId), depth);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.Add(frame);
            return frame;
        }

        public override string ToString()
        {
            return "Frame on " + mGrid + ": depth " + mDepth + ", commodity \"" + CommodityName + "\"";
        }
    }
}
