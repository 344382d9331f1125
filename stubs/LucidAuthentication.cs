// Stand-in: the maker's online sign-in (Lucid) can't be had here; no user is ever signed in.
namespace Daldevel.RemoteDesktopManager.Business.LucidAuthentication
{
    /// <summary>
    /// Stand-in for the online sign-in's users: there are none to initialise.
    /// </summary>
    public static class LucidAuthentication
    {
        public static void InitializeUsers()
        {
        }
    }
}
