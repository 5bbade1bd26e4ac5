// Stands in for Advance Steel's kernel services: the numbering check and the BOM run. The stand-in knows one BOM template,
// 103, the detail-drawing extract: it writes <drawing folder>/<drawing name>/Extracts/DetailDwgExtract.xml, a mainpart per
// main-part number with its parts (id, class, length, width, thickness, section).
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.Services
{
    /// <summary>
    /// Services of the Advance Steel kernel.
    /// </summary>
    public static class KernelServices
    {
        /// <summary>
        /// Tells whether every beam and plate has its single-part number: 1 if so, else 0.
        /// </summary>
        public static int IsNumberingUpToDate()
        {
            return DocumentManager.GetCurrentDocument().CurrentDatabase.mObjects.OfType<MainAlias>().All(x => x.GetSinglePartPositionNumber() != string.Empty) ? 1 : 0;
        }

        /// <summary>
        /// Runs the BOM templates over the objects given (all when none is): template 103 writes the detail-drawing extract.
        /// </summary>
        public static BOMRunResults RunBOMProcess(Database database, ObjectId[] objects, BOMTemplateInfo[] templates)
        {
            MainAlias[] parts = (objects.Length == 0 ? database.mObjects : objects.Select(x => database.Find(x.Handle))).OfType<MainAlias>().ToArray();
            BOMRunResults results = new BOMRunResults();
            foreach (BOMTemplateInfo template in templates.Where(x => x.key == 103))
            {
                XElement extract = new XElement("DetailDwgExtract", parts.GroupBy(x => x.GetMainPartPositionNumber()).Select(mainPart =>
                    new XElement("mainpart", new XAttribute("num", mainPart.Key),
                                 new XElement("proxy", new XAttribute("basepart", (mainPart.FirstOrDefault(x => x.IsMainPart) ?? mainPart.First()).Handle)),
                                 mainPart.Select(x => new XElement("singlepart", Part(x))))));
                string folder = Path.Combine(Path.ChangeExtension(database.mDrawingPath, null), "Extracts");
                Directory.CreateDirectory(folder);
                extract.Save(Path.Combine(folder, "DetailDwgExtract.xml"));
                results.TotalQuantityOfAllPieces += parts.Sum(x => x.ExplicitQuantity);
            }

            return results;
        }

        private static XElement Part(MainAlias part)
        {
            XElement element = new XElement("part", new XAttribute("id", part.Handle));
            PlateBase plate = part as PlateBase;
            Beam beam = part as Beam;
            if (plate != null)
            {
                element.Add(new XAttribute("class", "Plate"), Size("width", plate.Width), Size("length", plate.Length), Size("thickness", plate.Thickness));
            }
            else if (beam != null)
            {
                element.Add(new XAttribute("class", beam is PolyBeam ? "PolyBeam" : "Beam"), Size("length", beam.GetLength()),
                            new XElement("section", new XAttribute("name", beam.ProfSectionName)));
            }

            return element;
        }

        private static XElement Size(string name, double millimetres)
        {
            return new XElement(name, millimetres.ToString(CultureInfo.InvariantCulture));
        }
    }
}
