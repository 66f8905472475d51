using System.Linq;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    public partial class ServiceReportManager
    {
        /// <summary>
        /// Service report data of one DIWA6 unit: the upload's header, the adaption analysis, the
        /// counts of the current event memory and, when the runtime data are valid, the service
        /// runtime fields, key data and classification built by the common part from the runtime
        /// fields and key figures.
        /// </summary>
        public DIWAServiceReportData GetServiceReportData(UDS_DIWA6_ECUFile ecuData)
        {
            DIWAServiceReportData data = new DIWAServiceReportData();
            data.OriginalDataObject = ecuData;
            data.DataIsValid = ecuData.DataIsValid;
            data.DateTime = ecuData.DateTime;
            data.User = ecuData.User;
            // As in the ECU report's header: tool name and tool version.
            data.Version = ecuData.Tool + "  " + ecuData.ToolVersion;
            data.Software = ecuData.Software;
            data.Dataset = ecuData.Dataset;
            data.FilenameECUFile = ecuData.BasicFilename;
            data.PathECUFile = ecuData.BasicPath;

            data.AdaptionData = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(ecuData.AdaptionData);

            if (ecuData.EventMemory != null && ecuData.EventMemory.DataIsValid && ecuData.EventMemory.EventMemChrono != null)
                FillServiceReportEventMem(data, ecuData.EventMemory.EventMemChrono.Select(entry => entry.Priority));

            if (ecuData.DataIsValid && ecuData.RuntimeData != null && ecuData.RuntimeData.DataIsValid)
                FillServiceReportData(data, ecuData.RuntimeData.DataFields, new KeyFigureManager().GetDIWAKeyFigures(ecuData));

            FillServiceReportStates(data);
            return data;
        }
    }
}
