namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Analyses the adaption values of a transmission (GetDIWAAdaptionAnalysis). Each family
    /// adds the overload for its own adaption data in DIWAAdaptionManager.&lt;Family&gt;.cs.
    /// </summary>
    public partial class DIWAAdaptionManager
    {
    }
}
