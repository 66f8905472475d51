namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public class DIWAECUSwitchStates
    {
    }
}
