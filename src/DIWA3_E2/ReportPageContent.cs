/*
 * Builds the navigation page of an HTML report: a head with title and stylesheet, a banner, and a
 * list of links that load the other report pages into a named target frame. CreatePage adds a link
 * for a report section only when the settings select that section and the security manager grants
 * access to its reporting service. CreatePageForBDSList instead writes a fixed three-link list.
 * Both write the same file, fixed in the constructor, using UTF-8 and FileMode.Create, and return
 * a ReportPageResult that is valid on success or marked PageIOError with the exception message on
 * failure. The event-memory link in CreatePage checks the report folder for an already written
 * file, so any page it may link to must be created before it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Diagnostics;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;


namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    #region ReportPageContent class ***********************
    /// <summary>Class to create html report page for navigation</summary>
    internal class ReportPageContent : ReportPage
    {
        #region PRIVATE VARIABLES -------------------------
        System.Text.Encoding HtmlWriterCoding;
        private string FilenamePageContent = "";
        private string PathHTMLReport = "";
        private string[] Fontlist = { "Verdana", "Arial" };
        #endregion

        #region CONSTRUCTOR & DESTRUCTOR 
        //==========================
        /// <summary>Constructor</summary>
        /// <param name="path">Path to report folder in which report file is saved.</param>
        public ReportPageContent(string path)
        {
            this.PathHTMLReport = path;
            HtmlWriterCoding = System.Text.Encoding.UTF8;
            // Both create methods write to this path, so a later call replaces the navigation page
            // written by an earlier one.
            FilenamePageContent = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }
        #endregion

        #region __PUBLIC METHODS- ------------------------
        //===============================================================================
        /// <summary>Create the report page for navigation</summary>
        /// <returns>True if ok</returns>
        //===============================================================================
        public ReportPageResult CreatePage()
        {
            FileStream MyStream = null;
            StreamWriter writer = null;

            try
            {
                MyStream = new FileStream(this.FilenamePageContent, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(MyStream, this.HtmlWriterCoding);
                // With FileMode.Create the file is truncated, so this seek keeps the position at
                // 0.
                writer.BaseStream.Seek(0, SeekOrigin.End);

                writer.WriteLine(HTMLWriter.TagHtml());
                writer.WriteLine(HTMLWriter.TagHead());
                writer.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));
                // The stylesheet resource goes inside head, before any of the markup below that
                // uses its class names.
                writer.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                writer.WriteLine(HTMLWriter.TagHeadEnd());
                writer.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 10));
                writer.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);
                writer.WriteLine("<hr color='#2D4275'><br>");
                writer.WriteLine("<div id='ReportNavigation' >");
                //-------------------------------------------------------------------
                writer.WriteLine("<ul class='top-level'>");
                // An empty first list item precedes every section link and is written even when no
                // section qualifies, so the list always has at least one item.
                writer.WriteLine("<li  class='emptyReportNavigation ' ></li>");
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingOverview)) //User has access right...
                {
                    // Both conditions must hold: a section selected in settings but lacking access
                    // rights, or the reverse, gets no link. The overview link is the only one
                    // CreatePage marks activeReportNavigation, so when it is left out no item
                    // starts active.
                    string Sitetext = rm.GetString("Content_OV");
                    // Each item's Id is repeated in its onclick call, with &quot; entities
                    // standing for the quotes inside the single-quoted attribute; the href is a
                    // bare filename, relative to the report folder this page is saved in.
                    writer.WriteLine("<li Id='nav_ID001' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageOverview + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingAnalysis)) //User has access right...
                {
                    // Service report entry, shown only when the ServiceReport setting is on and
                    // the ReportingAnalysis service is granted.
                    string website = rm.GetString("Content_SR");
                    writer.WriteLine("<li Id='nav_ID003' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceReport + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID003&quot;)' >" + website + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingIdentData)) //User has access right...
                {
                    string Sitetext = rm.GetString("Content_Ident");
                    writer.WriteLine("<li Id='nav_ID004' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageIdentification + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingEventData)) //User has access right...
                {
                    // Label for the event-memory entry; which page it links to depends on the
                    // configured start page checked below.
                    string Sitetext = rm.GetString("Content_EM");
                    //--------
                    if (Settings.Instance.AllSettings.ReportingSets.EMstartPage == EventMemoryStartpage.Protocol)
                    {
                        // Protocol start page: link straight to the general event-memory page
                        // without checking the folder.
                        writer.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + Sitetext + "</a></li>");
                    }
                    else
                    {
                        // Otherwise the error-page variant is used only if its first file, the
                        // error filename prefixed with 1_, already exists in the report folder;
                        // for folder R and error filename E.htm the check is on R/1_E.htm. Pages
                        // written after this one are not seen.
                        if (System.IO.File.Exists(Path.Combine(PathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError)))
                        {
                            writer.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + "1_" + ResourceReportFilenames.FilenamePageEventMemoryError + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + Sitetext + "</a></li>");
                        }
                        else
                        {
                            // No error page was found, so fall back to the general page, the same
                            // target as in the Protocol case.
                            writer.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + Sitetext + "</a></li>");
                        }
                    }
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingKeyData)) //User has access right...
                {
                    string Sitetext = rm.GetString("Content_Indice");
                    // Ids are not consecutive (001, 003, 004, 005, 007, ...); each section keeps
                    // its own fixed Id whichever other sections are written.
                    writer.WriteLine("<li Id='nav_ID007' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageKeyData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID007&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingRuntime)) //User has access right...
                {
                    string Sitetext = rm.GetString("Content_Runtime");
                    writer.WriteLine("<li Id='nav_ID008' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageRuntimeData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID008&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingAdaption)) //User has access right...
                {
                    string Sitetext = rm.GetString("Content_Adapt");
                    writer.WriteLine("<li Id='nav_ID010' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageAdaption + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID010&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingConfiguration)) //User has access right...
                {
                    string Sitetext = rm.GetString("Content_IO");
                    writer.WriteLine("<li Id='nav_ID012' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageConfiguration + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID012&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs && //If the user want to have this page in the report
                    objSecurityManager.AccessReportingService(ALADINReportingService.ReportingOptions)) //User has access right...
                {
                    string Sitetext = rm.GetString("Content_LID");
                    // The LIDs setting and the ReportingOptions service gate this entry, which
                    // links to the LID0B page file.
                    writer.WriteLine("<li Id='nav_ID014' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageLID0B + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID014&quot;)' >" + Sitetext + "</a></li>");
                }
                //-------------------------------------------------------------------
                writer.WriteLine("</ul>");
                writer.WriteLine("</div>"); //End ReportNavigation
                writer.WriteLine(HTMLWriter.TagBodyEnd());
                // Flush is needed because the finally block closes only the FileStream; text still
                // buffered in the writer would not reach the file.
                writer.Flush();

                // The success result sets only ResultIsValid; PageState and Message keep the
                // values a new ReportPageResult starts with.
                ReportPageResult retres = new ReportPageResult();
                retres.ResultIsValid = true;
                return retres;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                // Any exception from a step in the try block ends here; the page may be left empty
                // or partial, and the result carries PageIOError and the message.
                objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.Message = ex.Message.ToString();
                res.ResultIsValid = false;
                return res;
            }
            finally
            {
                if (MyStream != null)
                    MyStream.Close(); //Allways close the stream...
            }
        }//___________________________

        // ========================================================
        /// <summary>Create html report page for navigation for service data (BDS) - list view</summary>
        /// <returns>True if ok</returns>
        // ========================================================
        public ReportPageResult CreatePageForBDSList()
        {
            FileStream MyStream = null;
            StreamWriter writer = null;

            try
            {
                // Same file as CreatePage, so this list view replaces any navigation page written
                // before it.
                MyStream = new FileStream(this.FilenamePageContent, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(MyStream, this.HtmlWriterCoding);
                writer.BaseStream.Seek(0, SeekOrigin.End);

                writer.WriteLine(HTMLWriter.TagHtml());
                writer.WriteLine(HTMLWriter.TagHead());
                writer.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));
                writer.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                writer.WriteLine(HTMLWriter.TagHeadEnd());
                writer.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 10));
                writer.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);
                writer.WriteLine("<hr color='#2D4275'><br>");
                writer.WriteLine("<div id='ReportNavigation' >");
                //-------------------------------------------------------------------
                writer.WriteLine("<ul class='top-level'>");
                //-------------------------------------------------------------------
                writer.WriteLine("<li  class='emptyReportNavigation ' ></li>");
                // Fixed list with English labels and no settings or access checks; unlike in
                // CreatePage, Key Data is the entry marked active, while the Ids match those
                // CreatePage uses for the same sections.
                writer.WriteLine("<li Id='nav_ID003' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageServiceReport + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID003&quot;)' >Service Report</a></li>");
                writer.WriteLine("<li Id='nav_ID007' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageKeyData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID007&quot;)' >Key Data</a></li>");
                writer.WriteLine("<li Id='nav_ID008' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageRuntimeData + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID008&quot;)' >Runtime Data</a></li>");
                //-------------------------------------------------------------------
                writer.WriteLine("</ul>");
                writer.WriteLine("</div>"); //End ReportNavigation
                writer.WriteLine(HTMLWriter.TagBodyEnd());
                // Flushed before the stream is closed in finally, as in CreatePage.
                writer.Flush();


                ReportPageResult retres = new ReportPageResult();
                retres.ResultIsValid = true;
                return retres;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                // Failure handling matches CreatePage: the exception is logged, then returned as
                // an invalid result with PageIOError and the exception message.
                objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.Message = ex.Message.ToString();
                res.ResultIsValid = false;
                return res;
            }
            finally
            {
                if (MyStream != null)
                    MyStream.Close(); //Allways close the stream...
            }
        }//___________________________
        #endregion
    }
    #endregion
}
