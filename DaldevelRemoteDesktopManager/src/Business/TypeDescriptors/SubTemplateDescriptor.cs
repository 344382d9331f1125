namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A variant of a session type with its own default template (its type ID is the type's
    /// TypeID followed by SubTemplateID).
    /// </summary>
    public class SubTemplateDescriptor
    {
        public SubTemplateDescriptor(string subTemplateID, Action<Connection> apply)
        {
            SubTemplateID = subTemplateID;
            Apply = apply;
        }

        public string SubTemplateID { get; }

        /// <summary>
        /// Sets the variant's values on a new entry.
        /// </summary>
        public Action<Connection> Apply { get; }
    }
}
