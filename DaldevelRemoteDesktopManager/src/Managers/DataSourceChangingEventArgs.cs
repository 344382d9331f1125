/*
 * Carries the data source in use and the one about to replace it; because it derives from
 * CancelEventArgs, a handler can set Cancel to stop the switch.
 */
using System.ComponentModel;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers;

public class DataSourceChangingEventArgs : CancelEventArgs
{
    public DataSourceChangingEventArgs(BaseConnectionDataSource currentDataSource, BaseConnectionDataSource newDataSource)
    {
        this.CurrentDataSource = currentDataSource;
        this.NewDataSource = newDataSource;
    }

    /// <summary>
    /// Both properties have public setters, so a handler can reassign either data source after
    /// construction.
    /// </summary>
    public BaseConnectionDataSource CurrentDataSource { get; set; }

    public BaseConnectionDataSource NewDataSource { get; set; }
}
