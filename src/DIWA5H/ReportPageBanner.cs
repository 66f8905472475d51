/*
 * Writes the banner page of an HTML report as a UTF-8 file: a doctype line followed by fixed
 * banner markup from a resource. The constructor fixes the target path, and CreatePage creates or
 * overwrites that file, returning a valid result or, on any exception, logging it and returning an
 * invalid result that carries PageIOError and the exception message.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer.IO.HTML;


namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public class ReportPageBanner : ReportPage
    {
        private Encoding HtmlWriterCoding;

        private string FilenamePageBanner = "";
        private string PathHTMLReport = "";

        public ReportPageBanner(string path)
        {
            PathHTMLReport = path;
            this.HtmlWriterCoding = Encoding.UTF8;
            FilenamePageBanner = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);
        }

        public ReportPageResult CreatePage()
        {
            FileStream f = null;
            StreamWriter file = null;
            try
            {
                // FileMode.Create truncates an existing banner file, so each call starts from an
                // empty file.
                f = new FileStream(FilenamePageBanner, FileMode.Create, FileAccess.Write);
                file = new StreamWriter(f, HtmlWriterCoding);
                file.BaseStream.Seek(0, SeekOrigin.End);
                file.WriteLine(HTMLWriter.Doctype());
                file.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                // The finally block closes only the FileStream, so this flush is what moves the
                // writer's buffered text into the file.
                file.Flush();
                ReportPageResult r = new ReportPageResult();
                r.ResultIsValid = true;
                return r;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult r = new ReportPageResult();
                r.PageState = ReportPageState.PageIOError;
                r.Message = ex.Message.ToString();
                r.ResultIsValid = false;
                return r;
            }
            finally
            {
                // f stays null when opening the file throws, for example when the folder does not
                // exist.
                if (f != null)
                {
                    f.Close();
                }
            }
        }
    }
}
