/*
 * Writes two banner HTML files into the report folder in one pass, each holding a single resource
 * string: a functional banner and a Zenririx service-logo banner. The constructor fixes both
 * target paths from the given folder and the names in ResourceReportFilenames. CreatePage then
 * creates or overwrites both files and reports the outcome in a ReportPageResult instead of
 * throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public class ReportPageBanner : ReportPage
    {
        private Encoding HtmlWriterCoding;
        private string PathHTMLReport = "";

        private string FilenamePageBanner = "";
        private string FilenamePageBannerZenririx = "";

        public ReportPageBanner(string path) 
        {
            PathHTMLReport = path;
            HtmlWriterCoding = System.Text.Encoding.UTF8;
            FilenamePageBanner = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);
            FilenamePageBannerZenririx = System.IO.Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBannerZenririx);
        }


        public ReportPageResult CreatePage() 
        {

            System.IO.FileStream fs = null;
            System.IO.FileStream fsv = null;

            System.IO.StreamWriter swHTML = null;
            System.IO.StreamWriter swHTMLZenririx = null;
            

            try
            {
                fs = new System.IO.FileStream(FilenamePageBanner, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                // The second file is opened only after the first succeeds. If this line throws,
                // the first file has already been created empty and stays that way, while the
                // result reports PageIOError.
                fsv = new System.IO.FileStream(FilenamePageBannerZenririx, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                
                swHTML = new System.IO.StreamWriter(fs, HtmlWriterCoding);
                swHTMLZenririx = new System.IO.StreamWriter(fsv, HtmlWriterCoding);
                
                swHTML.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                // Both files were just created or truncated, so these seeks leave each writer at
                // position zero.
                swHTMLZenririx.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                swHTMLZenririx.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerZenririxServiceLogo));

                swHTML.Flush();
                swHTMLZenririx.Flush();

                ReportPageResult rprOut = new ReportPageResult();
                rprOut.ResultIsValid = true;
                return rprOut;
            }
            catch (Exception Ex) 
            {
                // This failure path sets only PageState and ResultIsValid. Unlike
                // ReportPageContent and ReportPageStart, no Message is copied from the exception.
                this.objLogger.Log(Ex);

                ReportPageResult rprOut = new ReportPageResult();
                rprOut.PageState = ReportPageState.PageIOError;
                rprOut.ResultIsValid = false;
                return rprOut;


            }
            finally
            {
                // The two streams are closed independently, and each null check covers the case
                // where its FileStream was never created.
                if (fs != null)
                    fs.Close();
                if (fsv != null)
                    fsv.Close();
            }
        }
    }
}
