namespace VALLAREX.DiagnosticLayer.InternInfo
{
    public partial class InternInfoManager
    {
    }
}
