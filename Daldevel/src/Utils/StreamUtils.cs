namespace Daldevel.Utils
{
    /// <summary>
    /// Stream helpers.
    /// </summary>
    public static class StreamUtils
    {
        /// <summary>
        /// Copies what is left of source into destination.
        /// </summary>
        public static void Copy(Stream source, Stream destination)
        {
            source.CopyTo(destination);
        }
    }
}
