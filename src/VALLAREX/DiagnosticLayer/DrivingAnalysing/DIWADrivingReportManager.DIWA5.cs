/*
 * Replaces the unit header in the read-out with a DIWA5 file's own header, path, name and runtime
 * fields when the object is exactly KWP_DIWA5_ECUFile with valid data.
 */
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.DrivingAnalysing
{
    public partial class DIWADrivingReportManager
    {
        /// <summary>Header and runtime fields of a DIWA5 read-out.</summary>
        partial void ReadDIWA5(object ecuData, DriveReadout readout)
        {
            KWP_DIWA5_ECUFile ecu = ecuData as KWP_DIWA5_ECUFile;
            if (ecu != null && ecu.GetType() == typeof(KWP_DIWA5_ECUFile) && ecu.DataIsValid)
            {
                // Missing or invalid runtime data pass as null, so GetDrive keeps only the header
                // and any measured consumption.
                readout.Set(ecu.DateTime, ecu.User, ecu.Software, ecu.Dataset, ecu.BasicPath, ecu.BasicFilename,
                    ecu.RuntimeData != null && ecu.RuntimeData.DataIsValid ? ecu.RuntimeData.DataFields : null);
            }
        }
    }
}
