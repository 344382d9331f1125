using System.Net.Http;
using Daldevel.RemoteDesktopManager.Business;
using Newtonsoft.Json.Linq;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Reads an account from the CyberArk AIM Central Credential Provider's REST service
    /// (GET AIMWebService/api/Accounts with AppID, Safe, Folder and Object).
    /// </summary>
    public static class CyberArkAimManager
    {
        /// <summary>
        /// The account the provider gives out; a refusal is thrown with the provider's error message.
        /// </summary>
        public static CyberArkAimPassword GetPassword(CyberArkAimParameter parameters)
        {
            string url = VariableManager.ExpandVariables(parameters.Url).TrimEnd('/') + "/AIMWebService/api/Accounts"
                + "?AppID=" + Uri.EscapeDataString(parameters.AppID ?? string.Empty)
                + "&Safe=" + Uri.EscapeDataString(parameters.Safe ?? string.Empty)
                + (string.IsNullOrEmpty(parameters.Folder) ? string.Empty : "&Folder=" + Uri.EscapeDataString(parameters.Folder))
                + "&Object=" + Uri.EscapeDataString(parameters.ObjectName ?? string.Empty);

            using (var client = new HttpClient())
            {
                var response = client.GetAsync(url).Result;
                var answer = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException((string)answer["ErrorMsg"] ?? response.ReasonPhrase);
                }

                return new CyberArkAimPassword
                {
                    UserName = (string)answer["UserName"],
                    Password = (string)answer["Content"],
                    Address = (string)answer["Address"],
                };
            }
        }
    }
}
