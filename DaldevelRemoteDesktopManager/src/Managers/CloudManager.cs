// Stand-in: the online account lives on the maker's cloud, which can't be had here. Sign-in goes
// through the stand-in RDMOWebApiClient (stubs/RDMOProxy), which refuses it, so the offline path runs.
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.RDMOProxy;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The online account on the maker's cloud (RDMO, Lucid sign-in). When sign-in fails the program
    /// goes offline on the current data source's local copy, unless DisableGoOfflineFromLucidLogin
    /// is set.
    /// </summary>
    public static class CloudManager
    {
        public static bool IsLogged { get; private set; }

        public static string LoggedUserName { get; private set; }

        /// <summary>
        /// The client of the signed-in account; null while signed out.
        /// </summary>
        public static RDMOWebApiClient WebProxy { get; private set; }

        public static bool DisableGoOfflineFromLucidLogin { get; set; }

        /// <summary>
        /// Signs in with the account in the options; true when signed in. A failed first login
        /// says nothing to the user; a later one shows the error unless the program went offline.
        /// </summary>
        public static bool Login(bool forcePromptLucid, bool isFirstLogin)
        {
            if (IsLogged && !forcePromptLucid)
            {
                return true;
            }

            var client = new RDMOWebApiClient(new CloudManagerWrapper());
            try
            {
                LoggedUserName = client.Login();
                WebProxy = client;
                IsLogged = true;
                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                Logout(false);

                ConnectionEngine engine = EngineCurrencyManager.DataSourceEngine;
                if (!DisableGoOfflineFromLucidLogin && !OfflineManager.IsOffline && OfflineManager.HasOfflineCache(engine.DataSource))
                {
                    OfflineManager.GoOffline(engine, true);
                }
                else if (!isFirstLogin)
                {
                    UIService.ShowErrorMessage(ex.Message);
                }

                return false;
            }
        }

        /// <summary>
        /// Signs out; reset also forgets the account name kept in the options.
        /// </summary>
        public static void Logout(bool reset)
        {
            IsLogged = false;
            LoggedUserName = null;
            WebProxy = null;

            if (reset)
            {
                OptionManager.Options.RDMOUserName = string.Empty;
                OptionManager.SaveOptions();
            }
        }

        /// <summary>
        /// Sends a schema message to the cloud; false when signed out or when the cloud refuses it.
        /// </summary>
        public static bool SendSchemaMessage(string xml, string body)
        {
            if (!IsLogged)
            {
                return false;
            }

            try
            {
                WebProxy.SendSchemaMessage(xml, body);
                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                return false;
            }
        }

        /// <summary>
        /// What a cloud client needs from the program: the cloud address and account name in the options.
        /// </summary>
        public class CloudManagerWrapper
        {
            public string Server => OptionManager.Options.RDMOUrl;

            public string UserName => OptionManager.Options.RDMOUserName;
        }
    }
}
