/*
 * Keeps a static image cache for connection entries: two parallel lists of small and large images,
 * indexed through a dictionary of upper-cased keys and copied into GTK image lists, so that a
 * position in a GTK list is the same number as a cached index. LoadConnectionImages clears
 * everything and then adds, in order, four built-in pairs at indexes 0–7, one pair per type
 * descriptor and subtype, and finally the custom images of the given entries. The GetImageIndex
 * overloads rebuild the same keys to read indexes back, and a miss gives the not-found index.
 * GetLargeImage and GetSmallImage resolve real images by precedence, using per-category
 * GetDefault…Image and GetDefaultSvgName overloads that ask a descriptor manager or service and
 * fall back to a fixed resource. The code also fetches website favicons over HTTP into a
 * lock-guarded cache and loads shell icons by file extension. Index lookups depend on a prior
 * LoadConnectionImages, and the AddHoc path extends that load without clearing it.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Daldevel.RemoteDesktopManager.Business;
using Drawing = Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Svg;
using Daldevel.Utils;
using Gdk;
using AddOnInfo = RemoteDesktopManager.AddOn.AddOnInfo;
using HtmlAgilityPack;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageManager
    {
        /// <summary>
        /// Implements ISvgConverterService. Conversion goes to
        /// ImageHelper.CreateImageFromSVGContent, and effects pass the image through ApplyRoundGlow
        /// or straight back.
        /// </summary>
        public class SvgConverterService : ISvgConverterService
        {

            /// <summary>
            /// Only RoundGlow is handled, and ApplyRoundGlow returns the image unchanged. Every
            /// other effect also returns the input.
            /// </summary>
            public Drawing.Image ApplyEffect(Drawing.Image image, Drawing.Color palette, ImageEffect effect)
            {
                // Plain enum comparison. Any other value, including a number outside the enum,
                // reaches the final return with the same object.
                if (effect == ImageEffect.RoundGlow)
                {
                    // The palette is handed on, and the caller receives whatever ApplyRoundGlow
                    // returns, which here is the same reference it passed in.
                    return ApplyRoundGlow(image, palette);
                }

                return image;
            }

            /// <summary>
            /// The name argument is not used, and conversion depends only on the SVG text and size.
            /// </summary>
            public Drawing.Image Convert(string svgText, string name, int size)
            {
                // size is passed on untouched, so any DPI scaling is the caller's job, as
                // GetImage(byte[]) does with DpiManager.ScaleSize before it reaches here.
                return ImageHelper.CreateImageFromSVGContent(svgText, size);
            }

            /// <summary>
            /// Private helper reached only from ApplyEffect. It takes the image and palette and
            /// returns the image reference it was given.
            /// </summary>
            private static Drawing.Image ApplyRoundGlow(Drawing.Image image, Drawing.Color palette)
            {
                return image;
            }
        }
        /// <summary>
        /// Fixed indexes of the four built-in pairs that LoadConnectionImages adds first. Each even
        /// number is the normal image and the next odd number is its selected copy.
        /// </summary>
        public const int GroupImageIndex = 0;
        /// <summary>
        /// GroupRoot is the fourth built-in pair added by LoadConnectionImages, so its unselected
        /// entry lands at 6, after Group (0), Running (2) and NotFound (4).
        /// </summary>
        public const int GroupRootImageIndex = 6;
        /// <summary>
        /// GetImageIndexFromCache returns this for an unknown unselected key, so callers test
        /// against it (and 5) to spot a miss. The image stored here is the SessionAddOn icon.
        /// </summary>
        public const int NotFoundImageIndex = 4;
        /// <summary>
        /// Running uses the StatusConnected images and is the second pair added, hence 2 for normal
        /// and 3 for selected.
        /// </summary>
        public const int RunningImageIndex = 2;
        /// <summary>
        /// Selected Group copy, made by Copy() in AddImageInCache right after the normal Group
        /// entry.
        /// </summary>
        public const int SelectedGroupImageIndex = 1;
        public const int SelectedGroupRootImageIndex = 7;
        /// <summary>
        /// The selected miss value. A lookup that appended "-selected" and found nothing returns
        /// this instead of 4.
        /// </summary>
        public const int SelectedNotFoundImageIndex = 5;
        public const int SelectedRunningImageIndex = 3;
        /// <summary>
        /// Prefixes keep keys of different type families apart inside the single cachedImageKeys
        /// dictionary. For example, a session-tool type and a credential type with the same enum
        /// name give "SESSIONTOOL_X" and "CREDENTIALRESOLVER_X".
        /// </summary>
        private const string ApplicationToolKeyPrefix = "ApplicationTool_";
        private const string ContactKeyPrefix = "Contact_";
        private const string CredentialResolverKeyPrefix = "CredentialResolver_";
        private const string DataEntryKeyPrefix = "DataEntry_";
        private const string DocumentKeyPrefix = "Doc_";
        /// <summary>
        /// The leading underscore keeps the built-in Group key "_GROUP" apart from the plain
        /// "GROUP" key that the ConnectionType descriptor loop writes if Group has a descriptor,
        /// and from "GROUP_…" keys that use GroupKeyPrefix.
        /// </summary>
        private const string GroupImageKey = "_Group";
        private const string GroupKeyPrefix = "Group_";
        /// <summary>
        /// Built-in keys are used only in the first four AddImageInCache calls. The index
        /// constants, not these strings, are how callers reach those slots.
        /// </summary>
        private const string GroupRootImageKey = "_GroupRoot";
        private const string NotFoundImageKey = "_NotFound";
        private const string RunningImageKey = "_Running";
        /// <summary>
        /// SessionTool keys are built the same way in LoadConnectionImages, LoadConnectionSubTypes
        /// and GetImageIndex(SessionToolConnectionType…), so a change here must hold for all three.
        /// </summary>
        private const string SessionToolKeyPrefix = "SessionTool_";
        private const string SyncKeyPrefix = "Sync_";
        /// <summary>
        /// VPN keys come from the VPN descriptor's Application and optional ApplicationSubType, for
        /// example "VPN_X" or "VPN_X-y".
        /// </summary>
        private const string VPNKeyPrefix = "VPN_";
        /// <summary>
        /// One slot per unselected cache entry, always null. It is passed with the image arrays to
        /// ImageList.AddRange.
        /// </summary>
        private static readonly List<Func<Drawing.Image, Drawing.Image>> cachedImageDeferredActions = new List<Func<Drawing.Image, Drawing.Image>>();
        /// <summary>
        /// Maps an upper-cased key to a position in cachedSmallImages and cachedLargeImages.
        /// Selected entries use the same key with "-SELECTED" appended.
        /// </summary>
        private static readonly Dictionary<string, int> cachedImageKeys = new Dictionary<string, int>();
        /// <summary>
        /// Holds the same number of items as cachedSmallImages: every add in this code appends to
        /// both lists together, and Clear empties both.
        /// </summary>
        private static readonly List<Drawing.Image> cachedLargeImages = new List<Drawing.Image>();

        /// <summary>
        /// A position in this list is the value stored in cachedImageKeys and returned by the
        /// GetImageIndex overloads. GetSmallImage(int) reads it back.
        /// </summary>
        private static readonly List<Drawing.Image> cachedSmallImages = new List<Drawing.Image>();

        /// <summary>
        /// Resolved once, while the static fields of ImageManager are initialised, which C# does
        /// before the static constructor body runs.
        /// </summary>
        private static readonly IBaseConnectionTypeService<ConnectionType, ConnectionTypeDescriptor> connectionTypeService = ServiceContainer.Resolve<IBaseConnectionTypeService<ConnectionType, ConnectionTypeDescriptor>>();

        /// <summary>
        /// Used by the DataEntry image overloads and by LoadConnectionImages(Connection[]). The
        /// SVG-name overloads and the parameterless LoadConnectionImages read
        /// DataEntryConnectionTypeManager instead.
        /// </summary>
        private static readonly IBaseConnectionTypeService<DataEntryConnectionType, DataEntryConnectionTypeDescriptor> dataEntryConnectionTypeService = ServiceContainer.Resolve<IBaseConnectionTypeService<DataEntryConnectionType, DataEntryConnectionTypeDescriptor>>();

        /// <summary>
        /// Favicons cached by scheme and authority. Access goes through lock(faviconList) because
        /// favicons may be fetched off the UI thread.
        /// </summary>
        private static readonly Dictionary<string, Drawing.Image> faviconList = new Dictionary<string, Drawing.Image>();
        
        /// <summary>
        /// Serves the GroupConnectionType image overloads and the array LoadConnectionImages.
        /// GetDefaultSvgName(GroupConnectionType…) and the parameterless load go through
        /// GroupConnectionTypeManager.
        /// </summary>
        private static readonly IBaseConnectionTypeService<GroupConnectionType, GroupConnectionTypeDescriptor> groupEntryConnectionTypeService = ServiceContainer.Resolve<IBaseConnectionTypeService<GroupConnectionType, GroupConnectionTypeDescriptor>>();
        /// <summary>
        /// Runs after the field initialisers, so the three services above are already resolved. It
        /// copies the group folder images from ImageResources and creates all four image lists
        /// empty. Nothing is cached until LoadConnectionImages is called.
        /// </summary>
        static ImageManager()
        {
            GroupSmall = ImageResources.GroupFolderSmall;
            GroupLarge = ImageResources.GroupFolderLarge;
            // LargeImageList and SmallImageList receive the cache contents. The two Shell lists
            // are filled only by GetShellImageIndex.
            LargeImageList = new Core.Graphics.ImageList();
            SmallImageList = new Core.Graphics.ImageList();
            ShellLargeImageList = new Core.Graphics.ImageList();
            ShellSmallImageList = new Core.Graphics.ImageList();

        }
        /// <summary>
        /// The data source setting has three states. True or False is used directly, and Empty
        /// defers to AllowCustomImageDefaultValue. For example, an explicit False gives false even
        /// when the default value is true.
        /// </summary>
        public static bool AllowCustomImage
        {
            get
            {
                // Empty means no explicit setting, so the data source default applies.
                if (ConnectionManager.DataSource.AllowCustomImage == DefaultBoolean.Empty)
                {
                    return ConnectionManager.DataSource.AllowCustomImageDefaultValue;
                }
                else
                {
                    // Reached for every non-Empty value, so only True gives true and any other
                    // value gives false.
                    return ConnectionManager.DataSource.AllowCustomImage == DefaultBoolean.True;
                }
            }
        }
        /// <summary>
        /// Read from ApplicationManager.Descriptor on every get, so changes to the descriptor show
        /// up without any reload here.
        /// </summary>
        public static Drawing.Image ApplicationLarge
        {
            get { return ApplicationManager.Descriptor.ApplicationLarge; }
        }
        public static Drawing.Image ApplicationSmall
        {
            get { return ApplicationManager.Descriptor.ApplicationSmall; }
        }
        public static Drawing.Image DashboardApplicationLarge
        {
            get { return ApplicationManager.Descriptor.DashboardApplicationLarge; }
        }
        /// <summary>
        /// GroupLarge and GroupSmall fill built-in slots 0 and 1. They are also the fallback when a
        /// Group connection or an unmatched GroupConnectionType needs a default image.
        /// </summary>
        public static Drawing.Image GroupLarge { get; private set; }
        public static Drawing.Image GroupSmall { get; private set; }
        /// <summary>
        /// Positions in LargeImageList and SmallImageList match cachedLargeImages and
        /// cachedSmallImages one for one, because both are filled only from those lists or right
        /// after appending to them.
        /// </summary>
        public static Core.Graphics.ImageList LargeImageList { get; private set; }
        public static Core.Graphics.ImageList ShellLargeImageList { get; private set; }
        public static Core.Graphics.ImageList ShellSmallImageList { get; private set; }
        public static Core.Graphics.ImageList SmallImageList { get; private set; }

        /// <summary>
        /// Add-on images are added to the cache and to the GTK lists the first time they are
        /// needed. The key is upper-cased, for example "SESSIONADDON-&lt;GUID&gt;-SELECTED".
        /// </summary>
        public static int GetAddOnImageIndex(string connectionSubType, bool selected)
        {
            // With no subtype there is nothing to parse as a GUID, so the not-found index is
            // returned without touching the cache or AddOnManager.
            if (string.IsNullOrEmpty(connectionSubType))
            {
                return selected ? SelectedNotFoundImageIndex : NotFoundImageIndex;
            }

            // The key has the same shape the ConnectionType descriptor loop writes through
            // LoadConnectionSubTypes ("SessionAddOn-" plus subtype). If a descriptor already
            // cached that subtype, the cache check below returns its index and the add-on image is
            // not loaded.
            var key = ConnectionType.SessionAddOn.ToString() + "-" + connectionSubType;

            if (selected)
            {
                // The lower-case suffix becomes "-SELECTED" after ToUpper, which matches the
                // selected keys that AddImageInCache writes.
                key += "-selected";
            }

            key = key.ToUpper();

            // A hit returns at once, so each add-on key is loaded into the lists at most once
            // until Clear runs again.
            if (cachedImageKeys.ContainsKey(key))
            {
                return (cachedImageKeys[key]);
            }

            // connectionSubType must be a GUID string here. Any other non-empty text makes new
            // Guid throw.
            var addOnInfo = AddOnManager.GetAddOnInfo(new Guid(connectionSubType));

            // Both sizes must exist. Otherwise nothing is cached, so a later call for the same
            // add-on repeats the lookup and again gets the not-found index.
            if (addOnInfo == null || addOnInfo.ImageLarge == null || addOnInfo.ImageSmall == null)
            {
                return selected ? SelectedNotFoundImageIndex : NotFoundImageIndex;
            }

            Drawing.Image largeImage;
            Drawing.Image smallImage;

            if (selected)
            {
                // Selected entries get their own copies so that they are separate objects from the
                // unselected pair.
                largeImage = addOnInfo.ImageLarge.Copy();
                smallImage = addOnInfo.ImageSmall.Copy();
            }
            else
            {
                // Unselected entries share the add-on's own image objects.
                largeImage = addOnInfo.ImageLarge;
                smallImage = addOnInfo.ImageSmall;
            }

            // AddImageInCache can skip the pair. The cachedImageKeys[key] read below then relies
            // on the images being non-null, which was checked above.
            AddImageInCache(smallImage, largeImage, key);
            // These are appended here because AddImageInCache only fills the backing lists, and
            // the GTK list positions must match the new index.
            SmallImageList.Images.Add(smallImage);
            LargeImageList.Images.Add(largeImage);

            // The index is the last position of cachedSmallImages just after the append. For
            // example, with 40 entries cached, the new pair gets 40. A selected request already
            // has "-SELECTED" in its key and leaves addSelected false, so exactly one pair is
            // stored under that key.
            return (cachedImageKeys[key]);
        }

        /// <summary>
        /// Decodes the bytes as UTF-8. In this code, GetImage and GetImageFromImageBytes call it
        /// only after IsSvgBytes has seen more than 10 bytes starting with '&lt;'.
        /// </summary>
        public static Drawing.Image ConvertSvgToImage(byte[] svgImageRaw, int size)
        {
            return ConvertSvgToImage(Encoding.UTF8.GetString(svgImageRaw), size);
        }

        public static Drawing.Image ConvertSvgToImage(string svgImageRaw, int size)
        {
            if (string.IsNullOrEmpty(svgImageRaw))
            {
                return null;
            }

            // A new GUID is passed as the name every call. Empty or null text returns null without
            // converting.
            return ImageResources.SvgConverterService.Convert(svgImageRaw, Guid.NewGuid().ToString(), size);
        }

        /// <summary>
        /// Every "[" and "]" anywhere in the name is removed, not just the outer pair. For example,
        /// "[abc]" becomes "abc". A null or empty name gives null, which makes
        /// GetDefaultColoredImage return null.
        /// </summary>
        public static Drawing.Color GetColorFromImageName(string imageName)
        {
            if (string.IsNullOrEmpty(imageName))
            {
                return null;
            }

            // Brackets are removed so that CustomImageManager.ExtractColor gets only the colour
            // text.
            imageName = imageName.Replace("[", string.Empty);
            imageName = imageName.Replace("]", string.Empty);

            return CustomImageManager.ExtractColor(imageName);
        }

        /// <summary>
        /// Every typed GetDefaultLargeImage and GetDefaultSmallImage overload works in two steps.
        /// It asks the category's manager or service for a descriptor matching type and subtype,
        /// and returns a fixed resource for the category if there is none. The subtype is passed
        /// again to GetLargeImage so the descriptor can pick a subtype-specific image.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(PamConnectionType connectionType, string connectionSubType)
        {
            var descriptor = PamTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.CredentialPAMLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// Contact descriptors come from ContactTypeManager. An unmatched contact type uses
        /// ContactDefaultLarge.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(ContactConnectionType connectionType, string connectionSubType)
        {
            var descriptor = ContactTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.ContactDefaultLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// Uses the same service whose descriptors LoadConnectionImages(Connection[]) caches under
        /// "DataEntry_" keys, so the image here and the cached one come from the same descriptor.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(DataEntryConnectionType connectionType, string connectionSubType)
        {
            var descriptor = dataEntryConnectionTypeService.Find(connectionType, connectionSubType);
            if (descriptor == null)
            {
                return (ImageResources.DataEntryAccountLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// Group returns GroupLarge before any lookup, so a Group descriptor in
        /// connectionTypeService is never asked here. The GroupConnectionType overload is the one
        /// that consults group descriptors.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(ConnectionType connectionType, string connectionSubType)
        {
            if (connectionType == ConnectionType.Group)
            {
                return GroupLarge;
            }

            var descriptor = connectionTypeService.Find(connectionType, connectionSubType);

            // SessionAddOn types without a descriptor use the add-on's own image.
            // connectionSubType must be a GUID string.
            if (descriptor == null && connectionType == ConnectionType.SessionAddOn)
            {
                var addOnInfo = AddOnManager.GetAddOnInfo(new Guid(connectionSubType));
                if(addOnInfo != null && addOnInfo.ImageLarge != null)
                {
                    return addOnInfo.ImageLarge;
                }
                // An unknown add-on, or one without a large image, gets the add-on-missing status
                // icon. The small overload falls back to SessionAddOnSmall instead.
                return (ImageResources.StatusAddOnMissingLarge);
            }

            if (descriptor == null)
            {
                // Among types without a descriptor, Template gets the template group icon and
                // every other type gets the generic session icon.
                return connectionType == ConnectionType.Template ? (ImageResources.RibbonTemplateGroupLarge) : (ImageResources.RibbonSessionLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// Session tools fall back to the macro-script icon when SessionToolTypeManager has no
        /// matching descriptor.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(SessionToolConnectionType connectionType, string connectionSubType)
        {
            var descriptor = SessionToolTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.MacroScriptSessionToolLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        public static Drawing.Image GetDefaultLargeImage(DataEntryConnection dataEntryConnection)
        {
            // Zero types, or several as below, fall back to the Document image.
            if (dataEntryConnection == null || dataEntryConnection.ConnectionTypes.Count == 0)
            {
                return GetDefaultLargeImage(DataEntryConnectionType.Document, string.Empty);
            }

            // If there is more than 1 default large image we just return the standard icon
            if (dataEntryConnection.ConnectionTypes.Count > 1)
            {
                return GetDefaultLargeImage(DataEntryConnectionType.Document, string.Empty);
            }

            // With exactly one type, Find uses that type and its own subtype, but the result is
            // the descriptor's DefaultLargeImage rather than GetLargeImage(subtype), so the
            // subtype affects only which descriptor is found.
            var descriptor = dataEntryConnectionTypeService.Find(dataEntryConnection.ConnectionTypes[0].DataEntryConnectionType, dataEntryConnection.ConnectionTypes[0].SubConnectionType);

            if (descriptor == null)
            {
                return (ImageResources.DataEntryAccountLarge);
            }

            return descriptor.DefaultLargeImage;
        }

        /// <summary>
        /// Credential descriptors come from CredentialTypeManager, with CredentialDefaultLarge as
        /// the fallback.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            var descriptor = CredentialTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.CredentialDefaultLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// Document descriptors come from DocumentTypeManager, with DocumentDefaultLarge as the
        /// fallback.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(DocumentConnectionType connectionType, string connectionSubType)
        {
            var descriptor = DocumentTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.DocumentDefaultLarge);
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// Unlike the ConnectionType overload, this one looks up a group descriptor and uses
        /// GroupLarge only when none matches.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(GroupConnectionType connectionType, string connectionSubType)
        {
            var descriptor = groupEntryConnectionTypeService.Find(connectionType, connectionSubType);
            if (descriptor == null)
            {
                return GroupLarge;
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// The Sync fallback is drawn from the Sync SVG in the default palette, not taken from a
        /// fixed bitmap resource.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(SyncConnectionType connectionType, string connectionSubType, bool checkHdpi = true)
        {
            var descriptor = SyncTypeManager.Find(connectionType, connectionSubType);
            if (descriptor == null)
            {
                return (ImageResources.GetSvgLargeImage(SvgNames.Sync, ImagePaletteType.Default));
            }

            return descriptor.GetLargeImage(connectionSubType);
        }

        /// <summary>
        /// The lookup goes through Kernel.VPNService, while GetDefaultSvgName(VPNApplication…) uses
        /// VPNManager. The descriptor's DefaultLargeImage takes no subtype, so the subtype matters
        /// only to Find.
        /// </summary>
        public static Drawing.Image GetDefaultLargeImage(VPNApplication connectionType, string connectionSubType)
        {
            var descriptor = Kernel.VPNService.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.VPNCustomLarge);
            }

            return descriptor.DefaultLargeImage;
        }

        /// <summary>
        /// Small counterpart of the VPN large overload: the same Kernel.VPNService lookup and
        /// DefaultSmallImage, with VPNCustomSmall when nothing matches.
        /// </summary>
        public static Drawing.Image GetDefaultSmallImage(VPNApplication connectionType, string connectionSubType)
        {
            var descriptor = Kernel.VPNService.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.VPNCustomSmall);
            }

            return descriptor.DefaultSmallImage;
        }

        /// <summary>
        /// PAM descriptors come from PamTypeManager, with the PAM credential icon as the fallback.
        /// </summary>
        public static Drawing.Image GetDefaultSmallImage(PamConnectionType connectionType, string connectionSubType)
        {
            var descriptor = PamTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.CredentialPAMSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        public static Drawing.Image GetDefaultSmallImage(ContactConnectionType connectionType, string connectionSubType)
        {
            var descriptor = ContactTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.ContactDefaultSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        public static Drawing.Image GetDefaultSmallImage(DocumentConnectionType connectionType, string connectionSubType)
        {
            var descriptor = DocumentTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.DocumentDefaultSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        /// <summary>
        /// The fallback GroupSmall is the same image stored at built-in index 0.
        /// </summary>
        public static Drawing.Image GetDefaultSmallImage(GroupConnectionType connectionType, string connectionSubType)
        {
            var descriptor = groupEntryConnectionTypeService.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (GroupSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        /// <summary>
        /// As in the large Sync overload, the fallback is rendered from the Sync SVG with the
        /// default palette.
        /// </summary>
        public static Drawing.Image GetDefaultSmallImage(SyncConnectionType connectionType, string connectionSubType)
        {
            var descriptor = SyncTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.GetSvgSmallImage(SvgNames.Sync, ImagePaletteType.Default));
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        public static Drawing.Image GetDefaultSmallImage(DataEntryConnectionType connectionType, string connectionSubType)
        {
            var descriptor = dataEntryConnectionTypeService.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.DataEntryAccountSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        /// <summary>
        /// Follows the large DataEntry rules: null, zero or several types give the Document
        /// data-entry image, and a single type gives its descriptor's DefaultSmallImage.
        /// </summary>
        public static Drawing.Image GetDefaultSmallImage(DataEntryConnection dataEntryConnection)
        {

            if (dataEntryConnection == null || dataEntryConnection.ConnectionTypes.Count == 0)
            {
                return GetDefaultSmallImage(DataEntryConnectionType.Document, string.Empty);
            }

            // If there is more than 1 default small image we just return the standard icon
            if (dataEntryConnection.ConnectionTypes.Count > 1)
            {
                return GetDefaultSmallImage(DataEntryConnectionType.Document, string.Empty);
            }


            var descriptor = dataEntryConnectionTypeService.Find(dataEntryConnection.ConnectionTypes[0].DataEntryConnectionType, dataEntryConnection.ConnectionTypes[0].SubConnectionType);

            if (descriptor == null)
            {
                return (ImageResources.DataEntryAccountSmall);
            }

            return descriptor.DefaultSmallImage;
        }

        /// <summary>
        /// Mirrors the large ConnectionType overload. Here an add-on without a small image falls
        /// back to SessionAddOnSmall, which is also the image at not-found index 4.
        /// </summary>
        public static Drawing.Image GetDefaultSmallImage(ConnectionType connectionType, string connectionSubType)
        {
            if (connectionType == ConnectionType.Group)
            {
                return GroupSmall;
            }

            var descriptor = connectionTypeService.Find(connectionType, connectionSubType);

            if (descriptor == null && connectionType == ConnectionType.SessionAddOn)
            {
                
                // connectionSubType must parse as a GUID, as in the large overload, because it
                // goes straight into the Guid constructor.
                var addOnInfo = AddOnManager.GetAddOnInfo(new Guid(connectionSubType));

                if (addOnInfo != null && addOnInfo.ImageSmall != null)
                {
                    return addOnInfo.ImageSmall;
                }

                return (ImageResources.SessionAddOnSmall);
            }

            if (descriptor == null)
            {
                // Template and session fallbacks use the ribbon icons at small size.
                return connectionType == ConnectionType.Template ? (ImageResources.RibbonTemplateGroupSmall) : (ImageResources.RibbonSessionSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        public static Drawing.Image GetDefaultSmallImage(SessionToolConnectionType connectionType, string connectionSubType)
        {
            var descriptor = SessionToolTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.MacroScriptSessionToolSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        public static Drawing.Image GetDefaultSmallImage(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            var descriptor = CredentialTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (ImageResources.CredentialDefaultSmall);
            }

            return descriptor.GetSmallImage(connectionSubType);
        }

        /// <summary>
        /// Returns an SVG resource name rather than an image. GetDefaultColoredImage renders that
        /// name in a chosen colour. VPN lookups here use VPNManager.
        /// </summary>
        public static string GetDefaultSvgName(VPNApplication connectionType, string connectionSubType)
        {
            var descriptor = VPNManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.VPN);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// Each SVG-name overload has the same shape as the image overloads: the descriptor's name
        /// for the subtype, or the category's fixed SvgNames entry when there is no descriptor.
        /// </summary>
        public static string GetDefaultSvgName(PamConnectionType connectionType, string connectionSubType)
        {
            var descriptor = PamTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.PAM);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        public static string GetDefaultSvgName(SyncConnectionType connectionType, string connectionSubType)
        {
            var descriptor = SyncTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.Sync);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        public static string GetDefaultSvgName(ContactConnectionType connectionType, string connectionSubType)
        {
            var descriptor = ContactTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.Contact);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        public static string GetDefaultSvgName(DocumentConnectionType connectionType, string connectionSubType)
        {
            var descriptor = DocumentTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.Document);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// Group names come from GroupConnectionTypeManager, with the folder SVG as the fallback.
        /// </summary>
        public static string GetDefaultSvgName(GroupConnectionType connectionType, string connectionSubType)
        {
            var descriptor = GroupConnectionTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.Folder);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// DataEntry names come from DataEntryConnectionTypeManager, with the generic DataEntry SVG
        /// as the fallback.
        /// </summary>
        public static string GetDefaultSvgName(DataEntryConnectionType connectionType, string connectionSubType)
        {
            var descriptor = DataEntryConnectionTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.DataEntry);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// Uses only the first connection type and ignores any others. The subtype is passed in
        /// separately.
        /// </summary>
        public static string GetDefaultSvgName(DataEntryConnection dataEntryConnection, string connectionSubType)
        {
            // Zero types, or a null entry, use the Document data-entry name through the
            // two-argument overload.
            if (dataEntryConnection == null || dataEntryConnection.ConnectionTypes.Count == 0)
            {
                return GetDefaultSvgName(DataEntryConnectionType.Document, string.Empty);
            }

            // Find uses the type's own SubConnectionType, while GetSvgName below gets the caller's
            // connectionSubType, so the two can differ. GetDefaultSvgName(Connection) passes
            // connection.ConnectionSubType.
            var descriptor = DataEntryConnectionTypeManager.Find(dataEntryConnection.ConnectionTypes[0].DataEntryConnectionType,
                dataEntryConnection.ConnectionTypes[0].SubConnectionType);

            if (descriptor == null)
            {
                return (SvgNames.DataEntry);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// Unlike the image overloads, which treat several types as Document, this takes the first
        /// type. It returns the descriptor's SvgName property and no subtype is involved.
        /// </summary>
        public static string GetDefaultSvgName(DataEntryConnection dataEntryConnection)
        {
            if (dataEntryConnection == null || dataEntryConnection.ConnectionTypes.Count == 0)
            {
                return GetDefaultSvgName(DataEntryConnectionType.Document, string.Empty);
            }

            var descriptor = DataEntryConnectionTypeManager.Find(dataEntryConnection.ConnectionTypes[0].DataEntryConnectionType, dataEntryConnection.ConnectionTypes[0].SubConnectionType);

            if (descriptor == null)
            {
                return (SvgNames.DataEntry);
            }

            return descriptor.SvgName;
        }

        /// <summary>
        /// Group returns the folder name before any lookup, as the image overloads do with
        /// GroupLarge.
        /// </summary>
        public static string GetDefaultSvgName(ConnectionType connectionType, string connectionSubType)
        {
            if (connectionType == ConnectionType.Group)
            {
                return SvgNames.Folder;
            }

            var descriptor = ConnectionTypeManager.Find(connectionType, connectionSubType);

            // A SessionAddOn without a descriptor gets the Information SVG. Unlike the image
            // overloads, no AddOnManager lookup happens here.
            if (descriptor == null && connectionType == ConnectionType.SessionAddOn)
            {
                return SvgNames.Information;
            }

            if (descriptor == null)
            {
                return connectionType == ConnectionType.Template ? SvgNames.TemplateGroup : SvgNames.Session;
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// Session tools fall back to the generic SessionTool SVG.
        /// </summary>
        public static string GetDefaultSvgName(SessionToolConnectionType connectionType, string connectionSubType)
        {
            var descriptor = SessionToolTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.SessionTool);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// Credentials fall back to the generic Credentials SVG.
        /// </summary>
        public static string GetDefaultSvgName(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            var descriptor = CredentialTypeManager.Find(connectionType, connectionSubType);

            if (descriptor == null)
            {
                return (SvgNames.Credentials);
            }

            return descriptor.GetSvgName(connectionSubType);
        }

        /// <summary>
        /// connectionMasterSubType is converted to the enum of each category. Other types use the
        /// base overload and ignore it.
        /// </summary>
        public static string GetDefaultSvgName(ConnectionType connectionType, string connectionSubType, string connectionMasterSubType)
        {
            switch (connectionType)
            {
                case ConnectionType.Contact:
                    // Each To… helper turns the master subtype string into that category's enum.
                    // What an unrecognised string becomes is decided by those helpers.
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToContactConnectionType(connectionMasterSubType), connectionSubType);
                case ConnectionType.Credential:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToCredentialResolverConnectionType(connectionMasterSubType), connectionSubType);
                case ConnectionType.VPN:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToVPNApplication(connectionMasterSubType), connectionSubType);
                case ConnectionType.Document:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToDocumentConnectionType(connectionMasterSubType), connectionSubType);
                case ConnectionType.Group:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToGroupConnectionType(connectionMasterSubType), connectionSubType);
                case ConnectionType.Sync:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToSyncConnectionType(connectionMasterSubType), connectionSubType);
                case ConnectionType.SessionTool:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToSessionToolConnectionType(connectionMasterSubType), connectionSubType);
                case ConnectionType.DataEntry:
                    return GetDefaultSvgName(Business.ConnectionBusinessHelper.ToDataEntryConnectionType(connectionMasterSubType), connectionSubType);
                default:
                    // Categories without their own enum, such as PAM, land here and ignore
                    // connectionMasterSubType.
                    return GetDefaultSvgName(connectionType, connectionSubType);
            }
        }

        /// <summary>
        /// Chooses the SVG source from the connection's own detail object for its type. A null
        /// connection gives null.
        /// </summary>
        public static string GetDefaultSvgName(Business.Connection connection)
        {
            if (connection == null)
            {
                return null;
            }

            // A DataEntry whose common type is Software is resolved through its data-entry
            // descriptor, before any switch on the connection type.
            if (connection.DataEntry.CommonConnectionType() == DataEntryConnectionType.Software)
            {
                // Uses the overload that takes the connection's subtype, not the DataEntry's own
                // subtype, when asking the descriptor for its name.
                return GetDefaultSvgName(connection.DataEntry, connection.ConnectionSubType);
            }

            // Most cases read type and subtype from the per-type detail object. The default case
            // uses the connection's own ConnectionType and ConnectionSubType.
            switch (connection.ConnectionType)
            {
                case ConnectionType.Contact:
                    return GetDefaultSvgName(connection.MetaInformation.ContactType, connection.MetaInformation.ConnectionSubType);
                case ConnectionType.Credential:
                    return GetDefaultSvgName(connection.Credentials.CredentialType, connection.Credentials.ConnectionSubType);
                case ConnectionType.VPN:
                    return GetDefaultSvgName(connection.VPN.Application, connection.VPN.ApplicationSubType);
                case ConnectionType.Document:
                    return GetDefaultSvgName(connection.Document.DocumentType, connection.Document.ConnectionSubType);
                case ConnectionType.Group:
                    return GetDefaultSvgName(connection.GroupDetails.GroupType, connection.GroupDetails.ConnectionSubType);
                case ConnectionType.Sync:
                    return GetDefaultSvgName(connection.Sync.SyncType, connection.Sync.ConnectionSubType);
                case ConnectionType.SessionTool:
                    return GetDefaultSvgName(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType);
                case ConnectionType.DataEntry:
                    // A non-Software DataEntry uses the descriptor's SvgName with no subtype.
                    return GetDefaultSvgName(connection.DataEntry);
                case ConnectionType.PAM:
                    return GetDefaultSvgName(connection.PAM.PamType, connection.PAM.ConnectionSubType);
                default:
                    return GetDefaultSvgName(connection.ConnectionType, connection.ConnectionSubType);
            }
        }

        /// <summary>
        /// Returns the cached favicon for the site's scheme and authority, or fetches one. Cache
        /// hits are found by root URL. On any exception the default image is cached for that root,
        /// so later calls do not make network requests again.
        /// </summary>
        public static Drawing.Image GetFavicon(string website, Drawing.Image defaultImage, int timeout = 2000)
        {
            // Declared outside the try so the catch block can use it as the cache key for the
            // default image.
            string rootUrl = string.Empty;

            // Exact, case-sensitive match. "about:blank" is an absolute URI and would otherwise
            // pass TryCreate.
            if(website == "about:blank")
            {
                return defaultImage;
            }

            // Relative or malformed input returns the default with no lookup and no caching.
            if (!Uri.TryCreate(website, UriKind.Absolute, out var url))
            {
                return defaultImage;
            }

            try
            {
                // Avoid error when using Aboutblank
                if (string.IsNullOrEmpty(url.ToString()))
                {
                    return null;
                }

                rootUrl = url.Scheme + "://" + url.Authority;
                rootUrl = HtmlUtils.UrlDecode(rootUrl);

                // Finds both earlier successful fetches and defaults cached after earlier
                // exceptions.
                if (TryGetFavicon(rootUrl, out var favicon))
                {
                    return favicon;
                }

                Drawing.Image image = null;
                // GetFaviconPath gets the full website, not rootUrl, so it can read that page's
                // HTML for link tags when /favicon.ico is absent.
                var faviconFullUrl = GetFaviconPath(website);

                if (!string.IsNullOrEmpty(faviconFullUrl))
                {
                    // InternalGetImage gives defaultImage when the response stream is null. In
                    // that case image is non-null and the default is cached for the root below.
                    image = InternalGetImage(faviconFullUrl, timeout, defaultImage);
                }

                if (image != null)
                {
                    AddToFaviconList(rootUrl, image);
                }

                // A failed fetch is not cached on this path, so the next call tries again.
                return image ?? defaultImage;
            }
            catch (Exception ex)
            {
                // Exceptions thrown by GetFaviconPath's HTTP calls, by WebRequest in
                // InternalGetImage, or by Pixbuf decoding all arrive here.
                LogManager.LogDebug(ex.Message);
                // rootUrl is still empty if the exception happened before it was set, and
                // AddToFaviconList ignores an empty root.
                AddToFaviconList(rootUrl, defaultImage);
                return defaultImage;
            }
        }

        /// <summary>
        /// Thin wrapper over DoGetImage, which handles variable expansion, existence and extension
        /// checks.
        /// </summary>
        public static Drawing.Image GetImage(string fileName, int defaultWidth)
        {
            return DoGetImage(fileName, defaultWidth);
        }

        public static Drawing.Image GetImageByConnectionID(string connectionID)
        {
            // Searches the data source first, then the global vault. If neither has the entry, the
            // application icon is returned.
            var connection = EngineCurrencyManager.DataSourceEngine.FindConnection(connectionID) ?? EngineCurrencyManager.GlobalEngine.FindConnection(connectionID);

            if (connection != null)
            {
                // A found connection goes through the full small-image precedence in
                // GetSmallImage: linked, named, embedded, then the type default.
                return GetSmallImage(connection);
            }

            return ApplicationSmall;
        }

        public static Drawing.Image GetImage(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }

            if (IsSvgBytes(bytes))
            {
                // SVG from raw bytes is drawn at 32 px scaled for the current DPI.
                return ConvertSvgToImage(bytes, DpiManager.ScaleSize(ImageResources.LARGE_SIZE));
            }

            // Non-SVG bytes go straight to the Pixbuf constructor, with no exception handling,
            // unlike GetImageFromImageBytes.
            return new Pixbuf(bytes);
        }

        /// <summary>
        /// The result is PNG-encoded whatever format the image was first loaded from.
        /// </summary>
        public static byte[] GetImageBytes(Drawing.Image image)
        {
            var pixbuf = image.ToPixbuf();
            return pixbuf.SaveToBuffer("png");
        }
        /// <summary>
        /// Tries SVG first. If conversion throws, it falls through to raster decoding. Rasters
        /// larger than size on either side are resized to size×size, and smaller ones are returned
        /// as they are.
        /// </summary>
        public static Drawing.Image GetImageFromImageBytes(byte[] imageBytes, int size)
        {
            // Null and zero-length arrays both return null before any decoding.
            if (ArrayUtils.IsNullOrEmpty(imageBytes))
            {
                return null;
            }

            if (IsSvgBytes(imageBytes))
            {
                try
                {
                    // size is the render size as given, with no DPI scaling, unlike
                    // GetImage(byte[]).
                    return ConvertSvgToImage(Encoding.UTF8.GetString(imageBytes), size);
                }
                catch (Exception e)
                {
                    // Only logged. Control goes on to the raster attempt with the same bytes.
                    LogManager.LogDebug(e);
                }
            }

            Pixbuf bitmapImage;

            try
            {
                using var stream = new MemoryStream(imageBytes);

                // Pixbuf reads the stream while it is open. The using declaration disposes it when
                // the try block ends.
                bitmapImage = new Pixbuf(stream);
            }
            catch
            {
                // Any decode failure gives null. In the load loops a null large or small image
                // makes AddImageInCache skip the entry, so lookups fall back to the type image.
                return null;
            }

            // The resize target is square whatever the aspect ratio. For example, a 64×48 icon
            // with size 32 becomes 32×32, while a 16×16 icon is returned unchanged.
            if (bitmapImage.Width > size || bitmapImage.Height > size)
            {
                return ImageUtils.ResizeImage(bitmapImage, size, size);
            }
            else
            {
                return bitmapImage;
            }
        }

        /// <summary>
        /// Returns a position in SmallImageList and LargeImageList, or -1 for a null connection.
        /// Custom images are looked up by ImageMD5, the key the load loops cache them under.
        /// </summary>
        public static int GetImageIndex(Business.Connection connection, bool selected = false)
        {
            if (connection == null)
            {
                return -1;
            }

            // The same option also stops the load loops from caching entry images, so skipping the
            // lookup here keeps both sides in step.
            if (!OptionManager.Options.DisableCustomImages)
            {
                if (connection.HasImage || !string.IsNullOrEmpty(connection.ImageName))
                {
                    // A selected index is asked for only when the image is named rather than
                    // embedded, because embedded images are cached without a selected copy. The
                    // non-short-circuit & does the same as && here since both operands are bools.
                    var result = GetImageIndexFromCache(connection.ImageMD5, !connection.HasImage & selected);

                    // A miss (4, or 5 when selected) falls through to the type image.
                    if (result != NotFoundImageIndex && result != SelectedNotFoundImageIndex)
                    {
                        return result;
                    }
                }
            }

            // No custom image was found, so the index of the type's default image is used.
            switch (connection.ConnectionType)
            {
                // Each category builds its prefixed key from the detail object and falls back to
                // its category key. SessionAddOn loads the add-on image on demand.
                case ConnectionType.Group:
                    return GetImageIndex(connection.GroupDetails.GroupType, connection.GroupDetails.ConnectionSubType, selected);
                case ConnectionType.Sync:
                    return GetImageIndex(connection.Sync.SyncType, connection.Sync.ConnectionSubType, selected);
                case ConnectionType.Document:
                    return GetImageIndex(connection.Document.DocumentType, connection.Document.ConnectionSubType, selected);
                case ConnectionType.Contact:
                    return GetImageIndex(connection.MetaInformation.ContactType, connection.MetaInformation.ConnectionSubType, selected);
                case ConnectionType.SessionTool:
                    return GetImageIndex(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType, selected);
                case ConnectionType.DataEntry:
                    return GetImageIndex(connection.DataEntry, selected);
                case ConnectionType.Credential:
                    return GetImageIndex(connection.Credentials.CredentialType, connection.Credentials.ConnectionSubType, selected);
                case ConnectionType.VPN:
                    return GetImageIndex(connection.VPN.Application, connection.VPN.ApplicationSubType, selected);
                case ConnectionType.SessionAddOn:
                    return GetAddOnImageIndex(connection.ConnectionSubType, selected);
                default:
                    // All other types use the bare type name key, which the ConnectionType
                    // descriptor loop writes.
                    return GetImageIndex(connection.ConnectionType, connection.ConnectionSubType, selected);
            }
        }

        /// <summary>
        /// Unlike the other typed overloads, there is no second lookup with a bare category key: a
        /// miss returns 4 or 5 directly.
        /// </summary>
        public static int GetImageIndex(SessionToolConnectionType connectionType, string connectionSubType, bool selected)
        {
            // Example: type X with subtype "y" gives "SessionTool_X-y", which the lookup
            // upper-cases to "SESSIONTOOL_X-Y", the same key LoadConnectionSubTypes stored.
            var key = SessionToolKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            return GetImageIndexFromCache(key, selected);
        }

        /// <summary>
        /// The key comes from the VPN application and optional subtype, the same shape the VPN
        /// descriptor loop in LoadConnectionImages writes.
        /// </summary>
        public static int GetImageIndex(VPNApplication connectionType, string connectionSubType, bool selected)
        {
            var key = VPNKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            // When the subtype key is missing, the bare VPN type key is tried. Both the normal and
            // the selected not-found values count as misses.
            if(imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                // The second key is the plain "VPN" written by the ConnectionType descriptor loop,
                // not a "VPN_" key. It is present only if the ConnectionType descriptors include
                // VPN. Otherwise this also returns the not-found index.
                return GetImageIndexFromCache(ConnectionType.VPN.ToString(), selected);
            }

            return imageIndex;
        }

        /// <summary>
        /// The credential key is "CredentialResolver_" plus type and optional subtype.
        /// </summary>
        public static int GetImageIndex(CredentialResolverConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = CredentialResolverKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                // Falls back to the ConnectionType-level "Credential" key rather than to any
                // CredentialResolver_ entry.
                return GetImageIndexFromCache(ConnectionType.Credential.ToString(), selected);
            }

            return imageIndex;
        }

        /// <summary>
        /// The document key is "Doc_" plus type and optional subtype. A miss tries the plain
        /// "Document" key.
        /// </summary>
        public static int GetImageIndex(DocumentConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = DocumentKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                return GetImageIndexFromCache(ConnectionType.Document.ToString(), selected);
            }

            return imageIndex;
        }

        /// <summary>
        /// The contact key is "Contact_" plus type and optional subtype. A miss tries the plain
        /// "Contact" key.
        /// </summary>
        public static int GetImageIndex(ContactConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = ContactKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                return GetImageIndexFromCache(ConnectionType.Contact.ToString(), selected);
            }

            return imageIndex;
        }

        /// <summary>
        /// The sync key is "Sync_" plus type and optional subtype. A miss tries the plain "Sync"
        /// key.
        /// </summary>
        public static int GetImageIndex(SyncConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = SyncKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                return GetImageIndexFromCache(ConnectionType.Sync.ToString(), selected);
            }

            return imageIndex;
        }

        public static int GetImageIndex(GroupConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = GroupKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                // Falls back to the ConnectionType-level "GROUP" key, which is not the built-in
                // "_GROUP" entry at index 0.
                return GetImageIndexFromCache(ConnectionType.Group.ToString(), selected);
            }

            return imageIndex;
        }


        public static int GetImageIndex(DataEntryConnection dataEntryConnection, bool selected)
        {
            string key;

            if (dataEntryConnection == null || dataEntryConnection.ConnectionTypes.Count == 0)
            {
                // The enum is concatenated by name, giving "DataEntry_Document".
                key = DataEntryKeyPrefix + DataEntryConnectionType.Document;
            }
            else
            {
                if (dataEntryConnection.ConnectionTypes.Count > 1)
                {
                    key = DataEntryKeyPrefix + DataEntryConnectionType.Document;
                }
                else
                {
                    // With exactly one type, that type and its own subtype form the key, as in
                    // LoadConnectionSubTypes.
                    var connectionType = dataEntryConnection.ConnectionTypes[0].DataEntryConnectionType;
                    var connectionSubType = dataEntryConnection.ConnectionTypes[0].SubConnectionType;

                    key = DataEntryKeyPrefix + connectionType;

                    if (!string.IsNullOrEmpty(connectionSubType))
                    {
                        key = key + "-" + connectionSubType;
                    }
                }
            }

            // Keys look like "DataEntry_Web-sub". An entry with zero or several types uses the
            // Document key.
            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                // Falls back to the plain "DataEntry" key from the ConnectionType descriptor loop.
                return GetImageIndexFromCache(ConnectionType.DataEntry.ToString(), selected);
            }

            return imageIndex;
        }

        /// <summary>
        /// Same key scheme as the DataEntryConnection overload, but the type and subtype are given
        /// directly.
        /// </summary>
        public static int GetImageIndex(DataEntryConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = DataEntryKeyPrefix + connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            var imageIndex = GetImageIndexFromCache(key, selected);
            if (imageIndex == NotFoundImageIndex || imageIndex == SelectedNotFoundImageIndex)
            {
                return GetImageIndexFromCache(ConnectionType.DataEntry.ToString(), selected);
            }

            return imageIndex;
        }

        /// <summary>
        /// Base types use the bare enum name as their key, with no prefix. This matches the keys
        /// written by the first descriptor loop in LoadConnectionImages.
        /// </summary>
        public static int GetImageIndex(ConnectionType connectionType, string connectionSubType, bool selected)
        {
            var key = connectionType.ToString();

            if (!string.IsNullOrEmpty(connectionSubType))
            {
                key = key + "-" + connectionSubType;
            }

            return GetImageIndexFromCache(key, selected);
        }

        /// <summary>
        /// Order of precedence: linked custom image, then named image (a coloured default or a
        /// custom file), then embedded bytes, then the type default. Each step falls through when
        /// it gives null.
        /// </summary>
        public static Drawing.Image GetLargeImage(Business.Connection connection)
        {
            if (connection == null)
            {
                return null;
            }

            if (connection.HasLinkedImage)
            {
                // The stored CustomImageID is converted with ToGuid and compared with each custom
                // image's ID. If none matches, the named-image step runs next.
                var customImageConnection = CustomImageManager.Images.FirstOrDefault(x => x.ID == connection.CustomImageID.ToGuid());

                if (customImageConnection != null)
                {
                    // Once a linked image is found, its decode result is returned as it is, null
                    // included, and later sources are not tried.
                    return GetImageFromImageBytes(customImageConnection.CustomImage.Image, ImageResources.LARGE_SIZE);
                }
            }

            if (!string.IsNullOrEmpty(connection.ImageName))
            {
                // Names starting with "[" mean the type's default SVG redrawn in the colour
                // encoded inside the brackets.
                if (IsDefaultColoredImage(connection))
                {
                    // The SVG comes from the connection's type and the colour from the bracketed
                    // name.
                    var img = GetDefaultColoredImage(connection, ImageSizeType.Large);

                    if (img != null)
                    {
                        return img;
                    }
                }
                else
                {
                    // Any other name is resolved by CustomImageManager at large size.
                    var img = CustomImageManager.LoadCustomLargeImage(connection.ImageName);

                    if (img != null)
                    {
                        return img;
                    }
                }

            }

            if (connection.HasImage)
            {
                // Embedded bytes are decoded on every call. The cached copy from
                // LoadConnectionImages is not used here.
                return GetImageFromImageBytes(connection.Image, ImageResources.LARGE_SIZE);
            }

            // The Group case goes through the GroupConnectionType overload and so can use a group
            // descriptor. The ConnectionType overload in the default case would return GroupLarge
            // for Group.
            switch (connection.ConnectionType)
            {
                case ConnectionType.Credential:
                    return GetDefaultLargeImage(connection.Credentials.CredentialType, connection.Credentials.ConnectionSubType);
                case ConnectionType.VPN:
                    return GetDefaultLargeImage(connection.VPN.Application, connection.VPN.ApplicationSubType);
                case ConnectionType.Contact:
                    return GetDefaultLargeImage(connection.MetaInformation.ContactType, connection.MetaInformation.ConnectionSubType);
                case ConnectionType.Document:
                    return GetDefaultLargeImage(connection.Document.DocumentType, connection.Document.ConnectionSubType);
                case ConnectionType.SessionTool:
                    return GetDefaultLargeImage(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType);
                case ConnectionType.Group:
                    return GetDefaultLargeImage(connection.GroupDetails.GroupType, connection.GroupDetails.ConnectionSubType);
                case ConnectionType.Sync:
                    return GetDefaultLargeImage(connection.Sync.SyncType, connection.Sync.ConnectionSubType);
                case ConnectionType.DataEntry:
                    return GetDefaultLargeImage(connection.DataEntry);
                case ConnectionType.PAM:
                    return GetDefaultLargeImage(connection.PAM.PamType, connection.PAM.ConnectionSubType);
                default:
                    return GetDefaultLargeImage(connection.ConnectionType, connection.ConnectionSubType);
            }
        }

        public static ImagePaletteType GetImagePaletteType(Business.Connection connection)
        {
            if (connection == null)
            {
                return ImagePaletteType.Default;
            }

            if (!string.IsNullOrEmpty(connection.ImageName))
            {
                // A null result means the name carries no palette choice, so the type's palette is
                // used.
                var paletteType = CustomImageManager.GetCustomImagePaletteType(connection.ImageName);
                
                if (paletteType.HasValue)
                {
                    return paletteType.Value;
                }
            }

            // A palette chosen for the custom image name wins. Otherwise the palette depends only
            // on the connection type.
            return GetImagePaletteType(connection.ConnectionType);
        }

        /// <summary>
        /// ApplicationTool is the only type mapped to Application. PAM and base session types are
        /// not listed and get Default.
        /// </summary>
        public static ImagePaletteType GetImagePaletteType(ConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ConnectionType.Contact:
                    return ImagePaletteType.Contact;
                case ConnectionType.Credential:
                    return ImagePaletteType.Credential;
                case ConnectionType.VPN:
                    return ImagePaletteType.VPN;
                case ConnectionType.Document:
                    return ImagePaletteType.Document;
                case ConnectionType.Group:
                    return ImagePaletteType.Folder;
                case ConnectionType.Sync:
                    return ImagePaletteType.Sync;
                case ConnectionType.SessionTool:
                    return ImagePaletteType.MacroScript;
                case ConnectionType.DataEntry:
                    return ImagePaletteType.DataEntry;
                case ConnectionType.ApplicationTool:
                    return ImagePaletteType.Application;
                default:
                    return ImagePaletteType.Default;
            }
        }

        public static Drawing.Image GetLargeImage(int index)
        {
            // An out-of-range index, including -1 from a failed lookup, gives null instead of
            // throwing.
            if (index < 0 || (cachedLargeImages.Count) <= index)
            {
                return null;
            }

            // Indexes returned by the GetImageIndex overloads address this list directly, because
            // it is filled in the same order as cachedSmallImages.
            return (cachedLargeImages[index]);
        }

        /// <summary>
        /// Either shell helper loads both sizes the first time an extension is seen, so the large
        /// list has the icon even if only the small index was asked for.
        /// </summary>
        public static int GetShellLargeImageIndex(string fileName)
        {
            return GetShellImageIndex(fileName);
        }

        public static int GetShellSmallImageIndex(string fileName)
        {
            return GetShellImageIndex(fileName);
        }

        /// <summary>
        /// Same bounds rule as GetLargeImage(int): negative or past-the-end gives null.
        /// </summary>
        public static Drawing.Image GetSmallImage(int index)
        {
            if (index < 0 || (cachedSmallImages.Count) <= index)
            {
                return null;
            }

            return (cachedSmallImages[index]);
        }

        /// <summary>
        /// Uses the same precedence as GetLargeImage, at 16 px.
        /// </summary>
        public static Drawing.Image GetSmallImage(Business.Connection connection)
        {
            if (connection == null)
            {
                return null;
            }

            if (connection.HasLinkedImage)
            {
                var customImageConnection = CustomImageManager.Images.FirstOrDefault(x => x.ID == connection.CustomImageID.ToGuid());

                if (customImageConnection != null)
                {
                    // Linked custom images are decoded at small size on every call.
                    return GetImageFromImageBytes(customImageConnection.CustomImage.Image, ImageResources.SMALL_SIZE);
                }
            }

            if (!string.IsNullOrEmpty(connection.ImageName))
            {
                if (IsDefaultColoredImage(connection))
                {
                    // The coloured default at small size. A null result falls through to embedded
                    // bytes and then the type default.
                    var img = GetDefaultColoredImage(connection, ImageSizeType.Small);
                    if (img != null)
                    {
                        return img;
                    }
                }
                else
                {
                    // Custom named images at small size come from CustomImageManager.
                    var img = CustomImageManager.LoadCustomSmallImage(connection.ImageName);

                    if (img != null)
                    {
                        return img;
                    }
                }
            }

            if (connection.HasImage)
            {
                // Embedded bytes are decoded at small size on every call.
                return GetImageFromImageBytes(connection.Image, ImageResources.SMALL_SIZE);
            }

            // The same per-category routing as GetLargeImage, using the small overloads.
            switch (connection.ConnectionType)
            {
                case ConnectionType.Contact:
                    return GetDefaultSmallImage(connection.MetaInformation.ContactType, connection.MetaInformation.ConnectionSubType);
                case ConnectionType.Credential:
                    return GetDefaultSmallImage(connection.Credentials.CredentialType, connection.Credentials.ConnectionSubType);
                case ConnectionType.VPN:
                    return GetDefaultSmallImage(connection.VPN.Application, connection.VPN.ApplicationSubType);
                case ConnectionType.Document:
                    return GetDefaultSmallImage(connection.Document.DocumentType, connection.Document.ConnectionSubType);
                case ConnectionType.Group:
                    return GetDefaultSmallImage(connection.GroupDetails.GroupType, connection.GroupDetails.ConnectionSubType);
                case ConnectionType.Sync:
                    return GetDefaultSmallImage(connection.Sync.SyncType, connection.Sync.ConnectionSubType);
                case ConnectionType.SessionTool:
                    return GetDefaultSmallImage(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType);
                case ConnectionType.DataEntry:
                    return GetDefaultSmallImage(connection.DataEntry);
                case ConnectionType.PAM:
                    return GetDefaultSmallImage(connection.PAM.PamType, connection.PAM.ConnectionSubType);
                default:
                    return GetDefaultSmallImage(connection.ConnectionType, connection.ConnectionSubType);
            }
        }

        /// <summary>
        /// Looks up an image by name in the given collection and returns its position. It gives -1
        /// when the collection, the name or the named image is missing.
        /// </summary>
        public static int GetSmallImageIndex(Core.Graphics.ImageCollection imageList, string name)
        {
            if (imageList == null || string.IsNullOrEmpty(name))
            {
                return -1;
            }

            var image = imageList[name];

            if (image == null)
            {
                return -1;
            }

            return imageList.IndexOf(image);
        }

        /// <summary>
        /// Gives null for linked or embedded images, since those are not SVG-based. Named custom
        /// images resolve through CustomImageManager.
        /// </summary>
        public static string GetSvgName(Business.Connection connection)
        {
            if (connection == null)
            {
                return null;
            }

            // Names starting with "[" skip this branch and reach GetDefaultSvgName, so a coloured
            // default reports its type's SVG name.
            if (!string.IsNullOrEmpty(connection.ImageName) && !IsDefaultColoredImage(connection))
            {
                return CustomImageManager.GetCustomSvgName(connection.ImageName);
            }

            if (!connection.HasLinkedImage && !connection.HasImage)
            {
                return GetDefaultSvgName(connection);
            }

            // Linked or embedded images without a named custom image give null.
            return null;
        }

        public static bool IsDefaultColoredImage(Business.Connection connection)
        {
            if (connection == null)
            {
                return false;
            }

            return IsDefaultColoredImage(connection.ImageName);
        }

        public static bool IsDefaultColoredImage(string imageName)
        {
            if (string.IsNullOrEmpty(imageName))
            {
                return false;
            }

            // Checks only the first character. "[x" with no closing bracket still counts as
            // coloured.
            return imageName.StartsWith("[");
        }

        /// <summary>
        /// Returns true as soon as any descriptor's large image for the subtype compares equal to
        /// image with ==. A null array or null image gives false before the loop.
        /// </summary>
        public static bool IsDefaultLargeImage(Drawing.Image image, string connectionSubType, IConnectionTypeDescriptor[] descriptors)
        {
            if (descriptors == null)
            {
                return false;
            }

            if (image == null)
            {
                return false;
            }

            foreach (var descriptor in descriptors)
            {
                if (descriptor.GetLargeImage(connectionSubType) == image)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same check at small size. The array type is the concrete ConnectionTypeDescriptor rather
        /// than the interface.
        /// </summary>
        public static bool IsDefaultSmallImage(Drawing.Image image, string connectionSubType, ConnectionTypeDescriptor[] descriptors)
        {
            if (descriptors == null)
            {
                return false;
            }

            if (image == null)
            {
                return false;
            }

            foreach (var descriptor in descriptors)
            {
                if (descriptor.GetSmallImage(connectionSubType) == image)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The bytes are treated as SVG when there are more than 10 of them and they start with
        /// "&lt;?" (an XML declaration) or "&lt;s" (an &lt;svg&gt; tag). A UTF-8 BOM or leading
        /// whitespace makes the check fail.
        /// </summary>
        public static bool IsSvgBytes(byte[] imageBytes)
        {
            // Checks only bytes 0 and 1 after the length test. "<svg …" and "<?xml …" pass, a PNG,
            // whose signature starts with byte 0x89, fails, and "<!DOCTYPE" fails because its
            // second byte is '!'.
            return imageBytes is { Length: > 10 } && (imageBytes[0] == '<' && (imageBytes[1] == '?' || imageBytes[1] == 's'));
        }

        public static void LoadConnectionImages()
        {
            // The cache is emptied before the fixed entries are added so that they take indexes
            // 0–7.
            Clear();

            // These four pairs must be added first, in this order, to an empty cache. Each adds a
            // normal and a selected entry, which gives indexes 0–7 and matches the
            // GroupImageIndex…SelectedGroupRootImageIndex constants. For example, _Running becomes
            // 2 and _RUNNING-SELECTED becomes 3.
            AddImageInCache(GroupSmall, GroupLarge, GroupImageKey, true);
            AddImageInCache(ImageResources.StatusConnectedSmall, ImageResources.StatusConnectedLarge, RunningImageKey, true);
            AddImageInCache(ImageResources.SessionAddOnSmall, ImageResources.SessionAddOnLarge, NotFoundImageKey, true);
            AddImageInCache(ImageResources.GroupRootSmall, ImageResources.GroupRootLarge, GroupRootImageKey, true);



            // Base types are keyed by bare enum name, and LoadConnectionSubTypes then adds
            // "Name-sub" keys. Passing null to GetSmallImage and GetLargeImage asks for the image
            // with no subtype.
            foreach (var connectionTypeDescriptor in ConnectionTypeManager.Descriptors)
            {
                var key = connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            // Each family repeats the same step: a prefixed type key, its selected copy, then the
            // subtype keys.
            foreach (var connectionTypeDescriptor in SessionToolTypeManager.Descriptors)
            {
                var key = SessionToolKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in CredentialTypeManager.Descriptors)
            {
                var key = CredentialResolverKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            // Each VPN descriptor carries its own Application and optional ApplicationSubType, so
            // there is one key per descriptor and no subtype loop.
            foreach (var connectionTypeDescriptor in VPNManager.Descriptors)
            {
                var key = VPNKeyPrefix + connectionTypeDescriptor.Application.ToString();

                if (!string.IsNullOrEmpty(connectionTypeDescriptor.ApplicationSubType))
                {
                    key = key + "-" + connectionTypeDescriptor.ApplicationSubType;
                }

                // VPN images come from the DefaultSmallImage and DefaultLargeImage properties and
                // get selected copies like the other families.
                AddImageInCache(connectionTypeDescriptor.DefaultSmallImage, connectionTypeDescriptor.DefaultLargeImage, key, true);
            }

            // The parameterless load reads DataEntryConnectionTypeManager and
            // GroupConnectionTypeManager. The array overload reads the resolved services.
            foreach (var connectionTypeDescriptor in DataEntryConnectionTypeManager.Descriptors)
            {
                var key = DataEntryKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in GroupConnectionTypeManager.Descriptors)
            {
                var key = GroupKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in SyncTypeManager.Descriptors)
            {
                var key = SyncKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in DocumentTypeManager.Descriptors)
            {
                var key = DocumentKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in ContactTypeManager.Descriptors)
            {
                var key = ContactKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            // Entry images are read only after the UI service is initialised.
            if (Kernel.UIService.Initialized)
            {
                // The nested call rebuilds the type entries and fills the GTK lists, so all
                // collections go to it in one call.
                var connections = new List<Business.Connection>(ConnectionManager.Connections);

                // Private connections are added only once their manager reports them as loaded.
                if (PrivateConnectionManager.IsLoaded)
                {
                    connections.AddRange(PrivateConnectionManager.Connections);
                }

                // Global vault entries join only when the current UI data source supports a global
                // vault.
                if (DataSourceManager.CurrentUIDataSource.IsGlobalVaultSupported)
                {
                    connections.AddRange(EngineCurrencyManager.GlobalEngine.Connections);
                }

                // The nested call runs Clear first, so the entries added above are rebuilt from
                // scratch together with the entry images.
                LoadConnectionImages(connections.ToArray());
                // Returning here keeps the AddRange below from filling the GTK lists a second
                // time, since the nested call already did it.
                return;
            }

            // The GTK lists are filled in one batch from the finished caches, so a list position
            // equals a cached index.
            var deferredActions = cachedImageDeferredActions.ToArray();
            // Runs only on the path where the UI service is not yet initialised, so only built-in
            // and type entries reach the GTK lists.
            SmallImageList.Images.AddRange(cachedSmallImages.ToArray(), deferredActions);
            LargeImageList.Images.AddRange(cachedLargeImages.ToArray(), deferredActions);
        }

        public static void LoadConnectionImages(Business.Connection[] connections)
        {
            // The cache is emptied before the fixed entries are added so that they take indexes
            // 0–7.
            Clear();

            // The order must match the index constants: Group 0/1, Running 2/3, NotFound 4/5,
            // GroupRoot 6/7.
            AddImageInCache(GroupSmall, GroupLarge, GroupImageKey, true);
            AddImageInCache(ImageResources.StatusConnectedSmall, ImageResources.StatusConnectedLarge, RunningImageKey, true);
            AddImageInCache(ImageResources.SessionAddOnSmall, ImageResources.SessionAddOnLarge, NotFoundImageKey, true);
            AddImageInCache(ImageResources.GroupRootSmall, ImageResources.GroupRootLarge, GroupRootImageKey, true);

            // Uses connectionTypeService, where the parameterless overload uses
            // ConnectionTypeManager. Both key by the bare ConnectionType name.
            foreach (var connectionTypeDescriptor in connectionTypeService.Descriptors)
            {
                var key = connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in SessionToolTypeManager.Descriptors)
            {
                var key = SessionToolKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in CredentialTypeManager.Descriptors)
            {
                var key = CredentialResolverKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in VPNManager.Descriptors)
            {
                var key = VPNKeyPrefix + connectionTypeDescriptor.Application.ToString();

                if (!string.IsNullOrEmpty(connectionTypeDescriptor.ApplicationSubType))
                {
                    key = key + "-" + connectionTypeDescriptor.ApplicationSubType;
                }

                AddImageInCache(connectionTypeDescriptor.DefaultSmallImage, connectionTypeDescriptor.DefaultLargeImage, key, true);
            }

            foreach (var connectionTypeDescriptor in dataEntryConnectionTypeService.Descriptors)
            {
                var key = DataEntryKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in groupEntryConnectionTypeService.Descriptors)
            {
                var key = GroupKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in SyncTypeManager.Descriptors)
            {
                var key = SyncKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in DocumentTypeManager.Descriptors)
            {
                var key = DocumentKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            foreach (var connectionTypeDescriptor in ContactTypeManager.Descriptors)
            {
                var key = ContactKeyPrefix + connectionTypeDescriptor.ConnectionType.ToString();
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(null), connectionTypeDescriptor.GetLargeImage(null), key, true);
                LoadConnectionSubTypes(key, connectionTypeDescriptor, connectionTypeDescriptor.GetSubModes());
            }

            // Only direct children are collected, one level deep, and grandchildren are skipped. A
            // null Children collection would throw here.
            if (connections != null)
            {
                // The flattened list holds each given connection followed by its direct children.
                var allConnections = new List<Business.Connection>();
                foreach (var c in connections)
                {
                    allConnections.Add(c);

                    foreach (var cc in c.Children)
                    {
                        allConnections.Add(cc);
                    }
                }


                foreach (var c in allConnections)
                {

                    // When custom images are disabled, the loop stops without adding any entry
                    // images.
                    if (OptionManager.Options.DisableCustomImages)
                    {
                        break;
                    }

                    // An entry with both embedded bytes and a name is cached from the bytes. This
                    // matches GetImageIndex, which asks for a selected copy only when there are no
                    // bytes.
                    if (c.HasImage || !string.IsNullOrEmpty(c.ImageName))
                    {
                        if (c.HasImage)
                        {
                            // The large image is decoded first, then the small one inside the call
                            // below. If either decode gives null, the entry is not cached.
                            var largeImage = GetImageFromImageBytes(c.Image, ImageResources.LARGE_SIZE);
                            // Embedded bytes are decoded twice, once at 16 and once at 32, and
                            // cached under the image MD5. No selected copy is made, so a selected
                            // lookup falls back to the type image.
                            AddImageInCache(GetImageFromImageBytes(c.Image, ImageResources.SMALL_SIZE), largeImage, c.ImageMD5);
                        }
                        else if (!string.IsNullOrEmpty(c.ImageName))
                        {
                            var smallImage = CustomImageManager.LoadCustomSmallImage(c.ImageName);
                            // If either size is null, nothing is cached and GetImageIndex falls
                            // back to the type image. Entries that share an ImageMD5 share one
                            // slot, because a repeated key adds nothing.
                            var largeImage = CustomImageManager.LoadCustomLargeImage(c.ImageName);
                            // Named custom images get a selected copy as well, keyed by the
                            // entry's ImageMD5.
                            AddImageInCache(smallImage, largeImage, c.ImageMD5, true);
                        }
                    }
                }
            }

            // This runs only after every AddImageInCache call, so the GTK lists receive entries in
            // cache order and index i in either list is cached index i.
            var deferredActions = cachedImageDeferredActions.ToArray();
            SmallImageList.Images.AddRange(cachedSmallImages.ToArray(), deferredActions);
            LargeImageList.Images.AddRange(cachedLargeImages.ToArray(), deferredActions);
        }

        /// <summary>
        /// Adds entry images to an already loaded cache without clearing it, so existing indexes
        /// stay valid.
        /// </summary>
        public static void LoadConnectionImagesAddHoc(Business.Connection[] connections)
        {
            // A null array does nothing, and nothing is cleared, so existing indexes remain valid.
            if (connections != null)
            {
                var allConnections = new List<Business.Connection>();
                foreach (var c in connections)
                {
                    allConnections.Add(c);

                    // Children are flattened one level, as in the full load.
                    foreach (var cc in c.Children)
                    {
                        allConnections.Add(cc);
                    }
                }


                foreach (var c in allConnections)
                {

                    if (OptionManager.Options.DisableCustomImages)
                    {
                        // Returns instead of breaking, because there is nothing left to do after
                        // the loop.
                        return;
                    }

                    if (c.HasImage || !string.IsNullOrEmpty(c.ImageName))
                    {
                        if (c.HasImage)
                        {
                            // Decoding is the same as in the full load. Going through
                            // AddImageInCacheAddHoc puts the new entry into the GTK lists at once.
                            var largeImage = GetImageFromImageBytes(c.Image, ImageResources.LARGE_SIZE);
                            AddImageInCacheAddHoc(GetImageFromImageBytes(c.Image, ImageResources.SMALL_SIZE), largeImage, c.ImageMD5);
                        }
                        else if (!string.IsNullOrEmpty(c.ImageName))
                        {
                            // Named images are loaded at both sizes from CustomImageManager, and a
                            // selected copy is requested.
                            var imgSmall = CustomImageManager.LoadCustomSmallImage(c.ImageName);
                            var imgLarge = CustomImageManager.LoadCustomLargeImage(c.ImageName);
                            AddImageInCacheAddHoc(imgSmall, imgLarge, c.ImageMD5, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds an unselected entry, plus an optional selected copy, to the backing lists only. The
        /// GTK image lists are filled once at the end of LoadConnectionImages by AddRange.
        /// </summary>
        private static void AddImageInCache(Drawing.Image smallImage, Drawing.Image largeImage, string key, bool addSelected = false)
        {
            // A pair is cached only when both sizes exist, so a small and a large image always
            // share one index.
            if (smallImage == null || largeImage == null)
            {
                return;
            }

            // Keys are stored upper-cased and GetImageIndexFromCache upper-cases its lookup key,
            // so lookups ignore case. "Rdp-x" and "RDP-X" end up as the same entry.
            key = key.ToUpper();

            // On a duplicate key the first image pair stays and the new one is dropped, but the
            // selected variant can still be added below if it is missing.
            if (!cachedImageKeys.ContainsKey(key))
            {
                // Unselected pairs are appended to both image lists and give one null slot to the
                // deferred-action list.
                cachedSmallImages.Add(smallImage);
                cachedLargeImages.Add(largeImage);
                cachedImageDeferredActions.Add(null);
                // The value stored for a key is its position in cachedSmallImages;
                // cachedSmallImages and cachedLargeImages stay the same length, so one index
                // addresses both lists.
                cachedImageKeys.Add(key, (cachedSmallImages.Count) - 1);
            }

            // Example: the first call with key "RDP" and addSelected stores "RDP" at n and
            // "RDP-SELECTED" at n+1. A second identical call adds nothing.
            if (addSelected)
            {
                // The upper-case "-SELECTED" suffix matches the "-selected" suffix that
                // GetImageIndexFromCache appends before it upper-cases the key.
                key = key + "-SELECTED";

                if (!cachedImageKeys.ContainsKey(key))
                {
                    // Copy() gives the selected entry separate image objects from the normal pair.
                    var selectedSmallImage = smallImage.Copy();
                    var selectedLargeImage = largeImage.Copy();
                    cachedSmallImages.Add(selectedSmallImage);
                    cachedLargeImages.Add(selectedLargeImage);
                    // Selected copies get no entry in cachedImageDeferredActions, so after a
                    // selected pair that list is shorter than the image lists and its entries no
                    // longer line up with image indexes.
                    cachedImageKeys.Add(key, (cachedSmallImages.Count) - 1);
                }
            }
        }

        /// <summary>
        /// Adds an entry after a full load, so it also appends to the GTK image lists straight
        /// away. This keeps list positions equal to cached indexes.
        /// </summary>
        private static void AddImageInCacheAddHoc(Drawing.Image smallImage, Drawing.Image largeImage, string key, bool addSelected = false)
        {
            if (smallImage == null || largeImage == null)
            {
                return;
            }

            key = key.ToUpper();

            // An existing key returns early, so the selected variant is never added for it here,
            // even when addSelected is true.
            if (cachedImageKeys.ContainsKey(key))
            {
                return;
            }

            // Same append order as AddImageInCache, so the stored index is the new last position.
            cachedSmallImages.Add(smallImage);
            cachedLargeImages.Add(largeImage);
            cachedImageDeferredActions.Add(null);
            cachedImageKeys.Add(key, (cachedSmallImages.Count) - 1);
            // The GTK append happens immediately after the cache append, so the list positions
            // match the stored index.
            SmallImageList.Images.Add(smallImage);
            LargeImageList.Images.Add(largeImage);


            if (addSelected)
            {
                key = key + "-SELECTED";

                if (!cachedImageKeys.ContainsKey(key))
                {
                    var selectedSmallImage = smallImage.Copy();
                    var selectedLargeImage = largeImage.Copy();
                    cachedSmallImages.Add(selectedSmallImage);
                    cachedLargeImages.Add(selectedLargeImage);
                    cachedImageKeys.Add(key, (cachedSmallImages.Count) - 1);
                    // The selected copy goes into the GTK lists right after its normal entry, at
                    // index n+1.
                    SmallImageList.Images.Add(selectedSmallImage);
                    LargeImageList.Images.Add(selectedLargeImage);
                }
            }
        }

        /// <summary>
        /// Ignores null images and empty roots. The first image stored for a root is kept, so a
        /// later fetch cannot replace a cached default.
        /// </summary>
        private static void AddToFaviconList(string rootUrl, Drawing.Image image)
        {
            if (image == null || string.IsNullOrEmpty(rootUrl))
            {
                return;
            }

            // The same lock object as TryGetFavicon, so a lookup never reads the dictionary while
            // it is being changed.
            lock (faviconList)
            {
                if (faviconList.ContainsKey(rootUrl))
                {
                    return;
                }

                faviconList.Add(rootUrl, image);
            }
        }
        /// <summary>
        /// Empties the GTK lists and all backing caches together so that their indexes cannot drift
        /// apart.
        /// </summary>
        private static void Clear()
        {
            LargeImageList.Images.Clear();
            SmallImageList.Images.Clear();
            cachedSmallImages.Clear();
            cachedLargeImages.Clear();
            cachedImageDeferredActions.Clear();
            cachedImageKeys.Clear();
        }

        private static Drawing.Image DoGetImage(string fileName, int defaultWidth)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            // Variables are expanded before the existence check, so paths that use variables
            // resolve.
            fileName = VariableManager.ExpandVariables(fileName);

            // A non-existent path returns null before any extension check.
            if (!File.Exists(fileName))
            {
                return null;
            }

            // The extension is lower-cased, so ".PNG" and ".png" both pass. A file with no
            // extension gives an empty string and is rejected.
            var ext = StringUtils.NullToEmpty(Path.GetExtension(fileName)).ToLower();
            Drawing.Image result;

            // Only .ico, .jpg, .png and .bmp are loaded, and they are resized to a square
            // defaultWidth. Read or decode errors are logged and give null.
            if (ext == ".ico" || ext == ".jpg" || ext == ".png" || ext == ".bmp")
            {
                try
                {
                    // Example: defaultWidth 16 turns a 48×32 PNG into a 16×16 image.
                    result = ImageUtils.ResizeImage(ImageUtils.GetImageFromBytes(File.ReadAllBytes(fileName)), defaultWidth, defaultWidth);
                }
                catch (Exception error)
                {
                    LogManager.LogSilentError(error);
                    result = null;
                }
            }
            else
            {
                // Other extensions, such as .svg or .gif, return null without reading the file.
                return null;
            }

            return result;
        }

        /// <summary>
        /// Looks up an index by key, with "-selected" added when asked. A missing key gives 4, or 5
        /// when selected, which are the built-in not-found images.
        /// </summary>
        private static int GetImageIndexFromCache(string key, bool selected)
        {
            // Example: key "Rdp" with selected set becomes "Rdp-selected" and then "RDP-SELECTED",
            // which is the key AddImageInCache stored.
            if (selected)
            {
                key = key + "-selected";
            }

            key = key.ToUpper();

            if (!cachedImageKeys.ContainsKey(key))
            {
                return selected ? SelectedNotFoundImageIndex : NotFoundImageIndex;
            }

            return ((cachedImageKeys[key]));
        }
        /// <summary>
        /// Returns null when there is no default SVG name or the name has no colour, which lets
        /// callers fall through to the next image source.
        /// </summary>
        private static Drawing.Image GetDefaultColoredImage(Business.Connection connection, ImageSizeType imageType)
        {
            // The SVG name comes from the connection's type. The image name supplies only the
            // colour.
            var svgName = GetDefaultSvgName(connection);

            if (string.IsNullOrEmpty(svgName))
            {
                return null;
            }

            // A name whose bracketed text gives no colour returns null here, so the caller moves
            // on to its next source.
            var color = GetColorFromImageName(connection.ImageName);

            if (color == null)
            {
                return null;
            }

            if (imageType == ImageSizeType.Small)
            {
                // Small and large are rendered from the same SVG name and colour, differing only
                // in size.
                return ImageResources.GetSvgSmallImage(svgName, color);
            }
            else
            {
                return ImageResources.GetSvgLargeImage(svgName, color);
            }
        }
        /// <summary>
        /// Checks /favicon.ico first, then the first &lt;link rel*='icon'&gt; in the page, then
        /// apple-touch-icon. Any scheme other than https is treated as http.
        /// </summary>
        private static string GetFaviconPath(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return null;
            }

            var prefixUrl = $"{(uri.Scheme == "https" ? "https" : "http")}://{uri.Host}:{uri.Port}/";

            var favIconUrl = prefixUrl + "favicon.ico";

            // A successful HEAD request ends the search without downloading the page.
            if (UrlExists(favIconUrl))
            {
                return favIconUrl;
            }


            var html = string.Empty;

            using (var c = new HttpClient())
            {
                // The blocking .Result calls run without a timeout setting of their own, unlike
                // UrlExists.
                html = c.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
            }

            if (string.IsNullOrEmpty(html))
            {
                return null;
            }

            var htmlDoc = new HtmlDocument();
            // HtmlAgilityPack's SelectNodes gives null when nothing matches, which is why both
            // queries check for null before Any.
            htmlDoc.LoadHtml(html);

            // contains() also matches rel="apple-touch-icon", so that node can be picked here
            // first.
            var nodes = htmlDoc.DocumentNode.SelectNodes("//link[contains(@rel, 'icon')]");
            if (nodes != null && nodes.Any())
            {
                // Only the first matching link is used. A missing or blank href moves on to the
                // apple-touch-icon search.
                var icon = nodes.First();               
                favIconUrl = icon.GetAttributeValue("href", null);
                if (!string.IsNullOrWhiteSpace(favIconUrl))
                {
                    return MergeFaviconPath(url, favIconUrl);
                }
            }

            // Reached when the first icon link had no usable href. It then tries the first
            // apple-touch-icon link on the page.
            var nodesTouch = htmlDoc.DocumentNode.SelectNodes("//link[contains(@rel, 'apple-touch-icon')]");
            if(nodesTouch != null && nodesTouch.Any())
            {
                var iconFav = nodesTouch.First();                
                favIconUrl = iconFav.GetAttributeValue("href", null);

                if (!string.IsNullOrWhiteSpace(favIconUrl))
                {
                    return MergeFaviconPath(url, favIconUrl);
                }
            }

            return null;
        }

        /// <summary>
        /// Small and large shell icons are cached by extension, for example ".pdf", and kept at the
        /// same positions in both lists, so the small-list index serves both.
        /// </summary>
        private static int GetShellImageIndex(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return -1;
            }

            // Path.GetExtension keeps the dot, so "a.pdf" gives ".pdf", and that string is the key
            // in both shell lists.
            var fileExt = Path.GetExtension(fileName);

            if (!ShellSmallImageList.Images.ContainsKey(fileExt))
            {
                // Both sizes are fetched for the extension before anything is added, so the two
                // shell lists grow together.
                Drawing.Image smallImage = GetIconFromExtension(fileExt, true, true);

                Drawing.Image largeImage = GetIconFromExtension(fileExt, false, true);

                if (smallImage != null && largeImage != null)
                {
                    smallImage.ImageName = fileExt;
                    largeImage.ImageName = fileExt;
                    ShellSmallImageList.Images.Add(smallImage);
                    ShellLargeImageList.Images.Add(largeImage);
                }
                else
                {
                    // If either size is missing, neither is added, so the next call for that
                    // extension tries again.
                    return -1;
                }
            }

            // Both lists gain entries only together, so this small-list position also addresses
            // the large list.
            return ShellSmallImageList.Images.IndexOfKey(fileExt);
        }

        /// <summary>
        /// The timeout is in milliseconds, and 2000 is the default from GetFavicon. A null stream
        /// gives back the default image.
        /// </summary>
        private static Drawing.Image InternalGetImage(string url, int timeout, Drawing.Image defaultImage = null)
        {
            // WebRequest.Create picks the handler from the URL scheme. For http and https,
            // GetResponse throws on failure status codes, and GetFavicon's catch handles that.
            var webRequest = WebRequest.Create(url);
            webRequest.Timeout = timeout;
            using var str = webRequest.GetResponse().GetResponseStream();

            if (str == null)
            {
                return defaultImage;
            }

            // The Pixbuf decodes from the stream before the using declaration disposes it when the
            // method returns.
            return new Pixbuf(str);
        }

        private static void LoadConnectionSubTypes(string key, IConnectionTypeDescriptor connectionTypeDescriptor, IEnumerable<string> connectionSubTypeValues)
        {
            foreach (var connectionSubType in connectionSubTypeValues)
            {
                // Example: key "SessionTool_X" and subtype "y" give "SessionTool_X-y", the same
                // shape the GetImageIndex overloads build.
                var subTypeKey = key + "-" + connectionSubType;
                // Each subtype gets a normal and a selected pair. A subtype whose small or large
                // image is null is skipped by AddImageInCache.
                AddImageInCache(connectionTypeDescriptor.GetSmallImage(connectionSubType), connectionTypeDescriptor.GetLargeImage(connectionSubType), subTypeKey, true);
            }
        }

        private static string MergeFaviconPath(string pageUrl, string href)
        {
            // An href starting with "http" in any case is kept as it is. Others, such as
            // "/img/a.ico" or "//h/x", are resolved against the page URL by Uri's relative
            // resolution.
            if (href.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                return href;
            }
            else
            {
                return new Uri(new Uri(pageUrl), href).ToString();
            }
        }

        private static bool TryGetFavicon(string rootUrl, out Drawing.Image favicon)
        {
            lock (faviconList)
            {
                // Shares the faviconList lock with AddToFaviconList, so reads and writes from
                // different threads do not overlap.
                return faviconList.TryGetValue(rootUrl, out favicon);
            }
        }

        /// <summary>
        /// Sends a HEAD request with a 10-second timeout. Any exception counts as the URL not
        /// existing.
        /// </summary>
        private static bool UrlExists(string url)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(10);
                    var message = new HttpRequestMessage(HttpMethod.Head, url);
                    // .Result blocks until the response arrives. Failures, including the 10-second
                    // timeout, surface as exceptions and are caught below.
                    var result = httpClient.SendAsync(message).Result;
                    // Only 2xx statuses count. A server that answers HEAD with an error status is
                    // treated as having no /favicon.ico, and the page HTML is searched next.
                    return result.IsSuccessStatusCode;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
