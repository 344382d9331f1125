using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Daldevel.Drawing;

#nullable enable

namespace Daldevel.RemoteDesktopManager.Managers;

public static partial class ImageResources
{
    public const int LARGE_SIZE = 32;
    public const int MEDIUM_SIZE = 24;
    public const int SMALL_SIZE = 16;
    public const int X_LARGE_SIZE = 64;

    public static Image? ApplicationDWLLarge => GetLargeImage("ApplicationDWL");
    public static Image? ApplicationDWLSmall => GetSmallImage("ApplicationDWL");
    public static Image? ApplicationEdgeLarge => GetLargeImage("ApplicationEdge");
    public static Image? ApplicationEdgeSmall => GetSmallImage("ApplicationEdge");
    public static Image? ApplicationFFmpegLarge => GetLargeImage("ApplicationFFmpeg");
    public static Image? ApplicationFFmpegSmall => GetSmallImage("ApplicationFFmpeg");
    public static Image? ApplicationFirefoxLarge => GetLargeImage("ApplicationFirefox");
    public static Image? ApplicationFirefoxSmall => GetSmallImage("ApplicationFirefox");
    public static Image? ApplicationGoogleChromeLarge => GetLargeImage("ApplicationGoogleChrome");
    public static Image? ApplicationGoogleChromeSmall => GetSmallImage("ApplicationGoogleChrome");
    public static Image? ApplicationIELarge => GetLargeImage("ApplicationIE");
    public static Image? ApplicationIESmall => GetSmallImage("ApplicationIE");
    public static Image? ApplicationJumpLarge => GetLargeImage("ApplicationJump");
    public static Image? ApplicationJumpSmall => GetSmallImage("ApplicationJump");
    public static Image? ApplicationKeepassLarge => GetLargeImage("ApplicationKeepass");
    public static Image? ApplicationKeepassSmall => GetSmallImage("ApplicationKeepass");
    public static Image? ApplicationLarge => GetLargeImage("Application");
    public static Image? ApplicationOperaLarge => GetLargeImage("ApplicationOpera");
    public static Image? ApplicationOperaSmall => GetSmallImage("ApplicationOpera");
    public static Image? ApplicationRDMALarge => GetLargeImage("ApplicationRDMA");
    public static Image? ApplicationRDMASmall => GetSmallImage("ApplicationRDMA");
    public static Image? ApplicationRDMLarge => GetLargeImage("ApplicationRDM");
    public static Image? ApplicationRDMSmall => GetSmallImage("ApplicationRDM");
    public static Image? ApplicationSafariLarge => GetLargeImage("ApplicationSafari");
    public static Image? ApplicationSafariSmall => GetSmallImage("ApplicationSafari");
    public static Image? ApplicationSmall => GetSmallImage("Application");
    public static Image? ApplicationVaultLarge => GetLargeImage("ApplicationVault");
    public static Image? ApplicationVaultSmall => GetSmallImage("ApplicationVault");
    public static Image? DaldevelGatewayLarge => GetLargeImage("DaldevelGateway");
    public static Image? DaldevelGatewaySmall => GetSmallImage("DaldevelGateway");
    public static Image? BatchActionAutoDiscoverAutofillWebLarge => GetLargeImage("BatchWeb");
    public static Image? BatchActionAutoDiscoverAutofillWebSmall => GetSmallImage("BatchWeb");
    public static Image? BatchActionAutomaticAutofillWebLarge => GetLargeImage("BatchWeb");
    public static Image? BatchActionAutomaticAutofillWebSmall => GetSmallImage("BatchWeb");
    public static Image? BatchActionConvertDaldevelTerminalToPuttyRebexLarge => GetLargeImage("BatchPutty");
    public static Image? BatchActionConvertDaldevelTerminalToPuttyRebexSmall => GetSmallImage("BatchPutty");
    public static Image? BatchActionConvertPuttyRebexToDaldevelTerminalLarge => GetLargeImage("BatchSshTerminal");
    public static Image? BatchActionConvertPuttyRebexToDaldevelTerminalSmall => GetSmallImage("BatchSshTerminal");
    public static Image? BatchActionConvertPuttyToEmbeddedLarge => GetLargeImage("BatchPutty");
    public static Image? BatchActionConvertPuttyToEmbeddedSmall => GetSmallImage("BatchPutty");
    public static Image? BatchActionConvertPuttyToRebexLarge => GetLargeImage("BatchPutty");
    public static Image? BatchActionConvertPuttyToRebexSmall => GetSmallImage("BatchPutty");
    public static Image? BatchActionConvertRebexToPuttyLarge => GetLargeImage("BatchPutty");
    public static Image? BatchActionConvertRebexToPuttySmall => GetSmallImage("BatchPutty");
    public static Image? BatchActionConvertWebBrowserToWebLarge => GetLargeImage("BatchWeb");
    public static Image? BatchActionConvertWebBrowserToWebSmall => GetSmallImage("BatchWeb");
    public static Image? BatchActionConvertWebToWebBrowserLarge => GetLargeImage("BatchWeb");
    public static Image? BatchActionConvertWebToWebBrowserSmall => GetSmallImage("BatchWeb");
    public static Image? BatchActionCustomPowershellCommandLarge => GetLargeImage("BatchPowerShell");
    public static Image? BatchActionCustomPowershellCommandSmall => GetSmallImage("BatchPowerShell");
    public static Image? BatchActionDetectMacAddressesLarge => GetLargeImage("BatchNetwork");
    public static Image? BatchActionDetectMacAddressesSmall => GetSmallImage("BatchNetwork");
    public static Image? BatchActionLoadFromInventoryLarge => GetLargeImage("BatchInventoryReport");
    public static Image? BatchActionLoadFromInventorySmall => GetSmallImage("BatchInventoryReport");

    public static ISvgConverterService? SvgConverterService { get; set; }

    public static void Reset()
    {
        // All three caches are cleared together so that no rendered image or recoloured text
        // survives from the previous palette state.
        svgImages.Clear();
        svgRawCache.Clear();
        svgManifestRawCache.Clear();
    }

    public static void AddCustomSvg(string svgName, string svgText)
    {
        // TryAdd keeps the first text registered under a name, and later calls with the same name
        // are ignored. Reset does not clear custom SVGs, but it does drop the raw text cached from
        // them.
        if (!customSvg.ContainsKey(svgName))
        {
            customSvg.Add(svgName, svgText);
        }
    }

    public static bool CustomImageContains(string svgName)
    {
        return !string.IsNullOrEmpty(svgName) && customSvg.ContainsKey(svgName);
    }

    public static Image ScaleImage(Image image, int deviceDpiOld, int deviceDpiNew)
    {
        // When image is null, the method returns null even though the return type is not nullable.
        if (deviceDpiOld == deviceDpiNew || image == null)
        {
            return image;
        }

        // For example, going from 96 to 144 DPI gives a scale of 1.5.
        float scale = deviceDpiNew / (float)deviceDpiOld;
        // Images that came from an SVG carry their source in Tag. They are rebuilt from the vector
        // at the new DPI rather than resampled as bitmaps, which keeps them sharp; the scale
        // factor is then not used.
        if(image.Tag is SvgImageSource source)
        {
            return GetImageFromImageSource(source, deviceDpiNew);
        }

        return DpiManager.ScaleImage(image, scale);
    }

    public static string? GetCustomSvgRaw(string svgName, string colorHex)
    {
        if (string.IsNullOrEmpty(svgName))
        {
            return null;
        }

        var key = GetSvgRawKeyName(svgName, colorHex);
        if (svgRawCache.TryGetValue(key, out var result))
        {
            // The cached text is run through the class-name rewrite again on every hit. A text
            // already rewritten still contains ".st0" under its new prefix, so each hit adds
            // svgName once more and the stored entry keeps growing.
            svgRawCache[key] = ModifySVGCssClassName(result, svgName);
            return svgRawCache[key];
        }

        customSvg.TryGetValue(svgName, out result);

        result = ImagePaletteManager.TransformColor(result, colorHex);
        if (string.IsNullOrEmpty(result))
        {
            return result;
        }

        result = ModifySVGCssClassName(result, svgName);
        svgRawCache[key] = result;
        return result;
    }

    public static string? GetCustomSvgRaw(string svgName, ImagePaletteType palette)
    {
        return GetCustomSvgRaw(svgName, ImagePaletteManager.GetPaletteColor(palette));
    }

    public static ImageInfo? GetImage(string name)
    {
        return images.TryGetValue(name, out var imageInfo) ? imageInfo : null;
    }

    public static string? ModifySVGCssClassName(string? svg, string svgName)
    {
        if (string.IsNullOrEmpty(svg))
        {
            return svg;
        }

        if (!svg.Contains(".st0"))
        {
            return svg;
        }

        // This only runs when ".st0" is present. Every ".st" and every class="st then gets svgName
        // inserted, so ".st0" for "Alarm" becomes ".stAlarm0". This stops the style rules of two
        // SVGs shown in one page from overriding each other.
        return svg.Replace(".st", $".st{svgName}").Replace("class=\"st", $"class=\"st{svgName}");
    }

    public static Image? GetSvgImageWithOpacity(string svgName, Color color, int originalSize, ImageEffect effect = ImageEffect.None, float opacity = 1)
    {
        var hexColor = ImagePaletteManager.ToHexColor(color);
        // Unlike the palette and colour overloads of GetSvgImage, this key includes the opacity,
        // so each opacity value is cached apart.
        var key = GetSvgKeyName(svgName, color, originalSize, effect, opacity);
        if (svgImages.TryGetValue(key, out var image))
        {
            return image;
        }

        var svg = GetSvgRaw(svgName, hexColor);
        if (string.IsNullOrEmpty(svg))
        {
            return null;
        }

        // The opacity is written with the invariant culture so that a decimal comma is never
        // produced (0.5 stays "0.5"). Only opacity attributes already in the SVG are changed; an
        // SVG without one is drawn fully opaque whatever opacity is passed.
        if (svg.Contains("opacity="))
        {
            var opacityString = opacity.ToString(System.Globalization.CultureInfo.InvariantCulture);
            svg = Regex.Replace(svg, @"opacity\s*=\s*""[^""]*""", $@"opacity=""{opacityString}""");
        }
        
        // The size is scaled with the current DPI only, because this method takes no DPI.
        var size = DpiManager.ScaleSize(originalSize);
        var imageName = $"{ImagePaletteManager.ToHexColor(color)}{svgName}{size}x{size}";
        // This line throws if SvgConverterService has not been set, because this method, unlike
        // GetSvgImage, does not return null when it is missing.
        var image2 = SvgConverterService!.Convert(svg, imageName, size);
        if (effect != ImageEffect.None)
        {
            image2 = SvgConverterService.ApplyEffect(image2, color, effect);
        }

        AddToCache(image2, key, svgName, color, effect, originalSize);

        return image2;
    }

    public static Image? GetLargeImage(string name, ImageInfo? initializedImageInfo = null)
    {
        Image? image = GetSvgImage(name, LARGE_SIZE);
        if (image != null)
        {
            return image;
        }

        ImageInfo? imageInfo = initializedImageInfo ?? GetImage(name);
        // A name with no ImageInfo gets an empty one registered, so the null branch below is not
        // reached through this path.
        imageInfo ??= AddImages(name);
        if (imageInfo == null)
        {
            // The fallback is the small NoImage icon, even though a large image was asked for.
            return GetSvgImage("NoImage", ImagePaletteType.Black, SMALL_SIZE);
        }
        else
        {
            return imageInfo.LargeImage;
        }
    }

    public static Image? GetMediumImage(string name)
    {
        return GetSvgImage(name, MEDIUM_SIZE);
    }

    public static Stream? GetManifestResource(string? manifestName)
    {
        if (string.IsNullOrEmpty(manifestName))
        {
            return null;
        }

        Assembly assembly = Assembly.GetExecutingAssembly();

        // The executing assembly is tried first. The entry assembly is the fallback for resources
        // embedded in the application rather than in this library.
        var stream = assembly.GetManifestResourceStream(manifestName); // try load from current assembly
        if (stream == null)
        {
            // GetEntryAssembly can return null, for example when the code is hosted from unmanaged
            // code, so the check below still matters despite the "!".
            assembly = Assembly.GetEntryAssembly()!;
            if (assembly == null)
            {
                return null;
            }
            stream = assembly.GetManifestResourceStream(manifestName);
        }
        return stream;
    }

    public static Image? GetSmallImage(string name, ImageInfo? initializedImageInfo = null)
    {

        Image? image = GetSvgImage(name, SMALL_SIZE);

        if (image != null)
        {
            return image;
        }


        ImageInfo? imageInfo = initializedImageInfo ?? GetImage(name);

        imageInfo ??= AddImages(name);

        if (imageInfo == null)
        {
            return null;
        }

        return imageInfo.SmallImage;
    }

    public static Image? GetNavImage(string svgName, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgSmallImage(svgName, ImagePaletteType.Nav, effect, deviceDpi);
    }

    public static Image? GetSectionImage(string svgName, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgLargeImage(svgName, ImagePaletteType.Section, effect, deviceDpi);
    }

    public static Image? GetSectionSmall(string svgName, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgSmallImage(svgName, ImagePaletteType.Section, effect, deviceDpi);
    }

    public static Image? GetRibbonLarge(string svgName, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgLargeImage(svgName, ImagePaletteType.Ribbon, effect, deviceDpi);
    }

    public static Image? GetRibbonSmall(string svgName, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgSmallImage(svgName, ImagePaletteType.Ribbon, effect, deviceDpi);
    }

    public static Image? GetSvgLargeImage(string svgName, Color color, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, color, LARGE_SIZE, effect, deviceDpi);
    }

    public static Image? GetSvgSmallImage(string svgName, ImagePaletteType palette, int? deviceDpi)
    {
        return GetSvgImage(svgName, palette, SMALL_SIZE, ImageEffect.None, deviceDpi);
    }

    public static Image? GetSvgLargeImage(string svgName, ImagePaletteType palette, int? deviceDpi)
    {
        return GetSvgImage(svgName, palette, LARGE_SIZE, ImageEffect.None, deviceDpi);
    }

    public static Image? GetSvgSmallImage(string svgName, ImagePaletteType palette, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, palette, SMALL_SIZE, effect, deviceDpi);
    }

    public static Image? GetSvgCustomImage(string svgName, ImagePaletteType palette, int originalSize, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, palette, originalSize, effect, deviceDpi);
    }

    public static Image? GetSvgLargeImage(string svgName, ImagePaletteType palette, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, palette, LARGE_SIZE, effect, deviceDpi);
    }

    public static Image? GetSvgMediumImage(string svgName, ImagePaletteType palette, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, palette, MEDIUM_SIZE, effect, deviceDpi);
    }

    public static Image? GetSvgXLargeImage(string svgName, ImagePaletteType palette, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, palette, X_LARGE_SIZE, effect, deviceDpi);
    }

    public static Image? GetSvgSmallImage(string svgName, Color color, ImageEffect effect = ImageEffect.None, int? deviceDpi = null)
    {
        return GetSvgImage(svgName, color, SMALL_SIZE, effect, deviceDpi);
    }

    public static string? GetSvgRaw(string svgName, Color color)
    {
        var colorHex = ImagePaletteManager.ToHexColor(color);
        return GetSvgRaw(svgName, colorHex);
    }

    public static string? GetSvgRaw(string? svgName, string? colorHex, string classNameExtra = "")
    {
        if (string.IsNullOrEmpty(svgName))
        {
            return null;
        }

        var className = svgName + classNameExtra;

        var key = GetSvgRawKeyName(className, colorHex);
        if (svgRawCache.TryGetValue(key, out var result))
        {
            // put the palette name in the SVG class names, to avoid conflicts in the HTML rendering engine
            svgRawCache[key] = ModifySVGCssClassName(result, className);
            return svgRawCache[key];
        }

        var manifestName = "Daldevel.RemoteDesktopManager.Resources.Svg." + svgName + ".svg";

        // Manifest text is cached before recolouring, so each colour reuses a single read of the
        // resource. A missing resource is cached as null and is not looked up again until Reset.
        if (!svgManifestRawCache.TryGetValue(manifestName, out result))
        {
            result = GetManifestText(manifestName);
            svgManifestRawCache[manifestName] = result;
        }

        // Recolouring happens before the class rename, so the rename works on the final text that
        // goes into svgRawCache.
        result = ImagePaletteManager.TransformColor(result, colorHex);
        if (string.IsNullOrEmpty(result))
        {
            return result;
        }

        result = ModifySVGCssClassName(result, className);
        svgRawCache[key] = result;
        return result;
    }

    public static string? GetSvgRaw(string svgName, ImagePaletteType palette)
    {
        var colorHex = ImagePaletteManager.GetPaletteColor(palette);
        return GetSvgRaw(svgName, colorHex);
    }

    public static string? GetSvgRawCustom(string svgName, ImagePaletteType palette)
    {
        var colorHex = ImagePaletteManager.GetPaletteColor(palette);
        return GetCustomSvgRaw(svgName, colorHex);
    }
    public static Image? GetSvgImage(string svgName, Color color, int originalSize, ImageEffect effect = ImageEffect.None, int? deviceDPI = null)
    {
        if (SvgConverterService == null)
        {
            return null;
        }

        // The DPI is part of the key, so rescaling for a new DPI caches a new entry and leaves the
        // one for the old DPI in place.
        var key = GetSvgKeyName(svgName, color, originalSize, effect, deviceDpi: deviceDPI);
        if (svgImages.TryGetValue(key, out var image))
        {
            return image;
        }

        var svg = GetSvgRaw(svgName, color);
        if (string.IsNullOrEmpty(svg))
        { 
            return null;
        }

        var size = DpiManager.ScaleSize(originalSize, deviceDPI);
        var imageName = $"{ImagePaletteManager.ToHexColor(color)}{svgName}{size}x{size}";
        var newImage = SvgConverterService.Convert(svg, imageName, size);
        if (effect != ImageEffect.None)
        {
            newImage = SvgConverterService.ApplyEffect(newImage, color, effect);
        }

        AddToCache(newImage, key, svgName, color, effect, originalSize);

        return newImage;
    }

    public static Image? GetSvgImage(string svgName, ImagePaletteType palette, int originalSize, ImageEffect effect = ImageEffect.None, int? deviceDPI = null)
    {
        if (SvgConverterService == null)
        {
            return null;
        }

        var key = GetSvgKeyName(svgName, palette, originalSize, effect, deviceDPI: deviceDPI);
        if (svgImages.TryGetValue(key, out var image))
        {
            return image;
        }

        var svg = GetSvgRaw(svgName, palette);
        // An embedded resource takes precedence; a custom SVG registered under the same name is
        // only used when no resource exists.
        if (string.IsNullOrEmpty(svg))
        { 
            // maybe a custom SVG width Palette
            svg = GetCustomSvgRaw(svgName, palette);

            if (string.IsNullOrEmpty(svg))
            {
                return null;
            }
        }

        var size = DpiManager.ScaleSize(originalSize, deviceDPI);
        // The image name uses the palette definition's Name, while GenerateSvgImage uses
        // palette.ToString(). The same picture can therefore be named differently depending on
        // which path produced it.
        var imageName = $"{(palette == ImagePaletteType.None ? string.Empty : ImagePaletteManager.GetDefinition(palette).Name)}{svgName}{size}x{size}";
        Image? newImage = SvgConverterService.Convert(svg, imageName, size);
        // The effect is applied after rasterising and uses the palette's colour.
        if (effect != ImageEffect.None)
        {
            newImage = SvgConverterService.ApplyEffect(newImage, ImagePaletteManager.GetPaletteColorAsColor(palette), effect);
        }

        // AddToCache tags the image with its source, which is what lets ScaleImage rebuild it
        // later at another DPI.
        AddToCache(newImage, key, svgName, palette, effect, originalSize);

        return newImage;
    }

    private static ImageInfo AddImages(string name)
    {
        var imageInfo = new ImageInfo(name);
        // Dictionary.Add throws if the name is already present. It is only called after GetImage
        // has returned null for that name.
        images.Add(name, imageInfo);

        return imageInfo;
    }

    private static void AddToCache(Image? image, string? key, string svgName, Color color, ImageEffect effect, int originalSize)
    {
        if (image == null)
        {
            return;
        }

        // An image converted from an already-cached key is not stored and not tagged. The caller
        // still gets this untagged copy, which ScaleImage then has to resample as a bitmap.
        if(svgImages.ContainsKey(key!))
        {
            return;
        }

        image.Tag = new SvgImageSource(svgName, color, effect, originalSize);

        svgImages.Add(key!, image);
    }

    private static void AddToCache(Image? image, string key, string svgName, ImagePaletteType imagePaletteType, ImageEffect effect, int originalSize)
    {
        if (image == null)
        {
            return;
        }

        if (key == null || svgImages.ContainsKey(key))
        {
            return;
        }

        image.Tag = new SvgImageSource(svgName, imagePaletteType, effect, originalSize);

        svgImages.Add(key, image);
    }

    private static Image? GenerateSvgImage(string svgName, ImagePaletteType palette, int scaleSize)
    {
        var raw = GetSvgRaw(svgName, palette);
        if (string.IsNullOrEmpty(raw))
        {
            return null;
        }

        return SvgConverterService!.Convert(raw, $"{(palette == ImagePaletteType.None ? string.Empty : palette.ToString())}{svgName}{scaleSize}x{scaleSize}", scaleSize);
    }

    private static Image? GetImageNamed(string name)
    {
        return Image.GetImageNamed(name);
    }

    private static Image? GetImageFromImageSource(SvgImageSource source, int deviceDpiNew)
    {
        if (source == null)
        {
            return null;
        }

        // ImagePaletteType None marks an image that was built from an explicit colour, so it is
        // rebuilt with that colour rather than a palette.
        if (source.ImagePaletteType == ImagePaletteType.None)
        {
            return GetSvgImage(source.SvgName, source.Color, source.OriginalSize, source.Effect, deviceDpiNew);
        }
        else
        {
            return GetSvgImage(source.SvgName, source.ImagePaletteType, source.OriginalSize, source.Effect, deviceDpiNew);
        }
    }

    private static string? GetManifestText(string? manifestName)
    {
        using Stream? stream = GetManifestResource(manifestName);

        if (stream == null)
        {
            return null;
        }

        using var reader = new StreamReader(stream);

        return reader.ReadToEnd();
    }

    private static Image? GetSvgImage(string svgName, ImagePaletteType palette)
    {
        return GetSvgImage(svgName, palette, SMALL_SIZE);
    }

    private static Image? GetSvgImage(string name, int size)
    {
        // A name that maps to a palette is rendered from its palette-specific SVG name. Otherwise
        // the name is used directly, without a palette.
        var paletteType = ImagePaletteManager.GetPaletteType(name);
        if(paletteType == ImagePaletteType.None)
        {
            return GetSvgImage(name, paletteType, size);
        }
        else
        {
            return GetSvgImage(ImagePaletteManager.GetSvgName(name, paletteType), paletteType, size);
        }
    }

    private static string? GetSvgRawKeyName(string? svgName, string? colorHex)
    {
        return svgName + colorHex;
    }

    private static string? GetSvgKeyName(string name, ImagePaletteType palette, int originalSize, ImageEffect effect = ImageEffect.None, float opacity = 1, int? deviceDPI = null)
    {
        Color color = ImagePaletteManager.GetPaletteColorAsColor(palette);
        return GetSvgKeyName(name, color, originalSize, effect, opacity, deviceDPI);
    }

    private static string GetSvgKeyName(string name, Color color, int originalSize, ImageEffect effect, float opacity = 1, int? deviceDpi = null)
    {
        var key = ImagePaletteManager.GetSvgKeyName(name, color, effect, opacity);
        var scaledSize = DpiManager.ScaleSize(originalSize, deviceDpi);
        // The key holds both the scaled and the original size, so the same picture at another DPI
        // or another requested size gets its own entry. For example, originalSize 16 scaled to 24
        // ends with "_24x24-16".
        return key + $"_{scaledSize}x{scaledSize}-{originalSize}";
    }

    public static Image? DashboardAboutLarge => GetLargeImage("DashboardInformation");
    public static Image? DashboardAboutSmall => GetSmallImage("DashboardInformation");
    public static Image? DashboardAcceptLarge => GetLargeImage("DashboardAccept");
    public static Image? DashboardAcceptMedium => GetMediumImage("DashboardAccept");
    public static Image? DashboardAcceptSmall => GetSmallImage("DashboardAccept");
    public static Image? DashboardActiveDirectoryConsoleLarge => GetLargeImage("DashboardActiveDirectoryConsole");
    public static Image? DashboardActiveDirectoryConsoleSmall => GetSmallImage("DashboardActiveDirectoryConsole");
    public static Image? DashboardAddBucketLarge => GetLargeImage("DashboardAddBucket");
    /// <summary>
    /// The small icon comes from a different SVG than the large one.
    /// </summary>
    public static Image? DashboardAddBucketSmall => GetSmallImage("RibbonBucket");
    public static Image? DashboardAddFolderLarge => GetLargeImage("DashboardAddFolder");
    public static Image? DashboardAddFoldeSmall => GetSmallImage("DashboardAddFolder");
    public static Image? DashboardAddLarge => GetLargeImage("DashboardAdd");
    public static Image? DashboardAddMedium => GetMediumImage("DashboardAdd");
    public static Image? DashboardAddOnLarge => GetLargeImage("DashboardAddOn");
    public static Image? DashboardAddOnManagerLarge => GetLargeImage("DashboardAddonManager");
    public static Image? DashboardAddOnManagerSmall => GetSmallImage("DashboardAddonManager");
    public static Image? DashboardAddOnSmall => GetSmallImage("DashboardAddOn");
    public static Image? DashboardAddPasswordLarge => GetLargeImage("DashboardAddPassword");
    public static Image? DashboardAddPasswordSmall => GetSmallImage("DashboardAddPassword");
    public static Image? DashboardAddSmall => GetSmallImage("DashboardAdd");
    public static Image? DashboardAdministrationLogLarge => GetLargeImage("DashboardAdministrationLog");
    public static Image? DashboardAdministrationLogSmall => GetSmallImage("DashboardAdministrationLog");
    public static Image? DashboardAdvancedSearchLarge => GetLargeImage("DashboardAdvancedSearch");
    public static Image? DashboardAdvancedSearchSmall => GetSmallImage("DashboardAdvancedSearch");
    public static Image? DashboardAlarmLarge => GetLargeImage("DashboardAlarm");
    public static Image? DashboardAlarmSmall => GetSmallImage("DashboardAlarm");
    public static Image? DashboardIPListLarge => GetLargeImage("DashboardIPList");
    public static Image? DashboardIPListSmall => GetSmallImage("DashboardIPList");
    /// <summary>
    /// These reuse the root icons, so "all entries" always shows the same picture as the root.
    /// </summary>
    public static Image DashboardAllEntriesLarge => DashboardRootLarge;
    public static Image DashboardAllEntriesSmall => DashboardRootSmall;
    public static Image? DashboardAltF4Large => GetLargeImage("DashboardAltF4");
    public static Image? DashboardAltF4Small => GetSmallImage("DashboardAltF4");
    public static Image? DashboardAppBarLarge => GetLargeImage("DashboardAppBar");
    public static Image? DashboardAppBarSmall => GetSmallImage("DashboardAppBar");
    public static Image? DashboardAppleRemoteDesktopLarge => GetLargeImage("DashboardAppleRemoteDesktop");
    public static Image? DashboardAppleRemoteDesktopSmall => GetSmallImage("DashboardAppleRemoteDesktop");
    public static Image? DashboardAppSwitchLarge => GetLargeImage("DashboardAppSwitch");
    public static Image? DashboardAppSwitchSmall => GetSmallImage("DashboardAppSwitch");
    public static Image? DashboardArrangeCascadeLarge => GetLargeImage("DashboardArrangeCascade");
}
