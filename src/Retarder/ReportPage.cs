/*
 * Base class for report pages that write a complete HTML document to disk. The constructor sets up
 * shared state that subclasses use before calling a WriteHTMLPage overload: localized strings,
 * UTF-8 encoding, an empty header fragment, an images folder and a logger. Each overload wraps the
 * stored header fragment and the caller's body content in the same page skeleton. The longer
 * overloads also add script and style content to the head, and the longest adds a raw block after
 * the body. Write errors are logged and not rethrown.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using VALLAREX.ReportingFramework;
using VALLAREX.Localization.Resources;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using System.Reflection;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using System.Resources;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
    public class ReportPage
    {
        protected string strFilenamePage = "";
        /// <summary>
        /// Placed at the top of the body by every WriteHTMLPage overload, ahead of the caller's
        /// content. The constructor sets it to empty, so a page without a header still writes
        /// cleanly.
        /// </summary>
        protected string strHTMLCodeHeader;
        protected string strHTMLCodeContent;
        /// <summary>
        /// The ReportPage constructor does not set this; it stays empty unless a subclass assigns
        /// it.
        /// </summary>
        protected string strPathHTMLReport = "";
        protected string strPathHTMLImages = "";
        protected ReportPageHeaderGenerator objPageHeaderGen;
        protected SecurityManager objSecurityManager;
        protected Logger objLogger;
        protected Encoding codingHtmlWriter;
        protected ResourceManager rm;
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";

        public ReportPage()
        {
            this.objSecurityManager = new SecurityManager();
            this.strPathHTMLImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
            // Localized strings such as SR_Vehicle are read from the Reporter resource set in the
            // assembly that holds the Reporter type.
            this.rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(Reporter).Assembly);
            this.codingHtmlWriter = System.Text.Encoding.UTF8;
            this.strHTMLCodeHeader = "";
            this.objLogger = new Logger();
        }
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // FileMode.Create truncates an existing file, so the stream starts empty and the
                // seek to the end leaves the position at zero; every call rewrites the whole page.
                fs = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs, this.codingHtmlWriter);
                sw.BaseStream.Seek(0, SeekOrigin.End);

                sw.WriteLine(HTMLWriter.Doctype());
                sw.WriteLine(HTMLWriter.TagHtml());
                sw.WriteLine(HTMLWriter.TagHead());
                sw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                sw.WriteLine(HTMLWriter.TagHeadEnd());

                sw.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                sw.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                sw.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                sw.WriteLine(HTMLWriter.TagBodyEnd());
                sw.WriteLine(HTMLWriter.TagHtmlEnde());

                // The finally block closes only the FileStream and never the StreamWriter, so
                // without this flush the text still buffered in the writer would not reach the
                // file.
                sw.Flush();
            }
            catch (Exception exHTML119)
            {
                // Any failure is logged and swallowed, so the caller cannot tell whether the file
                // was written.
                objLogger.Log(exHTML119);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                fs = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs, this.codingHtmlWriter);
                sw.BaseStream.Seek(0, SeekOrigin.End);

                sw.WriteLine(HTMLWriter.Doctype());
                sw.WriteLine(HTMLWriter.TagHtml());
                sw.WriteLine(HTMLWriter.TagHead());
                sw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                // Unlike the two-argument overload, the head also carries the caller's script
                // block and the event-memory style sheet, placed after the main style sheet.
                sw.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                sw.WriteLine(HTMLWriter.TagHeadEnd());

                sw.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                sw.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                sw.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                sw.WriteLine(HTMLWriter.TagBodyEnd());
                sw.WriteLine(HTMLWriter.TagHtmlEnde());

                sw.Flush();
            }
            catch (Exception exHTML119)
            {
                objLogger.Log(exHTML119);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                fs = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs, this.codingHtmlWriter);
                sw.BaseStream.Seek(0, SeekOrigin.End);

                sw.WriteLine(HTMLWriter.Doctype());
                sw.WriteLine(HTMLWriter.TagHtml());
                sw.WriteLine(HTMLWriter.TagHead());
                sw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                sw.WriteLine(HTMLWriter.Text(JavaScriptBlock));
                sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
                sw.WriteLine(HTMLWriter.TagHeadEnd());

                // The body tag gets 0 here instead of the 4 used by the other two overloads.
                sw.WriteLine(HTMLWriter.TagBody(Color.White, 0));
                sw.WriteLine(HTMLWriter.Text(this.strHTMLCodeHeader));
                sw.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                sw.WriteLine(HTMLWriter.TagBodyEnd());
                // Written as given, without HTMLWriter.Text, between the closing body and html
                // tags; a null block writes just an empty line.
                sw.WriteLine(OptionalEndBLock);
                sw.WriteLine(HTMLWriter.TagHtmlEnde());

                sw.Flush();
            }
            catch (Exception exHTML119)
            {
                objLogger.Log(exHTML119);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

        }

    }

}
