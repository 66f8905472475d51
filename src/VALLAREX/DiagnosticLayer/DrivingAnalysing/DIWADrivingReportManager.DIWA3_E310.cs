/*
 * Copies a DIWA3 E310 file's header, path, name and runtime fields into the read-out, but only
 * when the object is exactly KWP_DIWA3_E310_ECUFile and its data are valid.
 */
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.DrivingAnalysing
{
    public partial class DIWADrivingReportManager
    {
        /// <summary>Header and runtime fields of a DIWA3 E310 read-out.</summary>
        partial void ReadDIWA3_E310(object ecuData, DriveReadout readout)
        {
            KWP_DIWA3_E310_ECUFile ecu = ecuData as KWP_DIWA3_E310_ECUFile;
            // The exact type check rejects subclasses, so only one family reader acts on an
            // object.
            if (ecu != null && ecu.GetType() == typeof(KWP_DIWA3_E310_ECUFile) && ecu.DataIsValid)
            {
                readout.Set(ecu.DateTime, ecu.User, ecu.Software, ecu.Dataset, ecu.BasicPath, ecu.BasicFilename,
                    ecu.RuntimeData != null && ecu.RuntimeData.DataIsValid ? ecu.RuntimeData.DataFields : null);
            }
        }
    }
}
