using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Action = System.Action;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static entry to the IUIService registered in the ServiceContainer.
    /// </summary>
    public static partial class UIService
    {
        private static IUIService Service => ServiceContainer.Resolve<IUIService>();

        public static IMainForm FrmMain => Service?.FrmMain;

        public static Theme Theme => Service?.Theme ?? Theme.Light;

        public static bool MainFormCreated
        {
            get => Service.MainFormCreated;
            set => Service.MainFormCreated = value;
        }

        public static bool MessageShown
        {
            get => Service.MessageShown;
            set => Service.MessageShown = value;
        }

        public static ViewMode ViewMode
        {
            get => Service.ViewMode;
            set => Service.ViewMode = value;
        }

        public static void HideBackgroundWaitProgress() => Service.HideBackgroundWaitProgress();

        public static void HideWaitProgress() => Service.HideWaitProgress();

        public static void HideWaitProgress(WaitProgressMode mode) => Service.HideWaitProgress(mode);

        public static void Invoke(Action action) => Service.Invoke(action);

        public static void RefreshView() => Service.RefreshView();

        public static void RefreshView(bool checkOnline) => Service.RefreshView(checkOnline);

        public static bool RestoreApplication(IMainForm mainForm, bool forceMaximize) => Service.RestoreApplication(mainForm, forceMaximize);

        public static void ShowAsteriskMessage(string message, IWindow inWindow) => Service.ShowAsteriskMessage(message, inWindow);

        public static DialogResult ShowCancellableWaitProgress(string message, Action action, Action cancelAction) => Service.ShowCancellableWaitProgress(message, action, cancelAction);

        public static DialogResult ShowCertificatePrompt(X509Certificate2 certificate, X509Chain chain) => Service.ShowCertificatePrompt(certificate, chain);

        public static bool ShowConfirmationMessage(string message) => Service.ShowConfirmationMessage(message);

        public static bool ShowConfirmationMessage(string message, bool defaultYesButton, MessageBoxIcon messageBoxIcon) => Service.ShowConfirmationMessage(message, defaultYesButton, messageBoxIcon);

        public static bool ShowErrorMessage(string message, string informativeText = null) => Service.ShowErrorMessage(message, informativeText);

        public static bool ShowErrorMessage(string message, string informativeText, IWindow inWindow, bool openWithDetails) => Service.ShowErrorMessage(message, informativeText, inWindow, openWithDetails);

        public static bool ShowExpiredSubscriptionMessage() => Service.ShowExpiredSubscriptionMessage();

        public static DialogResult ShowHelpYesNoMessage(string message, string helpUrl) => Service.ShowHelpYesNoMessage(message, helpUrl);

        public static void ShowMessage(string message) => Service.ShowMessage(message);

        public static bool ShowOKCancelConfirmationMessage(string message) => Service.ShowOKCancelConfirmationMessage(message);

        public static DialogResult ShowOKCancelWarningMessage(string message) => Service.ShowOKCancelWarningMessage(message);

        public static string ShowOpenFileDialog(string title) => Service.ShowOpenFileDialog(title);

        public static ISharePasswordResult ShowPrivateKeyPassphrase(string keyData, string interactiveHost) => Service.ShowPrivateKeyPassphrase(keyData, interactiveHost);

        public static string ShowTextFieldDialog(string title, string defaultValue = null, string label = null, IWindow window = null, bool hideCancelButton = false, string[] existingNames = null) => Service.ShowTextFieldDialog(title, defaultValue, label, window, hideCancelButton, existingNames);

        public static DialogResult ShowUnableToConnectToDataSource(BaseConnectionDataSource dataSource, Exception exception, string message, bool offlineModeAvailable, bool largeMode) => Service.ShowUnableToConnectToDataSource(dataSource, exception, message, offlineModeAvailable, largeMode);

        public static void ShowValidationMessage(string message) => Service.ShowValidationMessage(message);

        public static void ShowWaitProgress(string message) => Service.ShowWaitProgress(message);

        public static void ShowWaitProgress(string message, int delay) => Service.ShowWaitProgress(message, delay);

        public static void ShowWaitProgress(string message, WaitProgressMode progressMode) => Service.ShowWaitProgress(message, progressMode);

        public static void ShowWarningMessage(string message) => Service.ShowWarningMessage(message);

        public static DialogResult ShowYesNoCancelMessage(string message) => Service.ShowYesNoCancelMessage(message);

        public static DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText) => Service.ShowYesNoCancelMessage(largeImage, message, yesText, noText);

        public static DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText, string cancelText) => Service.ShowYesNoCancelMessage(largeImage, message, yesText, noText, cancelText);

        public static DialogResult ShowYesNoQuestionMessage(string message) => Service.ShowYesNoQuestionMessage(message);

        public static DialogResult ShowYesNoQuestionMessage(Image image, string message, string yes, string no) => Service.ShowYesNoQuestionMessage(image, message, yes, no);

        public static DialogResult ShowYesNoWarningMessage(string message) => Service.ShowYesNoWarningMessage(message);

        public static void Sleep(int sleepTime) => Service.Sleep(sleepTime);

        public static DialogResult ShowQuestionMessage(string message, string yesText, string noText) => Service.ShowQuestionMessage(message, yesText, noText);

        public static bool ConfigureGoogleAuthenticator(TwoFactorInfo twoFactor, bool isDataSource) => Service.ConfigureGoogleAuthenticator(twoFactor, isDataSource);

        public static bool ConfigureDuo(TwoFactorInfo twoFactor, bool isDataSource, TwoFactorUsageMode usageMode) => Service.ConfigureDuo(twoFactor, isDataSource, usageMode);

        public static BaseConnectionDataSource SelectDataSource() => Service.SelectDataSource();

        public static void CheckRegistration() => Service.CheckRegistration();

        public static SystemMessageResult ShowSystemMessage(string message) => Service.ShowSystemMessage(message);

        public static void PromptVersionMismatchMessage() => Service.PromptVersionMismatchMessage();
    }
}
