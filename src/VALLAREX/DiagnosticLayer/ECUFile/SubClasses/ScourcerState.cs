namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// State of a unit's message monitoring (scourcer): not available, OK, warning or error.
    /// The pages of the families name the same states differently; each other name stands for
    /// one of the four.
    /// </summary>
    public enum ScourcerState
    {
        NotAvailable = 0,
        OK = 1,
        Ok = OK,
        e_OK = OK,
        StateEinOKMeldung = OK,
        Scourcer0 = OK,
        Warning = 2,
        e_Warning = Warning,
        StateEinAchtungMeldung = Warning,
        Scourcer1 = Warning,
        Error = 3,
        e_Error = Error,
        StateEinNichtOKMeldung = Error,
        Scourcer2 = Error
    }
}
