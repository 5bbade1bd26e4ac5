/*
 * Builds a StruWalkerModel from a binary file of faceted solids and deletes the file once it has
 * been read. AsynchronousReadBofFile stores the file name and starts the inherited background
 * worker. LoadModel, the BaseImport override, returns ReadBofFile's result, so the name must be
 * stored before that read runs. ReadBofFile walks records tagged 's', delegating vertex and face
 * blocks to ReadVertices and ReadIndices. It then reads the optional color, name, area and volume
 * tags, turns each solid with vertices and faces into an entity, and reports progress through the
 * worker.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

#region LorviVia

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

#endregion

#endregion

namespace TALLENEX.Applications.StruWalker.Controls
{
    internal class BofImport : BaseImport
    {
        /// <summary>
        /// Passed to every StruWalkerModel this importer creates; it stays null when the
        /// single-argument constructor is used.
        /// </summary>
        StruWalkerModel.ModelSource mSource;
        /// <summary>
        /// Set only by AsynchronousReadBofFile; ReadBofFile calls Replace on it, so it must be
        /// assigned before loading starts.
        /// </summary>
        string mFileName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="importToExistingDocument"></param>
        public BofImport(bool importToExistingDocument) : base(importToExistingDocument)
        {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="importToExistingDocument"></param>
        /// <param name="source"></param>
        public BofImport(bool importToExistingDocument, StruWalkerModel.ModelSource source) : base(importToExistingDocument)
        {
            mSource = source;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="importToExistingDocument"></param>
        /// <param name="useAlternateImportHandling"></param>
        /// <param name="source"></param>
        public BofImport(bool importToExistingDocument, bool useAlternateImportHandling, StruWalkerModel.ModelSource source) : base(importToExistingDocument, useAlternateImportHandling)
        {
            mSource = source;
        }

        protected override StruWalkerModel LoadModel()
        {
            return ReadBofFile();
        }

        public void AsynchronousReadBofFile(string filename)
        {
            mFileName = filename;
            mBackgroundWorker.RunWorkerAsync();
        }

        private StruWalkerModel ReadBofFile()
        {
            var model = new StruWalkerModel(mSource);
            if (string.IsNullOrEmpty(model.Identifier))
                model.Identifier = System.Guid.NewGuid().ToString();

            // Every ".bof" in the path is removed before the extension is stripped, so
            // "C:\data\beam.bof" becomes "beam".
            model.Name = System.IO.Path.GetFileNameWithoutExtension(mFileName.Replace(".bof", string.Empty));

            // Add attributes common to all polysurfaces
            model.AddAttributeDefinition("Name", typeof(string));
            model.AddAttributeDefinition("Area", typeof(float));
            model.AddAttributeDefinition("Volume", typeof(float));

            int count = 0;
            using (var fileStream = new System.IO.FileStream(mFileName, System.IO.FileMode.Open, FileAccess.Read))
            {
                using (var reader = new System.IO.BinaryReader(fileStream, Encoding.ASCII))
                {
                    // The header count of solids serves only as the progress denominator; the loop
                    // itself is driven by the 's' tags.
                    int number = reader.ReadInt32();
                    // PeekChar yields -1 at end of stream, so the loop ends at end of file or at
                    // the first byte that is not an 's' tag.
                    while (reader.PeekChar() == 's')
                    {
                        var c = reader.ReadChar();
                        if (c == 's')
                        {
                            List<Vector3> points = new List<Vector3>();
                            List<List<int>> indices = new List<List<int>>();
                            // A vertex block is read only after a 'v' tag; any other byte is
                            // consumed and the point list stays empty.
                            var v = reader.ReadChar();
                            if (v == 'v')
                                points = ReadVertices(reader);
                            var i = reader.ReadChar();
                            if (i == 'i')
                                indices = ReadIndices(reader);

                            // Solids lacking vertices or faces produce no entity, but they still
                            // count toward progress.
                            if (points.Count > 0 && indices.Count > 0)
                            {
                                // Some vertices are contained twice, and since the indices connect to the exact same vertex within a solid
                                // the duplicate vertices need to be removed, and the indices need to be updated.
                                var vertices = points.Distinct().ToList();
                                foreach (var index in indices)
                                    for (int i1 = 0; i1 < index.Count; i1++)
                                        index[i1] = vertices.IndexOf(points[index[i1]]);

                                var color = Color.White;
                                //Test for color
                                if (reader.PeekChar() == 'c')
                                {
                                    var r = reader.ReadChar(); //skip 'c' 
                                    float red = reader.ReadSingle();
                                    // Each channel is a 0–1 float scaled and truncated, so 0.5
                                    // gives 127.
                                    var redc = (byte)(red * 255f);
                                    float green = reader.ReadSingle();
                                    var greenc = (byte)(green * 255f);
                                    float blue = reader.ReadSingle();
                                    var bluec = (byte)(blue * 255f);
                                    color = Color.FromArgb(redc, greenc, bluec);
                                }

                                var faceted = new FacetedSolid(vertices, indices);
                                var body = new Body(model, faceted);
                                
                                // The identity's Euler angles are read back, then the first angle
                                // is replaced by π/2, a quarter turn. The other two angles keep
                                // the values read from the identity.
                                Matrix4 transform = Matrix4.Identity;
                                double[] angles = new double[3];
                                transform.Matrix3.GetEulerAnglesZYX(out angles[0], out angles[1], out angles[2]);
                                angles[0] = 0.5 * System.Math.PI;
                                transform.Matrix3 = Matrix3.EulerAnglesZYX(angles[0], angles[1], angles[2]);

                                var entity = new Entity(model, body, transform);
                                entity.SetInitialColor(color);
                                  
                                // Set attributes
                                if (reader.PeekChar() == 'n')
                                {
                                    var name = reader.ReadChar(); //skip 'n' 
                                    // The name is an Int16 length followed by that many ASCII
                                    // characters, one byte each.
                                    short length = reader.ReadInt16();
                                    entity.SetAttribute("Name", new string(reader.ReadChars(length)));
                                }
                                if (reader.PeekChar() == 'a')
                                {
                                    var area = reader.ReadChar(); //skip 'a' 
                                    entity.SetAttribute("Area", reader.ReadSingle());
                                }
                                // This 'v' tag means volume; it cannot clash with a vertex tag,
                                // because vertex blocks appear only after an 's' record tag.
                                if (reader.PeekChar() == 'v')
                                {
                                    var volume = reader.ReadChar(); // skip 'v'
                                    entity.SetAttribute("Volume", reader.ReadSingle());
                                }

                                entity.SetDisplayDefaults();
                                model.AddEntity(entity);
                            }
                            count++;
                            // Progress is scaled to at most 99 when count reaches the header
                            // value; for 200 solids, the 50th reports 50·99/200 = 24.75, truncated
                            // to 24.
                            var progress = (int)((count * 99f) / number);
                            mBackgroundWorker.ReportProgress(progress, string.Empty);
                        }
                    }
                }
            }

            // The source file is consumed by the import and removed after reading.
            if (System.IO.File.Exists(mFileName))
                System.IO.File.Delete(mFileName);

            return model;
        }

        /// <summary>
        /// Reads an Int32 count followed by that many triples of doubles (24 bytes per vertex); a
        /// count of zero or less returns an empty list.
        /// </summary>
        private List<Vector3> ReadVertices(BinaryReader reader)
        {
            var vertices = new List<Vector3>();
            int count = reader.ReadInt32();
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    vertices.Add(new Vector3(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble()));
                }
            }
            return vertices;
        }

        /// <summary>
        /// Reads an Int32 face count. Each face is an 'f' tag, an Int32 index count, and that many
        /// Int32 vertex indices.
        /// </summary>
        private List<List<int>> ReadIndices(BinaryReader reader)
        {
            var facetIndices = new List<List<int>>();
            int faceCount = reader.ReadInt32();
            if (faceCount > 0)
            {
                for (int i = 0; i < faceCount; i++)
                {
                    var c = reader.ReadChar();
                    // A tag other than 'f' still uses up one of the face iterations but adds no
                    // face and reads no indices.
                    if (c == 'f')
                    {
                        List<int> indices = new List<int>();
                        for (int j = reader.ReadInt32(); j > 0; j--)
                        {
                            indices.Add(reader.ReadInt32());
                        }
                        facetIndices.Add(indices);
                    }
                }
            }

            return facetIndices;
        }
    }
}
