using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a session entry appears in the CSV, XML and HTML exports: host, user name, domain and
    /// password.
    /// </summary>
    public partial class ConnectionTypeDescriptor
    {
        public virtual string[] GetCsvColumns(Connection connection)
        {
            return new[] { "Host", "Port", "UserName", "Domain", "Password" };
        }

        /// <summary>
        /// The password is left empty unless revealPassword.
        /// </summary>
        public virtual string[] GetCsvValues(Connection connection, bool revealPassword)
        {
            return new[]
            {
                connection.Host,
                connection.HostPort > 0 ? connection.HostPort.ToString() : string.Empty,
                connection.Credentials.UserName,
                connection.Credentials.Domain,
                revealPassword ? connection.Credentials.Password : string.Empty,
            };
        }

        public virtual string ExportToXml(Connection connection, bool allowReveal)
        {
            return ExportXmlManager.GetXmlNode("Host", connection.Host)
                + ExportXmlManager.GetXmlNode("UserName", connection.Credentials.UserName)
                + ExportXmlManager.GetXmlNode("Domain", connection.Credentials.Domain)
                + (allowReveal ? ExportXmlManager.GetXmlNode("Password", connection.Credentials.Password) : string.Empty);
        }

        /// <summary>
        /// The password row only when the report includes passwords.
        /// </summary>
        public virtual OverviewRow[] ExportToHtml(Connection connection, HtmlExportParameters parameters)
        {
            var rows = new List<OverviewRow>
            {
                new OverviewRow { ClassName = "Host", Label = UIResources.lblHost, Value = connection.HostFull },
                new OverviewRow { ClassName = "Username", Label = UIResources.lblUsername, Value = connection.Credentials.UserName },
            };
            if (parameters.IncludeConnectionPassword && !string.IsNullOrEmpty(connection.Credentials.Password))
            {
                rows.Add(new OverviewRowPassword("Password", UIResources.lblPassword, connection.Credentials.Password, parameters));
            }

            return rows.ToArray();
        }
    }
}
