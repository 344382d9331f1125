/*
 * Declares two enums of named image options and an interface with two image operations: one turns
 * SVG text, a name and an integer size into a Daldevel.Drawing.Image, and the other applies an
 * ImageEffect to an image using a color.
 */
using System;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Members take implicit values counting up from 0 in declaration order, so Default is 0, and
    /// inserting or reordering members shifts the number of every later member.
    /// </summary>
    public enum ImagePaletteType
    {
        Default,
        None,
        Batch,
        Contact,
        Credential,
        Dashboard,
        DataSource,
        DataEntry,
        Document,
        Folder,
        MacroScript,
        Ribbon,
        Session,
        Sync,
        Nav,
        Report,
        Section,
        VPN,
        Application,
        Preferences,
        EditorButton,

        Light,
        Dark,
        Watermark,

        Blue,
        BlueDevo,
        BlueDark,
        BlueClear,

        Gray,
        LightGray,
        GrayDark,

        Green,
        GreenDark,

        Orange,

        Red,
        RedDark,

        Yellow,

        Violet,

        White,
        Black,

        CustomImageBlue,
        CustomImageForest,
        CustomImageGreen,
        CustomImageGrey,
        CustomImageOrange,
        CustomImagePurple,
        CustomImageRed,
        CustomImageRoyal,
        CustomImageYellow,
        CustomImageBlack,

        MagicFeatures,
        TreeViewHeader,
        Gray50,
        ImageBaguette,
        Palette1,
    }

    /// <summary>
    /// None is 0, so an ImageEffect field that is never assigned holds None.
    /// </summary>
    public enum ImageEffect
    {
        None,
        RoundGlow,
    }

    public interface ISvgConverterService
    {
        Daldevel.Drawing.Image ApplyEffect(Drawing.Image image, Drawing.Color palette, ImageEffect effect);
        Daldevel.Drawing.Image Convert(string svgText, string name, int size);
    }
}
