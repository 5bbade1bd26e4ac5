using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using StruMIS.BIMReview.Interop.IFC;

namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
    /// <summary>
    /// The base of the converters that turn the entities of one IFC schema (read by <see cref="StepImport"/>) into the entities,
    /// assemblies and attributes of a <see cref="StruWalkerModel"/>. Lengths go to millimetres, areas to mm², volumes to mm³,
    /// masses to kilograms and plane angles to degrees: the factors hold 1 until the project's units set them.
    /// </summary>
    public abstract class IfcConverter
    {
        /// <summary>
        /// Each character's index here is its 6-bit value, so the order must not change: '0' is 0,
        /// 'A' is 10, 'a' is 36, '_' is 62 and '$' is 63.
        /// </summary>
        private const string GlobalIdCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        /// <summary>The model the entities go into.</summary>
        protected StruWalkerModel mModel;

        /// <summary>Whether bolts (mechanical fasteners) are left out.</summary>
        protected bool mExcludeBolts;

        /// <summary>Whether welds (other fasteners) are left out.</summary>
        protected bool mExcludeWelds;

        /// <summary>What could not be converted; <see cref="ShowMessages"/> writes it to the import's log.</summary>
        protected List<string> mMessages = new List<string>();

        /// <summary>Millimetres per length unit of the file.</summary>
        protected double mLengthFactor = 1.0;

        /// <summary>Square millimetres per area unit of the file.</summary>
        protected double mAreaFactor = 1.0;

        /// <summary>Cubic millimetres per volume unit of the file.</summary>
        protected double mVolumeFactor = 1.0;

        /// <summary>Degrees per plane angle unit of the file.</summary>
        protected double mPlaneAngleFactor = 1.0;

        /// <summary>Kilograms per mass unit of the file.</summary>
        protected double mMassFactor = 1.0;

        /// <summary>The kinds of representation item the element being converted is made of.</summary>
        protected string mRepresentationType = string.Empty;

        /// <summary>The name of the profile of the element being converted, if any.</summary>
        protected string mProfileDefName;

        /// <summary>
        /// Creates the converter of a model.
        /// </summary>
        /// <param name="model">the model the entities go into</param>
        /// <param name="excludeBolts">whether bolts are left out</param>
        /// <param name="excludeWelds">whether welds are left out</param>
        protected IfcConverter(StruWalkerModel model, bool excludeBolts, bool excludeWelds)
        {
            mModel = model;
            mExcludeBolts = excludeBolts;
            mExcludeWelds = excludeWelds;
        }

        /// <summary>
        /// Reports how far the conversion has come (percent).
        /// </summary>
        public abstract event ProgressChangedEventHandler ProgressEvent;

        /// <summary>
        /// Converts the entities read from a file into the model.
        /// </summary>
        /// <param name="entityList">the entities, in the order of the file</param>
        /// <param name="elementCount">receives the number of elements there were to convert</param>
        public abstract void ConvertIfcList(List<StepEntity> entityList, ref int elementCount);

        /// <summary>
        /// Adds what could not be converted to the import's log, %TEMP%\&lt;model name&gt;.log.
        /// </summary>
        public void ShowMessages()
        {
            // The file is appended to, so a model name imported again keeps the lines of earlier
            // runs. The model's name becomes the file name.
            string logName = Path.Combine(ApplicationFolders.GetTemporaryFolder(), mModel.Name + ".log");
            File.AppendAllLines(logName, mMessages);
        }

        /// <summary>
        /// Decodes an IFC GlobalId: 22 characters of the alphabet 0-9, A-Z, a-z, _ and $, the first two holding the first byte
        /// and each further four the next three bytes of the 16 of the Guid, in the order the Guid prints them.
        /// </summary>
        /// <param name="ifcGlobalId">the GlobalId</param>
        /// <returns>the Guid; for a GlobalId that is not one, a Guid made from its text</returns>
        protected static Guid ToGuid(string ifcGlobalId)
        {
            byte[] bytes = new byte[16];
            bool valid = ifcGlobalId != null && ifcGlobalId.Length == 22;
            // Groups start at 0, 2, 6, 10, 14 and 18. The first group of two characters gives one
            // byte, and the five groups of four give three bytes each: 1 + 15 = 16 bytes.
            for (int start = 0, position = 0; valid && start < 22; start += start == 0 ? 2 : 4)
            {
                int length = start == 0 ? 2 : 4;
                long value = 0;
                for (int i = start; i < start + length; i++)
                {
                    int digit = GlobalIdCharacters.IndexOf(ifcGlobalId[i]);
                    valid &= digit >= 0;
                    // An unknown character counts as 0 so the arithmetic can go on. valid is
                    // already false by then, and the bytes are discarded.
                    value = value * 64 + Math.Max(digit, 0);
                }

                // Two characters hold 12 bits but only 8 fit the first byte, so the first
                // character must be 0 to 3. Four characters hold exactly 24 bits and always pass.
                valid &= value < 1L << (8 * (length - 1));
                for (int i = length - 2; i >= 0; i--)
                {
                    // The highest byte of each group is written first.
                    bytes[position++] = (byte)(value >> (8 * i));
                }
            }

            if (!valid)
            {
                using (MD5 md5 = MD5.Create())
                {
                    // Hashing the text gives the same Guid for the same invalid GlobalId on every
                    // import. MD5 yields exactly the 16 bytes a Guid needs.
                    return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(ifcGlobalId ?? string.Empty)));
                }
            }

            // Parsing 32 hex digits keeps the bytes in printed order; new Guid(byte[]) would
            // reverse the first three groups.
            return new Guid(BitConverter.ToString(bytes).Replace("-", string.Empty));
        }

        /// <summary>
        /// Gets the colour an element is shown in when its file gives it none.
        /// </summary>
        /// <param name="ifcClassName">the name of the element's IFC class, e.g. "IfcBeam"</param>
        /// <returns>the colour</returns>
        protected static Color ColorByType(string ifcClassName)
        {
            switch (ifcClassName)
            {
                case "IfcBeam":
                    return Color.SteelBlue;
                case "IfcColumn":
                    return Color.IndianRed;
                case "IfcMember":
                    return Color.DarkSeaGreen;
                case "IfcPlate":
                    return Color.SandyBrown;
                case "IfcMechanicalFastener":
                    return Color.Gold;
                case "IfcFastener":
                    return Color.Orange;
                case "IfcOpeningElement":
                    return Color.LightSkyBlue;
                default:
                    return Color.LightGray;
            }
        }

        /// <summary>
        /// Gets the X axis of a placement that gives its Z axis but no reference direction: the global X axis, or the global Y
        /// axis where the Z axis runs along X (IFC's IfcFirstProjAxis).
        /// </summary>
        /// <param name="axisZ">the placement's Z axis</param>
        protected static TALLENEX.Shared.Geometry.Vector3 DefaultAxisX(TALLENEX.Shared.Geometry.Vector3 axisZ)
        {
            // The test is exact, so an axis only nearly along X still gets X.
            return (axisZ * TALLENEX.Shared.Geometry.Vector3.XAxis).LengthSquared() > 0.0
                ? TALLENEX.Shared.Geometry.Vector3.XAxis
                : TALLENEX.Shared.Geometry.Vector3.YAxis;
        }

        /// <summary>
        /// Gets the value a defined type (e.g. IfcLabel, IfcReal, IfcPositiveLengthMeasure) holds, through the defined types it is
        /// built on: a string, double, long or bool.
        /// </summary>
        /// <param name="value">the defined type's value</param>
        /// <returns>what it holds</returns>
        protected static object DefinedTypeValue(object value)
        {
            PropertyInfo property;
            // Each pass removes one wrapper struct, so a measure built on another measure takes
            // two passes. The loop ends on a string or other class, a primitive, null, or a struct
            // with no Value property. An enum also ends it and is returned unchanged.
            while (value != null && value.GetType().IsValueType && !value.GetType().IsPrimitive && (property = value.GetType().GetProperty("Value")) != null)
            {
                value = property.GetValue(value, null);
            }

            return value;
        }
    }
}
