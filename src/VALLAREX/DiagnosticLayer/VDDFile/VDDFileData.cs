namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public class VDDFileData
    {
    }
}
