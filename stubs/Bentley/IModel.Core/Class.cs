// Stands in for Bentley.IModel.Core.MetaData.Class (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.IModel.Core.MetaData
{
    /// <summary>
    /// An EC class: a name and the properties its instances may carry.
    /// </summary>
    public class Class
    {
        /// <summary>
        /// Initializes the class.
        /// </summary>
        public Class(string name, List<Property> properties)
        {
            Name = name;
            Properties = properties;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        public List<Property> Properties { get; }
    }
}
