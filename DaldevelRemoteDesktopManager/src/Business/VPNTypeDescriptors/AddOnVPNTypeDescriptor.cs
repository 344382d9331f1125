using Daldevel.RemoteDesktopManager.Business.VPNOpeners;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The VPN kind of an add-on: application AddOn, sub-type the add-on's ID.
    /// </summary>
    public class AddOnVPNTypeDescriptor : VPNTypeDescriptor
    {
        public AddOnVPNTypeDescriptor(IVPNAddOn addOn)
        {
            AddOn = addOn;
        }

        public IVPNAddOn AddOn { get; }

        /// <summary>
        /// True when the add-on came from the add-on folder rather than the program itself.
        /// </summary>
        public bool IsAddOn { get; set; }

        public override VPNApplication Application => VPNApplication.AddOn;

        public override string ApplicationSubType => AddOn.AddOnID.ToString();

        public override string Name => AddOn.Name;

        public override string SvgName => AddOn.SvgName;

        public override bool SupportCredentials => AddOn.SupportCredentials;

        public override VPNOpener CreateOpener() => new AddOnVPNOpener(AddOn);
    }
}
