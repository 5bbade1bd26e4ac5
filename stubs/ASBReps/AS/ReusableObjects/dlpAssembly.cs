// Stands in for ASBReps' assemblies: an assembly on a grid of the drawing, what is inserted into it, and its graphics model,
// which SaveWithWMF writes as a Windows metafile of a rectangle per box of its panels' profiles, one panel under the other.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ASBReps.AS.Profiles;
using Autodesk.AutoCAD.DatabaseServices;

namespace ASBReps.AS.ReusableObjects
{
    /// <summary>
    /// An assembly on a grid.
    /// </summary>
    public sealed class dlpAssembly : DBObject
    {
        private readonly dlpGrid mGrid;
        private readonly List<object> mInserted = new List<object>();
        private bool mRecording;

        private dlpAssembly(dlpGrid grid)
        {
            mGrid = grid;
        }

        /// <summary>
        /// Makes an assembly on the grid of an id, in the grid's drawing.
        /// </summary>
        public static dlpAssembly Create(ObjectId gridId)
        {
            dlpAssembly assembly = new dlpAssembly(dlpGrid.Find(gridId));
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.Add(assembly);
            return assembly;
        }

        /// <summary>Inserts a panel.</summary>
        public void Insert(dlpPanel panel)
        {
            mInserted.Add(panel);
        }

        /// <summary>Inserts an assembly.</summary>
        public void Insert(dlpAssembly assembly)
        {
            mInserted.Add(assembly);
        }

        /// <summary>
        /// Starts (or stops) recording the assembly's graphics model.
        /// </summary>
        public void get_RecordGraphicsModel(bool record, int resolution)
        {
            mRecording = record;
        }

        /// <summary>
        /// Writes the recorded graphics model as a Windows metafile (empty when none is recorded); an existing file only if
        /// <paramref name="overwrite"/>.
        /// </summary>
        public void SaveWithWMF(string path, bool overwrite)
        {
            if (File.Exists(path) && !overwrite)
            {
                return;
            }

            double y = 0;
            List<short[]> rectangles = new List<short[]>();
            foreach (dlpPanel panel in mRecording ? Panels() : Enumerable.Empty<dlpPanel>())
            {
                double x = 0;
                foreach (BoxProfile box in panel.Profile.mProfile.mParts.OfType<BoxProfile>())
                {
                    rectangles.Add(new[] { (short)(y + box.Height), (short)(x + box.Width), (short)y, (short)x });
                    x += box.Width;
                }

                y += panel.Profile.mProfile.mParts.OfType<BoxProfile>().Select(b => b.Height).DefaultIfEmpty(0).Max();
            }

            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // header: memory metafile, 9 words, version 3.0, size in words, no objects, largest record, no parameters
                writer.Write((short)1);
                writer.Write((short)9);
                writer.Write((short)0x0300);
                writer.Write(9 + rectangles.Count * 7 + 3);
                writer.Write((short)0);
                writer.Write(7);
                writer.Write((short)0);
                foreach (short[] rectangle in rectangles)
                {
                    // META_RECTANGLE: bottom, right, top, left
                    writer.Write(7);
                    writer.Write((short)0x041B);
                    rectangle.ToList().ForEach(writer.Write);
                }

                writer.Write(3);
                writer.Write((short)0);
            }
        }

        private IEnumerable<dlpPanel> Panels()
        {
            return mInserted.SelectMany(x => x is dlpAssembly ? ((dlpAssembly)x).Panels() : new[] { (dlpPanel)x });
        }

        public override string ToString()
        {
            return "Assembly on " + mGrid + ": " + (mInserted.Count == 0 ? "nothing inserted" : string.Join("; ", mInserted));
        }
    }
}
