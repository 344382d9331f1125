/*
 * Sophos VPN add-on that keeps each connection's settings in an XML string parsed by
 * SophosVPNConfiguration. The credential getters read that XML; the setters parse it, change one
 * field and return fresh XML. Close and Open perform no action here.
 */
using System;
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Helpers;
using Daldevel.RemoteDesktopManager.Localizations;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Utils;

namespace RemoteDesktopManager.AddOn;

public class SophosVPNAddOn : BaseVPNAddOnOptional
{
    #region Members

    public const string ADDON_ID = "{4C7594F3-3158-4439-A9FD-A100E7B8FB82}";
    private const string APPLICATION_NAME = "Sophos VPN";
    private const string APPLICATION_STARTSWITH = "openvpn";
    private const string DEFAULT_PATH = @"Sophos\Sophos SSL VPN Client\bin";

    private static readonly LocalizationSource source = new();

    #endregion

    #region Properties

    public override string AddOnDescription => "SophosVPN AddOn";

    public override Guid AddOnID => new Guid(ADDON_ID);

    public override string Name => APPLICATION_NAME;

    public override bool SupportCredentials => true;

    public override string SvgName => SvgNames.SophosVPN;

    #endregion

    #region Methods

    public override bool Close(string vpnName, string @params, Connection connection)
    {
        return true;
    }

    private readonly List<string> createdConfigFiles = [];

    public override string GetHost(string parameters, Connection connection)
    {
        return SophosVPNConfiguration.FromXml(parameters).Name;
    }

    /// <summary>
    /// Returns null when the configuration does not store credentials, even if an encrypted
    /// password is present. Otherwise it decrypts with ADDON_ID, the same value SetPassword
    /// encrypts with.
    /// </summary>
    public override string GetPassword(string parameters, Connection connection)
    {
        var configuration = SophosVPNConfiguration.FromXml(parameters);

        if (!configuration.AuthStoreCredentials)
        {
            return null;
        }

        return AddOnServices.Decrypt(configuration.AuthPasswordEncrypted, ADDON_ID, false);
    }

    /// <summary>
    /// Follows the same null rule as GetPassword: a stored user name is not returned unless
    /// AuthStoreCredentials is set.
    /// </summary>
    public override string GetUserName(string parameters, Connection connection)
    {
        var configuration = SophosVPNConfiguration.FromXml(parameters);

        if (!configuration.AuthStoreCredentials)
        {
            return null;
        }

        return configuration.AuthUserName;
    }

    private static readonly string[] ExcludedProcesses = ["openvpnserv"];
    private static readonly string[] RequiredServices = ["OpenVPNServiceInteractive"];

    /// <summary>
    /// Returns null instead of a VPNOpenResult, so callers get no open result from this add-on.
    /// </summary>
    public override VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection)
    {
        return null;
    }

    /// <summary>
    /// Does not change AuthStoreCredentials, so a password set while that flag is false stays
    /// unreadable through GetPassword. Callers must keep the returned XML, because the input string
    /// is left unchanged.
    /// </summary>
    public override string SetPassword(string parameters, string password, Connection connection)
    {
        var configuration = SophosVPNConfiguration.FromXml(parameters);
        configuration.AuthPasswordEncrypted = AddOnServices.Encrypt(password, ADDON_ID);
        return configuration.ToXml();
    }

    /// <summary>
    /// Round-trips the whole XML, so the result also carries every other setting from parameters.
    /// </summary>
    public override string SetUserName(string parameters, string userName, Connection connection)
    {
        var configuration = SophosVPNConfiguration.FromXml(parameters);
        configuration.AuthUserName = userName;
        return configuration.ToXml();
    }

    #endregion
}
