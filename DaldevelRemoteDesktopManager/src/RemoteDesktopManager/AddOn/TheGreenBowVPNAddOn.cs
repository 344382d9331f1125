/*
 * Represents a VPN add-on that carries only identity data: an ID, a name, a description and an
 * icon name. Its static path properties all return empty text, GetConnections returns a new empty
 * list, Open returns null and Close reports true, so no client is ever located or started.
 */
using System;
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Microsoft.Win32;
using Daldevel.RemoteDesktopManager.Properties;

namespace RemoteDesktopManager.AddOn
{
    public class TheGreenBowVPNAddOn : BaseVPNAddOnOptional
    {
        public const string ADDON_ID = "{8EF45E41-D957-43a9-9B12-07EB6C07665F}";
        private const string APPLICATION_NAME = "TheGreenBow IPSEC VPN Client";

        /// <summary>
        /// Returns empty text; no location is resolved.
        /// </summary>
        public static string ApplicationPath
        {
            get { return string.Empty; }
        }

        public static string InstallationPath
        {
            get { return string.Empty; }
        }

        public static string TempConnectionPath
        {
            get { return string.Empty; }
        }

        public static string TempFileName
        {
            get { return string.Empty; }
        }

        public override string AddOnDescription => "TheGreenBow IPSEC VPN Client AddOn";

        public override Guid AddOnID => new Guid(ADDON_ID);

        public override string Name => APPLICATION_NAME;

        public override string SvgName => SvgNames.TheGreenBow;

        /// <summary>
        /// Both arguments are ignored, and each call returns a new empty list.
        /// </summary>
        public static List<string> GetConnections(string encryptedPassword, bool forceRefresh)
        {
            return new List<string>();
        }

        /// <summary>
        /// Reports success without closing anything.
        /// </summary>
        public override bool Close(string vpnName, string properties, Connection connection)
        {
            return true;
        }

        /// <summary>
        /// Does not connect; it always gives null.
        /// </summary>
        public override VPNOpenResult Open(string properties, string oneTimePassword, Connection connection)
        {
            return null;
        }
    }
}
