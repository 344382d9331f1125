namespace Daldevel.RemoteDesktopManager.Kernel
{
    public partial interface IUIService
    {
        /// <summary>
        /// Asks for the master key of a protected export file.
        /// </summary>
        MasterKeyLoginResult ShowXmlMasteyKeyLogin();
    }
}
