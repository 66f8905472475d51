/*
 * Writes the report's entry page: a frameset whose first frame loads the content page and whose
 * second frame loads a start page. GetFirstPageToShow picks the start page once, in the
 * constructor. It takes the pages selected in the settings that the security manager also grants.
 * CreatePage maps that choice to a page filename and writes the file as UTF-8. It returns success,
 * or a PageIOError carrying the exception message.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;

namespace VALLAREX.ReportingFramework.Pages
{
    /// <summary>
    /// Derives from the DIWA3 ReportPage, from which objLogger and objSecurityManager come.
    /// </summary>
    public class ReportPageStart : DIWA3.ReportPage
    {
        string FilenamePageStart = "";
        string PathHTMLReport = "";
        /// <summary>
        /// Service is the fallback start page; the constructor overwrites it with the result of
        /// GetFirstPageToShow.
        /// </summary>
        ReportContentPages Startpage = ReportContentPages.Service;
        System.Text.Encoding HtmlWriterCoding;

        /// <summary>
        /// Stores the report folder, fixes the start page and the encoding, and builds the full
        /// entry-page path; nothing is written until CreatePage is called.
        /// </summary>
        public ReportPageStart(string path)
        {
            PathHTMLReport = path;
            // Evaluated once here, so settings or access rights changed after construction don't
            // change what CreatePage writes. objSecurityManager must already be usable, since the
            // base constructor has run before this body.
            Startpage = GetFirstPageToShow();
            HtmlWriterCoding = System.Text.Encoding.UTF8;

            // The frames reference pages by bare file name, so they resolve relative to this file
            // in the report folder.
            FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }

        public ReportPageResult CreatePage()
        {
            FileStream filef = null;
            StreamWriter filestream = null;
            try
            {

                // FileMode.Create truncates an existing file, so the Seek to the end leaves the
                // stream at position 0 and the page is written from scratch.
                filef = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
                filestream = new StreamWriter(filef, HtmlWriterCoding);
                filestream.BaseStream.Seek(0, SeekOrigin.End);
                // The preamble (doctype, html, head with title, head end) must come before the
                // frameset.
                filestream.WriteLine(HTMLWriter.Doctype());
                filestream.WriteLine(HTMLWriter.TagHtml()); // <html>
                filestream.WriteLine(HTMLWriter.TagHead()); // <head>
                filestream.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                filestream.WriteLine(HTMLWriter.TagHeadEnd()); // </head>

                // The content frame is always written with Target._blank. The second frame,
                // written by the switch, gets the start page with Target._self.
                filestream.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));
                filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target._blank));
                // Maps each start-page choice to its file; the default branch writes no second
                // frame, leaving only the content frame inside the frameset.
                switch (Startpage)
                {
                    case ReportContentPages.Adaption:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageAdaption, Target._self));
                            break;
                        }
                    case ReportContentPages.Configuration:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageConfiguration, Target._self));
                            break;
                        }
                    case ReportContentPages.Dataset:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDataSet, Target._self));
                            break;
                        }
                    case ReportContentPages.Downloads:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDownloads, Target._self));
                            break;
                        }
                    case ReportContentPages.Event:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target._self));
                            break;
                        }
                    case ReportContentPages.History:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageHistoryTrace, Target._self));
                            break;
                        }
                    case ReportContentPages.Ident:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification, Target._self));
                            break;
                        }
                    case ReportContentPages.Keydata:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageKeyData, Target._self));
                            break;
                        }
                    case ReportContentPages.Runtime:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageRuntimeData, Target._self));
                            break;
                        }
                    case ReportContentPages.Scourcer:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageScourcer, Target._self));
                            break;
                        }
                    case ReportContentPages.Service:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceData, Target._self));
                            break;
                        }
                    case ReportContentPages.ServiceReport:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenameImagehlServiceReport, Target._self));
                            break;
                        }
                    case ReportContentPages.SORT:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageSORT, Target._self));
                            break;
                        }
                    case ReportContentPages.Stop:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageStop, Target._self));
                            break;
                        }
                    case ReportContentPages.LIDs:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageLID0B, Target._self));
                            break;
                        }
                    case ReportContentPages.EOL:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEOL, Target._self));
                            break;
                        }
                    case ReportContentPages.Overview:
                        {
                            filestream.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target._self));
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                
                // Closes the frameset opened by TagFrameset; it must come before the closing html
                // tag.
                filestream.WriteLine("</frameset>");

                filestream.WriteLine(HTMLWriter.TagHtmlEnde()); // </html>
                // Flushing is required here. The StreamWriter is never closed, and the finally
                // block closes only the FileStream, so text still buffered in the writer would
                // never reach the file.
                filestream.Flush();
                ReportPageResult res = new ReportPageResult();
                res.ResultIsValid = true;
                return res;
            }
            catch (Exception ex)
            {
                // Failures in opening or writing the file, such as a missing folder or a locked
                // file, end here as PageIOError with the exception message.
                objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.Message = ex.Message.ToString();
                res.ResultIsValid = false;
                return res;
            }
            finally
            {
                // Runs on both paths; filef is still null if the FileStream constructor itself
                // threw.
                if (filef != null) filef.Close();
            }
        }

        /// <summary>
        /// Every condition is tested in turn, and each match overwrites the previous one, so the
        /// last matching line wins. Overview has the highest priority, followed by Event, Service,
        /// ServiceReport and so on up the list, with EOL the lowest. A page counts only when it is
        /// selected in the settings and its reporting service is granted. With no match, Service is
        /// returned even if Service itself is not granted.
        /// </summary>
        private ReportContentPages GetFirstPageToShow()
        {
            ReportContentPages firstPageToShow = ReportContentPages.Service;
            // Example: with EOL, SORT and Event selected and all granted, EOL is set first, SORT
            // replaces it and Event replaces SORT. Because && short-circuits,
            // AccessReportingService is called only for pages that are selected.
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_EOL_ResultData)) firstPageToShow = ReportContentPages.EOL;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_LID_0B_Tap)) firstPageToShow = ReportContentPages.LIDs;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Scourcer)) firstPageToShow = ReportContentPages.Scourcer;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_ConfigurationData)) firstPageToShow = ReportContentPages.Configuration;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Dataset)) firstPageToShow = ReportContentPages.Dataset;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Adaption)) firstPageToShow = ReportContentPages.Adaption;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_SORT)) firstPageToShow = ReportContentPages.SORT;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Stop_Data)) firstPageToShow = ReportContentPages.Stop;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Runtime)) firstPageToShow = ReportContentPages.Runtime;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_KeyData)) firstPageToShow = ReportContentPages.Keydata;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.History && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_HistoryDS)) firstPageToShow = ReportContentPages.History;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Ident)) firstPageToShow = ReportContentPages.Ident;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_ServiceReport)) firstPageToShow = ReportContentPages.ServiceReport;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Service)) firstPageToShow = ReportContentPages.Service;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_EventMemory)) firstPageToShow = ReportContentPages.Event;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.Reporting_Overview)) firstPageToShow = ReportContentPages.Overview;
            return firstPageToShow;
        }
    }
}
