namespace VALLAREX.DiagnosticLayer.EOL
{
    public class EOLGroup
    {
    }
}
