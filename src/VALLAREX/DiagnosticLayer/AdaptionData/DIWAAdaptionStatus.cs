namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Rating of an adaption value: inside its limits (OK), at a limit (Warning), outside them
    /// (Error, also Invalid) or not known (NotAvailable). The pages of the families name the same ratings
    /// differently; each other name stands for one of the four.
    /// </summary>
    public enum DIWAAdaptionStatus
    {
        NotAvailable = 0,
        NoData = NotAvailable,
        NothingKnown = NotAvailable,
        e_NA = NotAvailable,
        OK = 1,
        e_Okay = OK,
        Warning = 2,
        WarningActive = Warning,
        SmallError = Warning,
        StatusLim = Warning,
        WarningUnadaptedChanges = Warning,
        e_Warning = Warning,
        Unknown = Warning,
        Error = 3,
        ErrorActive = Error,
        ErrorStatus = Error,
        StatusOut = Error,
        e_Error = Error,
        Invalid = Error
    }
}
