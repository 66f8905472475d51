namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// The colour ranges that runtime charts draw their classes in (see Colors.GetColor).
    /// Default is the plain blue range.
    /// </summary>
    public enum RuntimeChartingColorGroups
    {
        Default = 0,
        Blue_All,
        group1,
        ColorGroupGreen,
        White,
        Green,
        Purple,
        Gradient_Vertical,
        Gradient_VeriticalDark,
        BWB_Gradient_lightBlue,
        BWB_Gradient_Yellow,
        DarkColors,
        WellKnownColors,
        RainbowColors,
        RGBColors
    }
}
