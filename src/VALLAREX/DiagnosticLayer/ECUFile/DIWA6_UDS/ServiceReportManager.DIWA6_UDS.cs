using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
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

            if (ecuData.EventMemory != null && ecuData.EventMemory.DataIsValid && data.ServiceReportEventMem != null)
                FillServiceReportEventMem(data, ecuData.EventMemory);

            if (ecuData.DataIsValid && ecuData.RuntimeData != null && ecuData.RuntimeData.DataIsValid)
                FillServiceReportData(data, ecuData.RuntimeData.DataFields, new KeyFigureManager().GetDIWAKeyFigures(ecuData));

            return data;
        }

        /// <summary>
        /// Counts the entries of the current event memory (EventMemChrono) by priority, grouped as
        /// the DIWA6 event memory pages group them: 1 and 2 errors, 3 and 4 faults, 5, 6 and 8
        /// notes, 7 early warnings. The state is Error with current errors and Warning with
        /// current faults or early warnings only.
        /// </summary>
        private void FillServiceReportEventMem(DIWAServiceReportData data, UDS_DIWA6_ECUEventDataField eventMemory)
        {
            int errors = 0, faults = 0, notes = 0, earlyWarnings = 0, events = 0;
            foreach (UDS_DIWA5_EventMem_Entrie entry in eventMemory.EventMemChrono)
            {
                switch (entry.Priority)
                {
                    case 1: case 2: errors++; events++; break;
                    case 3: case 4: faults++; events++; break;
                    case 5: case 6: case 8: notes++; events++; break;
                    case 7: earlyWarnings++; events++; break;
                }
            }

            data.ServiceReportEventMem.NrOfCurrentErrors = errors;
            data.ServiceReportEventMem.NrOfCurrentFaults = faults;
            data.ServiceReportEventMem.NrOfCurrentNotes = notes;
            data.ServiceReportEventMem.NrOfCurrentEarlyWarnings = earlyWarnings;
            data.ServiceReportEventMem.NrOfCurrentEvents = events;
            data.ServiceReportEventMem.DataIsValid = true;

            if (errors > 0)
                data.EventMemState = DIWAServiceReportDataState.Error;
            else if (faults > 0 || earlyWarnings > 0)
                data.EventMemState = DIWAServiceReportDataState.Warning;
        }
    }
}
