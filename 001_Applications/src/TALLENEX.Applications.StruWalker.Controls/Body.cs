using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The shape of a part and its part attributes; entities place a body, and several entities may share one.
    /// </summary>
    public class Body : AbstractModelObject
    {
        /// <summary>
        /// The kinds of body, stored as the value of the "BodyType" attribute.
        /// </summary>
        public enum BodyType
        {
            /// <summary>Not known.</summary>
            Unknown,
            /// <summary>Not valid.</summary>
            Invalid,
            /// <summary>No kind.</summary>
            None,
            /// <summary>An assembly.</summary>
            Assembly,
            /// <summary>A member.</summary>
            Member,
            /// <summary>A plate.</summary>
            Plate,
            /// <summary>A cleat.</summary>
            Cleat,
            /// <summary>A bolt.</summary>
            Bolt,
            /// <summary>A weld.</summary>
            Weld,
            /// <summary>Any other part.</summary>
            Part
        }

        private readonly ISolid mSourceSolid;
        private readonly bool mClosedSolid;
        private readonly Sides mSides;

        /// <summary>
        /// Creates a body with no solid.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        public Body(StruWalkerModel model) : this(model, null)
        {
        }

        /// <summary>
        /// Creates a body of a closed solid.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        /// <param name="solid">its solid</param>
        public Body(StruWalkerModel model, ISolid solid) : this(model, solid, true)
        {
        }

        /// <summary>
        /// Creates a body.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        /// <param name="solid">its solid</param>
        /// <param name="closedSolid">whether the solid is closed</param>
        public Body(StruWalkerModel model, ISolid solid, bool closedSolid) : this(model, solid, closedSolid, Sides.FRONT)
        {
        }

        /// <summary>
        /// Creates a body.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        /// <param name="solid">its solid</param>
        /// <param name="closedSolid">whether the solid is closed</param>
        /// <param name="sides">which sides of its faces are shown</param>
        public Body(StruWalkerModel model, ISolid solid, bool closedSolid, Sides sides) : base(model)
        {
            mSourceSolid = solid;
            mClosedSolid = closedSolid;
            mSides = sides;
        }

        /// <summary>
        /// The solid: a <see cref="BrepSolid"/>, <see cref="FacetedSolid"/> or <see cref="CompressedBrepSolid"/>; null for none.
        /// </summary>
        public ISolid SourceSolid
        {
            get { return mSourceSolid; }
        }

        /// <summary>
        /// Whether the solid is closed.
        /// </summary>
        public bool ClosedSolid
        {
            get { return mClosedSolid; }
        }

        /// <summary>
        /// Which sides of its faces are shown.
        /// </summary>
        public Sides Sides
        {
            get { return mSides; }
        }
    }
}
