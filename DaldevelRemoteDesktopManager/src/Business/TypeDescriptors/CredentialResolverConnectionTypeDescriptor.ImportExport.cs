namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a credential entry appears in the CSV export: one row of user name, domain and password.
    /// </summary>
    public partial class CredentialResolverConnectionTypeDescriptor
    {
        public virtual string[] GetCsvColumns(Connection connection)
        {
            return new[] { "UserName", "Domain", "Password" };
        }

        public virtual int GetCsvRowCount(Connection connection)
        {
            return 1;
        }

        public virtual string[] GetCsvValues(Connection connection, bool revealPassword, int rowIndex)
        {
            return new[] { connection.Credentials.UserName, connection.Credentials.Domain, revealPassword ? connection.Credentials.Password : string.Empty };
        }
    }
}
