namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class UDS_DIWA5_EventMem_Entrie
    {
    }
}
