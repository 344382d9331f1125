/*
 * Fetches a password described by a CyberArkAimParameter by passing it straight to the static
 * CyberArkAimManager and returning its CyberArkAimPassword unchanged.
 */
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class CyberArkAimService : ICyberArkAimService
    {
        public string ServiceName
        {
            get
            {
                return "CyberArkAimService";
            }
        }
        public CyberArkAimPassword GetPassword(CyberArkAimParameter parameters)
        {
            return Daldevel.RemoteDesktopManager.Managers.CyberArkAimManager.GetPassword(parameters);
        }
    }
}
