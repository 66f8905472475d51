/*
 * Writes the report's navigation page as one HTML file in the report folder: a head with title and
 * shared CSS, a banner, a rule, and a list of links to the other report pages. A page gets a link
 * only when it is selected in the reporting settings and the security manager grants its reporting
 * service, checked in that order. Links keep a fixed sequence and fixed ids. The event memory link
 * can depend on whether another page's file already exists in the folder. Failures are logged and
 * returned in the ReportPageResult rather than thrown.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Resources;
    using System.Text;
    using VALLAREX.BasicApplicationLayer.Defines;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Security;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.DiagnosticLayer.Defines;


    /// <summary>
    /// Class for creating the HTML report page. 
    /// </summary>
    internal class ReportPageContent : ReportPage
    {
        /// <summary>
        /// Full path of the navigation file, built once in the constructor; CreatePage replaces any
        /// file already at this path.
        /// </summary>
        private string FilenamePageContent = "";
        /// <summary>
        /// Report folder; also searched for the numbered event memory error page when that link's
        /// target is chosen.
        /// </summary>
        private string PathHTMLReport = "";
        private string[] Fontlist = new string[] { "Verdana", "Arial" };
        /// <summary>
        /// Set to UTF8 in the constructor, so the StreamWriter writes UTF-8 text to the new file.
        /// </summary>
        private System.Text.Encoding HtmlWriterCoding;

        /// <summary>
        /// Only stores the folder, encoding and file path; nothing touches the disk until
        /// CreatePage is called.
        /// </summary>
        public ReportPageContent(string path)
        {
            this.PathHTMLReport = path;
            this.HtmlWriterCoding = System.Text.Encoding.UTF8;
            this.FilenamePageContent = Path.Combine(this.PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }

        /// <summary>
        /// Builds the page top to bottom in one pass and returns a result marked valid, or, on any
        /// exception, one marked invalid with PageIOError and the exception message. rm,
        /// objSecurityManager and objLogger are not declared in this class and come from the
        /// ReportPage base.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            try
            {
                // FileMode.Create truncates an existing file, so a failure part-way leaves a
                // partial navigation file; the nested usings still close the writer and the
                // stream.
                using (FileStream fsHtmlFile = new FileStream(FilenamePageContent, FileMode.Create, FileAccess.Write))
                using (StreamWriter swHtmlFile = new StreamWriter(fsHtmlFile, HtmlWriterCoding))
                {
                    swHtmlFile.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                    //write html start tag
                    swHtmlFile.WriteLine(HTMLWriter.TagHtml());

                    //write html header tag
                    swHtmlFile.WriteLine(HTMLWriter.TagHead());
                    // The title is fixed text, not read from the resource manager, so unlike the
                    // link labels it does not change with the resources.
                    swHtmlFile.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));

                    //write CSS functionsheet in html

                    swHtmlFile.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                    //write html header end tag
                    swHtmlFile.WriteLine(HTMLWriter.TagHeadEnd());

                    //write html body tag
                    swHtmlFile.WriteLine(HTMLWriter.TagBody(Color.White, 10));

                    //write pagelogo in html
                    swHtmlFile.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);

                    //Create horizontal line
                    swHtmlFile.WriteLine("<hr color='#2D4275'><br>");

                    //build report navigation
                    swHtmlFile.WriteLine("<div id='ReportNavigation' >");
                    // The list's class names and the item ids are what the styles and
                    // SetNavigationID work with; each id below belongs to one page and is unique
                    // in the list.
                    swHtmlFile.WriteLine("<ul class='top-level'>");
                    // This empty item is written before any page link whatever the settings, so
                    // the list has at least one entry even when every page is hidden or denied.
                    swHtmlFile.WriteLine("<li  class='emptyReportNavigation ' ></li>");

                    // Every block follows this pattern: settings flag first, then the security
                    // check, and only when both pass is the label fetched and the item written.
                    // Ids are tied to the page, not its position, so hidden pages leave gaps: with
                    // Service off, nav_ID001 is followed by nav_ID003.
                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Overview))
                        {
                            // Labels are fetched by resource key, so the link text follows the
                            // resources while the href and id stay fixed.
                            string strNavOverview = this.rm.GetString("Content_OV");
                            // Only the Overview entry carries the active class. If Overview is
                            // hidden, no entry starts highlighted until the user clicks one. Links
                            // open in the frame named RECHTS, and the item's own id is passed to
                            // SetNavigationID through &quot; entities, because the onclick
                            // attribute is already single-quoted.
                            swHtmlFile.WriteLine("<li Id='nav_ID001' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageOverview + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" + strNavOverview + "</a></li>");
                        }
                    }

                    // This and every later item starts with the plain ReportNavigation class; only
                    // Overview starts highlighted.
                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_ServiceData))
                        {
                            string strNavService = this.rm.GetString("Content_SD");
                            swHtmlFile.WriteLine("<li Id='nav_ID002' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID002&quot;)' >" + strNavService + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_ServiceReport))
                        {
                            string strNavServiceReport = this.rm.GetString("Content_SR");
                            swHtmlFile.WriteLine("<li Id='nav_ID003' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceReport + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID003&quot;)' >" + strNavServiceReport + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Identification))
                        {
                            string strNavIdent = this.rm.GetString("Content_Ident");
                            swHtmlFile.WriteLine("<li Id='nav_ID004' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageIdentification + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" + strNavIdent + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_EventMemory))
                        {
                            string strNavEMem = this.rm.GetString("Content_EM");

                            // With the General start page the link always goes to the general
                            // event memory page; any other setting prefers the first numbered
                            // error page.
                            if (Settings.Instance.AllSettings.ReportingSets.EMstartPage == EventMemoryStartpage.General)
                            {
                                swHtmlFile.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + strNavEMem + "</a></li>");
                            }
                            else
                            {
                                // The error page name carries a 1_ prefix. Its existence is
                                // checked on disk at the moment this page is written, so the event
                                // memory pages must be generated first for the link to reach that
                                // file.
                                string strPath = System.IO.Path.Combine(this.PathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError);
                                if (System.IO.File.Exists(strPath))
                                {
                                    // The href uses the same 1_ name without the folder, since the
                                    // link is relative to the navigation page, which sits in that
                                    // same folder.
                                    swHtmlFile.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='1_" + ResourceReportFilenames.FilenamePageEventMemoryError + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + strNavEMem + "</a></li>");
                                }
                                else
                                {
                                    // Fallback when the numbered error file is absent, so the link
                                    // goes to the general page instead of the missing error page.
                                    swHtmlFile.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + strNavEMem + "</a></li>");
                                }
                            }
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.History)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_HistoryTrace))
                        {
                            string strNavHistory = rm.GetString("Content_History");
                            swHtmlFile.WriteLine("<li Id='nav_ID006' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageHistoryTrace + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID006&quot;)' >" + strNavHistory + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Keydata))
                        {
                            string strNavKeyData = this.rm.GetString("Content_Indice");
                            swHtmlFile.WriteLine("<li Id='nav_ID007' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageKeyData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID007&quot;)' >" + strNavKeyData + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Runtime))
                        {
                            string strNavRuntime = this.rm.GetString("Content_Runtime");
                            swHtmlFile.WriteLine("<li Id='nav_ID008' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageRuntimeData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID008&quot;)' >" + strNavRuntime + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Stop))
                        {
                            string strNavStop = this.rm.GetString("Content_Stop");
                            swHtmlFile.WriteLine("<li Id='nav_ID009' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageStop + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID009&quot;)' >" + strNavStop + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Adaption))
                        {
                            string strNavAdapt = rm.GetString("Content_Adapt");
                            swHtmlFile.WriteLine("<li Id='nav_ID010' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageAdaption + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID010&quot;)' >" + strNavAdapt + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_DataSetInformation))
                        {
                            string strNavDataSet = this.rm.GetString("Content_DS");
                            swHtmlFile.WriteLine("<li Id='nav_ID011' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageDataSet + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID011&quot;)' >" + strNavDataSet + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_InputOutputData))
                        {
                            string strNavConfiguration = this.rm.GetString("Content_IO");
                            swHtmlFile.WriteLine("<li Id='nav_ID012' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageConfiguration + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID012&quot;)' >" + strNavConfiguration + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_Scourcer))
                        {
                            string strNavScourcer = this.rm.GetString("Content_CAN");
                            swHtmlFile.WriteLine("<li Id='nav_ID013' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageScourcer + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID013&quot;)' >" + strNavScourcer + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_LightInformationData))
                        {
                            string strNavLID = this.rm.GetString("Content_LID");
                            // The LID entry links to the FilenamePageLID0B page.
                            swHtmlFile.WriteLine("<li Id='nav_ID014' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageLID0B + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID014&quot;)' >" + strNavLID + "</a></li>");
                        }
                    }

                    if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL)
                    {
                        if (objSecurityManager.AccessReportingService(ALADINReportingService.ECUFile_KWP_DIWA3_E300_Page_EOL))
                        {
                            string strNavEOL = this.rm.GetString("Content_EOL");
                            swHtmlFile.WriteLine("<li Id='nav_ID015' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEOL + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID015&quot;)' >" + strNavEOL + "</a></li>");
                        }
                    }

                    // The closing tags are written in every case, so the list is well formed
                    // whichever items were emitted.
                    swHtmlFile.WriteLine("</ul>");
                    swHtmlFile.WriteLine("</div>");

                    //write html end body tag
                    swHtmlFile.WriteLine(HTMLWriter.TagBodyEnd());

                    // Pushes buffered text to the file before the using blocks dispose the writer
                    // and then the stream.
                    swHtmlFile.Flush();
                }

                // Reached only after the file is closed; on success PageState is left at its
                // default.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions from file creation, settings access, security checks or resource
                // lookup all land here and are logged before the result is built.
                objLogger.Log(ex);

                ReportPageResult result = new ReportPageResult();

                // PageIOError is set for every failure, including ones not caused by file I/O.
                result.PageState = ReportPageState.PageIOError;
                // Only the message goes back to the caller; the full exception goes to the log.
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;

                return result;
            }
        }

    }

}
