using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Entities
{
    /// <summary>
    /// The private-vault entries a search found, by ID.
    /// </summary>
    public class PrivateSearchStringResult
    {
        public List<string> ConnectionIDs { get; } = new List<string>();

        /// <summary>
        /// The one entry found; when several match, the user picks one; null when none.
        /// </summary>
        public string GetConnectionID()
        {
            if (ConnectionIDs.Count == 0)
            {
                return null;
            }

            if (ConnectionIDs.Count == 1)
            {
                return ConnectionIDs[0];
            }

            return PrivateConnectionManager.SelectConnectionFromList(ConnectionIDs, false, false);
        }
    }
}
