using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Where an entry made from a template takes its port.
    /// </summary>
    public enum TemplatePortSource
    {
        Empty,
        Entry,
        Template,
    }

    /// <summary>
    /// The template part of an entry: how entries made from it are filled, where it is offered
    /// and who may use it.
    /// </summary>
    public class TemplateConnection
    {
        [DefaultValue(TemplatePortSource.Empty)]
        public TemplatePortSource PortSource { get; set; }

        public bool UseCredentialsFromTemplate { get; set; }

        [DefaultValue(null)]
        public string Folder { get; set; }

        /// <summary>
        /// Offered when an entry is added.
        /// </summary>
        [DefaultValue(true)]
        public bool UseInAdd { get; set; } = true;

        /// <summary>
        /// Offered for the entries a host entry opens.
        /// </summary>
        public bool UseInHostEntry { get; set; }

        public bool KeepTemplateNameOnUse { get; set; }

        public PermissionSecurityRoleInfo[] Permissions { get; set; } = new PermissionSecurityRoleInfo[0];

        /// <summary>
        /// The template's setting for a right; a right not set is open to everyone (Disabled).
        /// </summary>
        public PermissionSecurityRoleInfo GetPermissions(SecurityRoleRight right)
        {
            return Permissions?.FirstOrDefault(p => p.Right == right) ?? new PermissionSecurityRoleInfo { Right = right, Override = SecurityRoleOverride.Disabled };
        }
    }
}
