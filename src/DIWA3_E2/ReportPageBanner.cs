/*
 * Writes the report's banner HTML file into the report folder passed to the constructor, at a path
 * fixed once there from that folder and a resource filename. Each method opens the file with
 * FileMode.Create, so any earlier banner is replaced. It then writes resource HTML through a UTF-8
 * StreamWriter, flushes, and returns a ReportPageResult that is either valid or marked as an IO
 * error. The stream is closed in every case. The two methods differ only in whether a doctype line
 * comes first.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using VALLAREX.BasicApplicationLayer.IO.HTML;


namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    #region ReportPageBanner class ************************
    /// <summary>Class to create html file for the banner page</summary>
    public class ReportPageBanner : ReportPage
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// UTF-8 encoding used by every writer here; with Encoding.UTF8 the StreamWriter emits a
        /// byte order mark at the start of the new file.
        /// </summary>
        System.Text.Encoding HtmlWriterCoding;
        private string FilenamePageBanner = "";
        private string PathHTMLReport = "";
        #endregion

        #region CONSTRUCTOR *******************************
        /// <summary>Constructor</summary>
        /// <param name="path">Path to report folder in which report file is saved.</param>
        public ReportPageBanner(string path)
        {
            PathHTMLReport = path;
            HtmlWriterCoding = System.Text.Encoding.UTF8;
            // Built once here; both create methods write to this same path, so whichever is called
            // last decides the file content.
            FilenamePageBanner = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageBanner);
        }//____________________________________________
        #endregion

        #region PUBLIC METHODS ****************************
        /// <summary>Create a banner page with the Zenririx Navigation Banner</summary>
        /// <returns>True if everything is ok</returns>
        public ReportPageResult CreatePage()
        {
            FileStream MyStream = null;
            StreamWriter writer = null;
            try
            {
                MyStream = new FileStream(this.FilenamePageBanner, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(MyStream, this.HtmlWriterCoding);
                // FileMode.Create truncates an existing file, so seeking to the end leaves the
                // position at 0 and the page starts at the top.
                writer.BaseStream.Seek(0, SeekOrigin.End);
                writer.WriteLine(HTMLWriter.Doctype());
                writer.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                // Flush before returning: the finally block closes only the FileStream, not the
                // writer, so text still in the writer's buffer would never reach the file.
                writer.Flush();

                ReportPageResult retres = new ReportPageResult();
                retres.ResultIsValid = true;
                return retres;
            }

            catch (Exception ex)
            {
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                // On any exception the page is reported as PageIOError with the exception message,
                // and the file may be left empty or partly written.
                objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.Message = ex.Message.ToString();
                res.ResultIsValid = false;
                return res;
            }
            finally
            {
                if (MyStream != null)
                    MyStream.Close();
            }
        }//________________________________________________
        //-----------------------------------------------------------------------------
        /// <summary>Create a banner page with the Zenririx Navigation Banner</summary>
        /// <returns>True if everything is ok</returns>
        //-----------------------------------------------------------------------------
        public ReportPageResult CreatePageForBDSView()
        {
            FileStream MyStream = null;
            StreamWriter writer = null;
            try
            {
                MyStream = new FileStream(this.FilenamePageBanner, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(MyStream, this.HtmlWriterCoding);
                writer.BaseStream.Seek(0, SeekOrigin.End);

                // Same banner content as CreatePage, but with no doctype line before it.
                writer.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLSiteBannerFunctional));
                writer.Flush();

                ReportPageResult retres = new ReportPageResult();
                retres.ResultIsValid = true;
                return retres;
            }

            catch (Exception ex)
            {
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.ResultIsValid = false;
                return res;
            }
            finally
            {
                if (MyStream != null)
                    MyStream.Close();
            }
        }//________________________________________________
        #endregion
    }
    #endregion
}
