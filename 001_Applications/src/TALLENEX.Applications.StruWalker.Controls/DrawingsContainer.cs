using System;
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.ModelObjects.Utility;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The drawing files of a model.
    /// </summary>
    public class DrawingsContainer
    {
        private readonly List<DrawingFile> mDrawingFiles = new List<DrawingFile>();

        /// <summary>
        /// The drawing files.
        /// </summary>
        public IList<DrawingFile> DrawingFiles
        {
            get { return mDrawingFiles.AsReadOnly(); }
        }

        /// <summary>
        /// Returns the drawing with the path (compared ignoring case), adding it first if it is not there.
        /// </summary>
        /// <param name="path">the drawing's path</param>
        /// <param name="type">the kind of drawing, for one that is added</param>
        public DrawingFile GetOrAddDrawingFile(string path, DrawingFile.DrawingType type)
        {
            DrawingFile drawing = mDrawingFiles.FirstOrDefault(x => string.Equals(x.Path, path, StringComparison.OrdinalIgnoreCase));
            if (drawing == null)
            {
                drawing = new DrawingFile(path, type);
                mDrawingFiles.Add(drawing);
            }

            return drawing;
        }
    }
}
