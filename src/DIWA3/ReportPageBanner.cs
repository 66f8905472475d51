/*
 * Writes the report's banner page as a UTF-8 HTML file in the report directory. The constructor
 * fixes the target file path, and CreatePage overwrites that file with a doctype and a banner HTML
 * resource. Any failure is logged and returned as an invalid ReportPageResult instead of being
 * thrown.
 */
using System;
using System.Text;
using System.IO;

using VALLAREX.BasicApplicationLayer.IO.HTML;


namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    // ##########################################################################
    //
    //  SEITE: BANNER -  NAVIGATION (WERKZEUGLEISTE, ALLGEMEIN)
    //
    // ##########################################################################

    public class ReportPageBanner : ReportPage
    {
        // ---------------------------------------------------------------------
        //   Site banner
        // ---------------------------------------------------------------------


        private Encoding HtmlWriterCoding;
        private string FilenamePageBanner = "";
        private string PathHTMLReport = "";

        // ################################################################
        //
        //      CONSTRUCTOR
        //
        // ################################################################
        public ReportPageBanner(string path )
        {
            this.PathHTMLReport = path;
            
            // Encoding.UTF8 makes the StreamWriter emit a byte-order mark at the start of the
            // file.
            HtmlWriterCoding = Encoding.UTF8;
            // If the resource filename is an absolute path, Path.Combine ignores the report path.
            FilenamePageBanner = Path.Combine(this.PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);

        }





        // ---------------------------------------------------------------------
        // REPORT: CREATE SITE
        // ---------------------------------------------------------------------
        public ReportPageResult CreatePage()
        {

            // These are declared outside try so the finally block can reach the stream.
            FileStream fS=null;
            StreamWriter sWriter =null;

            try
            {
                // FileMode.Create truncates an existing banner file, so each call rewrites it from
                // scratch.
                fS = new System.IO.FileStream( this.FilenamePageBanner, FileMode.Create, FileAccess.Write);
                sWriter=new System.IO.StreamWriter(fS, this.HtmlWriterCoding);

                sWriter.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                
                sWriter.WriteLine(HTMLWriter.Doctype());
                sWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                

                // Only the FileStream is closed in finally, not the writer, so this flush is what
                // moves the buffered HTML into the file.
                sWriter.Flush();

                ReportPageResult rsl = new ReportPageResult();
                rsl.ResultIsValid = true;
                return rsl;
            }
            catch (Exception exc)
            {
                // This covers failures from opening, writing or flushing the file.
                objLogger.Log(exc);

                ReportPageResult rsl = new ReportPageResult();
                rsl.PageState = ReportPageState.PageIOError;
                rsl.Message = exc.Message.ToString();
                rsl.ResultIsValid = false;

                return rsl;
            }
            finally
            {
                // fS stays null when the FileStream constructor throws, so there is nothing to
                // close.
                if (fS != null)
                {
                    fS.Close();
                }
            }
        }




    }
}
