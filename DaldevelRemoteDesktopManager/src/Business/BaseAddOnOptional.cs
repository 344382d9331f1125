namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Defaults of an add-on: version of its assembly, no credentials, and accessors that keep
    /// nothing (getters give null, setters give the parameters back unchanged).
    /// </summary>
    public abstract class BaseAddOnOptional : IAddOn
    {
        public abstract Guid AddOnID { get; }

        public abstract string Name { get; }

        public virtual string AddOnDescription => Name;

        public virtual string AddOnVersion => GetType().Assembly.GetName().Version.ToString();

        public virtual string SvgName => null;

        public virtual bool SupportCredentials => false;

        public virtual string GetDomain(string parameters, Connection connection) => null;

        public virtual string GetHost(string parameters, Connection connection) => null;

        public virtual string GetPassword(string parameters, Connection connection) => null;

        public virtual string GetUserName(string parameters, Connection connection) => null;

        public virtual string SetDomain(string parameters, string domain, Connection connection) => parameters;

        public virtual string SetHost(string parameters, string host, Connection connection) => parameters;

        public virtual string SetPassword(string parameters, string password, Connection connection) => parameters;

        public virtual string SetUserName(string parameters, string userName, Connection connection) => parameters;
    }
}
