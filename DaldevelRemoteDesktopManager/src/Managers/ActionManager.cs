/*
 * Forwards each action request on an entry or the application to ActionService and returns its
 * result, holding no state of its own. Nearly every member is a same-name, same-argument call. Two
 * members shape their arguments first: the one-argument ResolvePasswords adds a null parameter,
 * and the sequence overload of ResolveSensitivesAndPasswords builds an array.
 * ResolveSensitiveOrPassword picks between two of this class's own resolvers rather than calling
 * the service itself.
 */
using Daldevel.RemoteDesktopManager.Business.ExternalToolServer.Sessions;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers;

/// <summary>
/// Static gateway over ActionService; every member forwards its arguments unchanged, so behaviour
/// on null or failing input is whatever ActionService does.
/// </summary>
internal static class ActionManager
{
    #region Proxies

    /// <summary>
    /// The getter reads ActionService on every access and caches nothing, so it always reports the
    /// service's current value.
    /// </summary>
    internal static bool SupportEntrySecurityAnalyzer => ActionService.SupportEntrySecurityAnalyzer;

    internal static void AddConnection(Connection connection, bool refresh, bool prompt = true)
    {
        // A call that leaves out prompt passes true to the service.
        ActionService.AddConnection(connection, refresh, prompt);
    }

    /// <summary>
    /// Passing no connections forwards null to the service.
    /// </summary>
    internal static Connection BrowseCredentials(Connection[] connections = null)
    {
        return ActionService.BrowseCredentials(connections);
    }

    internal static bool CanCopyOTP(Connection currentConnection)
    {
        return ActionService.CanCopyOTP(currentConnection);
    }

    internal static bool CanEdit(Connection connection)
    {
        return ActionService.CanEdit(connection);
    }

    /// <summary>
    /// A call that leaves out checkSupportCopyCredentials passes true, so the service receives the
    /// check unless the caller turns it off.
    /// </summary>
    internal static bool CanViewPassword(Connection currentConnection, bool checkSupportCopyCredentials = true)
    {
        return ActionService.CanViewPassword(currentConnection, checkSupportCopyCredentials);
    }

    internal static bool CanUseCustomSensitiveFields(Connection connection)
    {
        return ActionService.CanUseCustomSensitiveFields(connection);
    }

    internal static bool ChangeMasterKey()
    {
        return ActionService.ChangeMasterKey();
    }

    internal static void CheckIn(Connection connection, bool isAutomaticCheckIn)
    {
        ActionService.CheckIn(connection, isAutomaticCheckIn);
    }

    internal static void CheckOut(Connection connection)
    {
        ActionService.CheckOut(connection);
    }

    internal static void CollapseAllInCurrentTreeView()
    {
        ActionService.CollapseAllInCurrentTreeView();
    }

    internal static bool CanCopyPassword(Connection currentConnection)
    {
        return ActionService.CanCopyPassword(currentConnection);
    }

    internal static Connection DoRefreshBeforeCopyFromEntry(IConnectionSource source, Connection connection)
    {
        return ActionService.DoRefreshBeforeCopyFromEntry(source, connection);
    }

    /// <summary>
    /// editParameter defaults to null and is forwarded as given.
    /// </summary>
    internal static bool EditConnection(Connection connection, object editParameter = null)
    {
        return ActionService.EditConnection(connection, editParameter);
    }

    internal static bool EditConnection(IConnectionSource source)
    {
        return ActionService.EditConnection(source);
    }

    internal static void EditDataSourceMFA()
    {
        ActionService.EditDataSourceMFA();
    }

    /// <summary>
    /// Leaving out the section forwards DataSourceSettingsSections.None instead of a chosen
    /// section.
    /// </summary>
    internal static void EditDataSourceSettings(DataSourceSettingsSections dataSourceSettingsOpenedSection = DataSourceSettingsSections.None)
    {
        ActionService.EditDataSourceSettings(dataSourceSettingsOpenedSection);
    }

    internal static void ExecuteActions()
    {
        ActionService.ExecuteActions();
    }

    /// <summary>
    /// parameter defaults to null and reaches the service as null when omitted.
    /// </summary>
    internal static void ExecuteEntry(Connection currentConnection, OpenConnectionMode openConnectionMode, OpenConnectionParameter parameter = null)
    {
        ActionService.ExecuteEntry(currentConnection, openConnectionMode, parameter);
    }

    /// <summary>
    /// waitForExit defaults to false, so the service gets false unless the caller asks to wait.
    /// </summary>
    internal static void ExecuteMacroScriptTool(Connection currentConnection, Connection sessionTool, ExecuteMacroScriptMode mode, bool waitForExit = false)
    {
        ActionService.ExecuteMacroScriptTool(currentConnection, sessionTool, mode, waitForExit);
    }

    internal static OpenConnectionMode GetDefaultOpenConnectionMode(Connection currentConnection)
    {
        return ActionService.GetDefaultOpenConnectionMode(currentConnection);
    }

    /// <summary>
    /// A bare call passes licensesOnly as false and licenseID as null.
    /// </summary>
    internal static void ManageLicenses(bool licensesOnly = false, string licenseID = null)
    {
        ActionService.ManageLicenses(licensesOnly, licenseID);
    }

    /// <summary>
    /// Both flags are required and go to the service in the same order, so swapping
    /// useParentCredentials and useInheritedVPN at a call site would not be caught by the compiler.
    /// </summary>
    internal static void ParentConnections(Connection parent, Connection[] connections, bool useParentCredentials, bool useInheritedVPN)
    {
        ActionService.ParentConnections(parent, connections, useParentCredentials, useInheritedVPN);
    }

    internal static ConnectionResult OpenConnection(Connection currentConnection, OpenConnectionParameter openConnectionParameter)
    {
        return ActionService.OpenConnection(currentConnection, openConnectionParameter);
    }

    internal static void OpenDocumentation(Connection connection)
    {
        ActionService.OpenDocumentation(connection);
    }

    internal static void Push(Action action)
    {
        ActionService.Push(action);
    }

    /// <summary>
    /// All flags default to off except goonline, which is true, so a bare call asks the service to
    /// go online while refreshing.
    /// </summary>
    internal static void RefreshConnections(bool resetCache = false, bool resetUserInfo = false, bool goonline = true, bool changingRepository = false, ConnectionEngine engine = null, RefreshConnectionsMode mode = RefreshConnectionsMode.None)
    {
        ActionService.RefreshConnections(resetCache, resetUserInfo, goonline, changingRepository, engine, mode);
    }

    internal static void RefreshDashboard()
    {
        ActionService.RefreshDashboard();
    }

    internal static void RefreshTemplates()
    {
        ActionService.RefreshTemplates();
    }

    internal static void RegisterVersion()
    {
        ActionService.RegisterVersion();
    }

    /// <summary>
    /// ResolveSensitiveOrPassword routes here when its flag is false, so this proxy also serves
    /// that path.
    /// </summary>
    internal static string ResolvePassword(string value)
    {
        return ActionService.ResolvePassword(value);
    }

    internal static string ResolvePasswordHistory(Connection connection, PasswordHistory passwordHistory)
    {
        return ActionService.ResolvePasswordHistory(connection, passwordHistory);
    }

    /// <summary>
    /// The null is cast to OpenConnectionParameter to pick that ResolvePasswords overload over the
    /// AttachmentItem one, which a bare null would make ambiguous.
    /// </summary>
    internal static void ResolvePasswords(Connection connectionToResolve)
    {
        ActionService.ResolvePasswords(connectionToResolve, (OpenConnectionParameter)null);
    }

    internal static void ResolvePasswords(Connection connectionToResolve, AttachmentItem attachment)
    {
        ActionService.ResolvePasswords(connectionToResolve, attachment);
    }

    /// <summary>
    /// ResolveSensitiveOrPassword routes here when its flag is true.
    /// </summary>
    internal static string ResolveSensitive(string value)
    {
        return ActionService.ResolveSensitive(value);
    }

    internal static string ResolveSensitiveHistory(Connection connection, PasswordHistory passwordHistory)
    {
        return ActionService.ResolveSensitiveHistory(connection, passwordHistory);
    }

    /// <summary>
    /// Picks the resolver from the flag alone: false goes to ResolvePassword, true to
    /// ResolveSensitive, with the value passed through untouched.
    /// </summary>
    internal static string ResolveSensitiveOrPassword(string value, bool isSensitive)
    {
        if (!isSensitive)
        {
            // Calls this class's own proxy instead of ActionService directly, so both paths still
            // end at the matching service method. For example, ("x", false) reaches
            // ActionService.ResolvePassword("x").
            return ResolvePassword(value);
        }

        // Reached only when isSensitive is true. For example, ("x", true) reaches
        // ActionService.ResolveSensitive("x").
        return ResolveSensitive(value);
    }

    internal static void ResolveSensitives(Connection connectionToResolve)
    {
        ActionService.ResolveSensitives(connectionToResolve);
    }

    /// <summary>
    /// Overloads exist for an array, any sequence and a single entry so callers need not convert
    /// first.
    /// </summary>
    internal static void ResolveSensitivesAndPasswords(Connection[] connections)
    {
        ActionService.ResolveSensitivesAndPasswords(connections);
    }

    /// <summary>
    /// Materialises the sequence with ToArray because the service takes an array; a null sequence
    /// throws here before the service is reached.
    /// </summary>
    internal static void ResolveSensitivesAndPasswords(IEnumerable<Connection> connections)
    {
        // ToArray runs a deferred query at this point, before the service is called, and an empty
        // sequence becomes an empty array.
        ActionService.ResolveSensitivesAndPasswords(connections.ToArray());
    }

    internal static void ResolveSensitivesAndPasswords(Connection connectionToResolve)
    {
        // The single entry goes to the service's single-entry overload as it is and is not wrapped
        // in an array.
        ActionService.ResolveSensitivesAndPasswords(connectionToResolve);
    }

    internal static bool SelectConnection(string connectionId)
    {
        return ActionService.SelectConnection(connectionId);
    }

    internal static ConnectionResult ShowUnableToExecute(Connection connection)
    {
        return ActionService.ShowUnableToExecute(connection);
    }

    internal static bool SwitchConnectionRepository(Connection currentConnection)
    {
        return ActionService.SwitchConnectionRepository(currentConnection);
    }

    /// <summary>
    /// The returned array comes straight from the service, and nothing here checks or copies it.
    /// </summary>
    internal static Connection[] UnParentConnection(ConnectionEngine engine, Connection subConnection)
    {
        return ActionService.UnParentConnection(engine, subConnection);
    }

    /// <summary>
    /// Takes several entries at once, unlike UnParentConnection. The engine and the array are both
    /// handed on unchanged, and the service's array is returned.
    /// </summary>
    internal static Connection[] UnParentSubConnections(ConnectionEngine engine, Connection[] connections)
    {
        return ActionService.UnParentSubConnections(engine, connections);
    }

    internal static bool ViewBackupSubscription()
    {
        return ActionService.ViewBackupSubscription();
    }

    #endregion
}
