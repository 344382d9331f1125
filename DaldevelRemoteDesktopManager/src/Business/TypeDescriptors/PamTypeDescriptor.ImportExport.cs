using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a PAM entry appears in the HTML report: its account.
    /// </summary>
    public partial class PamTypeDescriptor
    {
        public virtual OverviewRow[] ExportToHtml(Connection connection, HtmlExportParameters parameters)
        {
            return new[] { new OverviewRow { ClassName = "Username", Label = UIResources.lblUsername, Value = connection.Credentials.UserName } };
        }
    }
}
