/*
 * Tmds.DBus proxy for the desktop notification service. Each method maps to the D-Bus call with
 * the same name minus the Async suffix, and each Watch method subscribes to a signal until the
 * returned IDisposable is disposed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tmds.DBus;

namespace Daldevel.RemoteDesktopManager
{
    [DBusInterface("org.freedesktop.Notifications")]
    interface IFreeDesktopNotifications : IDBusObject
    {
        /// <summary>
        /// Returns the server's notification id, which CloseNotificationAsync and both signals
        /// refer to.
        /// </summary>
        Task<uint> NotifyAsync(string app_name, uint replaces_id, string app_icon, string summary, string body, string[] actions, IDictionary<string, object> hints, int expire_timeout);
        Task CloseNotificationAsync(uint id);
        Task<string[]> GetCapabilitiesAsync();
        Task<(string, string, string, string)> GetServerInformationAsync();
        // Only the id (the signal's first value): a struct handler crashes Mono when the signal arrives.
        Task<IDisposable> WatchNotificationClosedAsync(Action<uint> handler);
        Task<IDisposable> WatchActionInvokedAsync(Action<(uint id, string action_key)> handler);
    }
}
