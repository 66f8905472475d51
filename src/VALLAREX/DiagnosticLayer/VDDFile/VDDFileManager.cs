namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public partial class VDDFileManager
    {
    }
}
