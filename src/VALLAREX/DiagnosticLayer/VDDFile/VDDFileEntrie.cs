namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public class VDDFileEntrie
    {
    }
}
