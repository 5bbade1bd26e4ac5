namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcQuantityVolume.
    /// </summary>
    [StepAttributes("VolumeValue")]
    public class IfcQuantityVolume : IfcPhysicalSimpleQuantity
    {
        /// <summary>
        /// Parameter 4: VolumeValue.
        /// </summary>
        public IfcVolumeMeasure VolumeValue { get; set; }
    }
}
