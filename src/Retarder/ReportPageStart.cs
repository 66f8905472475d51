/*
 * Writes the report's start file: a frameset that loads the content page and one initial page. The
 * constructor decides from the application settings which initial page to show: overview, event
 * memory or identification. CreatePage then writes the frameset directly with its own writer
 * instead of using the base WriteHTMLPage. An exception while writing is logged and returned as
 * PageIOError with its message. The file stream is closed in every case.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using VALLAREX.Localization.Resources;


using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
    public class ReportPageStart : ReportPage
    {

        #region KONSTRUKTOR
        /// <summary>
        /// The start page is chosen once, here, from the settings; a later settings change does not
        /// affect an existing instance.
        /// </summary>
        public ReportPageStart(string path) : base()
        {

            // Pfade für die HTML-Reports anlegen
            PathHTMLReport = path;

            // Überprüfen, welche Seite als erste gezeigt werden muss
            Startpage = GetFirstPageToShow();

            // This class writes with its own encoding field; it does not use the base class field.
            HtmlWriterCoding = System.Text.Encoding.UTF8;

            FilenamePageStart = Path.Combine(PathHTMLReport,
                ResourceReportFilenames.FilenamePageStart);

        }
        #endregion


        /// <summary>
        /// Frame order matters: the content page goes in the main target first, then the chosen
        /// start page in frameContent.
        /// </summary>
        public ReportPageResult CreatePage()
        {

            FileStream fso = null;
            StreamWriter hw = null;
            try
            {

                fso = new FileStream(FilenamePageStart, FileMode.Create,
         FileAccess.Write);
                hw = new StreamWriter(fso, HtmlWriterCoding);
                hw.BaseStream.Seek(0, SeekOrigin.End);


                hw.WriteLine(HTMLWriter.Doctype());
                hw.WriteLine(HTMLWriter.TagHtml());

                hw.WriteLine(HTMLWriter.TagHead());
                hw.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
                hw.WriteLine(HTMLWriter.TagHeadEnd());

                hw.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));

                // This frame gets the file name only, not a full path, so it is resolved against
                // the folder of the start file.
                hw.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target.main));


                // GetFirstPageToShow only returns Overview, Events or IdentPage, so exactly one of
                // these cases writes the second frame.
                switch (Startpage)
                {
                    case ReportContentPages.Overview:
                        hw.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target.frameContent));
                        break;
                    case ReportContentPages.Events:
                        hw.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target.frameContent));
                        break;
                    case ReportContentPages.IdentPage:
                        hw.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification, Target.frameContent));
                        break;
                }


                // The frameset is closed by hand because nothing in this method writes a closing
                // frameset tag.
                hw.WriteLine("</frameset>");

                hw.WriteLine(HTMLWriter.TagHtmlEnde());
                hw.Flush();

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;

            }
            catch (Exception ex)
            {

                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                // Unlike the other pages, the exception text is also passed back to the caller in
                // the result.
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
            finally
            {
                // Closes the file even on failure; on success the writer was flushed first, so all
                // text reaches the file.
                if (fso != null)
                    fso.Close();
            }

        }


        /// <summary>
        /// Later checks override earlier ones, giving priority Overview over Events over Ident. For
        /// example, Ident and Event true with Overview false gives Events. If all are false, the
        /// Overview default stays.
        /// </summary>
        private ReportContentPages GetFirstPageToShow()
        {
            ReportContentPages result = ReportContentPages.Overview;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident == true)
                result = ReportContentPages.IdentPage;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event == true)
                result = ReportContentPages.Events;
            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview == true)
                result = ReportContentPages.Overview;
            return result; 
        }

        #region VARIABLEN

        private Encoding HtmlWriterCoding;

        private string FilenamePageStart = "";
        private string PathHTMLReport = "";

        private ReportContentPages Startpage = ReportContentPages.Overview;

        #endregion
    }
}
