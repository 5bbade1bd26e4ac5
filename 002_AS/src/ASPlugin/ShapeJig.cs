/*
 * Builds steel objects in the active AutoCAD drawing. Box profiles are wrapped in ProfileData and
 * given to panels along with a depth and a commodity. Grids, assemblies and a frame are then
 * created inside one transaction. The static overload takes its dimensions from the caller, while
 * the instance overload uses fixed sizes, nests one assembly inside another and saves the result
 * to a file. Both commit before regenerating the editor, and both show only COM errors in a
 * message dialog.
 */
using System.IO;

using ASBReps;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

using AS = ASBReps.AS;

[assembly: CommandClass(typeof(ShapeJig))]
[assembly: ASBReps.AS.Runtime.AsPluginShowOnStart]

public class ShapeJig
{
    /// <summary>
    /// Command StrucadTest only constructs a dlpExecutePlugin and disposes it straight away, so any
    /// effect comes from that constructor or its Dispose.
    /// </summary>
    [CommandMethod("StrucadTest")]
    public void Plugin()
    {
        ASBReps.UI.dlpExecutePlugin dlp = new ASBReps.UI.dlpExecutePlugin();
        dlp.Dispose();
    }

    /// <summary>
    /// Called from the StrucadPlugin command with 50, 50, 50, -60, 25: CreateBox receives width 50
    /// and flangeWidth 50, and the panel and frame depths are both 50.
    /// </summary>
    internal static void Plugin
        (Editor ed, double width, double flangeWidth, double depth, 
         double rootRadius, double webThick)
    {
        //上パネル作生
        AS.Profiles.IProfileDefinition[] profs = new AS.Profiles.IProfileDefinition[] {
        AS.Profiles.ProfileBoxes.CreateBox(width,flangeWidth) };

        AS.Profiles.ComplexProfile profile = new AS.Profiles.ComplexProfile(profs, new string[] { "Flange" });
        AS.Profiles.ProfileData pd = new AS.Profiles.ProfileData(profile);

        AS.ReusableObjects.dlpPanel pUP = new AS.ReusableObjects.dlpPanel();

        pd.PitchType = AS.PitchType.Absolute;
        pUP.Profile = pd;
        pUP.Depth = depth;
        pUP.Commodity = "Primary";

        //下パネル作生
        AS.Profiles.IProfileDefinition[] profs1 = new AS.Profiles.IProfileDefinition[] {
        AS.Profiles.ProfileBoxes.CreateBox(width,flangeWidth) };

        AS.Profiles.ComplexProfile profile1 = new AS.Profiles.ComplexProfile(profs, new string[] { "Flange" });
        AS.Profiles.ProfileData pd1 = new AS.Profiles.ProfileData(profile1);

        AS.ReusableObjects.dlpPanel pDown = new AS.ReusableObjects.dlpPanel();

        pd1.PitchType = AS.PitchType.Absolute;
        pDown.Profile = pd1;
        pDown.Depth = depth;
        pDown.Commodity = "Primary";
        try
        {
            // Disposing the transaction without Commit aborts it, so an exception before Commit
            // rolls back every object created in this block.
            using (Transaction tr = ed.Document.TransactionManager.StartTransaction())
            {
                // The grid is created in the editor's document database, and its ObjectId is the
                // anchor passed to both the assembly and the frame.
                AS.ReusableObjects.dlpGrid g1 = AS.ReusableObjects.dlpGrid.Create(ed.Document.Database);
                //アセンブリ_UP作る
                AS.ReusableObjects.dlpAssembly assemblyA = AS.ReusableObjects.dlpAssembly.Create(g1.ObjectId);
                AS.ReusableObjects.dlpGridManager.SetName(g1, "frame_assembly");
                
                AS.ReusableObjects.dlpFrame f1 = AS.ReusableObjects.dlpFrame.Create(g1.ObjectId, depth);
                f1.CommodityName = "Primary";

                tr.Commit();
                // Regen runs after Commit, so the redraw works on committed objects.
                Acad.get_ActiveEditor().Regen();
            }
        }
        catch (System.Runtime.InteropServices.COMException ex)
        {
            // Only COMException is caught; any other exception type leaves this method.
            dlpMessageBox.Show(ex.Message, "GridData does not contain AcDbEntity or no BuchholtzRep");
        }
    }

    /// <summary>
    /// Instance overload with fixed sizes: each box is 101.6 * 2 = 203.2 by 70, and both panels are
    /// 800 deep.
    /// </summary>
    internal void Plugin(string filepath, Editor ed)
    {
        //上パネル作生
        AS.Profiles.IProfileDefinition[] profs = new AS.Profiles.IProfileDefinition[] {
            AS.Profiles.ProfileBoxes.CreateBox(101.6 * 2, 70) ,
        AS.Profiles.ProfileBoxes.CreateBox(101.6 * 2, 70) };

        // Two definitions and two names, Flange and Web, in matching order.
        AS.Profiles.ComplexProfile profile = new AS.Profiles.ComplexProfile(profs, new string[] { "Flange", "Web" });
        AS.Profiles.ProfileData pd = new AS.Profiles.ProfileData(profile);

        AS.ReusableObjects.dlpPanel pUP = new AS.ReusableObjects.dlpPanel();

        pd.PitchType = AS.PitchType.Absolute;
        pUP.Profile = pd;
        pUP.Depth = 800.0;
        pUP.Commodity = "Primary";

        //下パネル作生
        AS.Profiles.IProfileDefinition[] profs1 = new AS.Profiles.IProfileDefinition[] {
            AS.Profiles.ProfileBoxes.CreateBox(101.6 * 2, 70) ,
        AS.Profiles.ProfileBoxes.CreateBox(101.6 * 2, 70) };

        AS.Profiles.ComplexProfile profile1 = new AS.Profiles.ComplexProfile(profs, new string[] { "Flange", "Web" });
        AS.Profiles.ProfileData pd1 = new AS.Profiles.ProfileData(profile1);

        AS.ReusableObjects.dlpPanel pDown = new AS.ReusableObjects.dlpPanel();

        pd1.PitchType = AS.PitchType.Absolute;
        pDown.Profile = pd1;
        pDown.Depth = 800.0;
        pDown.Commodity = "Primary";
        try
        {
            using (Transaction tr = ed.Document.TransactionManager.StartTransaction())
            {
                AS.ReusableObjects.dlpGrid g1 = AS.ReusableObjects.dlpGrid.Create(ed.Document.Database);
                //アセンブリ_UP作る
                AS.ReusableObjects.dlpAssembly assemblyA = AS.ReusableObjects.dlpAssembly.Create(g1.ObjectId);
                //アセンブリ_UPに、パネル_DOWN, パネル_UPを入れる
                AS.ReusableObjects.dlpGridManager.SetName(g1, "topframe");
                // Both panels go into assemblyA, the upper one first.
                assemblyA.Insert(pUP);
                assemblyA.Insert(pDown);

                //全体図、アセンブリ_UP入れる
                AS.ReusableObjects.dlpGrid g2 = AS.ReusableObjects.dlpGrid.Create(ed.Document.Database);
                // A second grid and assembly are built, and assemblyA is inserted into assemblyZ,
                // so the saved object holds the nested assembly.
                AS.ReusableObjects.dlpAssembly assemblyZ = AS.ReusableObjects.dlpAssembly.Create(g2.ObjectId);
                AS.ReusableObjects.dlpGridManager.SetName(g2, "topframe");
                assemblyZ.Insert(assemblyA);

                tr.Commit();
                Acad.get_ActiveEditor().Regen();
                // The graphics model of assemblyZ is recorded after Commit and before saving, with
                // arguments true and 128.
                assemblyZ.get_RecordGraphicsModel(true, 128);

                // File.Create would truncate an existing file, so it runs only when the path is
                // missing; Dispose closes the new stream so the save below can open the file.
                if (!File.Exists(filepath))
                    File.Create(filepath).Dispose();
                assemblyZ.SaveWithWMF(filepath, true);
            }
        }
        catch (System.Runtime.InteropServices.COMException ex)
        {
            dlpMessageBox.Show(ex.Message, "GridData does not contain AcDbEntity or no BuchholtzRep");
        }
    }
}
