/*
 * Base for report pages that write a complete HTML document to disk. The constructor fixes the
 * shared settings: an images folder under the reports path, UTF-8 output, an empty header
 * fragment, a logger and a localized resource manager. Subclasses fill strHTMLCodeHeader, build
 * their own body markup and then call a WriteHTMLPage overload. Each overload wraps that header
 * and body in the same doctype, head with title and style sheet, and body tag. Errors while
 * writing go to the logger and are not passed to the caller.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;


using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    public class ReportPage 
    {
        /// <summary>
        /// The constructor never sets this or the report path, so both stay "" until a subclass
        /// assigns them.
        /// </summary>
        protected string strFilenamePage = "";
        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";

        /// <summary>
        /// Every overload writes this at the top of the body, before the page content. It starts as
        /// "", so a page without a header writes an empty line there.
        /// </summary>
        protected string strHTMLCodeHeader; 
        protected string strHTMLCodeContent; 

        protected ReportPageHeaderGenerator objPageHeaderGen;   

        protected SecurityManager objSecurityManager; 
        
        protected Logger objLogger;
        protected System.Text.Encoding codingHtmlWriter;

        protected System.Resources.ResourceManager rm;

        /// <summary>
        /// Markup that calls ShowHeader() in the browser. The page must define that function, for
        /// example in the script block passed to a WriteHTMLPage overload, or the call fails when
        /// it runs.
        /// </summary>
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";
        

        public ReportPage()
        {
            objSecurityManager = new SecurityManager();

            // Images go in an "Images" subfolder of the reports directory, so a reports path R
            // gives R\Images.
            strPathHTMLImages = System.IO.Path.Combine(
                            VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports,
                            "Images");

            // Looks up localized strings from the Reporter resources, found in the assembly that
            // defines the Reporter type.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            // Every WriteHTMLPage overload passes this encoding to its StreamWriter.
            codingHtmlWriter = System.Text.Encoding.UTF8;
            
            strHTMLCodeHeader = "";

            objLogger = new Logger();
        }

        // Common helper to write the HTML file
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            FileStream fsInterfaceLog = null;
            StreamWriter swrInterfaceLog = null;
            
            try
            {
                // FileMode.Create replaces an existing file, so each call writes the page from
                // scratch. Because the file was just emptied, the seek to the end below leaves the
                // position at 0.
                fsInterfaceLog = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                swrInterfaceLog = new StreamWriter(fsInterfaceLog, codingHtmlWriter);
                swrInterfaceLog.BaseStream.Seek(0, SeekOrigin.End);

                swrInterfaceLog.WriteLine(HTMLWriter.Doctype());
                swrInterfaceLog.WriteLine(HTMLWriter.TagHtml());

                swrInterfaceLog.WriteLine(HTMLWriter.TagHead());
                swrInterfaceLog.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                swrInterfaceLog.WriteLine(HTMLWriter.TagHeadEnd());

                swrInterfaceLog.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                swrInterfaceLog.WriteLine(HTMLWriter.TagBodyEnd());
                swrInterfaceLog.WriteLine(HTMLWriter.TagHtmlEnde());

                // The finally block closes only the FileStream, so text buffered in the writer
                // reaches the file through this Flush.
                swrInterfaceLog.Flush();
            }
            catch (Exception exc)
            {
                // Failures such as an unwritable path are logged and swallowed, and the caller
                // gets no signal. A file that was already created may be left empty or only partly
                // written.
                objLogger.Log(exc);
            }
            finally
            {
                if (fsInterfaceLog != null)
                    fsInterfaceLog.Close();
            }

            
        }

        // Common helper to write the HTML file with a Javascript Part, to change the content later
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            FileStream fsInterfaceLog = null;
            StreamWriter swrInterfaceLog = null;

            try
            {
                fsInterfaceLog = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                swrInterfaceLog = new StreamWriter(fsInterfaceLog, codingHtmlWriter);
                swrInterfaceLog.BaseStream.Seek(0, SeekOrigin.End);

                swrInterfaceLog.WriteLine(HTMLWriter.Doctype());
                swrInterfaceLog.WriteLine(HTMLWriter.TagHtml());

                swrInterfaceLog.WriteLine(HTMLWriter.TagHead());
                swrInterfaceLog.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                // The script block goes in the head after the function style sheet, so its
                // functions are defined before the body markup is parsed. The event-memory CSS
                // follows it.
                swrInterfaceLog.WriteLine(HTMLWriter.Text(JavaScriptBlock));

                swrInterfaceLog.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                swrInterfaceLog.WriteLine(HTMLWriter.TagHeadEnd());

                swrInterfaceLog.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                swrInterfaceLog.WriteLine(HTMLWriter.TagBodyEnd());
                swrInterfaceLog.WriteLine(HTMLWriter.TagHtmlEnde());

                swrInterfaceLog.Flush();
            }
            catch (Exception exc)
            {
                objLogger.Log(exc);
            }
            finally
            {
                if (fsInterfaceLog != null)
                    fsInterfaceLog.Close();
            }
        }


        /// <summary>
        /// Same layout as the script overload, with two differences. The body tag gets 0 instead of
        /// 4 as its second argument. OptionalEndBLock is written after the closing body tag and
        /// before the closing html tag.
        /// </summary>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            FileStream fsInterfaceLog = null;
            StreamWriter swrInterfaceLog = null;

            try
            {
                fsInterfaceLog = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                swrInterfaceLog = new StreamWriter(fsInterfaceLog, codingHtmlWriter);
                swrInterfaceLog.BaseStream.Seek(0, SeekOrigin.End);

                swrInterfaceLog.WriteLine(HTMLWriter.Doctype());
                swrInterfaceLog.WriteLine(HTMLWriter.TagHtml());

                swrInterfaceLog.WriteLine(HTMLWriter.TagHead());
                swrInterfaceLog.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                swrInterfaceLog.WriteLine(HTMLWriter.Text(JavaScriptBlock));

                swrInterfaceLog.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                swrInterfaceLog.WriteLine(HTMLWriter.TagHeadEnd());

                swrInterfaceLog.WriteLine(HTMLWriter.TagBody(Color.White, 0));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                swrInterfaceLog.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                // Anything written after this lands outside the body but inside the html element.
                // A script such as JSEndCodeForHeader placed there runs after the body has been
                // parsed.
                swrInterfaceLog.WriteLine(HTMLWriter.TagBodyEnd());
                // Add the End Part
                swrInterfaceLog.WriteLine(OptionalEndBLock);
                swrInterfaceLog.WriteLine(HTMLWriter.TagHtmlEnde());

                swrInterfaceLog.Flush();
            }
            catch (Exception exc)
            {
                objLogger.Log(exc);
            }
            finally
            {
                if (fsInterfaceLog != null)
                    fsInterfaceLog.Close();
            }
        }

  
    }

}
