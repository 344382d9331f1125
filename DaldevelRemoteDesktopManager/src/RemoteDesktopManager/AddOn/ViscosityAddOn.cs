/*
 * Viscosity add-on that declares no credential support and reports the version of the assembly
 * that contains it. Close reports success and Open returns null, so neither method starts or stops
 * anything.
 */
using System;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace RemoteDesktopManager.AddOn
{
    public sealed class ViscosityAddOn : BaseVPNAddOnOptional
    {
        #region Members

        public const string ADDON_ID = "{F034DFCD-DCE6-4E56-9C5D-C243689360AC}";
        private const string APPLICATION_NAME = "Viscosity";

        private const string DEFAULT_PATH = "Viscosity";

        #endregion

        #region Properties

        public override string AddOnDescription => "Viscosity AddOn";

        public override Guid AddOnID => new Guid(ADDON_ID);

        /// <summary>
        /// Read from the assembly metadata on each request, so it follows the built assembly
        /// version rather than a constant.
        /// </summary>
        public override string AddOnVersion => this.GetType().Assembly.GetName().Version.ToString();

        public override string Name => APPLICATION_NAME;

        public override bool SupportCredentials => false;

        public override string SvgName => SvgNames.Viscosity;

        #endregion

        #region Method

        public override bool Close(string vpnName, string parameters, Connection connection)
        {
            // Nothing to do

            return true;
        }

        public override VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection)
        {
            return null;
        }

        #endregion
    }
}
