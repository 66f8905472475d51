/*
 * Erzeugt die eigentliche Startseite
 */

using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;

namespace VALLAREX.ReportingFramework.Pages.DrivingAnalysis
{
    /// <summary>
    /// Writes the start page of the driving analysis report: a frameset holding a single frame that
    /// loads the data page, plus a message for browsers without frame support.
    /// </summary>
    public class ReportPageStart : ReportPage
    {
        #region private Felder
        private Encoding HtmlWriterCoding;
        private string FilenamePageStart = "";
        private string PathHTMLReport = "";
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ReportPageStart(string path)
        {
            PathHTMLReport = path;
            HtmlWriterCoding = Encoding.UTF8;
            // The start page always goes to the same file name in the report folder, so each call
            // replaces the previous start page.
            FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }
        #endregion

        #region public Methoden 
        /// <summary>
        /// Erzeugt die eigentliche Hauptseite bzw.
        /// in diesem Fall, wenn die Seite auf gerufen wird
        /// öffnet sie sich selbständig wieder alle gezeigten Frames
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream fileStream = null;
            StreamWriter writeHTML = null;

            try
            {
                // FileMode.Create empties an existing file, so the following Seek to the end stays
                // at position 0.
                fileStream = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
                writeHTML = new StreamWriter(fileStream, HtmlWriterCoding);
                writeHTML.BaseStream.Seek(0, SeekOrigin.End);

                writeHTML.WriteLine(HTMLWriter.TagHtml());
                writeHTML.WriteLine(HTMLWriter.TagHead());
                writeHTML.WriteLine(HTMLWriter.TagTitle("Driving Analysis Report"));
                writeHTML.WriteLine(HTMLWriter.TagHeadEnd());

                writeHTML.WriteLine("<frameset>");
                // The frame source is a bare file name, so the data page has to sit next to this
                // start page under that name for the frame to load.
                writeHTML.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageDrivingAnalysisData, Target.Right));
                writeHTML.WriteLine("</frameset>");

                // The noframes text is only shown by browsers that cannot display the frameset.
                writeHTML.WriteLine(HTMLWriter.TagNoFrame(" Frames are not supported by your browser!"));
                writeHTML.WriteLine(HTMLWriter.TagHtmlEnde());
                // Flush moves the buffered text into the file; finally closes only the FileStream,
                // never the StreamWriter.
                writeHTML.Flush();
                
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                ReportPageResult FailResult = new ReportPageResult();
                // Exceptions are logged and turned into a PageIOError result carrying the message.
                // On success, only ResultIsValid is set and PageState keeps its default.
                FailResult.PageState = ReportPageState.PageIOError;
                FailResult.Message = ex.Message.ToString();
                FailResult.ResultIsValid = false;

                return FailResult;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        #endregion
    }
}
