namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of entry: its type (the boxed enum value) and sub-type.
    /// </summary>
    public partial interface IConnectionTypeDescriptor
    {
        /// <summary>
        /// The entry kind's enum value, such as ConnectionType.RemoteDesktop.
        /// </summary>
        object TypeValue { get; }

        string SubType { get; }
    }
}
