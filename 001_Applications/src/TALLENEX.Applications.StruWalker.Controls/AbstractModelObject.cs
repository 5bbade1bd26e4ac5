namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// What entities, bodies and assemblies share: the model they belong to and their attribute values.
    /// </summary>
    public abstract class AbstractModelObject
    {
        /// <summary>
        /// The attribute definitions every model starts with, by their index in <see cref="StruWalkerModel.AttributeDefinitions"/>;
        /// an importer's own definitions start at <see cref="Start"/>.
        /// </summary>
        public enum CoreAttribute
        {
            /// <summary>The name of the model the object belongs to.</summary>
            Model,
            /// <summary>The files attached to the object.</summary>
            FileAttachments,
            /// <summary>The links attached to the object.</summary>
            LinkAttachments,
            /// <summary>The index of the first definition after the core ones.</summary>
            Start
        }

        private readonly StruWalkerModel mParentModel;
        private readonly AttributeCollection mAttributes = new AttributeCollection();

        /// <summary>
        /// Creates an object of a model; it is not added to the model.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        protected AbstractModelObject(StruWalkerModel model)
        {
            mParentModel = model;
        }

        /// <summary>
        /// The model the object belongs to.
        /// </summary>
        public StruWalkerModel ParentModel
        {
            get { return mParentModel; }
        }

        /// <summary>
        /// The attribute values.
        /// </summary>
        public AttributeCollection Attributes
        {
            get { return mAttributes; }
        }

        /// <summary>
        /// The identifier of this instance in the file it came from.
        /// </summary>
        public string InstanceID { get; set; }

        /// <summary>
        /// Gets the value of the attribute with the key.
        /// </summary>
        /// <param name="key">the definition's key</param>
        /// <param name="value">the value, or T's default</param>
        /// <returns>whether the attribute has a value that is a T</returns>
        public bool GetAttribute<T>(string key, out T value)
        {
            return mAttributes.TryGetValue(mParentModel.GetAttributeDefinition(key), out value);
        }

        /// <summary>
        /// Sets the value of the attribute with the key, defining the attribute with the value's type when the model lacks it.
        /// </summary>
        /// <param name="key">the definition's key</param>
        /// <param name="value">the value</param>
        public void SetAttribute<T>(string key, T value)
        {
            AttributeDefinition definition = mParentModel.GetAttributeDefinition(key);
            if (definition == null)
            {
                definition = mParentModel.AddAttributeDefinition(key, value == null ? typeof(T) : value.GetType());
            }

            mAttributes[definition] = value;
        }

        /// <summary>
        /// Removes the value of the attribute with the key.
        /// </summary>
        /// <param name="key">the definition's key</param>
        public void RemoveAttribute(string key)
        {
            mAttributes.Remove(mParentModel.GetAttributeDefinition(key));
        }
    }
}
