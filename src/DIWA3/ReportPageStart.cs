/*
 * Writes the report's start HTML file, a frameset with two frames. The first frame loads the
 * content page; the second loads whichever report page GetFirstPageToShow picks from the report
 * settings and the security manager's access checks. The constructor makes that pick once and
 * fixes the target file name, so CreatePage only writes the file and reports success or an IO
 * error through a ReportPageResult.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Objekt vom Typ ReportPageStart zur Erstellung der Startseite
    /// </summary>
    public class ReportPageStart : ReportPage
    {
        #region "Attributes & Properties"
        /// <summary>
        /// Der verwendeten Zeichensatz für den HTML-Writer
        /// </summary>
        private Encoding HtmlWriterCoding;
        /// <summary>
        /// Filename der Startseite (links)
        /// </summary>
        private string FilenamePageStart = "";
        /// <summary>
        /// Pfad zum Verzeichnis in dem der Bericht erstellt werden soll
        /// </summary>
        private string PathHTMLReport = "";
        /// <summary>
        /// Erste anzuzeigende Seite
        /// </summary>
        private ReportContentPages Startpage = ReportContentPages.Service;
        #endregion

        #region "Initialisierung"
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ReportPageStart(string path)
        {
            //======================================Path==================================
            PathHTMLReport = path;
            // The first page is chosen here, at construction time, so settings or access rights
            // that change later do not affect a page written by this instance.
            Startpage = GetFirstPageToShow();
            // Encoding.UTF8 carries a byte-order mark, which the StreamWriter writes at the start
            // of the new file.
            HtmlWriterCoding = Encoding.UTF8;

            // The start file lies directly in the report directory, unlike the SORT images, which
            // go into a subfolder.
            FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }
        #endregion

        #region "Seite erstellen"
        /// <summary>
        /// Erstellt die Seite mit den Seitenrahmen
        /// </summary>
        public ReportPageResult CreatePage()
        {
            // Both are declared outside the try so that the finally block can close the stream on
            // the success path and the error path alike.
            FileStream fs = null;
            StreamWriter hWriter = null;
            try
            {
                // FileMode.Create creates the file or truncates an existing one, so every call
                // rewrites the start page from scratch.
                fs = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
                hWriter = new StreamWriter(fs, HtmlWriterCoding);
                hWriter.BaseStream.Seek(0, SeekOrigin.End);

                // The writes follow document order: doctype, html, head with title, then the
                // frameset. The closing tags come last, after the second frame.
                hWriter.WriteLine(HTMLWriter.Doctype());
                hWriter.WriteLine(HTMLWriter.TagHtml());

                hWriter.WriteLine(HTMLWriter.TagHead());
                hWriter.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                hWriter.WriteLine(HTMLWriter.TagHeadEnd());

                // Schreibe Frameset --> Seite in 2 Teilen
                hWriter.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));
                // The content page is always the first frame, whatever page is chosen for the
                // second.
                hWriter.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target._top));

                // Schreibe 1. Seite in zweiten Seitenteil
                switch (Startpage)
                {
                    // Every value GetFirstPageToShow can return has a case here, so the second
                    // frame is always written for it. A value with no case would leave the
                    // frameset with only the content frame.
                    case ReportContentPages.Overview:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target._self));
                        break;
                    case ReportContentPages.Adaption:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageAdaption, Target._self));
                        break;
                    case ReportContentPages.Configuration:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageConfiguration, Target._self));
                        break;
                    case ReportContentPages.Dataset:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageDataSet, Target._self));
                        break;
                    case ReportContentPages.Downloads:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageDownloads, Target._self));
                        break;
                    case ReportContentPages.Event:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target._self));
                        break;
                    case ReportContentPages.History:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageHistoryTrace, Target._self));
                        break;
                    case ReportContentPages.Ident:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageIdentification, Target._self));
                        break;
                    case ReportContentPages.Keydata:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageKeyData, Target._self));
                        break;
                    case ReportContentPages.Runtime:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageRuntimeData, Target._self));
                        break;
                    case ReportContentPages.Scourcer:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageScourcer, Target._self));
                        break;
                    case ReportContentPages.Service:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageServiceData, Target._self));
                        break;
                    case ReportContentPages.ServiceReport:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageServiceReport, Target._self));
                        break;
                    case ReportContentPages.SORT:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageSORT, Target._self));
                        break;
                    case ReportContentPages.Stoptimes:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageStop, Target._self));
                        break;
                    case ReportContentPages.LIDs:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageLID0B, Target._self));
                        break;
                    case ReportContentPages.EOL:
                        hWriter.WriteLine(HTMLWriter.TagFrame(ReportingFramework.ResourceReportFilenames.FilenamePageEOL, Target._self));
                        break;

                }
                // The frameset is closed with a literal tag, while the other tags come from
                // HTMLWriter.
                hWriter.WriteLine("</frameset>");
                hWriter.WriteLine(HTMLWriter.TagHtmlEnde());

                // The finally block closes only the FileStream, not the StreamWriter, so text
                // still buffered in the writer would be lost without this explicit flush.
                hWriter.Flush();

                // Success is signalled only by ResultIsValid; PageState and Message are set only
                // on the error path.
                ReportPageResult ReportingResult = new ReportPageResult();
                ReportingResult.ResultIsValid = true;
                return ReportingResult;
            }
            catch (Exception exce)
            {
                // Any failure while opening or writing is logged and turned into a PageIOError
                // result instead of being rethrown. A partly written start file may remain on
                // disk.
                objLogger.Log(exce);
                ReportPageResult ReportingResult = new ReportPageResult();
                ReportingResult.PageState = ReportPageState.PageIOError;
                ReportingResult.Message = exce.Message.ToString();
                ReportingResult.ResultIsValid = false;
                return ReportingResult;
            }
            finally
            {
                if (fs != null)
                    fs.Close();

            }
        }

        /// <summary>
        /// Gibt die erste zur Anzeige freigegebene Seite
        /// </summary>
        private ReportContentPages GetFirstPageToShow()
        {
            // Service is the fallback when no page is both selected and permitted. It is returned
            // even if the Service page itself is neither selected nor allowed.
            ReportContentPages FirstPageToShow = ReportContentPages.Service;


            // Each check needs the page enabled in the settings and access granted by the security
            // manager. Because of the short-circuit &&, the access check runs only for enabled
            // pages. The checks are not exclusive, so a later match overwrites an earlier one, and
            // the last passing check in this list wins.
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowZFEOLData) == true)
                FirstPageToShow = ReportContentPages.EOL;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowLIDs0B) == true)
                FirstPageToShow = ReportContentPages.LIDs;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowScourcer) == true)
                FirstPageToShow = ReportContentPages.Scourcer;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowConfiguration) == true)
                FirstPageToShow = ReportContentPages.Configuration;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowDataset) == true)
                FirstPageToShow = ReportContentPages.Dataset;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowAdaption) == true)
                FirstPageToShow = ReportContentPages.Adaption;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowSORT) == true)
                FirstPageToShow = ReportContentPages.SORT;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowServiceStops) == true)
                FirstPageToShow = ReportContentPages.Stoptimes;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowServiceRuntime) == true)
                FirstPageToShow = ReportContentPages.Runtime;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowServiceKeydata) == true)
                FirstPageToShow = ReportContentPages.Keydata;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.History == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowHistory) == true)
                FirstPageToShow = ReportContentPages.History;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowIdentification) == true)
                FirstPageToShow = ReportContentPages.Ident;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowServiceCheck) == true)
                FirstPageToShow = ReportContentPages.ServiceReport;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowServicedata) == true)
                FirstPageToShow = ReportContentPages.Service;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowEvents) == true)
                FirstPageToShow = ReportContentPages.Event;
            // Overview is checked last and therefore has the highest priority. Example: with SORT
            // and Event both enabled and allowed, SORT is set first, then Event replaces it. If
            // Overview also passes, Overview is returned.
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview == true && objSecurityManager.AccessReportingService(ALADINReportingService.ShowReportOverview) == true)
                FirstPageToShow = ReportContentPages.Overview;

            // The result is a single page; if the settings allow only one page, that page is the
            // one returned, provided its access check passes.
            return FirstPageToShow;

        }
        #endregion
    }
}
