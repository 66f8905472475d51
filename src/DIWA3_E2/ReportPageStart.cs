/*
 * Writes the report's start file, an HTML frameset with a content frame and a navigation frame.
 * The constructor fixes the output path and UTF-8 encoding, and chooses the navigation page once
 * through GetFirstPageToShow, based on the selected report pages and access checks. CreatePage
 * uses that choice, while CreatePageForBDSView ignores it and always opens the key data page. Both
 * methods overwrite the file, return either success or PageIOError with the exception message, and
 * close the stream in every case.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.ReportingFramework.Properties;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    public class ReportPageStart : ReportPage
    {
        /// <summary>
        /// The encoding, file path and start page are set in the constructor and only read
        /// afterwards.
        /// </summary>
        private Encoding HtmlWriterCoding;
        private string FilenamePageStart = "";
        private string PathHTMLReport = "";
        /// <summary>
        /// ServiceData is the fallback when no selected and permitted page is found.
        /// </summary>
        private ReportContentPages Startpage = ReportContentPages.ServiceData;

        public ReportPageStart(string path)
        {
            PathHTMLReport = path;
            // Settings and access rights are read here, once; changes made after construction do
            // not alter the generated start file.
            Startpage = GetFirstPageToShow();
            HtmlWriterCoding = Encoding.UTF8;
            FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }

        /// <summary>
        /// The start file's navigation frame opens on the page chosen at construction.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                // FileMode.Create creates the file or truncates an existing one, so each call
                // replaces the previous start file.
                stream = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(stream, HtmlWriterCoding);
                // On the freshly truncated stream this seek leaves the position at 0.
                writer.BaseStream.Seek(0L, SeekOrigin.End);
                writer.WriteLine(HTMLWriter.Doctype());
                writer.WriteLine(HTMLWriter.TagHtml());
                writer.WriteLine(HTMLWriter.TagHead());
                writer.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                writer.WriteLine(HTMLWriter.TagHeadEnd());
                // The content frame is added first and the navigation frame second, inside a
                // frameset whose first argument is 240.
                writer.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));
                writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target.Content));
                // This maps the chosen enum value to a page file. Some names differ: E200Parameter
                // maps to the configuration page, ProcessHL to the service report, History to the
                // history trace and EventMemory to the general event memory page. A value with no
                // case here writes only the content frame.
                switch (Startpage)
                {
                    case ReportContentPages.Overview:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target.Navigation));
                        break;

                    case ReportContentPages.Adaption:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageAdaption, Target.Navigation));
                        break;

                    case ReportContentPages.E200Parameter:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageConfiguration, Target.Navigation));
                        break;

                    case ReportContentPages.Dataset:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDataSet, Target.Navigation));
                        break;

                    case ReportContentPages.Downloads:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDownloads, Target.Navigation));
                        break;

                    case ReportContentPages.EventMemory:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target.Navigation));
                        break;

                    case ReportContentPages.History:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageHistoryTrace, Target.Navigation));
                        break;

                    case ReportContentPages.Ident:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification, Target.Navigation));
                        break;

                    case ReportContentPages.Keydata:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageKeyData, Target.Navigation));
                        break;

                    case ReportContentPages.Runtime:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageRuntimeData, Target.Navigation));
                        break;

                    case ReportContentPages.Scourcer:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageScourcer, Target.Navigation));
                        break;

                    case ReportContentPages.ServiceData:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceData, Target.Navigation));
                        break;

                    case ReportContentPages.ProcessHL:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceReport, Target.Navigation));
                        break;

                    case ReportContentPages.SORT:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageSORT, Target.Navigation));
                        break;

                    case ReportContentPages.Stop:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageStop, Target.Navigation));
                        break;

                    case ReportContentPages.LID0B:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageLID0B, Target.Navigation));
                        break;

                    case ReportContentPages.EoLTest:
                        writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEOL, Target.Navigation));
                        break;
                }
                // The frameset is closed with a literal tag rather than through HTMLWriter.
                writer.WriteLine("</frameset>");
                writer.WriteLine(HTMLWriter.TagHtmlEnde());
                // The flush pushes buffered text into the stream, because the finally block closes
                // only the stream and never the writer.
                writer.Flush();
                return new ReportPageResult
                {
                    ResultIsValid = true
                };
            }
            catch (Exception exc)
            {
                // This catch logs the exception and returns PageIOError with the exception
                // message.
                objLogger.Log(exc);
                return new ReportPageResult
                {
                    PageState = ReportPageState.PageIOError,
                    Message = exc.Message.ToString(),
                    ResultIsValid = false
                };
            }
            finally
            {
                // The stream is still null if opening the file threw, so there is nothing to
                // close.
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Same layout as CreatePage, but the navigation frame always shows the key data page,
        /// whatever Startpage holds.
        /// </summary>
        public ReportPageResult CreatePageForBDSView()
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                stream = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(stream, HtmlWriterCoding);
                writer.BaseStream.Seek(0L, SeekOrigin.End);
                writer.WriteLine(HTMLWriter.Doctype());
                writer.WriteLine(HTMLWriter.TagHtml());
                writer.WriteLine(HTMLWriter.TagHead());
                writer.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                writer.WriteLine(HTMLWriter.TagHeadEnd());
                // The first frameset argument is 200 here, against 240 in CreatePage.
                writer.WriteLine(HTMLWriter.TagFrameset(200, 0, "ReportingFrameSet"));
                writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target.Content));
                writer.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageKeyData, Target.Navigation));
                writer.WriteLine("</frameset>");
                writer.WriteLine(HTMLWriter.TagHtmlEnde());
                writer.Flush();
                return new ReportPageResult
                {
                    ResultIsValid = true
                };
            }
            catch (Exception exc)
            {
                objLogger.Log(exc);
                return new ReportPageResult
                {
                    PageState = ReportPageState.PageIOError,
                    Message = exc.Message.ToString(),
                    ResultIsValid = false
                };
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Each check that passes overwrites the previous choice, so the last passing check wins.
        /// The priority runs from Overview (highest) through EventMemory, Ident, History, Keydata,
        /// Runtime and Adaption down to SORT. For example, if both SORT and Keydata are selected
        /// and permitted, the result is Keydata.
        /// </summary>
        private ReportContentPages GetFirstPageToShow()
        {
            var startpage = ReportContentPages.ServiceData;
            // A page counts only when it is selected in the reporting settings and the security
            // manager grants access to the matching service.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.SORT))
            {
                startpage = ReportContentPages.SORT;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Adaption))
            {
                startpage = ReportContentPages.Adaption;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Runtime))
            {
                startpage = ReportContentPages.Runtime;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Keydata))
            {
                startpage = ReportContentPages.Keydata;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.History))
            {
                startpage = ReportContentPages.History;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Ident))
            {
                startpage = ReportContentPages.Ident;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Event))
            {
                startpage = ReportContentPages.EventMemory;
            }
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Overview))
            {
                startpage = ReportContentPages.Overview;
            }
            // ServiceData is returned if no page passed both checks.
            return startpage;
        }
    }
}
