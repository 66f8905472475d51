/*
 * Writes a complete report HTML page to disk from pieces that subclasses prepare. A subclass sets
 * strHTMLCodeHeader and its own content, then calls one of three WriteHTMLPage overloads with a
 * file name and the body markup. Each overload writes the same fixed frame: doctype, head with
 * title and style sheet, body, then the header and the content. The overloads differ only in extra
 * head script, extra event-memory CSS, body margin and an optional block after the body. Write
 * errors are logged and never reach the caller.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Reflection;
using VALLAREX.Localization.Resources;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO.HTML;


namespace VALLAREX.ReportingFramework.Pages.DrivingAnalysis
{
    /// <summary>
    /// Base for the report page classes, which share its header, content, path and resource fields.
    /// </summary>
    public class ReportPage
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Prepares the shared helpers every page needs, so subclass constructors only have to set
        /// their own paths and file names.
        /// </summary>
        public ReportPage()
        {
            // Security
            objSecurityManager = new SecurityManager();

            // Pfadfestlegung für HTML-Grafiken
            this.strPathHTMLImages = Path.Combine(
                BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports,
                "Images");


            // Laden der Ressourcen-Datei
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter",
                typeof(Reporter).Assembly);

            // All three WriteHTMLPage overloads encode with this field. strHTMLCodeHeader starts
            // empty, so a page written before a subclass sets it gets an empty header text.
            codingHtmlWriter = System.Text.Encoding.UTF8;
            strHTMLCodeHeader = "";

            // Logger
            objLogger = new Logger();

        }
        #endregion



        /// <summary>
        /// Simplest overload: its head carries only the style sheet and its body has margin 4.
        /// AdditionalHTMLWriter is wrapped with HTMLWriter.Text after the page header.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            FileStream fso = null;
            StreamWriter hw = null;

            try
            {

                // FileMode.Create makes a new file or truncates an existing one, so each call
                // replaces the page completely.
                fso = new FileStream(Filename, FileMode.Create,
          FileAccess.Write);
                hw = new StreamWriter(fso, codingHtmlWriter);
                hw.BaseStream.Seek(0, SeekOrigin.End);

                hw.WriteLine(HTMLWriter.Doctype());
                hw.WriteLine(HTMLWriter.TagHtml());

                hw.WriteLine(HTMLWriter.TagHead());
                hw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                hw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                hw.WriteLine(HTMLWriter.TagHeadEnd());


                hw.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));

                // The header always comes before the caller's content, so the content appears
                // below the page header.
                hw.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                hw.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                hw.WriteLine(HTMLWriter.TagBodyEnd());
                hw.WriteLine(HTMLWriter.TagHtmlEnde());
                hw.Flush();
            }
            catch (Exception ex)
            {
                // The exception is only logged and not rethrown, so the calling CreatePage returns
                // normally even when the file could not be written.
                objLogger.Log(ex);

            }
            finally
            {
                // Closing the FileStream in finally releases the file handle on both success and
                // failure. The writer was flushed in the try block, so its buffered text reaches
                // the stream before the close.
                if (fso != null)
                    fso.Close();
            }

        }


        /// <summary>
        /// Same as the first overload, but JavaScriptBlock and the event-memory CSS are also
        /// written into the head.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            FileStream fso = null;
            StreamWriter hw = null;


            try
            {
                fso = new FileStream(Filename, FileMode.Create,
          FileAccess.Write);
                hw = new StreamWriter(fso, codingHtmlWriter);
                hw.BaseStream.Seek(0, SeekOrigin.End);

                hw.WriteLine(HTMLWriter.Doctype());
                hw.WriteLine(HTMLWriter.TagHtml());

                hw.WriteLine(HTMLWriter.TagHead());
                hw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                hw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                // The script goes after the style sheet and before the event-memory CSS, all still
                // inside the head.
                hw.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                hw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                hw.WriteLine(HTMLWriter.TagHeadEnd());

                hw.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));

                hw.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                hw.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                hw.WriteLine(HTMLWriter.TagBodyEnd());
                hw.WriteLine(HTMLWriter.TagHtmlEnde());
                hw.Flush();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

            }
            finally
            {
                if (fso != null)
                    fso.Close();
            }

        }



        /// <summary>
        /// Variant with a body margin of 0 and an extra block written between the closing body tag
        /// and the closing html tag.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {


            int imageMarginWidth = 0;
            FileStream fso = null;
            StreamWriter hw = null;


            try
            {
                fso = new FileStream(Filename, FileMode.Create,
          FileAccess.Write);
                hw = new StreamWriter(fso, codingHtmlWriter);
                hw.BaseStream.Seek(0, SeekOrigin.End);

                hw.WriteLine(HTMLWriter.Doctype());
                hw.WriteLine(HTMLWriter.TagHtml());

                hw.WriteLine(HTMLWriter.TagHead());
                hw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                hw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                hw.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                hw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                hw.WriteLine(HTMLWriter.TagHeadEnd());


                hw.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, imageMarginWidth));

                hw.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                hw.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                hw.WriteLine(HTMLWriter.TagBodyEnd());
                // OptionalEndBLock is written as raw text, not through HTMLWriter.Text, so it must
                // already be valid markup.
                hw.WriteLine(OptionalEndBLock);
                hw.WriteLine(HTMLWriter.TagHtmlEnde());
                hw.Flush();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

            }
            finally
            {
                if (fso != null)
                    fso.Close();
            }

        }
        #region VARIABLEN

        /// <summary>
        /// Page header markup; subclasses fill it from ReportPageHeaderGenerator.GetHeaderHTMLTab
        /// before calling WriteHTMLPage.
        /// </summary>
        protected string strHTMLCodeHeader;

        // Seitenkopf-Generator
        protected ReportPageHeaderGenerator objPageHeaderGen;

        // Security Layer
        protected SecurityManager objSecurityManager;

        // Logging
        protected Logger objLogger;

        // Kodierung der Html-Seite
        protected System.Text.Encoding codingHtmlWriter;
        /// <summary>
        /// Reads the Reporter resource strings from the assembly that contains the Reporter type;
        /// subclasses use it for all localized labels.
        /// </summary>
        protected ResourceManager rm;

        /// <summary>
        /// Target file and folder of the page; these stay empty until a subclass constructor sets
        /// them.
        /// </summary>
        protected string strFilenamePage = "";
        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";
        /// <summary>
        /// Body markup that a subclass builds before handing it to WriteHTMLPage.
        /// </summary>
        protected string strHTMLCodeContent;

        /// <summary>
        /// Ready-made script tag that calls ShowHeader(); as raw markup it fits the
        /// OptionalEndBLock parameter.
        /// </summary>
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";
        #endregion
    }
}
