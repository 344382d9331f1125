namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The variants (sub-templates) of a session type.
    /// </summary>
    public partial class ConnectionTypeDescriptor
    {
        /// <summary>
        /// None of the session types registered here has variants.
        /// </summary>
        public SubTemplateDescriptor[] SubTemplateDescriptors { get; } = new SubTemplateDescriptor[0];

        /// <summary>
        /// Sets the values of the variant named subTemplateId on the entry; unknown or empty ids
        /// leave it as it is.
        /// </summary>
        public void ApplySubTemplate(Connection connection, string subTemplateId)
        {
            SubTemplateDescriptors.FirstOrDefault(d => d.SubTemplateID == subTemplateId)?.Apply(connection);
        }
    }
}
