/*
 * Exposes ribbon icons as static read-only properties, each a getter that passes a fixed resource
 * key to GetSmallImage, GetMediumImage or GetLargeImage of the same partial class. The size word
 * at the end of a property name decides which of the three helpers it calls, and the string
 * literal decides which icon is asked for. The property name and the key usually match after the
 * size word is removed, but several commands reuse another icon's key, so one picture can appear
 * under many names. No property here keeps a field or caches anything itself: every read calls the
 * helper again. Nothing in this file needs an order of calls or any setup beyond what the helpers
 * require.
 */
namespace Daldevel.RemoteDesktopManager.Managers
{
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime.CompilerServices;

    using Daldevel.Drawing;

    public static partial class ImageResources
    {
        /// <summary>
        /// Small-only in this file: no large getter uses the key "RibbonRepository" here. A large
        /// variant would be a copy of this getter with GetLargeImage and the same literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRepositorySmall
        {
            // Every getter in this class has this shape: one return statement and no local state.
            // Adding logic here would make this property the only one that behaves differently
            // from its siblings.
            get
            {
                // The key is a string literal, so the compiler does not check it against any
                // resource name; a misspelt key still compiles. Renaming the property does not
                // change the key, and changing the key does not rename the property.
                return ImageResources.GetSmallImage("RibbonRepository");
            }
        }

        /// <summary>
        /// Large and small getters for one key differ only in the helper they call. Here
        /// "RibbonResetLayout" goes to GetLargeImage, and RibbonResetLayoutSmall below passes the
        /// same literal to GetSmallImage.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetLayoutLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonResetLayout");
            }
        }

        /// <summary>
        /// Passes "RibbonResetLayout", the same key as the large getter above, so both sizes stay
        /// tied to one icon name. Changing the literal in only one of them would make the two sizes
        /// show different pictures.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetLayoutSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonResetLayout");
            }
        }

        /// <summary>
        /// The name and the key differ here: the reset-search command asks for the "RibbonDelete"
        /// icon rather than a key of its own. Replacing that resource therefore changes this button
        /// too.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetSearchLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonDelete");
            }
        }

        /// <summary>
        /// Mirrors RibbonResetSearchLarge at small size with the same "RibbonDelete" key. If the
        /// reset-search command ever needs its own picture, both getters must get the new literal
        /// together.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetSearchSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonDelete");
            }
        }

        /// <summary>
        /// Requests "RibbonResetServerCache" at large size. The key matches the property name with
        /// the size word removed, the usual pattern in this file.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetServerCacheLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonResetServerCache");
            }
        }

        /// <summary>
        /// Small counterpart of RibbonResetServerCacheLarge, with an identical key, so the pair
        /// always asks for the same icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetServerCacheSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonResetServerCache");
            }
        }

        /// <summary>
        /// Requests "RibbonResetTerminal" at large size; its small sibling follows directly below
        /// with the same literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetTerminalLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonResetTerminal");
            }
        }

        /// <summary>
        /// Passes "RibbonResetTerminal" to GetSmallImage. Large and small properties sit next to
        /// each other only when that matches the alphabetical order of their names.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonResetTerminalSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonResetTerminal");
            }
        }

        /// <summary>
        /// RibbonRestartLarge and RibbonRestartServiceLarge both return
        /// GetLargeImage("RibbonRestart"). They are two names for one key, so they always show the
        /// same picture.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRestartLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRestart");
            }
        }

        /// <summary>
        /// Shares the "RibbonRestart" key with RibbonRestartLarge. Giving the service restart its
        /// own icon means changing only this literal and the one in RibbonRestartServiceSmall.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRestartServiceLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRestart");
            }
        }

        /// <summary>
        /// Small size of the shared "RibbonRestart" key. RibbonRestartSmall below returns the same
        /// call, so the two properties are interchangeable in what they request.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRestartServiceSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRestart");
            }
        }

        /// <summary>
        /// Comes after the two RestartService getters because the properties follow
        /// case-insensitive alphabetical order of their names: "RestartSe" sorts before
        /// "RestartSm".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRestartSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRestart");
            }
        }

        /// <summary>
        /// Maps the restore-snapshot command to the "RibbonScreenshotRestore" key, from the
        /// screenshot icon family. RibbonSaveSnapshotLarge by contrast uses its own
        /// "RibbonSaveSnapshot" key, so the two snapshot commands draw from different name groups.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRestoreSnapshotLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonScreenshotRestore");
            }
        }

        /// <summary>
        /// Small size of "RibbonScreenshotRestore". No property in this file is named
        /// RibbonScreenshotRestore, so this key is reached only through the restore-snapshot names.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRestoreSnapshotSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonScreenshotRestore");
            }
        }

        /// <summary>
        /// Requests "RibbonRevert" at large size, name and key matching.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRevertLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRevert");
            }
        }

        /// <summary>
        /// Small counterpart of RibbonRevertLarge with the same "RibbonRevert" key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRevertSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRevert");
            }
        }

        /// <summary>
        /// Requests "RibbonRightArrow" at large size; the small getter below passes the same key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRightArrowLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRightArrow");
            }
        }

        public static Daldevel.Drawing.Image RibbonRightArrowSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRightArrow");
            }
        }

        /// <summary>
        /// Requests "RibbonRoles" at large size; RibbonRolesSmall pairs with it using the identical
        /// literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRolesLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRoles");
            }
        }

        public static Daldevel.Drawing.Image RibbonRolesSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRoles");
            }
        }

        /// <summary>
        /// The route command uses the "RibbonProxy" key, not a route-named one. Both
        /// RibbonRouteLarge and RibbonRouteSmall depend on that key, so replacing the proxy icon
        /// changes them as well.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRouteLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonProxy");
            }
        }

        /// <summary>
        /// Small size of the "RibbonProxy" key, matching RibbonRouteLarge so both sizes of the
        /// route button show one picture.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRouteSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonProxy");
            }
        }

        /// <summary>
        /// Large-only in this file: no small getter passes "RibbonRoyalTS". A caller that needs
        /// both sizes has only this one here.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRoyalTSLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRoyalTS");
            }
        }

        /// <summary>
        /// Requests "RibbonRSS" at large size. It sorts after RibbonRoyalTSLarge because the order
        /// ignores case: "ro" comes before "rs".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRSSLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRSS");
            }
        }

        public static Daldevel.Drawing.Image RibbonRSSSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRSS");
            }
        }

        /// <summary>
        /// RibbonRunLarge, RibbonStartLarge and RibbonStartServiceLarge all return
        /// GetLargeImage("RibbonRun"), so three command names share one large icon. Changing this
        /// key changes only the run button, not the other two.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRunLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRun");
            }
        }

        /// <summary>
        /// One of five medium getters in this file, alongside Share, Stop, Tools and Trash. Each of
        /// those five keys also has a large and a small getter, so each offers all three sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRunMedium
        {
            get
            {
                return ImageResources.GetMediumImage("RibbonRun");
            }
        }

        /// <summary>
        /// Small size of "RibbonRun". RibbonStartSmall and RibbonStartServiceSmall pass the same
        /// key, so the three small buttons look alike.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRunSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRun");
            }
        }

        /// <summary>
        /// Requests "RibbonS3" at large size; the small getter below uses the same literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonS3Large
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonS3");
            }
        }

        public static Daldevel.Drawing.Image RibbonS3Small
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonS3");
            }
        }

        /// <summary>
        /// Requests "RibbonSAP" at large size. Upper-case letters in the key are kept exactly as
        /// written, since the literal is passed on unchanged.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSAPLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSAP");
            }
        }

        public static Daldevel.Drawing.Image RibbonSAPSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSAP");
            }
        }

        /// <summary>
        /// Requests "RibbonSaveAs" at large size. It sorts before RibbonSaveAsTemplateLarge because
        /// "SaveAsL" precedes "SaveAsT" alphabetically.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSaveAsLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSaveAs");
            }
        }

        public static Daldevel.Drawing.Image RibbonSaveAsSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSaveAs");
            }
        }

        /// <summary>
        /// "RibbonSaveAsTemplate" is a separate key from "RibbonSaveAs", so the template variant
        /// can carry its own picture.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSaveAsTemplateLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSaveAsTemplate");
            }
        }

        public static Daldevel.Drawing.Image RibbonSaveAsTemplateSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSaveAsTemplate");
            }
        }

        /// <summary>
        /// Requests "RibbonSave" at large size. It follows the SaveAs getters because "SaveAs"
        /// sorts before "SaveL".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSaveLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSave");
            }
        }

        public static Daldevel.Drawing.Image RibbonSaveSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSave");
            }
        }

        /// <summary>
        /// Requests "RibbonSaveSnapshot" at large size. This key is unrelated to
        /// "RibbonScreenshotRestore", which the restore-snapshot getters use.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSaveSnapshotLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSaveSnapshot");
            }
        }

        public static Daldevel.Drawing.Image RibbonSaveSnapshotSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSaveSnapshot");
            }
        }

        /// <summary>
        /// Requests "RibbonScreenshotClipboard" at large size, the first of the screenshot group in
        /// alphabetical order.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonScreenshotClipboardLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonScreenshotClipboard");
            }
        }

        public static Daldevel.Drawing.Image RibbonScreenshotClipboardSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonScreenshotClipboard");
            }
        }

        /// <summary>
        /// Requests the plain "RibbonScreenshot" key. Its small counterpart is
        /// RibbonScreenshotSmall further down, separated by the Open and Save variants because of
        /// the alphabetical order.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonScreenshotLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonScreenshot");
            }
        }

        /// <summary>
        /// Requests "RibbonScreenshotOpen" at large size; its small sibling follows with the same
        /// literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonScreenshotOpenLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonScreenshotOpen");
            }
        }

        public static Daldevel.Drawing.Image RibbonScreenshotOpenSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonScreenshotOpen");
            }
        }

        /// <summary>
        /// Requests "RibbonScreenshotSave" at large size, a key distinct from "RibbonSaveSnapshot"
        /// and "RibbonSave".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonScreenshotSaveLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonScreenshotSave");
            }
        }

        public static Daldevel.Drawing.Image RibbonScreenshotSaveSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonScreenshotSave");
            }
        }

        /// <summary>
        /// Small size of "RibbonScreenshot". It sits here and not beside RibbonScreenshotLarge
        /// because "ScreenshotSm" sorts after "ScreenshotSa".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonScreenshotSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonScreenshot");
            }
        }

        /// <summary>
        /// Requests "RibbonSearch" at large size; RibbonSearchSmall passes the same key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSearchLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSearch");
            }
        }

        public static Daldevel.Drawing.Image RibbonSearchSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSearch");
            }
        }

        /// <summary>
        /// Requests "RibbonSecurity" at large size. Its small getter comes after the
        /// SecurityProvider pair, since "SecurityP" sorts before "SecurityS".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSecurityLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSecurity");
            }
        }

        /// <summary>
        /// "RibbonSecurityProvider" is its own key, separate from "RibbonSecurity", so the two
        /// security commands can show different icons.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSecurityProviderLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSecurityProvider");
            }
        }

        public static Daldevel.Drawing.Image RibbonSecurityProviderSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSecurityProvider");
            }
        }

        /// <summary>
        /// Small size of "RibbonSecurity", placed after the SecurityProvider getters by
        /// alphabetical order.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSecuritySmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSecurity");
            }
        }

        /// <summary>
        /// Requests "RibbonSelectAll" at large size. The SelectAll, SelectInvert and SelectNone
        /// pairs each use a key equal to the property name without its size word.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSelectAllLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSelectAll");
            }
        }

        public static Daldevel.Drawing.Image RibbonSelectAllSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSelectAll");
            }
        }

        /// <summary>
        /// Requests "RibbonSelectInvert" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSelectInvertLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSelectInvert");
            }
        }

        public static Daldevel.Drawing.Image RibbonSelectInvertSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSelectInvert");
            }
        }

        /// <summary>
        /// Requests "RibbonSelectNone" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSelectNoneLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSelectNone");
            }
        }

        public static Daldevel.Drawing.Image RibbonSelectNoneSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSelectNone");
            }
        }

        /// <summary>
        /// Requests "RibbonSendMessage" at large size; RibbonSendMessageSmall passes the same
        /// literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSendMessageLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSendMessage");
            }
        }

        public static Daldevel.Drawing.Image RibbonSendMessageSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSendMessage");
            }
        }

        /// <summary>
        /// The server-backup command uses the "RibbonBackupHistory" key, so it shares that icon
        /// with any other property that requests the same key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonServerBackupLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonBackupHistory");
            }
        }

        /// <summary>
        /// Small size of "RibbonBackupHistory"; keep this literal equal to the one in
        /// RibbonServerBackupLarge so both sizes match.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonServerBackupSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonBackupHistory");
            }
        }

        /// <summary>
        /// Requests "RibbonServerLog" at large size. "RibbonSharedLog" below is a different key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonServerLogLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonServerLog");
            }
        }

        public static Daldevel.Drawing.Image RibbonServerLogSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonServerLog");
            }
        }

        /// <summary>
        /// Requests "RibbonServices" at large size. It follows the ServerLog pair because "Serve"
        /// sorts before "Servi".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonServicesLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonServices");
            }
        }

        public static Daldevel.Drawing.Image RibbonServicesSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonServices");
            }
        }

        /// <summary>
        /// Requests "RibbonSession" at large size; "RibbonSessionTool" is a separate key with its
        /// own pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSessionLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSession");
            }
        }

        public static Daldevel.Drawing.Image RibbonSessionSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSession");
            }
        }

        /// <summary>
        /// Requests "RibbonSessionTool" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSessionToolLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSessionTool");
            }
        }

        public static Daldevel.Drawing.Image RibbonSessionToolSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSessionTool");
            }
        }

        /// <summary>
        /// The set-as-default command uses the "RibbonSuccess" key rather than a name of its own.
        /// Replacing that resource changes this button too.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSetAsDefaultLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSuccess");
            }
        }

        /// <summary>
        /// Small size of "RibbonSuccess", matching RibbonSetAsDefaultLarge.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSetAsDefaultSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSuccess");
            }
        }

        /// <summary>
        /// Requests "RibbonSFtp" at large size. It sorts after the SetAsDefault getters because
        /// "SE" precedes "SF" when case is ignored.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSFtpLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSFtp");
            }
        }

        public static Daldevel.Drawing.Image RibbonSFtpSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSFtp");
            }
        }

        /// <summary>
        /// Requests "RibbonSharedLog" at large size. It precedes RibbonShareLarge because "Shared"
        /// sorts before "ShareL".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSharedLogLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSharedLog");
            }
        }

        public static Daldevel.Drawing.Image RibbonSharedLogSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSharedLog");
            }
        }

        /// <summary>
        /// One of the five keys with a medium getter: "RibbonShare" is requested at large, medium
        /// and small size by the three properties here.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonShareLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonShare");
            }
        }

        /// <summary>
        /// Passes "RibbonShare" to GetMediumImage; the large and small getters around it pass the
        /// same literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonShareMedium
        {
            get
            {
                return ImageResources.GetMediumImage("RibbonShare");
            }
        }

        public static Daldevel.Drawing.Image RibbonShareSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonShare");
            }
        }

        /// <summary>
        /// Requests "RibbonShortcut" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonShortcutLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonShortcut");
            }
        }

        public static Daldevel.Drawing.Image RibbonShortcutSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonShortcut");
            }
        }

        /// <summary>
        /// Requests "RibbonShutdown" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonShutdownLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonShutdown");
            }
        }

        public static Daldevel.Drawing.Image RibbonShutdownSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonShutdown");
            }
        }

        /// <summary>
        /// Requests "RibbonSkype" at large size; RibbonSkypeSmall passes the same key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSkypeLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSkype");
            }
        }

        public static Daldevel.Drawing.Image RibbonSkypeSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSkype");
            }
        }

        /// <summary>
        /// Requests "RibbonSmartResolution" at large size, a key distinct from "RibbonSmartSizing".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSmartResolutionLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSmartResolution");
            }
        }

        public static Daldevel.Drawing.Image RibbonSmartResolutionSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSmartResolution");
            }
        }

        /// <summary>
        /// Requests "RibbonSmartSizing" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSmartSizingLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSmartSizing");
            }
        }

        public static Daldevel.Drawing.Image RibbonSmartSizingSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSmartSizing");
            }
        }

        /// <summary>
        /// Large-only in this file: no small getter passes "RibbonSms".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSmsLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSms");
            }
        }

        /// <summary>
        /// Requests "RibbonSnap" at large size. It precedes the SNMP pair because "Sna" sorts
        /// before "Snm" when case is ignored.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSnapLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSnap");
            }
        }

        public static Daldevel.Drawing.Image RibbonSnapSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSnap");
            }
        }

        /// <summary>
        /// Requests "RibbonSNMP" at large size, with the upper-case key passed through unchanged.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSNMPLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSNMP");
            }
        }

        public static Daldevel.Drawing.Image RibbonSNMPSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSNMP");
            }
        }

        /// <summary>
        /// Requests "RibbonSort" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSortLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSort");
            }
        }

        public static Daldevel.Drawing.Image RibbonSortSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSort");
            }
        }

        /// <summary>
        /// Requests "RibbonSpiceworks" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSpiceworksLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSpiceworks");
            }
        }

        public static Daldevel.Drawing.Image RibbonSpiceworksSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSpiceworks");
            }
        }

        /// <summary>
        /// Requests "RibbonSQLPermission" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSQLPermissionLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSQLPermission");
            }
        }

        public static Daldevel.Drawing.Image RibbonSQLPermissionSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSQLPermission");
            }
        }

        /// <summary>
        /// Requests "RibbonSSHGenerator" at large size. The SSH getters mix the casings "SSH" and
        /// "Ssh" in both names and keys, and each literal must stay exactly as written here.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSSHGeneratorLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSSHGenerator");
            }
        }

        public static Daldevel.Drawing.Image RibbonSSHGeneratorSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSSHGenerator");
            }
        }

        /// <summary>
        /// Requests "RibbonSsh" at large size. Its small getter, RibbonSshSmall, comes after the
        /// SshShell pair because of the alphabetical order.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSshLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSsh");
            }
        }

        /// <summary>
        /// Requests "RibbonSSHPreserveFormatting" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSSHPreserveFormattingLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSSHPreserveFormatting");
            }
        }

        public static Daldevel.Drawing.Image RibbonSSHPreserveFormattingSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSSHPreserveFormatting");
            }
        }

        /// <summary>
        /// Requests "RibbonSSHSendBreak" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSSHSendBreakLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSSHSendBreak");
            }
        }

        public static Daldevel.Drawing.Image RibbonSSHSendBreakSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSSHSendBreak");
            }
        }

        /// <summary>
        /// "RibbonSshShell" is a separate key from "RibbonSsh", so the shell command can have its
        /// own picture.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSshShellLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSshShell");
            }
        }

        public static Daldevel.Drawing.Image RibbonSshShellSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSshShell");
            }
        }

        /// <summary>
        /// Small size of "RibbonSsh", placed after the SshShell getters since "SshSh" sorts before
        /// "SshSm".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSshSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSsh");
            }
        }

        /// <summary>
        /// The start command reuses the "RibbonRun" key, so RibbonStartLarge returns the same
        /// request as RibbonRunLarge.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStartLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRun");
            }
        }

        /// <summary>
        /// The start-screen command uses the "RibbonWindows" key, not a start-named one; both of
        /// its sizes depend on that key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStartScreenLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonWindows");
            }
        }

        public static Daldevel.Drawing.Image RibbonStartScreenSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonWindows");
            }
        }

        /// <summary>
        /// Also passes "RibbonRun" to GetLargeImage, making it the third large property tied to
        /// that key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStartServiceLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonRun");
            }
        }

        /// <summary>
        /// Small size of "RibbonRun", identical to RibbonRunSmall and RibbonStartSmall.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStartServiceSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRun");
            }
        }

        /// <summary>
        /// Small start icon, again "RibbonRun". No medium start getter exists here, although
        /// RibbonRunMedium asks for the same key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStartSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonRun");
            }
        }

        /// <summary>
        /// Small-only in this file: no large getter passes "RibbonStatistics".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStatisticsSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonStatistics");
            }
        }

        /// <summary>
        /// Requests "RibbonStatusBar" at large size. The StatusBar, StatusEdit and Status pairs use
        /// three distinct keys.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStatusBarLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonStatusBar");
            }
        }

        public static Daldevel.Drawing.Image RibbonStatusBarSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonStatusBar");
            }
        }

        /// <summary>
        /// Requests "RibbonStatusEdit" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStatusEditLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonStatusEdit");
            }
        }

        public static Daldevel.Drawing.Image RibbonStatusEditSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonStatusEdit");
            }
        }

        /// <summary>
        /// Requests the plain "RibbonStatus" key at large size. It follows StatusBar and StatusEdit
        /// by alphabetical order.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStatusLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonStatus");
            }
        }

        public static Daldevel.Drawing.Image RibbonStatusSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonStatus");
            }
        }

        /// <summary>
        /// "RibbonStop" is requested at all three sizes here, and the StopService getters reuse it
        /// at large and small size.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStopLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonStop");
            }
        }

        /// <summary>
        /// Passes "RibbonStop" to GetMediumImage. No medium StopService getter exists, so only the
        /// plain stop command has a medium size.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStopMedium
        {
            get
            {
                return ImageResources.GetMediumImage("RibbonStop");
            }
        }

        /// <summary>
        /// Shares the "RibbonStop" key with RibbonStopLarge; both always request the same icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStopServiceLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonStop");
            }
        }

        /// <summary>
        /// Small size of "RibbonStop" for the stop-service command, the same request as
        /// RibbonStopSmall.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonStopServiceSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonStop");
            }
        }

        public static Daldevel.Drawing.Image RibbonStopSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonStop");
            }
        }

        /// <summary>
        /// Requests "RibbonSubConnection" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSubConnectionLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSubConnection");
            }
        }

        public static Daldevel.Drawing.Image RibbonSubConnectionSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSubConnection");
            }
        }

        /// <summary>
        /// "RibbonSynchronize" and "RibbonSync" are different keys; this pair and the Sync pair are
        /// not interchangeable.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSynchronizeLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSynchronize");
            }
        }

        public static Daldevel.Drawing.Image RibbonSynchronizeSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSynchronize");
            }
        }

        /// <summary>
        /// Requests "RibbonSync" at large size. Its small getter comes after the SyncOffline pair
        /// because of the alphabetical order.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSyncLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSync");
            }
        }

        /// <summary>
        /// Requests "RibbonSyncOffline" at large size, a key separate from "RibbonSync".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSyncOfflineLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonSyncOffline");
            }
        }

        public static Daldevel.Drawing.Image RibbonSyncOfflineSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSyncOffline");
            }
        }

        /// <summary>
        /// Small size of "RibbonSync", placed after the SyncOffline getters.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonSyncSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonSync");
            }
        }

        /// <summary>
        /// Requests "RibbonTabbedEntriesPane" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTabbedEntriesPaneLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTabbedEntriesPane");
            }
        }

        public static Daldevel.Drawing.Image RibbonTabbedEntriesPaneSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTabbedEntriesPane");
            }
        }

        /// <summary>
        /// Requests "RibbonTags" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTagsLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTags");
            }
        }

        public static Daldevel.Drawing.Image RibbonTagsSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTags");
            }
        }

        /// <summary>
        /// Requests "RibbonTaskScheduler" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTaskSchedulerLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTaskScheduler");
            }
        }

        public static Daldevel.Drawing.Image RibbonTaskSchedulerSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTaskScheduler");
            }
        }

        /// <summary>
        /// The template getters use three distinct keys: "RibbonTemplateDefaultType",
        /// "RibbonTemplateGroup" and the plain "RibbonTemplate".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTemplateDefaultTypeLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTemplateDefaultType");
            }
        }

        public static Daldevel.Drawing.Image RibbonTemplateDefaultTypeSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTemplateDefaultType");
            }
        }

        /// <summary>
        /// Requests "RibbonTemplateGroup" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTemplateGroupLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTemplateGroup");
            }
        }

        public static Daldevel.Drawing.Image RibbonTemplateGroupSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTemplateGroup");
            }
        }

        /// <summary>
        /// Requests the plain "RibbonTemplate" key at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTemplateLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTemplate");
            }
        }

        public static Daldevel.Drawing.Image RibbonTemplateSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTemplate");
            }
        }

        /// <summary>
        /// Large-only in this file: no small getter passes "RibbonTemporaryAccess". It sorts after
        /// the Template getters since "Templ" precedes "Tempo".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTemporaryAccessLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTemporaryAccess");
            }
        }

        /// <summary>
        /// Requests "RibbonTerminalPlayback" at large size. The TRP pair below uses the longer key
        /// "RibbonTerminalPlaybackTRP", so the two playback commands stay separate.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTerminalPlaybackLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTerminalPlayback");
            }
        }

        public static Daldevel.Drawing.Image RibbonTerminalPlaybackSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTerminalPlayback");
            }
        }

        /// <summary>
        /// Requests "RibbonTerminalPlaybackTRP" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTerminalPlaybackTRPLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTerminalPlaybackTRP");
            }
        }

        public static Daldevel.Drawing.Image RibbonTerminalPlaybackTRPSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTerminalPlaybackTRP");
            }
        }

        /// <summary>
        /// Requests "RibbonTerminalServices" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTerminalServicesLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTerminalServices");
            }
        }

        public static Daldevel.Drawing.Image RibbonTerminalServicesSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTerminalServices");
            }
        }

        /// <summary>
        /// Requests "RibbonTerminateProcess" at large size. It follows the Terminal getters because
        /// "Terminal" sorts before "Terminat".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTerminateProcessLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTerminateProcess");
            }
        }

        public static Daldevel.Drawing.Image RibbonTerminateProcessSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTerminateProcess");
            }
        }

        /// <summary>
        /// Start of the text-formatting group: fourteen keys from "RibbonTextAlignCenter" to
        /// "RibbonTextUnderline", each requested at large and small size with the key equal to the
        /// property name without its size word.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextAlignCenterLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextAlignCenter");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextAlignCenterSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextAlignCenter");
            }
        }

        /// <summary>
        /// Requests "RibbonTextAlignJustify" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextAlignJustifyLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextAlignJustify");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextAlignJustifySmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextAlignJustify");
            }
        }

        /// <summary>
        /// Requests "RibbonTextAlignLeft" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextAlignLeftLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextAlignLeft");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextAlignLeftSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextAlignLeft");
            }
        }

        /// <summary>
        /// Requests "RibbonTextAlignRight" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextAlignRightLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextAlignRight");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextAlignRightSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextAlignRight");
            }
        }

        /// <summary>
        /// Requests "RibbonTextBold" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextBoldLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextBold");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextBoldSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextBold");
            }
        }

        /// <summary>
        /// Requests "RibbonTextBullets" at large size. "RibbonTextList" further down is a different
        /// key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextBulletsLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextBullets");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextBulletsSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextBullets");
            }
        }

        /// <summary>
        /// Requests "RibbonTextCode" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextCodeLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextCode");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextCodeSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextCode");
            }
        }

        /// <summary>
        /// Requests "RibbonTextH" at large size; the single letter is part of the key and passed
        /// through as written.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextHLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextH");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextHSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextH");
            }
        }

        /// <summary>
        /// Requests "RibbonTextItalic" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextItalicLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextItalic");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextItalicSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextItalic");
            }
        }

        /// <summary>
        /// Requests "RibbonTextLink" at large size. It precedes TextList because "TextLin" sorts
        /// before "TextLis".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextLinkLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextLink");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextLinkSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextLink");
            }
        }

        /// <summary>
        /// Requests "RibbonTextList" at large size, separate from "RibbonTextBullets".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextListLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextList");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextListSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextList");
            }
        }

        /// <summary>
        /// Requests "RibbonTextQuote" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextQuoteLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextQuote");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextQuoteSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextQuote");
            }
        }

        /// <summary>
        /// Requests "RibbonTextSplit" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextSplitLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextSplit");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextSplitSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextSplit");
            }
        }

        /// <summary>
        /// Requests "RibbonTextUnderline" at large size, the last key of the text-formatting group.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTextUnderlineLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTextUnderline");
            }
        }

        public static Daldevel.Drawing.Image RibbonTextUnderlineSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTextUnderline");
            }
        }

        /// <summary>
        /// Requests "RibbonThumbnails" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonThumbnailsLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonThumbnails");
            }
        }

        public static Daldevel.Drawing.Image RibbonThumbnailsSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonThumbnails");
            }
        }

        /// <summary>
        /// Requests "RibbonTodo" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTodoLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTodo");
            }
        }

        public static Daldevel.Drawing.Image RibbonTodoSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTodo");
            }
        }

        /// <summary>
        /// Requests "RibbonToolbarTouchpad" at large size. It precedes the Tools getters because
        /// "Toolb" sorts before "Tools".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonToolbarTouchpadLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonToolbarTouchpad");
            }
        }

        public static Daldevel.Drawing.Image RibbonToolbarTouchpadSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonToolbarTouchpad");
            }
        }

        /// <summary>
        /// "RibbonTools" is one of the five keys offered at large, medium and small size in this
        /// file.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonToolsLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTools");
            }
        }

        /// <summary>
        /// Passes "RibbonTools" to GetMediumImage; the large and small getters around it use the
        /// same literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonToolsMedium
        {
            get
            {
                return ImageResources.GetMediumImage("RibbonTools");
            }
        }

        public static Daldevel.Drawing.Image RibbonToolsSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTools");
            }
        }

        /// <summary>
        /// Requests "RibbonTopPane" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTopPaneLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTopPane");
            }
        }

        public static Daldevel.Drawing.Image RibbonTopPaneSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTopPane");
            }
        }

        /// <summary>
        /// Requests "RibbonTraceRoute" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTraceRouteLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTraceRoute");
            }
        }

        public static Daldevel.Drawing.Image RibbonTraceRouteSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTraceRoute");
            }
        }

        /// <summary>
        /// Requests "RibbonTransferToRepository" at large size. It is a separate key from
        /// "RibbonRepository", which only the small getter at the top of the file uses.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTransferToRepositoryLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTransferToRepository");
            }
        }

        public static Daldevel.Drawing.Image RibbonTransferToRepositorySmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTransferToRepository");
            }
        }

        /// <summary>
        /// Requests "RibbonTranslationManager" at large size; small sibling below.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTranslationManagerLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTranslationManager");
            }
        }

        public static Daldevel.Drawing.Image RibbonTranslationManagerSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTranslationManager");
            }
        }

        /// <summary>
        /// "RibbonTrash" is the last of the five keys with large, medium and small getters in this
        /// file.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTrashLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTrash");
            }
        }

        /// <summary>
        /// Passes "RibbonTrash" to GetMediumImage, keeping the same literal as its large and small
        /// siblings.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTrashMedium
        {
            get
            {
                return ImageResources.GetMediumImage("RibbonTrash");
            }
        }

        public static Daldevel.Drawing.Image RibbonTrashSmall
        {
            get
            {
                return ImageResources.GetSmallImage("RibbonTrash");
            }
        }

        /// <summary>
        /// Large-only in this file: no small getter passes "RibbonTV". It comes last because "TV"
        /// sorts after "Trash" when case is ignored.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonTVLarge
        {
            get
            {
                return ImageResources.GetLargeImage("RibbonTV");
            }
        }
    }
}
