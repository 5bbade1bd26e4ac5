using System;
using System.Collections.Generic;
using System.Linq;
using AC.DSTV;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Cell_Beam;
using TALLENEX.Shared.Geometry;
using SolidModel = TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Core.LayoutMarking
{
    /// <summary>
    /// Maps the secondary parts of an assembly into the DSTV frame of its main member's web, from where the parts' solids
    /// stand: the main member runs along the longest side of its body's box and its profile stands along the next longest;
    /// a plate's DSTV length runs along the side of its box on the web that is nearest that length, from the box's corner
    /// nearest the member's start and bottom.
    /// </summary>
    public class DstvTransformation
    {
        private const double Tolerance = 0.5;
        private readonly bool mHasGeometry;
        private readonly Matrix4 mWorldToMember;
        private readonly int[] mAxes = { 0, 1, 2 };
        private readonly Vector3 mMinimum;
        private readonly Vector3 mMaximum;

        /// <summary>
        /// Initializes the mapping onto a main member.
        /// </summary>
        /// <param name="mainMember">the main member</param>
        public DstvTransformation(Entity mainMember)
        {
            List<Vector3> vertices = GetVertices(mainMember).ToList();
            mHasGeometry = vertices.Count > 0 && mainMember.EntityTransform.GetInverseAffine(out mWorldToMember);
            if (mHasGeometry)
            {
                Vector3 extent = Maximum(vertices) - Minimum(vertices);
                double[] extents = { extent.X, extent.Y, extent.Z };
                mAxes = mAxes.OrderByDescending(i => extents[i]).ToArray();
                List<Vector3> points = vertices.Select(ToMember).ToList();
                mMinimum = Minimum(points);
                mMaximum = Maximum(points);
            }
        }

        /// <summary>
        /// Removes the parts that have no readable NC1 file or no solid, and records where each other part stands.
        /// </summary>
        /// <param name="secondaryParts">the parts, changed in place</param>
        /// <param name="placements">receives the placement of each part kept</param>
        public void FilterOutSecondaryPartsWithUnSupportedDstv(List<Entity> secondaryParts,
            Dictionary<Guid, LayoutMarking.WeldLayoutPlacementResult> placements)
        {
            for (int i = secondaryParts.Count - 1; i >= 0; --i)
            {
                Entity part = secondaryParts[i];
                DstvData data = DstvDataExtensions.GetDstvData(part.GetCamFileName());
                List<Vector3> points = mHasGeometry
                    ? GetVertices(part).Select(x => ToMember(mWorldToMember * (part.EntityTransform * x))).ToList()
                    : new List<Vector3>();
                if (data == null || points.Count == 0)
                {
                    secondaryParts.RemoveAt(i);
                    continue;
                }

                placements.Add(Guid.NewGuid(), new LayoutMarking.WeldLayoutPlacementResult(part, data, Minimum(points), Maximum(points)));
            }
        }

        /// <summary>
        /// Gets the shift from the main member's coordinates to the DSTV coordinates of its web: the file's length and profile
        /// height are centred on the member's box.
        /// </summary>
        /// <param name="mainMemberData">the main member's DSTV data</param>
        public Vector2 GetMainMemberTranslationAdjustment(DstvData mainMemberData)
        {
            return new Vector2(0.5 * (mainMemberData.Header.Length - mMinimum.X - mMaximum.X),
                               0.5 * (mainMemberData.Header.ProfileHeight - mMinimum.Y - mMaximum.Y));
        }

        /// <summary>
        /// Works out how each placed part's DSTV coordinates map onto the main member's web.
        /// </summary>
        /// <param name="placements">the placements of the parts</param>
        /// <param name="adjustment">the shift from the main member's coordinates to its web's DSTV coordinates</param>
        /// <param name="transformations">receives the mapping of each part</param>
        /// <param name="secondaryParts">the parts</param>
        public void CreateDstvTransformationsForSecondaryParts(Dictionary<Guid, LayoutMarking.WeldLayoutPlacementResult> placements,
            Vector2 adjustment, Dictionary<Entity, LayoutMarking.SeconardaryPartTransformations> transformations, List<Entity> secondaryParts)
        {
            double webPlane = 0.5 * (mMinimum.Z + mMaximum.Z);
            foreach (Entity part in secondaryParts)
            {
                LayoutMarking.WeldLayoutPlacementResult placement = placements.Values.FirstOrDefault(x => x.Part == part);
                if (placement == null)
                {
                    continue;
                }

                Vector2 low = new Vector2(placement.Minimum.X, placement.Minimum.Y) + adjustment;
                Vector2 high = new Vector2(placement.Maximum.X, placement.Maximum.Y) + adjustment;
                bool inWebPlane = placement.Minimum.Z <= webPlane + Tolerance && placement.Maximum.Z >= webPlane - Tolerance &&
                                  placement.Maximum.Z - placement.Minimum.Z < Math.Min(high.X - low.X, high.Y - low.Y);
                double length = placement.PartData.Header.Length;
                transformations[part] = Math.Abs(length - (high.X - low.X)) <= Math.Abs(length - (high.Y - low.Y))
                    ? new LayoutMarking.SeconardaryPartTransformations(placement.PartData, low, new Vector2(1, 0), new Vector2(0, 1), low, high, inWebPlane)
                    : new LayoutMarking.SeconardaryPartTransformations(placement.PartData, new Vector2(high.X, low.Y), new Vector2(0, 1),
                                                                       new Vector2(-1, 0), low, high, inWebPlane);
            }
        }

        /// <summary>
        /// Finds the cell each infill lies in and what part of it the infill closes.
        /// </summary>
        /// <param name="mainMemberData">the main member's DSTV data, whose web cut-outs are the cells</param>
        /// <param name="transformations">the mappings of the infills</param>
        /// <param name="cellRadius">the cells' radius</param>
        /// <returns>the infill type by the x of its cell's centre</returns>
        public static Dictionary<double, InfillType> GetInfillTypes(DstvData mainMemberData,
            Dictionary<Entity, LayoutMarking.SeconardaryPartTransformations> transformations, double cellRadius)
        {
            List<Cell> cells = new CellBeamExtractor(mainMemberData).GetOrderedCells(cellRadius,
                mainMemberData.InternalContours.Where(x => x.Face == Face.Web).ToList());
            Dictionary<double, InfillType> result = new Dictionary<double, InfillType>();
            foreach (LayoutMarking.SeconardaryPartTransformations infill in transformations.Values.Where(x => x.InWebPlane))
            {
                Vector2 centre = (infill.Minimum + infill.Maximum) * 0.5;
                Cell cell = cells.FirstOrDefault(x => (x.Centre - centre).Length() < cellRadius);
                if (cell == null)
                {
                    continue;
                }

                bool left = infill.Minimum.X < cell.Centre.X - 0.5 * cellRadius;
                bool right = infill.Maximum.X > cell.Centre.X + 0.5 * cellRadius;
                bool bottom = infill.Minimum.Y < cell.Centre.Y - 0.5 * cellRadius;
                bool top = infill.Maximum.Y > cell.Centre.Y + 0.5 * cellRadius;
                result[cell.Centre.X] = left && right
                    ? (bottom && top ? InfillType.Full : top ? InfillType.Top : InfillType.Bottom)
                    : left ? InfillType.Left : InfillType.Right;
            }

            return result;
        }

        /// <summary>
        /// Adds the holes of the infills that lie in the cells to the main member's web.
        /// </summary>
        /// <param name="mainMemberData">the main member's DSTV data, changed in place</param>
        /// <param name="transformations">the mappings of the infills</param>
        /// <param name="pitch">the distance between cells</param>
        /// <param name="distanceToFirstCell">the x of the first cell</param>
        /// <param name="cellRadius">the cells' radius</param>
        public static void ModifyDstvMainPartWithHolesFromInfills(DstvData mainMemberData,
            Dictionary<Entity, LayoutMarking.SeconardaryPartTransformations> transformations, double pitch, double distanceToFirstCell,
            double cellRadius)
        {
            foreach (LayoutMarking.SeconardaryPartTransformations infill in transformations.Values.Where(x => x.InWebPlane))
            {
                double centre = 0.5 * (infill.Minimum.X + infill.Maximum.X);
                double cell = distanceToFirstCell + Math.Round((centre - distanceToFirstCell) / pitch) * pitch;
                if (Math.Abs(centre - cell) >= cellRadius)
                {
                    continue;
                }

                foreach (DstvHole hole in infill.PartData.Holes.Where(x => x.Face == Face.Web))
                {
                    Vector2 at = infill.Transform(new Vector2(hole.X, hole.Y));
                    mainMemberData.Holes.Add(new DstvHole(Face.Web, at.X, at.Y, hole.Diameter, hole.Depth, hole.Extra));
                }
            }
        }

        /// <summary>
        /// Tells whether a part can be an infill: its NC1 file is that of a plate.
        /// </summary>
        /// <param name="part">the part</param>
        public static bool IsAnInfill(Entity part)
        {
            DstvData data = DstvDataExtensions.GetDstvData(part.GetCamFileName());
            return data != null && data.Header.ProfileCode == "B";
        }

        private Vector3 ToMember(Vector3 local)
        {
            double[] values = { local.X, local.Y, local.Z };
            return new Vector3(values[mAxes[0]], values[mAxes[1]], values[mAxes[2]]);
        }

        private static IEnumerable<Vector3> GetVertices(Entity entity)
        {
            SolidModel.ISolid solid = entity.Body == null ? null : entity.Body.SourceSolid;
            if (solid is SolidModel.BrepSolid)
            {
                return ((SolidModel.BrepSolid)solid).VertexList.Select(x => x.Position);
            }

            return solid is SolidModel.FacetedSolid ? ((SolidModel.FacetedSolid)solid).Vertices : Enumerable.Empty<Vector3>();
        }

        private static Vector3 Minimum(List<Vector3> points)
        {
            return new Vector3(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z));
        }

        private static Vector3 Maximum(List<Vector3> points)
        {
            return new Vector3(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z));
        }
    }
}
