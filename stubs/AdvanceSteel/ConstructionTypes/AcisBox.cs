// The stand-in host's own: writes a part's box as an ACIS SAT (version 4.0, mm) body of six planar faces.
using System.Globalization;
using System.Linq;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// Writes boxes as SAT text.
    /// </summary>
    internal static class AcisBox
    {
        /// <summary>
        /// The unit box from the origin; its points and plane roots are moved onto the box written.
        /// </summary>
        private static readonly string[] UnitBox =
        {
            "-0 body $-1 $1 $-1 $-1 #",
            "-1 lump $-1 $-1 $2 $0 #",
            "-2 shell $-1 $-1 $-1 $3 $-1 $1 #",
            "-3 face $-1 $4 $9 $2 $-1 $67 forward single #",
            "-4 face $-1 $5 $10 $2 $-1 $68 forward single #",
            "-5 face $-1 $6 $11 $2 $-1 $69 forward single #",
            "-6 face $-1 $7 $12 $2 $-1 $70 forward single #",
            "-7 face $-1 $8 $13 $2 $-1 $71 forward single #",
            "-8 face $-1 $-1 $14 $2 $-1 $72 forward single #",
            "-9 loop $-1 $-1 $15 $3 #",
            "-10 loop $-1 $-1 $19 $4 #",
            "-11 loop $-1 $-1 $23 $5 #",
            "-12 loop $-1 $-1 $27 $6 #",
            "-13 loop $-1 $-1 $31 $7 #",
            "-14 loop $-1 $-1 $35 $8 #",
            "-15 coedge $-1 $16 $18 $35 $39 forward $9 $-1 #",
            "-16 coedge $-1 $17 $15 $31 $40 reversed $9 $-1 #",
            "-17 coedge $-1 $18 $16 $27 $41 reversed $9 $-1 #",
            "-18 coedge $-1 $15 $17 $23 $42 reversed $9 $-1 #",
            "-19 coedge $-1 $20 $22 $25 $43 forward $10 $-1 #",
            "-20 coedge $-1 $21 $19 $29 $44 forward $10 $-1 #",
            "-21 coedge $-1 $22 $20 $33 $45 forward $10 $-1 #",
            "-22 coedge $-1 $19 $21 $37 $46 reversed $10 $-1 #",
            "-23 coedge $-1 $24 $26 $18 $42 forward $11 $-1 #",
            "-24 coedge $-1 $25 $23 $30 $47 forward $11 $-1 #",
            "-25 coedge $-1 $26 $24 $19 $43 reversed $11 $-1 #",
            "-26 coedge $-1 $23 $25 $36 $48 reversed $11 $-1 #",
            "-27 coedge $-1 $28 $30 $17 $41 forward $12 $-1 #",
            "-28 coedge $-1 $29 $27 $34 $49 forward $12 $-1 #",
            "-29 coedge $-1 $30 $28 $20 $44 reversed $12 $-1 #",
            "-30 coedge $-1 $27 $29 $24 $47 reversed $12 $-1 #",
            "-31 coedge $-1 $32 $34 $16 $40 forward $13 $-1 #",
            "-32 coedge $-1 $33 $31 $38 $50 forward $13 $-1 #",
            "-33 coedge $-1 $34 $32 $21 $45 reversed $13 $-1 #",
            "-34 coedge $-1 $31 $33 $28 $49 reversed $13 $-1 #",
            "-35 coedge $-1 $36 $38 $15 $39 reversed $14 $-1 #",
            "-36 coedge $-1 $37 $35 $26 $48 forward $14 $-1 #",
            "-37 coedge $-1 $38 $36 $22 $46 forward $14 $-1 #",
            "-38 coedge $-1 $35 $37 $32 $50 reversed $14 $-1 #",
            "-39 edge $-1 $51 $54 $15 $-1 forward #",
            "-40 edge $-1 $53 $54 $16 $-1 forward #",
            "-41 edge $-1 $52 $53 $17 $-1 forward #",
            "-42 edge $-1 $51 $52 $18 $-1 forward #",
            "-43 edge $-1 $55 $56 $19 $-1 forward #",
            "-44 edge $-1 $56 $57 $20 $-1 forward #",
            "-45 edge $-1 $57 $58 $21 $-1 forward #",
            "-46 edge $-1 $55 $58 $22 $-1 forward #",
            "-47 edge $-1 $52 $56 $24 $-1 forward #",
            "-48 edge $-1 $51 $55 $26 $-1 forward #",
            "-49 edge $-1 $53 $57 $28 $-1 forward #",
            "-50 edge $-1 $54 $58 $32 $-1 forward #",
            "-51 vertex $-1 $39 $59 #",
            "-52 vertex $-1 $41 $60 #",
            "-53 vertex $-1 $40 $61 #",
            "-54 vertex $-1 $39 $62 #",
            "-55 vertex $-1 $43 $63 #",
            "-56 vertex $-1 $43 $64 #",
            "-57 vertex $-1 $44 $65 #",
            "-58 vertex $-1 $45 $66 #",
            "-59 point $-1 0 0 0 #",
            "-60 point $-1 1 0 0 #",
            "-61 point $-1 1 1 0 #",
            "-62 point $-1 0 1 0 #",
            "-63 point $-1 0 0 1 #",
            "-64 point $-1 1 0 1 #",
            "-65 point $-1 1 1 1 #",
            "-66 point $-1 0 1 1 #",
            "-67 plane-surface $-1 0 0 0 0 0 -1 0 1 0 forward_v I I I I #",
            "-68 plane-surface $-1 0 0 1 0 0 1 1 0 0 forward_v I I I I #",
            "-69 plane-surface $-1 0 0 0 0 -1 0 1 0 0 forward_v I I I I #",
            "-70 plane-surface $-1 1 0 0 1 0 0 0 1 0 forward_v I I I I #",
            "-71 plane-surface $-1 1 1 0 0 1 0 -1 0 0 forward_v I I I I #",
            "-72 plane-surface $-1 0 1 0 -1 0 0 0 -1 0 forward_v I I I I #"
        };

        /// <summary>
        /// Gets the SAT text of a box.
        /// </summary>
        /// <param name="box">its least corner and its greatest corner (x, y, z, x, y, z)</param>
        internal static string Write(double[] box)
        {
            // The part's solid is written as an axis-aligned box stretched from the unit box, not
            // the part's real shape as Advance Steel's own export gives it. Only the first three
            // numbers of point and plane-surface records are moved, each as least + unit ×
            // (greatest − least). For example, with a Box of 0 0 0 6000 200 190, the point 1 1 0
            // becomes 6000 200 0.
            string[] lines = UnitBox.Select(line =>
            {
                string[] words = line.Split(' ');
                for (int i = 0; (words[1] == "point" || words[1] == "plane-surface") && i < 3; i++)
                {
                    double unit = double.Parse(words[3 + i], CultureInfo.InvariantCulture);
                    words[3 + i] = (box[i] + unit * (box[3 + i] - box[i])).ToString("R", CultureInfo.InvariantCulture);
                }

                return string.Join(" ", words);
            }).ToArray();
            return "400 0 1 0\n@13 stand-in host @3 4.0 @24 Thu Jan 01 00:00:00 2026\n1 9.9999999999999995e-007 1e-010\n" + string.Join("\n", lines) + "\nEnd-of-ACIS-data\n";
        }
    }
}
