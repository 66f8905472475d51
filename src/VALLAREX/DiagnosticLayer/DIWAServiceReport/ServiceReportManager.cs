using VALLAREX.DiagnosticLayer.ECUFile;
using static VALLAREX.DiagnosticLayer.ECUFile.ECUFileData.ECUFileDataUpload;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <summary>
    /// Builds the service data of a unit. The overloads that take one family's ECU data class
    /// (GetServiceReportData(KWP_DIWA5_ECUFile) ...) are in the family folders; this common part
    /// picks the overload for the data an ECU holds.
    /// </summary>
    public partial class ServiceReportManager
    {
        /// <summary>
        /// The service data of the ECU's data object, or null when its family gives no service
        /// data or its data are not valid.
        /// </summary>
        public DIWAServiceReportData GetServiceReportData(ECU ecu)
        {
            if (ecu == null || ecu.Object == null)
                return null;

            if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                UDS_DIWA6_ECUFile ecu6 = (UDS_DIWA6_ECUFile)ecu.Object;
                return ecu6.DataIsValid ? GetServiceReportData(ecu6) : null;
            }
            if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                KWP_DIWA5_ECUFile ecu5 = (KWP_DIWA5_ECUFile)ecu.Object;
                return ecu5.DataIsValid ? GetServiceReportData(ecu5) : null;
            }
            if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                KWP_DIWA5H_ECUFile ecu5H = (KWP_DIWA5H_ECUFile)ecu.Object;
                return ecu5H.DataIsValid ? GetServiceReportData(ecu5H) : null;
            }
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                KWP_DIWA3_E310_ECUFile ecu3_310 = (KWP_DIWA3_E310_ECUFile)ecu.Object;
                return ecu3_310.DataIsValid ? GetServiceReportData(ecu3_310) : null;
            }
            if (ecu.Typ == typeof(KWP_DIWA3_E200_ECUFile))
            {
                KWP_DIWA3_E200_ECUFile ecu3 = (KWP_DIWA3_E200_ECUFile)ecu.Object;
                return ecu3.DataIsValid ? GetServiceReportData(ecu3) : null;
            }
            return null;
        }
    }
}
