using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The entry menu's jobs on the entries themselves: add and delete.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// The user chooses the kind among the registered session, credential and data-entry kinds; the entry gets
        /// the kind's default template, in the selected folder, and is added once edited.
        /// </summary>
        private void AddEntry()
        {
            var kinds = ConnectionTypeManager.Descriptors.Select(d => ("Session: " + d.Name, d.TypeID))
                .Concat(CredentialTypeManager.Descriptors.Select(d => ("Credential: " + d.Name, d.TypeID)))
                .Concat(DataEntryConnectionTypeManager.Descriptors.Select(d => ("Data entry: " + d.Name, d.TypeID)))
                .ToArray();
            int index = UIService.ShowChoice("Add entry", kinds.Select(k => k.Item1).ToArray());
            if (index >= 0)
            {
                AddNewEntry(TemplateManager.CreateDefaultTypeTemplate(kinds[index].TypeID, null, false, CurrentGroup, true));
            }
        }

        private void AddNewEntry(Connection entry)
        {
            if (UIService.ShowConnectionEditor(new ConnectionEditorParameters { Connection = entry, IsNew = true }) is ConnectionEditorResult result && result.Edited)
            {
                ActionManager.AddConnection(entry, true, false);
            }
        }

        private void DeleteEntry(Connection entry)
        {
            if (UIService.ShowConfirmationMessage($"Delete the entry \"{entry.GetNameFormatted()}\"?"))
            {
                EngineCurrencyManager.FromConnection(entry).Delete(entry);
            }
        }
    }
}
