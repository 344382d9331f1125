/*
 * Static `ImageResources` properties supply images for section headers, status indicators, sync
 * states and preference pages. Each resolves through one of two paths: a name-keyed lookup
 * (`GetLargeImage`/`GetSmallImage`) or an SVG glyph tinted by an `ImagePaletteType`
 * (`GetSvgLargeImage`/`GetSvgSmallImage`). Many properties only forward to another property, so
 * several states share one picture, and retargeting the forwarded property changes all of them at
 * once. The nested `ImageInfo` keeps a name and resolves its large and small images on first read,
 * falling back once per size to the no-image glyph. `SvgImageSource` bundles a glyph name, a
 * palette or explicit colour, an effect and a size, and works out the colour from the palette on
 * first read when none was given.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {


        /// <summary>
        /// Maps one string to another in a plain `Dictionary`, so concurrent writers would need
        /// outside locking.
        /// </summary>
        private static readonly Dictionary<string, string> customSvg = new Dictionary<string, string>();

        /// <summary>
        /// Large section image fetched by name. The section properties that follow all pass the
        /// section name without a size suffix and differ only in that name.
        /// </summary>
        public static Image SectionSQLiteLarge
        {
            get
            {
                return GetLargeImage("SectionSQLite");
            }
        }

        public static Image SectionSshLarge
        {
            get
            {
                return GetLargeImage("SectionSsh");
            }
        }

        public static Image SectionSshShellLarge
        {
            get
            {
                return GetLargeImage("SectionSshShell");
            }
        }

        public static Image SectionSshTunnelLarge
        {
            get
            {
                return GetLargeImage("SectionSshTunnel");
            }
        }

        public static Image SectionStartUpLarge
        {
            get
            {
                return GetLargeImage("SectionStartUp");
            }
        }

        public static Image SectionTagsLarge
        {
            get
            {
                return GetLargeImage("SectionTags");
            }
        }

        public static Image SectionTeamViewerLarge
        {
            get
            {
                return GetLargeImage("SectionTeamViewer");
            }
        }

        public static Image SectionTelnetLarge
        {
            get
            {
                return GetLargeImage("SectionTelnet");
            }
        }

        public static Image SectionTemplateGroupLarge
        {
            get
            {
                return GetLargeImage("SectionTemplateGroup");
            }
        }

        /// <summary>
        /// The only fixed section property here with a small variant; it uses the same name as its
        /// large counterpart and only switches the size helper.
        /// </summary>
        public static Image SectionTemplateGroupSmall
        {
            get
            {
                return GetSmallImage("SectionTemplateGroup");
            }
        }

        public static Image SectionTextAlignLeftLarge
        {
            get
            {
                return GetLargeImage("SectionTextAlignLeft");
            }
        }

        public static Image SectionToolboxLarge
        {
            get
            {
                return GetLargeImage("SectionToolbox");
            }
        }

        public static Image SectionToolsLarge
        {
            get
            {
                return GetLargeImage("SectionTools");
            }
        }

        public static Image SectionUserLarge
        {
            get
            {
                return GetLargeImage("SectionUser");
            }
        }

        public static Image SectionVideoLarge
        {
            get
            {
                return GetLargeImage("SectionVideo");
            }
        }

        public static Image SectionVPNLarge
        {
            get
            {
                return GetLargeImage("SectionVPN");
            }
        }

        public static Image SectionWakeOnLanLarge
        {
            get
            {
                return GetLargeImage("SectionWakeOnLan");
            }
        }

        public static Image SectionWebDavLarge
        {
            get
            {
                return GetLargeImage("SectionWebDav");
            }
        }

        public static Image SectionWebLarge
        {
            get
            {
                return GetLargeImage("SectionWeb");
            }
        }

        public static Image SectionXMLLarge
        {
            get
            {
                return GetLargeImage("SectionXML");
            }
        }

        /// <summary>
        /// Unlike the fixed properties, this takes any SVG name and always tints it with the
        /// `Section` palette. For example, `SectionLarge("Ssh")` goes through the SVG path, whereas
        /// `SectionSshLarge` goes through the name-keyed lookup.
        /// </summary>
        public static Image SectionLarge(string svgName)
        {
            return GetSvgLargeImage(svgName, ImagePaletteType.Section);
        }

        /// <summary>
        /// Small counterpart of `SectionLarge`, with the same palette and name handling.
        /// </summary>
        public static Image SectionSmall(string svgName)
        {
            return GetSvgSmallImage(svgName, ImagePaletteType.Section);
        }

        /// <summary>
        /// Forwards to `StatusMissingLarge`, the red Information glyph, which `StatusUnknownLarge`
        /// also returns.
        /// </summary>
        public static Image StatusAddOnMissingLarge
        {
            get
            {
                return StatusMissingLarge;
            }
        }

        public static Image StatusAddOnMissingSmall
        {
            get
            {
                return StatusMissingSmall;
            }
        }

        /// <summary>
        /// The Status glyph stands for six states that differ only by palette: Archived yellow,
        /// Disabled gray, Expired red, Locked orange, Other violet and Warning blue. The colour
        /// alone tells them apart.
        /// </summary>
        public static Image StatusArchivedLarge
        {
            get
            {
                return GetSvgLargeImage("Status", ImagePaletteType.Yellow);
            }
        }

        public static Image StatusArchivedSmall
        {
            get
            {
                return GetSvgSmallImage("Status", ImagePaletteType.Yellow);
            }
        }

        /// <summary>
        /// Forwards to `StatusSuccessLarge`, the green Success glyph, which is also behind
        /// `StatusInstalled` and `SyncAccept`.
        /// </summary>
        public static Image StatusCheckLarge
        {
            get
            {
                return StatusSuccessLarge;
            }
        }

        public static Image StatusCheckSmall
        {
            get
            {
                return StatusSuccessSmall;
            }
        }

        /// <summary>
        /// Green Focus glyph; `StatusVMToolsReadySmall` uses the same glyph and palette, so the two
        /// look identical.
        /// </summary>
        public static Image StatusConnectedLarge
        {
            get
            {
                return GetSvgLargeImage("Focus", ImagePaletteType.Green);
            }
        }

        public static Image StatusConnectedSmall
        {
            get
            {
                return GetSvgSmallImage("Focus", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// Unlike most status images, the default status comes from the name-keyed lookup under
        /// "RibbonStatus" rather than a tinted SVG.
        /// </summary>
        public static Image StatusDefaultLarge
        {
            get
            {
                return GetLargeImage("RibbonStatus");
            }
        }

        public static Image StatusDefaultSmall
        {
            get
            {
                return GetSmallImage("RibbonStatus");
            }
        }

        /// <summary>
        /// Deleted, Fail, sync Reject and `VMToolsNotReady` all return `ErrorLarge` or
        /// `ErrorSmall`, so these states are drawn identically.
        /// </summary>
        public static Image StatusDeletedLarge
        {
            get
            {
                return ErrorLarge;
            }
        }

        public static Image StatusDeletedSmall
        {
            get
            {
                return ErrorSmall;
            }
        }

        public static Image StatusDisabledLarge
        {
            get
            {
                return GetSvgLargeImage("Status", ImagePaletteType.Gray);
            }
        }

        public static Image StatusDisabledSmall
        {
            get
            {
                return GetSvgSmallImage("Status", ImagePaletteType.Gray);
            }
        }

        /// <summary>
        /// Small-only status, drawn with the `BlueDark` palette, which `StatusExternalSmall` also
        /// uses with its own glyph.
        /// </summary>
        public static Image StatusEmbeddedSmall
        {
            get
            {
                return GetSvgSmallImage("Embedded", ImagePaletteType.BlueDark);
            }
        }

        public static Image StatusExpiredLarge
        {
            get
            {
                return GetSvgLargeImage("Status", ImagePaletteType.Red);
            }
        }

        public static Image StatusExpiredSmall
        {
            get
            {
                return GetSvgSmallImage("Status", ImagePaletteType.Red);
            }
        }

        public static Image StatusExternalSmall
        {
            get
            {
                return GetSvgSmallImage("External", ImagePaletteType.BlueDark);
            }
        }

        public static Image StatusFailLarge
        {
            get
            {
                return ErrorLarge;
            }
        }

        public static Image StatusFailSmall
        {
            get
            {
                return ErrorSmall;
            }
        }

        /// <summary>
        /// Same Information glyph as `StatusMissing`, but in the `Section` palette instead of red.
        /// </summary>
        public static Image StatusInformationSmall
        {
            get
            {
                return GetSvgSmallImage("Information", ImagePaletteType.Section);
            }
        }

        public static Image StatusInstalledLarge
        {
            get
            {
                return StatusSuccessLarge;
            }
        }

        public static Image StatusInstalledSmall
        {
            get
            {
                return StatusSuccessSmall;
            }
        }

        /// <summary>
        /// Offline and online share the Web glyph: orange for offline, green for online.
        /// </summary>
        public static Image StatusIsOfflineLarge
        {
            get
            {
                return GetSvgLargeImage("Web", ImagePaletteType.Orange);
            }
        }

        public static Image StatusIsOfflineSmall
        {
            get
            {
                return GetSvgSmallImage("Web", ImagePaletteType.Orange);
            }
        }

        public static Image StatusIsOnlineLarge
        {
            get
            {
                return GetSvgLargeImage("Web", ImagePaletteType.Green);
            }
        }

        public static Image StatusIsOnlineSmall
        {
            get
            {
                return GetSvgSmallImage("Web", ImagePaletteType.Green);
            }
        }

        public static Image StatusLockedLarge
        {
            get
            {
                return GetSvgLargeImage("Status", ImagePaletteType.Orange);
            }
        }

        public static Image StatusLockedSmall
        {
            get
            {
                return GetSvgSmallImage("Status", ImagePaletteType.Orange);
            }
        }

        /// <summary>
        /// A different picture from `StatusLocked`: this is the green Lock glyph, while
        /// `StatusLocked` is the orange Status glyph.
        /// </summary>
        public static Image StatusLockSmall
        {
            get
            {
                return GetSvgSmallImage("Lock", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// Forwarding target of the `StatusAddOnMissing`, `StatusUnknown` and `StatusXenUnknown`
        /// properties, so all of them show this red Information glyph.
        /// </summary>
        public static Image StatusMissingLarge
        {
            get
            {
                return GetSvgLargeImage("Information", ImagePaletteType.Red);
            }
        }

        public static Image StatusMissingSmall
        {
            get
            {
                return GetSvgSmallImage("Information", ImagePaletteType.Red);
            }
        }

        /// <summary>
        /// New and update labels share the Flag glyph: blue for new, green for update.
        /// </summary>
        public static Image StatusNewLabelLarge
        {
            get
            {
                return GetSvgLargeImage("Flag", ImagePaletteType.Blue);
            }
        }

        public static Image StatusNewLabelSmall
        {
            get
            {
                return GetSvgSmallImage("Flag", ImagePaletteType.Blue);
            }
        }

        /// <summary>
        /// Red Notification glyph, available only in the small size.
        /// </summary>
        public static Image StatusNotificationSmall
        {
            get
            {
                return GetSvgSmallImage("Notification", ImagePaletteType.Red);
            }
        }

        public static Image StatusOtherLarge
        {
            get
            {
                return GetSvgLargeImage("Status", ImagePaletteType.Violet);
            }
        }

        public static Image StatusOtherSmall
        {
            get
            {
                return GetSvgSmallImage("Status", ImagePaletteType.Violet);
            }
        }

        public static Image StatusOutOfDateSmall
        {
            get
            {
                return GetSvgSmallImage("OutOfDate", ImagePaletteType.Orange);
            }
        }

        /// <summary>
        /// Gray Pause glyph. The gray palette is also used by the Disabled state, but with the
        /// Status glyph.
        /// </summary>
        public static Image StatusPausedLarge
        {
            get
            {
                return GetSvgLargeImage("Pause", ImagePaletteType.Gray);
            }
        }

        public static Image StatusPausedSmall
        {
            get
            {
                return GetSvgSmallImage("Pause", ImagePaletteType.Gray);
            }
        }

        /// <summary>
        /// Green Success glyph, the forwarding target of the Check, Installed and `SyncAccept`
        /// properties.
        /// </summary>
        public static Image StatusSuccessLarge
        {
            get
            {
                return GetSvgLargeImage("Success", ImagePaletteType.Green);
            }
        }

        public static Image StatusSuccessSmall
        {
            get
            {
                return GetSvgSmallImage("Success", ImagePaletteType.Green);
            }
        }

        public static Image StatusUnknownLarge
        {
            get
            {
                return StatusMissingLarge;
            }
        }

        public static Image StatusUnknownSmall
        {
            get
            {
                return StatusMissingSmall;
            }
        }

        public static Image StatusUpdateLabelLarge
        {
            get
            {
                return GetSvgLargeImage("Flag", ImagePaletteType.Green);
            }
        }

        public static Image StatusUpdateLabelSmall
        {
            get
            {
                return GetSvgSmallImage("Flag", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// Host and virtual-machine statuses use the same `VirtualMachineHost` glyph in the
        /// `Section` palette, so they cannot be told apart visually.
        /// </summary>
        public static Image StatusVirtualMachineHostSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachineHost", ImagePaletteType.Section);
            }
        }

        public static Image StatusVirtualMachineLarge
        {
            get
            {
                return GetSvgLargeImage("VirtualMachineHost", ImagePaletteType.Section);
            }
        }

        public static Image StatusVirtualMachineSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachineHost", ImagePaletteType.Section);
            }
        }

        public static Image StatusVMToolsNotReadySmall
        {
            get
            {
                return ErrorSmall;
            }
        }

        /// <summary>
        /// Orange Warning SVG, which is a separate lookup from the `WarningSmall` image that
        /// `SyncConflictSmall` returns.
        /// </summary>
        public static Image StatusVMToolsOutOfDateSmall
        {
            get
            {
                return GetSvgSmallImage("Warning", ImagePaletteType.Orange);
            }
        }

        public static Image StatusVMToolsReadySmall
        {
            get
            {
                return GetSvgSmallImage("Focus", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// VMware and Xen states share glyphs: powered-on and Xen running both use
        /// `VirtualMachineRunning`, and suspended and Xen paused both use `VirtualMachinePaused`.
        /// </summary>
        public static Image StatusVMwarePoweredOnSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachineRunning", ImagePaletteType.Section);
            }
        }

        public static Image StatusVMwareStuckSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachineStuck", ImagePaletteType.Section);
            }
        }

        public static Image StatusVMwareSuspendedSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachinePaused", ImagePaletteType.Section);
            }
        }

        /// <summary>
        /// Uses the Workstation glyph rather than one of the `VirtualMachine*` glyphs used by the
        /// other VMware states.
        /// </summary>
        public static Image StatusVMwareVirtualMachineSmall
        {
            get
            {
                return GetSvgSmallImage("Workstation", ImagePaletteType.Section);
            }
        }

        public static Image StatusWarningLarge
        {
            get
            {
                return GetSvgLargeImage("Status", ImagePaletteType.Blue);
            }
        }

        public static Image StatusWarningSmall
        {
            get
            {
                return GetSvgSmallImage("Status", ImagePaletteType.Blue);
            }
        }

        public static Image StatusXenPausedSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachinePaused", ImagePaletteType.Section);
            }
        }

        public static Image StatusXenRunningSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachineRunning", ImagePaletteType.Section);
            }
        }

        /// <summary>
        /// Xen stopped has its own `VirtualMachineStopped` glyph; none of the VMware properties
        /// here uses it.
        /// </summary>
        public static Image StatusXenStoppedSmall
        {
            get
            {
                return GetSvgSmallImage("VirtualMachineStopped", ImagePaletteType.Section);
            }
        }

        public static Image StatusXenUnknownSmall
        {
            get
            {
                return StatusMissingSmall;
            }
        }

        /// <summary>
        /// Sync accept, reject and conflict reuse the general success, error and warning images
        /// rather than sync-specific ones.
        /// </summary>
        public static Image SyncAcceptSmall
        {
            get
            {

                return StatusSuccessSmall;
            }
        }

        public static Image SyncConflictSmall
        {
            get
            {
                return WarningSmall;
            }
        }

        public static Image SyncConflictLarge
        {
            get
            {
                return WarningLarge;
            }
        }

        public static Image SyncRejectLarge
        {
            get
            {
                return ErrorLarge;
            }
        }

        public static Image SyncAcceptLarge
        {
            get
            {

                return StatusSuccessLarge;
            }
        }

        /// <summary>
        /// The Ec2 sync and generic sync properties both return the `SessionSync` image through the
        /// two helpers below.
        /// </summary>
        public static Image SyncEc2Large
        {
            get
            {
                return GetSvgSyncImageLarge();
            }
        }

        public static Image SyncEc2Small
        {
            get
            {
                return GetSvgSyncImageSmall();
            }
        }

        public static Image SyncRejectSmall
        {
            get
            {
                return ErrorSmall;
            }
        }

        public static Image SyncSyncLarge
        {
            get
            {
                return GetSvgSyncImageLarge();
            }
        }

        public static Image SyncSyncSmall
        {
            get
            {
                return GetSvgSyncImageSmall();
            }
        }

        /// <summary>
        /// Calls the name-keyed `GetLargeImage`, not the SVG path. Both sync properties route here,
        /// so the `SessionSync` name is written once per size.
        /// </summary>
        private static Image GetSvgSyncImageLarge()
        {
            return GetLargeImage("SessionSync");
        }


        private static Image GetSvgSyncImageSmall()
        {
            return GetSmallImage("SessionSync");
        }

        /// <summary>
        /// The account preferences page asks for the "PreferencesUser" name, so its key differs
        /// from the property name, unlike the other preference properties.
        /// </summary>
        public static Image PreferencesDaldevelAccountLarge
        {
            get
            {
                return GetLargeImage("PreferencesUser");
            }
        }

        public static Image PreferencesExtensionManagerLarge
        {
            get
            {
                return GetLargeImage("PreferencesExtensionManager");
            }
        }

        public static Image PreferencesGeneralSettingsLarge
        {
            get
            {
                return GetLargeImage("PreferencesGeneralSettings");
            }
        }

        public static Image PreferencesRootLarge
        {
            get
            {
                return GetLargeImage("PreferencesRoot");
            }
        }

        public static Image PreferencesSecurityLarge
        {
            get
            {
                return GetLargeImage("PreferencesSecurity");
            }
        }

        public static Image PreferencesToolboxLarge
        {
            get
            {
                return GetLargeImage("PreferencesToolbox");
            }
        }

        public static Image PreferencesToolsLarge
        {
            get
            {
                return GetLargeImage("PreferencesTools");
            }
        }

        public static Image PreferencesUserInterfaceLarge
        {
            get
            {
                return GetLargeImage("PreferencesUserInterface");
            }
        }

        /// <summary>
        /// Name-keyed registry of `ImageInfo` entries. An entry's constructor only stores its name,
        /// so adding one loads no image until its properties are read.
        /// </summary>
        private static readonly Dictionary<string, ImageInfo> images = new();
        /// <summary>
        /// Keyed store of `Image` objects, separate from `images`, which holds `ImageInfo` wrappers
        /// rather than images.
        /// </summary>
        private static readonly Dictionary<string, Image> svgImages = new Dictionary<string, Image>();

        /// <summary>
        /// `ConcurrentDictionary`, like the cache below, so both can be read and filled from
        /// several threads without the external locking the plain `Dictionary` fields would need.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> svgManifestRawCache = new ConcurrentDictionary<string, string>();

        private static readonly ConcurrentDictionary<string, string> svgRawCache = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Holds one image name and resolves its large and small variants on demand. Each size has
        /// its own cache field and fallback flag, so the two sizes resolve independently.
        /// </summary>
        public class ImageInfo
        {
            public ImageInfo(string name)
            {
                this.Name = name;
            }

            /// <summary>
            /// On first read, looks up `Name` plus "Large"; for example, name "SectionSsh" looks up
            /// "SectionSshLarge". If that gives null, it uses the no-image fallback and stores the
            /// result, so later reads skip both lookups.
            /// </summary>
            public Image LargeImage
            {
                get
                {
                    // The null check is the only cache guard. A null result is not remembered, so
                    // the next read calls `GetImageNamed` again and then gets null from the spent
                    // fallback.
                    if (largeImage == null) {
                        largeImage = ImageResources.GetImageNamed(Name + "Large") ?? GetInternalNoImageLarge();
                    }

                    return largeImage;
                }
            }

            /// <summary>
            /// Private setter: the name is fixed after construction, so cached images always belong
            /// to the name they were looked up with.
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// Mirrors `LargeImage` with the "Small" suffix, its own cache field and its own
            /// fallback flag.
            /// </summary>
            public Image SmallImage
            {
                get
                {
                    if (smallImage == null) {
                        smallImage = ImageResources.GetImageNamed(Name + "Small") ?? GetInternalNoImageSmall();
                    }

                    return smallImage;
                }
            }

            /// <summary>
            /// Null means not yet resolved, or resolved to nothing on every path.
            /// </summary>
            private Image largeImage { get; set; } = null;

            private Image smallImage { get; set; } = null;

            /// <summary>
            /// Used by the large fallback: once it has run, it returns null for this instance.
            /// </summary>
            private bool isLargeInitialized { get; set; } = false;

            /// <summary>
            /// Small-size counterpart of `isLargeInitialized`. The two flags are independent, so
            /// using up the large fallback does not affect the small one.
            /// </summary>
            private bool isSmallInitialized { get; set; } = false;

            /// <summary>
            /// Supplies the no-image glyph as the large fallback and passes this instance to
            /// `GetLargeImage` along with the `NoImage` name.
            /// </summary>
            private Image GetInternalNoImageLarge()
            {
                if (isLargeInitialized)
                {
                    return null;
                }

                // The flag is set before the call, so any call here while `GetLargeImage` is still
                // running, or at any later time, returns null instead of requesting the glyph
                // again.
                isLargeInitialized = true;

                // Whatever this returns, including null, becomes the value `LargeImage` caches.
                return ImageResources.GetLargeImage(SvgNames.NoImage, this);
            }

            /// <summary>
            /// Same once-only rule as the large fallback, using its own flag.
            /// </summary>
            private Image GetInternalNoImageSmall()
            {
                if (isSmallInitialized)
                {
                    return null;
                }

                // Set before requesting rather than after, so the request is made at most once per
                // instance even if it leads back here before returning.
                isSmallInitialized = true;

                return ImageResources.GetSmallImage(SvgNames.NoImage, this);
            }
        }
    }
    /// <summary>
    /// Describes one SVG rendering request: glyph name, colour source (palette or explicit colour),
    /// effect and size. All setters are private, so the values are fixed at construction.
    /// </summary>
    public class SvgImageSource
    {
        /// <summary>
        /// Stays null after the palette constructor until `Color` is first read.
        /// </summary>
        private Color color;

        /// <summary>
        /// Palette constructor: leaves the colour unset, so the `Color` getter derives it from
        /// `ImagePaletteType` later.
        /// </summary>
        public SvgImageSource(string svgName, ImagePaletteType imagePaletteType, ImageEffect effect, int originalSize)
        {
            this.SvgName = svgName;
            this.ImagePaletteType = imagePaletteType;
            this.OriginalSize = originalSize;
            this.Effect = effect;
        }

        /// <summary>
        /// Explicit-colour constructor: stores the colour and sets the palette to `None`, so the
        /// getter returns the given colour without a palette lookup, provided it is not null.
        /// </summary>
        public SvgImageSource(string svgName, Color color, ImageEffect effect, int originalSize)
        {
            this.SvgName = svgName;
            this.Color = color;
            this.ImagePaletteType = ImagePaletteType.None;
            this.OriginalSize = originalSize;
            this.Effect = effect;
        }

        /// <summary>
        /// Returns the stored colour if there is one. Otherwise it asks `ImagePaletteManager` for
        /// the palette colour and keeps it, so the lookup runs once per instance as long as it
        /// returns non-null.
        /// </summary>
        public Color Color
        {
            get
            {
                if (color == null)
                {
                    color = ImagePaletteManager.GetPaletteColorAsColor(ImagePaletteType);
                }
                return color;
            }
            private set
            {
                color = value;
            }
        }
        /// <summary>
        /// `None` when built with an explicit colour; otherwise the palette that `Color` is derived
        /// from.
        /// </summary>
        public ImagePaletteType ImagePaletteType { get; private set; }
        public ImageEffect Effect { get; private set; }
        /// <summary>
        /// Stored as given; this class does not check its range.
        /// </summary>
        public int OriginalSize { get; private set; }
        public string SvgName { get; private set; }
    }
}
