/*
 * Sends desktop notifications over the D-Bus session bus using the freedesktop notification
 * interface. The static constructor connects, creates the proxy and watches the closed signal;
 * without a session bus the proxy stays null and every notification is dropped. ShowNotification
 * renders the image at 256 pixels and sends it with urgency and timeout taken from the options. It
 * remembers the returned id, so the next notification replaces the one still shown.
 * OnNotificationClosed clears that id once the notification is closed, so the next call opens a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Tmds.DBus;

namespace Daldevel.RemoteDesktopManager
{
    public static class TrayNotifierManager
    {
        private const string NOTIFICATION_SERVICE = "org.freedesktop.Notifications";
        private const string FREEDESKTOP_NOTIFICATION_PATH = "/org/freedesktop/Notifications";
        
        static TrayNotifierManager()
        {
            Connection connection = Connection.Session;
            if (connection == null)
            {
                return;
            }

            // ReSharper disable once MethodHasAsyncOverload
            connection.ConnectAsync();
            // The proxy and the NotificationClosed subscription are set up once per process, so
            // later calls only need the proxy field.
            proxy = connection.CreateProxy<IFreeDesktopNotifications>(NOTIFICATION_SERVICE, new ObjectPath(FREEDESKTOP_NOTIFICATION_PATH));
            // The closed signal is reduced to its id, with the reason passed as 0;
            // OnNotificationClosed does not read the reason.
            _ = proxy.WatchNotificationClosedAsync(id => OnNotificationClosed((id, 0)));
        }

        private static readonly IFreeDesktopNotifications proxy;
        /// <summary>
        /// Id of the notification currently shown, or null. It is sent as the replaces-id, so a new
        /// notification overwrites the visible one instead of stacking.
        /// </summary>
        private static uint? lastNotificationId;

        public static void Initialize()
        {
            TrayNotifierManager.NotifyTrial();
        }

        public static void NotifyTrial()
        {
            if (!RegistrationManager.IsTrial)
            {
                
                return;
            }  

            // The message is a link to the buy page, tagged with the Taskbar campaign, and its
            // text shows the remaining trial days.
            var msg = $"<a href=\"{TrackingManager.CreateUrl(ApplicationManager.Descriptor.WebSiteBuy, TrackingManager.CampaignTaskbar)}\">{string.Format(MsgResources.TrialExpireInXDaysTrayNotifier, RegistrationManager.TrialRemainingDays)}</a>";
            
            // For the trial notice, urgency is raised to at least Normal, while a higher option
            // value is kept.
            TrayNotifierManager.ShowNotification(string.Empty, msg, ApplicationManager.Descriptor.ApplicationLarge, OptionManager.Options.NotificationUrgency >= NotificationUrgency.Normal ? OptionManager.Options.NotificationUrgency : NotificationUrgency.Normal);
        }

        public static void ShowStatusToolTip(string title, string message, string svgName, bool isCredentials = false, NotificationUrgency? urgencyOverride = null)
        {
            TrayNotifierManager.ShowStatusToolTip(title, message, ImageResources.GetSvgImage(svgName, ImagePaletteType.Session, 256), isCredentials, urgencyOverride);
        }

        public static void ShowStatusToolTip(string title, string message, Drawing.Image image, bool isCredentials = false, NotificationUrgency? urgencyOverride = null)
        {
            TrayNotifierManager.ShowNotification(title, message, image, urgencyOverride);
        }

        private static async void ShowNotification(string title, string message, Drawing.Image image, NotificationUrgency? notificationUrgency, params (string, string)[] actions)
        {
            try
            {
                // The proxy is null when no session bus was available at start-up; the
                // notification is then dropped without logging.
                if (proxy == null)
                {
                    return;
                }

                var imageSize = 256;

                // we can't resize in-place, so a new pixbuf is needed only when the image is too small.
                Gdk.Pixbuf pixbuf = null;
                // Images already at least 256 by 256 are used as they are, while smaller or
                // missing ones get a new pixbuf.
                if (image is null || image.Width < imageSize || image.Height < imageSize)
                {
                    // SVG-backed images are rendered again from their source at 256 pixels rather
                    // than scaling the small bitmap up.
                    if (image is not null && image.Tag is SvgImageSource svgImageSource && string.IsNullOrEmpty(svgImageSource.SvgName) == false)
                    {
                        string svg = ImageResources.GetSvgRaw(svgImageSource.SvgName, svgImageSource.ImagePaletteType);
                        Stream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(svg));

                        Exception exception = null;

                        try
                        {
                            pixbuf = new Gdk.Pixbuf(stream, imageSize, imageSize);
                            stream.Dispose();
                        }
                        catch(Exception ex)
                        {
                            exception = ex;
                        }

                        // Rethrowing after the inner catch sends any load error to the outer
                        // handler, which logs it and sends nothing.
                        if (exception != null)
                            throw exception;
                    }
                    else
                    {
                        // Non-SVG images are stretched with bilinear scaling, and a null image
                        // leaves pixbuf null.
                        pixbuf = image?.ToPixbuf().ScaleSimple(imageSize, imageSize, Gdk.InterpType.Bilinear);
                    }
                }
                else
                {
                    pixbuf = image;
                }

                // The hints carry urgency as a byte and image-data as width, height, rowstride,
                // alpha flag, bits per sample, channel count and pixel bytes; with no pixbuf an
                // empty string is sent. A timeout of -1 leaves the duration to the server;
                // otherwise the option's seconds become milliseconds, so 5 gives 5000.
                try
                {
                    // The id returned by the server is stored so the next call replaces this
                    // notification. Passing 0 asks for a new one.
                    lastNotificationId = await proxy.NotifyAsync(
                        ApplicationManager.Descriptor.ApplicationName,
                        lastNotificationId ?? 0,
                        "com.daldevel.remotedesktopmanager",
                        title ?? string.Empty,
                        message ?? string.Empty,
                        actions?.ToActionsArray() ?? Array.Empty<string>(),
                        new Dictionary<string, object>
                        {
                            ["urgency"] = (byte)(notificationUrgency ?? OptionManager.Options.NotificationUrgency),
                            ["image-data"] = pixbuf == null
                                ? string.Empty
                                : (pixbuf?.Width ?? -1, pixbuf?.Height ?? -1, pixbuf?.Rowstride ?? -1, pixbuf?.HasAlpha ?? false, pixbuf?.BitsPerSample ?? -1, pixbuf?.NChannels ?? -1, pixbuf?.PixelData())
                        },
                        OptionManager.Options.NotificationDelayUseSystemDefault
                            ? -1
                            : OptionManager.Options.NotificationDelay * 1000
                    );
                }
                catch (DBusException ex)
                {
                    // D-Bus errors log only their message, while other failures reach the outer
                    // catch and log the full exception.
                    LogManager.LogSilentError(ex.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex.ToString());
            }
        }

        private static void OnNotificationClosed((uint id, uint reasonCode) args)
        {
            // Closing an older or unrelated notification is ignored, so only the one still tracked
            // clears the id.
            if (!lastNotificationId.HasValue || args.id != lastNotificationId.Value)
            {
                return;
            }

            lastNotificationId = null;
        }

        private static string[] ToActionsArray(this (string, string)[] tuples)
        {
            if (tuples is null)
            {
                return Array.Empty<string>();
            }

            // Flattens the pairs into the alternating identifier and label list the notification
            // interface expects. For example, [("ok","OK"),("no","No")] becomes
            // ["ok","OK","no","No"].
            var results = new string[tuples.Length * 2];

            for (int tupleIndex = 0, actionIndex = 0; tupleIndex < tuples.Length; tupleIndex++, actionIndex += 2)
            {
                results[actionIndex] = tuples[tupleIndex].Item1;
                results[actionIndex + 1] = tuples[tupleIndex].Item2;
            }

            return results;
        }
    }
}
