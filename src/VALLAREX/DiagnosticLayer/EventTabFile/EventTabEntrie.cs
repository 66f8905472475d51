namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    public class EventTabEntrie
    {
    }
}
