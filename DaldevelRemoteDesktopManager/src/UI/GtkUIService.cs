using System.Security.Cryptography.X509Certificates;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using OtpNet;
using Gtk;
using Action = System.Action;
using DialogResult = System.Windows.Forms.DialogResult;
using Image = Daldevel.Drawing.Image;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The program's IUIService: plain GTK dialogs over the main window.
    /// </summary>
    public partial class GtkUIService : IUIService
    {
        private Window waitWindow;

        public MainWindow MainWindow { get; set; }

        public IMainForm FrmMain => MainWindow;

        public bool MainFormCreated { get; set; }

        public bool MessageShown { get; set; }

        public ViewMode ViewMode { get; set; }

        /// <summary>
        /// Dark when GTK is asked to prefer a dark theme or its theme's name says so.
        /// </summary>
        public Theme Theme
        {
            get
            {
                var settings = Gtk.Settings.Default;
                var dark = settings != null
                    && (settings.ApplicationPreferDarkTheme
                        || (settings.ThemeName ?? string.Empty).EndsWith("-dark", StringComparison.OrdinalIgnoreCase));
                return dark ? Theme.Dark : Theme.Light;
            }
        }

        public void HideBackgroundWaitProgress() => HideWaitProgress();

        public void HideWaitProgress()
        {
            ThreadManager.Invoke(() =>
            {
                waitWindow?.Destroy();
                waitWindow = null;
            });
        }

        public void HideWaitProgress(WaitProgressMode mode) => HideWaitProgress();

        public void Invoke(Action action) => Gtk.Application.Invoke((sender, args) => action());

        public void RefreshView() => MainWindow?.QueueDraw();

        public void RefreshView(bool checkOnline) => RefreshView();

        public bool RestoreApplication(IMainForm mainForm, bool forceMaximize)
        {
            if (!(mainForm is Window window))
            {
                return false;
            }

            window.Deiconify();
            if (forceMaximize)
            {
                window.Maximize();
            }

            window.Present();
            return true;
        }

        public void ShowAsteriskMessage(string message, IWindow inWindow) => Show(MessageType.Info, ButtonsType.Ok, message);

        /// <summary>
        /// Runs the action on a worker thread behind a dialog whose Cancel runs cancelAction.
        /// </summary>
        public DialogResult ShowCancellableWaitProgress(string message, Action action, Action cancelAction)
        {
            using (var dialog = new MessageDialog(MainWindow, DialogFlags.Modal, MessageType.Info, ButtonsType.Cancel, false, "{0}", message))
            {
                var task = Task.Run(action);
                task.ContinueWith(t => Gtk.Application.Invoke((s, e) => dialog.Respond(ResponseType.Ok)));
                var response = (ResponseType)dialog.Run();
                dialog.Destroy();
                if (response == ResponseType.Ok)
                {
                    return DialogResult.OK;
                }

                cancelAction?.Invoke();
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Accept once (OK), remember (Yes) or reject (No).
        /// </summary>
        public DialogResult ShowCertificatePrompt(X509Certificate2 certificate, X509Chain chain)
        {
            var text = $"The certificate of this server is not trusted.\n\n{certificate.Subject}\nIssued by {certificate.Issuer}\nThumbprint {certificate.Thumbprint}\n\nAccept it?";
            switch (Ask(MessageType.Warning, text, ("Reject", ResponseType.No), ("Accept once", ResponseType.Ok), ("Always accept", ResponseType.Yes)))
            {
                case ResponseType.Ok:
                    return DialogResult.OK;
                case ResponseType.Yes:
                    return DialogResult.Yes;
                default:
                    return DialogResult.No;
            }
        }

        public bool ShowConfirmationMessage(string message) => Show(MessageType.Question, ButtonsType.YesNo, message) == ResponseType.Yes;

        public bool ShowConfirmationMessage(string message, bool defaultYesButton, MessageBoxIcon messageBoxIcon) => ShowConfirmationMessage(message);

        public bool ShowErrorMessage(string message, string informativeText = null)
        {
            Show(MessageType.Error, ButtonsType.Ok, string.IsNullOrEmpty(informativeText) ? message : message + "\n\n" + informativeText);
            return false;
        }

        public bool ShowErrorMessage(string message, string informativeText, IWindow inWindow, bool openWithDetails) => ShowErrorMessage(message, informativeText);

        public bool ShowExpiredSubscriptionMessage()
        {
            Show(MessageType.Warning, ButtonsType.Ok, "Your subscription has expired.");
            return false;
        }

        public DialogResult ShowHelpYesNoMessage(string message, string helpUrl) => ToDialogResult(Show(MessageType.Question, ButtonsType.YesNo, message + "\n\n" + helpUrl));

        public void ShowMessage(string message) => Show(MessageType.Info, ButtonsType.Ok, message);

        public bool ShowOKCancelConfirmationMessage(string message) => Show(MessageType.Question, ButtonsType.OkCancel, message) == ResponseType.Ok;

        public DialogResult ShowOKCancelWarningMessage(string message) => ToDialogResult(Show(MessageType.Warning, ButtonsType.OkCancel, message));

        public string ShowOpenFileDialog(string title)
        {
            using (var chooser = new FileChooserDialog(title, MainWindow, FileChooserAction.Open, Stock.Cancel, ResponseType.Cancel, Stock.Open, ResponseType.Accept))
            {
                var file = chooser.Run() == (int)ResponseType.Accept ? chooser.Filename : null;
                chooser.Destroy();
                return file;
            }
        }

        public ISharePasswordResult ShowPrivateKeyPassphrase(string keyData, string interactiveHost)
        {
            var passphrase = ShowTextFieldDialog(interactiveHost, null, "Passphrase");
            return new PasswordResult(passphrase);
        }

        public string ShowTextFieldDialog(string title, string defaultValue = null, string label = null, IWindow window = null, bool hideCancelButton = false, string[] existingNames = null)
        {
            using (var dialog = new Dialog(title, MainWindow, DialogFlags.Modal))
            {
                if (!hideCancelButton)
                {
                    dialog.AddButton(Stock.Cancel, ResponseType.Cancel);
                }

                dialog.AddButton(Stock.Ok, ResponseType.Ok);
                var entry = new Entry(defaultValue ?? string.Empty) { ActivatesDefault = true };
                dialog.DefaultResponse = ResponseType.Ok;
                if (!string.IsNullOrEmpty(label))
                {
                    dialog.ContentArea.PackStart(new Label(label) { Xalign = 0 }, false, false, 4);
                }

                dialog.ContentArea.PackStart(entry, false, false, 4);
                dialog.ShowAll();
                string text = null;
                while ((ResponseType)dialog.Run() == ResponseType.Ok)
                {
                    // A name already in use is refused and asked for again.
                    if (existingNames == null || !existingNames.Contains(entry.Text, StringComparer.OrdinalIgnoreCase))
                    {
                        text = entry.Text;
                        break;
                    }
                }

                dialog.Destroy();
                return text;
            }
        }

        /// <summary>
        /// Yes: go offline; No: retry; Cancel: give up.
        /// </summary>
        public DialogResult ShowUnableToConnectToDataSource(BaseConnectionDataSource dataSource, Exception exception, string message, bool offlineModeAvailable, bool largeMode)
        {
            var text = $"{message}\n\n{dataSource?.Name}: {exception?.Message}";
            var buttons = offlineModeAvailable
                ? new[] { ("Cancel", ResponseType.Cancel), ("Retry", ResponseType.No), ("Go offline", ResponseType.Yes) }
                : new[] { ("Cancel", ResponseType.Cancel), ("Retry", ResponseType.No) };
            return ToDialogResult(Ask(MessageType.Error, text, buttons));
        }

        public void ShowValidationMessage(string message) => Show(MessageType.Warning, ButtonsType.Ok, message);

        public void ShowWaitProgress(string message)
        {
            ThreadManager.Invoke(() =>
            {
                HideWaitProgress();
                waitWindow = new Window(WindowType.Toplevel) { Title = message, TransientFor = MainWindow, Modal = false, Decorated = false };
                waitWindow.Add(new Label(message) { Margin = 16 });
                waitWindow.SetPosition(WindowPosition.CenterOnParent);
                waitWindow.ShowAll();
            });
        }

        public void ShowWaitProgress(string message, int delay) => ShowWaitProgress(message);

        public void ShowWaitProgress(string message, WaitProgressMode progressMode) => ShowWaitProgress(message);

        public void ShowWarningMessage(string message) => Show(MessageType.Warning, ButtonsType.Ok, message);

        public DialogResult ShowYesNoCancelMessage(string message) => ToDialogResult(Ask(MessageType.Question, message, ("Cancel", ResponseType.Cancel), ("No", ResponseType.No), ("Yes", ResponseType.Yes)));

        public DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText) => ShowYesNoCancelMessage(largeImage, message, yesText, noText, "Cancel");

        public DialogResult ShowYesNoCancelMessage(Image largeImage, string message, string yesText, string noText, string cancelText) => ToDialogResult(Ask(MessageType.Question, message, (cancelText, ResponseType.Cancel), (noText, ResponseType.No), (yesText, ResponseType.Yes)));

        public DialogResult ShowYesNoQuestionMessage(string message) => ToDialogResult(Show(MessageType.Question, ButtonsType.YesNo, message));

        public DialogResult ShowYesNoQuestionMessage(Image image, string message, string yes, string no) => ToDialogResult(Ask(MessageType.Question, message, (no, ResponseType.No), (yes, ResponseType.Yes)));

        public DialogResult ShowYesNoWarningMessage(string message) => ToDialogResult(Show(MessageType.Warning, ButtonsType.YesNo, message));

        /// <summary>
        /// Waits while the main loop goes on handling events.
        /// </summary>
        public void Sleep(int sleepTime)
        {
            var end = DateTime.Now.AddMilliseconds(sleepTime);
            while (DateTime.Now < end)
            {
                while (Gtk.Application.EventsPending())
                {
                    Gtk.Application.RunIteration();
                }

                Thread.Sleep(10);
            }
        }

        public DialogResult ShowQuestionMessage(string message, string yesText, string noText)
        {
            return ToDialogResult(Ask(MessageType.Question, message, (noText, ResponseType.Cancel), (yesText, ResponseType.Yes)));
        }

        /// <summary>
        /// Shows a new key to add to the authenticator app, then asks for a code from it; the key
        /// is kept only when the code matches.
        /// </summary>
        public bool ConfigureGoogleAuthenticator(TwoFactorInfo twoFactor, bool isDataSource)
        {
            var key = Base32Encoding.ToString(KeyGeneration.GenerateRandomKey(20));
            var code = ShowTextFieldDialog("Google Authenticator", null, $"Add this key to your authenticator app, then type the code it shows:\n{key}");
            if (!GoogleAuthenticatorTwoFactorDescriptor.ValidateCode(key, code))
            {
                return false;
            }

            twoFactor.Key = key;
            return true;
        }

        /// <summary>
        /// Duo's service can't be reached from here, so it can't be set up.
        /// </summary>
        public bool ConfigureDuo(TwoFactorInfo twoFactor, bool isDataSource, TwoFactorUsageMode usageMode)
        {
            ShowErrorMessage("Duo cannot be reached.");
            return false;
        }

        /// <summary>
        /// A list of the data sources; null when cancelled.
        /// </summary>
        public BaseConnectionDataSource SelectDataSource()
        {
            var dataSources = DataSourceManager.DataSources;
            using (var dialog = new Dialog("Data source", MainWindow, DialogFlags.Modal, Stock.Cancel, ResponseType.Cancel, Stock.Ok, ResponseType.Ok))
            {
                var list = new ComboBoxText();
                foreach (var dataSource in dataSources)
                {
                    list.AppendText(dataSource.Name);
                }

                list.Active = Array.IndexOf(dataSources, ConnectionManager.DataSource);
                dialog.ContentArea.PackStart(list, false, false, 4);
                dialog.ShowAll();
                var chosen = (ResponseType)dialog.Run() == ResponseType.Ok && list.Active >= 0 ? dataSources[list.Active] : null;
                dialog.Destroy();
                return chosen;
            }
        }

        /// <summary>
        /// An unregistered copy says so in the status bar.
        /// </summary>
        public void CheckRegistration()
        {
            if (!RegistrationManager.IsRegistered)
            {
                MainWindow?.StatusBar.Push(0, "Unregistered copy");
            }
        }

        public SystemMessageResult ShowSystemMessage(string message)
        {
            using (var dialog = new MessageDialog(MainWindow, DialogFlags.Modal, MessageType.Info, ButtonsType.Ok, false, "{0}", message))
            {
                var again = new CheckButton("Don't show this message again");
                dialog.ContentArea.PackEnd(again, false, false, 4);
                again.Show();
                dialog.Run();
                var result = new SystemMessageResult { DontShowMessageAgain = again.Active };
                dialog.Destroy();
                return result;
            }
        }

        public void PromptVersionMismatchMessage()
        {
            ShowWarningMessage("This data source was made by another version of the program.");
        }

        private static DialogResult ToDialogResult(ResponseType response)
        {
            switch (response)
            {
                case ResponseType.Yes:
                    return DialogResult.Yes;
                case ResponseType.No:
                    return DialogResult.No;
                case ResponseType.Ok:
                    return DialogResult.OK;
                default:
                    return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The message dialogs are made on the GTK thread, whichever thread asks.
        /// </summary>
        private ResponseType Show(MessageType type, ButtonsType buttons, string message) => ThreadManager.InvokeAndReturn(() =>
        {
            MessageShown = true;
            using (var dialog = new MessageDialog(MainWindow, DialogFlags.Modal, type, buttons, false, "{0}", message))
            {
                var response = (ResponseType)dialog.Run();
                dialog.Destroy();
                return response;
            }
        });

        private ResponseType Ask(MessageType type, string message, params (string Text, ResponseType Response)[] buttons) => ThreadManager.InvokeAndReturn(() =>
        {
            MessageShown = true;
            using (var dialog = new MessageDialog(MainWindow, DialogFlags.Modal, type, ButtonsType.None, false, "{0}", message))
            {
                foreach (var button in buttons)
                {
                    dialog.AddButton(button.Text, button.Response);
                }

                var response = (ResponseType)dialog.Run();
                dialog.Destroy();
                return response;
            }
        });

        private class PasswordResult : ISharePasswordResult
        {
            public PasswordResult(string password)
            {
                Password = password;
            }

            public string Password { get; }

            public bool Canceled => Password == null;
        }
    }
}
