// Stands in for Bentley.IModel.Core.MetaData.Property (Bentley's i-model .NET API, which can't be had here).
using System;

namespace Bentley.IModel.Core.MetaData
{
    /// <summary>
    /// A property of an EC class.
    /// </summary>
    public class Property
    {
        /// <summary>
        /// Initializes the property.
        /// </summary>
        public Property(string name, Type clrType)
        {
            Name = name;
            CLRType = clrType;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the .NET type of its values.
        /// </summary>
        public Type CLRType { get; }
    }
}
