// Stands in for Bentley.IModel.Core.BusinessData.Dynamics (Bentley's i-model .NET API, which can't be had here).
using System.Dynamic;
using Bentley.IModel.Core.MetaData;

namespace Bentley.IModel.Core.BusinessData
{
    /// <summary>
    /// An instance of a class on an element, whose property values read as dynamic members.
    /// </summary>
    public class Dynamics : DynamicObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public Dynamics(Class instanceClass, ECInstance instance)
        {
            Class = instanceClass;
            ECInstance = instance;
        }

        /// <summary>
        /// Gets the class.
        /// </summary>
        public Class Class { get; }

        /// <summary>
        /// Gets the property values.
        /// </summary>
        public ECInstance ECInstance { get; }

        /// <summary>
        /// Gets the value of the property the binder names; false when the instance has none.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            return ECInstance.TryGetValue(binder.Name, out result);
        }
    }
}
