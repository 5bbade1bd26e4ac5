// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
using System.Collections.Generic;

namespace GraitecModelExchange
{
    /// <summary>
    /// The building grid, read from a Grid element.
    /// </summary>
    public class GREXGrid : GREXObject, IGREXGrid
    {
        /// <summary>
        /// Gets the X grid lines.
        /// </summary>
        public List<GREXGridLine> GridLinesX { get; } = new List<GREXGridLine>();

        /// <summary>
        /// Gets the Y grid lines.
        /// </summary>
        public List<GREXGridLine> GridLinesY { get; } = new List<GREXGridLine>();

        /// <summary>
        /// Gets the number of X grid lines.
        /// </summary>
        public int NbOfXGridLines
        {
            get { return GridLinesX.Count; }
        }

        /// <summary>
        /// Gets an X grid line.
        /// </summary>
        public GREXGridLine get_GridLineX(int index)
        {
            return GridLinesX[index];
        }

        /// <summary>
        /// Gets the number of Y grid lines.
        /// </summary>
        public int NbOfYGridLines
        {
            get { return GridLinesY.Count; }
        }

        /// <summary>
        /// Gets a Y grid line.
        /// </summary>
        public GREXGridLine get_GridLineY(int index)
        {
            return GridLinesY[index];
        }
    }
}
