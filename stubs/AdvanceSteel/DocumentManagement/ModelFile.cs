// The stand-in host's own: opens a small model file as the current drawing, as Advance Steel opens a .dwg. The file is XML:
//   <Model Units="mm" PrecisionDivisor="1">
//     <Layer Name="Beams" Color="255,0,0" />
//     <StraightBeam Handle="1A" Layer="Beams" Color="ByLayer" Box="0 0 0 6000 200 190" Connected="1B 1C" Selected="true"
//                   IsMainPart="true" MainPartPositionNumber="B1" ProfSectionName="HEA200" UserAttribute1="..." ... />
//   </Model>
// Each element but Layer is a part of the class of its name (StraightBeam, Plate, FinitRectScrewBoltPattern, ...), its
// attributes its values by the names of the members that read them (Box: the corners of its solid in mm; Color: "ByLayer"
// or "R,G,B"; Connected: the handles of the parts it is connected to; Selected: picked by the user). The drawing's name is
// the model file's, with .dwg.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AutoCAD.DatabaseServices;
using AcadDocument = Autodesk.AutoCAD.ApplicationServices.Document;
using AsDatabase = Autodesk.AdvanceSteel.CADAccess.Database;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    /// <summary>
    /// Opens a model file as the current drawing.
    /// </summary>
    public static class ModelFile
    {
        /// <summary>
        /// Opens a model file as the current drawing of Advance Steel and AutoCAD.
        /// </summary>
        /// <param name="path">the model file</param>
        /// <returns>the drawing</returns>
        public static Document Open(string path)
        {
            XElement root = XElement.Load(path);
            Autodesk.AutoCAD.DatabaseServices.Database drawing = new Autodesk.AutoCAD.DatabaseServices.Database();
            AsDatabase database = new AsDatabase();
            database.mDrawingPath = Path.ChangeExtension(Path.GetFullPath(path), ".dwg");
            database.mUnits = new UnitsSet(new Unit((string)root.Attribute("Units") ?? "mm", (long?)root.Attribute("PrecisionDivisor") ?? 1));
            foreach (XElement layer in root.Elements("Layer"))
            {
                drawing.Add(new LayerTableRecord((string)layer.Attribute("Name"), Colour((string)layer.Attribute("Color"))));
            }

            foreach (XElement element in root.Elements().Where(x => x.Name != "Layer"))
            {
                Type type = typeof(FilerObject).Assembly.GetTypes().FirstOrDefault(x => x.Name == element.Name.LocalName && typeof(FilerObject).IsAssignableFrom(x));
                if (type == null)
                {
                    throw new InvalidDataException(path + ": no part class " + element.Name.LocalName);
                }

                FilerObject item = (FilerObject)Activator.CreateInstance(type, true);
                item.mValues = element.Attributes().ToDictionary(x => x.Name.LocalName, x => x.Value);
                item.ASId = database.mObjects.Count + 1;
                string colour = (string)element.Attribute("Color") ?? "ByLayer";
                LayerTableRecord layer = drawing.mObjects.Values.OfType<LayerTableRecord>().FirstOrDefault(x => x.mName == item.Layer);
                item.mReprId = drawing.Add(new Entity(layer == null ? default(ObjectId) : layer.mId, colour == "ByLayer" ? null : Colour(colour)));
                database.mObjects.Add(item);
                if ((bool?)element.Attribute("Selected") == true)
                {
                    database.mSelection.Add(item);
                }
            }

            foreach (FilerObject item in database.mObjects)
            {
                foreach (string handle in item.Text("Connected").Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                {
                    FilerObject other = database.Find(handle);
                    if (other == null)
                    {
                        throw new InvalidDataException(path + ": " + item.Handle + " is connected to no part " + handle);
                    }

                    if (!item.mConnected.Contains(other))
                    {
                        item.mConnected.Add(other);
                        other.mConnected.Add(item);
                    }
                }
            }

            DocumentManager.mCurrent = new Document(database, drawing);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = new AcadDocument(database.mDrawingPath, drawing);
            return DocumentManager.mCurrent;
        }

        private static System.Drawing.Color Colour(string rgb)
        {
            int[] parts = rgb.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return System.Drawing.Color.FromArgb(parts[0], parts[1], parts[2]);
        }
    }
}
