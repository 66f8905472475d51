namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public enum DIWASPPosition
    {
    }
}
