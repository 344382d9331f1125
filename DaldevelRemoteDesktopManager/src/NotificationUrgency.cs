namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Urgency of a desktop notification; the values are the freedesktop "urgency" hint bytes.
    /// </summary>
    public enum NotificationUrgency
    {
        Low = 0,
        Normal = 1,
    }
}
