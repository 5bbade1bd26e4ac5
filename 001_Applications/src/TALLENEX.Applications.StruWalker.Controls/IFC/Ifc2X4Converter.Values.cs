using System;
using System.Collections.Generic;
using StruMIS.BIMReview.Interop.IFC.IFC2X4;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Utility;

namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
    /// <summary>
    /// The second half of the IFC4 converter: trimmed curves, shell-based surface models and the values of properties.
    /// </summary>
    public partial class Ifc2X4Converter
    {
        /// <summary>
        /// Converts a line or circle trimmed at two points or parameters into an edge from the first trim to the second; a
        /// circle's arc turns about its axis, or against it when the trimmed curve's sense disagrees with the circle's.
        /// </summary>
        private Edge ConvertTrimmedCurve(IfcTrimmedCurve trimmedCurve)
        {
            IfcTrimmingSelect trim1 = GetTrimmingValue(trimmedCurve.MasterRepresentation, trimmedCurve.Trim1);
            IfcTrimmingSelect trim2 = GetTrimmingValue(trimmedCurve.MasterRepresentation, trimmedCurve.Trim2);
            if (trimmedCurve.BasisCurve is IfcLine)
            {
                IfcLine line = trimmedCurve.BasisCurve as IfcLine;
                Vector3 origin = ConvertCartesianPoint3(line.Pnt);
                // The point at parameter t is origin + t × direction, with the direction scaled by
                // the vector's magnitude in model length units; a magnitude of 500 and t = 2 lands
                // 1000 along the line. ConvertDirection normalises three ratios but leaves a
                // two-ratio direction as given.
                Vector3 direction = ConvertDirection(line.Dir.Orientation) * ConvertLengthMeasure(line.Dir.Magnitude);
                Func<double, Vector3> pointAt = parameter => origin + parameter * direction;
                return new Edge(new Vertex(TrimmingPoint(trim1, pointAt)), new Vertex(TrimmingPoint(trim2, pointAt)));
            }

            if (trimmedCurve.BasisCurve is IfcCircle)
            {
                IfcCircle circle = trimmedCurve.BasisCurve as IfcCircle;
                CoordinateSystem cs = ConvertAxis2Placement(circle.Position);
                double radius = ConvertLengthMeasure(circle.Radius.Value);
                // Trim parameters on a circle are angles in the file's plane-angle unit:
                // mPlaneAngleFactor turns them into degrees and π/180 into radians. For a radian
                // file the factor is 180/π, so the product is 1 and a parameter of 1.5708 lands a
                // quarter turn from AxisX.
                double radians = mPlaneAngleFactor * Math.PI / 180;
                Func<double, Vector3> pointAt = parameter => cs.Origin + radius * (Math.Cos(parameter * radians) * cs.AxisX + Math.Sin(parameter * radians) * cs.AxisY);
                // The arc's axis carries the turning sense: with SenseAgreement false it is
                // flipped, so the same two trim points describe the arc the other way round the
                // circle.
                Arc arc = new Arc(cs.Origin, trimmedCurve.SenseAgreement ? cs.AxisZ : -cs.AxisZ, radius);
                return new Edge(new Vertex(TrimmingPoint(trim1, pointAt)), new Vertex(TrimmingPoint(trim2, pointAt)), arc);
            }

            throw new NotImplementedException(string.Format("Not yet implemented {0} in ConvertTrimmedCurve", trimmedCurve.BasisCurve.GetType().Name));
        }

        private Vector3 TrimmingPoint(IfcTrimmingSelect trim, Func<double, Vector3> pointAt)
        {
            if (trim is IfcCartesianPoint)
            {
                return ConvertCartesianPoint3(trim as IfcCartesianPoint);
            }

            // Any trim that is not a Cartesian point is taken as a parameter; any other kind fails
            // the cast with InvalidCastException.
            return pointAt(((IfcParameterValue)trim).Value);
        }

        /// <summary>
        /// Converts a shell-based surface model into a solid with a shell per closed or open shell of the model.
        /// </summary>
        private BrepSolid ConvertShellBasedSurfaceModel(IfcShellBasedSurfaceModel sbsm)
        {
            List<Shell> shellList = new List<Shell>();
            foreach (IfcConnectedFaceSet faceSet in sbsm.SbsmBoundary)
            {
                shellList.Add(ConvertConnectedFaceSet(faceSet));
            }

            // A model with no shells yields null rather than an empty solid.
            return shellList.Count > 0 ? new BrepSolid(new Lump(shellList.ToArray())) : null;
        }

        /// <summary>
        /// Converts a measure: lengths, areas, volumes and masses into the model's units, plane angles into degrees, others as their number.
        /// </summary>
        private object ConvertMeasureValue(IfcMeasureValue value)
        {
            if (value is IfcLengthMeasure)
            {
                return (Length)ConvertLengthMeasure((IfcLengthMeasure)value);
            }

            if (value is IfcPositiveLengthMeasure || value is IfcNonNegativeLengthMeasure)
            {
                // These two come through DefinedTypeValue and are scaled here, so they end up in
                // the same length units as IfcLengthMeasure.
                return (Length)(mLengthFactor * (double)DefinedTypeValue(value));
            }

            if (value is IfcAreaMeasure)
            {
                return (Area)(mAreaFactor * ((IfcAreaMeasure)value).Value);
            }

            if (value is IfcVolumeMeasure)
            {
                return (Volume)(mVolumeFactor * ((IfcVolumeMeasure)value).Value);
            }

            if (value is IfcMassMeasure)
            {
                return (Mass)(mMassFactor * ((IfcMassMeasure)value).Value);
            }

            if (value is IfcPlaneAngleMeasure || value is IfcPositivePlaneAngleMeasure)
            {
                // Plane angles come back as a plain double in degrees, not a typed quantity; every
                // other measure below keeps the file's number unscaled.
                return mPlaneAngleFactor * (double)DefinedTypeValue(value);
            }

            return DefinedTypeValue(value);
        }

        /// <summary>
        /// Converts a label, text, identifier, boolean, logical, integer or real into its string, bool, long or double.
        /// </summary>
        private object ConvertSimpleValue(IfcSimpleValue value)
        {
            return DefinedTypeValue(value);
        }

        /// <summary>
        /// Converts a derived measure (force, pressure, density…) into its number, in the file's units.
        /// </summary>
        private object ConvertDerivedMeasureValue(IfcDerivedMeasureValue value)
        {
            return DefinedTypeValue(value);
        }
    }
}
