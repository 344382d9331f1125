using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Action = System.Action;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The dialogs and main-window access that the program's code asks for; the program registers
    /// a GTK one, tests a scripted one.
    /// </summary>
    public partial interface IUIService
    {
        IMainForm FrmMain { get; }

        Theme Theme { get; }

        bool MainFormCreated { get; set; }

        bool MessageShown { get; set; }

        ViewMode ViewMode { get; set; }

        void HideBackgroundWaitProgress();

        void HideWaitProgress();

        void HideWaitProgress(WaitProgressMode mode);

        void Invoke(Action action);

        void RefreshView();

        void RefreshView(bool checkOnline);

        bool RestoreApplication(IMainForm mainForm, bool forceMaximize);

        void ShowAsteriskMessage(string message, IWindow inWindow);

        DialogResult ShowCancellableWaitProgress(string message, Action action, Action cancelAction);

        DialogResult ShowCertificatePrompt(X509Certificate2 certificate, X509Chain chain);

        bool ShowConfirmationMessage(string message);

        bool ShowConfirmationMessage(string message, bool defaultYesButton, MessageBoxIcon messageBoxIcon);

        bool ShowErrorMessage(string message, string informativeText = null);

        bool ShowErrorMessage(string message, string informativeText, IWindow inWindow, bool openWithDetails);

        bool ShowExpiredSubscriptionMessage();

        DialogResult ShowHelpYesNoMessage(string message, string helpUrl);

        void ShowMessage(string message);

        bool ShowOKCancelConfirmationMessage(string message);

        DialogResult ShowOKCancelWarningMessage(string message);

        string ShowOpenFileDialog(string title);

        ISharePasswordResult ShowPrivateKeyPassphrase(string keyData, string interactiveHost);

        string ShowTextFieldDialog(string title, string defaultValue = null, string label = null, IWindow window = null, bool hideCancelButton = false, string[] existingNames = null);

        DialogResult ShowUnableToConnectToDataSource(BaseConnectionDataSource dataSource, Exception exception, string message, bool offlineModeAvailable, bool largeMode);

        void ShowValidationMessage(string message);

        void ShowWaitProgress(string message);

        void ShowWaitProgress(string message, int delay);

        void ShowWaitProgress(string message, WaitProgressMode progressMode);

        void ShowWarningMessage(string message);

        DialogResult ShowYesNoCancelMessage(string message);

        DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText);

        DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText, string cancelText);

        DialogResult ShowYesNoQuestionMessage(string message);

        DialogResult ShowYesNoQuestionMessage(Image image, string message, string yes, string no);

        DialogResult ShowYesNoWarningMessage(string message);

        void Sleep(int sleepTime);

        DialogResult ShowQuestionMessage(string message, string yesText, string noText);

        bool ConfigureGoogleAuthenticator(TwoFactorInfo twoFactor, bool isDataSource);

        bool ConfigureDuo(TwoFactorInfo twoFactor, bool isDataSource, TwoFactorUsageMode usageMode);

        BaseConnectionDataSource SelectDataSource();

        void CheckRegistration();

        SystemMessageResult ShowSystemMessage(string message);

        void PromptVersionMismatchMessage();
    }
}
