namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public partial class DIWASPManager
    {
    }
}
