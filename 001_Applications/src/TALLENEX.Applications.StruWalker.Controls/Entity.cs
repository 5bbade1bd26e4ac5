using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// One placed part of a model: a body, where it stands, how it is shown, and its own attributes.
    /// </summary>
    public class Entity : AbstractModelObject
    {
        /// <summary>
        /// What of an entity is drawn.
        /// </summary>
        [Flags]
        public enum Display
        {
            /// <summary>Nothing.</summary>
            None = 0,
            /// <summary>The edges.</summary>
            Edges = 1,
            /// <summary>The faces.</summary>
            Faces = 2
        }

        private readonly Body mBody;
        private Matrix4 mEntityTransform;
        private Color mInitialColor = Color.White;
        private Color mDisplayColor = Color.White;
        private Display mDisplayFlags;
        private bool mDisplayFlagsSet;

        /// <summary>
        /// Creates an entity; it is not added to the model.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        /// <param name="body">its body</param>
        /// <param name="transform">where the body stands in the model</param>
        public Entity(StruWalkerModel model, Body body, Matrix4 transform) : base(model)
        {
            mBody = body;
            mEntityTransform = transform;
        }

        /// <summary>
        /// Creates an entity of a colour; it is not added to the model.
        /// </summary>
        /// <param name="model">the model it belongs to</param>
        /// <param name="body">its body</param>
        /// <param name="transform">where the body stands in the model</param>
        /// <param name="color">its colour</param>
        public Entity(StruWalkerModel model, Body body, Matrix4 transform, Color color) : this(model, body, transform)
        {
            SetInitialColor(color);
        }

        /// <summary>
        /// The body placed.
        /// </summary>
        public Body Body
        {
            get { return mBody; }
        }

        /// <summary>
        /// Where the body stands in the model.
        /// </summary>
        public Matrix4 EntityTransform
        {
            get { return mEntityTransform; }
            set { mEntityTransform = value; }
        }

        /// <summary>
        /// The entity this one is attached to (a plate or fitting to its member), or null.
        /// </summary>
        public Entity ParentEntity { get; set; }

        /// <summary>
        /// The assembly the entity is in, or null.
        /// </summary>
        public Assembly ParentAssembly { get; internal set; }

        /// <summary>
        /// The colour the file gave the entity.
        /// </summary>
        public Color InitialColor
        {
            get { return mInitialColor; }
        }

        /// <summary>
        /// The colour the entity is shown in.
        /// </summary>
        public Color DisplayColor
        {
            get { return mDisplayColor; }
            set { mDisplayColor = value; }
        }

        /// <summary>
        /// The opacity of the faces, 0 (clear) to 255 (opaque).
        /// </summary>
        public byte Transparency { get; set; } = 255;

        /// <summary>
        /// The opacity of the edges, 0 (clear) to 255 (opaque).
        /// </summary>
        public byte EdgeTransparency { get; set; } = 255;

        /// <summary>
        /// What of the entity is drawn.
        /// </summary>
        public Display DisplayFlags
        {
            get { return mDisplayFlags; }
            set
            {
                mDisplayFlags = value;
                mDisplayFlagsSet = true;
            }
        }

        /// <summary>
        /// Whether the edges are drawn.
        /// </summary>
        public bool ShowEdges
        {
            get { return (mDisplayFlags & Display.Edges) != 0; }
            set { DisplayFlags = value ? mDisplayFlags | Display.Edges : mDisplayFlags & ~Display.Edges; }
        }

        /// <summary>
        /// Whether the faces are drawn.
        /// </summary>
        public bool ShowFaces
        {
            get { return (mDisplayFlags & Display.Faces) != 0; }
            set { DisplayFlags = value ? mDisplayFlags | Display.Faces : mDisplayFlags & ~Display.Faces; }
        }

        /// <summary>
        /// Gives the entity the colour the file gave it, and shows it in that colour.
        /// </summary>
        /// <param name="color">the colour</param>
        public void SetInitialColor(Color color)
        {
            mInitialColor = color;
            mDisplayColor = color;
            Transparency = color.A;
        }

        /// <summary>
        /// Draws the faces and edges unless the importer has chosen what is drawn.
        /// </summary>
        public void SetDisplayDefaults()
        {
            if (!mDisplayFlagsSet)
            {
                DisplayFlags = Display.Faces | Display.Edges;
            }
        }

        /// <summary>
        /// Sets the identifier of this instance in the file it came from.
        /// </summary>
        /// <param name="instanceID">the identifier</param>
        public void SetInstanceID(string instanceID)
        {
            InstanceID = instanceID;
        }

        /// <summary>
        /// The entities of the model attached to this one.
        /// </summary>
        /// <param name="recursive">whether to include the entities attached to those, and so on</param>
        public IEnumerable<Entity> GetChildEntities(bool recursive)
        {
            List<Entity> children = ParentModel.Entities.Where(x => x.ParentEntity == this).ToList();
            return recursive ? children.Concat(children.SelectMany(x => x.GetChildEntities(true))).ToList() : children;
        }
    }
}
