namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public class DIWAKeyFigues
    {
    }
}
