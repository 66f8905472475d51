/*
 * Builds the content page as a table of four rows, two of which link to the service report page.
 * The constructor fixes the output path from the given folder and
 * ResourceReportFilenames.FilenamePageContent. CreatePage writes the whole page with its own
 * stream rather than through WriteHTMLPage, so this page gets no doctype and no strHTMLCodeHeader.
 * Success or failure comes back as a ReportPageResult, and on failure the exception message is
 * copied into it.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    /// <summary>
    /// ***************************************************************************************
    /// FILE : ReportPageContent.cs
    /// 
    /// This class generates the content (menu) page of the HTML report. 
    /// 
    /// ***************************************************************************************
    /// </summary>
    internal class ReportPageContent : ReportPage
    {
        private Encoding HtmlWriterCoding;
        private string PathHTMLReport = "";

        private string FilenamePageContent = "";

        private string[] Fontlist = new string[] { "Verdana", "Arial" };

        public ReportPageContent(string path) 
        {
            PathHTMLReport = path;
            HtmlWriterCoding = System.Text.Encoding.UTF8;
            FilenamePageContent = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }

        public ReportPageResult CreatePage() 
        {
            System.IO.FileStream fs = null;

            System.IO.StreamWriter swHTML = null;
            
            try
            {
                // FileMode.Create replaces any earlier content page, so the seek to the end that
                // follows stays at position zero.
                fs = new System.IO.FileStream(FilenamePageContent, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                swHTML = new System.IO.StreamWriter(fs, HtmlWriterCoding);
                swHTML.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                // HTML OUT
                swHTML.WriteLine(HTMLWriter.TagHtml());
                swHTML.WriteLine(HTMLWriter.TagHead());
                // The title here differs from the fixed "ECU Report" title that WriteHTMLPage
                // uses.
                swHTML.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools Service Delta Report"));
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                swHTML.WriteLine(HTMLWriter.TagHeadEnd());

                // No TagBody call is made. This resource text stands where the body would open,
                // and TagBodyEnd further down is the matching close.
                swHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeContentJSBodyTag));

                // Every row follows one pattern: a first cell created with arguments 9 and true
                // and closed at once, then a second cell created with 131 in a lighter colour that
                // holds the row's link or stays empty.
                swHTML.WriteLine(HTMLWriter.TagTable(140, false, 100, true, 0, 0, 0));
                // Row 1
                swHTML.WriteLine(HTMLWriter.TagTableTR(Alignment.Center));
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());

                // Row 1 carries no link, and both of its cells are closed empty. Between rows 1 to
                // 3, only the third argument (10 here, 85 and 30 in rows 2 and 3) and the vertical
                // alignment change.
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 10, Valignment.Middle, true));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                swHTML.WriteLine(HTMLWriter.TagTableTREnd());
                
                // Row 2
                swHTML.WriteLine(HTMLWriter.TagTableTR(Alignment.Center));
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 85, Valignment.Middle, true));
                // The link uses the bare file name, not a combined path, so the browser resolves
                // it relative to this page's folder. The service report page must therefore be
                // written into the same directory. Target.ContentPage is passed as the link
                // target.
                swHTML.WriteLine(HTMLWriter.TagLink(ResourceReportFilenames.FilenamePageServiceReport , ResourceReportHTMLCode.HTMLCodeContentJSServiceReportTag, Target.ContentPage));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                swHTML.WriteLine(HTMLWriter.TagTableTREnd());
                // Row 3
                swHTML.WriteLine(HTMLWriter.TagTableTR(Alignment.Center));
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 30, Valignment.Top, true));
                // Links to the same file as row 2, but with a literal label that opens its own
                // font element inside the link text.
                swHTML.WriteLine(HTMLWriter.TagLink(ResourceReportFilenames.FilenamePageServiceReport, "<font size=-1 >Service Fleet Data", Target.ContentPage));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                swHTML.WriteLine(HTMLWriter.TagTableTREnd());
                // Row 4
                swHTML.WriteLine(HTMLWriter.TagTableTR(Alignment.Center));
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                // Row 4 uses the shorter TagTableTD overload, without the third argument or the
                // vertical alignment, and its cell stays empty.
                swHTML.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, true));
                swHTML.WriteLine(HTMLWriter.TagTableTDEnd());
                swHTML.WriteLine(HTMLWriter.TagTableTREnd());
                // End remaining
                swHTML.WriteLine(HTMLWriter.TagFontEnde());
                swHTML.WriteLine(HTMLWriter.TagTableEnd());

                // body end
                swHTML.WriteLine(HTMLWriter.TagBodyEnd());

                // HTML ENDE
                swHTML.WriteLine(HTMLWriter.TagHtmlEnde());
                swHTML.Flush();

                ReportPageResult rprOut = new ReportPageResult();
                rprOut.ResultIsValid = true;
                return rprOut;
            }
            catch (Exception Ex) 
            {
                this.objLogger.Log(Ex);

                ReportPageResult rprOut = new ReportPageResult();
                rprOut.PageState  = ReportPageState.PageIOError;
                // Message carries the exception text so callers can report why the page failed.
                // Calling ToString on a string returns the same text.
                rprOut.Message =  Ex.Message.ToString();
                rprOut.ResultIsValid = false;
                return rprOut;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
    }
}
