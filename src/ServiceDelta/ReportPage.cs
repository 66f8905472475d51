/*
 * Base class for report pages that writes a complete HTML file around a header string and the body
 * content a caller passes in. The constructor prepares the shared state: UTF-8 encoding, an empty
 * header, a logger, a security manager, a resource manager and the images path under the report
 * folder. Derived pages fill strHTMLCodeHeader and then call one of three WriteHTMLPage overloads.
 * These write the same head and body frame and differ only in extra head blocks, the body argument
 * and a trailing block. Every overload creates or overwrites its file, and any exception is logged
 * and swallowed, so callers get no failure signal.
 */
using System;
using System.Text;
using System.Drawing;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public class ReportPage
    {
        /// <summary>
        /// Written right after the body opens and before the content. Derived pages set it before
        /// calling WriteHTMLPage, and the constructor starts it as an empty string.
        /// </summary>
        protected string strHTMLCodeHeader;
        protected string strHTMLCodeContent;

        protected ReportPageHeaderGenerator objPageHeaderGen;
        protected VALLAREX.BasicApplicationLayer.Security.SecurityManager objSecurityManager;

        protected VALLAREX.BasicApplicationLayer.IO.Logging.Logger objLogger;

        /// <summary>
        /// Encoding for the StreamWriter in every overload. Encoding.UTF8 makes each newly created
        /// page start with a UTF-8 byte order mark.
        /// </summary>
        protected System.Text.Encoding codingHtmlWriter;

        protected string strFilenamePage = "";
        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";

        protected System.Resources.ResourceManager rm;
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";

        public ReportPage() 
        {
            objSecurityManager = new VALLAREX.BasicApplicationLayer.Security.SecurityManager();
            // Report root from FileNameMapping plus an Images subfolder. Path.Combine adds the
            // separator, so a root R gives R\Images on Windows.
            strPathHTMLImages = System.IO.Path.Combine(VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports, "Images");

            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            codingHtmlWriter = System.Text.Encoding.UTF8;
            strHTMLCodeHeader = "";
            objLogger = new VALLAREX.BasicApplicationLayer.IO.Logging.Logger();
        }

        /// <summary>
        /// Two-argument form: a head with the fixed "ECU Report" title and the shared style sheet,
        /// then a body holding strHTMLCodeHeader followed by AdditionalHTMLWriter. Every overload
        /// uses this same title, whatever page calls it.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter) 
        {
            System.IO.FileStream fs = null;
            System.IO.StreamWriter swHTML = null;

            try 
            {
                // FileMode.Create makes a new file or truncates an existing one, so each call
                // replaces the page rather than appending. The seek to the end below therefore
                // stays at position zero.
                fs = new System.IO.FileStream(Filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                swHTML = new System.IO.StreamWriter(fs, codingHtmlWriter);
                swHTML.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                // HTML OUT
                swHTML.WriteLine(HTMLWriter.Doctype());
                swHTML.WriteLine(HTMLWriter.TagHtml());
                swHTML.WriteLine(HTMLWriter.TagHead());
                swHTML.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                swHTML.WriteLine(HTMLWriter.TagHeadEnd());
                swHTML.WriteLine(HTMLWriter.TagBody(Color.White, 4));

                // Write header
                swHTML.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));

                // Write content from child class
                swHTML.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                // end page
                swHTML.WriteLine(HTMLWriter.TagBodyEnd());
                swHTML.WriteLine(HTMLWriter.TagHtmlEnde());
                // The finally block closes only the FileStream, not the writer, so this Flush is
                // what moves the buffered text into the file.
                swHTML.Flush();
            }
            catch (Exception Ex) 
            { 
                // Errors such as a missing folder or a locked file are logged and not rethrown.
                // The method returns normally and may leave an empty or partial file behind.
                this.objLogger.Log(Ex);
            }
            finally
            {
                // fs is still null when the FileStream constructor threw, so this check keeps
                // finally from throwing a NullReferenceException.
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Adds JavaScriptBlock and the event-memory CSS resource inside head, after the shared
        /// style sheet, so both are in place before the body content is parsed. The rest matches
        /// the two-argument form.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            System.IO.FileStream fs = null;
            System.IO.StreamWriter swHTML = null;

            try
            {
                fs = new System.IO.FileStream(Filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                swHTML = new System.IO.StreamWriter(fs, codingHtmlWriter);
                swHTML.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                // HTML OUT
                swHTML.WriteLine(HTMLWriter.Doctype());
                swHTML.WriteLine(HTMLWriter.TagHtml());
                swHTML.WriteLine(HTMLWriter.TagHead());
                swHTML.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                swHTML.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                swHTML.WriteLine(HTMLWriter.TagHeadEnd());
                swHTML.WriteLine(HTMLWriter.TagBody(Color.White, 4));

                // Write header
                swHTML.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));

                // Write content from child class
                swHTML.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                // end page
                swHTML.WriteLine(HTMLWriter.TagBodyEnd());
                swHTML.WriteLine(HTMLWriter.TagHtmlEnde());
                swHTML.Flush();
            }
            catch (Exception Ex)
            {
                this.objLogger.Log(Ex);

            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Differs from the three-argument form in two ways: TagBody gets 0 instead of 4 as its
        /// second argument, and OptionalEndBLock is written after the closing body tag.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            System.IO.FileStream fs = null;
            System.IO.StreamWriter swHTML = null;

            try
            {
                fs = new System.IO.FileStream(Filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                swHTML = new System.IO.StreamWriter(fs, codingHtmlWriter);
                swHTML.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                // HTML OUT
                swHTML.WriteLine(HTMLWriter.Doctype());
                swHTML.WriteLine(HTMLWriter.TagHtml());
                swHTML.WriteLine(HTMLWriter.TagHead());
                swHTML.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                swHTML.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                swHTML.WriteLine(HTMLWriter.TagHeadEnd());
                swHTML.WriteLine(HTMLWriter.TagBody(Color.White, 0));

                // Write header
                swHTML.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));

                // Write content from child class
                swHTML.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));

                // end page
                swHTML.WriteLine(HTMLWriter.TagBodyEnd());
                // Written raw, not through HTMLWriter.Text, and placed before the closing html
                // tag. A null string makes WriteLine emit only a line break.
                swHTML.WriteLine(OptionalEndBLock);
                swHTML.WriteLine(HTMLWriter.TagHtmlEnde());
                swHTML.Flush();
            }
            catch (Exception Ex)
            {
                this.objLogger.Log(Ex);

            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
    }
}
