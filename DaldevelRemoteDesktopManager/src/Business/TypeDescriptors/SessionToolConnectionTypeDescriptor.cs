using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of session tool (macro/script): its type, whether it runs on its own,
    /// its runner and its quick-script support.
    /// </summary>
    public abstract class SessionToolConnectionTypeDescriptor : BaseConnectionTypeDescriptor
    {
        public abstract SessionToolConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string TypeID => SessionToolTypeManager.GetTypeID(ConnectionType, SubType);

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.MacroScript;

        /// <summary>
        /// True when the tool can run without a target entry.
        /// </summary>
        public virtual bool CanExecuteStandalone => false;

        public virtual MacroScriptToolVisibility DefaultVisibility => MacroScriptToolVisibility.ToolBox;

        public virtual bool IsQuickScriptSupported => false;

        /// <summary>
        /// Null when this platform has no runner for the tool.
        /// </summary>
        public virtual BaseSessionToolRunner CreateRunner()
        {
            return null;
        }

        /// <summary>
        /// The tool's script as a quick-script message, or null when quick scripts are not
        /// supported.
        /// </summary>
        public virtual QuickScriptMessage GetQuickScriptMessage(Connection connection)
        {
            return IsQuickScriptSupported ? new QuickScriptMessage(connection.Tools.Script) : null;
        }
    }
}
