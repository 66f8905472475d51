/*
 * Provides the shared state and file output for report pages. The constructor prepares a security
 * manager, the images folder under the reports path, the localized resource manager, UTF-8 output
 * encoding and a logger. Subclasses fill strHTMLCodeHeader and strHTMLCodeContent and set the
 * target file, then call one of the WriteHTMLPage overloads. Each overload recreates the file and
 * wraps the header and content in a full HTML document. The three overloads differ only in what
 * goes into the head, the body margin and an optional block after the body.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public class ReportPage
    {
        /// <summary>
        /// Page header markup; every WriteHTMLPage overload emits it at the top of the body, ahead
        /// of the content passed in. It starts empty, so a page written before a header is
        /// generated has no header section.
        /// </summary>
        protected String strHTMLCodeHeader; 
        /// <summary>
        /// Body content built by a subclass and typically handed to WriteHTMLPage as its second
        /// argument.
        /// </summary>
        protected String strHTMLCodeContent;
        /// <summary>
        /// Full path of the output file; subclass constructors set it, and it stays empty until
        /// then.
        /// </summary>
        protected String strFilenamePage = "";
        protected String strPathHTMLReport = "";
        protected String strPathHTMLImages = "";

        // JS-Code für Header bzw. EventMemory
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";

        protected ReportPageHeaderGenerator objPageHeaderGen;
        protected SecurityManager objSecurityManager;
        protected Logger objLogger;

        /// <summary>
        /// Encoding for every StreamWriter the overloads create; the constructor sets UTF-8.
        /// </summary>
        protected Encoding codingHtmlWriter;        // HTML Font settings
        protected ResourceManager rm;               // global localization var

        
        public ReportPage()
        {
            objSecurityManager = new SecurityManager();
            // Images live in an Images subfolder of the configured reports path; subclasses build
            // image links from this path.
            strPathHTMLImages = Path.Combine(VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports, "Images");

            // localization section 
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            // HTML Font Definition
            codingHtmlWriter = Encoding.UTF8;

            strHTMLCodeHeader = "";

            objLogger = new Logger(); 
        }


        /// <summary>
        /// Writes a complete page to Filename: doctype, then a head with title and the
        /// function-sheet style, then a body with margin value 4 holding the stored header followed
        /// by AdditionalHTMLWriter. Any existing file is replaced. Exceptions are logged and not
        /// rethrown, so the caller gets no signal that the write failed.
        /// </summary>
        protected void WriteHTMLPage(String Filename, String AdditionalHTMLWriter)
        {
            FileStream myFileStream = null;
            StreamWriter mySW = null;

            try
            {
                // fileStream aufbauen !!FileMode "Create" loescht existierende Dateien!! 
                myFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);

                // streamWriter aufbauen mit attached Filestream 
                mySW = new StreamWriter(myFileStream, codingHtmlWriter);

                // Schreiben an das Ende 
                mySW.BaseStream.Seek(0, SeekOrigin.End);


                // Header 
                mySW.WriteLine(HTMLWriter.Doctype());
                mySW.WriteLine(HTMLWriter.TagHtml());
                mySW.WriteLine(HTMLWriter.TagHead());
                mySW.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                mySW.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                mySW.WriteLine(HTMLWriter.TagHeadEnd());

                // Body with general section 
                mySW.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));
                mySW.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                mySW.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                mySW.WriteLine(HTMLWriter.TagBodyEnd());

                // end the Tag 
                mySW.WriteLine(HTMLWriter.TagHtmlEnde());
                // Flush is required because only the FileStream is closed in finally; without it,
                // text still buffered in the writer would never reach the file.
                mySW.Flush();
            }
            catch (Exception Er)
            {
                objLogger.Log(Er);
            }
            finally
            {
                // The stream is null when opening the file threw, so there is nothing to close.
                if (myFileStream != null)
                    myFileStream.Close();
            }

        } // Method WriteHTMLPage 



        /// <summary>
        /// Same as the two-argument overload, but the head also carries JavaScriptBlock followed by
        /// the event-memory style sheet, in that order.
        /// </summary>
        protected void WriteHTMLPage(String Filename, String AdditionalHTMLWriter, String JavaScriptBlock)
        {
            FileStream myFileStream = null;
            StreamWriter mySW = null;

            try
            {

                // fileStream aufbauen !!FileMode "Create" loescht existierende Dateien!! 
                myFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);

                // streamWriter aufbauen mit attached Filestream 
                mySW = new StreamWriter(myFileStream, codingHtmlWriter);

                // Schreiben an das Ende 
                mySW.BaseStream.Seek(0, SeekOrigin.End);


                /* HTML-Ausgabe */
                mySW.WriteLine(HTMLWriter.Doctype());
                mySW.WriteLine(HTMLWriter.TagHtml());
                mySW.WriteLine(HTMLWriter.TagHead());
                mySW.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                mySW.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                mySW.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                mySW.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                mySW.WriteLine(HTMLWriter.TagHeadEnd());

                /* Body mit Schriftbild */
                mySW.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));
                mySW.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                mySW.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                mySW.WriteLine(HTMLWriter.TagBodyEnd());

                // close tag 
                mySW.WriteLine(HTMLWriter.TagHtmlEnde());
                mySW.Flush();
            }
            catch (Exception Er)
            {
                objLogger.Log(Er);
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();
            }

        } // Method WriteHTMLPage 



        /// <summary>
        /// Variant of the three-argument overload that uses body margin value 0. It writes
        /// OptionalEndBLock verbatim after the closing body tag and before the closing html tag;
        /// unlike the other parts, that block is not passed through HTMLWriter.Text.
        /// </summary>
        protected void WriteHTMLPage(String Filename, String AdditionalHTMLWriter, String JavaScriptBlock, String OptionalEndBLock)
        {
            FileStream myFileStream = null;
            StreamWriter mySW = null;

            try
            {
                // fileStream aufbauen !!FileMode "Create" loescht existierende Dateien!! 
                myFileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);

                // streamWriter aufbauen mit attached Filestream 
                mySW = new StreamWriter(myFileStream, codingHtmlWriter);

                // Schreiben an das Ende 
                mySW.BaseStream.Seek(0, SeekOrigin.End);


                /* HTML-Ausgabe */
                mySW.WriteLine(HTMLWriter.Doctype());
                mySW.WriteLine(HTMLWriter.TagHtml());
                mySW.WriteLine(HTMLWriter.TagHead());
                mySW.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                mySW.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                mySW.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                mySW.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                mySW.WriteLine(HTMLWriter.TagHeadEnd());

                /* Body mit Schriftbild */
                mySW.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 0));
                mySW.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                mySW.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                mySW.WriteLine(HTMLWriter.TagBodyEnd());
                mySW.WriteLine(OptionalEndBLock);

                // close tag 
                mySW.WriteLine(HTMLWriter.TagHtmlEnde());
                mySW.Flush();
            }
            catch (Exception Er)
            {
                objLogger.Log(Er);
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();
            }

        } // Method WriteHTMLPage 
    }
}
