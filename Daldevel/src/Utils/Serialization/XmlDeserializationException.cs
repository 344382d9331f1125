namespace Daldevel.Utils.Serialization
{
    /// <summary>
    /// Text that is not XML of the asked type.
    /// </summary>
    public class XmlDeserializationException : Exception
    {
        public XmlDeserializationException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
