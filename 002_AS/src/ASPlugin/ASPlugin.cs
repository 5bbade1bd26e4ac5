/*
 * Registers the StrucadPlugin command, which passes the active document's editor and fixed
 * dimensions to ShapeJig's static builder.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

[assembly: CommandClass(typeof(ASPlugin))]

class ASPlugin
{
    [CommandMethod("StrucadPlugin")]
    public void StrucadPlugin()
    {
        Editor ed = (Editor)Acad.get_MdiActiveDocument().get_Editor();
        ShapeJig.Plugin(ed, 50, 50, 50, -60, 25);
    }
}
