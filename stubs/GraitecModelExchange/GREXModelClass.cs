// Stands in for GREX's GREXModelClass (GraitecModelExchange, Graitec's COM library), which reads a GTC model. Graitec's own
// schema is not at hand: this one reads a plain XML whose element names follow the GREX members, e.g.
//   <GTC><Beam ID="1" Mark="A1"><Material Name="S355" MaterialType="mtSteel"/><LinkedExternalReferences><Id>rId1</Id>
//   </LinkedExternalReferences></Beam><Grid><GridLinesX><GridLine Name="A"><Start X="0" Y="0" Z="0"/>...</GridLinesX></Grid></GTC>
// Each child of the root names an object class (GREX + name: Beam, Column, PolyBeam, FootingC, Plate, FoldedPlate, Slab, Wall,
// SpecialPart, Rebar, Bolt, BoltPattern, Weld, WeldPreparation, Grid); its attributes and child elements set the members of the
// same name, and the children of a list member are its items. Other root children are not objects GraitecImport reads: skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace GraitecModelExchange
{
    /// <summary>
    /// A GTC model read from its XML.
    /// </summary>
    public class GREXModelClass : IGREXModel
    {
        /// <summary>
        /// Gets the objects read, in the order of the file.
        /// </summary>
        public object[] Objects { get; private set; } = new object[0];

        /// <summary>
        /// Reads the objects of a GTC XML file.
        /// </summary>
        /// <param name="fileName">the file</param>
        public void ReadFromFile(string fileName)
        {
            List<object> objects = new List<object>();
            foreach (XElement element in XElement.Load(fileName).Elements())
            {
                Type type = typeof(GREXObject).Assembly.GetType(typeof(GREXObject).Namespace + ".GREX" + element.Name.LocalName);
                if (type != null && typeof(GREXObject).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    objects.Add(ReadObject(element, type));
                }
            }

            Objects = objects.ToArray();
        }

        private static object ReadObject(XElement element, Type type)
        {
            object result = Activator.CreateInstance(type);
            IEnumerable<XObject> members = element.Attributes().Cast<XObject>().Concat(element.Elements());
            foreach (XObject member in members)
            {
                XElement child = member as XElement;
                string name = child != null ? child.Name.LocalName : ((XAttribute)member).Name.LocalName;
                PropertyInfo property = type.GetProperty(name);
                if (property == null)
                {
                    throw new InvalidDataException(string.Format("GTC: {0} has no member {1}.", element.Name.LocalName, name));
                }

                if (typeof(IList).IsAssignableFrom(property.PropertyType))
                {
                    IList list = (IList)property.GetValue(result);
                    Type itemType = property.PropertyType.GetGenericArguments()[0];
                    foreach (XElement item in child.Elements())
                    {
                        list.Add(ReadValue(item, item.Value, itemType));
                    }
                }
                else
                {
                    property.SetValue(result, ReadValue(child, child != null ? child.Value : ((XAttribute)member).Value, property.PropertyType));
                }
            }

            return result;
        }

        private static object ReadValue(XElement element, string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }

            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }

            if (type.IsPrimitive)
            {
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }

            if (element == null)
            {
                throw new InvalidDataException(string.Format("GTC: {0} must be an element.", type.Name));
            }

            return ReadObject(element, type);
        }
    }
}
