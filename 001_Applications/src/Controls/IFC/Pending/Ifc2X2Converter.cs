using System;
using System.Collections.Generic;
using System.ComponentModel;
using StruMIS.BIMReview.Interop.IFC;

namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
    /// <summary>
    /// Stands in for the IFC2X2 converter (001_Applications/src/Controls/Controls.Interop/IFC/Ifc2X2Converter.cs) while it is out of the build:
    /// its schema classes (StruMIS.BIMReview.Interop.IFC.IFC2X2) and its missing partial half are not written yet. This file goes when that
    /// converter joins the build.
    /// </summary>
    public class Ifc2X2Converter : IfcConverter
    {
        /// <summary>
        /// Creates the converter of a model.
        /// </summary>
        public Ifc2X2Converter(StruWalkerModel model, bool excludeBolts, bool excludeWelds)
            : base(model, excludeBolts, excludeWelds)
        {
        }

        /// <inheritdoc/>
        public override event ProgressChangedEventHandler ProgressEvent;

        /// <inheritdoc/>
        public override void ConvertIfcList(List<StepEntity> entityList, ref int elementCount)
        {
            throw new NotSupportedException("IFC2X2 files cannot be imported yet: the IFC2X2 converter is not in the build.");
        }
    }
}
