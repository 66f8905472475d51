/*
 * Writes the report's entry page, a frameset that always loads the content page into the bottom
 * frame and one report page into the top frame. The top page is decided once in the constructor by
 * GetFirstPageToShow, which walks the report pages in a fixed order and keeps the last one that is
 * both selected in the reporting settings and permitted by the security manager. CreatePage then
 * maps that choice to a page file name and writes the HTML directly through a file stream rather
 * than through WriteHTMLPage.
 */
using System;
using System.Text;
using System.IO;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using System.Windows.Forms;
using VALLAREX.DiagnosticLayer;
using VALLAREX.BasicApplicationLayer;


namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    public class ReportPageStart: ReportPage
    {
        private Encoding HtmlWriterCoding;
        private String FilenamePageStart = "";
        private String PathHTMLReport = "";
        /// <summary>
        /// Service is the fallback top page when no other page is both selected and permitted; the
        /// constructor overwrites this value.
        /// </summary>
        private VALLAREX.BasicApplicationLayer.Settings.ReportContentPages Startpage = VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Service;


        /// <summary>
        /// Builds the start page's full file path from the report folder; nothing is written until
        /// CreatePage is called.
        /// </summary>
        public ReportPageStart(String path)
        {
           
            this.PathHTMLReport = path;
            // The start page is fixed here, so later changes to settings or permissions do not
            // affect an instance that already exists. GetFirstPageToShow uses objSecurityManager,
            // so that field must already be set when this constructor body runs.
            this.Startpage = GetFirstPageToShow();

            this.HtmlWriterCoding = Encoding.UTF8;
            FilenamePageStart = System.IO.Path.Combine(this.PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }


        /// <summary>
        /// Creates the start page.
        /// </summary>
        public ReportPageResult CreatePage()
        {

            // Both are declared outside the try so the finally block can close the stream
            // whichever step failed.
            System.IO.FileStream fStreamAlabamaPageStart = null;
            System.IO.StreamWriter sWriterAlabamaPageStart = null;

            try
            {
                // FileMode.Create replaces any existing start page, so each call writes a fresh
                // file rather than adding to an old one.
                fStreamAlabamaPageStart = new System.IO.FileStream(this.FilenamePageStart, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sWriterAlabamaPageStart = new System.IO.StreamWriter(fStreamAlabamaPageStart, this.HtmlWriterCoding);

                // After FileMode.Create the file is empty, so seeking to the end leaves the
                // position at 0 and output starts at the beginning.
                sWriterAlabamaPageStart.BaseStream.Seek(0, System.IO.SeekOrigin.End);

               
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.Doctype());
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagHtml());

                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagHead());
                // The page title is fixed and does not depend on the chosen start page or on any
                // ECU data.
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                
            
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagHeadEnd());
            
                // The frameset takes the place of a body, so everything visible comes from the
                // frames written below.
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));

                // The content page goes into the bottom frame whatever start page is chosen; only
                // the top frame varies.
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent , Target.FrameBottom));

                

                // Each page value maps to its own page file in the top frame; History uses the
                // history trace page and LIDs the LID0B page.
                switch (this.Startpage)
                {
                    case ReportContentPages.Overview :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview  , Target.FrameTop  ));

                            break;
                    case ReportContentPages.Adaption :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageAdaption , Target.FrameTop ));

                            break;
                    case ReportContentPages.Configuration  :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageConfiguration , Target.FrameTop ));

                            break;
                    case ReportContentPages.Dataset  :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDataSet , Target.FrameTop ));

                            break;
                    case ReportContentPages.Download   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDownloads , Target.FrameTop));

                            break;
                    case ReportContentPages.Event   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral  , Target.FrameTop ));

                            break;
                    case ReportContentPages.History  :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageHistoryTrace , Target.FrameTop));

                            break;
                    case ReportContentPages.Ident   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification , Target.FrameTop));

                            break;
                    case ReportContentPages.Keydata   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageKeyData, Target.FrameTop));

                            break;
                    case ReportContentPages.Runtime   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageRuntimeData, Target.FrameTop));

                            break;
                    case ReportContentPages.Scourcer   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageScourcer , Target.FrameTop));

                            break;
                    case ReportContentPages.Service   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceData , Target.FrameTop ));

                            break;
                    case ReportContentPages.ServiceReport   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceReport, Target.FrameTop));

                            break;
                    case ReportContentPages.SORT   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageSORT , Target.FrameTop));

                            break;
                    case ReportContentPages.Stoptimes   :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageStop , Target.FrameTop));

                            break;
                    case ReportContentPages.LIDs :

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageLID0B, Target.FrameTop));

                            break;
                    case ReportContentPages.EOL:

                            sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEOL, Target.FrameTop));

                            break;
                   

                    // A value with no case here leaves the frameset with only the content frame.
                    default :

                            break;
                }
                
                     
                // The closing frameset tag is written as literal text, unlike the other tags,
                // which come from HTMLWriter.
                sWriterAlabamaPageStart.WriteLine("</frameset>");
                sWriterAlabamaPageStart.WriteLine(HTMLWriter.TagHtmlEnde());

                // Flushing here pushes the writer's buffer into the file stream before the result
                // is returned; the finally block closes only the stream, not the writer.
                sWriterAlabamaPageStart.Flush();

                ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.ResultIsValid = true;

                return objPageResult;

            }
            catch (Exception ex)
            {
                // Any failure to create or write the file is logged and reported as a page IO
                // error with the exception message; a partly written file may stay on disk.
                this.objLogger.Log(ex);

                ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.PageState = ReportPageState.PageIOError;
                objPageResult.Message = ex.Message.ToString();
                objPageResult.ResultIsValid = false;

                return objPageResult;
                
            }

            finally
            {
                //close the file                
                if (fStreamAlabamaPageStart != null)
                {
                    // The stream is closed on success and on failure; when opening it threw, it is
                    // still null and nothing is closed.
                    fStreamAlabamaPageStart.Close();
                }


            }
        }


        /// <summary>
        /// Gets the first page to show, that the user has the right to see
        /// </summary>
        private VALLAREX.BasicApplicationLayer.Settings.ReportContentPages GetFirstPageToShow()
        {
            // Service is the result when none of the checks below passes.
            VALLAREX.BasicApplicationLayer.Settings.ReportContentPages pageToShow = VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Service;

            // Every check needs both the page to be selected in the reporting settings and access
            // to the matching reporting service. The checks are not exclusive: each passing one
            // overwrites the earlier result, so the last passing check wins and the order sets the
            // priority, with EOL lowest and Overview highest.
            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportEOL)))
            {
                pageToShow = ReportContentPages.EOL;
            }

            // LIDs passing here replaces EOL, the only earlier check.
            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportLIDs)))
            {
                pageToShow = ReportContentPages.LIDs;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportScourcer)))
            {
                pageToShow = ReportContentPages.Scourcer;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportConfiguration)))
            {
                pageToShow = ReportContentPages.Configuration;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportDataset)))
            {
                pageToShow = ReportContentPages.Dataset;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportAdaption)))
            {
                pageToShow = ReportContentPages.Adaption;
            }

            // Example: with SORT, Event and EOL all selected and permitted, EOL is set first,
            // replaced by SORT here, and finally replaced by Event further down.
            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportSORT)))
            {
                pageToShow = ReportContentPages.SORT;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportStopTimes)))
            {
                pageToShow = ReportContentPages.Stoptimes;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportRuntime)))
            {
                pageToShow = ReportContentPages.Runtime;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportKeyData)))
            {
                pageToShow = ReportContentPages.Keydata;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportHistoryTrace)))
            {
                pageToShow = ReportContentPages.History;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportIdentification)))
            {
                pageToShow = ReportContentPages.Ident;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportServiceReport)))
            {
                pageToShow = ReportContentPages.ServiceReport;
            }

            // Service passing this check overrides every page checked above it, but Event and
            // Overview below still take precedence.
            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportServiceData)))
            {
                pageToShow = ReportContentPages.Service;
            }

            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportEventMemory)))
            {
                pageToShow = ReportContentPages.Event;
            }

            // Overview is checked last, so whenever it is selected and permitted it becomes the
            // start page regardless of the other settings.
            if ((VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview) && (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ReportOverview)))
            {
                pageToShow = ReportContentPages.Overview;
            }

            // Every value this method can return has its own case in CreatePage's switch, so a top
            // frame is always written for it.
            return pageToShow;
        }
    }
}
