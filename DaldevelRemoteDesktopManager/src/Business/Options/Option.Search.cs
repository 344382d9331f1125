namespace Daldevel.RemoteDesktopManager.Business.Options;

/// <summary>
/// The saved advanced searches, kept with the options.
/// </summary>
public partial class Option
{
    public List<SearchItemParameters> SavedSearchItemParameters => savedSearchItemParameters;
}
