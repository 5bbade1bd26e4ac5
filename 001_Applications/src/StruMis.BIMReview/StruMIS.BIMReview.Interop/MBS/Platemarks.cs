namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A plate mark of a plate; the importer reads nothing of it.
    /// </summary>
    public class Platemarks
    {
    }
}
