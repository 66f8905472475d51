using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public partial class KeyFigureManager
    {
        /// <summary>
        /// The key figures of a DIWA3 E310 unit: computed from its runtime header field (ID 0) and
        /// totals field (ID 7), as the DIWA3 overview page does. A field the unit did not deliver
        /// is passed as null and leaves its figures "n.a.".
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA3_E310_ECUFile ecuData)
        {
            RuntimeDataField header = null;
            RuntimeDataField totals = null;

            if (ecuData != null && ecuData.RuntimeData != null && ecuData.RuntimeData.DataFields != null)
            {
                ecuData.RuntimeData.DataFields.TryGetValue(0, out header);
                ecuData.RuntimeData.DataFields.TryGetValue(7, out totals);
            }

            return GetDIWAKeyFigures(header, totals, ProjectTyp.WCScan);
        }
    }
}
