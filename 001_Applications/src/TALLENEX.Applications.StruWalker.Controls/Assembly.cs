using System.Collections.Generic;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// A group of entities shipped as one piece, with its own attributes; it may sit in a larger assembly.
    /// </summary>
    public class Assembly : AbstractModelObject
    {
        private readonly List<Entity> mEntities = new List<Entity>();

        /// <summary>
        /// Creates an assembly; it is not added to the model.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        public Assembly(StruWalkerModel model) : base(model)
        {
        }

        /// <summary>
        /// The entities in the assembly.
        /// </summary>
        public ICollection<Entity> Entities
        {
            get { return mEntities.AsReadOnly(); }
        }

        /// <summary>
        /// The assembly this one sits in, or null.
        /// </summary>
        public Assembly ParentAssembly { get; set; }

        /// <summary>
        /// Puts an entity in the assembly, taking it out of any other.
        /// </summary>
        /// <param name="entity">the entity</param>
        public void AddEntity(Entity entity)
        {
            if (entity.ParentAssembly != null)
            {
                entity.ParentAssembly.RemoveEntity(entity);
            }

            mEntities.Add(entity);
            entity.ParentAssembly = this;
        }

        /// <summary>
        /// Takes an entity out of the assembly.
        /// </summary>
        /// <param name="entity">the entity</param>
        public void RemoveEntity(Entity entity)
        {
            if (mEntities.Remove(entity))
            {
                entity.ParentAssembly = null;
            }
        }
    }
}
