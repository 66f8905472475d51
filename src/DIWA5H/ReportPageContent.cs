/*
 * Writes the report's navigation page as a UTF-8 file in the report folder. The file holds the
 * head, the style sheet, a banner and a list of links to the other report pages. CreatePage adds a
 * link only when both the page's selected flag in the settings and the inherited security
 * manager's access check pass. Each link opens in the frame named RECHTS and calls SetNavigationID
 * with its own id. The event-memory link looks on disk for the first numbered error page, so that
 * page must already exist to be linked. Failures are logged and returned as a PageIOError result,
 * not thrown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Class of the HTMLReportPageContent of the report.
    /// </summary>
    ///
    /// <remarks>
    /// Class implements "ReportPage". Navigation-Bar from the document
    /// report of the VALLAREX Diagnosis Software.
    /// </remarks>
    internal class ReportPageContent : ReportPage
    {
        #region member
        /// <summary>
        /// Encoding handed to the StreamWriter in CreatePage; the constructor sets it to UTF-8.
        /// </summary>
        private Encoding HtmlWriterCoding;
        /// <summary>
        /// Full path of the navigation file, built once in the constructor from the report folder
        /// and the resource file name.
        /// </summary>
        private string FilenamePageContent = "";
        /// <summary>
        /// Report folder; CreatePage also uses it to look for the first event-memory error page.
        /// </summary>
        private string PathHTMLReport = "";
        private string[] Fontlist = new string[] { "Verdana", "Arial" };
        #endregion

        #region construction
        /// <summary>
        /// The path is the report output folder, and the navigation file is created directly inside
        /// it.
        /// </summary>
        public ReportPageContent(string path)
        {
            PathHTMLReport = path;
            HtmlWriterCoding = Encoding.UTF8;
            FilenamePageContent = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }
        #endregion

        #region interface
        /// <summary>
        /// method creates the HTML-report-page.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            // Declared outside the try block so that finally can close the stream whether writing
            // succeeded or threw.
            FileStream objFileStream = null;
            StreamWriter sWriter = null;

            try
            {
                // FileMode.Create truncates an existing file, so each call replaces the previous
                // navigation page rather than adding to it.
                objFileStream = new FileStream(FilenamePageContent, FileMode.Create, FileAccess.Write);
                sWriter = new StreamWriter(objFileStream, HtmlWriterCoding);
                sWriter.BaseStream.Seek(0, SeekOrigin.End);
                sWriter.WriteLine(HTMLWriter.TagHtml());

                // write BEGIN HEAD
                sWriter.WriteLine(HTMLWriter.TagHead());

                // write TITLE
                sWriter.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));

                // write BEGIN STYLE
                sWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                //write HEAD END
                sWriter.WriteLine(HTMLWriter.TagHeadEnd());

                //write BODY BEGIN
                sWriter.WriteLine(HTMLWriter.TagBody(Color.White, 10));

                // The banner markup comes from resources unchanged. It is followed by a rule and
                // the opening ReportNavigation div and top-level list, which are closed after the
                // last item.
                sWriter.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);
                sWriter.WriteLine("<hr color='#2D4275'><br>");
                sWriter.WriteLine("<div id='ReportNavigation' >");
                sWriter.WriteLine("<ul class='top-level'>");
                // An empty list item with its own class comes before all page links.
                sWriter.WriteLine("<li  class='emptyReportNavigation ' ></li>");

                // Each set contains sets of possibly reportingpages
                // checking the access right for each, so tht all allowed pages are seen by the user

                #region create navigation incl. security
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_Overview))
                {
                    // Overview is the only item written with class activeReportNavigation; every
                    // later item uses ReportNavigation. Ids run from nav_ID001 to nav_ID015 in the
                    // order written here, and each onclick passes its own id, where &quot; becomes
                    // a double quote inside the single-quoted attribute.
                    string navigationItem = rm.GetString("Content_OV");
                    sWriter.WriteLine("<li Id='nav_ID001' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageOverview + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" + navigationItem + "</a></li>");
                }

                // Each remaining block follows the same pattern: settings flag, then security
                // check, then a label looked up by key, then one list item. Because &&
                // short-circuits, the security check runs only for pages selected in the settings.
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_ServiceData))
                {
                    string navigationItem = rm.GetString("Content_SD");
                    sWriter.WriteLine("<li Id='nav_ID002' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID002&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_ServiceReport))
                {
                    string navigationItem = rm.GetString("Content_SR");
                    sWriter.WriteLine("<li Id='nav_ID003' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceReport + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID003&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_Identification))
                {
                    string navigationItem = rm.GetString("Content_Ident");
                    sWriter.WriteLine("<li Id='nav_ID004' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageIdentification + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_EventMemory))
                {
                    string navigationItem = rm.GetString("Content_EM");

                    // if Eventmemory "Only errors" is option selected
                    if (Settings.Instance.AllSettings.ReportingSets.EMstartPage == EventMemoryStartpage.OnlyErrors)
                    {
                        // With the OnlyErrors start page, the link always goes to the general
                        // event-memory page and no file check is made.
                        sWriter.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + navigationItem + "</a></li>");
                    }
                    else // EventMemory "All Errors" is option selected
                    {
                        // Otherwise the link prefers the first error page, whose name is the error
                        // file name with the prefix 1_; for a resource name X.html the check is on
                        // 1_X.html inside the report folder.
                        string path = Path.Combine(PathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError);

                        // File.Exists reports what is on disk at this moment; if no error page has
                        // been written yet, the general page is linked instead.
                        if (File.Exists(path))
                        {
                            // The href is the same 1_ name without the folder, so it resolves to
                            // the checked file because both pages sit in the same folder.
                            sWriter.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='1_" + ResourceReportFilenames.FilenamePageEventMemoryError + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + navigationItem + "</a></li>");
                        }
                        else
                        {
                            // Fallback when the first error page is absent: the same item id and
                            // label, but linking to the general event-memory page.
                            sWriter.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + navigationItem + "</a></li>");
                        }
                    }
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.History && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_History))
                {
                    string navigationItem = rm.GetString("Content_History");
                    sWriter.WriteLine("<li Id='nav_ID006' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageHistoryTrace + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID006&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_KeyData))
                {
                    string navigationItem = rm.GetString("Content_Indice");
                    sWriter.WriteLine("<li Id='nav_ID007' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageKeyData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID007&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_Runtime))
                {
                    string navigationItem = rm.GetString("Content_Runtime");
                    sWriter.WriteLine("<li Id='nav_ID008' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageRuntimeData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID008&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_Stop))
                {
                    string navigationItem = rm.GetString("Content_Stop");
                    sWriter.WriteLine("<li Id='nav_ID009' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageStop + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID009&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_Adaption))
                {
                    string navigationItem = rm.GetString("Content_Adapt");
                    sWriter.WriteLine("<li Id='nav_ID010' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageAdaption + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID010&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_DataSet))
                {
                    string navigationItem = rm.GetString("Content_DS");
                    sWriter.WriteLine("<li Id='nav_ID011' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageDataSet + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID011&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_Configuration))
                {
                    string navigationItem = rm.GetString("Content_IO");
                    sWriter.WriteLine("<li Id='nav_ID012' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageConfiguration + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID012&quot;)' >" + navigationItem + "</a></li>");
                }

                // This entry uses the Scourcer settings flag together with the CANEd security
                // service and the Content_CAN label key.
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_CANEd))
                {
                    string navigationItem = rm.GetString("Content_CAN");
                    sWriter.WriteLine("<li Id='nav_ID013' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageScourcer + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID013&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_LIDs))
                {
                    string navigationItem = rm.GetString("Content_LID");
                    sWriter.WriteLine("<li Id='nav_ID014' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageLID0B + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID014&quot;)' >" + navigationItem + "</a></li>");
                }

                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL && objSecurityManager.AccessReportingService(ALADINReportingService.WizardForceClear_Navigation_EOL))
                {
                    string navigationItem = rm.GetString("Content_EOL");
                    sWriter.WriteLine("<li Id='nav_ID015' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEOL + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID015&quot;)' >" + navigationItem + "</a></li>");
                }

                #endregion create navigation with security

                // Closes the list and div opened before the first item; they are written even when
                // no page passes its checks, leaving only the empty item.
                sWriter.WriteLine("</ul>");
                sWriter.WriteLine("</div>");

                //write BODY END
                sWriter.WriteLine(HTMLWriter.TagBodyEnd());
                // Flush moves the writer's buffered text into the file stream before the finally
                // block closes that stream.
                sWriter.Flush();

                ReportPageResult objReportPageResult = new ReportPageResult();
                // The success result sets only ResultIsValid; PageState and Message keep their
                // default values.
                objReportPageResult.ResultIsValid = true;

                return objReportPageResult;
            }
            catch (Exception ex)
            {
                // Any exception from file creation, settings, the security check or a label lookup
                // ends up here. It is logged and becomes a PageIOError result carrying the
                // exception message.
                objLogger.Log(ex);
                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.PageState = ReportPageState.PageIOError;
                objReportPageResult.Message = ex.Message.ToString();
                objReportPageResult.ResultIsValid = false;
                return objReportPageResult;
            }
            finally
            {
                // The stream is null when the FileStream constructor itself threw, hence the check
                // before closing.
                if (objFileStream != null)
                {
                    objFileStream.Close();
                }
            }
        }
        #endregion
    }
}
