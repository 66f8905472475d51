/*
 * Writes a fixed HTML navigation page into the report folder: a head with a title and a style
 * resource, a body-opening resource, then a table of rows whose right-hand cells hold links to the
 * driving-analysis data page. The constructor fixes the target file from the report folder and a
 * resource filename. CreatePage then writes the whole page in one pass and returns a
 * ReportPageResult that marks either success or an IO error.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;     

namespace VALLAREX.ReportingFramework.Pages.DrivingAnalysis
{
    internal class ReportPageContent : ReportPage
    {
        /// <summary>
        /// Set to UTF-8 in the constructor and used for every string written by CreatePage.
        /// </summary>
        private Encoding HtmlWriterCoding;
        private string FilenamePageContent = "";
        private string PathHTMLReport = "";
        private string[] Fontlist = new string[] {"Verdana", "Arial"};

        //Constructor
        public ReportPageContent(string path)
        {
            this.PathHTMLReport = path;
            this.HtmlWriterCoding = Encoding.UTF8;
            // The target file is fixed here, so every call to CreatePage overwrites the same file
            // in this folder.
            this.FilenamePageContent = Path.Combine(this.PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }
        public ReportPageResult CreatePage()
        {
            // Declared outside the try so the finally block can close the stream whether writing
            // succeeds or throws.
            FileStream fstr = null;
            StreamWriter swr = null;

            try
            {
                //Filestream and StreamWriter to the target file
                fstr = new FileStream(this.FilenamePageContent, FileMode.Create, FileAccess.Write);
                // FileMode.Create truncates any existing file, so the seek to the end below still
                // starts writing at position 0.
                swr = new StreamWriter(fstr, this.HtmlWriterCoding );
                swr.BaseStream.Seek(0, SeekOrigin.End);


                // The page is written as a sequence of opening and closing calls; their order must
                // match, because nothing here checks the nesting.
                swr.WriteLine(HTMLWriter.TagHtml());

                //Headtag der WebSeite
                swr.WriteLine(HTMLWriter.TagHead());
                swr.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools Driving Analysis Report"));
                swr.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));

                //Endtag Kopfinformation
                swr.WriteLine(HTMLWriter.TagHeadEnd());


                //JavaScript für die Verschachtelung
                swr.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeContentJSBodyTag));

                //Kopfzeile
                swr.WriteLine(HTMLWriter.TagTable(140, false, 100, true, 0, 0, 0));
                swr.WriteLine(HTMLWriter.TagTableTR(VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Top));
                // Each row pairs a cell in the darker colour with one in the lighter colour; their
                // numeric arguments, 9 and 131, add up to the table's first argument of 140.
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 10, VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.Center, true));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTREnd());

                //Driving Analysis
                swr.WriteLine(HTMLWriter.TagTableTR(VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Top));
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 85, VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.Center, true));
                // This link and the one two rows below point to the same data page; one uses text
                // from a resource and the other uses literal text.
                swr.WriteLine(HTMLWriter.TagLink(ResourceReportFilenames.FilenamePageDrivingAnalysisData, ResourceReportHTMLCode.HTMLCodeContentJSServiceReportTag, VALLAREX.BasicApplicationLayer.IO.HTML.Target.Document));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTREnd());

                swr.WriteLine(HTMLWriter.TagTableTR(VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Top));
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 30, VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.Top, true));
                swr.WriteLine(HTMLWriter.TagLink(ResourceReportFilenames.FilenamePageDrivingAnalysisData, "<font size=-1 >Driving Analysis", VALLAREX.BasicApplicationLayer.IO.HTML.Target.Document));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTREnd());


                swr.WriteLine(HTMLWriter.TagTableTR(VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Top));
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                // The last row uses the shorter overload and holds no content.
                swr.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, true));
                swr.WriteLine(HTMLWriter.TagTableTDEnd());
                swr.WriteLine(HTMLWriter.TagTableTREnd());




                swr.WriteLine(HTMLWriter.TagFontEnde());
                swr.WriteLine(HTMLWriter.TagTableEnd());

                //Endtag der WebSeite
                swr.WriteLine(HTMLWriter.TagBodyEnd());
                swr.WriteLine(HTMLWriter.TagHtmlEnde());


                // Flushing pushes the StreamWriter's buffered text into the file before the
                // finally block closes the underlying FileStream.
                swr.Flush();

                ReportPageResult rdo = new ReportPageResult();
                // On success only ResultIsValid is set; PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                rdo.ResultIsValid = true;
                return rdo;
            }
            catch (Exception x)
            {
                // objLogger is not declared in this class, so it comes from the ReportPage base
                // class; any exception is logged and returned as a result instead of being
                // rethrown.
                this.objLogger.Log(x);

                ReportPageResult rdo = new ReportPageResult();
                // Every failure, whatever its cause, is reported with the PageIOError state, and
                // the exception text is passed on in Message.
                rdo.PageState = ReportPageState.PageIOError;
                rdo.Message = x.Message.ToString();
                rdo.ResultIsValid = false;

                return rdo;

            }
            finally
            {
                if (fstr != null)
                {
                    // Closing the FileStream releases the file handle on both the success path and
                    // the failure path.
                    fstr.Close();
                }
            }
        }
    }
}
