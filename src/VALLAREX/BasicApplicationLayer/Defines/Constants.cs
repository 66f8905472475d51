using System;

namespace VALLAREX.BasicApplicationLayer.Defines
{
    /// <summary>
    /// Marker values for data that could not be read (error) or that the control unit does not
    /// hold (not available).
    /// </summary>
    public static class Constants
    {
        public const string strNotAvailable = "n.a.";
        public const string strError = "Error";

        public const int i32Error = int.MinValue;
        public const int i32NotAvailable = int.MinValue + 1;

        public const uint Ui32Error = uint.MaxValue;
        public const uint Ui32NotAvailable = uint.MaxValue - 1;

        public const double dNotAvailable = double.MinValue;

        public static readonly DateTime DateTimeError = DateTime.MinValue;
    }
}
