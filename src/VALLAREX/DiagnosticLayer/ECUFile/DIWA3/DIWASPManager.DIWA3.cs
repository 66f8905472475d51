using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public partial class DIWASPManager
    {
        /// <summary>
        /// Switch program configuration of a DIWA3 E310 unit, read from its LID/SID answers like
        /// every DIWA unit's.
        /// </summary>
        public DIWASPConfiguration GetDIWASPConfiguration(KWP_DIWA3_E310_SIDDataField sidData)
        {
            return GetDIWASPConfiguration(sidData.SIDValues);
        }
    }
}
