/*
 * Converts between Color and "#RRGGBB" text.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Color = Daldevel.Drawing.Color;


namespace Daldevel.Drawing
{
    public static class ColorTranslator
    {
        public static string ToHtml(Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Removes every '#' and then reads three two-digit hex pairs in order, so "#1E90FF" gives
        /// 30, 144, 255; fewer than six digits makes Substring throw, and anything after six digits
        /// is ignored.
        /// </summary>
        public static Color FromHtml(string hexValue)
        {
            string hexColorValue = hexValue.Replace("#", string.Empty);
            var red = ExtractRGB(ref hexColorValue);
            var green = ExtractRGB(ref hexColorValue);
            var blue = ExtractRGB(ref hexColorValue);
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Reads the first two characters and removes them from the caller's string, so successive
        /// calls walk through R, G and B.
        /// </summary>
        private static int ExtractRGB(ref string hexValue)
        {
            var colorRGBString = hexValue.Substring(0, 2);
            hexValue = hexValue.Remove(0, 2);
            return int.Parse(colorRGBString, NumberStyles.HexNumber);
        }
    }
}
