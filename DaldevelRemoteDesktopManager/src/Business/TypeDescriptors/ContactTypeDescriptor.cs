using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of contact entry (employee, company, customer, ...).
    /// </summary>
    public abstract class ContactTypeDescriptor : BaseConnectionTypeDescriptor
    {
        public abstract ContactConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Contact;
    }
}
