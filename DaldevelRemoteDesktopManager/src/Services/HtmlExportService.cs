/*
 * Supplies the building blocks of HTML export: the full export of a connection list, table rows,
 * date cells, image tags and item wrappers. Most members forward to HtmlExportManager. Date text
 * is handled here: a null date becomes an empty string, and non-null dates are formatted through
 * FormatManager. The two item-content writers work on the caller's StringBuilder instead of
 * returning text.
 */
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using System;
using System.Collections.Generic;
using System.Text;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class HtmlExportService : IHtmlExportService
    {
        public Color ActionButtonColor => HtmlExportManager.ActionButtonColor;

        public string ServiceName => "HtmlExportService";

        /// <summary>
        /// The title and parameters go through unchanged, and the returned string is the manager's
        /// export.
        /// </summary>
        public string Export(List<Connection> connections, string title, HtmlExportParameters parameters)
        {
            return HtmlExportManager.Export(connections, title, parameters);
        }

        public string GetImageFromConnection(Connection connection)
        {
            return HtmlExportManager.GetImageFromConnection(connection);
        }

        public string GetRowTable(string[] cols, string[][] rows, bool showWhenNoData = false)
        {
            return HtmlExportManager.GetRowTable(cols, rows, false);
        }

        public string GetRowValueDate(DateTime? dateTime, bool longDateFormat = false)
        {
            return HtmlExportManager.GetRowValueDate(dateTime, longDateFormat);
        }

        /// <summary>
        /// A null date returns an empty string before any formatting. Otherwise isUtc selects
        /// UtcToAgoString or ToAgoString, and addSuffix goes to whichever is chosen.
        /// </summary>
        public string GetRowValueDateAgo(DateTime? dateTime, bool isUtc, bool addSuffix)
        {
            if (dateTime == null)
                return String.Empty;

            return isUtc ? FormatManager.UtcToAgoString(dateTime, addSuffix) : FormatManager.ToAgoString(dateTime, addSuffix);
        }

        public string ImageToBase64WithHtmlTag(Image image)
        {
            return HtmlExportManager.ImageToBase64WithHtmlTag(image);
        }

        public string ToDateString(DateTime? dateTime)
        {
            // A null date gives an empty string. Otherwise the value is formatted as is, with no
            // UTC conversion, using the pattern from FormatManager.GetDateFormat(false).
            return dateTime == null ? String.Empty : dateTime.Value.ToString(FormatManager.GetDateFormat(false));
        }

        public void WriteItemContentEnd(StringBuilder div)
        {
            HtmlExportManager.WriteItemContentEnd(div);
        }

        /// <summary>
        /// Writes into the supplied builder instead of returning text, so the caller owns and
        /// reuses that StringBuilder.
        /// </summary>
        public void WriteItemContentStart(string htmlStyleName, StringBuilder div)
        {
            HtmlExportManager.WriteItemContentStart(htmlStyleName, div);
        }
    }
}
