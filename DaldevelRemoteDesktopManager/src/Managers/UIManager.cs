/*
 * Gives the manager layer one static entry point to the user interface, with most members
 * forwarding directly to UIService. Shared UI state such as MainFormCreated, MessageShown and
 * ViewMode lives in UIService and is read and written through here. Callers show messages,
 * prompts, text dialogs and wait-progress indicators through these wrappers. The few members that
 * do more than forward adapt the text or arguments of error messages, or turn a dialog result into
 * a bool.
 */
using System.Windows.Forms;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Managers;

internal static class UIManager
{
    #region Fields

    /// <summary>
    /// Null when the main form has no TreeSource, but UIService.FrmMain itself is dereferenced
    /// without a null check.
    /// </summary>
    internal static ITreeList CurrentTreeView => UIService.FrmMain.TreeSource?.TreeView;

    internal static string DefaultFormTitle => ApplicationManager.ApplicationName;

    internal static IMainForm FrmMain => UIService.FrmMain;

    /// <summary>
    /// Reads and writes go straight to UIService, so a value set here is the same value any other
    /// UIService caller sees.
    /// </summary>
    internal static bool MainFormCreated
    {
        get => UIService.MainFormCreated;
        set => UIService.MainFormCreated = value;
    }

    internal static bool MessageShown
    {
        get => UIService.MessageShown;
        set => UIService.MessageShown = value;
    }

    internal static ViewMode ViewMode
    {
        get => UIService.ViewMode;
        set => UIService.ViewMode = value;
    }

    #endregion

    internal static void HideBackgroundWaitProgress()
    {
        UIService.HideBackgroundWaitProgress();
    }

    /// <summary>
    /// The HideWaitProgress overloads mirror the ShowWaitProgress ones, with a WaitProgressMode
    /// variant for hiding a specific mode.
    /// </summary>
    internal static void HideWaitProgress()
    {
        UIService.HideWaitProgress();
    }

    internal static void HideWaitProgress(WaitProgressMode mode)
    {
        UIService.HideWaitProgress(mode);
    }

    internal static void RefreshView()
    {
        UIService.RefreshView();
    }

    internal static void RefreshView(bool checkOnline)
    {
        UIService.RefreshView(checkOnline);
    }

    internal static bool RestoreApplication(IMainForm mainForm, bool forceMaximize)
    {
        return UIService.RestoreApplication(mainForm, forceMaximize);
    }

    internal static void ShowAsteriskMessage(string message, IWindow inWindow = null)
    {
        UIService.ShowAsteriskMessage(message, inWindow);
    }

    internal static DialogResult ShowCancellableWaitProgress(string message, Action action, Action cancelAction)
    {
        return UIService.ShowCancellableWaitProgress(message, action, cancelAction);
    }

    /// <summary>
    /// A call with only a message binds to this overload rather than the next one, because C#
    /// prefers a candidate that needs no default arguments filled in.
    /// </summary>
    internal static bool ShowConfirmationMessage(string message)
    {
        return UIService.ShowConfirmationMessage(message);
    }

    internal static bool ShowConfirmationMessage(string message, bool defaultYesButton = false, MessageBoxIcon messageBoxIcon = MessageBoxIcon.Question)
    {
        return UIService.ShowConfirmationMessage(message, defaultYesButton, messageBoxIcon);
    }

    /// <summary>
    /// Delegates to ShowErrorMessage in this class, so that method's choice of UIService overload
    /// based on inWindow applies here too.
    /// </summary>
    internal static bool ShowErrorDetailMessage(string message, string informativeText = null, bool openWithDetails = false, IWindow inWindow = null)
    {
        return ShowErrorMessage(message, informativeText, openWithDetails, inWindow);
    }

    /// <summary>
    /// Each detail becomes one line of the informative text: ("Host unreachable", "Port closed")
    /// gives those two strings on separate lines, and no details gives an empty string. An explicit
    /// null array makes string.Join throw ArgumentNullException.
    /// </summary>
    internal static bool ShowErrorDetailMessage(string message, params string[] detailsPerLine)
    {
        return ShowErrorMessage(message, string.Join(Environment.NewLine, detailsPerLine));
    }

    /// <summary>
    /// With no window, the two-argument UIService overload is used; otherwise the window goes to
    /// the four-argument overload with false as its last argument.
    /// </summary>
    internal static bool ShowErrorMessage(string message, string informativeText = null, bool openWithDetails = false, IWindow inWindow = null)
    {
        if (inWindow == null) // not optional for the proxy method
        {
            return UIService.ShowErrorMessage(message, informativeText);
        }

        return UIService.ShowErrorMessage(message, informativeText, inWindow, false);
    }

    /// <summary>
    /// The local message comes first, then a blank line, then the external text. For example,
    /// ("timeout", "Could not save") shows "Could not save", an empty line, then "timeout".
    /// Whatever UIService.ShowErrorMessage returns is discarded.
    /// </summary>
    internal static void ShowExternalErrorMessage(string externalMessage, string message)
    {
        UIService.ShowErrorMessage(message + Environment.NewLine + Environment.NewLine + externalMessage);
    }

    internal static void ShowProxyPreAuthenticationWaitingPanel(CancellationTokenSource cancellationTokenSource, CancellationToken cancellationToken)
    {
    }

    internal static bool ShowExpiredSubscriptionMessage()
    {
        return UIService.ShowExpiredSubscriptionMessage();
    }

    /// <summary>
    /// Only DialogResult.Yes from UIService.ShowUnableToConnectToDataSource counts as agreeing to
    /// go offline; No, Cancel or any other result returns false. offlineModeAvailable and largeMode
    /// are passed through unchanged.
    /// </summary>
    internal static bool ShowGoOfflinePrompt(BaseConnectionDataSource connectionDataSource, Exception ex, string message, bool offlineModeAvailable = true, bool largeMode = false)
    {
        return UIService.ShowUnableToConnectToDataSource(connectionDataSource, ex, message, offlineModeAvailable, largeMode) == DialogResult.Yes;
    }

    internal static DialogResult ShowHelpYesNoMessage(string message, string helpUrl)
    {
        return UIService.ShowHelpYesNoMessage(message, helpUrl);
    }

    internal static void ShowMessage(string message)
    {
        UIService.ShowMessage(message);
    }

    /// <summary>
    /// Every optional argument passes through as given, so a null window, label or existingNames
    /// reaches UIService as null.
    /// </summary>
    internal static string ShowTextFieldDialog(string title, string defaultValue = null, string label = null, IWindow window = null, bool hideCancelButton = false, string[] existingNames = null)
    {
        return UIService.ShowTextFieldDialog(title, defaultValue, label, window, hideCancelButton, existingNames);
    }

    internal static bool ShowOKCancelConfirmationMessage(string message)
    {
        return UIService.ShowOKCancelConfirmationMessage(message);
    }

    internal static DialogResult ShowOKCancelWarningMessage(string message)
    {
        return UIService.ShowOKCancelWarningMessage(message);
    }

    internal static void ShowValidationMessage(string message)
    {
        UIService.ShowValidationMessage(message);
    }

    internal static void ShowWaitProgress(string message)
    {
        UIService.ShowWaitProgress(message);
    }

    internal static void ShowWaitProgress(string message, int delay)
    {
        UIService.ShowWaitProgress(message, delay);
    }

    internal static void ShowWaitProgress(string message, WaitProgressMode progressMode)
    {
        UIService.ShowWaitProgress(message, progressMode);
    }

    internal static void ShowWarningMessage(string message)
    {
        UIService.ShowWarningMessage(message);
    }

    /// <summary>
    /// The two image overloads differ only in whether cancel text is supplied; the message-only
    /// overload below leaves the button texts to UIService.
    /// </summary>
    internal static DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText)
    {
        return UIService.ShowYesNoCancelMessage(largeImage, message, yesText, noText);
    }

    internal static DialogResult ShowYesNoCancelMessage(string message)
    {
        return UIService.ShowYesNoCancelMessage(message);
    }

    internal static DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText, string cancelText)
    {
        return UIService.ShowYesNoCancelMessage(largeImage, message, yesText, noText, cancelText);
    }

    internal static DialogResult ShowYesNoQuestionMessage(string message)
    {
        return UIService.ShowYesNoQuestionMessage(message);
    }

    /// <summary>
    /// Same question dialog as the message-only overload, but with a caller-supplied image and
    /// custom texts for the yes and no buttons.
    /// </summary>
    internal static DialogResult ShowYesNoQuestionMessage(Image image, string message, string yes, string no)
    {
        return UIService.ShowYesNoQuestionMessage(image, message, yes, no);
    }

    internal static DialogResult ShowYesNoWarningMessage(string message)
    {
        return UIService.ShowYesNoWarningMessage(message);
    }

    internal static void Sleep(int sleepTime)
    {
        UIService.Sleep(sleepTime);
    }

    /// <summary>
    /// Returns UIService's ISharePasswordResult as is, with the key data and host forwarded
    /// unchanged.
    /// </summary>
    internal static ISharePasswordResult ShowPrivateKeyPassphrase(string parametersKeyData, string interactiveHost)
    {
        return UIService.ShowPrivateKeyPassphrase(parametersKeyData, interactiveHost);
    }
}
