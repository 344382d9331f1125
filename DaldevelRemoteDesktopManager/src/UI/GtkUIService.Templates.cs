using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Gtk;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Template dialogs: a list of the templates by name.
    /// </summary>
    public partial class GtkUIService
    {
        public SelectTemplateResult ShowSelectTemplate(Connection[] templates, bool allowDefault, bool multiSelect, bool isOpenWithParameters)
        {
            MessageShown = true;
            templates = templates ?? TemplateManager.Templates.ToArray();
            var store = new ListStore(typeof(string), typeof(string));
            foreach (Connection template in templates)
            {
                store.AppendValues(TemplateManager.GetTemplateName(template), template.ID.ToString());
            }

            using (var dialog = new Dialog("Select a template", MainWindow, DialogFlags.Modal))
            {
                var view = new TreeView(store) { HeadersVisible = false };
                view.AppendColumn("Name", new CellRendererText(), "text", 0);
                view.Selection.Mode = multiSelect ? SelectionMode.Multiple : SelectionMode.Single;
                var scroll = new ScrolledWindow { HeightRequest = 300, WidthRequest = 400 };
                scroll.Add(view);
                dialog.ContentArea.PackStart(scroll, true, true, 0);
                var useCredentials = new CheckButton("Use credentials from template");
                if (!multiSelect)
                {
                    dialog.ContentArea.PackStart(useCredentials, false, false, 0);
                }

                dialog.AddButton("Cancel", ResponseType.Cancel);
                if (allowDefault)
                {
                    dialog.AddButton("No template", ResponseType.No);
                }

                dialog.AddButton("OK", ResponseType.Ok);
                dialog.ShowAll();
                var response = (ResponseType)dialog.Run();

                var ids = new List<Guid>();
                foreach (TreePath path in view.Selection.GetSelectedRows())
                {
                    if (store.GetIter(out TreeIter iter, path))
                    {
                        ids.Add(Guid.Parse((string)store.GetValue(iter, 1)));
                    }
                }

                var result = new SelectTemplateResult
                {
                    Result = response == ResponseType.Ok ? DialogResult.OK : response == ResponseType.No ? DialogResult.No : DialogResult.Cancel,
                    TemplateIds = ids.ToArray(),
                    TemplateId = ids.Count > 0 ? ids[0].ToString() : null,
                    UseCredentialsFromTemplate = useCredentials.Active,
                };
                dialog.Destroy();
                return result;
            }
        }

        /// <summary>
        /// The entry's settings in the plain settings dialog; OK keeps the changes. An entry (not a template) needs a
        /// name and the current data source's mandatory properties.
        /// </summary>
        public object ShowConnectionEditor(Services.ConnectionEditorParameters parameters)
        {
            var connection = parameters.Connection;
            bool template = parameters.IsTemplate || parameters.ConnectionEditMode == ConnectionEditMode.Template;
            bool edited = EditSettings(template ? "Edit template" : parameters.IsNew ? "New entry" : "Edit entry", connection, () =>
            {
                if (template)
                {
                    return null;
                }

                if (string.IsNullOrWhiteSpace(connection.Name))
                {
                    return string.Format(Properties.MsgResources.TheXIsMandatory, "name");
                }

                var mandatory = ConnectionManager.DataSource == null ? null : ConnectionManager.DataSourceSettings?.MandatoryProperties;
                return (mandatory ?? new MandatoryPropertyEntity[0]).All(m => TemplateManager.VerifyMandatoryProperty(m, MandatoryValue(connection, m.Property))) ? null : string.Empty;
            });
            return new Services.ConnectionEditorResult { Edited = edited };
        }

        /// <summary>
        /// The entry's value of a mandatory property; the password as the session opener takes it.
        /// </summary>
        private static string MandatoryValue(Connection connection, MandatoryProperty property)
        {
            switch (property)
            {
                case MandatoryProperty.Description:
                    return connection.Description;
                case MandatoryProperty.Domain:
                    return connection.Credentials.Domain;
                case MandatoryProperty.Host:
                    return connection.Host;
                case MandatoryProperty.Password:
                    return string.IsNullOrEmpty(connection.Password) ? connection.Credentials?.Password : connection.Password;
                default:
                    return connection.Credentials.UserName;
            }
        }

        /// <summary>
        /// Lists the credential kinds by name.
        /// </summary>
        public Services.ICredentialTypeResult SelectCredentialType()
        {
            MessageShown = true;
            var kinds = (CredentialResolverConnectionType[])Enum.GetValues(typeof(CredentialResolverConnectionType));
            using (var dialog = new Dialog("Credential type", MainWindow, DialogFlags.Modal))
            {
                var combo = new ComboBoxText();
                foreach (var kind in kinds)
                {
                    combo.AppendText(kind.ToString());
                }

                combo.Active = 0;
                dialog.ContentArea.PackStart(combo, false, false, 8);
                dialog.AddButton("Cancel", ResponseType.Cancel);
                dialog.AddButton("OK", ResponseType.Ok);
                dialog.ShowAll();
                var response = (ResponseType)dialog.Run();
                var result = new Services.CredentialTypeResult { Canceled = response != ResponseType.Ok || combo.Active < 0 };
                if (!result.Canceled)
                {
                    result.CredentialType = kinds[combo.Active];
                }

                dialog.Destroy();
                return result;
            }
        }

        public void ShowSyncResult(string message) => ShowMessage(message);

        public void ExitApplication()
        {
            ThreadManager.Invoke(Application.Quit);
        }
    }
}
