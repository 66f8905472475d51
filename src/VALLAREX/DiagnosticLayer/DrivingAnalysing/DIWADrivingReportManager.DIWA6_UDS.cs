/*
 * Fills the read-out from a DIWA6 UDS file when the object is exactly UDS_DIWA6_ECUFile with valid
 * data, overwriting the unit header with the file's own and adding path, name and runtime fields.
 */
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.DrivingAnalysing
{
    public partial class DIWADrivingReportManager
    {
        /// <summary>Header and runtime fields of a DIWA6 UDS read-out.</summary>
        partial void ReadDIWA6_UDS(object ecuData, DriveReadout readout)
        {
            UDS_DIWA6_ECUFile ecu = ecuData as UDS_DIWA6_ECUFile;
            if (ecu != null && ecu.GetType() == typeof(UDS_DIWA6_ECUFile) && ecu.DataIsValid)
            {
                // Runtime fields go in as null when absent or invalid.
                readout.Set(ecu.DateTime, ecu.User, ecu.Software, ecu.Dataset, ecu.BasicPath, ecu.BasicFilename,
                    ecu.RuntimeData != null && ecu.RuntimeData.DataIsValid ? ecu.RuntimeData.DataFields : null);
            }
        }
    }
}
