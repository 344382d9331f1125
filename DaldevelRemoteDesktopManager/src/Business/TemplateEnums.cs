namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How new entries are added in a data source (its settings); Off is shown as Wizard.
    /// </summary>
    public enum AddEntryMode
    {
        Off,
        Wizard,
    }

    /// <summary>
    /// A right that a security role grants on an entry or template.
    /// </summary>
    public enum SecurityRoleRight
    {
        Read,
        DocumentsView,
        DocumentsExport,
    }

    /// <summary>
    /// How a text length compares with a mandatory property's length rule.
    /// </summary>
    public enum MandatoryPropertyLengthResult
    {
        Valid,
        LessThanMinimum,
        MoreThanMaximum,
        OutOfMinMax,
        NotExactly,
    }

    /// <summary>
    /// The kind of length rule of a mandatory property.
    /// </summary>
    public enum MandatoryPropertyLengthMode
    {
        None,
        Minimum,
        Maximum,
        Range,
        Exactly,
    }

    /// <summary>
    /// Entry fields a data source can make mandatory.
    /// </summary>
    public enum MandatoryProperty
    {
        Description,
        Domain,
        Host,
        Password,
        UserName,
    }

    /// <summary>
    /// Where an entry's host comes from (Connection.HostSourceMode): by default its own Host.
    /// The XML serializer needs one member.
    /// </summary>
    public enum HostSourceMode
    {
        Default,
    }

    /// <summary>
    /// How an entry's alternate hosts are used (Connection.AlternateHostMode): by default not at
    /// all. The XML serializer needs one member.
    /// </summary>
    public enum AlternateHostMode
    {
        Default,
    }
}
