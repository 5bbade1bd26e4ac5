namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCartesianTransformationOperator.
    /// </summary>
    [StepAttributes("Axis1", "Axis2", "LocalOrigin", "Scale")]
    public abstract class IfcCartesianTransformationOperator : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 1: Axis1.
        /// </summary>
        public IfcDirection Axis1 { get; set; }

        /// <summary>
        /// Parameter 2: Axis2.
        /// </summary>
        public IfcDirection Axis2 { get; set; }

        /// <summary>
        /// Parameter 3: LocalOrigin.
        /// </summary>
        public IfcCartesianPoint LocalOrigin { get; set; }

        /// <summary>
        /// Parameter 4: Scale.
        /// </summary>
        public double? Scale { get; set; }
    }
}
