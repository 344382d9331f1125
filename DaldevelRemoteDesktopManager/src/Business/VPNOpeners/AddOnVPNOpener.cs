namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens and closes an add-on's VPN through the add-on, with the entry's add-on parameters.
    /// </summary>
    public class AddOnVPNOpener : VPNOpener
    {
        private readonly IVPNAddOn addOn;

        public AddOnVPNOpener(IVPNAddOn addOn)
        {
            this.addOn = addOn;
        }

        public override VPNApplication Application => VPNApplication.AddOn;

        public override string ApplicationSubType => addOn.AddOnID.ToString();

        public override VpnResult Open(Connection connection, OpenConnectionParameter parameter)
        {
            VPNOpenResult result = addOn.Open(connection.VPN.AddOnParameters, null, connection);
            if (result == null)
            {
                return null;
            }
            return new VpnResult { Application = Application, ApplicationSubType = ApplicationSubType, VPNConnection = connection, Owner = connection, Name = result.Name ?? connection.Name, Opened = result.Opened };
        }

        public override bool Close(string vpnName, Connection connection)
        {
            return addOn.Close(vpnName, connection?.VPN.AddOnParameters, connection);
        }
    }
}
