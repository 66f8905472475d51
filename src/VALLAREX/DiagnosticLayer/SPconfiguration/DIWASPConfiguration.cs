namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public class DIWASPConfiguration
    {
    }
}
