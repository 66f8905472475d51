namespace VALLAREX.ReportingFramework.Pages
{
    /// <summary>
    /// One row of the event timing histogram (ReportPicture.CreatePictureEventTimimingHistogram):
    /// the event code, its first occurrence and last disappearance counted back from the read-out,
    /// how often it occurred, and whether the row is the event of the current page.
    /// </summary>
    public struct EventOverviewPictureEventData
    {
        public string EventCode;
        public int FirstOccurenceToRead;
        public int LastDisappearanceToRead;
        public int OccurenceCounter;
        public bool Highlight;
    }

    /// <summary>
    /// The relative time flags of one event (ReportPicture.CreatePictureTimeFlagsRelative):
    /// T1/T2 first occurrence and last disappearance after power on, T3/T4 the same counted back
    /// from the read-out.
    /// </summary>
    public struct EventTimeFlagsPictureRelative
    {
        public int OccurenceCounter;
        public string T1;
        public string T2;
        public string T3;
        public string T4;
        public bool IsActive;
    }

    /// <summary>
    /// The absolute time flags of one event (ReportPicture.CreatePictureTimeFlagsAbsolute): time,
    /// date and mileage of the first occurrence (T1, D1, KM1) and of the last disappearance
    /// (T2, D2, KM2).
    /// </summary>
    public struct EventTimeFlagsPictureAbsolute
    {
        public int OccurenceCounter;
        public string T1;
        public string T2;
        public string D1;
        public string D2;
        public string KM1;
        public string KM2;
        public bool IsActive;
    }
}
