using System;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The definition of one attribute of a model: the key importers set it by, the name users see and the type of its values.
    /// </summary>
    public class AttributeDefinition
    {
        /// <summary>
        /// Creates a definition.
        /// </summary>
        /// <param name="key">the key; null for a user attribute</param>
        /// <param name="name">the name shown</param>
        /// <param name="dataType">the type of the values</param>
        public AttributeDefinition(string key, string name, Type dataType)
        {
            Key = key;
            Name = name;
            DataType = dataType;
        }

        /// <summary>
        /// The key importers set the attribute by; null for a user attribute, which is known by its name.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The name shown.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The type of the values.
        /// </summary>
        public Type DataType { get; private set; }
    }
}
