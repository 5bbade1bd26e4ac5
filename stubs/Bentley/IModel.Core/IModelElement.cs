// Stands in for Bentley.IModel.Core.IModelElement (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;
using System.Drawing;
using Bentley.GeometryNET.Common;
using Bentley.IModel.Core.BusinessData;

namespace Bentley.IModel.Core
{
    /// <summary>
    /// An element of an i-model: its class instances, colour and geometry.
    /// </summary>
    public class IModelElement
    {
        private readonly List<IGeometry> mGeometry = new List<IGeometry>();

        /// <summary>
        /// Initializes the element with its colour (black is the default).
        /// </summary>
        public IModelElement(Color color)
        {
            Color = color;
            Objects = new List<Dynamics>();
            Geometry = new Group(mGeometry);
        }

        /// <summary>
        /// Gets the instances of classes that the element carries.
        /// </summary>
        public List<Dynamics> Objects { get; }

        /// <summary>
        /// Gets the geometry: a group of the element's primitives.
        /// </summary>
        public IGeometry Geometry { get; }

        /// <summary>
        /// Gets the colour.
        /// </summary>
        public Color Color { get; }

        /// <summary>
        /// Adds a primitive to the element's geometry.
        /// </summary>
        internal void AddGeometry(IGeometry geometry)
        {
            mGeometry.Add(geometry);
        }
    }
}
