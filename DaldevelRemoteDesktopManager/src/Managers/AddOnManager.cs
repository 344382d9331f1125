using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Helpers;
using RemoteDesktopManager.AddOn;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The add-ons of the add-on folder, loaded once (Load at start): VPN add-ons are registered
    /// as VPN kinds, session add-ons as session kinds. Secrets in add-on parameters are encrypted
    /// with the add-on's ID as key.
    /// </summary>
    public static class AddOnManager
    {
        private const string EncryptionSalt = "Daldevel.AddOn";

        private static readonly object loadLock = new object();
        private static IAddOn[] addOns;
        private static AddOnInfo[] addOnInfos;

        public static IAddOn[] AddOns
        {
            get
            {
                Load();
                return addOns;
            }
        }

        /// <summary>
        /// Loads the add-ons and registers the VPN ones with VPNManager; later calls do nothing.
        /// </summary>
        public static void Load()
        {
            lock (loadLock)
            {
                if (addOns != null)
                {
                    return;
                }
                addOns = AddOnLoader.LoadAddOns();
                foreach (IVPNAddOn vpnAddOn in addOns.OfType<IVPNAddOn>())
                {
                    VPNManager.RegisterAddOn(vpnAddOn, true);
                }
                foreach (BaseSessionAddOnOptional sessionAddOn in addOns.OfType<BaseSessionAddOnOptional>())
                {
                    ConnectionTypeManager.RegisterAddOn(sessionAddOn);
                }
                foreach (ISessionImportAddOn importAddOn in addOns.OfType<ISessionImportAddOn>())
                {
                    ImportExportManager.RegisterAddOn(importAddOn, true);
                }
            }
        }

        /// <summary>
        /// The add-on with this ID (any GUID form); null when none is loaded.
        /// </summary>
        public static IAddOn Find(string addOnID)
        {
            return Guid.TryParse(addOnID, out Guid id) ? AddOns.FirstOrDefault(a => a.AddOnID == id) : null;
        }

        /// <summary>
        /// The catalogue record of a loaded add-on (installed, integrated); null when none has the ID.
        /// </summary>
        public static AddOnInfo GetAddOnInfo(Guid addOnID)
        {
            lock (loadLock)
            {
                if (addOnInfos == null)
                {
                    addOnInfos = AddOns.Select(CreateAddOnInfo).ToArray();
                }
            }
            return addOnInfos.FirstOrDefault(i => i.AddOnID == addOnID);
        }

        private static AddOnInfo CreateAddOnInfo(IAddOn addOn)
        {
            var info = new AddOnInfo
            {
                AddOnID = addOn.AddOnID,
                Name = addOn.Name,
                Description = addOn.AddOnDescription,
                InstalledVersion = addOn.AddOnVersion,
                LastVersion = addOn.AddOnVersion,
                SvgName = addOn.SvgName,
                Status = AddOnInfo.AddOnStatus.Installed,
                IsIntegrated = true,
                Type = addOn is IVPNAddOn ? AddOnInfo.AddOnType.VpnAddOn : addOn is BaseSessionAddOnOptional ? AddOnInfo.AddOnType.SessionAddOn : AddOnInfo.AddOnType.Unknown,
            };
            if (!string.IsNullOrEmpty(addOn.SvgName))
            {
                var large = ImageResources.GetSvgLargeImage(addOn.SvgName, ImagePaletteType.Default, null);
                var small = ImageResources.GetSvgSmallImage(addOn.SvgName, ImagePaletteType.Default, null);
                if (large != null && small != null)
                {
                    info.ImageLarge = large;
                    info.ImageSmall = small;
                }
            }
            return info;
        }

        public static string AddOnName(string addOnID)
        {
            return Find(addOnID)?.Name ?? string.Empty;
        }

        /// <summary>
        /// Empty for an empty value.
        /// </summary>
        public static string Encrypt(string value, string addOnID)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            return UnsafeEncryptionManager.EncryptWithSalt(value, addOnID, EncryptionSalt);
        }

        /// <summary>
        /// Empty for an empty value; throws when the value was not encrypted with this add-on ID.
        /// </summary>
        public static string Decrypt(string encryptedValue, string addOnID)
        {
            if (string.IsNullOrEmpty(encryptedValue))
            {
                return string.Empty;
            }
            return UnsafeEncryptionManager.DecryptWithSalt(encryptedValue, addOnID, EncryptionSalt);
        }

        /// <summary>
        /// True when the entry is an add-on session, or uses an add-on VPN, whose add-on is not loaded.
        /// </summary>
        public static bool IsMissingAddOn(Connection connection)
        {
            if (connection == null)
            {
                return false;
            }
            if (connection.ConnectionType == ConnectionType.AddOn && Find(connection.ConnectionSubType) == null)
            {
                return true;
            }
            return connection.VPN.Application == VPNApplication.AddOn && Find(connection.VPN.ApplicationSubType) == null;
        }
    }
}
