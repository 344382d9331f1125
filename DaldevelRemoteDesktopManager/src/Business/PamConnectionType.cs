namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Kinds of privileged-access (PAM) entries; this product registers none yet, so an entry
    /// holds Default (an enum the XML serializer can write needs a member).
    /// </summary>
    public enum PamConnectionType
    {
        Default,
    }
}
