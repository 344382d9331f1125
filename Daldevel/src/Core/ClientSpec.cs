namespace Core
{
    /// <summary>
    /// The client program a protocol is opened with.
    /// </summary>
    public enum ClientSpec
    {
        FreeRDP,
    }
}
