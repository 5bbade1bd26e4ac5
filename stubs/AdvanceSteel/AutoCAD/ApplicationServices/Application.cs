// Stands in for AutoCAD's application: its open drawings.
namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    /// <summary>
    /// The AutoCAD application.
    /// </summary>
    public static class Application
    {
        /// <summary>Gets the open drawings.</summary>
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
