using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager
    {
        /// <summary>
        /// Adaption analysis of a DIWA5 unit: its adaption block decoded and evaluated like every DIWA unit's.
        /// Data not flagged valid give an analysis that is not valid either.
        /// </summary>
        public DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA5_ECUAdaptionDataField adaptionData)
        {
            if (adaptionData == null || !adaptionData.DataIsValid)
                return new DIWAAdaptionAnalysis();
            return GetDIWAAdaptionAnalysis(adaptionData.Values);
        }
    }
}
