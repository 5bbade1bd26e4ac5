using System;

namespace StruMIS.BIMReview.Interop.IFC
{
    /// <summary>
    /// Names, in the schema's order, the explicit attributes a schema class adds to those of its base class: the properties that
    /// a STEP record's parameters fill, position by position, after those of the base class. A null stands for an attribute
    /// that is not read; its parameter is skipped.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class StepAttributesAttribute : Attribute
    {
        /// <summary>
        /// Names the class's own explicit attributes.
        /// </summary>
        /// <param name="names">the property of each attribute, in the schema's order; null for one that is not read</param>
        public StepAttributesAttribute(params string[] names)
        {
            Names = names ?? new string[1];
        }

        /// <summary>
        /// The property of each attribute, in the schema's order; null for one that is not read.
        /// </summary>
        public string[] Names { get; }
    }
}
