// Stands in for the EC instance of Bentley.IModel.Core (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.IModel.Core.BusinessData
{
    /// <summary>
    /// The property values of an instance of a class, by property name.
    /// </summary>
    public class ECInstance
    {
        private readonly Dictionary<string, object> mValues;

        /// <summary>
        /// Initializes the instance with its values.
        /// </summary>
        public ECInstance(Dictionary<string, object> values)
        {
            mValues = values;
        }

        /// <summary>
        /// Gets the value of a property (null when the instance has none).
        /// </summary>
        public ECValue this[string propertyName]
        {
            get
            {
                object value;
                mValues.TryGetValue(propertyName, out value);
                return new ECValue(value);
            }
        }

        /// <summary>
        /// Gets the value of a property; false when the instance has none.
        /// </summary>
        internal bool TryGetValue(string propertyName, out object value)
        {
            return mValues.TryGetValue(propertyName, out value);
        }
    }
}
