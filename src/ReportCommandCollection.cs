namespace VALLAREX.ReportingFramework.Pages
{
    public enum ReportPageState
    {
        /// <summary>
        /// Das ReportPage wird normal gedruckt
        /// </summary>
        PageOK,
        /// <summary>
        /// ReportPage hat einen Systemfehler, dieses Standardblatt soll so nicht erfolgen
        /// </summary>
        PageSystemError,
        /// <summary>
        /// Trotz verfuegbarer Datei konnten keine Daten zur Anzeige ermittelt werden
        /// </summary>
        PageDataError,
        /// <summary>
        /// This member and the ones after it take implicit values. PageError is 3, PageIOError is 4
        /// and Unknown is 5, so inserting a member above shifts them.
        /// </summary>
        PageError,
        PageIOError,
        Unknown
    }

    /// <summary>
    /// Zuordnung von Zeitwerten zu den Bildschirm-Templates
    /// </summary>
    public enum TimeImageSources
    {
        /// <summary>
        /// 1. gemessener Endzeitpunkt
        /// </summary>
        TimeEnd1 = 1,
        /// <summary>
        /// 2. gemessener Endzeitpunkt
        /// </summary>
        TimeEnd2 = 2,
        /// <summary>
        /// 1. gemessener Startzeitpunkt
        /// </summary>
        TimeStart1 = 3,
        /// <summary>
        /// 2. gemessener Startzeitpunkt
        /// </summary>
        TimeStart2 = 4,
        /// <summary>
        /// Erzeugungsdatum der Datei 
        /// </summary> 
        TimeDate = 5
    }
}
