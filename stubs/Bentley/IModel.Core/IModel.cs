// Stands in for Bentley.IModel.Core.IModel (Bentley's i-model .NET API, which can't be had here): Open reads the stand-in's
// own text format (IModelTextReader), not a real i-model.
using System.Collections.Generic;
using Bentley.IModel.Core.MetaData;

namespace Bentley.IModel.Core
{
    /// <summary>
    /// An open i-model: its classes and elements.
    /// </summary>
    public class IModel
    {
        private IModel(List<Class> classes, List<IModelElement> elements)
        {
            Classes = classes;
            Elements = elements;
        }

        /// <summary>
        /// Gets the classes.
        /// </summary>
        public List<Class> Classes { get; }

        /// <summary>
        /// Gets the elements.
        /// </summary>
        public List<IModelElement> Elements { get; }

        /// <summary>
        /// Opens an i-model file, reading it whole.
        /// </summary>
        public static IModel Open(string path)
        {
            IModelTextReader reader = new IModelTextReader();
            reader.Read(path);
            return new IModel(reader.Classes, reader.Elements);
        }

        /// <summary>
        /// Closes the i-model; the file was read whole and closed by <see cref="Open"/>.
        /// </summary>
        public void Close()
        {
        }
    }
}
