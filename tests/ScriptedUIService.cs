using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Action = System.Action;

namespace Tests
{
    /// <summary>
    /// Answers the program's dialogs as a user would, from answers queued by the test, and
    /// records what was shown (the dialog's name, then its text).
    /// </summary>
    public class ScriptedUIService : IUIService
    {
        public Queue<object> Answers { get; } = new Queue<object>();

        public List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// Each dialog shown as "Name:text".
        /// </summary>
        public List<string> Calls { get; } = new List<string>();

        private IUIService previous;

        /// <summary>
        /// Registers a new scripted service in the program's container, after its bootstrap.
        /// </summary>
        public static ScriptedUIService Install(params object[] answers)
        {
            _ = Gui.UIService;
            var service = new ScriptedUIService { previous = ServiceContainer.Resolve<IUIService>() };
            foreach (var answer in answers)
            {
                service.Answers.Enqueue(answer);
            }

            ServiceContainer.Register<IUIService>(service);
            return service;
        }

        /// <summary>
        /// Puts back the service that was there before Install.
        /// </summary>
        public void Uninstall() => ServiceContainer.Register(previous);

        public bool EditContactCredentials(global::RemoteDesktopManager.AddOn.CredentialInfo credentialInfo, bool isViewMode) => Answer<bool>(nameof(EditContactCredentials), null);

        public void ShowWaitingForPortKnock() => Record(nameof(ShowWaitingForPortKnock), null);

        public bool PromptBeforeConnectionMessage(ConnectionEvents events) => Answer<bool>(nameof(PromptBeforeConnectionMessage), null);

        public PromptVariableResult PromptBeforeConnectionMessageWithVariable(ConnectionEvents events, EventMessagePromptMode mode) => Answer<PromptVariableResult>(nameof(PromptBeforeConnectionMessageWithVariable), null);

        public Tuple<DialogResult,int> ShowGenericCommandLinkPrompt(Image image, string message, string[] options) => Answer<Tuple<DialogResult,int>>(nameof(ShowGenericCommandLinkPrompt), message);

        public MigrateVaultCustomImagesResult ShowMigrateVaultCustomImages() => Answer<MigrateVaultCustomImagesResult>(nameof(ShowMigrateVaultCustomImages), null);

        public MigrateCertainCustomImagesResult ShowMigrateCertainCustomImages(IEnumerable<byte[]> images) => Answer<MigrateCertainCustomImagesResult>(nameof(ShowMigrateCertainCustomImages), null);

        public MigrateDuplicateCustomImagesResult ShowMigrateDuplicateCustomImages(Image image, string folder) => Answer<MigrateDuplicateCustomImagesResult>(nameof(ShowMigrateDuplicateCustomImages), folder);

        public MasterKeyLoginResult ShowXmlMasteyKeyLogin() => Answer<MasterKeyLoginResult>(nameof(ShowXmlMasteyKeyLogin), null);

        public (string? comment, string? ticketNumber) ShowConnectionLogCloseConnectionCommentView(string connectionName, DateTime startDate, string ticketNumber, bool commentRequired, bool ticketNumberRequired) => Answer<(string? comment, string? ticketNumber)>(nameof(ShowConnectionLogCloseConnectionCommentView), connectionName);

        public (uint contextId, uint messageId) PushStatusNotification(string message) => Answer<(uint contextId, uint messageId)>(nameof(PushStatusNotification), message);

        public void RemoveStatusNotification(uint contextId, uint messageId) => Record(nameof(RemoveStatusNotification), null);

        public SelectTemplateResult ShowSelectTemplate(Connection[] templates, bool allowDefault, bool multiSelect, bool isOpenWithParameters) => Answer<SelectTemplateResult>(nameof(ShowSelectTemplate), null);

        /// <summary>
        /// A queued Func of the parameters edits the entry as a user would and gives the result.
        /// </summary>
        public object ShowConnectionEditor(Daldevel.RemoteDesktopManager.Services.ConnectionEditorParameters parameters)
        {
            var answer = Answer<object>(nameof(ShowConnectionEditor), parameters.Connection?.Name);
            return answer is Func<Daldevel.RemoteDesktopManager.Services.ConnectionEditorParameters, object> edit ? edit(parameters) : answer;
        }

        /// <summary>
        /// A queued text picks the choice of that text, a queued number the choice at that index.
        /// </summary>
        public int ShowChoice(string title, string[] choices)
        {
            var answer = Answer<object>(nameof(ShowChoice), title);
            return answer is string text ? Array.IndexOf(choices, text) : answer as int? ?? -1;
        }

        public Daldevel.RemoteDesktopManager.Services.ICredentialTypeResult SelectCredentialType() => Answer<Daldevel.RemoteDesktopManager.Services.ICredentialTypeResult>(nameof(SelectCredentialType), null);

        public void ShowSyncResult(string message) => Record(nameof(ShowSyncResult), message);

        public void ExitApplication() => Record(nameof(ExitApplication), null);

        public DialogResult ShowVPNAutocloseConfirmation(Connection connection) => Answer<DialogResult>(nameof(ShowVPNAutocloseConfirmation), null);

        public void ShowWaitingForVPN(int seconds, string customMessage) => Record(nameof(ShowWaitingForVPN), customMessage);

        public bool ShowErrorMessage(string message, bool withDetails) => Answer<bool>(nameof(ShowErrorMessage), message);

        public void ShowWarningMessage(string message, bool withDetails) => Record(nameof(ShowWarningMessage), message);

        public OnePasswordLoginResult ShowOnePasswordLogin(string databaseName) => Answer<OnePasswordLoginResult>(nameof(ShowOnePasswordLogin), databaseName);

        public SelectOnePasswordEntryResult ShowSelectOnePasswordEntry(CredentialsConnection credentialConnection) => Answer<SelectOnePasswordEntryResult>(nameof(ShowSelectOnePasswordEntry), null);

        public PasswordManagementTwoFactorResult ShowPasswordManagementTwoFactorLogin(PasswordManagerAccessTwoFactorMode mode, bool rememberMeVisible) => Answer<PasswordManagementTwoFactorResult>(nameof(ShowPasswordManagementTwoFactorLogin), null);

        public PasswordManagerAccessDuoResult ShowPasswordManagerAccessDuo2FA(PasswordManagerAccess.Duo.DuoDevice[] devices, bool showFactors, bool rememberMeVisible, bool passcodeOnly) => Answer<PasswordManagerAccessDuoResult>(nameof(ShowPasswordManagerAccessDuo2FA), null);

        public string ShowZohoVaultTwoFactorAuthentification() => Answer<string>(nameof(ShowZohoVaultTwoFactorAuthentification), null);

        public PasswordManagerAccess.LastPass.Account ShowSelectLastPassEntry(PasswordManagerAccess.LastPass.Account[] accounts) => Answer<PasswordManagerAccess.LastPass.Account>(nameof(ShowSelectLastPassEntry), null);

        public Connection ShowSelectEntry(Connection[] connections, bool allowNone) => Answer<Connection>(nameof(ShowSelectEntry), null);

        public IEnumerable<WebCustomAutoFillHtmlItem> ShowWebCustomAutoFillPrompt(WebCustomAutoFillHtmlItem[] items) => Answer<IEnumerable<WebCustomAutoFillHtmlItem>>(nameof(ShowWebCustomAutoFillPrompt), null);

        public IMainForm FrmMain { get; set; }

        public Theme Theme { get; set; }

        public bool MainFormCreated { get; set; }

        public bool MessageShown { get; set; }

        public ViewMode ViewMode { get; set; }

        public void HideBackgroundWaitProgress() => Record(nameof(HideBackgroundWaitProgress), null);

        public void HideWaitProgress() => Record(nameof(HideWaitProgress), null);

        public void HideWaitProgress(WaitProgressMode mode) => Record(nameof(HideWaitProgress), null);

        public void Invoke(Action action) => action();

        public void RefreshView() => Record(nameof(RefreshView), null);

        public void RefreshView(bool checkOnline) => Record(nameof(RefreshView), null);

        public bool RestoreApplication(IMainForm mainForm, bool forceMaximize) => Answer<bool>(nameof(RestoreApplication), null);

        public void ShowAsteriskMessage(string message, IWindow inWindow) => Record(nameof(ShowAsteriskMessage), message);

        public DialogResult ShowCancellableWaitProgress(string message, Action action, Action cancelAction) => Answer<DialogResult>(nameof(ShowCancellableWaitProgress), message, () => { action(); return DialogResult.OK; });

        public DialogResult ShowCertificatePrompt(X509Certificate2 certificate, X509Chain chain) => Answer<DialogResult>(nameof(ShowCertificatePrompt), null);

        public bool ShowConfirmationMessage(string message) => Answer<bool>(nameof(ShowConfirmationMessage), message);

        public bool ShowConfirmationMessage(string message, bool defaultYesButton, MessageBoxIcon messageBoxIcon) => Answer<bool>(nameof(ShowConfirmationMessage), message);

        public bool ShowErrorMessage(string message, string informativeText = null) => Answer<bool>(nameof(ShowErrorMessage), message);

        public bool ShowErrorMessage(string message, string informativeText, IWindow inWindow, bool openWithDetails) => Answer<bool>(nameof(ShowErrorMessage), message);

        public bool ShowExpiredSubscriptionMessage() => Answer<bool>(nameof(ShowExpiredSubscriptionMessage), null);

        public DialogResult ShowHelpYesNoMessage(string message, string helpUrl) => Answer<DialogResult>(nameof(ShowHelpYesNoMessage), message);

        public void ShowMessage(string message) => Record(nameof(ShowMessage), message);

        public bool ShowOKCancelConfirmationMessage(string message) => Answer<bool>(nameof(ShowOKCancelConfirmationMessage), message);

        public DialogResult ShowOKCancelWarningMessage(string message) => Answer<DialogResult>(nameof(ShowOKCancelWarningMessage), message);

        public string ShowOpenFileDialog(string title) => Answer<string>(nameof(ShowOpenFileDialog), title);

        public ISharePasswordResult ShowPrivateKeyPassphrase(string keyData, string interactiveHost) => Answer<ISharePasswordResult>(nameof(ShowPrivateKeyPassphrase), keyData);

        public string ShowTextFieldDialog(string title, string defaultValue = null, string label = null, IWindow window = null, bool hideCancelButton = false, string[] existingNames = null) => Answer<string>(nameof(ShowTextFieldDialog), title);

        public DialogResult ShowUnableToConnectToDataSource(BaseConnectionDataSource dataSource, Exception exception, string message, bool offlineModeAvailable, bool largeMode) => Answer<DialogResult>(nameof(ShowUnableToConnectToDataSource), message);

        public void ShowValidationMessage(string message) => Record(nameof(ShowValidationMessage), message);

        public void ShowWaitProgress(string message) => Record(nameof(ShowWaitProgress), message);

        public void ShowWaitProgress(string message, int delay) => Record(nameof(ShowWaitProgress), message);

        public void ShowWaitProgress(string message, WaitProgressMode progressMode) => Record(nameof(ShowWaitProgress), message);

        public void ShowWarningMessage(string message) => Record(nameof(ShowWarningMessage), message);

        public DialogResult ShowYesNoCancelMessage(string message) => Answer<DialogResult>(nameof(ShowYesNoCancelMessage), message);

        public DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText) => Answer<DialogResult>(nameof(ShowYesNoCancelMessage), message);

        public DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText, string cancelText) => Answer<DialogResult>(nameof(ShowYesNoCancelMessage), message);

        public DialogResult ShowYesNoQuestionMessage(string message) => Answer<DialogResult>(nameof(ShowYesNoQuestionMessage), message);

        public DialogResult ShowYesNoQuestionMessage(Image image, string message, string yes, string no) => Answer<DialogResult>(nameof(ShowYesNoQuestionMessage), message);

        public DialogResult ShowYesNoWarningMessage(string message) => Answer<DialogResult>(nameof(ShowYesNoWarningMessage), message);

        public void Sleep(int sleepTime) => Record(nameof(Sleep), null);

        public DialogResult ShowQuestionMessage(string message, string yesText, string noText) => Answer<DialogResult>(nameof(ShowQuestionMessage), message);

        public bool ConfigureGoogleAuthenticator(TwoFactorInfo twoFactor, bool isDataSource) => Answer<bool>(nameof(ConfigureGoogleAuthenticator), null);

        public bool ConfigureDuo(TwoFactorInfo twoFactor, bool isDataSource, TwoFactorUsageMode usageMode) => Answer<bool>(nameof(ConfigureDuo), null);

        public BaseConnectionDataSource SelectDataSource() => Answer<BaseConnectionDataSource>(nameof(SelectDataSource), null);

        public void CheckRegistration() => Record(nameof(CheckRegistration), null);

        public SystemMessageResult ShowSystemMessage(string message) => Answer<SystemMessageResult>(nameof(ShowSystemMessage), message, () => new SystemMessageResult());

        public void PromptVersionMismatchMessage() => Record(nameof(PromptVersionMismatchMessage), null);

        private void Record(string dialog, string text)
        {
            lock (Shown)
            {
                Shown.Add(dialog);
                Shown.Add(text);
                Calls.Add(dialog + ":" + text);
            }
        }

        /// <summary>
        /// The next queued answer when it has the dialog's type, else the default one.
        /// </summary>
        private T Answer<T>(string dialog, string text, Func<T> otherwise = null)
        {
            Record(dialog, text);
            if (Answers.Count > 0 && (Answers.Peek() is T || (Answers.Peek() == null && default(T) == null)))
            {
                return (T)Answers.Dequeue();
            }

            return otherwise != null ? otherwise() : default;
        }
    }
}
