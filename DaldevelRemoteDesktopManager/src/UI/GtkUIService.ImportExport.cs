using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.UI
{
    public partial class GtkUIService
    {
        public MasterKeyLoginResult ShowXmlMasteyKeyLogin()
        {
            var key = ShowTextFieldDialog("Master key", null, "This file is protected. Master key:");
            return new MasterKeyLoginResult { Canceled = key == null, MasterKey = key };
        }
    }
}
