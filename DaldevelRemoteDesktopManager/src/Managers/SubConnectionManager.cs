/*
 * Tells whether sub-connections are allowed by the current data source settings; only an explicit
 * False turns them off, and any other value, including the default, allows them.
 */
using Daldevel.RemoteDesktopManager.Managers.DataStoreProviders;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class SubConnectionManager
    {
        public static bool IsSupported
        {
            get
            {
                switch (ConnectionManager.DataSourceSettings.AllowSubConnection)
                {
                    case DefaultBoolean.True:
                        return true;
                    case DefaultBoolean.False:
                        return false;
                    default:
                        return true;				
                }
            }
        }
    }
}
