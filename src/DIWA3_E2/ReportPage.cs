/*
 * Base for report pages. It holds the header and content HTML strings, a logger, a security
 * manager, a resource manager for localized texts and the UTF-8 output encoding. Its three
 * WriteHTMLPage overloads wrap a body string in a full HTML document and write it to a file. A
 * derived page sets strHTMLCodeHeader before calling an overload, because each overload writes the
 * field's value at call time. Every overload replaces the target file and logs write errors
 * instead of rethrowing them, so callers are not told a write failed.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Drawing;

using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO.HTML;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    public class ReportPage
    {
        #region Member Variables
        /// <summary>
        /// Inherited from the class "ReportPage" to save the encoding to use.
        /// /// </summary>
        protected Encoding codingHtmlWriter;

        /// <summary>
        /// Written into the body ahead of the caller's content by every overload. The constructor
        /// sets it to an empty string.
        /// </summary>
        protected string strHTMLCodeHeader;
        /// <summary>
        /// Not assigned here, so it stays null until a derived page sets it.
        /// </summary>
        protected string strHTMLCodeContent;

        // Header Creator
        protected ReportPageHeaderGenerator objPageHeaderGen;

        // security and logging
        protected SecurityManager objSecurityManager;
        /// <summary>
        /// Records the exceptions that the WriteHTMLPage overloads catch and do not rethrow.
        /// </summary>
        protected Logger objLogger;

        // Some "const" and basics
        protected string strFilenamePage = "";
        /// <summary>
        /// Empty until a derived page sets it.
        /// </summary>
        protected string strPathHTMLReport = "";
        /// <summary>
        /// Overwritten in the constructor with the Images folder under the shared report path.
        /// </summary>
        protected string strPathHTMLImages = "";

        // Resourcemanager
        protected ResourceManager rm;

        // EndVar: CodeString for initialization
        protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>";
        #endregion



        #region Constructors

        /// <summary>
        /// Each page instance gets its own SecurityManager, ResourceManager and Logger.
        /// </summary>
        public ReportPage()
        {
            objSecurityManager = new SecurityManager();
            // Pages read localized texts through rm.GetString. Strings are looked up under this
            // base name in the assembly that contains the Reporter type.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            strPathHTMLImages = Path.Combine(FileNameMapping.Instance.PathReports, @"Images");

            // Initialize Report HTML Writer - default: UTF8
            codingHtmlWriter = Encoding.UTF8;

            strHTMLCodeHeader = "";
            objLogger = new Logger();
        }
        #endregion


        #region Helper Functions

        /// <summary>
        /// Writes the whole HTML-Page to a File.
        /// The html body is provided by a string. The strings with html code are all member variables
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="AdditionalHTMLWriter"></param>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
        {
            // Only the FileStream is closed in finally. Text reaches the file through the Flush at
            // the end of the try, so an exception before that point leaves a truncated or partial
            // file.
            FileStream stream = null;
            StreamWriter dest = null;

            try
            {
                // FileMode.Create replaces an existing page instead of appending to it.
                stream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                // With Encoding.UTF8, the StreamWriter writes a byte order mark at the start of
                // the new file.
                dest = new StreamWriter(stream, codingHtmlWriter);

                dest.BaseStream.Seek(0, SeekOrigin.End);
                dest.WriteLine(HTMLWriter.Doctype());
                dest.WriteLine(HTMLWriter.TagHtml());
                dest.WriteLine(HTMLWriter.TagHead());
                dest.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                dest.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                dest.WriteLine(HTMLWriter.TagHeadEnd());
                dest.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                dest.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                dest.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                dest.WriteLine(HTMLWriter.TagBodyEnd());
                dest.WriteLine(HTMLWriter.TagHtmlEnde());
                dest.Flush();
            }
            catch (Exception e)
            {
                // The error goes to the debug output and the log but is not rethrown, so the
                // caller continues as if the page were written.
                System.Diagnostics.Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }


        /// <summary>
        /// Writes the whole HTML-Page to a File.
        /// The html body is provided by a string. The strings with html code are all member variables
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="AdditionalHTMLWriter"></param>
        /// <param name="JavaScriptBlock"></param>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
        {
            FileStream stream = null;
            StreamWriter dest = null;

            try
            {
                stream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                dest = new StreamWriter(stream, codingHtmlWriter);

                dest.BaseStream.Seek(0, SeekOrigin.End);
                dest.WriteLine(HTMLWriter.Doctype());
                dest.WriteLine(HTMLWriter.TagHtml());
                dest.WriteLine(HTMLWriter.TagHead());
                dest.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                dest.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                // Unlike the two-argument overload, this one adds the caller's script block and
                // the event-memory stylesheet inside head, after the shared stylesheet.
                dest.WriteLine(HTMLWriter.Text(JavaScriptBlock));

                dest.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));


                dest.WriteLine(HTMLWriter.TagHeadEnd());
                dest.WriteLine(HTMLWriter.TagBody(Color.White, 4));
                dest.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                dest.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                dest.WriteLine(HTMLWriter.TagBodyEnd());
                dest.WriteLine(HTMLWriter.TagHtmlEnde());
                dest.Flush();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }




        /// <summary>
        /// Writes the whole HTML-Page to a File.
        /// The html body is provided by a string. The strings with html code are all member variables
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="AdditionalHTMLWriter"></param>
        /// <param name="JavaScriptBlock"></param>
        /// <param name="OptionalEndBLock"></param>
        protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
        {
            FileStream stream = null;
            StreamWriter dest = null;


            try
            {
                stream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                dest = new StreamWriter(stream, codingHtmlWriter);

                dest.BaseStream.Seek(0, SeekOrigin.End);
                dest.WriteLine(HTMLWriter.Doctype());
                dest.WriteLine(HTMLWriter.TagHtml());
                dest.WriteLine(HTMLWriter.TagHead());
                dest.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                dest.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                dest.WriteLine(HTMLWriter.Text(JavaScriptBlock));

                dest.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));

                dest.WriteLine(HTMLWriter.TagHeadEnd());
                // This overload passes 0 instead of 4 as the body tag's second argument.
                dest.WriteLine(HTMLWriter.TagBody(Color.White, 0));
                dest.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
                dest.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
                dest.WriteLine(HTMLWriter.TagBodyEnd());
                // The end block goes after the closing body tag and before the closing html tag. A
                // script passed here therefore runs once the header and content markup above it
                // have been parsed.
                dest.WriteLine(OptionalEndBLock);
                dest.WriteLine(HTMLWriter.TagHtmlEnde());
                dest.Flush();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }




        #endregion //Helper Functions
    }
}
