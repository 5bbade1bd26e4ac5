// Stands in for Advance Steel's AtomicElement: a part, with its numbers, material, user attributes, connections and a box for
// its solid, which ExportToACIS writes as a SAT file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// A part of the model.
    /// </summary>
    public class AtomicElement : ActiveConstructionElement
    {
        /// <summary>
        /// Where connected objects are looked for.
        /// </summary>
        public enum eAssemblyLocation
        {
            kALocationSameModelAndAssembly
        }

        /// <summary>Gets whether the part is the main part of its assembly.</summary>
        public bool IsMainPart
        {
            get { return Flag("IsMainPart"); }
        }

        /// <summary>Gets the part's assembly (its phase).</summary>
        public string Assembly
        {
            get { return Text("Assembly"); }
        }

        /// <summary>Gets the part's quantity.</summary>
        public int ExplicitQuantity
        {
            get { return (int)Number("ExplicitQuantity"); }
        }

        /// <summary>Gets the part's coating.</summary>
        public string Coating
        {
            get { return Text("Coating"); }
        }

        /// <summary>Gets the part's material description.</summary>
        public string MaterialDescription
        {
            get { return Text("MaterialDescription"); }
        }

        /// <summary>Gets the part's material.</summary>
        public string Material
        {
            get { return Text("Material"); }
        }

        /// <summary>Gets the part's note.</summary>
        public string Note
        {
            get { return Text("Note"); }
        }

        /// <summary>Gets the prefix of the part's preliminary mark.</summary>
        public string PreliminaryPartPrefix
        {
            get { return Text("PreliminaryPartPrefix"); }
        }

        /// <summary>Gets the number of the part's preliminary mark.</summary>
        public int PreliminaryPartNumber
        {
            get { return (int)Number("PreliminaryPartNumber"); }
        }

        /// <summary>Gets the main-part position number of the part's assembly.</summary>
        public string GetMainPartPositionNumber()
        {
            return Text("MainPartPositionNumber");
        }

        /// <summary>Gets the part's single-part position number.</summary>
        public string GetSinglePartPositionNumber()
        {
            return Text("SinglePartPositionNumber");
        }

        /// <summary>
        /// Gets the part's name; <paramref name="siti"/> is 1 when the name comes from a section table, which the stand-in has
        /// none of, so 0.
        /// </summary>
        public string GetName(out int siti)
        {
            siti = 0;
            return Text("Name");
        }

        /// <summary>Gets user attribute 0 to 9 ("" when not set).</summary>
        public string GetUserAttribute(int index)
        {
            return Text("UserAttribute" + (index + 1));
        }

        /// <summary>Sets user attribute 0 to 9.</summary>
        public void SetUserAttribute(int index, string value)
        {
            SetText("UserAttribute" + (index + 1), value);
        }

        /// <summary>
        /// Gets the ids of the objects connected to this part.
        /// </summary>
        public void GetConnectedObjects(out IEnumerable<ObjectId> objects, eAssemblyLocation location)
        {
            objects = mConnected.Select(x => new ObjectId(x)).ToList();
        }

        /// <summary>
        /// Writes the part's solid, the box its model gives it, as an ACIS SAT file.
        /// </summary>
        public void ExportToACIS(string path)
        {
            double[] box = Text("Box").Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                                      .Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            File.WriteAllText(path, AcisBox.Write(box));
        }
    }
}
