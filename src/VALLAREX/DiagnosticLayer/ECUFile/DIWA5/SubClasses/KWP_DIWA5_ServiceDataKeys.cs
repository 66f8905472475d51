namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>Keys of DIWA5 service data entries that the service page treats specially.</summary>
    public enum KeyIDDIWA5
    {
        /// <summary>The fingerprint entry, shown only to developers.</summary>
        FingerPrintKey = 0x5B
    }

    /// <summary>Groups of DIWA5 service data entries.</summary>
    public enum Groups
    {
        /// <summary>Technical details, shown only to users with the service-details right.</summary>
        TechnicalDetails = 6
    }
}
