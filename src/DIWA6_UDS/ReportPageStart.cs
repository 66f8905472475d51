/*
 * Writes the report's start page as a frameset document. Its first frame holds the content page.
 * Its second frame opens one report page, picked when the object is built. The constructor fixes
 * the output path and asks GetFirstPageToShow for that page, using the reporting settings and the
 * security manager's access checks. CreatePage then writes the file in one pass and reports
 * success or an I/O failure through a ReportPageResult instead of throwing.
 */
using System;
using System.Text;

using System.IO;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    using System.Resources;

    public class ReportPageStart : ReportPage
    {
        #region Member Variables
        /// <summary>
        /// Encoding of the written page; the constructor sets it to UTF-8.
        /// </summary>
        private Encoding HtmlWriterCoding;
        /// <summary>
        /// Full path of the start page file, joined from the report folder and the resource file
        /// name.
        /// </summary>
        private String FilenamePageStart = "";
        private String PathHTMLReport = "";
        /// <summary>
        /// Which page the main frame opens; the constructor always replaces this initial value with
        /// the result of GetFirstPageToShow.
        /// </summary>
        ReportContentPages Startpage = ReportContentPages.Service; //Default
        #endregion

        #region Constructor - Destructor
        public ReportPageStart(String path)
        {
            PathHTMLReport = path;
            // Settings and access rights are read only once, here; changes made after construction
            // do not affect the page CreatePage writes.
            Startpage = GetFirstPageToShow();
            HtmlWriterCoding = Encoding.UTF8;
            this.FilenamePageStart = Path.Combine(this.PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }
        #endregion

        #region Public Methodes
        /// <summary>
        /// Creates or overwrites the start page file. Success gives a result with ResultIsValid
        /// true. Any exception is logged and turned into a PageIOError result that carries the
        /// exception message.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream objFilestreamHTMLPage = null;
            StreamWriter objStreamWriterHTMLpage = null;
            try
            {
                // FileMode.Create truncates an existing file, so the seek to the end below lands
                // at position 0 and the page is written from scratch.
                objFilestreamHTMLPage = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
                objStreamWriterHTMLpage = new StreamWriter(objFilestreamHTMLPage, HtmlWriterCoding);
                objStreamWriterHTMLpage.BaseStream.Seek(0, SeekOrigin.End);

                objStreamWriterHTMLpage.WriteLine(HTMLWriter.Doctype());
                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagHtml());
                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagHead());
                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagHeadEnd());

                // The frameset opens here and is closed with a literal tag after the frames; both
                // frames must be written between the two.
                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));
                // The first frame shows the content page; the second frame receives the page
                // chosen at construction.
                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target._blank));

                // Maps the chosen page to its file name; a value with no case here would leave the
                // frameset holding only the content frame.
                switch (Startpage)
                {
                    case ReportContentPages.Overview:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target.main));
                        break;

                    case ReportContentPages.Adaption:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageAdaption, Target.main));
                        break;

                    case ReportContentPages.Dataset:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDataSet, Target.main));
                        break;

                    case ReportContentPages.Downloads:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDownloads, Target.main));
                        break;


                    case ReportContentPages.Events:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target.main));
                        break;

                    case ReportContentPages.History:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageHistoryTrace, Target.main));
                        break;

                    case ReportContentPages.Identification:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification, Target.main));
                        break;

                    case ReportContentPages.Keydata:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageKeyData, Target.main));
                        break;

                    case ReportContentPages.Runtime:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageRuntimeData, Target.main));
                        break;

                    case ReportContentPages.Service:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceData, Target.main));
                        break;

                    case ReportContentPages.ServiceReport:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceReport, Target.main));
                        break;
                    case ReportContentPages.Stoptimes:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageStop, Target.main));
                        break;

                    // Page for test mode ececutions, not for reporting set
                    case ReportContentPages.EndOfLineProgramming:
                        objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEOL, Target.main));
                        break;
                }

                objStreamWriterHTMLpage.WriteLine("</frameset>");

                objStreamWriterHTMLpage.WriteLine(HTMLWriter.TagHtmlEnde());

                // Pushes the writer's buffered text into the file stream before the finally block
                // closes that stream; the writer itself is never closed, so without this the page
                // could be left incomplete.
                objStreamWriterHTMLpage.Flush();
                
                ReportPageResult objReturn = new ReportPageResult();
                objReturn.ResultIsValid = true;
                return objReturn;
            }
            catch (Exception objException)
            {
                // objLogger is inherited from ReportPage.
                objLogger.Log(objException);
                ReportPageResult objReturn = new ReportPageResult();
                objReturn.PageState = ReportPageState.PageIOError;
                objReturn.Message = objException.Message.ToString();
                objReturn.ResultIsValid = false;
                return objReturn;
            }
            finally
            {
                // Runs on both the success and the error path, so a failed write does not leave
                // the file open.
                if (objFilestreamHTMLPage != null)
                    objFilestreamHTMLPage.Close();                
            }     
        }
        #endregion

        #region Protected Methodes
        /// <summary>
        /// Picks the main-frame page. Each page that is selected in the reporting set and also
        /// permitted overwrites Result, so the last matching line wins. Priority from highest:
        /// Overview, Events, Service, ServiceReport, Identification, History, Keydata, Runtime,
        /// Stoptimes, Adaption, then Dataset last.
        /// </summary>
        private ReportContentPages GetFirstPageToShow()
        {
            // Fallback when no page is both selected and permitted.
            ReportContentPages Result = ReportContentPages.Identification;
            // Example: with only Dataset and Keydata selected and permitted, Result becomes
            // Dataset here and then Keydata four checks later, so Keydata is returned.
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset && objSecurityManager.AccessReportingService(ALADINReportingService.DataSet)) Result = ReportContentPages.Dataset;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption && objSecurityManager.AccessReportingService(ALADINReportingService.Adaption)) Result = ReportContentPages.Adaption;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes && objSecurityManager.AccessReportingService(ALADINReportingService.StopTimes)) Result = ReportContentPages.Stoptimes;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime && objSecurityManager.AccessReportingService(ALADINReportingService.RuntimeData)) Result = ReportContentPages.Runtime;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata && objSecurityManager.AccessReportingService(ALADINReportingService.KeyData)) Result = ReportContentPages.Keydata;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.History && objSecurityManager.AccessReportingService(ALADINReportingService.MemPErrorTrace)) Result = ReportContentPages.History;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(ALADINReportingService.Identification)) Result = ReportContentPages.Identification;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport && objSecurityManager.AccessReportingService(ALADINReportingService.ServiceReport)) Result = ReportContentPages.ServiceReport;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service && objSecurityManager.AccessReportingService(ALADINReportingService.Service)) Result = ReportContentPages.Service;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(ALADINReportingService.Event)) Result = ReportContentPages.Events;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(ALADINReportingService.Overview)) Result = ReportContentPages.Overview;
            return Result;
        }
        #endregion
    }
}
