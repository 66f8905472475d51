using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager
    {
        /// <summary>
        /// Adaption analysis of a DIWA5 hybrid unit. Data not flagged valid give an analysis that
        /// is not valid either.
        /// </summary>
        public DIWA5HybridAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA5H_ECUAdaptionDataField adaptionData)
        {
            if (adaptionData == null || !adaptionData.DataIsValid)
                return new DIWA5HybridAdaptionAnalysis();
            return GetDIWA5HybridAdaptionAnalysis(adaptionData.Values);
        }
    }
}
