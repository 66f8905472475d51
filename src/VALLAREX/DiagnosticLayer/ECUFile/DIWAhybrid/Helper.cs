namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Texts for values read from a unit's identification.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The vehicle maker for an OEM id as the units store it (1 MAN, 3 MISATIX, as the
        /// identification pages test it); any other id is shown as its number.
        /// </summary>
        public static string GetOEMiD(int oemId)
        {
            switch (oemId)
            {
                case 1:
                    return "MAN";
                case 3:
                    return "MISATIX";
                default:
                    return oemId.ToString();
            }
        }
    }
}
