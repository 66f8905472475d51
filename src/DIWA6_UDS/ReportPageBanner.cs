 /*
  * Two classes write fixed HTML pages of a report into a folder that is given at construction. One
  * writes a banner page and the other writes a navigation page of links to the report's other
  * pages. Each constructor builds its target file path from that folder once, and CreatePage then
  * creates or overwrites that file as UTF-8 text and returns a ReportPageResult. The navigation
  * page lists a page only when the report settings select it and the security manager grants
  * access to it. Failures inside CreatePage are logged and returned as an invalid result carrying
  * PageIOError and the exception message; they are not rethrown.
  */
 using System;
 using System.IO;
 using System.Text;

 using VALLAREX.BasicApplicationLayer.IO.HTML;
 using VALLAREX.BasicApplicationLayer.Settings;
 using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Writes the banner page: a doctype line followed by a fixed HTML block taken from the report
    /// resources, with nothing built from ECU data.
    /// </summary>
    public class ReportPageBanner : ReportPage
    {
        /// <summary>
        /// Encoding used for the page writer; the constructor sets it to UTF-8.
        /// </summary>
        private Encoding HtmlWriterCoding;
        /// <summary>
        /// Full path of the banner file, fixed in the constructor so that every CreatePage call
        /// writes to the same file.
        /// </summary>
        private String FilenamePageBanner = "";

        private String PathHTMLReport = "";

        /// <summary>
        /// The path is not checked here, so a missing or invalid folder only shows up when
        /// CreatePage opens the file and lands in its catch block.
        /// </summary>
        public ReportPageBanner(String path)
        {
            PathHTMLReport = path;

            HtmlWriterCoding = System.Text.Encoding.UTF8;
            // Path.Combine joins the folder and the resource file name, so a folder F and a name N
            // give F\N; the same name is used in the navigation page's links.
            FilenamePageBanner = Path.Combine(PathHTMLReport,
                                       ResourceReportFilenames.FilenamePageBanner);
        }

        /// <summary>
        /// Creates the banner file, replacing any existing one, and reports the outcome in a new
        /// ReportPageResult. On success only ResultIsValid is set; on failure PageState, Message
        /// and ResultIsValid are set too.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            ReportPageResult Result;

            // Declared outside the try so that the finally block can reach and close the stream
            // whichever step fails.
            FileStream   FBanner = null;
            StreamWriter SBanner = null;

            try
            {
                // FileMode.Create makes a new file or truncates an existing one; a missing folder
                // or a locked file throws here and ends in the catch block.
                FBanner = new FileStream(FilenamePageBanner, FileMode.Create, FileAccess.Write);
                SBanner = new StreamWriter(FBanner, HtmlWriterCoding);
                // Right after Create the file is empty, so seeking to the end leaves the position
                // at zero and writing starts at the beginning of the file.
                SBanner.BaseStream.Seek(0, SeekOrigin.End);

                // The doctype line is written first so that it comes before the resource HTML in
                // the file.
                SBanner.WriteLine(HTMLWriter.Doctype());
                SBanner.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));

                // StreamWriter buffers its text, and finally closes only the file stream and not
                // the writer, so this flush is what moves the page into the file before the
                // success result is returned.
                SBanner.Flush();

                Result = new ReportPageResult();
                Result.ResultIsValid = true;
                return Result;
            }
            catch (Exception exp)
            {
                // Any exception from opening, writing or flushing ends here and is turned into a
                // result instead of being rethrown, so callers must test ResultIsValid to notice a
                // failure.
                objLogger.Log(exp);

                Result = new ReportPageResult();
                Result.PageState = ReportPageState.PageIOError;
                // The exception text is passed through to the caller unchanged.
                Result.Message = exp.Message.ToString();
                Result.ResultIsValid = false;

                return Result;
            }
            finally
            {
                // The stream stays null only when its constructor threw; the check stops the
                // finally block from raising a second error on top of the first.
                if (FBanner != null)
                {
                    FBanner.Close();
                }
            }
        }


    }

    /// <summary>
    /// Writes the navigation page: an HTML head with a title and a style block, a banner, and an
    /// unordered list with one link for each report page that is both selected in the settings and
    /// allowed by the security manager. Each link opens its page in the frame named RECHTS and
    /// calls SetNavigationID with its own list item id.
    /// </summary>
    class ReportPageContent : ReportPage
    {
        private Encoding HtmlWriterCoding;
        /// <summary>
        /// Full path of the navigation file, fixed in the constructor from the report folder and
        /// the resource file name.
        /// </summary>
        private String FilenamePageContent = "";

        /// <summary>
        /// The report folder is kept as well as the file path, because the event memory link checks
        /// for another file in this same folder.
        /// </summary>
        private String PathHTMLReport = "";

        private String[] Fontlist = new String[] {"Verdana","Arial"};

        public ReportPageContent(String path)
        {
            PathHTMLReport = path;

            HtmlWriterCoding = System.Text.Encoding.UTF8;
            FilenamePageContent = Path.Combine(PathHTMLReport,
                                       ResourceReportFilenames.FilenamePageContent);
        }

        /// <summary>
        /// Writes the navigation file in a fixed order: head, body start, banner, rule and list
        /// start, then the page links from nav_ID001 up to nav_ID015, and finally the closing tags.
        /// Every link check reads Settings.Instance again, so the links reflect the settings at the
        /// moment this method runs. If no page is both selected and allowed, the list holds only
        /// the empty first item.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            ReportPageResult Result;

            FileStream   FContent = null;
            StreamWriter SContent = null;

            try
            {
                // As in the banner page, an existing file is replaced, and a failure to open it
                // goes straight to the catch block.
                FContent = new FileStream(FilenamePageContent, FileMode.Create, FileAccess.Write);
                SContent = new StreamWriter(FContent, HtmlWriterCoding);
                // The file has just been created and is empty, so this seek leaves the position at
                // zero.
                SContent.BaseStream.Seek(0, SeekOrigin.End);

                // The head is opened, given the title and the style block, and closed before the
                // body tag is written, which takes the colour White and the value 10.
                SContent.WriteLine(HTMLWriter.TagHtml());
                SContent.WriteLine(HTMLWriter.TagHead());

                SContent.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));
                SContent.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                SContent.WriteLine(HTMLWriter.TagHeadEnd());
                SContent.WriteLine(HTMLWriter.TagBody((System.Drawing.Color.White), 10));

                // The navigation banner resource is written as it is, without going through
                // HTMLWriter.Text as the banner page's resource does.
                SContent.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);

                // The rule, the ReportNavigation div and the top-level list opened here are closed
                // again after the last link, so any new link must be written between them.
                SContent.WriteLine("<hr color='#2D4275'><br>");
                SContent.WriteLine("<div id='ReportNavigation' >");
                SContent.WriteLine("<ul class='top-level'>");

                // An empty item always starts the list, before any page link and whatever the
                // settings say.
                SContent.WriteLine("<li  class='emptyReportNavigation '" +
                                               " ></li>");

                // Every page link passes two gates in this order: first the page's flag under
                // SelectedPages, then the security manager's check for the matching reporting
                // service. Failing either gate drops the link completely and leaves no
                // placeholder, so the ids on the page can have gaps.
                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageOverview))
                    {
                        // The label is looked up by key in the resource manager and placed into
                        // the link as it is, so any markup in the resource text is rendered as
                        // HTML.
                        String Item = rm.GetString("Content_OV");
                        // Only the overview item gets the class activeReportNavigation; the others
                        // get ReportNavigation. Since the attribute is delimited by single quotes,
                        // the inner double quotes are written as &quot;, and the browser reads the
                        // value as SetNavigationID("nav_ID001").
                        SContent.WriteLine("<li Id='nav_ID001' class='activeReportNavigation'"  +
                                                    " ><a href='"                           +
                                                     ResourceReportFilenames.
                                                     FilenamePageOverview +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID001&quot;)'"   +
                                                       " >" + Item + "</a></li>");

                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageServiceData))
                    {
                        String Item = rm.GetString("Content_SD");
                        // The href is the bare file name, with no folder part, so it resolves
                        // relative to this navigation page, which is written to the same report
                        // folder as the linked pages.
                        SContent.WriteLine("<li Id='nav_ID002' class='ReportNavigation'"  +
                                                    " ><a href='"                         +
                                                     ResourceReportFilenames.
                                                     FilenamePageServiceData +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID002&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageServiceReport))
                    {
                        String Item = rm.GetString("Content_SR");
                        SContent.WriteLine("<li Id='nav_ID003' class='ReportNavigation'"  +
                                                    " ><a href='"                         +
                                                     ResourceReportFilenames.
                                                     FilenamePageServiceReport +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID003&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageIdentification))
                    {
                        String Item = rm.GetString("Content_Ident");
                        SContent.WriteLine("<li Id='nav_ID004' class='ReportNavigation'"  +
                                                    " ><a href='"                         +
                                                     ResourceReportFilenames.
                                                     FilenamePageIdentification +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID004&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageEventMemory))
                    {
                        String Item = rm.GetString("Content_EM");
                        // The event memory link has three outcomes. With the start page setting
                        // Off it always goes to the general event memory page. Otherwise it goes
                        // to the first error page when that file exists at this moment, and falls
                        // back to the general page when it does not.
                        if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EMstartPage == EventMemoryStartpage.Off)
                        {
                            SContent.WriteLine("<li Id='nav_ID005' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageEventMemoryGeneral            +
                                                    "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID005&quot;)'"   +
                                                    " >" + Item + "</a></li>");
                        }
                        else
                        {
                            // For a folder F and an error page name E this checks F\1_E, while the
                            // href uses the relative 1_E. The error page must therefore be written
                            // before this method runs, or the link falls back to the general page.
                            String HFile = Path.Combine(PathHTMLReport, ("1_" + ResourceReportFilenames.FilenamePageEventMemoryError));
                            if (File.Exists(HFile))
                            {
                                SContent.WriteLine("<li Id='nav_ID005' class='ReportNavigation'"  +
                                                        " ><a href='1_"                           +
                                                         ResourceReportFilenames.
                                                         FilenamePageEventMemoryError             +
                                                         "' target='RECHTS'" +
                                                         " onclick='SetNavigationID(&quot;nav_ID005&quot;)'"   +
                                                        " >" + Item + "</a></li>");
                            }
                            else
                            {
                                // This fallback has the same markup as the Off case, so the id
                                // nav_ID005 is the same whichever target is chosen.
                                SContent.WriteLine("<li Id='nav_ID005' class='ReportNavigation'"  +
                                                        " ><a href='"                             +
                                                         ResourceReportFilenames.
                                                         FilenamePageEventMemoryGeneral           +
                                                         "' target='RECHTS'" +
                                                         " onclick='SetNavigationID(&quot;nav_ID005&quot;)'"   +
                                                        " >" + Item + "</a></li>");
                            }
                        }

                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageHistoryTrace))
                    {
                        String Item = rm.GetString("Content_History");
                        SContent.WriteLine("<li Id='nav_ID006' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageHistoryTrace +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID006&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageKeyData))
                    {
                        String Item = rm.GetString("Content_Indice");
                        SContent.WriteLine("<li Id='nav_ID007' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageKeyData                       +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID007&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
                {
                    // The runtime link depends on the settings flag Runtime and on access to the
                    // ExtendedIdentification reporting service, and it points to the runtime data
                    // page.
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageExtendedIdentification))
                    {
                        String Item = rm.GetString("Content_Runtime");
                        SContent.WriteLine("<li Id='nav_ID008' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageRuntimeData +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID008&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageStopTimes))
                    {
                        String Item = rm.GetString("Content_Stop");
                        SContent.WriteLine("<li Id='nav_ID009' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageStop +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID009&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageAdaption))
                    {
                        String Item = rm.GetString("Content_Adapt");
                        SContent.WriteLine("<li Id='nav_ID010' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageAdaption +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID010&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageDataset))
                    {
                        String Item = rm.GetString("Content_DS");
                        SContent.WriteLine("<li Id='nav_ID011' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageDataSet +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID011&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageConfiguration))
                    {
                        String Item = rm.GetString("Content_IO");
                        SContent.WriteLine("<li Id='nav_ID012' class='ReportNavigation'"  +
                                                     " ><a href='"                             +
                                                      ResourceReportFilenames.
                                                      FilenamePageConfiguration +
                                                      "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID012&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageScourcer))
                    {
                        String Item = rm.GetString("Content_CAN");
                        // The label key here is Content_CAN, while the flag, the service and the
                        // target file all use the name Scourcer.
                        SContent.WriteLine("<li Id='nav_ID013' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageScourcer +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID013&quot;)'"   +
                                                       " >" + Item + "</a></li>");

                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
                {
                    // The LIDs flag is paired with the LID0B reporting service and the LID0B page
                    // file, so this single link stands for that one page.
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageLID0B))
                    {
                        String Item = rm.GetString("Content_LID");
                        SContent.WriteLine("<li Id='nav_ID014' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageLID0B                         +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID014&quot;)'"   +
                                                       " >" + Item + "</a></li>");
                    }
                }

                if (BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL)
                {
                    if (objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.ReportPageEOL))
                    {
                        String Item = rm.GetString("Content_EOL");
                        SContent.WriteLine("<li Id='nav_ID015' class='ReportNavigation'"  +
                                                    " ><a href='"                             +
                                                     ResourceReportFilenames.
                                                     FilenamePageEOL                           +
                                                     "' target='RECHTS'" +
                                                     " onclick='SetNavigationID(&quot;nav_ID015&quot;)'"   +
                                                      " >" + Item + "</a></li>");
                    }
                }

                // These close the list and the div opened before the links, in the reverse order
                // of opening.
                SContent.WriteLine("</ul>");
                SContent.WriteLine("</div>");

                SContent.WriteLine(HTMLWriter.TagBodyEnd());

                // As in the banner page, this flush is needed before returning, because finally
                // closes only the file stream.
                SContent.Flush();

                Result = new ReportPageResult();
                Result.ResultIsValid = true;
                return Result;
            }
            catch (Exception exp)
            {
                // Any failure, including a settings, security or resource lookup that throws part
                // way through the list, ends here; the result gets PageIOError and the exception
                // message.
                objLogger.Log(exp);

                Result = new ReportPageResult();
                Result.PageState = ReportPageState.PageIOError;
                Result.Message = exp.Message.ToString();
                Result.ResultIsValid = false;

                return Result;
            }
            finally
            {
                // Closing happens on both paths; a failure before the stream exists leaves it null
                // and skips the close.
                if (FContent != null)
                {
                    FContent.Close();
                }
            }
        }


    }
}
