namespace TALLENEX.Applications.StruWalker.Controls
{
    internal sealed class BIMReviewHostAppServices : Teigha.TD.ExHostAppServices
    {
        /// <summary>
        /// Every password request, for drawings and xrefs alike, gets an empty password and a true
        /// result.
        /// </summary>
        public override bool getPassword(string dwgName, bool isXref, ref string password)
        {
            password = string.Empty;
            return true;
        }

        /// <summary>
        /// The product name is a fixed string.
        /// </summary>
        public override string product()
        {
            return "BIMReview evolution";
        }

    }
}
