// Stands in for ASBReps' profiles: box profiles, a complex profile of named parts, and a profile's data.
using System.Linq;

namespace ASBReps.AS.Profiles
{
    /// <summary>
    /// A profile.
    /// </summary>
    public interface IProfileDefinition
    {
    }

    /// <summary>
    /// Makes box profiles.
    /// </summary>
    public static class ProfileBoxes
    {
        /// <summary>
        /// Makes a box profile of a width and height.
        /// </summary>
        public static IProfileDefinition CreateBox(double width, double height)
        {
            return new BoxProfile(width, height);
        }
    }

    /// <summary>
    /// A box profile.
    /// </summary>
    internal sealed class BoxProfile : IProfileDefinition
    {
        internal BoxProfile(double width, double height)
        {
            Width = width;
            Height = height;
        }

        internal double Width { get; }

        internal double Height { get; }

        public override string ToString()
        {
            return "box " + Width + " x " + Height;
        }
    }

    /// <summary>
    /// A profile of named parts.
    /// </summary>
    public sealed class ComplexProfile
    {
        internal readonly IProfileDefinition[] mParts;
        internal readonly string[] mNames;

        /// <summary>
        /// Makes a profile of its parts and their names.
        /// </summary>
        public ComplexProfile(IProfileDefinition[] parts, string[] names)
        {
            mParts = parts;
            mNames = names;
        }

        public override string ToString()
        {
            return string.Join(", ", mParts.Select((x, i) => (i < mNames.Length ? mNames[i] : "part " + i) + " " + x));
        }
    }

    /// <summary>
    /// A profile and how its pitch is given.
    /// </summary>
    public sealed class ProfileData
    {
        internal readonly ComplexProfile mProfile;

        /// <summary>
        /// Makes the data of a profile.
        /// </summary>
        public ProfileData(ComplexProfile profile)
        {
            mProfile = profile;
        }

        /// <summary>Sets how the pitch is given.</summary>
        public PitchType PitchType { internal get; set; }

        public override string ToString()
        {
            return mProfile + " (pitch " + PitchType + ")";
        }
    }
}
