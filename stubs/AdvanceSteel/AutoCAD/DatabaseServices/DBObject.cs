// Stands in for AutoCAD's drawing objects: entities with a colour on a layer, and layers with a colour.
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// An object of a drawing.
    /// </summary>
    public class DBObject
    {
        internal ObjectId mId;
    }

    /// <summary>
    /// An entity: its layer and its own colour, or its layer's.
    /// </summary>
    public class Entity : DBObject
    {
        private readonly System.Drawing.Color? mColour;

        internal Entity(ObjectId layerId, System.Drawing.Color? colour)
        {
            LayerId = layerId;
            mColour = colour;
        }

        /// <summary>Gets the entity's layer.</summary>
        public ObjectId LayerId { get; }

        /// <summary>Gets whether the entity takes its layer's colour.</summary>
        public Autodesk.AutoCAD.Colors.EntityColor EntityColor
        {
            get { return new Autodesk.AutoCAD.Colors.EntityColor(mColour == null); }
        }

        /// <summary>Gets the entity's own colour (black when it takes its layer's).</summary>
        public Autodesk.AutoCAD.Colors.Color Color
        {
            get { return new Autodesk.AutoCAD.Colors.Color(mColour ?? System.Drawing.Color.Black); }
        }
    }

    /// <summary>
    /// A layer: its name and colour.
    /// </summary>
    public sealed class LayerTableRecord : DBObject
    {
        internal readonly string mName;

        internal LayerTableRecord(string name, System.Drawing.Color colour)
        {
            mName = name;
            Color = new Autodesk.AutoCAD.Colors.Color(colour);
        }

        /// <summary>Gets the layer's colour.</summary>
        public Autodesk.AutoCAD.Colors.Color Color { get; }
    }

    /// <summary>
    /// How an object is opened.
    /// </summary>
    public enum OpenMode
    {
        ForRead, ForWrite
    }
}
