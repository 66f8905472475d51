namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    public partial class EventTabManager
    {
    }
}
