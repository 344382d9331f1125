namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The dialogs and main-window access that the program's code asks for; the program registers
    /// a GTK one, tests a scripted one.
    /// </summary>
    public interface IUIService
    {
        IMainForm FrmMain { get; }
    }
}
