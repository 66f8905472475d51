/*
 * Writes the static HTML files of the report. ReportPage is the base class: its constructor
 * prepares a UTF-8 encoding, a logger, a localized ResourceManager and an images path under
 * FileNameMapping.Instance.PathReports. Its WriteHTMLPage overloads let derived pages write a
 * complete document around a header string and body content. ReportPageBanner and
 * ReportPageContent each overwrite one fixed file under the report path passed to their
 * constructor and return a ReportPageResult. Their I/O failures are logged and reported through
 * ResultIsValid and PageState, while WriteHTMLPage only logs them.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using VALLAREX.Localization.Resources;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.VIAB
{
    /// <summary>
    /// strHTMLCodeHeader starts empty and is written into every page by WriteHTMLPage, so a derived
    /// page has to set it before calling.
    /// </summary>
    public class ReportPage
    {
        protected string strHTMLCodeHeader;
        
        protected string strHTMLCodeContent;

        protected string strFilenamePage = "";
        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";

        /// <summary>
        /// Script tag that calls ShowHeader(); it is protected, so derived pages can add it to
        /// their output.
        /// </summary>
        protected string JSEndCodeForHeader = @"<script type='text/javascript'> ShowHeader();  </script>";

        protected ReportPageHeaderGenerator objPageHeaderGen;
        protected BasicApplicationLayer.Security.SecurityManager objSecurityManager;
        protected Logger objLogger;
        protected System.Text.Encoding codingHtmlWriter;
        /// <summary>
        /// Looks up localized strings from the Reporter resources, such as the navigation labels in
        /// ReportPageContent.
        /// </summary>
        protected ResourceManager rm;


        public ReportPage()
        {
            objSecurityManager = new SecurityManager();

            // Only builds the path of an Images folder below the reports path; Path.Combine does
            // not create the folder.
            strPathHTMLImages = Path.Combine(FileNameMapping.Instance.PathReports, @"Images");

            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            codingHtmlWriter = Encoding.UTF8;

            this.strHTMLCodeHeader = "";

            objLogger = new BasicApplicationLayer.IO.Logging.Logger();
        }

        /// <summary>
        /// Writes a full HTML document to Filename: doctype, a head with title and shared style
        /// sheet, then a body holding strHTMLCodeHeader followed by AdditionalHTMLWriter.
        /// Exceptions are logged and not rethrown, so the method returns normally whether or not
        /// the file was written.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            FileStream f = null;
            StreamWriter w = null;

            try
            {
                // FileMode.Create truncates an existing file, so the seek to the end that follows
                // leaves the writer at position 0 and the page is replaced rather than appended.
                f = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, codingHtmlWriter);
                w.BaseStream.Seek(0, SeekOrigin.End);

                w.WriteLine(HTMLWriter.Doctype());
                w.WriteLine(HTMLWriter.TagHtml());

                w.WriteLine(HTMLWriter.TagHead());
                w.WriteLine(HTMLWriter.TagTitle("ECU Report"));

                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                w.WriteLine(HTMLWriter.TagHeadEnd());

                w.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));
                w.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));

                w.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                w.WriteLine(HTMLWriter.TagBodyEnd());
                w.WriteLine(HTMLWriter.TagHtmlEnde());

                // Needed because the finally block closes only the FileStream, and closing it does
                // not flush the StreamWriter's buffer; without this step the page would be cut
                // short or empty.
                w.Flush();
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);
            }
            finally
            {
                if (f != null)
                    f.Close();
            }
        }

        //Overload-Method with JavaScriptBlock
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            // Like the two-argument overload, but JavaScriptBlock and then the HTMLCodeCSSEventMem
            // styles go into the head after the shared style sheet.
            FileStream f = null;
            StreamWriter w = null;

            try
            {
                f = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, codingHtmlWriter);
                w.BaseStream.Seek(0, SeekOrigin.End);

                w.WriteLine(HTMLWriter.Doctype());
                w.WriteLine(HTMLWriter.TagHtml());

                w.WriteLine(HTMLWriter.TagHead());
                w.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                w.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                w.WriteLine(HTMLWriter.TagHeadEnd());

                w.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));
                w.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                w.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                w.WriteLine(HTMLWriter.TagBodyEnd());
                w.WriteLine(HTMLWriter.TagHtmlEnde());

                w.Flush();
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);
            }
            finally
            {
                if (f != null)
                    f.Close();
            }
        }

        //Overload-Method with JavaScriptBlock
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            // Differs from the three-argument overload in passing 0 instead of 4 as TagBody's
            // second argument, and in writing OptionalEndBLock unchanged between the body end tag
            // and the html end tag.
            FileStream f = null;
            StreamWriter w = null;

            try
            {
                f = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, codingHtmlWriter);
                w.BaseStream.Seek(0, SeekOrigin.End);

                w.WriteLine(HTMLWriter.Doctype());
                w.WriteLine(HTMLWriter.TagHtml());

                w.WriteLine(HTMLWriter.TagHead());
                w.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                w.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                w.WriteLine(HTMLWriter.TagHeadEnd());

                w.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 0));
                w.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                w.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                w.WriteLine(HTMLWriter.TagBodyEnd());
                w.WriteLine(OptionalEndBLock);
                w.WriteLine(HTMLWriter.TagHtmlEnde());

                w.Flush();
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);
            }
            finally
            {
                if (f != null)
                    f.Close();
            }
        }
    }

    /// <summary>
    /// Writes the banner file. All three Create methods overwrite the same FilenamePageBanner, so
    /// whichever runs last decides its content.
    /// </summary>
    public class ReportPageBanner : ReportPage
    {
        /// <summary>
        /// This page's location is held in these private fields, not in the base's strFilenamePage
        /// and strPathHTMLReport.
        /// </summary>
        private string FilenamePageBanner = "";
        private string PathHTMLReport = "";
        private System.Text.Encoding HtmlWriterCoding;

        public ReportPageBanner(string path)
        {
            this.PathHTMLReport = path;
            this.HtmlWriterCoding = Encoding.UTF8;

            this.FilenamePageBanner = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);
        }


        /// <summary>
        /// Writes a doctype followed by the functional banner HTML; this doctype line is the only
        /// difference from the two event variants below.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream f = null;
            StreamWriter w = null;
            try
            {
                f = new FileStream(this.FilenamePageBanner, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, HtmlWriterCoding);

                w.BaseStream.Seek(0, SeekOrigin.End);

                w.WriteLine(HTMLWriter.Doctype());

                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                w.Flush();

                // Success sets only ResultIsValid; PageState is set only on the failure path.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception objException)
            {
                // The exception is logged and turned into a failed result instead of propagating
                // to the caller.
                objLogger.Log(objException);

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = false;
                result.PageState = ReportPageState.PageIOError;

                return result;
            }
            finally
            {
                if (f != null)
                    f.Close();
            }
        }


        /// <summary>
        /// Writes the same banner HTML as CreatePage, but without a doctype line.
        /// </summary>
        public ReportPageResult CreatePageForEventList()
        {
            FileStream f = null;
            FileStream fFSSL = null;
            StreamWriter w = null;
            StreamWriter wFSSL = null;
            try
            {
                f = new FileStream(this.FilenamePageBanner, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, HtmlWriterCoding);
                w.BaseStream.Seek(0, SeekOrigin.End);

                if (wFSSL != null)
                    wFSSL.BaseStream.Seek(0, SeekOrigin.End);

                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                w.Flush();
                                               
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = false;
                result.PageState = ReportPageState.PageIOError;

                return result;
            }
            finally
            {
                if (f != null)
                    f.Close();
                if (fFSSL != null)
                    fFSSL.Close();
            }
        }

        /// <summary>
        /// Same output as CreatePageForEventList: the banner HTML without a doctype.
        /// </summary>
        public ReportPageResult CreatePageForEventMem()
        {
            FileStream f = null;
            StreamWriter w = null;

            try
            {
                f = new FileStream(this.FilenamePageBanner, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, HtmlWriterCoding);
                w.BaseStream.Seek(0, SeekOrigin.End);

                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                w.Flush();

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);

                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.ResultIsValid = false;
                return result;
            }
            finally
            {
                if (f != null)
                    f.Close();
            }
        }


    }

    /// <summary>
    /// Writes the navigation page: a banner, a horizontal rule and a list of links to the report
    /// pages enabled in the reporting settings.
    /// </summary>
    internal class ReportPageContent : ReportPage
    {
        private System.Text.Encoding HtmlWriterCoding;

        private string FilenamePageContent = "";
        private string PathHTMLReport = "";
        private string[] Fontlist = new string[] { "Verdana", "Arial" };

        public ReportPageContent(string path)
        {
            this.PathHTMLReport = path;
            this.HtmlWriterCoding = Encoding.UTF8;

            this.FilenamePageContent = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }


        public ReportPageResult CreatePage()
        {
            FileStream f = null;
            StreamWriter w = null;

            try
            {
                f = new FileStream(this.FilenamePageContent, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(f, HtmlWriterCoding);
                w.BaseStream.Seek(0, SeekOrigin.End);

                // Unlike the banner's CreatePage, no doctype is written here.
                w.WriteLine(HTMLWriter.TagHtml());

                w.WriteLine(HTMLWriter.TagHead());
                w.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));
                w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                w.WriteLine(HTMLWriter.TagHeadEnd());

                w.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 10));

                w.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);
                w.WriteLine("<hr color='#2D4275'><br>");

                #region Prototype Navigation

                w.WriteLine("<div id='ReportNavigation' >");
                w.WriteLine("<ul class='top-level'>");

                w.WriteLine("<li  class='emptyReportNavigation ' ></li>");
                // Each link is written only when its page is selected in
                // ReportingSets.SelectedPages; if none are selected, the list holds just the empty
                // first item.
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview == true)
                {
                    // ResourceManager.GetString returns null for a missing key, and the null then
                    // concatenates as empty link text.
                    string strOverviewText = rm.GetString("Content_OV");
                    // Links open in the frame named RECHTS, and onclick passes the item's Id to
                    // SetNavigationID. The id is wrapped in &quot; because the attribute is
                    // single-quoted, and the browser decodes it back to double quotes before
                    // running the script. Only this overview item starts with the
                    // activeReportNavigation class.
                    w.WriteLine("<li Id='nav_ID001' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageOverview + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" + strOverviewText + "</a></li>");
                }

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident == true)
                {
                    string strIdentText = rm.GetString("Content_Ident");
                    // The identification link, nav_ID004, starts with the plain ReportNavigation
                    // class like the event memory link below it.
                    w.WriteLine("<li Id='nav_ID004' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageIdentification + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" + strIdentText + "</a></li>");
                }

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event == true)
                {
                    string strEventText = rm.GetString("Content_EM");
                    w.WriteLine("<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + strEventText + "</a></li>");
                }

                w.WriteLine("</ul>");
                w.WriteLine("</div>");
                #endregion


                // The body end tag is the last thing written to this file.
                w.WriteLine(HTMLWriter.TagBodyEnd());
                w.Flush();

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);

                // Unlike the banner page's failure result, this one also carries the exception
                // message.
                ReportPageResult result = new ReportPageResult()
                {
                    PageState = ReportPageState.PageIOError,
                    Message = objException.Message.ToString(),
                    ResultIsValid = false
                };

                return result;
            }
            finally
            {
                if (f != null)
                    f.Close();
            }
        }


    }
}
