/*
 * Keeps a table of palette definitions, one per ImagePaletteType, each holding an optional name
 * prefix and a color that is cached as a six-digit uppercase hex string. The static constructor
 * sets DefaultColor and SessionColor first, because later registrations read them, and then
 * registers every type once. Callers look up definitions by type to get hex colors, recolor SVG
 * text by replacing black, or strip a palette prefix from an image name. GetPaletteType goes the
 * other way and finds the type whose prefix starts a name. Color changes made through
 * SetPaletteColor go through the definition's Color setter, so ColorHex stays in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using Daldevel.Drawing;
using Color = Daldevel.Drawing.Color;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class ImagePaletteManager
    {
        /// <summary>
        /// Filled only by the static constructor; SetPaletteColor changes entries in place
        /// afterwards.
        /// </summary>
        private static readonly Dictionary<ImagePaletteType, ImagePaletteDefinition> definitions = new Dictionary<ImagePaletteType, ImagePaletteDefinition>();
        /// <summary>
        /// Backing store for DefaultColor; the setter also refreshes DefaultColorHex.
        /// </summary>
        private static Color defaultColor;

        public static Color DashboardColor { get => Color.DashboardColor; }
        public static Color FolderColor { get => Color.FolderColor; }
        public static Color RibbonColor { get => Color.RibbonColor; }
        /// <summary>
        /// Builds a new Color on every call.
        /// </summary>
        public static Color NavColor { get => Color.FromArgb(97, 97, 97); }


        static ImagePaletteManager()
        {
            // Must run before the AddDefinition calls. Definitions store the Color present at
            // registration, so assigning DefaultColor or SessionColor later does not recolor
            // entries that were already added.
            ImagePaletteManager.DefaultColor = Color.FromArgb(0, 104, 195);
            ImagePaletteManager.SessionColor = Color.FromArgb(0, 136, 242);

            ImagePaletteManager.AddDefinition(ImagePaletteType.Application, "Application", ImagePaletteManager.DefaultColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Batch, "Batch", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Contact, "Contact", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Credential, "Credential", Color.FromArgb(235, 120, 0));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Dashboard, "Dashboard", ImagePaletteManager.DashboardColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.DataSource, "DataSource", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.DataEntry, "DataEntry", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Document, "Document", ImagePaletteManager.SessionColor);
            // The prefix is "Group", not the type name, so names starting with "Group" map to
            // Folder.
            ImagePaletteManager.AddDefinition(ImagePaletteType.Folder, "Group", ImagePaletteManager.FolderColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.MacroScript, "MacroScript", Color.FromArgb(0, 115, 60));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Nav, "Nav", ImagePaletteManager.NavColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Report, "Report", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Ribbon, "Ribbon", ImagePaletteManager.RibbonColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Section, "Section", ImagePaletteManager.DefaultColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Session, "Session", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Sync, "Sync", ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.VPN, "VPN", Color.FromArgb(140, 100, 75));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Preferences, "Preferences", ImagePaletteManager.SessionColor);


            // An empty prefix keeps this type out of GetPaletteType, and GetSvgName leaves names
            // unchanged for it.
            ImagePaletteManager.AddDefinition(ImagePaletteType.EditorButton, string.Empty, Color.FromArgb(79, 79, 79));

            ImagePaletteManager.AddDefinition(ImagePaletteType.Light, string.Empty, Color.FromArgb(255, 255, 255));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Dark, string.Empty, Color.FromArgb(79, 79, 79));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Watermark, string.Empty, Color.FromArgb(211, 211, 211));

            // Gives hex "010101", so TransformColor with None rewrites both "#000000" and
            // "#010101" to "#010101".
            ImagePaletteManager.AddDefinition(ImagePaletteType.None, string.Empty, Color.FromArgb(1, 1, 1));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Default, string.Empty, ImagePaletteManager.DefaultColor);

            ImagePaletteManager.AddDefinition(ImagePaletteType.White, string.Empty, Color.FromArgb(255, 255, 255));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Gray, string.Empty, Color.FromArgb(145, 145, 145));
            ImagePaletteManager.AddDefinition(ImagePaletteType.LightGray, string.Empty, Color.FromArgb(195, 195, 195));
            ImagePaletteManager.AddDefinition(ImagePaletteType.GrayDark, string.Empty, Color.FromArgb(79, 79, 79));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Gray50, string.Empty, Color.FromArgb(128, 128, 128));
            ImagePaletteManager.AddDefinition(ImagePaletteType.ImageBaguette, string.Empty, ImagePaletteManager.DefaultColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Palette1, string.Empty, ImagePaletteManager.SessionColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.Black, string.Empty, Color.FromArgb(0, 0, 0));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Blue, string.Empty, Color.FromArgb(0, 136, 242));
            ImagePaletteManager.AddDefinition(ImagePaletteType.BlueDark, string.Empty, Color.FromArgb(0, 104, 195));
            ImagePaletteManager.AddDefinition(ImagePaletteType.BlueClear, string.Empty, Color.FromArgb(58, 163, 255));
            ImagePaletteManager.AddDefinition(ImagePaletteType.BlueDevo, string.Empty, Color.FromArgb(0, 104, 195));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Red, string.Empty, Color.FromArgb(255, 26, 26));
            ImagePaletteManager.AddDefinition(ImagePaletteType.RedDark, string.Empty, Color.FromArgb(150, 0, 0));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Orange, string.Empty, Color.FromArgb(255, 130, 0));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Green, string.Empty, Color.FromArgb(97, 170, 48));
            ImagePaletteManager.AddDefinition(ImagePaletteType.GreenDark, string.Empty, Color.FromArgb(0, 115, 60));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Yellow, string.Empty, Color.FromArgb(250, 208, 0));
            ImagePaletteManager.AddDefinition(ImagePaletteType.Violet, string.Empty, Color.FromArgb(110, 30, 130));

            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageBlack, string.Empty, Color.FromArgb(10, 10, 10));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageBlue, string.Empty, Color.FromArgb(0, 136, 242));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageGreen, string.Empty, Color.FromArgb(97, 170, 48));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageForest, string.Empty, Color.FromArgb(0, 115, 60));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageGrey, string.Empty, Color.FromArgb(120, 120, 120));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageOrange, string.Empty, Color.FromArgb(235, 120, 0));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImagePurple, string.Empty, Color.FromArgb(204, 102, 204));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageRed, string.Empty, Color.FromArgb(255, 26, 26));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageRoyal, string.Empty, Color.FromArgb(51, 0, 204));
            ImagePaletteManager.AddDefinition(ImagePaletteType.CustomImageYellow, string.Empty, Color.FromArgb(235, 180, 80));

            // Light-theme colours; Option.LinuxTheme recolours both for the current theme.
            ImagePaletteManager.AddDefinition(ImagePaletteType.MagicFeatures, string.Empty, ImagePaletteManager.RibbonColor);
            ImagePaletteManager.AddDefinition(ImagePaletteType.TreeViewHeader, string.Empty, Color.FromArgb(10, 10, 10));
        }

        /// <summary>
        /// Changing this later updates DefaultColorHex but not definitions registered with the
        /// earlier value.
        /// </summary>
        public static Color DefaultColor
        {
            get          
                => ImagePaletteManager.defaultColor;
            set
            {
                ImagePaletteManager.defaultColor = value;
                ImagePaletteManager.DefaultColorHex = ImagePaletteManager.ToHexColor(value);
            }
        }

        public static string DefaultColorHex { get; private set; }

        /// <summary>
        /// Like DefaultColor, it is read only while definitions are registered; later changes do
        /// not reach them.
        /// </summary>
        public static Color SessionColor { get; set; }

        public static ImagePaletteDefinition GetDefinition(ImagePaletteType paletteType)
        {
            // Uses the indexer, so a type that was never registered throws KeyNotFoundException.
            return ImagePaletteManager.definitions[paletteType];
        }

        public static string GetPaletteColor(ImagePaletteType palette)
        {
            var definition = GetDefinition(palette);
            if (definition == null)
            {
                return ImagePaletteManager.DefaultColorHex;
            }

            return definition.ColorHex;
        }

        public static Color GetPaletteColorAsColor(ImagePaletteType palette)
        {
            var definition = GetDefinition(palette);
            if (definition == null)
            {
                // Round-trips the cached hex through ToColor, so the result is always opaque; a
                // Transparent definition would come back with alpha 255.
                return ImagePaletteManager.ToColor(ImagePaletteManager.DefaultColorHex);
            }

            return ImagePaletteManager.ToColor(definition.ColorHex);
        }

        public static string GetPalettePrefix(ImagePaletteType palette)
        {
            var definition = GetDefinition(palette);
            if (definition == null)
            {
                return string.Empty;
            }

            return definition.Name;
        }

        /// <summary>
        /// Returns the type of the first registered prefix that starts the name, using an ordinal,
        /// case-sensitive comparison. For example, "SessionX" gives Session and "sessionX" gives
        /// None. No registered prefix is itself a prefix of another, so at most one can match,
        /// whatever order the dictionary enumerates in.
        /// </summary>
        public static ImagePaletteType GetPaletteType(string name)
        {
            if (string.IsNullOrEmpty(name))
            { // ignore none & null type, lets it empty
                return ImagePaletteType.None;
            }

            foreach (var definition in ImagePaletteManager.definitions.Values)
            {
                if (string.IsNullOrEmpty(definition.Name))
                {
                    continue;
                } // ignore item without palette prefix

                if (name.StartsWith(definition.Name, StringComparison.Ordinal))
                {
                    return definition.PaletteType;
                }
            }

            return ImagePaletteType.None;
        }

        /// <summary>
        /// Builds a cache key of the form name_HEX, then _effect when an effect is set, then
        /// _opacity when opacity is above zero. "Folder" with (0,136,242), no effect and opacity
        /// 0.5 gives "Folder_0088F2_0.5". opacity.ToString uses the current culture, so the decimal
        /// separator can differ.
        /// </summary>
        public static string GetSvgKeyName(string name, Color color, ImageEffect effect, float opacity)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            var result = $"{name}_{ImagePaletteManager.ToHexColor(color)}";
            if (effect != ImageEffect.None)
            {
                result = $"{result}_{effect.ToString()}";
            }

            if (opacity > 0)
            {
                result = $"{result}_{opacity.ToString()}";
            }

            return result;
        }

        /// <summary>
        /// Strips the palette's prefix from the name; for example, "SessionX" with Session gives
        /// "X".
        /// </summary>
        public static string GetSvgName(string name, ImagePaletteType palette)
        {
            var definition = GetDefinition(palette);
            if (definition == null)
            {
                return name;
            }

            return definition.GetSvgName(name);
        }

        /// <summary>
        /// Assigning through the Color setter also refreshes ColorHex, so later GetPaletteColor and
        /// TransformColor calls use the new color.
        /// </summary>
        public static void SetPaletteColor(ImagePaletteType paletteType, Color color)
        {
            var definition = GetDefinition(paletteType);
            if (definition == null)
            {
                return;
            }

            definition.Color = color;
        }

        /// <summary>
        /// Expects six hex digits, with or without '#'. "FF" is prepended so the parsed int carries
        /// an opaque alpha: "#0088F2" becomes 0xFF0088F2, which parses to a negative int that
        /// FromArgb reads as ARGB. More than six digits overflow int.Parse.
        /// </summary>
        public static Color ToColor(string colorCode)
        {
            if (string.IsNullOrEmpty(colorCode))
            {
                return Color.Empty;
            }

            colorCode = colorCode.Replace("#", string.Empty);
            colorCode = $"FF{colorCode}";
            return Color.FromArgb(int.Parse(colorCode, NumberStyles.HexNumber));
        }

        /// <summary>
        /// Writes R, G and B as uppercase two-digit hex and drops alpha, so (0,104,195) gives
        /// "0068C3", or "#0068C3" with the pound sign.
        /// </summary>
        public static string ToHexColor(Color color, bool addPoundSign = false)
        {
            return string.Format(addPoundSign ? "#{0:X2}{1:X2}{2:X2}" : "{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        public static string ToHtmlColor(Color color)
        {
            return ImagePaletteManager.ToHexColor(color, true);
        }

        /// <summary>
        /// Does a literal replacement over the whole text, so only "#000000" and "#010101" change;
        /// other spellings of black, such as "#000", are left alone. The color is expected without
        /// '#', since one is added here.
        /// </summary>
        public static string TransformColor(string svg, string color)
        {
            if (string.IsNullOrEmpty(svg))
            {
                return svg;
            }
            
            return svg.Replace("#000000", $"#{color}").Replace("#010101", $"#{color}");     
        }

        public static string TransformColor(string svg, ImagePaletteType palette)
        {
            if (string.IsNullOrEmpty(svg))
            {
                return svg;
            }

            // The cached hex has no '#', so Credential yields "#EB7800" in the output.
            var colorCode = ImagePaletteManager.GetPaletteColor(palette);
         
            return svg.Replace("#000000", $"#{colorCode}").Replace("#010101", $"#{colorCode}");
        }

        private static void AddDefinition(ImagePaletteType paletteType, string name, Color color)
        {
            var definition = new ImagePaletteDefinition(name, paletteType, color);
            // Dictionary.Add throws on a duplicate type, which would make the static constructor
            // fail and the class unusable.
            ImagePaletteManager.definitions.Add(paletteType, definition);
        }


        /// <summary>
        /// Pairs a palette type with its name prefix and color; the constructor assigns through the
        /// Color setter, so ColorHex is set from the start.
        /// </summary>
        public class ImagePaletteDefinition
        {
            private Color color;

            public ImagePaletteDefinition(string name, ImagePaletteType paletteType, Color color)
            {
                this.Name = name;
                this.PaletteType = paletteType;
                this.Color = color;
            }

            /// <summary>
            /// Every assignment recomputes ColorHex, which GetPaletteColor and TransformColor read
            /// instead of formatting again.
            /// </summary>
            public Color Color { get => this.color; set { this.color = value; this.ColorHex = ImagePaletteManager.ToHexColor(value); } }
            public string ColorHex { get; private set; }

            public string Name { get; set; }
            public ImagePaletteType PaletteType { get; set; }

            /// <summary>
            /// Removes Name when the image name starts with it, using an ordinal comparison; an
            /// empty Name matches every name and removes nothing.
            /// </summary>
            public string GetSvgName(string name)
            {
                if (string.IsNullOrEmpty(name))
                {
                    return name;
                }

                if (name.StartsWith(this.Name, StringComparison.Ordinal))
                {
                    return name.Substring(this.Name.Length);
                }

                return name;
            }
        }
    }
}
