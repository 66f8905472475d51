namespace VALLAREX.DiagnosticLayer.EOL
{
    public partial class EOLManager
    {
    }
}
