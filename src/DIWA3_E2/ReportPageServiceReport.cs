using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    /// <summary>
    /// Writes the service report page of one DIWA3 E200 unit (or BDS recording). The unit is handed to the fleet
    /// service report as a fleet of one vehicle, which writes the service report page
    /// (FilenamePageServiceReport, linked from the content page) and its key data, runtime,
    /// adaption, event and service sub pages into the report folder.
    /// </summary>
    public class ReportPageServiceReport : ReportPage
    {
        public ReportPageServiceReport(string path)
        {
            strPathHTMLReport = path;
        }

        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                ReportingECUdata vehicle = new ReportingECUdata();
                vehicle.ECU = new ECUFileData.ECUFileDataUpload.ECU { Object = dataObject, DataIsValid = dataObject.DataIsValid };
                // The fleet page reports its progress; here nobody listens, so a worker that
                // accepts progress reports stands in for the caller's.
                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                ServiceFleet.ReportPageServiceReport fleetPage = new ServiceFleet.ReportPageServiceReport(strPathHTMLReport);
                return fleetPage.CreateFleetPage(new List<ReportingECUdata> { vehicle }, worker, false);
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }
    }
}
