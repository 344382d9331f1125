namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Custom fields, expiration, asset and contact links shown by exports and reports.
    /// </summary>
    public partial class ConnectionMetaInformation
    {
        public DateTime? Expiration { get; set; }

        public string CustomField1Title { get; set; }
        public string CustomField1Value { get; set; }
        public bool CustomField1Hidden { get; set; }
        public string CustomField2Title { get; set; }
        public string CustomField2Value { get; set; }
        public bool CustomField2Hidden { get; set; }
        public string CustomField3Title { get; set; }
        public string CustomField3Value { get; set; }
        public bool CustomField3Hidden { get; set; }
        public string CustomField4Title { get; set; }
        public string CustomField4Value { get; set; }
        public bool CustomField4Hidden { get; set; }
        public string CustomField5Title { get; set; }
        public string CustomField5Value { get; set; }
        public bool CustomField5Hidden { get; set; }

        public CustomFieldEntity[] CustomFieldEntities { get; set; }

        public string GetCustomField1ValueOrSensitive() => CustomField1Value;
        public string GetCustomField2ValueOrSensitive() => CustomField2Value;
        public string GetCustomField3ValueOrSensitive() => CustomField3Value;
        public string GetCustomField4ValueOrSensitive() => CustomField4Value;
        public string GetCustomField5ValueOrSensitive() => CustomField5Value;

        public string Site { get; set; }
        public string Floor { get; set; }
        public string Room { get; set; }
        public string Rack { get; set; }
        public string RackUnit { get; set; }
        public string Blade { get; set; }
        public string BladeDetails { get; set; }

        public string ContactLinkID { get; set; }
        public string ContactName { get; set; }
        public string TeamLinkID { get; set; }
    }

    /// <summary>
    /// An extra custom field; a hidden one keeps its value as the sensitive value.
    /// </summary>
    public class CustomFieldEntity
    {
        public string CustomFieldTitle { get; set; }

        public bool CustomFieldHidden { get; set; }

        public CustomFieldType CustomFieldType { get; set; }

        public string CustomFieldValue { get; set; }

        public string CustomFieldValueSensitive { get; set; }

        public string GetCustomFieldValueOrSensitive()
        {
            return CustomFieldHidden ? CustomFieldValueSensitive : CustomFieldValue;
        }

        public void SetCustomFieldValueOrSensitive(string value)
        {
            if (CustomFieldHidden)
            {
                CustomFieldValueSensitive = value;
            }
            else
            {
                CustomFieldValue = value;
            }
        }
    }

    /// <summary>
    /// Kind of a custom field.
    /// </summary>
    public enum CustomFieldType
    {
        Text,
        Hidden,
    }
}
