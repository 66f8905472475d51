namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>
    /// Format in which a unit's data were read out: standard, extended with OBD data and trace
    /// flags, or extended with UDS SIDs. The pages name the extended formats differently.
    /// </summary>
    public enum ECUfileFormat
    {
        Standard = 0,
        WithOBDExtWithTraceFlags = 1,
        EXTENDED = WithOBDExtWithTraceFlags,
        WithUDSSids = 2,
        EXTENDED_UDS = WithUDSSids
    }
}
