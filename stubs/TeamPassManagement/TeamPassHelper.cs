// Stand-in for the maker's TeamPassManagement library: reads an item from the TeamPass server's REST API over HTTP
// (GET {Uri}/api/index.php/read/items/{id}?apikey={ApiKey}, answering a JSON array of items). Only what the program calls.
using System.Net.Http;
using Newtonsoft.Json;

namespace TeamPassManagement
{
    /// <summary>
    /// The TeamPass server to ask, and the lookup of items by id.
    /// </summary>
    public static class TeamPassHelper
    {
        public static string Uri { get; set; }

        public static string ApiKey { get; set; }

        public static async Task<TeamPassItem[]> GetItemInformation(string id)
        {
            string url = Uri.TrimEnd('/') + "/api/index.php/read/items/" + System.Uri.EscapeDataString(id) + "?apikey=" + System.Uri.EscapeDataString(ApiKey ?? string.Empty);
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(url).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<TeamPassItem[]>(json) ?? new TeamPassItem[0];
            }
        }
    }

    /// <summary>
    /// An item of TeamPass.
    /// </summary>
    public class TeamPassItem
    {
        public string Login { get; set; }

        public string Password { get; set; }
    }
}
