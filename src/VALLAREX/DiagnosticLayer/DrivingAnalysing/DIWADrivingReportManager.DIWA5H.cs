/*
 * Fills the read-out from a DIWA5H file: an object of exactly type KWP_DIWA5H_ECUFile with valid
 * data gives its header, path, name and runtime fields.
 */
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.DrivingAnalysing
{
    public partial class DIWADrivingReportManager
    {
        /// <summary>Header and runtime fields of a DIWA5H read-out.</summary>
        partial void ReadDIWA5H(object ecuData, DriveReadout readout)
        {
            KWP_DIWA5H_ECUFile ecu = ecuData as KWP_DIWA5H_ECUFile;
            // A subclass or invalid data leave the read-out as Read built it from the unit.
            if (ecu != null && ecu.GetType() == typeof(KWP_DIWA5H_ECUFile) && ecu.DataIsValid)
            {
                readout.Set(ecu.DateTime, ecu.User, ecu.Software, ecu.Dataset, ecu.BasicPath, ecu.BasicFilename,
                    ecu.RuntimeData != null && ecu.RuntimeData.DataIsValid ? ecu.RuntimeData.DataFields : null);
            }
        }
    }
}
