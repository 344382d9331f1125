using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The general rows of data entries, the additional-information rows, the description row and
    /// the keywords row of the HTML overview.
    /// </summary>
    public static partial class HtmlExportManager
    {
        private static OverviewRow[] GenerateGeneralDataEntrySectionRows(Connection connection)
        {
            var result = new List<OverviewRow>();
            if (connection.GroupMain != connection.Name)
            {
                result.Add(new OverviewRow { ClassName = "Group", Label = UIResources.lblFolder, Value = connection.GroupMain });
            }

            var descriptionRow = GenerateDescriptionRow(connection);
            if (descriptionRow != null) result.Add(descriptionRow);

            GenerateKeywords(connection, connection.MetaInformation, result);
            return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
        }

        /// <summary>
        /// PAM entries get their heartbeat rows; others the modification rows, and the creation
        /// rows when the report includes creation metadata.
        /// </summary>
        private static OverviewRow[] GenerateAdditionalInfoSectionRows(Connection connection, HtmlExportParameters parameters)
        {
            if (connection.ConnectionType == ConnectionType.PAM)
            {
                return GenerateAdditionalInfoPamSectionRows(connection);
            }

            var result = new List<OverviewRow>();
            if (parameters.IsIncludeCreationMetadata)
            {
                if (connection.CreationDateTime != DateTime.MinValue)
                {
                    result.Add(new OverviewRowAudit { ClassName = "CreatedOn", Label = UIResources.lblCreatedOn, Value = GetRowValueDate(connection.CreationDateTime, true) });
                }

                result.Add(new OverviewRowAudit { ClassName = "CreatedBy", Label = UIResources.lblCreatedBy, Value = connection.CreatedBy });
            }

            if (connection.UpdateDateTime != DateTime.MinValue)
            {
                result.Add(new OverviewRowAudit { ClassName = "ModifiedOn", Label = UIResources.lblModifiedOn, Value = GetRowValueDate(connection.UpdateDateTime, true) });
            }

            result.Add(new OverviewRowAudit { ClassName = "ModifiedBy", Label = UIResources.lblModifiedBy, Value = connection.UpdatedBy });
            return result.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToArray();
        }

        /// <summary>
        /// Null when the entry has no description of its kind.
        /// </summary>
        private static OverviewRow GenerateDescriptionRow(Connection connection)
        {
            string description;
            switch (connection.DescriptionMode)
            {
                case DescriptionMode.Rtf:
                    description = RtfHelper.ToText(connection.DescriptionRtf);
                    break;
                case DescriptionMode.Url:
                    description = connection.GetDescriptionUrlFormatted();
                    break;
                default:
                    description = connection.Description;
                    break;
            }

            if (string.IsNullOrWhiteSpace(description))
            {
                return null;
            }

            return new OverviewRow { ClassName = "Description", Label = UIResources.lblDescription, Value = description };
        }

        private static void GenerateKeywords(Connection connection, ConnectionMetaInformation metaInformation, List<OverviewRow> rows)
        {
            if (!string.IsNullOrWhiteSpace(metaInformation?.Keywords))
            {
                rows.Add(new OverviewRowKeyword { ClassName = "Keywords", Label = UIResources.lblKeywords, Value = metaInformation.Keywords });
            }
        }
    }
}
