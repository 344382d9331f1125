using System.Net.Http;
using System.Net;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Utils;
using Newtonsoft.Json.Linq;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Reads account passwords from a ManageEngine Password Manager Pro server over its REST API
    /// (restapi/json/v1, the token in the AUTHTOKEN header), and keeps API tokens on this computer.
    /// </summary>
    public static class PMProManager
    {
        private const string TokenKey = "PMProLocalToken";

        public static string GetAccountName(CredentialsConnection connection)
        {
            return VariableManager.ExpandVariables(connection.PMProAccountName);
        }

        public static PMProToken[] GetAllLocalTokens()
        {
            return OptionManager.OptionExtension.PMProLocalTokens.ToArray();
        }

        /// <summary>
        /// The token of the local token with this ID; any other value is a token itself and comes back as it is.
        /// </summary>
        public static string ResolveLocalToken(string storedToken)
        {
            var local = GetAllLocalTokens().FirstOrDefault(t => string.Equals(t.ID, storedToken, StringComparison.OrdinalIgnoreCase));
            return local != null ? ObfuscationUtils.Deobfuscate(local.Token, TokenKey) : storedToken;
        }

        /// <summary>
        /// Finds the resource and account IDs by name, then reads the account's password. A refusal of the server is
        /// thrown with its message.
        /// </summary>
        public static string GetPassword(CredentialsConnection connection)
        {
            string server = GetServer(connection.PMProUrl);
            string token = ResolveLocalToken(connection.PMProAuthToken);
            string resource = VariableManager.ExpandVariables(connection.PMProResourceName);

            var ids = Get(server + "/restapi/json/v1/resources/getResourceIdAccountId?RESOURCENAME=" + Uri.EscapeDataString(resource ?? string.Empty)
                + "&ACCOUNTNAME=" + Uri.EscapeDataString(GetAccountName(connection) ?? string.Empty), token);
            var password = Get(server + "/restapi/json/v1/resources/" + ids["RESOURCEID"] + "/accounts/" + ids["ACCOUNTID"] + "/password", token);
            return (string)password["PASSWORD"];
        }

        /// <summary>
        /// The server address without its trailing slash; the host turned into its IP address when the option
        /// asks for it.
        /// </summary>
        private static string GetServer(string url)
        {
            var builder = new UriBuilder(VariableManager.ExpandVariables(url));
            if (OptionManager.Options.ResolvePMProURLIntoIPAddress && Uri.CheckHostName(builder.Host) == UriHostNameType.Dns)
            {
                var address = Dns.GetHostAddresses(builder.Host).FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                if (address != null)
                {
                    builder.Host = address.ToString();
                }
            }

            return builder.Uri.GetLeftPart(UriPartial.Authority);
        }

        /// <summary>
        /// The "Details" of the server's answer; throws when its status is not Success.
        /// </summary>
        private static JToken Get(string url, string token)
        {
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Add("AUTHTOKEN", token ?? string.Empty);
                var response = client.SendAsync(request).Result;
                var operation = JObject.Parse(response.Content.ReadAsStringAsync().Result)["operation"];
                var result = operation?["result"];
                if (!string.Equals((string)result?["status"], "Success", StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException((string)result?["message"] ?? response.ReasonPhrase);
                }

                return operation["Details"];
            }
        }
    }
}
