/*
 * Returns keyword lists by forwarding to the static KeywordsManager, either as a plain array or,
 * when connections are supplied, as a sortable binding list.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class KeywordsService : IKeywordsService
    {
        public string ServiceName => @"KeywordsService";

        public Keyword[] GetKeywords(string currentKeywords)
        {
            return KeywordsManager.GetKeywords(currentKeywords);
        }

        public SortableBindingList<Keyword> GetKeywords(string currentKeywords, Connection[] connections)
        {
            // Always passes false for both of the manager's trailing flags, so callers cannot set
            // them through this service.
            return KeywordsManager.GetKeywords(currentKeywords, connections, false, false);
        }
    }
#pragma warning restore CS1591
}
