// Stands in for ASBReps' pitch types of a profile.
namespace ASBReps.AS
{
    /// <summary>
    /// How a profile's pitch is given.
    /// </summary>
    public enum PitchType
    {
        Absolute
    }
}
