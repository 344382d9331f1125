namespace Daldevel.RemoteDesktopManager.Kernel
{
    public static partial class UIService
    {
        public static MasterKeyLoginResult ShowXmlMasteyKeyLogin() => Service.ShowXmlMasteyKeyLogin();
    }
}
