/*
 * Wraps a System.Drawing.Color and converts it implicitly to and from System.Drawing.Color, and on
 * to Gdk.Color and Gdk.RGBA, so one value can be passed to either API. Each named color property
 * builds a new instance on every call, either through FromArgb or by converting a System.Drawing
 * constant. Empty is the only member that sets IsEmpty; converting System.Drawing.Color.Empty
 * through the implicit operator leaves it false.
 */
namespace Daldevel.Drawing
{
    public class Color
    {
        private readonly System.Drawing.Color backingColor;

        private Color(System.Drawing.Color backingColor)
        {
            this.backingColor = backingColor;
        }

        /// <summary>
        /// Returns through the implicit conversion from System.Drawing.Color, as White does.
        /// </summary>
        public static Color Black { get => System.Drawing.Color.Black; }
        public static Color Blue { get => FromArgb(0, 0, 255); }
        public static Color DashboardColor { get => FromArgb(255, 255, 255); }
        public static Color DodgerBlue { get => FromArgb(30, 144, 255); }
        public static Color Empty { get => new Color(System.Drawing.Color.Empty) { IsEmpty = true }; }
        public static Color FolderColor { get => FromArgb(234, 183, 102); }
        public static Color Gray { get => FromArgb(128, 128, 128); }
        public static Color Green { get => FromArgb(0, 128, 0); }
        public static Color Maroon { get => FromArgb(128, 0, 0); }
	 public static Color Orange { get => FromArgb(255, 165, 0); }
        public static Color Red { get => FromArgb(255, 0, 0); }
        public static Color RibbonColor { get => FromArgb(47, 79, 79); }
        /// <summary>
        /// Alpha 0 is kept in backingColor and reaches System.Drawing, but both Gdk conversions are
        /// built from R, G and B only, so it does not carry over to them.
        /// </summary>
        public static Color Transparent { get => FromArgb(0, 255, 255, 255); }
        public static Color WhiteSmoke { get => FromArgb(245, 245, 245); }
        public static Color White { get => System.Drawing.Color.White; }

        public byte B { get => backingColor.B; }
        public bool IsEmpty { get; private set; }
        public byte G { get => backingColor.G; }
        public byte R { get => backingColor.R; }

        public static Color FromArgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        public static Color FromArgb(int alpha, int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(alpha, red, green, blue);
        }

        public static Color FromArgb(int argb)
        {
            return System.Drawing.Color.FromArgb(argb);
        }

        /// <summary>
        /// A null Color throws NullReferenceException here, because the field is read directly.
        /// </summary>
        public static implicit operator System.Drawing.Color(Color color)
        {
            return color.backingColor;
        }

        public static implicit operator Color(System.Drawing.Color color)
        {
            return new Color(color);
        }

        public static implicit operator Gdk.Color(Color color)
        {
            // Gdk.Color takes the three bytes directly; alpha is dropped.
            return new Gdk.Color(color.R, color.G, color.B);
        }

        public static implicit operator Gdk.RGBA(Color color)
        {
            var gdkColor = new Gdk.RGBA();
            // Formats the color as "#RRGGBB" and lets Gdk parse it; DodgerBlue becomes "#1E90FF",
            // which gives an opaque RGBA.
            gdkColor.Parse(Daldevel.RemoteDesktopManager.Managers.ImagePaletteManager.ToHexColor(color, true));

            return gdkColor;
        }

    }
}
