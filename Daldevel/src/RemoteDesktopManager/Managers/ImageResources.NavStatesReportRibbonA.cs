/*
 * Exposes the navigation, overlay, report and ribbon icons as static read-only properties of
 * ImageResources, each a one-line getter that forwards a fixed resource key to a shared helper.
 * Plain icons go through GetSmallImage, GetMediumImage or GetLargeImage with a bare name, so the
 * helper chosen sets the size and the string chooses the picture. Overlays go through GetSvgImage
 * with a key, an ImagePaletteType colour and, for the 26 and Large variants, an explicit size. The
 * properties keep no state and have no setters, so every read makes a fresh call to the helper and
 * no call order is needed. Several properties share one key, so a single picture can back more
 * than one name.
 */
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        #region small and large images

        /// <summary>
        /// The navigation icons use the same key for their Large and Small getters and choose the
        /// size only by which helper they call. No key string in this region carries a size suffix,
        /// so adding another size means calling another helper with the same name rather than
        /// inventing a new key.
        /// </summary>
        public static Image NavDetailsSmall
        {
            get
            {
                // The key is a plain string that the compiler does not check. A misspelt name
                // still builds, and the mismatch surfaces only at run time, in whatever way
                // GetSmallImage handles a name it cannot resolve.
                return GetSmallImage("NavDetails");
            }
        }

        public static Image NavDocumentLarge
        {
            get
            {
                // Trace: NavDocumentLarge calls GetLargeImage("NavDocument") and NavDocumentSmall
                // calls GetSmallImage("NavDocument"). The two getters differ in nothing but the
                // helper.
                return GetLargeImage("NavDocument");
            }
        }

        public static Image NavDocumentSmall
        {
            get
            {
                return GetSmallImage("NavDocument");
            }
        }

        public static Image NavFavoritesLarge
        {
            get
            {
                return GetLargeImage("NavFavorites");
            }
        }

        public static Image NavAutofillLarge
        {
            get
            {
                return GetLargeImage("NavAutofill");
            }
        }

        public static Image NavFavoritesSmall
        {
            get
            {
                return GetSmallImage("NavFavorites");
            }
        }

        public static Image NavGroupedTabPaneLarge
        {
            get
            {
                return GetLargeImage("NavGroupedTabPane");
            }
        }

        public static Image NavGroupedTabPaneSmall
        {
            get
            {
                return GetSmallImage("NavGroupedTabPane");
            }
        }

        /// <summary>
        /// The Group properties look up "NavFolder", not "NavGroup". Renaming the property leaves
        /// the picture unchanged, but renaming the key string changes NavGroupLarge and
        /// NavGroupSmall together.
        /// </summary>
        public static Image NavGroupLarge
        {
            get
            {
                return GetLargeImage("NavFolder");
            }
        }

        public static Image NavGroupSmall
        {
            get
            {
                // Trace: reading NavGroupLarge and then NavGroupSmall makes two helper calls with
                // the same name, GetLargeImage("NavFolder") and then GetSmallImage("NavFolder"),
                // one per size.
                return GetSmallImage("NavFolder");
            }
        }

        /// <summary>
        /// NavHyperV, NavVMWare and NavXenServer each pass their own key. In this region no two
        /// differently named properties share a key, apart from each Large and Small pair.
        /// </summary>
        public static Image NavHyperVLarge
        {
            get
            {
                return GetLargeImage("NavHyperV");
            }
        }

        public static Image NavHyperVSmall
        {
            get
            {
                return GetSmallImage("NavHyperV");
            }
        }

        public static Image NavImportLarge
        {
            get
            {
                return GetLargeImage("NavImport");
            }
        }

        public static Image NavImportSmall
        {
            get
            {
                return GetSmallImage("NavImport");
            }
        }

        public static Image NavInformationLarge
        {
            get
            {
                return GetLargeImage("NavInformation");
            }
        }

        public static Image NavInformationSmall
        {
            get
            {
                return GetSmallImage("NavInformation");
            }
        }

        public static Image NavLogLarge
        {
            get
            {
                return GetLargeImage("NavLog");
            }
        }

        public static Image NavLogSmall
        {
            get
            {
                return GetSmallImage("NavLog");
            }
        }

        public static Image NavMRULarge
        {
            get
            {
                return GetLargeImage("NavMRU");
            }
        }

        public static Image NavMRUSmall
        {
            get
            {
                return GetSmallImage("NavMRU");
            }
        }

        public static Image NavNavigationLarge
        {
            get
            {
                return GetLargeImage("NavNavigation");
            }
        }

        public static Image NavNavigationSmall
        {
            get
            {
                return GetSmallImage("NavNavigation");
            }
        }

        public static Image NavNotificationLarge
        {
            get
            {
                return GetLargeImage("NavNotification");
            }
        }

        public static Image NavNotificationSmall
        {
            get
            {
                return GetSmallImage("NavNotification");
            }
        }

        /// <summary>
        /// The opened-state icon is stored under "NavRun", so the key and the property name differ.
        /// A text search for the key string leads to these two getters, not to a property called
        /// NavRun.
        /// </summary>
        public static Image NavOpenedLarge
        {
            get
            {
                return GetLargeImage("NavRun");
            }
        }

        public static Image NavOpenedSmall
        {
            get
            {
                return GetSmallImage("NavRun");
            }
        }

        public static Image NavPersonalConnectionLarge
        {
            get
            {
                return GetLargeImage("NavPersonalConnection");
            }
        }

        public static Image NavPersonalConnectionSmall
        {
            get
            {
                return GetSmallImage("NavPersonalConnection");
            }
        }

        public static Image NavReportLarge
        {
            get
            {
                return GetLargeImage("NavReport");
            }
        }

        public static Image NavReportSmall
        {
            get
            {
                return GetSmallImage("NavReport");
            }
        }

        /// <summary>
        /// NavRepository, ReportRepository and RepositoryOverlay are three separate keys. The
        /// navigation, report and overlay pictures for a repository can therefore change
        /// independently.
        /// </summary>
        public static Image NavRepositoryLarge
        {
            get
            {
                return GetLargeImage("NavRepository");
            }
        }

        public static Image NavRepositorySmall
        {
            get
            {
                return GetSmallImage("NavRepository");
            }
        }

        /// <summary>
        /// NavSession and NavSessionTool are distinct keys. The Tool suffix is part of the resource
        /// name, not a size or variant argument.
        /// </summary>
        public static Image NavSessionLarge
        {
            get
            {
                return GetLargeImage("NavSession");
            }
        }

        public static Image NavSessionSmall
        {
            get
            {
                return GetSmallImage("NavSession");
            }
        }

        public static Image NavSessionToolLarge
        {
            get
            {
                return GetLargeImage("NavSessionTool");
            }
        }

        public static Image NavSessionToolSmall
        {
            get
            {
                return GetSmallImage("NavSessionTool");
            }
        }

        public static Image NavSubConnectionLarge
        {
            get
            {
                return GetLargeImage("NavSubConnection");
            }
        }

        public static Image NavSubConnectionSmall
        {
            get
            {
                return GetSmallImage("NavSubConnection");
            }
        }

        public static Image NavSyncLarge
        {
            get
            {
                return GetLargeImage("NavSync");
            }
        }

        public static Image NavSyncSmall
        {
            get
            {
                return GetSmallImage("NavSync");
            }
        }

        public static Image NavTemplateLarge
        {
            get
            {
                return GetLargeImage("NavTemplate");
            }
        }

        public static Image NavTemplateSmall
        {
            get
            {
                return GetSmallImage("NavTemplate");
            }
        }

        public static Image NavTerminalServicesLarge
        {
            get
            {
                return GetLargeImage("NavTerminalServices");
            }
        }

        public static Image NavTerminalServicesSmall
        {
            get
            {
                return GetSmallImage("NavTerminalServices");
            }
        }

        public static Image NavTodoLarge
        {
            get
            {
                return GetLargeImage("NavTodo");
            }
        }

        public static Image NavTodoSmall
        {
            get
            {
                return GetSmallImage("NavTodo");
            }
        }

        public static Image NavToolsLarge
        {
            get
            {
                return GetLargeImage("NavTools");
            }
        }

        public static Image NavToolsSmall
        {
            get
            {
                return GetSmallImage("NavTools");
            }
        }

        public static Image NavVaultLarge
        {
            get
            {
                return GetLargeImage("NavVault");
            }
        }

        public static Image NavVaultSmall
        {
            get
            {
                return GetSmallImage("NavVault");
            }
        }

        public static Image NavVMWareLarge
        {
            get
            {
                return GetLargeImage("NavVMWare");
            }
        }

        public static Image NavVMWareSmall
        {
            get
            {
                return GetSmallImage("NavVMWare");
            }
        }

        public static Image NavVPNLarge
        {
            get
            {
                return GetLargeImage("NavVPN");
            }
        }

        public static Image NavVPNSmall
        {
            get
            {
                return GetSmallImage("NavVPN");
            }
        }

        public static Image NavWebLarge
        {
            get
            {
                return GetLargeImage("NavWeb");
            }
        }

        public static Image NavWebSmall
        {
            get
            {
                return GetSmallImage("NavWeb");
            }
        }

        /// <summary>
        /// Every getter in the navigation region passes only a key, with no palette and no explicit
        /// size. Colour and scale come entirely from the resource and the size helper.
        /// </summary>
        public static Image NavXenServerLarge
        {
            get
            {
                return GetLargeImage("NavXenServer");
            }
        }

        public static Image NavXenServerSmall
        {
            get
            {
                return GetSmallImage("NavXenServer");
            }
        }

        #endregion

        #region Overlay

        /// <summary>
        /// CloakedOverlaySmall reuses the CheckOutOverlay artwork in the Gray palette, so the
        /// cloaked and checked-out markers share one shape and differ only in colour. Five
        /// properties read CheckOutOverlay, this one included, so editing that SVG changes all five
        /// together.
        /// </summary>
        public static Image CloakedOverlaySmall
        {
            get
            {
                // Overlays call GetSvgImage with a key and an ImagePaletteType, so one vector
                // source is coloured per property instead of being stored once per colour. Every
                // Small overlay passes no size, while the 26 and Large overlays always pass one.
                return GetSvgImage("CheckOutOverlay", ImagePaletteType.Gray);
            }
        }

        /// <summary>
        /// This getter uses the same key and palette as CheckOutOverlayGreen26. The two differ only
        /// in the size argument, which this call omits.
        /// </summary>
        public static Image CheckOutGreenOverlaySmall
        {
            get
            {
                return GetSvgImage("CheckOutOverlay", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// SealOverlay appears once, in Green, at the size GetSvgImage uses when no size is given.
        /// </summary>
        public static Image SealOverlaySmall
        {
            get
            {
                return GetSvgImage("SealOverlay", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// The size 26 is a literal in each of the eight 26 overlays, not a named constant.
        /// Changing that size means editing every one of these calls.
        /// </summary>
        public static Image CheckOutOverlayGreen26
        {
            get
            {
                return GetSvgImage("CheckOutOverlay", ImagePaletteType.Green, 26);
            }
        }

        /// <summary>
        /// CheckOutOverlayRed26 and CheckOutRedOverlaySmall are the same Red picture at two scales.
        /// Their names put the colour in different positions, but the arguments follow the same
        /// pattern.
        /// </summary>
        public static Image CheckOutOverlayRed26
        {
            get
            {
                return GetSvgImage("CheckOutOverlay", ImagePaletteType.Red, 26);
            }
        }

        public static Image CheckOutRedOverlaySmall
        {
            get
            {
                return GetSvgImage("CheckOutOverlay", ImagePaletteType.Red);
            }
        }

        /// <summary>
        /// Nine properties use the FavoriteOverlay key, across the Both, Local and plain favourite
        /// states and three sizes. At each size the three states use three different palettes, and
        /// that palette is the only thing that tells them apart. An edit to the FavoriteOverlay SVG
        /// reaches all nine.
        /// </summary>
        public static Image FavoriteBothOverlay26
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Green, 26);
            }
        }

        public static Image FavoriteBothOverlayLarge
        {
            get
            {
                // The Large overlays pass the LARGE_SIZE constant rather than a literal. Their
                // size follows that constant, unlike the 26 variants, which stay at 26 whatever it
                // holds.
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Green, LARGE_SIZE);
            }
        }

        public static Image FavoriteBothOverlaySmall
        {
            get
            {
                // Trace: FavoriteBothOverlaySmall calls GetSvgImage("FavoriteOverlay",
                // ImagePaletteType.Green), the same key and palette as FavoriteBothOverlay26 minus
                // the size argument.
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Green);
            }
        }

        public static Image FavoriteLocalOverlay26
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Yellow, 26);
            }
        }

        public static Image FavoriteLocalOverlayLarge
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Blue, LARGE_SIZE);
            }
        }

        public static Image FavoriteLocalOverlaySmall
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Blue);
            }
        }


        public static Image FavoriteOverlay26
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.BlueDevo, 26);
            }
        }

        public static Image FavoriteOverlayLarge
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Yellow, LARGE_SIZE);
            }
        }

        public static Image FavoriteOverlaySmall
        {
            get
            {
                return GetSvgImage("FavoriteOverlay", ImagePaletteType.Yellow);
            }
        }

        /// <summary>
        /// JumpOverlay is read through this single Green accessor at the default overlay size.
        /// </summary>
        public static Image JumpOverlaySmall
        {
            get
            {
                return GetSvgImage("JumpOverlay", ImagePaletteType.Green);
            }
        }

        /// <summary>
        /// LockEditOverlay is Red at both sizes, so LockEditOverlay26 and LockEditOverlaySmall are
        /// one picture at two scales.
        /// </summary>
        public static Image LockEditOverlay26
        {
            get
            {
                return GetSvgImage("LockEditOverlay", ImagePaletteType.Red, 26);
            }
        }

        public static Image LockEditOverlaySmall
        {
            get
            {
                return GetSvgImage("LockEditOverlay", ImagePaletteType.Red);
            }
        }

        /// <summary>
        /// RecordingOverlay and RepositoryOverlay are different keys that both use the Red palette.
        /// Only the artwork tells these two markers apart when they are drawn at the same size.
        /// </summary>
        public static Image RecordingOverlaySmall
        {
            get
            {
                return GetSvgImage("RecordingOverlay", ImagePaletteType.Red);
            }
        }

        public static Image RepositoryOverlaySmall
        {
            get
            {
                return GetSvgImage("RepositoryOverlay", ImagePaletteType.Red);
            }
        }

        /// <summary>
        /// The Running and Shortcut overlays use the BlueDevo palette at both 26 and the default
        /// size, so each pair is one coloured picture at two scales.
        /// </summary>
        public static Image RunningOverlay26
        {
            get
            {
                return GetSvgImage("RunningOverlay", ImagePaletteType.BlueDevo, 26);
            }
        }

        public static Image RunningOverlaySmall
        {
            get
            {
                return GetSvgImage("RunningOverlay", ImagePaletteType.BlueDevo);
            }
        }

        public static Image ShortcutOverlay26
        {
            get
            {
                return GetSvgImage("ShortcutOverlay", ImagePaletteType.BlueDevo, 26);
            }
        }

        public static Image ShortcutOverlaySmall
        {
            get
            {
                return GetSvgImage("ShortcutOverlay", ImagePaletteType.BlueDevo);
            }
        }

        #endregion

        #region Report

        /// <summary>
        /// Report icons go back to the plain name-based helpers with no palette. The key
        /// "ReportDatasourcePermissions" spells Datasource with a lower-case s where the properties
        /// say DataSource. The string is handed over exactly as written.
        /// </summary>
        public static Image ReportDataSourcePermissionsLarge
        {
            get
            {
                return GetLargeImage("ReportDatasourcePermissions");
            }
        }

        public static Image ReportDataSourcePermissionsSmall
        {
            get
            {
                return GetSmallImage("ReportDatasourcePermissions");
            }
        }

        public static Image ReportRepositoryLarge
        {
            get
            {
                return GetLargeImage("ReportRepository");
            }
        }

        public static Image ReportRepositorySmall
        {
            get
            {
                return GetSmallImage("ReportRepository");
            }
        }

        public static Image ReportTrashLarge
        {
            get
            {
                return GetLargeImage("ReportTrash");
            }
        }

        public static Image ReportTrashSmall
        {
            get
            {
                return GetSmallImage("ReportTrash");
            }
        }

        public static Image ReportRolesLarge
        {
            get
            {
                return GetLargeImage("ReportRoles");
            }
        }

        public static Image ReportRolesSmall
        {
            get
            {
                return GetSmallImage("ReportRoles");
            }
        }

        /// <summary>
        /// Both Users getters look up the singular key "ReportUser". A new size variant must use
        /// the same spelling to get the same picture.
        /// </summary>
        public static Image ReportUsersLarge
        {
            get
            {
                return GetLargeImage("ReportUser");
            }
        }

        public static Image ReportUsersSmall
        {
            get
            {
                return GetSmallImage("ReportUser");
            }
        }

        public static Image ReportCheckOutLarge
        {
            get
            {
                return GetLargeImage("ReportCheckOut");
            }
        }

        public static Image ReportCheckOutSmall
        {
            get
            {
                return GetSmallImage("ReportCheckOut");
            }
        }

        public static Image ReportExpirationScheduleLarge
        {
            get
            {
                return GetLargeImage("ReportExpirationSchedule");
            }
        }

        public static Image ReportExpirationScheduleSmall
        {
            get
            {
                return GetSmallImage("ReportExpirationSchedule");
            }
        }

        public static Image ReportEntryValidityLarge
        {
            get
            {
                return GetLargeImage("ReportEntryValidity");
            }
        }

        public static Image ReportEntryValiditySmall
        {
            get
            {
                return GetSmallImage("ReportEntryValidity");
            }
        }

        /// <summary>
        /// ReportConnectionLastUsageLog and ReportSharedConnectionLog both resolve to
        /// "ReportSharedLog", so four getters across two reports share one picture. Changing that
        /// key or its artwork changes both reports' icons at once.
        /// </summary>
        public static Image ReportConnectionLastUsageLogLarge
        {
            get
            {
                return GetLargeImage("ReportSharedLog");
            }
        }

        public static Image ReportConnectionLastUsageLogSmall
        {
            get
            {
                return GetSmallImage("ReportSharedLog");
            }
        }

        public static Image ReportCredentialUsageLarge
        {
            get
            {
                return GetLargeImage("ReportCredentials");
            }
        }

        public static Image ReportCredentialUsageSmall
        {
            get
            {
                return GetSmallImage("ReportCredentials");
            }
        }

        public static Image ReportDuplicateEntryLarge
        {
            get
            {
                return GetLargeImage("ReportDuplicate");
            }
        }

        public static Image ReportDuplicateEntrySmall
        {
            get
            {
                return GetSmallImage("ReportDuplicate");
            }
        }

        /// <summary>
        /// Entry information is drawn from "ReportHardware", and likewise ReportEntryList uses
        /// "ReportRoot" and ReportEntryStatus uses "ReportStatus". In these cases the property name
        /// cannot be derived from the key by string matching.
        /// </summary>
        public static Image ReportEntryInformationLarge
        {
            get
            {
                return GetLargeImage("ReportHardware");
            }
        }

        public static Image ReportEntryInformationSmall
        {
            get
            {
                return GetSmallImage("ReportHardware");
            }
        }

        public static Image ReportEntryListLarge
        {
            get
            {
                return GetLargeImage("ReportRoot");
            }
        }

        public static Image ReportEntryListSmall
        {
            get
            {
                return GetSmallImage("ReportRoot");
            }
        }

        public static Image ReportEntryStatusLarge
        {
            get
            {
                return GetLargeImage("ReportStatus");
            }
        }

        public static Image ReportEntryStatusSmall
        {
            get
            {
                return GetSmallImage("ReportStatus");
            }
        }

        /// <summary>
        /// The expiry reports each take their own subject key: "ReportCalendar" for entries, then
        /// "ReportPassport", "ReportSoftware" and "ReportWarranty". No two expiry reports share an
        /// icon.
        /// </summary>
        public static Image ReportExpiredEntryLarge
        {
            get
            {
                return GetLargeImage("ReportCalendar");
            }
        }

        public static Image ReportExpiredEntrySmall
        {
            get
            {
                return GetSmallImage("ReportCalendar");
            }
        }

        public static Image ReportExpiredPassportLarge
        {
            get
            {
                return GetLargeImage("ReportPassport");
            }
        }

        public static Image ReportExpiredPassportSmall
        {
            get
            {
                return GetSmallImage("ReportPassport");
            }
        }

        public static Image ReportExpiredSoftwareLarge
        {
            get
            {
                return GetLargeImage("ReportSoftware");
            }
        }

        public static Image ReportExpiredSoftwareSmall
        {
            get
            {
                return GetSmallImage("ReportSoftware");
            }
        }

        public static Image ReportExpiredWarrantyLarge
        {
            get
            {
                return GetLargeImage("ReportWarranty");
            }
        }

        public static Image ReportExpiredWarrantySmall
        {
            get
            {
                return GetSmallImage("ReportWarranty");
            }
        }

        /// <summary>
        /// Login attempts use the shorter key "ReportLogin". The Attempt part of the property name
        /// does not appear in the resource name.
        /// </summary>
        public static Image ReportLoginAttemptLarge
        {
            get
            {
                return GetLargeImage("ReportLogin");
            }
        }

        public static Image ReportLoginAttemptSmall
        {
            get
            {
                return GetSmallImage("ReportLogin");
            }
        }

        public static Image ReportEntrySecurityAnalyzerLarge
        {
            get
            {
                return GetLargeImage("ReportEntrySecurityAnalyzer");
            }
        }

        public static Image ReportEntrySecurityAnalyzerSmall
        {
            get
            {
                return GetSmallImage("ReportEntrySecurityAnalyzer");
            }
        }

        /// <summary>
        /// The key "ReportPasswordAnalyser" is spelt with an s while the properties use Analyzer.
        /// The string reaches GetLargeImage and GetSmallImage exactly as written, so changing the
        /// key to match the property spelling would request a different resource name.
        /// </summary>
        public static Image ReportPasswordAnalyzerLarge
        {
            get
            {
                return GetLargeImage("ReportPasswordAnalyser");
            }
        }

        public static Image ReportPasswordAnalyzerSmall
        {
            get
            {
                return GetSmallImage("ReportPasswordAnalyser");
            }
        }

        public static Image ReportPasswordComplexityLarge
        {
            get
            {
                return GetLargeImage("ReportPasswordComplexity");
            }
        }

        public static Image ReportPasswordComplexitySmall
        {
            get
            {
                return GetSmallImage("ReportPasswordComplexity");
            }
        }

        /// <summary>
        /// Password usage is shown with the "ReportViewPassword" picture. A search for the property
        /// name alone will not find the key.
        /// </summary>
        public static Image ReportPasswordUsageLarge
        {
            get
            {
                return GetLargeImage("ReportViewPassword");
            }
        }

        public static Image ReportPasswordUsageSmall
        {
            get
            {
                return GetSmallImage("ReportViewPassword");
            }
        }

        /// <summary>
        /// This is the second pair on "ReportSharedLog". For example,
        /// ReportSharedConnectionLogSmall and ReportConnectionLastUsageLogSmall both end in
        /// GetSmallImage("ReportSharedLog").
        /// </summary>
        public static Image ReportSharedConnectionLogLarge
        {
            get
            {
                return GetLargeImage("ReportSharedLog");
            }
        }

        public static Image ReportSharedConnectionLogSmall
        {
            get
            {
                return GetSmallImage("ReportSharedLog");
            }
        }

        /// <summary>
        /// The VPN group report uses "ReportVPNOpen" while VPN usage uses "ReportVPN", so the two
        /// VPN reports keep separate pictures.
        /// </summary>
        public static Image ReportVPNGroupLarge
        {
            get
            {
                return GetLargeImage("ReportVPNOpen");
            }
        }

        public static Image ReportVPNGroupSmall
        {
            get
            {
                return GetSmallImage("ReportVPNOpen");
            }
        }

        public static Image ReportVPNUsageLarge
        {
            get
            {
                return GetLargeImage("ReportVPN");
            }
        }

        public static Image ReportVPNUsageSmall
        {
            get
            {
                return GetSmallImage("ReportVPN");
            }
        }

        #endregion

        #region Ribbon images 

        /// <summary>
        /// Ribbon icons add a third size through GetMediumImage, which About, AllEntries and
        /// Autofill call here. The About commands draw on "RibbonInformation", so this key and the
        /// property name differ.
        /// </summary>
        public static Image RibbonAboutLarge
        {
            get
            {
                return GetLargeImage("RibbonInformation");
            }
        }

        /// <summary>
        /// Medium takes the same key as the other two sizes. For example, RibbonAboutMedium calls
        /// GetMediumImage("RibbonInformation"), and only the helper changes between the three About
        /// getters.
        /// </summary>
        public static Image RibbonAboutMedium
        {
            get
            {
                return GetMediumImage("RibbonInformation");
            }
        }

        public static Image RibbonAboutSmall
        {
            get
            {
                return GetSmallImage("RibbonInformation");
            }
        }

        public static Image RibbonActiveDirectoryConsoleLarge
        {
            get
            {
                return GetLargeImage("RibbonActiveDirectoryConsole");
            }
        }

        public static Image RibbonActiveDirectoryConsoleSmall
        {
            get
            {
                return GetSmallImage("RibbonActiveDirectoryConsole");
            }
        }

        public static Image RibbonDaldevelKnowledgeBaseLarge
        {
            get
            {
                return GetLargeImage("RibbonDaldevelKnowledgeBase");
            }
        }

        public static Image RibbonDaldevelKnowledgeBaseSmall
        {
            get
            {
                return GetSmallImage("RibbonDaldevelKnowledgeBase");
            }
        }

        /// <summary>
        /// Add, AddOn and AddOnManager are three separate keys. The manager key is written
        /// "RibbonAddonManager" with a lower-case o and is passed as written.
        /// </summary>
        public static Image RibbonAddLarge
        {
            get
            {
                return GetLargeImage("RibbonAdd");
            }
        }

        public static Image RibbonAddOnLarge
        {
            get
            {
                return GetLargeImage("RibbonAddOn");
            }
        }

        public static Image RibbonAddOnManagerLarge
        {
            get
            {
                return GetLargeImage("RibbonAddonManager");
            }
        }

        public static Image RibbonAddOnManagerSmall
        {
            get
            {
                return GetSmallImage("RibbonAddonManager");
            }
        }

        public static Image RibbonAddOnSmall
        {
            get
            {
                return GetSmallImage("RibbonAddOn");
            }
        }

        public static Image RibbonAddSmall
        {
            get
            {
                return GetSmallImage("RibbonAdd");
            }
        }

        public static Image RibbonAdministrationLogLarge
        {
            get
            {
                return GetLargeImage("RibbonAdministrationLog");
            }
        }

        public static Image RibbonAdministrationLogSmall
        {
            get
            {
                return GetSmallImage("RibbonAdministrationLog");
            }
        }

        public static Image RibbonAdvancedLarge
        {
            get
            {
                return GetLargeImage("RibbonAdvanced");
            }
        }

        public static Image RibbonAdvancedSearchLarge
        {
            get
            {
                return GetLargeImage("RibbonAdvancedSearch");
            }
        }

        public static Image RibbonAdvancedSearchSmall
        {
            get
            {
                return GetSmallImage("RibbonAdvancedSearch");
            }
        }

        public static Image RibbonAdvancedSmall
        {
            get
            {
                return GetSmallImage("RibbonAdvanced");
            }
        }

        /// <summary>
        /// All Entries uses the key "RibbonRoot" at three sizes, following the same naming as
        /// ReportEntryList's "ReportRoot".
        /// </summary>
        public static Image RibbonAllEntriesLarge
        {
            get
            {
                return GetLargeImage("RibbonRoot");
            }
        }

        public static Image RibbonAllEntriesMedium
        {
            get
            {
                return GetMediumImage("RibbonRoot");
            }
        }

        public static Image RibbonAllEntriesSmall
        {
            get
            {
                return GetSmallImage("RibbonRoot");
            }
        }

        public static Image RibbonAltF4Large
        {
            get
            {
                return GetLargeImage("RibbonAltF4");
            }
        }

        public static Image RibbonAltF4Small
        {
            get
            {
                return GetSmallImage("RibbonAltF4");
            }
        }

        public static Image RibbonAndroidLarge
        {
            get
            {
                return GetLargeImage("RibbonAndroid");
            }
        }

        public static Image RibbonAndroidSmall
        {
            get
            {
                return GetSmallImage("RibbonAndroid");
            }
        }

        public static Image RibbonAppBarLarge
        {
            get
            {
                return GetLargeImage("RibbonAppBar");
            }
        }

        public static Image RibbonAppBarSmall
        {
            get
            {
                return GetSmallImage("RibbonAppBar");
            }
        }

        /// <summary>
        /// Third-party tool buttons such as Apple Remote Desktop, RustDesk and DBeaver follow the
        /// plain rule: the key equals the property name without its Large or Small suffix.
        /// </summary>
        public static Image RibbonAppleRemoteDesktopLarge
        {
            get
            {
                return GetLargeImage("RibbonAppleRemoteDesktop");
            }
        }

        public static Image RibbonAppleRemoteDesktopSmall
        {
            get
            {
                return GetSmallImage("RibbonAppleRemoteDesktop");
            }
        }

        public static Image RibbonRustDeskLarge
        {
            get
            {
                return GetLargeImage("RibbonRustDesk");
            }
        }

        public static Image RibbonRustDeskSmall
        {
            get
            {
                return GetSmallImage("RibbonRustDesk");
            }
        }

        public static Image RibbonDBeaverLarge
        {
            get
            {
                return GetLargeImage("RibbonDBeaver");
            }
        }

        public static Image RibbonDBeaverSmall
        {
            get
            {
                return GetSmallImage("RibbonDBeaver");
            }
        }

        public static Image RibbonDaldevelGatewayLarge
        {
            get
            {
                return GetLargeImage("RibbonDaldevelGateway");
            }
        }

        public static Image RibbonAppSwitchLarge
        {
            get
            {
                return GetLargeImage("RibbonAppSwitch");
            }
        }

        public static Image RibbonAppSwitchSmall
        {
            get
            {
                return GetSmallImage("RibbonAppSwitch");
            }
        }

        /// <summary>
        /// The four Arrange commands (Cascade, Icons, TileHorizontal, TileVertical) each use a key
        /// equal to the property stem. The key can be found from the name by dropping Large or
        /// Small.
        /// </summary>
        public static Image RibbonArrangeCascadeLarge
        {
            get
            {
                return GetLargeImage("RibbonArrangeCascade");
            }
        }

        public static Image RibbonArrangeCascadeSmall
        {
            get
            {
                return GetSmallImage("RibbonArrangeCascade");
            }
        }

        public static Image RibbonArrangeIconsLarge
        {
            get
            {
                return GetLargeImage("RibbonArrangeIcons");
            }
        }

        public static Image RibbonArrangeIconsSmall
        {
            get
            {
                return GetSmallImage("RibbonArrangeIcons");
            }
        }

        public static Image RibbonArrangeTileHorizontalLarge
        {
            get
            {
                return GetLargeImage("RibbonArrangeTileHorizontal");
            }
        }

        public static Image RibbonArrangeTileHorizontalSmall
        {
            get
            {
                return GetSmallImage("RibbonArrangeTileHorizontal");
            }
        }

        public static Image RibbonArrangeTileVerticalLarge
        {
            get
            {
                return GetLargeImage("RibbonArrangeTileVertical");
            }
        }

        public static Image RibbonArrangeTileVerticalSmall
        {
            get
            {
                return GetSmallImage("RibbonArrangeTileVertical");
            }
        }

        public static Image RibbonAttachmentLarge
        {
            get
            {
                return GetLargeImage("RibbonAttachment");
            }
        }

        public static Image RibbonAttachmentSmall
        {
            get
            {
                return GetSmallImage("RibbonAttachment");
            }
        }

        /// <summary>
        /// The Autofill ribbon command reads "RibbonAutofill" through GetLargeImage here and
        /// GetMediumImage below. This key is separate from the navigation key "NavAutofill".
        /// </summary>
        public static Image RibbonAutofillLarge
        {
            get
            {
                return GetLargeImage("RibbonAutofill");
            }
        }

        public static Image RibbonAutofillMedium
        {
            get
            {
                return GetMediumImage("RibbonAutofill");
            }
        }

        /// <summary>
        /// Deleting an Azure VM role uses the generic "RibbonDelete" picture. Any other getter that
        /// passes "RibbonDelete" shows the same icon, and editing that resource changes all of
        /// them.
        /// </summary>
        public static Image RibbonAzureDeleteVMRoleLarge
        {
            get
            {
                return GetLargeImage("RibbonDelete");
            }
        }

        public static Image RibbonAzureDeleteVMRoleSmall
        {
            get
            {
                return GetSmallImage("RibbonDelete");
            }
        }

        public static Image RibbonAzureLarge
        {
            get
            {
                return GetLargeImage("RibbonAzure");
            }
        }

        public static Image RibbonAzureSmall
        {
            get
            {
                return GetSmallImage("RibbonAzure");
            }
        }

        public static Image RibbonBackgroundServicesLarge
        {
            get
            {
                return GetLargeImage("RibbonBackgroundServices");
            }
        }

        public static Image RibbonBackgroundServicesSmall
        {
            get
            {
                return GetSmallImage("RibbonBackgroundServices");
            }
        }

        public static Image RibbonBackupLarge
        {
            get
            {
                return GetLargeImage("RibbonBackup");
            }
        }

        /// <summary>
        /// BackupOff is a separate key from Backup. These helpers take only a name, so the off
        /// state cannot be produced by recolouring the Backup icon through them.
        /// </summary>
        public static Image RibbonBackupOffLarge
        {
            get
            {
                return GetLargeImage("RibbonBackupOff");
            }
        }

        public static Image RibbonBackupOffSmall
        {
            get
            {
                return GetSmallImage("RibbonBackupOff");
            }
        }

        public static Image RibbonBackupSmall
        {
            get
            {
                return GetSmallImage("RibbonBackup");
            }
        }

        public static Image RibbonBackwardLarge
        {
            get
            {
                return GetLargeImage("RibbonBackward");
            }
        }

        public static Image RibbonBackwardSmall
        {
            get
            {
                return GetSmallImage("RibbonBackward");
            }
        }

        /// <summary>
        /// The BeyondTrust check-in request draws on the generic "RibbonCheckIn" key. The
        /// open-directly command below uses a key that matches its own property name.
        /// </summary>
        public static Image RibbonBeyondTrustPasswordSafeConsoleCheckInRequestLarge
        {
            get
            {
                return GetLargeImage("RibbonCheckIn");
            }
        }

        public static Image RibbonBeyondTrustPasswordSafeConsoleCheckInRequestSmall
        {
            get
            {
                return GetSmallImage("RibbonCheckIn");
            }
        }

        public static Image RibbonBeyondTrustPasswordSafeConsoleOpenDirectlyLarge
        {
            get
            {
                return GetLargeImage("RibbonBeyondTrustPasswordSafeConsoleOpenDirectly");
            }
        }

        #endregion
    }
}
