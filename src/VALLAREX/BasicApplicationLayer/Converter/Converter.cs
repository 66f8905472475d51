using System;
using System.Globalization;
using System.Text;

namespace VALLAREX.BasicApplicationLayer.Converter
{
    /// <summary>
    /// Byte order of a hex string: big endian (Motorola, most significant byte first) or little
    /// endian (Intel, least significant byte first).
    /// </summary>
    public enum Endian
    {
        BigEndian,
        Little,
        BIG_ENDIAN = BigEndian,
        e_BigEndian = BigEndian,
        IsNoMotorolaFormat = Little,
    }

    /// <summary>
    /// Conversions of the report values to text: hex and binary strings, times, grouped numbers
    /// and units.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// The value, or the replacement when the value is missing or empty.
        /// </summary>
        public static string EvaluateString(string value, string replacement)
        {
            if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
                return replacement;
            return value;
        }

        /// <summary>
        /// A time in seconds as "h:mm:ss" (hours keep counting past a day).
        /// </summary>
        public static string GetTimeString(long seconds)
        {
            string sign = seconds < 0 ? "-" : "";
            long value = Math.Abs(seconds);
            long hours = value / 3600;
            long minutes = (value % 3600) / 60;
            long secs = value % 60;
            return sign + hours.ToString(CultureInfo.InvariantCulture) + ":" + minutes.ToString("00") + ":" + secs.ToString("00");
        }

        /// <summary>
        /// The value as a hex string of the given number of digits in the given byte order.
        /// </summary>
        public static string int2Hex(int value, int digits, Endian endian)
        {
            string hex = ((uint)value).ToString("X8");
            hex = hex.Substring(8 - Math.Min(Math.Max(digits, 1), 8));
            if (endian == Endian.Little)
                hex = SwapBytes(hex);
            return hex;
        }

        /// <summary>
        /// A hex string as binary digits, four per hex digit.
        /// </summary>
        public static string strHex2Bin(string hex)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in hex.Trim())
            {
                int nibble = Convert.ToInt32(c.ToString(), 16);
                sb.Append(Convert.ToString(nibble, 2).PadLeft(4, '0'));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A hex string (up to eight digits) in the given byte order as a number.
        /// </summary>
        public static int strHex2Int32(string hex, Endian endian)
        {
            return unchecked((int)sHex2UINT32(hex, endian));
        }

        /// <summary>
        /// A hex string (up to eight digits) in the given byte order as an unsigned number.
        /// </summary>
        public static uint sHex2UINT32(string hex, Endian endian)
        {
            string clean = hex.Trim().Replace(" ", "");
            if (clean.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                clean = clean.Substring(2);
            if (endian == Endian.Little)
                clean = SwapBytes(clean);
            return uint.Parse(clean, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        private static string SwapBytes(string hex)
        {
            if (hex.Length % 2 != 0)
                hex = "0" + hex;
            StringBuilder sb = new StringBuilder();
            for (int i = hex.Length - 2; i >= 0; i -= 2)
                sb.Append(hex, i, 2);
            return sb.ToString();
        }

        /// <summary>
        /// Number formats of the report.
        /// </summary>
        public static class sFormat
        {
            /// <summary>
            /// The number with its thousands grouped by the current culture (e.g. 1,234,567).
            /// </summary>
            public static string FormatToThousand(long value)
            {
                return value.ToString("#,0", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Conversion of SI values (km, km/h, °C) to US units (miles, mph, °F). The report shows
        /// them when ApplicationSets.Unit is the US unit system.
        /// </summary>
        public static class UnitTransformations
        {
            private const double MilesPerKilometre = 0.621371192;

            /// <summary>
            /// Kilometres (or km/h) as miles (or mph), rounded to two decimals; the fallback when
            /// the value is not a number.
            /// </summary>
            public static double MileageSI2US(double value, double fallback)
            {
                if (double.IsNaN(value) || double.IsInfinity(value) || value == fallback)
                    return fallback;
                return Math.Round(value * MilesPerKilometre, 2);
            }

            /// <summary>
            /// Degrees Celsius as degrees Fahrenheit, rounded to one decimal; the fallback when
            /// the value is not a number.
            /// </summary>
            public static double TemperatureSI2US(double value, double fallback)
            {
                if (double.IsNaN(value) || double.IsInfinity(value) || value == fallback)
                    return fallback;
                return Math.Round(value * 9.0 / 5.0 + 32.0, 1);
            }
        }
    }
}
