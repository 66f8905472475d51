using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public partial class KeyFigureManager
    {
        /// <summary>
        /// Key figures of a DIWA5 hybrid unit, from its runtime fields 0 and 7 (as the DIWA5H
        /// overview page computes them). Field 7 missing throws KeyNotFoundException, which the callers catch.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA5H_ECUFile ecuData)
        {
            return GetDIWAKeyFigures(ecuData.RuntimeData.DataFields[0], ecuData.RuntimeData.DataFields[7], ProjectTyp.DIWA5H);
        }
    }
}
