using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public partial class KeyFigureManager
    {
        /// <summary>
        /// Key figures of a DIWA6 unit, computed from its runtime fields 0 and 7 the way the DIWA6
        /// overview page does (ProjectTyp.L3F). A unit without valid runtime data, or without one
        /// of the two fields, gives key figures whose DataIsValid is false.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(UDS_DIWA6_ECUFile ecuData)
        {
            if (ecuData != null && ecuData.RuntimeData != null && ecuData.RuntimeData.DataIsValid &&
                ecuData.RuntimeData.DataFields.ContainsKey(0) && ecuData.RuntimeData.DataFields.ContainsKey(7))
            {
                return GetDIWAKeyFigures(ecuData.RuntimeData.DataFields[0], ecuData.RuntimeData.DataFields[7], ProjectTyp.L3F);
            }
            return new DIWAKeyFigues();
        }
    }
}
