using System;
using System.IO;
using System.Resources;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using System.Drawing;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using System.Text;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Superclass from which all other page classes are inherited.
    /// </summary>
    public class ReportPage
    {
        /// <summary>
        /// HTML-String which is generated for the header
        /// </summary>
        protected string strHTMLCodeHeader;

        /// <summary>
        /// HTML-String which is generated for the content.
        /// </summary>
        protected string strHTMLCodeContent;

        /// <summary>
        /// This string contains the filename for the page class
        /// </summary>
        protected string strFilenamePage = "";

        /// <summary>
        /// This string contains the filename for the report page
        /// </summary>
        protected string strPathHTMLReport = "";

        /// <summary>
        /// Pointer to the generator for the header on the pages
        /// </summary>
        protected ReportPageHeaderGenerator objPageHeaderGen;

        /// <summary>
        /// This object provides the functionality for the HTML-Report.
        /// </summary>
        protected SecurityManager objSecurityManager;

        /// <summary>
        /// This variable contains the path to the Images.
        /// </summary>
        protected string strPathHTMLImages = "";

        /// <summary>
        /// This variable contains the coding which will be written into the .html file
        /// </summary>
        protected Encoding  codingHtmlWriter;

        /// <summary>
        /// Access to the logger.
        /// </summary>
        protected Logger objLogger;

        /// <summary>
        /// Access to the resource manager
        /// </summary>
        protected ResourceManager rm;

        /// <summary>
        /// this string is the end part of the java script from the html
        /// </summary>
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";

        /// <summary>
        /// default constructor.
        /// </summary>
        public ReportPage()
        {
            // The resource base name must match the name under which the Reporter resources are
            // embedded in their assembly, or GetString lookups fail at run time.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter",typeof(Localization.Resources.Reporter).Assembly);
            objSecurityManager = new SecurityManager();
            // The image path is taken from the shared reports path when the object is constructed,
            // not when a page is written.
            strPathHTMLImages = Path.Combine(BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports, "Images");
            // Encoding.UTF8 makes StreamWriter write a byte-order mark at the start of each page.
            codingHtmlWriter = System.Text.Encoding.UTF8;
            strHTMLCodeHeader = "";
            objLogger = new BasicApplicationLayer.IO.Logging.Logger();
        }

        /// <summary>
        /// This function wrapps the contents of a .Report-Page with the Header codes, so that the full HTML-report is created.
        /// This function is used for the first variant, which is used for the other pages than the page for measured values and
        /// DIWA diagnostic requests.
        /// </summary>
        /// <param name="Filename">Flename of the report</param>
        /// <param name="AdditionalHTMLWriter">Content of the report in HTML-Coding</param>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            FileStream myFileStream = null;
            StreamWriter myStreamWriter = null;
            try
            {
                // FileMode.Create truncates any existing file, so each call replaces the page
                // completely.
                myFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                myStreamWriter = new StreamWriter(myFileStream, codingHtmlWriter);
                // Because the file has just been truncated, seeking to the end leaves the position
                // at 0.
                myStreamWriter.BaseStream.Seek(0, SeekOrigin.End);

                
                // The style sheet goes inside head and the generated header goes before the
                // content. Subclasses must fill strHTMLCodeHeader before calling this method.
                myStreamWriter.WriteLine(HTMLWriter.Doctype());
                myStreamWriter.WriteLine(HTMLWriter.TagHtml());
                myStreamWriter.WriteLine(HTMLWriter.TagHead());
                myStreamWriter.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                myStreamWriter.WriteLine(HTMLWriter.Text(
                    ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet 
                    ));
           
                myStreamWriter.WriteLine(HTMLWriter.TagHeadEnd());
                myStreamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                myStreamWriter.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                myStreamWriter.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                myStreamWriter.WriteLine(HTMLWriter.TagBodyEnd());
                myStreamWriter.WriteLine(HTMLWriter.TagHtmlEnde());
                myStreamWriter.Flush();
            }
            catch (Exception fileException)
            {
                // Write errors are only logged here, so callers cannot tell a failed write from a
                // successful one.
                objLogger.Log(fileException);
            }
            finally
            {
                // Only the FileStream is closed. Flush has already pushed the writer's buffer on
                // the success path.
                if (myFileStream != null)
                    myFileStream.Close();
            }
        }

                /// <summary>
        /// This function wrapps the contents of a .Report-Page with the Header codes, so that the full HTML-report is created.
        /// This function is used for the first variant, which is used for the other pages than the page for measured values and
        /// DIWA diagnostic requests.
        /// </summary>
        /// <param name="Filename">Flename of the report</param>
        /// <param name="AdditionalHTMLWriter">Content of the report in HTML-Coding</param>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            FileStream myFileStream = null;
            StreamWriter myStreamWriter = null;
            try
            {
                myFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                myStreamWriter = new StreamWriter(myFileStream, codingHtmlWriter);
                myStreamWriter.BaseStream.Seek(0, SeekOrigin.End);


                myStreamWriter.WriteLine(HTMLWriter.Doctype());
                myStreamWriter.WriteLine(HTMLWriter.TagHtml());
                myStreamWriter.WriteLine(HTMLWriter.TagHead());
                myStreamWriter.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                myStreamWriter.WriteLine(HTMLWriter.Text(
                    ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet 
                    ));
                // The script block is written after the shared style sheet and before the event
                // memory CSS, all inside head.
                myStreamWriter.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                myStreamWriter.WriteLine(HTMLWriter.Text(
                    ResourceReportHTMLCode.HTMLCodeCSSEventMem
                    ));
                myStreamWriter.WriteLine(HTMLWriter.TagHeadEnd());
                myStreamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                myStreamWriter.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                myStreamWriter.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                myStreamWriter.WriteLine(HTMLWriter.TagBodyEnd());
                myStreamWriter.WriteLine(HTMLWriter.TagHtmlEnde());
                myStreamWriter.Flush();
            }
            catch (Exception fileException)
            {
                objLogger.Log(fileException);
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();
            }
        }

        /// <summary>
        /// This function wrapps the contents of a .Report-Page with the Header codes, so that the full HTML-report is created.
        /// This function is used for the first variant, which is used for the other pages than the page for measured values and
        /// DIWA diagnostic requests.
        /// </summary>
        /// <param name="Filename">Flename of the report</param>
        /// <param name="AdditionalHTMLWriter">Content of the report in HTML-Coding</param>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            FileStream myFileStream = null;
            StreamWriter myStreamWriter = null;
            try
            {
                myFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                myStreamWriter = new StreamWriter(myFileStream, codingHtmlWriter);
                myStreamWriter.BaseStream.Seek(0, SeekOrigin.End);


                myStreamWriter.WriteLine(HTMLWriter.Doctype());
                myStreamWriter.WriteLine(HTMLWriter.TagHtml());
                myStreamWriter.WriteLine(HTMLWriter.TagHead());
                myStreamWriter.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                myStreamWriter.WriteLine(HTMLWriter.Text(
                    ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet 
                    ));
                myStreamWriter.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                myStreamWriter.WriteLine(HTMLWriter.Text(
                    ResourceReportHTMLCode.HTMLCodeCSSEventMem
                    ));
                myStreamWriter.WriteLine(HTMLWriter.TagHeadEnd());
                // This overload uses body margin 0 where the others use 4.
                myStreamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 0));
                myStreamWriter.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                myStreamWriter.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                myStreamWriter.WriteLine(HTMLWriter.TagBodyEnd());
                // The end block is written after the closing body tag and before the closing html
                // tag. It is not wrapped in HTMLWriter.Text.
                myStreamWriter.WriteLine(OptionalEndBLock);
                myStreamWriter.WriteLine(HTMLWriter.TagHtmlEnde());
                myStreamWriter.Flush();
            }
            catch (Exception fileException)
            {
                objLogger.Log(fileException);
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();
            }
        }

         
        
    }
}
