using System.Reflection;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Helpers
{
    /// <summary>
    /// Finds the add-ons of the add-on folder (namespace RemoteDesktopManager.AddOn of the
    /// program) and makes one instance of each.
    /// </summary>
    public static class AddOnLoader
    {
        public const string AddOnNamespace = "RemoteDesktopManager.AddOn";

        public static IAddOn[] LoadAddOns()
        {
            return typeof(AddOnLoader).Assembly.GetTypes()
                .Where(t => t.Namespace == AddOnNamespace && !t.IsAbstract && typeof(IAddOn).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.Name)
                .Select(t => (IAddOn)Activator.CreateInstance(t))
                .ToArray();
        }
    }
}
