using System;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Builds the I/O configuration page of a DIWA5 hybrid unit. The page frame follows the E200
    /// configuration page; a DIWA5H upload carries no digital-I/O measurement (its switch program
    /// configuration is shown on the LID page), so the page holds the "not available" notice.
    /// </summary>
    public class ReportPageConfiguration : ReportPage
    {
        public ReportPageConfiguration(string path)
        {
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageConfiguration);
            }
        }

        /// <summary>
        /// Writes the configuration page. Any exception is logged and returned as PageIOError.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                // The Config page type carries the I/O configuration title, anchor and help page.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Config, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.None).ToString();
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, string.Empty, JSEndCodeForHeader);

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }
    }
}
