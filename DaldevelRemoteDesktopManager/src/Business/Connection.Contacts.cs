using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The entry's name as shown (contacts, exports, logs).
    /// </summary>
    public partial class Connection
    {
        /// <summary>
        /// The name with its $VARIABLE$ tokens replaced by the entry's values.
        /// </summary>
        public string GetNameExpanded()
        {
            return VariableManager.ReplaceVariables(Name, this);
        }
    }
}
