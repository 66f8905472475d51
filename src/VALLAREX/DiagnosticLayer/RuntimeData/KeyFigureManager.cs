namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public partial class KeyFigureManager
    {
    }
}
