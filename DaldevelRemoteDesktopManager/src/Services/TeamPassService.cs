/*
 * Fetches a TeamPass item's login and password by setting the helper's static host and API key,
 * then querying by id.
 */
using System;
using System.Threading.Tasks;

using TeamPassManagement;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class TeamPassService : ITeamPassService
    {
        public string ServiceName => "TeamPassService";

        public string[,] GetItem(string host, string apikey, string id)
        {
            TeamPassHelper.Uri = host;
            TeamPassHelper.ApiKey = apikey;
            var data = Task.Run(() => TeamPassHelper.GetItemInformation(id)).Result;
            // Only the first returned item is used, as a one-row array: login, then password.
            return new string[,] { { data[0].Login, data[0].Password } };
        }
    }
}
