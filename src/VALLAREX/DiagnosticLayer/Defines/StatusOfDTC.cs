namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>Whether a stored fault is active now or stored only.</summary>
    public enum StatusOfDTC
    {
        inactive = 0,
        active = 1
    }
}
