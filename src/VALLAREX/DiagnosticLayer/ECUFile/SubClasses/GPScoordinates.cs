/*
 * Holds a position as degrees, minutes, seconds and a direction letter per axis, and turns it into
 * a Bing Maps link in signed decimal degrees.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// A position stored by a control unit, in degrees, minutes and seconds with the direction
    /// letter (N/S, E/W).
    /// </summary>
    [DataContract]
    public class GPScoordinates
    {
        [DataMember]
        public bool DataIsValid { get; set; }

        [DataMember]
        public int DegreeOfLongitude { get; set; }

        [DataMember]
        public int MinutesOfLongitude { get; set; }

        [DataMember]
        public double SecondsOfLongitude { get; set; }

        /// <summary>
        /// A new instance defaults to east and north, so an unset direction leaves the value
        /// positive.
        /// </summary>
        [DataMember]
        public char DirectionOfLongitude { get; set; } = 'E';

        [DataMember]
        public int DegreeOfLatitude { get; set; }

        [DataMember]
        public int MinutesOfLatitude { get; set; }

        [DataMember]
        public double SecondsOfLatitude { get; set; }

        [DataMember]
        public char DirectionOfLatitude { get; set; } = 'N';

        /// <summary>
        /// Link to the position on Bing Maps (decimal degrees, south and west negative).
        /// </summary>
        public string BingMapsString
        {
            get
            {
                // Decimal degrees: 48° 8' 24" gives 48 + 0.1333 + 0.0067 = 48.14.
                double latitude = DegreeOfLatitude + MinutesOfLatitude / 60.0 + SecondsOfLatitude / 3600.0;
                double longitude = DegreeOfLongitude + MinutesOfLongitude / 60.0 + SecondsOfLongitude / 3600.0;

                // Letters are compared case-insensitively; any letter other than S here, or W
                // below, keeps the value positive.
                if (char.ToUpperInvariant(DirectionOfLatitude) == 'S')
                {
                    latitude = -latitude;
                }
                if (char.ToUpperInvariant(DirectionOfLongitude) == 'W')
                {
                    longitude = -longitude;
                }

                // Invariant culture keeps '.' as the decimal separator in any locale, with six
                // decimals; the same pair sets both the map centre and the pin, at zoom level 15.
                return "http://www.bing.com/maps/?v=2&cp=" + latitude.ToString("0.000000", CultureInfo.InvariantCulture)
                    + "~" + longitude.ToString("0.000000", CultureInfo.InvariantCulture) + "&lvl=15&sp=point."
                    + latitude.ToString("0.000000", CultureInfo.InvariantCulture) + "_"
                    + longitude.ToString("0.000000", CultureInfo.InvariantCulture);
            }
        }
    }
}
