/*
 * Writes the frameset start page of the service fleet report into the folder passed to the
 * constructor. CreatePage writes a head with a fixed title, then a frameset holding a vehicle-list
 * frame, a service-report frame and a no-frames message. It returns a ReportPageResult that marks
 * success, or on failure carries PageIOError and the exception message.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    /// <summary>
    /// ***************************************************************************************
    /// FILE : ReportPageStart.cs
    /// 
    /// This class generates the start page (frameset) of the HTML report. 
    /// 
    /// ***************************************************************************************
    /// </summary>
    public class ReportPageStart : ReportPage
    {
        private Encoding HtmlWriterCoding;
        private string PathHTMLReport = "";

        private string FilenamePageStart = "";

        public ReportPageStart(string path) 
        {
            PathHTMLReport = path;
            HtmlWriterCoding = System.Text.Encoding.UTF8;
            FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
        }
       
        public ReportPageResult CreatePage() 
        {
            // Used only as the first argument of TagFrameset below, together with the frameset
            // name FleetReportFrameSet.
            int intLeftFrameWidth = 40;
            System.IO.FileStream fs = null;
            System.IO.StreamWriter swHTML = null;

            try
            {
                // FileMode.Create replaces any earlier start page, so the seek that follows leaves
                // the writer at position zero.
                fs = new System.IO.FileStream(FilenamePageStart, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                swHTML = new System.IO.StreamWriter(fs, HtmlWriterCoding);
                swHTML.BaseStream.Seek(0, System.IO.SeekOrigin.End);

                swHTML.WriteLine(HTMLWriter.TagHtml());
                swHTML.WriteLine(HTMLWriter.TagHead());
                swHTML.WriteLine(HTMLWriter.TagTitle("Service Fleet Report"));
                swHTML.WriteLine(HTMLWriter.TagHeadEnd());

                swHTML.WriteLine(HTMLWriter.TagFrameset(intLeftFrameWidth, "FleetReportFrameSet"));
                // Frame sources are bare file names, so they resolve next to this start page, and
                // the vehicle-list and service-report pages must be written to the same folder.
                // The colour #2D4275 is the RGB value (45, 66, 117) also used for the chart title
                // box.
                swHTML.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageVehilceList, Target.FleetReportLeftFrame, "FleetReportVehicleFrame", "#2D4275"));
                swHTML.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceReport, Target.ServiceReportRightFrame));
                swHTML.WriteLine(HTMLWriter.TagNoFrame(" Frames are not supported by your browser!"));
                // The closing frameset tag is written as a literal string, after the no-frames
                // text and before TagHtmlEnde.
                swHTML.WriteLine("</frameset>");
                swHTML.WriteLine(HTMLWriter.TagHtmlEnde());
                swHTML.Flush();

                ReportPageResult rprOut = new ReportPageResult();
                rprOut.ResultIsValid = true;
                return rprOut;
            }
            catch ( Exception Ex) 
            {
                // Failure is logged and turned into a result rather than rethrown. A partly
                // written file may remain because the FileStream is still closed in finally.
                this.objLogger.Log(Ex);

                ReportPageResult rprOut = new ReportPageResult();
                rprOut.PageState  = ReportPageState.PageIOError;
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
