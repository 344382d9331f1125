namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What an entry's connection event does.
    /// </summary>
    public enum ConnectionEventType
    {
        None,
        CommandLine,
        Script,
        Message,
        Macro,
        CopyToClipboard,
        EnterTextVariable,
    }

    /// <summary>
    /// Whether entries' command-line/script events may run: Default counts as Enable, EnableByEntry
    /// asks once per entry, CheckRootConnection takes the root connection's value.
    /// </summary>
    public enum RiskyEvents
    {
        Default,
        Enable,
        EnableByEntry,
        Disable,
        CheckRootConnection,
        WarningAndValidation,
    }

    /// <summary>
    /// How the after-connection typing macro is given: typed inline, or a macro entry.
    /// </summary>
    public enum AfterConnectionMacroMode
    {
        Inline,
        Macro,
    }

    /// <summary>
    /// Whether the host is woken (Wake-on-LAN) and awaited before connecting.
    /// </summary>
    public enum BeforeConnectionPowerOnMode
    {
        Disable,
        Enable,
    }

    /// <summary>
    /// The transport of a port-knock sequence.
    /// </summary>
    public enum PortKnockProtocol
    {
        Tcp,
        Udp,
    }

    /// <summary>
    /// How much a port-knock sequence logs: nothing, or each knock.
    /// </summary>
    public enum PortKnockVerboseLevel
    {
        None,
        Verbose,
    }

    /// <summary>
    /// How a macro/script session tool is run against a session.
    /// </summary>
    public enum ExecuteMacroScriptMode
    {
        Typing,
    }

    /// <summary>
    /// The action a temporary-access request is about.
    /// </summary>
    public enum AccessRequestAction
    {
        Execute,
        Open,
        Synchronize,
        Edit,
        View,
    }

    /// <summary>
    /// Outcome of a temporary-access check; Approved (0) lets the action run.
    /// </summary>
    public enum TemporaryAccessResult
    {
        Approved,
        NotApproved,
        InvalidUser,
        TemporaryAccessApproved,
        ActionNotPermittedByPolicy,
    }
}
