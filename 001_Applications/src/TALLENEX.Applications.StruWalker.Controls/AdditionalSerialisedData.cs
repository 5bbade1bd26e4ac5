using TALLENEX.Shared.Graphics3D;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// What a document's file holds beside the models.
    /// </summary>
    public class AdditionalSerialisedData
    {
        /// <summary>
        /// The view the document opens with.
        /// </summary>
        public Camera Camera { get; set; }
    }
}
