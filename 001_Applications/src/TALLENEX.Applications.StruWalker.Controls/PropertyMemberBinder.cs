using System.Dynamic;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// A binder configured to a specific attribute definition.
    /// </summary>
    sealed class PropertyMemberBinder : GetMemberBinder
    {
        internal AttributeDefinition Definition { get; set; }

        /// <summary>
        /// Initializes a new instance of the PropertyMemberBinder class.
        /// </summary>
        internal PropertyMemberBinder(string name, AttributeDefinition definition) : base(name, false)
        {
            this.Definition = definition;
        }

        /// <summary>
        /// Always throws NotSupportedException, so a member the target cannot bind on its own is
        /// never resolved through this binder.
        /// </summary>
        public override DynamicMetaObject FallbackGetMember(DynamicMetaObject target, DynamicMetaObject errorSuggestion)
        {
            throw new System.NotSupportedException();
        }
    }
}
