/*
 * Writes a complete HTML report file from strings that derived pages prepare. Each WriteHTMLPage
 * overload builds the same skeleton in a fixed order: doctype and html, then a head with a fixed
 * title and a style resource, then a body holding strHTMLCodeHeader followed by the caller's
 * content. The longer overloads add a caller script block and a second CSS resource to the head,
 * and the longest also writes a raw block after the body. The constructor sets the state the
 * writers share: UTF-8 encoding, an empty header and a logger that receives any failure.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;

using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;


namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public class ReportPage {

        protected string strFilenamePage = "";

        protected string strHTMLCodeHeader;
        protected string strHTMLCodeContent;

        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";

        /// <summary>
        /// Ready-made script block that calls ShowHeader(); the writers below do not insert it
        /// themselves.
        /// </summary>
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";

        protected ReportPageHeaderGenerator objPageHeaderGen;
        protected SecurityManager objSecurityManager;

        protected Logger objLogger;

        protected System.Text.Encoding codingHtmlWriter;

        protected System.Resources.ResourceManager rm;
 
        public ReportPage() {

            objSecurityManager = new SecurityManager();

            // Construct Pathes
            strPathHTMLImages = Path.Combine(
                          FileNameMapping.Instance.PathReports,
                          "Images");

            // Resource lookups use the Reporter localization resources, found through the assembly
            // that holds that type.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            codingHtmlWriter = Encoding.UTF8;
            // An empty header means the body starts directly with the page content until a derived
            // page fills strHTMLCodeHeader.
            strHTMLCodeHeader = "";

            objLogger = new Logger();
        }


        #region Protected Fkt - HTML Writer

        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter) {

            FileStream fileObj = null;
            StreamWriter HtmlFile = null;

            try {

                // FileMode.Create makes a new file or overwrites an existing one, so each call
                // replaces any earlier report at Filename.
                fileObj = new FileStream(Filename,
                            FileMode.Create,
                            FileAccess.Write);

                HtmlFile = new System.IO.StreamWriter(fileObj, codingHtmlWriter);
                HtmlFile.BaseStream.Seek(0, SeekOrigin.End);

                HtmlFile.WriteLine(HTMLWriter.Doctype());
                HtmlFile.WriteLine(HTMLWriter.TagHtml());

                HtmlFile.WriteLine(HTMLWriter.TagHead());
                HtmlFile.WriteLine(HTMLWriter.TagTitle("ECU Report"));

                HtmlFile.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                HtmlFile.WriteLine(HTMLWriter.TagHeadEnd());

                HtmlFile.WriteLine(HTMLWriter.TagBody(Color.White, 4));

                // The body order is fixed: the shared header markup comes first, then the caller's
                // content.
                HtmlFile.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
               
                HtmlFile.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                HtmlFile.WriteLine(HTMLWriter.TagBodyEnd());
                HtmlFile.WriteLine(HTMLWriter.TagHtmlEnde());

                // The flush is needed because the finally block closes only the FileStream, and
                // text still buffered in the StreamWriter would otherwise never reach the file.
                HtmlFile.Flush();
            }
            catch (Exception exc) {
                // Any failure, such as an invalid path or a locked file, is logged and swallowed,
                // so the caller gets no exception and may be left with a partial or missing file.
                objLogger.Log(exc);
            }
            finally {
                // Closes the file even after a failure; the null check covers the case where
                // opening the file threw.
                if (fileObj != null)
                    fileObj.Close();
            }
        }


        /// <summary>
        /// Builds the same page as the two-argument overload, plus JavaScriptBlock and the
        /// event-memory CSS resource, both placed in the head after the style sheet.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock) {

            FileStream fileObj = null;
            StreamWriter HtmlFile = null;

            try {

                fileObj = new FileStream(Filename,
                            FileMode.Create,
                            FileAccess.Write);

                HtmlFile = new System.IO.StreamWriter(fileObj, codingHtmlWriter);
                HtmlFile.BaseStream.Seek(0, SeekOrigin.End);

                HtmlFile.WriteLine(HTMLWriter.Doctype());
                HtmlFile.WriteLine(HTMLWriter.TagHtml());

                HtmlFile.WriteLine(HTMLWriter.TagHead());
                HtmlFile.WriteLine(HTMLWriter.TagTitle("ECU Report"));

                HtmlFile.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
 
                HtmlFile.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                HtmlFile.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                HtmlFile.WriteLine(HTMLWriter.TagHeadEnd());
                HtmlFile.WriteLine(HTMLWriter.TagBody(Color.White, 4));

                HtmlFile.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));

                HtmlFile.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                HtmlFile.WriteLine(HTMLWriter.TagBodyEnd());
                HtmlFile.WriteLine(HTMLWriter.TagHtmlEnde());

                HtmlFile.Flush();
            }
            catch (Exception exc) {
                objLogger.Log(exc);
            }
            finally {
                if (fileObj != null)
                    fileObj.Close();
            }
        }

        /// <summary>
        /// Builds on the three-argument overload: the body gets 0 as the second TagBody argument
        /// instead of 4, and OptionalEndBLock is written after the closing body tag but before the
        /// closing html tag.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock) {

            FileStream fileObj = null;
            StreamWriter HtmlFile = null;

            try {

                fileObj = new FileStream(Filename,
                            FileMode.Create,
                            FileAccess.Write);

                HtmlFile = new System.IO.StreamWriter(fileObj, codingHtmlWriter);
                HtmlFile.BaseStream.Seek(0, SeekOrigin.End);

                HtmlFile.WriteLine(HTMLWriter.Doctype());
                HtmlFile.WriteLine(HTMLWriter.TagHtml());

                HtmlFile.WriteLine(HTMLWriter.TagHead());
                HtmlFile.WriteLine(HTMLWriter.TagTitle("ECU Report"));

                HtmlFile.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));



                HtmlFile.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                HtmlFile.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                HtmlFile.WriteLine(HTMLWriter.TagHeadEnd());
                HtmlFile.WriteLine(HTMLWriter.TagBody(Color.White, 0));

                HtmlFile.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));

                HtmlFile.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                HtmlFile.WriteLine(HTMLWriter.TagBodyEnd());

                // This is written directly rather than through HTMLWriter.Text, so the block
                // reaches the file exactly as passed.
                HtmlFile.WriteLine(OptionalEndBLock);

                HtmlFile.WriteLine(HTMLWriter.TagHtmlEnde());

                HtmlFile.Flush();
            }
            catch (Exception exc) {
                objLogger.Log(exc);
            }
            finally {
                if (fileObj != null)
                    fileObj.Close();
            }
        }



        #endregion Protected Fkt - HTML Writer

    }
}
