/*
 * Picks colours for runtime charts. Most groups map to a light and a dark colour in GetRange, and
 * Blend mixes the two by a class's place in its group of classes. WellKnownColors, RGBColors and
 * RainbowColors instead take a palette entry or a hue for that place. The range overload first
 * turns start, end and index into a clamped position, which every group then uses.
 */
using System;
using System.Drawing;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Colours of runtime charts: each colour group is a range from a light to a dark colour; a
    /// class inside a group of classes gets the colour of its place in that range.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// Palette of WellKnownColors; positions past its ten entries start again from the first.
        /// </summary>
        private static readonly Color[] WellKnown = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Olive, Color.Magenta, Color.Gray };

        /// <summary>The main colour of a group.</summary>
        public static Color GetColor(RuntimeChartingColorGroups group)
        {
            // Halfway between the group's light and dark ends; groups without a range of their
            // own, such as WellKnownColors, fall to the default blue range.
            Color light, dark;
            GetRange(group, out light, out dark);
            return Blend(light, dark, 0.5);
        }

        /// <summary>
        /// The colour of class index in the group of classes start..end.
        /// </summary>
        public static Color GetColor(int start, int end, int index, RuntimeChartingColorGroups group)
        {
            // start and end may come in either order: 5..8 and 8..5 both give count 4.
            int count = Math.Abs(end - start) + 1;
            // Position counted from the lower bound and clamped to 0..count-1: with 5..8, index 7
            // gives 2, index 3 gives 0 and index 12 gives 3.
            int position = Math.Min(Math.Max(index - Math.Min(start, end), 0), count - 1);

            switch (group)
            {
                case RuntimeChartingColorGroups.WellKnownColors:
                    return WellKnown[position % WellKnown.Length];
                case RuntimeChartingColorGroups.RGBColors:
                    return new[] { Color.Red, Color.Lime, Color.Blue }[position % 3];
                case RuntimeChartingColorGroups.RainbowColors:
                    // Hues run only up to 300, so the last class is magenta rather than wrapping
                    // back to red; with 5..8, position 2 gets hue 200.
                    return FromHue(count > 1 ? 300.0 * position / (count - 1) : 0.0);
            }

            Color light, dark;
            GetRange(group, out light, out dark);
            // part 0 is the light end and 1 the dark end; with 5..8, position 2 blends at 2/3, and
            // a group of a single class takes the middle.
            return Blend(light, dark, count > 1 ? (double)position / (count - 1) : 0.5);
        }

        private static void GetRange(RuntimeChartingColorGroups group, out Color light, out Color dark)
        {
            switch (group)
            {
                case RuntimeChartingColorGroups.ColorGroupGreen:
                case RuntimeChartingColorGroups.Green:
                    light = Color.FromArgb(200, 240, 200); dark = Color.FromArgb(0, 110, 0); break;
                case RuntimeChartingColorGroups.Purple:
                    light = Color.FromArgb(230, 200, 240); dark = Color.FromArgb(90, 0, 120); break;
                case RuntimeChartingColorGroups.White:
                    light = Color.White; dark = Color.FromArgb(170, 170, 170); break;
                case RuntimeChartingColorGroups.BWB_Gradient_Yellow:
                    light = Color.FromArgb(255, 250, 200); dark = Color.FromArgb(220, 180, 0); break;
                case RuntimeChartingColorGroups.BWB_Gradient_lightBlue:
                    light = Color.FromArgb(220, 240, 255); dark = Color.FromArgb(90, 170, 230); break;
                case RuntimeChartingColorGroups.Gradient_VeriticalDark:
                case RuntimeChartingColorGroups.DarkColors:
                    light = Color.FromArgb(70, 70, 110); dark = Color.FromArgb(10, 10, 40); break;
                case RuntimeChartingColorGroups.group1:
                    light = Color.FromArgb(255, 220, 180); dark = Color.FromArgb(200, 90, 0); break;
                default:
                    light = Color.FromArgb(200, 220, 255); dark = Color.FromArgb(0, 40, 140); break;
            }
        }

        /// <summary>
        /// Linear mix per channel, rounded: Green's ends at part 0.5 give (100, 175, 100).
        /// </summary>
        private static Color Blend(Color a, Color b, double part)
        {
            return Color.FromArgb(
                (int)Math.Round(a.R + (b.R - a.R) * part),
                (int)Math.Round(a.G + (b.G - a.G) * part),
                (int)Math.Round(a.B + (b.B - a.B) * part));
        }

        private static Color FromHue(double hue)
        {
            // Full-saturation hue to RGB: x is the channel that rises or falls within each 60°
            // sector; hue 90 gives x 0.5 and so (127, 255, 0), as channels are truncated, not
            // rounded.
            double x = 1 - Math.Abs((hue / 60.0) % 2 - 1);
            double r = 0, g = 0, b = 0;
            if (hue < 60) { r = 1; g = x; }
            else if (hue < 120) { r = x; g = 1; }
            else if (hue < 180) { g = 1; b = x; }
            else if (hue < 240) { g = x; b = 1; }
            else { r = x; b = 1; }
            return Color.FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255));
        }
    }
}
