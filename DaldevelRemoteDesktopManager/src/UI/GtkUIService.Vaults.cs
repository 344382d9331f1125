using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Gtk;
using PasswordManagerAccess.Duo;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Password-vault dialogs: passphrases, second-factor codes and the choice of a vault item; callable from any
    /// thread.
    /// </summary>
    public partial class GtkUIService
    {
        public OnePasswordLoginResult ShowOnePasswordLogin(string databaseName)
        {
            var passphrase = ThreadManager.InvokeAndReturn(() => AskCode("1Password", "Master password of " + databaseName, false, false, out _));
            return new OnePasswordLoginResult { Canceled = passphrase == null, Passphrase = passphrase };
        }

        /// <summary>
        /// Lists the items of the entry's local vault.
        /// </summary>
        public SelectOnePasswordEntryResult ShowSelectOnePasswordEntry(CredentialsConnection credentialConnection)
        {
            var items = OnePasswordManager.GetKeyChain(credentialConnection)?.Items ?? new OnePasswordManagement.KeychainItem[0];
            int index = ThreadManager.InvokeAndReturn(() => Choose("1Password", items.Select(i => i.Title).ToArray()));
            return new SelectOnePasswordEntryResult { Canceled = index < 0, UuId = index < 0 ? null : items[index].Uuid };
        }

        public PasswordManagementTwoFactorResult ShowPasswordManagementTwoFactorLogin(PasswordManagerAccessTwoFactorMode mode, bool rememberMeVisible)
        {
            bool remember = false;
            string label = mode == PasswordManagerAccessTwoFactorMode.DuoPasscode ? "Duo passcode" : "Google Authenticator code";
            var code = ThreadManager.InvokeAndReturn(() => AskCode("Two-factor authentication", label, true, rememberMeVisible, out remember));
            return new PasswordManagementTwoFactorResult { Canceled = code == null, Result = code, Remember = remember };
        }

        /// <summary>
        /// One choice per device and factor (only the passcode factor when passcodeOnly, the first factor of each
        /// device when not showFactors).
        /// </summary>
        public PasswordManagerAccessDuoResult ShowPasswordManagerAccessDuo2FA(DuoDevice[] devices, bool showFactors, bool rememberMeVisible, bool passcodeOnly)
        {
            var choices = devices
                .SelectMany(d => (d.Factors ?? new DuoFactor[0]).Where(f => !passcodeOnly || f == DuoFactor.Passcode).Take(showFactors ? int.MaxValue : 1).Select(f => Tuple.Create(d, f)))
                .ToArray();
            int index = ThreadManager.InvokeAndReturn(() => Choose("Duo", choices.Select(c => c.Item1.Name + " (" + c.Item2 + ")").ToArray()));
            return index < 0 ? new PasswordManagerAccessDuoResult { Canceled = true } : new PasswordManagerAccessDuoResult { DuoDevice = choices[index].Item1, DuoFactor = choices[index].Item2 };
        }

        public string ShowZohoVaultTwoFactorAuthentification()
        {
            return ThreadManager.InvokeAndReturn(() => AskCode("Zoho Vault", "Two-factor code", true, false, out _));
        }

        public PasswordManagerAccess.LastPass.Account ShowSelectLastPassEntry(PasswordManagerAccess.LastPass.Account[] accounts)
        {
            int index = ThreadManager.InvokeAndReturn(() => Choose("LastPass", accounts.Select(a => a.Name).ToArray()));
            return index < 0 ? null : accounts[index];
        }

        /// <summary>
        /// A typed secret or code (hidden unless visible); null when cancelled.
        /// </summary>
        private string AskCode(string title, string label, bool visible, bool rememberMeVisible, out bool remember)
        {
            using (var dialog = new Dialog(title, MainWindow, DialogFlags.Modal))
            {
                dialog.AddButton(Stock.Cancel, ResponseType.Cancel);
                dialog.AddButton(Stock.Ok, ResponseType.Ok);
                dialog.DefaultResponse = ResponseType.Ok;
                var entry = new Entry { Visibility = visible, ActivatesDefault = true };
                var rememberMe = new CheckButton("Remember this device");
                dialog.ContentArea.PackStart(new Label(label) { Xalign = 0 }, false, false, 4);
                dialog.ContentArea.PackStart(entry, false, false, 4);
                if (rememberMeVisible)
                {
                    dialog.ContentArea.PackStart(rememberMe, false, false, 4);
                }

                dialog.ShowAll();
                bool ok = (ResponseType)dialog.Run() == ResponseType.Ok;
                string text = ok ? entry.Text : null;
                remember = ok && rememberMe.Active;
                dialog.Destroy();
                return text;
            }
        }

        /// <summary>
        /// The index of the chosen name; -1 when cancelled or there is none.
        /// </summary>
        private int Choose(string title, string[] names)
        {
            using (var dialog = new Dialog(title, MainWindow, DialogFlags.Modal))
            {
                dialog.AddButton(Stock.Cancel, ResponseType.Cancel);
                dialog.AddButton(Stock.Ok, ResponseType.Ok);
                var list = new ComboBoxText();
                foreach (var name in names)
                {
                    list.AppendText(name ?? string.Empty);
                }

                list.Active = names.Length > 0 ? 0 : -1;
                dialog.ContentArea.PackStart(list, false, false, 4);
                dialog.ShowAll();
                int index = (ResponseType)dialog.Run() == ResponseType.Ok ? list.Active : -1;
                dialog.Destroy();
                return index;
            }
        }
    }
}
