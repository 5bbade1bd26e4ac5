namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcQuantityVolume.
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
