using System;
using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace RemoteDesktopManager.AddOn
{
    /// <summary>
    /// The AnyDesk session add-on: its entries open through AnyDeskAddOnConnector, which reads the
    /// entry's add-on host and password.
    /// </summary>
    public class AnyDeskAddOn : BaseSessionAddOnOptional
    {
        public const string ADDON_ID = "{6C1E4F0B-3D2A-4E8B-9A57-2F3B8C1D6E40}";

        private readonly AnyDeskAddOnConnector connector = new AnyDeskAddOnConnector();

        public override Guid AddOnID => new Guid(ADDON_ID);

        public override string Name => "AnyDesk";

        public override string SvgName => SvgNames.AnyDesk;

        public override ConnectionCategory ConnectionCategory => ConnectionCategory.Remote;

        /// <summary>
        /// The connector needs the entry; the parameters alone start nothing.
        /// </summary>
        public override Process ConnectExternal(string parameters) => null;

        public override Process ConnectExternal(string parameters, Connection session) => connector.ConnectExternal(parameters, session)?.Process;

        public override ISessionEditorUserControl CreateEditor() => connector.CreateEditor();
    }
}
