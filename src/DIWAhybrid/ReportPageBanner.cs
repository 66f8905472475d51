/*
 * Erzeugt die Banner Seite mit dem Firmenlogo und
 * der Ansprechmöglichkeit dieser
 */

using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
    /// <summary>
    /// Writes the banner page of a report into the folder passed to the constructor; the logger
    /// used on failure comes from the ReportPage constructor.
    /// </summary>
    public class ReportPageBanner : ReportPage
	{
        #region private Felder
        private Encoding HtmlWriterCoding;
        private string FilenamePageBanner = "";
        private string FilenamePageBannerZenririx = "";
        private string PathHTMLReport = "";
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor mit allen wichtigen notwendigen Daten
        /// </summary>
        public ReportPageBanner(string path)
        {
            PathHTMLReport = path;
            HtmlWriterCoding = Encoding.UTF8;

            FilenamePageBanner = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);
            FilenamePageBannerZenririx = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBannerZenririx);
        }

        #endregion

        /// <summary>
        /// Erzeugt das Reportbanner.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream SW = null;
            StreamWriter writeHTML = null;

            try
            {
                // FileMode.Create truncates any existing file, so the Seek to the end lands at
                // position 0 and the old banner is replaced.
                SW = new FileStream(FilenamePageBanner, FileMode.Create, FileAccess.Write);
                writeHTML = new StreamWriter(SW, HtmlWriterCoding);
                writeHTML.BaseStream.Seek(0, SeekOrigin.End);

                writeHTML.WriteLine(HTMLWriter.Doctype());
                // Apart from the DOCTYPE line, the whole page is the resource string, so changing
                // the banner means changing that resource.
                writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                // Without this Flush, text buffered in the StreamWriter would be lost, because
                // finally closes only the FileStream.
                writeHTML.Flush();
                
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                ReportPageResult FailResult = new ReportPageResult();
                // Any exception ends up here and is logged. The caller receives ResultIsValid
                // false and PageIOError with the exception message instead of the exception
                // itself.
                FailResult.PageState = ReportPageState.PageIOError;
                FailResult.Message = ex.Message.ToString();
                FailResult.ResultIsValid = false;

                return FailResult;
            }
            finally
            {
                if (SW != null)
                    SW.Close();
            }
        }
    }
}
