namespace TALLENEX.Shared.ModelObjects.Utility
{
    /// <summary>
    /// A drawing of a model: the path of its file and its kind.
    /// </summary>
    public class DrawingFile
    {
        /// <summary>
        /// The kinds of drawing.
        /// </summary>
        public enum DrawingType
        {
            /// <summary>Not known.</summary>
            Undefined,
            /// <summary>An assembly drawing.</summary>
            Assembly,
            /// <summary>A detail (single part) drawing.</summary>
            Detail,
            /// <summary>An erection drawing.</summary>
            Erection
        }

        /// <summary>
        /// Creates a drawing.
        /// </summary>
        /// <param name="path">the path of its file</param>
        /// <param name="type">its kind</param>
        public DrawingFile(string path, DrawingType type)
        {
            Path = path;
            Type = type;
        }

        /// <summary>The path of the file.</summary>
        public string Path { get; private set; }

        /// <summary>The kind.</summary>
        public DrawingType Type { get; private set; }
    }
}
