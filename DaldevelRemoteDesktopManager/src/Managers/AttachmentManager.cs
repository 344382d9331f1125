using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Attachments of entries in the current data source.
    /// </summary>
    public static class AttachmentManager
    {
        public static bool CanView(Connection connection) => SecurityRoleManager.CanExecute(connection) || SecurityManager.IsAdministrator;

        public static bool CanAddEditDelete(Connection connection) => SecurityManager.EnableEdit(connection);

        public static List<AttachmentItem> GetAttachments(Connection connection)
        {
            return ConnectionManager.DataSource.Attachment.GetAttachments(connection);
        }

        /// <summary>
        /// The attachment that holds a document entry's content; null when it has none.
        /// </summary>
        public static AttachmentItem GetEmbeddedAttachment(ConnectionEngine engine, string connectionID, string subType)
        {
            return engine.DataSource.Attachment.GetPrivateAttachments(engine.FindConnection(connectionID) ?? new Connection { ID = Guid.Parse(connectionID) }, PrivateAttachmentType.Attachment).FirstOrDefault();
        }
    }
}
