using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a data entry appears in the CSV, XML and HTML exports: its URL and credentials.
    /// </summary>
    public partial class DataEntryConnectionTypeDescriptor
    {
        public virtual string[] GetCsvColumns(Connection connection)
        {
            return new[] { "Url", "UserName", "Password" };
        }

        public virtual int GetCsvRowCount(Connection connection)
        {
            return 1;
        }

        public virtual string[] GetCsvValues(Connection connection, int rowIndex)
        {
            return new[] { connection.DataEntry.Url, connection.Credentials.UserName, connection.Credentials.Password };
        }

        public virtual string ExportToXml(Connection connection)
        {
            return ExportXmlManager.GetXmlNode("UserName", connection.Credentials.UserName)
                + ExportXmlManager.GetXmlNode("Password", connection.Credentials.Password);
        }

        public virtual OverviewRow[] ExportToHtml(Connection connection, HtmlExportParameters parameters)
        {
            var rows = new List<OverviewRow>
            {
                new OverviewRowHref { ClassName = "Url", Label = UIResources.lblUrl, Value = connection.DataEntry.Url, Href = connection.DataEntry.Url },
                new OverviewRow { ClassName = "Username", Label = UIResources.lblUsername, Value = connection.Credentials.UserName },
            };
            if (parameters.IncludeConnectionPassword && !string.IsNullOrEmpty(connection.Credentials.Password))
            {
                rows.Add(new OverviewRowPassword("Password", UIResources.lblPassword, connection.Credentials.Password, parameters));
            }

            return rows.ToArray();
        }
    }

    /// <summary>
    /// Alarm codes: one CSV row per code.
    /// </summary>
    public class DataEntryAlarmConnectionTypeDescriptor : DataEntryConnectionTypeDescriptor
    {
        public DataEntryAlarmConnectionTypeDescriptor(DataEntryConnectionType connectionType, string name, string svgName)
            : base(connectionType, name, svgName)
        {
        }
    }

    /// <summary>
    /// Door codes: one CSV row per code.
    /// </summary>
    public class DataEntryDoorCodeConnectionTypeDescriptor : DataEntryConnectionTypeDescriptor
    {
        public DataEntryDoorCodeConnectionTypeDescriptor(DataEntryConnectionType connectionType, string name, string svgName)
            : base(connectionType, name, svgName)
        {
        }
    }

    /// <summary>
    /// Other data: one CSV row per value.
    /// </summary>
    public class DataEntryOtherConnectionTypeDescriptor : DataEntryConnectionTypeDescriptor
    {
        public DataEntryOtherConnectionTypeDescriptor(DataEntryConnectionType connectionType, string name, string svgName)
            : base(connectionType, name, svgName)
        {
        }
    }
}
