using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;

/// <summary>
/// The AutoCAD application as the sample commands (ASPlugin, ShapeJig) reach it: the active drawing and its editor, through
/// accessor methods.
/// </summary>
internal static class Acad
{
    /// <summary>
    /// Gets the active drawing.
    /// </summary>
    internal static ActiveDocument get_MdiActiveDocument()
    {
        return new ActiveDocument(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
    }

    /// <summary>
    /// Gets the editor of the active drawing.
    /// </summary>
    internal static Editor get_ActiveEditor()
    {
        return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
    }

    /// <summary>
    /// A drawing, through accessor methods.
    /// </summary>
    internal sealed class ActiveDocument
    {
        private readonly Document mDocument;

        internal ActiveDocument(Document document)
        {
            mDocument = document;
        }

        /// <summary>
        /// Gets the drawing's editor.
        /// </summary>
        internal object get_Editor()
        {
            return mDocument.Editor;
        }
    }
}
