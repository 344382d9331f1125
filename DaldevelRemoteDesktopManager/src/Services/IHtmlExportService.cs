using System.Text;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// HTML reports of entries and the HTML pieces type descriptors build them from.
    /// </summary>
    public interface IHtmlExportService : IService
    {
        Color ActionButtonColor { get; }

        string Export(List<Connection> connections, string title, HtmlExportParameters parameters);

        string GetImageFromConnection(Connection connection);

        string GetRowTable(string[] cols, string[][] rows, bool showWhenNoData = false);

        string GetRowValueDate(DateTime? dateTime, bool longDateFormat = false);

        string GetRowValueDateAgo(DateTime? dateTime, bool isUtc, bool addSuffix);

        string ImageToBase64WithHtmlTag(Image image);

        string ToDateString(DateTime? dateTime);

        void WriteItemContentEnd(StringBuilder div);

        void WriteItemContentStart(string htmlStyleName, StringBuilder div);
    }
}
