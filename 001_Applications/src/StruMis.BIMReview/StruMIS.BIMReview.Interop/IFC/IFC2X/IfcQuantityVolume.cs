namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcQuantityVolume.
    /// </summary>
    [StepAttributes("VolumeValue")]
    public class IfcQuantityVolume : IfcPhysicalQuantity
    {
        /// <summary>
        /// Parameter 4: VolumeValue.
        /// </summary>
        public IfcVolumeMeasure VolumeValue { get; set; }
    }
}
