namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Team.
    /// </summary>
    public class ContactTypeTeamDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Team;

        public override string Name => "Team";

        public override string SvgName => "Team";
    }
}
