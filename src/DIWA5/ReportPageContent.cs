/*
 * Writes the navigation page of an HTML report: a complete HTML document with a title, a style
 * block, a banner and a list of links to the other report pages. The constructor fixes the target
 * file inside the report folder and the UTF-8 encoding. CreatePage then streams the markup out in
 * one pass. A link appears only when its page is both selected in the reporting settings and
 * allowed by the security manager, and its text is looked up in the resource manager. Errors are
 * logged and returned as an invalid ReportPageResult rather than thrown.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    using System;
    using System.IO;
    using System.Resources;
    using System.Text;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Security;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.ReportingFramework;

    internal class ReportPageContent : ReportPage
    {
        /// <summary>
        /// Full path of the navigation file, set once in the constructor and rewritten on every
        /// CreatePage call because the stream opens with FileMode.Create.
        /// </summary>
        private string FilenamePageContent = "";
        private string[] Fontlist = new string[] { "Verdana", "Arial" };
        /// <summary>
        /// Encoding handed to the StreamWriter; UTF8 is set in the constructor, so localized link
        /// texts can hold any Unicode character.
        /// </summary>
        private Encoding HtmlWriterCoding;
        /// <summary>
        /// Report folder, used both to build the output path and to probe for the event memory
        /// error page.
        /// </summary>
        private string PathHTMLReport = "";

        public ReportPageContent(string path)
        {
            this.PathHTMLReport = path;
            this.HtmlWriterCoding = Encoding.UTF8;
            // The links written by CreatePage are bare file names, so they resolve relative to
            // this same folder.
            this.FilenamePageContent = Path.Combine(this.PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }

        /// <summary>
        /// Returns a valid result only after the whole document has been written and flushed. Any
        /// exception on the way, from file access or a resource lookup, is caught and reported in
        /// the result as PageIOError with its message.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                // FileMode.Create truncates an existing file, so each call writes the page from
                // scratch instead of appending.
                stream = new FileStream(this.FilenamePageContent, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(stream, this.HtmlWriterCoding);
                writer.BaseStream.Seek(0L, SeekOrigin.End);
                writer.WriteLine(HTMLWriter.TagHtml());
                writer.WriteLine(HTMLWriter.TagHead());
                writer.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));
                writer.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                writer.WriteLine(HTMLWriter.TagHeadEnd());
                writer.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 10));
                writer.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);
                writer.WriteLine("<hr color='#2D4275'><br>");
                // Navigation list: an empty leading item, then one item per enabled page in a
                // fixed order. Each item has a fixed id from nav_ID001 to nav_ID015, which its
                // onclick passes to SetNavigationID.
                writer.WriteLine("<div id='ReportNavigation' >");
                writer.WriteLine("<ul class='top-level'>");
                writer.WriteLine("<li  class='emptyReportNavigation ' ></li>");
                // Every block below uses the same gate: the page must be selected in SelectedPages
                // and AccessReportingService must allow it. If either is false, no item is
                // written, but later items keep their numbers, so gaps appear; without Service
                // Data, for example, the ids run nav_ID001, nav_ID003.
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Overview))
                {
                    string str = rm.GetString("Content_OV");
                    // Only the overview item starts with the activeReportNavigation class; all
                    // others use ReportNavigation.
                    writer.WriteLine("<li Id='nav_ID001' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageOverview + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" + str + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_ServiceData))
                {
                    string str2 = rm.GetString("Content_SD");
                    writer.WriteLine("<li Id='nav_ID002' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID002&quot;)' >" + str2 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Service_Report))
                {
                    string str3 = rm.GetString("Content_SR");
                    writer.WriteLine("<li Id='nav_ID003' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceReport + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID003&quot;)' >" + str3 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Identification))
                {
                    string str4 = rm.GetString("Content_Ident");
                    writer.WriteLine("<li Id='nav_ID004' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageIdentification + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" + str4 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_EventMemory))
                {
                    string str5 = rm.GetString("Content_EM");
                    // The event memory link depends on the start page setting. LongDescription
                    // always links the general page; any other setting prefers the first error
                    // page when that file exists.
                    if (Settings.Instance.AllSettings.ReportingSets.EMstartPage == EventMemoryStartpage.LongDescription)
                    {
                        writer.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + str5 + "</a></li>");
                    }
                    else
                    {
                        // Looks in the report folder for the error page with the 1_ prefix. That
                        // page must already be on disk before CreatePage runs for the link to
                        // point at it; otherwise the link falls back to the general page.
                        string path = Path.Combine(this.PathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError);
                        if (File.Exists(path))
                        {
                            writer.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='1_" + ResourceReportFilenames.FilenamePageEventMemoryError + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + str5 + "</a></li>");
                        }
                        else
                        {
                            // Fallback when no numbered error page exists, giving the same link as
                            // the LongDescription case.
                            writer.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + str5 + "</a></li>");
                        }
                    }
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.History && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_HistoryTrace))
                {
                    string str6 = rm.GetString("Content_History");
                    writer.WriteLine("<li Id='nav_ID006' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageHistoryTrace + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID006&quot;)' >" + str6 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_KeyData))
                {
                    string str7 = rm.GetString("Content_Indice");
                    writer.WriteLine("<li Id='nav_ID007' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageKeyData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID007&quot;)' >" + str7 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Runtime))
                {
                    string str8 = rm.GetString("Content_Runtime");
                    writer.WriteLine("<li Id='nav_ID008' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageRuntimeData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID008&quot;)' >" + str8 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_StopTimes))
                {
                    string str9 = rm.GetString("Content_Stop");
                    writer.WriteLine("<li Id='nav_ID009' class='ReportNavigation'><a href='" + ResourceReportFilenames.FilenamePageStop + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID009&quot;)' >" + str9 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Adaption))
                {
                    string str10 = rm.GetString("Content_Adapt");
                    writer.WriteLine("<li Id='nav_ID010' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageAdaption + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID010&quot;)' >" + str10 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Dataset))
                {
                    string str11 = rm.GetString("Content_DS");
                    writer.WriteLine("<li Id='nav_ID011' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageDataSet + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID011&quot;)' >" + str11 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Configuration))
                {
                    string str12 = rm.GetString("Content_IO");
                    writer.WriteLine("<li Id='nav_ID012' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageConfiguration + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID012&quot;)' >" + str12 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_Scourcer))
                {
                    string str13 = rm.GetString("Content_CAN");
                    writer.WriteLine("<li Id='nav_ID013' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageScourcer + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID013&quot;)' >" + str13 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_LocalIdentifikators))
                {
                    string str14 = rm.GetString("Content_LID");
                    writer.WriteLine("<li Id='nav_ID014' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageLID0B + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID014&quot;)' >" + str14 + "</a></li>");
                }
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL && objSecurityManager.AccessReportingService(ALADINReportingService.ReportPages_EndOfLine))
                {
                    string str15 = rm.GetString("Content_EOL");
                    writer.WriteLine("<li Id='nav_ID015' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEOL + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID015&quot;)' >" + str15 + "</a></li>");
                }
                writer.WriteLine("</ul>");
                writer.WriteLine("</div>");
                writer.WriteLine(HTMLWriter.TagBodyEnd());
                // Flush pushes the writer's buffered text into the stream. The finally block
                // closes only the stream, so without this call the end of the page could be lost.
                writer.Flush();
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception exception)
            {
                // Logs the exception and builds a failure result; the partly written file stays on
                // disk.
                objLogger.Log(exception);
                ReportPageResult result2 = new ReportPageResult();
                result2.PageState = ReportPageState.PageIOError;
                result2.Message = exception.Message.ToString();
                result2.ResultIsValid = false;
                return result2;
            }
            finally
            {
                // Runs on both success and failure; stream is still null if the FileStream
                // constructor threw, hence the check.
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
    }
}
