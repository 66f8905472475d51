/*
 * Writes the entry page of the service delta report: an HTML document whose frameset loads the
 * service report page, plus a message for browsers without frame support. The page is written
 * directly to a stream, not through the base WriteHTMLPage overloads. The outcome is returned as a
 * ReportPageResult instead of only being logged.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public class ReportPageStart : ReportPage
{
    private Encoding HtmlWriterCoding;
    private string FilenamePageStart = "";
    private string PathHTMLReport = "";


    /// <summary>
    /// The start page path is fixed here from the given folder and the start page file name
    /// resource; the base constructor has already created the logger used on failure.
    /// </summary>
    public ReportPageStart(string path)
    {
        this.PathHTMLReport = path;
        this.HtmlWriterCoding = System.Text.Encoding.UTF8;
        FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
    }
    public ReportPageResult CreatePage()
        {
        FileStream fs = null;
        StreamWriter sw = null;
        try
        {
            fs = new FileStream(this.FilenamePageStart, FileMode.Create, FileAccess.Write);
            sw = new StreamWriter(fs, this.HtmlWriterCoding);
            sw.BaseStream.Seek(0, SeekOrigin.End);

            sw.WriteLine(HTMLWriter.TagHtml());
            sw.WriteLine(HTMLWriter.TagHead());
            sw.WriteLine(HTMLWriter.TagTitle("Service Delta Report"));
            sw.WriteLine(HTMLWriter.TagHeadEnd());

            sw.WriteLine("<frameset>");
            // The frame source is a bare file name, so the service report page must lie in the
            // same folder as this start page.
            sw.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceReport, Target.blank));
            sw.WriteLine("</frameset>");


            sw.WriteLine(HTMLWriter.TagNoFrame(" Frames are not supported by your browser!"));
            sw.WriteLine(HTMLWriter.TagHtmlEnde());

            sw.Flush();
            ReportPageResult rpr = new ReportPageResult();
            rpr.ResultIsValid = true;

            return rpr;
        }
        catch (Exception exSR4)
        {
            this.objLogger.Log(exSR4);
            // On failure the result carries PageIOError, the exception message and ResultIsValid
            // false; on success only ResultIsValid is set.
            ReportPageResult rpr = new ReportPageResult();
            rpr.PageState = ReportPageState.PageIOError;
            rpr.Message = exSR4.Message.ToString();
            rpr.ResultIsValid = false;

            return rpr;

        }
        finally
        {
            if (fs != null)
                fs.Close();
        }

    }

    }
}
