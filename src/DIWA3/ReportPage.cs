/*
 * Shared base for report pages. It holds the output paths, the header and content HTML that
 * derived pages fill in, and the localization, logging and encoding helpers, and it writes a
 * complete HTML file from them. A derived page sets strHTMLCodeHeader and strHTMLCodeContent, then
 * calls one of the WriteHTMLPage overloads, which wraps both in a fixed document skeleton. The
 * overloads differ only in what goes into the head and what follows the body. Each overload logs
 * and swallows its own exceptions.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Text;
    using System.Resources;
    //---------------
    using VALLAREX.BasicApplicationLayer.IO.Logging;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.IO;
    using VALLAREX.BasicApplicationLayer.Security;
    //----------------
    using VALLAREX.ReportingFramework;
    using VALLAREX.ReportingFramework.Pages.DIWA5;

    public class ReportPage
    {
        #region init private members
        /// <summary>
        /// Full path of the page file. ReportPageStop sets it by combining strPathHTMLReport with
        /// its page file name.
        /// </summary>
        protected string strFilenamePage = "";
        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";
        /// <summary>
        /// Header HTML written at the start of the body by every WriteHTMLPage overload. Derived
        /// pages must set it before writing; otherwise the empty string from the constructor is
        /// used.
        /// </summary>
        protected string strHTMLCodeHeader;
        /// <summary>
        /// Body content built by the derived page and passed to WriteHTMLPage as
        /// AdditionalHTMLWriter. It is not initialized here, so it stays null until a derived page
        /// fills it.
        /// </summary>
        protected string strHTMLCodeContent;
        /// <summary>
        /// Script block calling ShowHeader. ReportPageStop passes it as the block written after the
        /// closing body tag.
        /// </summary>
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";
        protected ReportPageHeaderGenerator objPageHeaderGen;
        protected SecurityManager objSecurityManager;
        protected Logger objLogger;
        /// <summary>
        /// Encoding used for every StreamWriter; the constructor sets it to UTF-8.
        /// </summary>
        protected Encoding codingHtmlWriter;
        /// <summary>
        /// Looks up localized strings by key, such as "Stop_NA", from the Reporter resources.
        /// </summary>
        protected ResourceManager rm;
        #endregion
        #region constructor
        public ReportPage()
        {
            this.objSecurityManager = new SecurityManager();
            // Images folder directly beneath the reports path given by the FileNameMapping
            // singleton.
            this.strPathHTMLImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
            this.rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            this.codingHtmlWriter = Encoding.UTF8;
            this.strHTMLCodeHeader = "";

            this.objLogger = new Logger();

        }
        #endregion
        #region protected helper functions
        /// <summary>
        /// Writes the doctype, then html, then a head with a fixed title and the function sheet
        /// style, then a body holding the header HTML followed by AdditionalHTMLWriter. Exceptions
        /// are logged and not rethrown, so a caller cannot tell from this call whether the file was
        /// written.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            FileStream objFileStream = null;
            StreamWriter objStreamWriter = null;
            try
            {
                // FileMode.Create truncates an existing file, so the seek to the end below leaves
                // the position at zero and the page is rewritten from scratch.
                objFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                objStreamWriter = new StreamWriter(objFileStream, this.codingHtmlWriter);



                objStreamWriter.BaseStream.Seek(0, SeekOrigin.End);
                //Html-Code schreiben.
                objStreamWriter.WriteLine(HTMLWriter.Doctype());
                objStreamWriter.WriteLine(HTMLWriter.TagHtml());
                // Kopfinformationen schreiben und Javascript einbinden

                objStreamWriter.WriteLine(HTMLWriter.TagHead());
                objStreamWriter.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                objStreamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                objStreamWriter.WriteLine(HTMLWriter.TagHeadEnd());
                objStreamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 4));

                objStreamWriter.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                objStreamWriter.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                objStreamWriter.WriteLine(HTMLWriter.TagBodyEnd());
                objStreamWriter.WriteLine(HTMLWriter.TagHtmlEnde());
                // Flush must stay here: the finally block closes only the FileStream, which does
                // not empty the StreamWriter buffer, so any unflushed text would be lost.
                objStreamWriter.Flush();
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
            }
            finally
            {
                // Null when the FileStream constructor itself threw, for example because the
                // directory does not exist.
                if (objFileStream != null)
                {
                    objFileStream.Close();
                }
            }
        }
        /// <summary>
        /// Same as the two-argument form, but it also writes JavaScriptBlock and the event memory
        /// CSS into the head, after the function sheet style.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            FileStream objFileStream = null;
            StreamWriter objStreamWriter = null;
            try
            {
                objFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                objStreamWriter = new StreamWriter(objFileStream, this.codingHtmlWriter);

                objStreamWriter.BaseStream.Seek(0, SeekOrigin.End);
                //Html-Code schreiben.
                objStreamWriter.WriteLine(HTMLWriter.Doctype());
                objStreamWriter.WriteLine(HTMLWriter.TagHtml());
                // Kopfinformationen schreiben und Javascript einbinden

                objStreamWriter.WriteLine(HTMLWriter.TagHead());
                objStreamWriter.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                objStreamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                objStreamWriter.WriteLine(HTMLWriter.Text(JavaScriptBlock));

                objStreamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                objStreamWriter.WriteLine(HTMLWriter.TagHeadEnd());
                objStreamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 4));

                objStreamWriter.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                objStreamWriter.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                objStreamWriter.WriteLine(HTMLWriter.TagBodyEnd());
                objStreamWriter.WriteLine(HTMLWriter.TagHtmlEnde());
                objStreamWriter.Flush();
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
            }
            finally
            {
                if (objFileStream != null)
                {
                    objFileStream.Close();
                }
            }
        }
        /// <summary>
        /// Like the three-argument form, but it passes 0 instead of 4 to TagBody. It also writes
        /// OptionalEndBLock between the closing body tag and the closing html tag.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            FileStream objFileStream = null;
            StreamWriter objStreamWriter = null;
            try
            {
                objFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                objStreamWriter = new StreamWriter(objFileStream, this.codingHtmlWriter);

                objStreamWriter.BaseStream.Seek(0, SeekOrigin.End);
                //Html-Code schreiben.
                objStreamWriter.WriteLine(HTMLWriter.Doctype());
                objStreamWriter.WriteLine(HTMLWriter.TagHtml());
                // Kopfinformationen schreiben und Javascript einbinden

                objStreamWriter.WriteLine(HTMLWriter.TagHead());
                objStreamWriter.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                objStreamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                objStreamWriter.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                objStreamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                objStreamWriter.WriteLine(HTMLWriter.TagHeadEnd());
                objStreamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 0));

                objStreamWriter.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                objStreamWriter.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                objStreamWriter.WriteLine(HTMLWriter.TagBodyEnd());
                // This block is written as given, not through HTMLWriter.Text like the other
                // blocks.
                objStreamWriter.WriteLine(OptionalEndBLock);
                objStreamWriter.WriteLine(HTMLWriter.TagHtmlEnde());
                objStreamWriter.Flush();
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
            }
            finally
            {
                if (objFileStream != null)
                {
                    objFileStream.Close();
                }
            }
        }
        #endregion

    }
}
