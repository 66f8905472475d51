namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    public class EventINIDesciprtionData
    {
    }
}
