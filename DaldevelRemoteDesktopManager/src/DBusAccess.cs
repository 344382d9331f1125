using System.Runtime.CompilerServices;

// Tmds.DBus builds its proxies in a dynamic assembly; this lets them implement the program's
// internal D-Bus interfaces (IFreeDesktopNotifications).
[assembly: InternalsVisibleTo(Tmds.DBus.Connection.DynamicAssemblyName)]
