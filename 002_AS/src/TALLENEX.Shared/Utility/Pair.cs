namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Two values.
    /// </summary>
    public class Pair<T1, T2>
    {
        /// <summary>The first value.</summary>
        public T1 First { get; set; }

        /// <summary>The second value.</summary>
        public T2 Second { get; set; }
    }
}
