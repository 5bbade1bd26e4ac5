// Stands in for the property value of Bentley.IModel.Core's EC instances (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.IModel.Core.BusinessData
{
    /// <summary>
    /// The value of one property of an instance.
    /// </summary>
    public class ECValue
    {
        /// <summary>
        /// Initializes the value (null when the instance has none).
        /// </summary>
        public ECValue(object value)
        {
            IsNull = value == null;
        }

        /// <summary>
        /// Gets whether the instance has no value for the property.
        /// </summary>
        public bool IsNull { get; }
    }
}
