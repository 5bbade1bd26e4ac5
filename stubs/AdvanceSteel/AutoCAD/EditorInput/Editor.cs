// Stands in for AutoCAD's editor of a drawing: it counts the regenerations of the view.
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// The editor of a drawing.
    /// </summary>
    public sealed class Editor
    {
        internal Editor(Document document)
        {
            Document = document;
        }

        /// <summary>Gets the editor's drawing.</summary>
        public Document Document { get; }

        /// <summary>How many times the view was regenerated (the stand-in's own).</summary>
        internal int Regenerations { get; private set; }

        /// <summary>Regenerates the view.</summary>
        public void Regen()
        {
            Regenerations++;
        }
    }
}
