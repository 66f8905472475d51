namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    public class EventTabData
    {
    }
}
