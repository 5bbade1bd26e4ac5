/*
 * Holds one Advance Steel model object together with the color to draw it in, a solid string, the
 * ASEntity record read for it, and two lists of ids for the elements and objects linked to it.
 */
namespace MELTEBEX.AS.Plugin.Models
{
    using Autodesk.AdvanceSteel.CADAccess;
    using Autodesk.AdvanceSteel.CADLink.Database;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;


    /// <summary>
    /// Class FilerColorObject.
    /// </summary>
    [DebuggerDisplay("{ASEntity.ID}: MarkItem={ASEntity.MarkItem}, Assembly={ASEntity.Assembly}")]
    public class FilerColorObject
    {

        public FilerObject FilerObject { get; set; }

        public Color Color { get; set; }
        public string Solid{ get; set; }

        /// <summary>
        /// The debugger display reads ID, MarkItem and Assembly through this property.
        /// </summary>
        public ASEntity ASEntity { get; set; }

        public List<ObjectId> ConnectedElements { get; set; }

        public List<ObjectId> ConnectedObjects { get; set; }
    } // End of Class FilerColorObject
} // End of NameSpace BIMREVIEW.AS.Plugin.Models
