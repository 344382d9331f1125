namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What every add-on says about itself, and the credentials it keeps in its parameter XML.
    /// </summary>
    public interface IAddOn
    {
        Guid AddOnID { get; }

        string Name { get; }

        string AddOnDescription { get; }

        string AddOnVersion { get; }

        string SvgName { get; }

        bool SupportCredentials { get; }

        string GetDomain(string parameters, Connection connection);

        string GetHost(string parameters, Connection connection);

        string GetPassword(string parameters, Connection connection);

        string GetUserName(string parameters, Connection connection);
    }
}
