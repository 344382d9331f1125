/*
 * Maps image names to colors, palette types, SVG base names and rendered images for connection
 * icons, and moves per-connection inline images into shared vault image entries. Before any member
 * runs, a static constructor fills two shared tables: ten color definitions, searched in list
 * order so the first matching name wins, and built-in type descriptors keyed by "SYS_" plus the
 * type ID. Names with that prefix resolve through the descriptors. Other names are split into an
 * SVG base name and a trailing color name, and the SVG file is recolored, converted and cached per
 * size. Migration groups connections by identical image bytes, asks which to move, reuses or
 * creates vault images, and saves the images before the connections.
 */
using Core;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using Daldevel.RemoteDesktopManager;

namespace Daldevel.RemoteDesktopManager.Managers;

public static class CustomImageManager
{
    /// <summary>
    /// Pairs a display color name with its palette type. The color and its hex text stay in step
    /// because only the Color setter writes ColorHex.
    /// </summary>
    public class CustomImageColorDefinition
    {
        public CustomImageColorDefinition(string name, ImagePaletteType imagePaletteType)
        {
            Name = name;
            ImagePaletteType = imagePaletteType;
            // Assigning through the property rather than the field is what fills ColorHex at
            // construction.
            Color = ImagePaletteManager.GetPaletteColorAsColor(imagePaletteType);
        }

        public string Name { get; private set; }
        public ImagePaletteType ImagePaletteType { get; private set; }
        public string ColorHex { get; private set; }

        private Color color;
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                ColorHex = ImagePaletteManager.ToHexColor(value, false);
            }
        }
    }

    /// <summary>
    /// Names starting with this are looked up in the descriptor table rather than parsed as a base
    /// name plus a color.
    /// </summary>
    public const string SystemPrefix = "SYS_";

    /// <summary>
    /// Order matters because name matching stops at the first definition that fits. For "ServerRed"
    /// the loops pass Blue, Forest, Green, Grey, Orange and Purple before Red matches.
    /// </summary>
    static readonly List<CustomImageColorDefinition> definitions = new List<CustomImageColorDefinition>();
    /// <summary>
    /// Keys are "SYS_" plus the TypeID. The Hashtable indexer gives null for a missing key, so the
    /// `is` checks below then fall through to ordinary name handling.
    /// </summary>
    static readonly Hashtable descriptors = new Hashtable();
    /// <summary>
    /// Keys are path-like strings ending in "Large.png" or "Small.png". They only identify the
    /// cache entry, and no file is read from them.
    /// </summary>
    static readonly Dictionary<string, Image> largeImages = new Dictionary<string, Image>();
    static readonly Dictionary<string, Image> smallImages = new Dictionary<string, Image>();
    /// <summary>
    /// Built on the first call to GetCustomLargesImages and then reused, so later calls do not list
    /// SVG files added afterwards.
    /// </summary>
    static List<CustomImageSet> customImageSets;
    /// <summary>
    /// Remembers the answer to the duplicate prompt within one migration: -1 asks, 0 reuses the
    /// stored image, 1 creates a new one and 2 skips.
    /// </summary>
    static int applyToAllDuplicateAction;

    static CustomImageManager()
    {
        definitions.Add(new CustomImageColorDefinition("Blue", ImagePaletteType.Blue));
        definitions.Add(new CustomImageColorDefinition("Forest", ImagePaletteType.CustomImageForest));
        definitions.Add(new CustomImageColorDefinition("Green", ImagePaletteType.Green));
        definitions.Add(new CustomImageColorDefinition("Grey", ImagePaletteType.CustomImageGrey));
        definitions.Add(new CustomImageColorDefinition("Orange", ImagePaletteType.Orange));
        definitions.Add(new CustomImageColorDefinition("Purple", ImagePaletteType.CustomImagePurple));
        definitions.Add(new CustomImageColorDefinition("Red", ImagePaletteType.Red));
        definitions.Add(new CustomImageColorDefinition("Royal", ImagePaletteType.CustomImageRoyal));
        definitions.Add(new CustomImageColorDefinition("Yellow", ImagePaletteType.Yellow));
        definitions.Add(new CustomImageColorDefinition("Black", ImagePaletteType.Black));

        // Data-entry descriptors are added first. AddDescriptor ignores a repeated key, so when a
        // data-entry type and a connection type share a TypeID, the data-entry descriptor is kept.
        foreach (DataEntryConnectionTypeDescriptor dataEntryConnectionTypeDescriptor in DataEntryConnectionTypeManager.Descriptors)
        {
            AddDescriptor(SystemPrefix + dataEntryConnectionTypeDescriptor.TypeID, dataEntryConnectionTypeDescriptor);
        }

        foreach (ConnectionTypeDescriptor connectionTypeDescriptor in ConnectionTypeManager.Descriptors)
        {
            AddDescriptor(SystemPrefix + connectionTypeDescriptor.TypeID, connectionTypeDescriptor);
        }
    }

    public static string DefaultColorName { get { return "Blue"; } }
    public static string DefaultSamplePrefix { get { return "Sample"; } }
    /// <summary>
    /// Returns a copy, so callers cannot change the list that the lookups use.
    /// </summary>
    public static CustomImageColorDefinition[] Definitions { get { return definitions.ToArray(); } }
    public static Connection[] Images { get { return EngineCurrencyManager.GlobalEngine.GlobalCustomImages; } }

    /// <summary>
    /// Indicates if the user has the permission to manage per data source images
    /// </summary>
    public static bool IsImageManagementAvailable
    {
        get
        {
            // The conditions are checked left to right and stop at the first false one, so the
            // role check runs only when online with custom images supported and allowed.
            return !OfflineManager.IsOffline
                   && ConnectionManager.DataSource.IsCustomImageSupported
                   && ImageManager.AllowCustomImage
                   && SecurityRoleManager.HasAccess(SecurityRoleDataSourceRight.ManageLocalImages, null);
        }
    }

    public static void DeleteImage(Connection connection)
    {
        // A null connection is ignored rather than passed to the engine.
        if (connection == null)
            return;

        EngineCurrencyManager.GlobalEngine.DeleteImage(connection);
    }

    public static Color ExtractColor(string imageName)
    {
        // Matches on the start of the name, so "RedServer" gives Red while "ServerRed" gives null.
        if (string.IsNullOrEmpty(imageName))
            return null;

        foreach (CustomImageColorDefinition definition in definitions)
        {
            if (imageName.StartsWith(definition.Name))
                return definition.Color;
        }
        return null;
    }

    public static string ExtractColorName(string imageName)
    {
        if (string.IsNullOrEmpty(imageName))
            return null;

        foreach (CustomImageColorDefinition definition in definitions)
        {
            if (imageName.StartsWith(definition.Name))
                return definition.Name;
        }
        // Empty input gives null, but a name with no color prefix gives an empty string.
        return string.Empty;
    }

    public static string ExtractName(string imageName)
    {
        // Gives the same result as GetCustomSvgName, including null for empty input and the
        // descriptor's SvgName for built-in names.
        return GetCustomSvgName(imageName);
    }

    public static string GetCustomImageColorHex(string imageName)
    {
        // Null is treated as empty text, which matches no definition and yields "000000". Here the
        // color name may appear anywhere, so "ServerRed" and "RedServer" both give Red's hex.
        string iconName = imageName ?? string.Empty;
        foreach (var definition in definitions)
        {
            if (iconName.Contains(definition.Name))
                return definition.ColorHex;
        }
        return "000000";
    }

    public static ImagePaletteType? GetCustomImagePaletteType(string imageName)
    {
        string iconName = imageName ?? string.Empty;
        // Built-in names take the descriptor's palette type. A "SYS_" name missing from the table
        // goes on to the color search below.
        if (iconName.StartsWith(SystemPrefix, StringComparison.Ordinal))
        {
            if (descriptors[imageName] is IConnectionTypeDescriptor connectionTypeDescriptor)
            {
                return connectionTypeDescriptor.ImagePaletteType;
            }
        }

        foreach (var definition in definitions)
        {
            if (iconName.Contains(definition.Name))
                return definition.ImagePaletteType;
        }

        // Null means that neither a known built-in type nor any color name was found.
        return null;
    }

    public static CustomImageSet[] GetCustomLargesImages()
    {
        if (customImageSets == null)
        {
            // The sets are loaded once. ToArray below hands out a copy, so the cached list stays
            // intact.
            customImageSets = LoadCustomSvgImageSets();
        }
        return customImageSets.ToArray();
    }

    /// <summary>
    /// Removes the color name the image name ends with to get the SVG base name. For example,
    /// "ServerRed" gives "Server". Built-in "SYS_" names map to the descriptor's SvgName.
    /// </summary>
    public static string GetCustomSvgName(string connectionImageName)
    {
        if (string.IsNullOrEmpty(connectionImageName))
            return null;

        if (connectionImageName.StartsWith(SystemPrefix, StringComparison.Ordinal))
        {
            if (descriptors[connectionImageName] is IConnectionTypeDescriptor connectionTypeDescriptor)
            {
                return connectionTypeDescriptor.SvgName;
            }
        }

        // Strips only the first color, in list order, that ends the name, so "PrinterGrey" becomes
        // "Printer". A name ending in no color is returned unchanged.
        foreach (CustomImageColorDefinition definition in definitions)
        {
            if (connectionImageName.EndsWith(definition.Name))
            {
                connectionImageName = connectionImageName.Substring(0, connectionImageName.Length - definition.Name.Length);
                break;
            }
        }

        return connectionImageName;
    }

    public static Image LoadCustomLargeImage(string imageName)
    {
        // imageName must not be null, since StartsWith is called on it. Built-in types use the
        // descriptor's default large image and bypass the cache.
        if (imageName.StartsWith(SystemPrefix))
        {
            if (descriptors[imageName] is IConnectionTypeDescriptor connectionTypeDescriptor)
            {
                return (Image)connectionTypeDescriptor.DefaultLargeImage.ToPixbuf();
            }
        }

        // This is only the cache key; the image itself comes from the SVG folder in LoadSvgImage.
        string keyName = FileUtils.Combine(FileManager.CustomImagePath, imageName) + "Large.png";

        if (largeImages.ContainsKey(keyName))
            return largeImages[keyName];

        // Gives null when the SVG file does not exist. Nothing is cached then, so the next call
        // tries the file again.
        return LoadSvgImage(imageName, ImageResources.LARGE_SIZE, keyName, largeImages);
    }

    public static Image LoadCustomSmallImage(string imageName)
    {
        // Works like the large loader but with the small size, the small default image and a
        // separate cache, so one name can have both sizes cached at once.
        if (imageName.StartsWith(SystemPrefix))
        {
            if (descriptors[imageName] is IConnectionTypeDescriptor connectionTypeDescriptor)
            {
                return (Image)connectionTypeDescriptor.DefaultSmallImage.ToPixbuf();
            }
        }

        string keyName = FileUtils.Combine(FileManager.CustomImagePath, imageName) + "Small.png";

        if (smallImages.ContainsKey(keyName))
            return smallImages[keyName];

        return LoadSvgImage(imageName, ImageResources.SMALL_SIZE, keyName, smallImages);
    }

    public static void MigrateCustomImages()
    {
        // Get all the custom images.
        Dictionary<byte[], List<Connection>> customImages = new Dictionary<byte[], List<Connection>>();

        try
        {
            // Progress is hidden in finally, so it closes even if reading the connections throws.
            UIManager.ShowWaitProgress(MsgResources.FetchingCustomImages);

            Connection[] entries = ConnectionManager.Connections;

            foreach (var connection in entries)
            {
                if (connection != null)
                {
                    // A Dictionary with byte[] keys compares references, so equal bytes from two
                    // connections would become separate keys. The SequenceEqual scan groups them
                    // instead, and each distinct image maps to all connections using it.
                    if (connection.HasImage)
                    {
                        // Look if we already have an item with this image
                        byte[] foundKey = customImages.Keys.FirstOrDefault(k => k.SequenceEqual(connection.Image));

                        // If found add to key
                        if (foundKey != null)
                        {
                            customImages[foundKey].Add(connection);
                        }
                        else
                        {
                            customImages.Add(connection.Image, new List<Connection> { connection });
                        }
                    }
                }
            }
        }
        finally
        {
            UIManager.HideWaitProgress();
        }

        // With nothing to migrate, the user is told and the method stops before any prompt.
        if (customImages.Count == 0)
        {
            UIManager.ShowMessage(MsgResources.NoCustomImagesFound);
            return;
        }


        List<Connection> connections = new List<Connection>();
        List<Connection> images = new List<Connection>();

        // The prompt returns the chosen link index in Item2: 0 migrates everything, 1 lets the
        // user pick images, and any other value ends the method.
        var result = Kernel.UIService.ShowGenericCommandLinkPrompt(ImageResources.DashboardMigrateCustomImagesLarge,
            MsgResources.YouAreAboutToMigrateYourCustomImagesToSystemVaultImages,
            new[] { MsgResources.MigrateAllImagesFromCurrentVault, MsgResources.SelectImagesToMigrate });

        switch (result.Item2)
        {
            //Migrate all images from current vault
            case 0:
            {
                var selectedImagesToMigrateResult = Kernel.UIService.ShowMigrateVaultCustomImages();

                if (selectedImagesToMigrateResult.Canceled)
                    return;

                string folder = selectedImagesToMigrateResult.Folder;

                // Cleared so that an apply-to-all choice from an earlier run does not answer this
                // run's prompts.
                applyToAllDuplicateAction = -1;

                // Flattens every group, so each connection with an inline image is offered for
                // migration.
                foreach (Connection con in customImages.Keys.SelectMany(key => customImages[key]))
                {
                    (string? customImageId, Connection? newSystemImage) = FindOrCreateSystemImage(con, folder, images);
                    // A null id means the duplicate was skipped. That connection keeps its inline
                    // image and is not saved.
                    if (!string.IsNullOrEmpty(customImageId))
                    {
                        // Only newly created vault images are queued for saving; a reused one is
                        // already stored or already queued.
                        if (newSystemImage != null)
                        {
                            images.Add(newSystemImage);
                        }
                        // The connection now points at the vault image, and its inline image
                        // fields are cleared.
                        con.CustomImageID = customImageId;
                        con.Image = null;
                        con.ImageMD5 = string.Empty;
                        con.ImageName = string.Empty;

                        connections.Add(con);
                    }
                }

                break;
            }
            //Select the images to migrate
            case 1:
            {
                var selectedImagesToMigrateResult = Kernel.UIService.ShowMigrateCertainCustomImages(customImages.Keys);

                if (selectedImagesToMigrateResult.Canceled)
                    return;

                List<CustomImageInfo>? imagesToMigrate = selectedImagesToMigrateResult.Images;

                if (imagesToMigrate == null)
                    return;

                string folder = selectedImagesToMigrateResult.Folder;

                applyToAllDuplicateAction = -1;
                foreach (CustomImageInfo customImageInfo in imagesToMigrate)
                {
                    // Selected images are matched back to the groups by byte content. A selection
                    // with no group is ignored.
                    byte[] foundKey = customImages.Keys.FirstOrDefault(k => k.SequenceEqual(customImageInfo.OriginalByteArray));

                    if (foundKey is null)
                        continue;

                    foreach (Connection con in customImages[foundKey])
                    {
                        (string? customImageId, Connection? newSystemImage) = FindOrCreateSystemImage(con, folder, images);
                        if (!string.IsNullOrEmpty(customImageId))
                        {
                            if (newSystemImage != null)
                            {
                                images.Add(newSystemImage);
                            }
                            con.CustomImageID = customImageId;
                            con.Image = null;
                            con.ImageMD5 = string.Empty;
                            con.ImageName = string.Empty;

                            connections.Add(con);
                        }
                    }
                }

                break;
            }
            default: return;
        }

        try
        {
            UIManager.ShowWaitProgress(MsgResources.MigratingCustomImagesToSystemVaultImages);

            // Vault images are saved first, then the connections that now refer to them by ID.
            EngineCurrencyManager.GlobalEngine.SaveImages(images.ToArray());

            EngineCurrencyManager.CurrentUIEngine.DataSource.SaveConnections(connections.ToArray());
        }
        finally
        {
            UIManager.HideWaitProgress();
        }

        UIManager.ShowMessage(MsgResources.MigrationCompleted);
    }

    public static void SaveImage(Connection connection, bool cacheOnly = false)
    {
        if (connection == null)
            return;

        EngineCurrencyManager.GlobalEngine.SaveImage(connection, cacheOnly);
    }

    static void AddDescriptor(string key, IConnectionTypeDescriptor connectionTypeDescriptor)
    {
        // The first descriptor for a key wins. Later ones are ignored instead of reaching
        // Hashtable.Add, which throws on a repeated key.
        if (descriptors.ContainsKey(key))
            return;

        descriptors.Add(key, connectionTypeDescriptor);
    }

    /// <summary>
    /// Returns the vault image ID to link and, when one was made, a new image to save; (null, null)
    /// means skip. For two connections with the same bytes, the first creates image A and gets (A,
    /// A). The second finds A in newImages and gets (A, null), so A is saved once.
    /// </summary>
    static (string?, Connection?) FindOrCreateSystemImage(Connection image, string? folder, List<Connection> newImages)
    {
        // A vault image made earlier in this run, not saved yet, is reused as it is.
        Connection? newImage = newImages.FirstOrDefault(i => i.CustomImage.Image != null && i.CustomImage.Image.SequenceEqual(image.Image));
        if (newImage != null)
        {
            return (newImage.ID.ToString(), null);
        }

        // Search in database if there is already some image with the same MD5 hash
        foreach (Connection connection in EngineCurrencyManager.GlobalEngine.GlobalCustomImages)
        {
            // Stored images are matched by MD5 text, while pending ones above are matched by
            // bytes.
            if (connection.CustomImage.ImageMD5 == image.ImageMD5)
            {

                // A remembered choice answers without showing the prompt: 0 reuses this image, 1
                // leaves the loop to create a new one, and 2 skips.
                if (applyToAllDuplicateAction == 0)
                {
                    return (connection.ID.ToString(), null);
                }

                if (applyToAllDuplicateAction == 1)
                {
                    break;
                }

                if (applyToAllDuplicateAction == 2)
                {
                    return (null, null);
                }

                // The prompt shows the image and the target folder, or the system vault label when
                // no folder was chosen.
                var selectedDuplicateImageResult =
                    Kernel.UIService.ShowMigrateDuplicateCustomImages(ImageManager.GetImage(image.Image!),
                        string.IsNullOrEmpty(folder) ? UIResources.lblSystemVaultLowercase : folder);

                switch (selectedDuplicateImageResult.Result)
                {
                    //Use existing
                    case 0:
                    {
                        if (selectedDuplicateImageResult.ApplyToAllDuplicates)
                        {
                            applyToAllDuplicateAction = 0;
                        }

                        return (connection.ID.ToString(), null);
                    }
                    //Use new
                    case 1:
                    {
                        if (selectedDuplicateImageResult.ApplyToAllDuplicates)
                        {
                            applyToAllDuplicateAction = 1;
                        }

                        // This break leaves only the switch, so the scan goes on. Another stored
                        // image with the same hash prompts again; if none matches, a new image is
                        // created below.
                        break;
                    }
                    //Skip
                    case 2:
                    {
                        if (selectedDuplicateImageResult.ApplyToAllDuplicates)
                        {
                            applyToAllDuplicateAction = 2;
                        }

                        return (null, null);
                    }
                    // Any other answer is treated as skip.
                    default: return (null, null);
                }
            }
        }

        Connection newConnection = new Connection();
        // The fresh GUID becomes the ID that the migrated connections store.
        newConnection.ID = Guid.NewGuid();
        newConnection.ConnectionType = ConnectionType.SystemVaultImage;
        // The new vault image takes the entry's bytes and hash. It is only in the search list once
        // saved; until then the check at the top finds it.
        newConnection.CustomImage.Image = image.Image;
        newConnection.CustomImage.ImageMD5 = image.ImageMD5;
        newConnection.Group = folder;
        return (newConnection.ID.ToString(), newConnection);
    }

    static List<CustomImageSet> LoadCustomSvgImageSets()
    {
        List<CustomImageSet> items = new List<CustomImageSet>();

        // A missing folder yields an empty list, which the caller still caches.
        if (!Directory.Exists(FileManager.CustomSvgImagePath))
            return items;

        var files = Directory.EnumerateFiles(FileManager.CustomSvgImagePath, "*.svg");

        foreach (var file in files)
        {
            CustomImageSet imageSet = new CustomImageSet();

            string? baseName = Path.GetFileNameWithoutExtension(file);

            if (string.IsNullOrEmpty(baseName))
                continue;

            // Each set uses the default color, so "Server.svg" becomes "ServerBlue".
            string imageName = baseName + DefaultColorName;

            imageSet.ImageName = imageName;
            // The hash is taken from the base name, not the file contents, so renaming the file
            // changes it but editing the file does not.
            imageSet.ImageMD5 = UnsafeEncryptionManager.CalculateMD5(baseName);
            imageSet.SvgImagePath = file;

            items.Add(imageSet);
        }

        return items;
    }

    static Image LoadSvgImage(string imageName, int size, string keyName, Dictionary<string, Image> cache)
    {
        string iconName = imageName;
        // Black hex is used when the name ends in no known color; the whole name is then the file
        // base.
        string color = "000000";
        foreach (var definition in definitions)
        {
            if (iconName.EndsWith(definition.Name))
            {
                // For example, "ServerRed" gives the file base "Server" and Red's hex.
                iconName = iconName.Substring(0, iconName.Length - definition.Name.Length);
                color = definition.ColorHex;
                break;
            }
        }

        string filePath = FileUtils.Combine(FileManager.CustomSvgImagePath, iconName) + ".svg";

        if(!File.Exists(filePath))
            return null;

        // When ImageResources returns text for this base name and color, it is used as returned.
        // Otherwise the file is read, its raw text is registered under the base name, and it is
        // recolored here.
        var rawSvg = ImageResources.GetCustomSvgRaw(iconName, color);

        if (string.IsNullOrEmpty(rawSvg))
        {
            rawSvg = File.ReadAllText(filePath);

            if (!string.IsNullOrEmpty(rawSvg))
            {
                ImageResources.AddCustomSvg(iconName, rawSvg);
            }

            rawSvg = ImagePaletteManager.TransformColor(rawSvg, color);
        }


        // The full name, color included, is passed along with the pixel size.
        var image = ImageResources.SvgConverterService.Convert(rawSvg, imageName, size);

        // AddOrUpdate replaces an earlier entry for the same key rather than failing.
        cache.AddOrUpdate(keyName, image);

        return image;
    }
}
