/*
 * Writes the HTML report's banner page as a file holding a doctype line and a fixed HTML fragment,
 * and returns a ReportPageResult that is either valid or marks an I/O error.
 */
using System;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    public class ReportPageBanner : ReportPage
    {
        private string FilenamePageBanner = ""; //filename for banner file
        private string PathHTMLReport = ""; //path of the html report
        private System.Text.Encoding HtmlWriterCoding; //Encoding is UTF-8 important if HTML pages are generated in a call of a website 

        public ReportPageBanner(string path)
        {
            this.PathHTMLReport = path;
            //Write HTML output in UTF-8 format
            this.HtmlWriterCoding = System.Text.Encoding.UTF8;
            //Create filename
            this.FilenamePageBanner = System.IO.Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);
        }

        public ReportPageResult CreatePage()
        {
            FileStream objReportFileStream = null;
            StreamWriter objReportFileStreamWriter = null;

            try
            {
                // FileMode.Create replaces any existing banner file, so each call rewrites the
                // page from empty and the seek below stays at position zero.
                objReportFileStream = new FileStream(FilenamePageBanner, FileMode.Create, FileAccess.Write);
                objReportFileStreamWriter = new StreamWriter(objReportFileStream, HtmlWriterCoding);

                objReportFileStreamWriter.BaseStream.Seek(0, SeekOrigin.End);

                objReportFileStreamWriter.WriteLine(HTMLWriter.Doctype());
                objReportFileStreamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                // The finally block closes only the underlying stream, not the writer, so this
                // flush is what moves the buffered text into the file.
                objReportFileStreamWriter.Flush();

                ReportPageResult objRPR = new ReportPageResult();
                objRPR.ResultIsValid = true;

                return objRPR;
            }
            catch (Exception ex)
            {
                // Any exception, such as failing to open or write the file, is logged and returned
                // as an invalid result with its message instead of reaching the caller.
                objLogger.Log(ex);

                ReportPageResult objRPR = new ReportPageResult();
                objRPR.PageState = ReportPageState.PageIOError;
                objRPR.Message = ex.Message.ToString();
                objRPR.ResultIsValid = false;

                return objRPR;
            }
            finally
            {
                if (objReportFileStream != null)
                {
                    objReportFileStream.Close();
                }
            }
        }
    }
}
