namespace VALLAREX.DiagnosticLayer.EOL
{
    public class EOLParameter
    {
    }
}
