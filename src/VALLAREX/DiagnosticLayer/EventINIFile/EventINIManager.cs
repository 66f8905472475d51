namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    public partial class EventINIManager
    {
    }
}
