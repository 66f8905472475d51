namespace VALLAREX.DiagnosticLayer.InternInfo
{
    public class InternInformation
    {
    }
}
