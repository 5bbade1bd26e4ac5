using System.Collections;
using System.Collections.Generic;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The attribute values of an entity, body or assembly, by definition. A null definition (one a lookup did not find)
    /// holds nothing: adding under it does nothing and reading it finds nothing.
    /// </summary>
    public class AttributeCollection : IEnumerable<KeyValuePair<AttributeDefinition, object>>
    {
        private readonly Dictionary<AttributeDefinition, object> mValues = new Dictionary<AttributeDefinition, object>();

        /// <summary>
        /// The value of an attribute; null for a null definition.
        /// </summary>
        /// <param name="definition">the attribute</param>
        /// <exception cref="KeyNotFoundException">the attribute has no value</exception>
        public object this[AttributeDefinition definition]
        {
            get { return definition == null ? null : mValues[definition]; }
            set { Add(definition, value); }
        }

        /// <summary>
        /// The number of values.
        /// </summary>
        public int Count
        {
            get { return mValues.Count; }
        }

        /// <summary>
        /// The attributes that have a value.
        /// </summary>
        public ICollection<AttributeDefinition> Keys
        {
            get { return mValues.Keys; }
        }

        /// <summary>
        /// Sets the value of an attribute, replacing any value it had.
        /// </summary>
        /// <param name="definition">the attribute</param>
        /// <param name="value">the value</param>
        public void Add(AttributeDefinition definition, object value)
        {
            if (definition != null)
            {
                mValues[definition] = value;
            }
        }

        /// <summary>
        /// Sets the value of an attribute, replacing any value it had.
        /// </summary>
        /// <param name="attribute">the attribute and its value</param>
        public void Add(KeyValuePair<AttributeDefinition, object> attribute)
        {
            Add(attribute.Key, attribute.Value);
        }

        /// <summary>
        /// Whether the attribute has a value.
        /// </summary>
        /// <param name="definition">the attribute</param>
        public bool ContainsKey(AttributeDefinition definition)
        {
            return definition != null && mValues.ContainsKey(definition);
        }

        /// <summary>
        /// Removes the value of an attribute.
        /// </summary>
        /// <param name="definition">the attribute</param>
        /// <returns>whether it had a value</returns>
        public bool Remove(AttributeDefinition definition)
        {
            return definition != null && mValues.Remove(definition);
        }

        /// <summary>
        /// Removes every value.
        /// </summary>
        public void Clear()
        {
            mValues.Clear();
        }

        /// <summary>
        /// Gets the value of an attribute.
        /// </summary>
        /// <param name="definition">the attribute</param>
        /// <param name="value">the value, or null</param>
        /// <returns>whether the attribute has a value</returns>
        public bool TryGetValue(AttributeDefinition definition, out object value)
        {
            value = null;
            return definition != null && mValues.TryGetValue(definition, out value);
        }

        /// <summary>
        /// Gets the value of an attribute as a T.
        /// </summary>
        /// <param name="definition">the attribute</param>
        /// <param name="value">the value, or T's default</param>
        /// <returns>whether the attribute has a value that is a T</returns>
        public bool TryGetValue<T>(AttributeDefinition definition, out T value)
        {
            object stored;
            if (TryGetValue(definition, out stored) && stored is T)
            {
                value = (T)stored;
                return true;
            }

            value = default(T);
            return false;
        }

        /// <summary>
        /// Gets the value of an attribute as a T, or a default.
        /// </summary>
        /// <param name="definition">the attribute</param>
        /// <param name="defaultValue">what to return when the attribute has no value that is a T</param>
        public T TryGetValue<T>(AttributeDefinition definition, T defaultValue)
        {
            T value;
            return TryGetValue(definition, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Enumerates the attributes and their values.
        /// </summary>
        public IEnumerator<KeyValuePair<AttributeDefinition, object>> GetEnumerator()
        {
            return mValues.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
