namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// User names with a domain, written DOMAIN\user or user@domain.
    /// </summary>
    public static class DomainManager
    {
        public static bool ContainsDomain(string username)
        {
            return !string.IsNullOrEmpty(username) && (username.Contains("\\") || username.Contains("@"));
        }

        /// <summary>
        /// Puts domain in front (DOMAIN\user) unless the name has a domain already or none is given.
        /// </summary>
        public static string EnsureDomain(string userName, string domain)
        {
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(userName) || ContainsDomain(userName))
            {
                return userName;
            }

            return domain + "\\" + userName;
        }

        /// <summary>
        /// The domain part, or an empty string when there is none.
        /// </summary>
        public static string GetDomain(string userName)
        {
            SplitDomainAndUserName(userName, out _, out var domain);
            return domain;
        }

        /// <summary>
        /// The user part without its domain.
        /// </summary>
        public static string TrimDomain(string userName)
        {
            SplitDomainAndUserName(userName, out var user, out _);
            return user;
        }

        /// <summary>
        /// Splits DOMAIN\user or user@domain; false (the whole name as user, an empty domain) when
        /// there is no domain.
        /// </summary>
        public static bool SplitDomainAndUserName(string userName, out string splitUserName, out string splitDomain)
        {
            splitUserName = userName ?? string.Empty;
            splitDomain = string.Empty;
            if (!ContainsDomain(userName))
            {
                return false;
            }

            var backslash = userName.IndexOf('\\');
            if (backslash >= 0)
            {
                splitDomain = userName.Substring(0, backslash);
                splitUserName = userName.Substring(backslash + 1);
            }
            else
            {
                var at = userName.LastIndexOf('@');
                splitUserName = userName.Substring(0, at);
                splitDomain = userName.Substring(at + 1);
            }

            return true;
        }

        /// <summary>
        /// The full name of a local account of this machine (no domain, or the machine's name as
        /// domain), from the GECOS field of /etc/passwd; an empty string otherwise. A directory
        /// (AD/LDAP) lookup of domain accounts is not available.
        /// </summary>
        public static string GetUserFullName(string domain, string username)
        {
            if (!string.IsNullOrEmpty(domain) && !string.Equals(domain, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }

            const string passwd = "/etc/passwd";
            if (string.IsNullOrEmpty(username) || !File.Exists(passwd))
            {
                return string.Empty;
            }

            foreach (var line in File.ReadAllLines(passwd))
            {
                var fields = line.Split(':');
                if (fields.Length > 4 && fields[0] == username)
                {
                    return fields[4].Split(',')[0];
                }
            }

            return string.Empty;
        }
    }
}
