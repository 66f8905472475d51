using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Writes the service report page of one DIWA5 unit. The service report of a single vehicle
    /// is the fleet service report with one vehicle, so the page hands the unit to the fleet page,
    /// which writes FilenamePageServiceReport into this report's folder.
    /// </summary>
    public class ReportPageServiceReport : ReportPage
    {
        public ReportPageServiceReport(string path)
        {
            if (path != null)
            {
                strPathHTMLReport = path;
            }
        }

        /// <summary>
        /// Creates the page. Any exception is logged and returned as PageIOError.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                ReportingECUdata vehicle = new ReportingECUdata();
                vehicle.ECU = new ECUFileData.ECUFileDataUpload.ECU { Object = dataObject, DataIsValid = dataObject.DataIsValid };

                // The fleet page reports progress on the worker; this one runs in the caller's
                // thread, so the progress goes nowhere and no cancellation is asked for.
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
