using System;
using System.Collections.Generic;
using System.ComponentModel;

using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Builds the service report of one DIWA6 unit. The unit's service report data come from
    /// ServiceReportManager.GetServiceReportData, and the pages are the fleet service report's
    /// pages for a fleet of this one vehicle, written into this report's folder under the service
    /// report file name that the navigation links to.
    /// </summary>
    public class ReportPageServiceReport : ReportPage
    {
        public ReportPageServiceReport(string path)
        {
            strPathHTMLReport = path;
            strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceReport);
        }

        /// <summary>
        /// Writes the service report pages of the unit. Failures are logged and come back as a
        /// result with PageIOError, never as an exception.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                ReportingECUdata vehicle = new ReportingECUdata();
                vehicle.ECU = new ECUFileData.ECUFileDataUpload.ECU { Object = dataObject, DataIsValid = dataObject.DataIsValid };
                List<ReportingECUdata> ecuList = new List<ReportingECUdata>();
                ecuList.Add(vehicle);

                // The fleet page reports progress and checks for cancellation on the worker it is
                // given; this page runs inside the ECU report's own progress steps, so it gets a
                // worker of its own that nobody cancels.
                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageServiceReport fleetPage =
                    new VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageServiceReport(strPathHTMLReport);
                return fleetPage.CreateFleetPage(ecuList, worker, false);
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
