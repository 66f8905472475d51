namespace VALLAREX.DiagnosticLayer.EOL
{
    public class EOLConfiguration
    {
    }
}
