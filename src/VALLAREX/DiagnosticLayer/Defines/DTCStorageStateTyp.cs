namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>Whether a stored event is active now or stored only.</summary>
    public enum DTCStorageStateTyp
    {
        inactive = 0,
        active = 1
    }
}
