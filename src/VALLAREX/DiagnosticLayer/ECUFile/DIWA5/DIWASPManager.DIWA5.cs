using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public partial class DIWASPManager
    {
        /// <summary>
        /// Switch program configuration of a DIWA5 or DIWA5H unit, read from its LID/SID answers
        /// like every DIWA unit's.
        /// </summary>
        public DIWASPConfiguration GetDIWASPConfiguration(KWP_DIWA5_ECUSIDDataField sidData)
        {
            return GetDIWASPConfiguration(sidData.SIDValues);
        }
    }
}
