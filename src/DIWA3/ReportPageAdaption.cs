/*
 * Builds the adaption page of a DIWA3 report from a KWP_DIWA3_E310_ECUFile. CreatePage produces a
 * saved HTML file with a generated header, and CreatePageHTMLCode returns a bare HTML fragment.
 * Both entry points first refresh bShowTrafficLights from the security manager and then call
 * CreateDIWAAdaptionDataTabValues. That method gets an analysis from a DIWAAdaptionManager and
 * lays it out in a 41 by 9 grid of HtmlTabField cells, merging the section title rows. The cell
 * helpers read bShowTrafficLights, so the flag must be set before the grid is built. The finished
 * markup is left in the inherited strHTMLCodeContent field, which the entry points then save to a
 * file or return.
 */
using System;
using System.Text;

using System.Resources;

using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Relies on inherited fields (strPathHTMLReport, strFilenamePage, strHTMLCodeHeader,
    /// strHTMLCodeContent) and helpers (rm, objLogger, objSecurityManager, WriteHTMLPage,
    /// JSEndCodeForHeader). Each call overwrites strHTMLCodeContent, so the content of one call is
    /// replaced by the next call on the same instance.
    /// </summary>
    public class ReportPageAdaption : ReportPage
    {
        /// <summary>
        /// Picks between status-colored and plain pressure cells in FillPressureCell. It starts
        /// false and is set again at the start of each CreatePage and CreatePageHTMLCode call,
        /// before any cell is built, so a value from an earlier call does not carry into a new
        /// grid.
        /// </summary>
        private bool bShowTrafficLights = false;

        #region constructer
       /// <summary>
        /// constructor of report page adaption
        /// </summary>    
        public ReportPageAdaption(string path)
            : base()
        {
            // With a null path neither the report directory nor the page filename is set here, so
            // both keep whatever the base constructor left in them, and CreatePage later passes
            // strFilenamePage to WriteHTMLPage unchanged. With a path, the filename is that path
            // joined with the adaption page name from ResourceReportFilenames.
            if (path != null)
            {
                //store the path
                strPathHTMLReport = path;

                //combine the ouput path with the result page filename
                strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageAdaption);
            }
        }
        #endregion

        #region interface methods
        /// <summary>
        /// Create adaption page and save it as HTML file.
        /// </summary>
        /// <param name="dataObject">ECUFile data</param>
        /// <returns> ReportPageResult  </returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // The catch below receives exceptions from the header generator, the security check
            // and WriteHTMLPage. Failures while building the table do not reach it, because
            // CreateDIWAAdaptionDataTabValues catches its own and writes an error message into the
            // content. In that case the page is still saved and the result is still marked valid.
            try
            {
                // The header generator receives the adaption page identifier and the whole ECU
                // file. Its HTML is kept in the inherited strHTMLCodeHeader field rather than
                // passed to WriteHTMLPage. CreatePageHTMLCode clears the same field.
                objPageHeaderGen = new ReportPageHeaderGenerator(
                    VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Page_Report_DIWA3_AdaptData, dataObject);

                //generate the Header HTML Code
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // Can the user see traffic light colors?
                bShowTrafficLights = objSecurityManager.AccessReportingService(
                    VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Dispatch);

                //create the DIWA adaption data in HTML code
                CreateDIWAAdaptionDataTabValues(dataObject);

                //generate and save the report page as HTML file
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // Only ResultIsValid is set on success. PageState and Message keep their defaults,
                // unlike in the failure path below.
                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.ResultIsValid = true;

                return objReportPageResult;
            }
            catch (Exception ex)
            {
                // The exception is logged before the result is built, so the full exception is
                // kept even though the result carries only its message text.
                objLogger.Log(ex);

                // Every exception caught here is reported as PageIOError, whichever step raised
                // it.
                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.PageState = ReportPageState.PageIOError;
                objReportPageResult.Message = ex.Message.ToString();
                objReportPageResult.ResultIsValid = false;

                return objReportPageResult;
            }

        }


        /// <summary>
        /// Returns the adaption table as an HTML fragment, writes no file and generates no header;
        /// strHTMLCodeHeader is cleared instead. Like CreatePage, it refreshes bShowTrafficLights
        /// before building the table. A failure inside the table builder comes back as the error
        /// message markup, because that builder catches its own exceptions. Only failures outside
        /// it, such as in the security check, return Constants.strNotAvailable.
        /// </summary>
        public string CreatePageHTMLCode(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // The try covers the security check and the table build. If the security check throws,
            // the table is not rebuilt and this method returns strNotAvailable rather than any
            // content left from an earlier call.
            try
            {
                //generate the Header HTML Code
                strHTMLCodeHeader = "";

                // Can the user see traffic light colors?
                bShowTrafficLights = objSecurityManager.AccessReportingService(
                    VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.Dispatch);

                //create the DIWA adaption data in HTML code
                CreateDIWAAdaptionDataTabValues(dataObject);

                // The fragment is read back from the shared content field that the table builder
                // has just filled.
                return strHTMLCodeContent;
            }
            catch (Exception ex)
            {
                // The exception is logged and replaced by Constants.strNotAvailable, so this
                // method returns a string in every case and callers get no exception from it.
                objLogger.Log(ex);
                return VALLAREX.BasicApplicationLayer.Defines.Constants.strNotAvailable;
            }
        }

        #endregion
       
        #region preface methods
        /// <summary>
        /// Create the DIWA adaption tab in html code
        /// </summary>
        private void CreateDIWAAdaptionDataTabValues(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Every outcome sets strHTMLCodeContent to one of three things: the table, a no-data
            // info message or an error message. A null dataObject or a null AdaptionData throws
            // inside this try, and the catch turns that into the error message.
            try
            {
                // When DataIsValid is false, no analysis is run and the page shows the
                // Adapt_NoData info message instead of the table.
                if (dataObject.AdaptionData.DataIsValid)
                {
                    // A new manager is created on each call, so no analysis is kept on the page
                    // between calls.
                    DIWAAdaptionManager manager = new DIWAAdaptionManager();
                    // All cell values below come from this analysis object. Its members are named
                    // by shift direction or brake quantity and by a class suffix from M0 to M7.
                    DIWAAdaptionAnalysis analysis = manager.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    // Column 0 holds the row labels and columns 1 to 8 hold classes 0 to 7, so
                    // class Mn goes in column n+1; for example, Shift_PA_1_2_M3 lands in column 4.
                    // Rows 0 to 25 form the shift block: the header, the class numbers, then the
                    // PA, PR, counter and pressure-curve sections, each opened by a title row.
                    // Rows 26 and 27 are spacers, rows 28 to 35 form the brake block, rows 36 and
                    // 37 are spacers, and rows 38 to 40 hold the slip values. Changing the size
                    // means changing every index below and the merge rows.
                    HtmlTabField[,] tabAdaption = new HtmlTabField[41, 9];

                    // Formats are assigned straight onto the array elements, with no constructor
                    // call for the cells. These are the label cells of the shift data rows. Rows
                    // 9, 16 and 23 are left out here because they are section title rows,
                    // formatted further down.
                    tabAdaption[3, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[4, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[5, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[6, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[7, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[8, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[10, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[11, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[12, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[13, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[14, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[15, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[17, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[18, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[19, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[20, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[21, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[22, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[24, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[25, 0].format = Constant.FormatVLegendeBright;
                    // Row 0 is the block header. Column 0 receives the Adapt_Header text, and
                    // columns 1 to 8 carry the class caption, which CreateDIWAAdaptionTabMerging
                    // merges into one cell.
                    tabAdaption[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 1].format = Constant.FormatHLegendBlueBright;
                    // This line must follow the whole-format assignment above it, because
                    // assigning the format replaces every setting, including alignment. It centers
                    // the merged class caption.
                    tabAdaption[0, 1].format.align = Alignment.center;
                    tabAdaption[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 8].format = Constant.FormatHLegendBlueBright;
                    // Rows 1, 2, 9, 16 and 23 leave column 0 empty and format columns 1 to 8 as
                    // legend cells. Row 1 holds the class numbers 0 to 7. The other rows hold a
                    // section title that is merged across all eight columns.
                    tabAdaption[1, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[1, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[1, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[2, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[2, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[9, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[9, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[16, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[16, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[23, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[23, 8].format = Constant.FormatHLegendBlueBright;
                    // Rows 26 and 27 are empty spacer rows between the shift block and the brake
                    // block. Their only content is the "<BR>" placed into column 0 further down.
                    tabAdaption[26, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 1].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 2].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 3].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 4].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 5].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 6].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 7].format = Constant.FormatEmptyValue;
                    tabAdaption[26, 8].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 1].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 2].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 3].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 4].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 5].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 6].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 7].format = Constant.FormatEmptyValue;
                    tabAdaption[27, 8].format = Constant.FormatEmptyValue;
                    // Row 28 repeats the header pattern of row 0 for the brake block, with its
                    // caption also centered and merged across columns 1 to 8.
                    tabAdaption[28, 0].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 1].format.align = Alignment.center;
                    tabAdaption[28, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 8].format = Constant.FormatHLegendBlueBright;
                    // Row 29 holds the brake class numbers. Rows 30, 32 and 34 are brake section
                    // title rows, each followed by its value row (31, 33, 35). The fill helpers
                    // build those value rows, so they need no format here.
                    tabAdaption[29, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[29, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[30, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[30, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[32, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[32, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[34, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[34, 8].format = Constant.FormatHLegendBlueBright;
                    // Rows 36 and 37 are a second pair of spacer rows, placed before the slip
                    // block.
                    tabAdaption[36, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 1].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 2].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 3].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 4].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 5].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 6].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 7].format = Constant.FormatEmptyValue;
                    tabAdaption[36, 8].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 1].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 2].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 3].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 4].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 5].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 6].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 7].format = Constant.FormatEmptyValue;
                    tabAdaption[37, 8].format = Constant.FormatEmptyValue;
                    // Row 38 is the slip section title and is merged. Row 39 holds the gear
                    // captions, which are not merged, so each caption stays above its own value in
                    // row 40.
                    tabAdaption[38, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[38, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[38, 8].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[39, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[39, 8].format = Constant.FormatHLegendBlueBright;
                    // Each value cell is replaced as a whole by a new field from a fill helper, so
                    // the helper's format is the one shown; none of these cells was formatted
                    // above. Pressure cells are the only cells that take a traffic-light color
                    // from the value status.
                    tabAdaption[3, 1] = FillPressureCell(analysis.Shift_PA_1_2_M0);
                    tabAdaption[3, 2] = FillPressureCell(analysis.Shift_PA_1_2_M1);
                    tabAdaption[3, 3] = FillPressureCell(analysis.Shift_PA_1_2_M2);
                    tabAdaption[3, 4] = FillPressureCell(analysis.Shift_PA_1_2_M3);
                    tabAdaption[3, 5] = FillPressureCell(analysis.Shift_PA_1_2_M4);
                    tabAdaption[3, 6] = FillPressureCell(analysis.Shift_PA_1_2_M5);
                    tabAdaption[3, 7] = FillPressureCell(analysis.Shift_PA_1_2_M6);
                    tabAdaption[3, 8] = FillPressureCell(analysis.Shift_PA_1_2_M7);
                    tabAdaption[4, 1] = FillPressureCell(analysis.Shift_PA_2_1_M0);
                    tabAdaption[4, 2] = FillPressureCell(analysis.Shift_PA_2_1_M1);
                    tabAdaption[4, 3] = FillPressureCell(analysis.Shift_PA_2_1_M2);
                    tabAdaption[4, 4] = FillPressureCell(analysis.Shift_PA_2_1_M3);
                    tabAdaption[4, 5] = FillPressureCell(analysis.Shift_PA_2_1_M4);
                    tabAdaption[4, 6] = FillPressureCell(analysis.Shift_PA_2_1_M5);
                    tabAdaption[4, 7] = FillPressureCell(analysis.Shift_PA_2_1_M6);
                    tabAdaption[4, 8] = FillPressureCell(analysis.Shift_PA_2_1_M7);
                    tabAdaption[5, 1] = FillPressureCell(analysis.Shift_PA_2_3_M0);
                    tabAdaption[5, 2] = FillPressureCell(analysis.Shift_PA_2_3_M1);
                    tabAdaption[5, 3] = FillPressureCell(analysis.Shift_PA_2_3_M2);
                    tabAdaption[5, 4] = FillPressureCell(analysis.Shift_PA_2_3_M3);
                    tabAdaption[5, 5] = FillPressureCell(analysis.Shift_PA_2_3_M4);
                    tabAdaption[5, 6] = FillPressureCell(analysis.Shift_PA_2_3_M5);
                    tabAdaption[5, 7] = FillPressureCell(analysis.Shift_PA_2_3_M6);
                    tabAdaption[5, 8] = FillPressureCell(analysis.Shift_PA_2_3_M7);
                    tabAdaption[6, 1] = FillPressureCell(analysis.Shift_PA_3_2_M0);
                    tabAdaption[6, 2] = FillPressureCell(analysis.Shift_PA_3_2_M1);
                    tabAdaption[6, 3] = FillPressureCell(analysis.Shift_PA_3_2_M2);
                    tabAdaption[6, 4] = FillPressureCell(analysis.Shift_PA_3_2_M3);
                    tabAdaption[6, 5] = FillPressureCell(analysis.Shift_PA_3_2_M4);
                    tabAdaption[6, 6] = FillPressureCell(analysis.Shift_PA_3_2_M5);
                    tabAdaption[6, 7] = FillPressureCell(analysis.Shift_PA_3_2_M6);
                    tabAdaption[6, 8] = FillPressureCell(analysis.Shift_PA_3_2_M7);
                    tabAdaption[7, 1] = FillPressureCell(analysis.Shift_PA_3_4_M0);
                    tabAdaption[7, 2] = FillPressureCell(analysis.Shift_PA_3_4_M1);
                    tabAdaption[7, 3] = FillPressureCell(analysis.Shift_PA_3_4_M2);
                    tabAdaption[7, 4] = FillPressureCell(analysis.Shift_PA_3_4_M3);
                    tabAdaption[7, 5] = FillPressureCell(analysis.Shift_PA_3_4_M4);
                    tabAdaption[7, 6] = FillPressureCell(analysis.Shift_PA_3_4_M5);
                    tabAdaption[7, 7] = FillPressureCell(analysis.Shift_PA_3_4_M6);
                    tabAdaption[7, 8] = FillPressureCell(analysis.Shift_PA_3_4_M7);
                    tabAdaption[8, 1] = FillPressureCell(analysis.Shift_PA_4_3_M0);
                    tabAdaption[8, 2] = FillPressureCell(analysis.Shift_PA_4_3_M1);
                    tabAdaption[8, 3] = FillPressureCell(analysis.Shift_PA_4_3_M2);
                    tabAdaption[8, 4] = FillPressureCell(analysis.Shift_PA_4_3_M3);
                    tabAdaption[8, 5] = FillPressureCell(analysis.Shift_PA_4_3_M4);
                    tabAdaption[8, 6] = FillPressureCell(analysis.Shift_PA_4_3_M5);
                    tabAdaption[8, 7] = FillPressureCell(analysis.Shift_PA_4_3_M6);
                    tabAdaption[8, 8] = FillPressureCell(analysis.Shift_PA_4_3_M7);
                    // Same layout as rows 3 to 8, fed from the Shift_PR members instead of the
                    // Shift_PA members.
                    tabAdaption[10, 1] = FillPressureCell(analysis.Shift_PR_1_2_M0);
                    tabAdaption[10, 2] = FillPressureCell(analysis.Shift_PR_1_2_M1);
                    tabAdaption[10, 3] = FillPressureCell(analysis.Shift_PR_1_2_M2);
                    tabAdaption[10, 4] = FillPressureCell(analysis.Shift_PR_1_2_M3);
                    tabAdaption[10, 5] = FillPressureCell(analysis.Shift_PR_1_2_M4);
                    tabAdaption[10, 6] = FillPressureCell(analysis.Shift_PR_1_2_M5);
                    tabAdaption[10, 7] = FillPressureCell(analysis.Shift_PR_1_2_M6);
                    tabAdaption[10, 8] = FillPressureCell(analysis.Shift_PR_1_2_M7);
                    tabAdaption[11, 1] = FillPressureCell(analysis.Shift_PR_2_1_M0);
                    tabAdaption[11, 2] = FillPressureCell(analysis.Shift_PR_2_1_M1);
                    tabAdaption[11, 3] = FillPressureCell(analysis.Shift_PR_2_1_M2);
                    tabAdaption[11, 4] = FillPressureCell(analysis.Shift_PR_2_1_M3);
                    tabAdaption[11, 5] = FillPressureCell(analysis.Shift_PR_2_1_M4);
                    tabAdaption[11, 6] = FillPressureCell(analysis.Shift_PR_2_1_M5);
                    tabAdaption[11, 7] = FillPressureCell(analysis.Shift_PR_2_1_M6);
                    tabAdaption[11, 8] = FillPressureCell(analysis.Shift_PR_2_1_M7);
                    tabAdaption[12, 1] = FillPressureCell(analysis.Shift_PR_2_3_M0);
                    tabAdaption[12, 2] = FillPressureCell(analysis.Shift_PR_2_3_M1);
                    tabAdaption[12, 3] = FillPressureCell(analysis.Shift_PR_2_3_M2);
                    tabAdaption[12, 4] = FillPressureCell(analysis.Shift_PR_2_3_M3);
                    tabAdaption[12, 5] = FillPressureCell(analysis.Shift_PR_2_3_M4);
                    tabAdaption[12, 6] = FillPressureCell(analysis.Shift_PR_2_3_M5);
                    tabAdaption[12, 7] = FillPressureCell(analysis.Shift_PR_2_3_M6);
                    tabAdaption[12, 8] = FillPressureCell(analysis.Shift_PR_2_3_M7);
                    tabAdaption[13, 1] = FillPressureCell(analysis.Shift_PR_3_2_M0);
                    tabAdaption[13, 2] = FillPressureCell(analysis.Shift_PR_3_2_M1);
                    tabAdaption[13, 3] = FillPressureCell(analysis.Shift_PR_3_2_M2);
                    tabAdaption[13, 4] = FillPressureCell(analysis.Shift_PR_3_2_M3);
                    tabAdaption[13, 5] = FillPressureCell(analysis.Shift_PR_3_2_M4);
                    tabAdaption[13, 6] = FillPressureCell(analysis.Shift_PR_3_2_M5);
                    tabAdaption[13, 7] = FillPressureCell(analysis.Shift_PR_3_2_M6);
                    tabAdaption[13, 8] = FillPressureCell(analysis.Shift_PR_3_2_M7);
                    tabAdaption[14, 1] = FillPressureCell(analysis.Shift_PR_3_4_M0);
                    tabAdaption[14, 2] = FillPressureCell(analysis.Shift_PR_3_4_M1);
                    tabAdaption[14, 3] = FillPressureCell(analysis.Shift_PR_3_4_M2);
                    tabAdaption[14, 4] = FillPressureCell(analysis.Shift_PR_3_4_M3);
                    tabAdaption[14, 5] = FillPressureCell(analysis.Shift_PR_3_4_M4);
                    tabAdaption[14, 6] = FillPressureCell(analysis.Shift_PR_3_4_M5);
                    tabAdaption[14, 7] = FillPressureCell(analysis.Shift_PR_3_4_M6);
                    tabAdaption[14, 8] = FillPressureCell(analysis.Shift_PR_3_4_M7);
                    tabAdaption[15, 1] = FillPressureCell(analysis.Shift_PR_4_3_M0);
                    tabAdaption[15, 2] = FillPressureCell(analysis.Shift_PR_4_3_M1);
                    tabAdaption[15, 3] = FillPressureCell(analysis.Shift_PR_4_3_M2);
                    tabAdaption[15, 4] = FillPressureCell(analysis.Shift_PR_4_3_M3);
                    tabAdaption[15, 5] = FillPressureCell(analysis.Shift_PR_4_3_M4);
                    tabAdaption[15, 6] = FillPressureCell(analysis.Shift_PR_4_3_M5);
                    tabAdaption[15, 7] = FillPressureCell(analysis.Shift_PR_4_3_M6);
                    tabAdaption[15, 8] = FillPressureCell(analysis.Shift_PR_4_3_M7);
                    // Adaption counters are ints, shown in full and without status color; for
                    // example, 12 becomes "12".
                    tabAdaption[17, 1] = FillNumeriusCell(analysis.ShiftCounter_1_2_M0);
                    tabAdaption[17, 2] = FillNumeriusCell(analysis.ShiftCounter_1_2_M1);
                    tabAdaption[17, 3] = FillNumeriusCell(analysis.ShiftCounter_1_2_M2);
                    tabAdaption[17, 4] = FillNumeriusCell(analysis.ShiftCounter_1_2_M3);
                    tabAdaption[17, 5] = FillNumeriusCell(analysis.ShiftCounter_1_2_M4);
                    tabAdaption[17, 6] = FillNumeriusCell(analysis.ShiftCounter_1_2_M5);
                    tabAdaption[17, 7] = FillNumeriusCell(analysis.ShiftCounter_1_2_M6);
                    tabAdaption[17, 8] = FillNumeriusCell(analysis.ShiftCounter_1_2_M7);
                    tabAdaption[18, 1] = FillNumeriusCell(analysis.ShiftCounter_2_1_M0);
                    tabAdaption[18, 2] = FillNumeriusCell(analysis.ShiftCounter_2_1_M1);
                    tabAdaption[18, 3] = FillNumeriusCell(analysis.ShiftCounter_2_1_M2);
                    tabAdaption[18, 4] = FillNumeriusCell(analysis.ShiftCounter_2_1_M3);
                    tabAdaption[18, 5] = FillNumeriusCell(analysis.ShiftCounter_2_1_M4);
                    tabAdaption[18, 6] = FillNumeriusCell(analysis.ShiftCounter_2_1_M5);
                    tabAdaption[18, 7] = FillNumeriusCell(analysis.ShiftCounter_2_1_M6);
                    tabAdaption[18, 8] = FillNumeriusCell(analysis.ShiftCounter_2_1_M7);
                    tabAdaption[19, 1] = FillNumeriusCell(analysis.ShiftCounter_2_3_M0);
                    tabAdaption[19, 2] = FillNumeriusCell(analysis.ShiftCounter_2_3_M1);
                    tabAdaption[19, 3] = FillNumeriusCell(analysis.ShiftCounter_2_3_M2);
                    tabAdaption[19, 4] = FillNumeriusCell(analysis.ShiftCounter_2_3_M3);
                    tabAdaption[19, 5] = FillNumeriusCell(analysis.ShiftCounter_2_3_M4);
                    tabAdaption[19, 6] = FillNumeriusCell(analysis.ShiftCounter_2_3_M5);
                    tabAdaption[19, 7] = FillNumeriusCell(analysis.ShiftCounter_2_3_M6);
                    tabAdaption[19, 8] = FillNumeriusCell(analysis.ShiftCounter_2_3_M7);
                    tabAdaption[20, 1] = FillNumeriusCell(analysis.ShiftCounter_3_2_M0);
                    tabAdaption[20, 2] = FillNumeriusCell(analysis.ShiftCounter_3_2_M1);
                    tabAdaption[20, 3] = FillNumeriusCell(analysis.ShiftCounter_3_2_M2);
                    tabAdaption[20, 4] = FillNumeriusCell(analysis.ShiftCounter_3_2_M3);
                    tabAdaption[20, 5] = FillNumeriusCell(analysis.ShiftCounter_3_2_M4);
                    tabAdaption[20, 6] = FillNumeriusCell(analysis.ShiftCounter_3_2_M5);
                    tabAdaption[20, 7] = FillNumeriusCell(analysis.ShiftCounter_3_2_M6);
                    tabAdaption[20, 8] = FillNumeriusCell(analysis.ShiftCounter_3_2_M7);
                    tabAdaption[21, 1] = FillNumeriusCell(analysis.ShiftCounter_3_4_M0);
                    tabAdaption[21, 2] = FillNumeriusCell(analysis.ShiftCounter_3_4_M1);
                    tabAdaption[21, 3] = FillNumeriusCell(analysis.ShiftCounter_3_4_M2);
                    tabAdaption[21, 4] = FillNumeriusCell(analysis.ShiftCounter_3_4_M3);
                    tabAdaption[21, 5] = FillNumeriusCell(analysis.ShiftCounter_3_4_M4);
                    tabAdaption[21, 6] = FillNumeriusCell(analysis.ShiftCounter_3_4_M5);
                    tabAdaption[21, 7] = FillNumeriusCell(analysis.ShiftCounter_3_4_M6);
                    tabAdaption[21, 8] = FillNumeriusCell(analysis.ShiftCounter_3_4_M7);
                    tabAdaption[22, 1] = FillNumeriusCell(analysis.ShiftCounter_4_3_M0);
                    tabAdaption[22, 2] = FillNumeriusCell(analysis.ShiftCounter_4_3_M1);
                    tabAdaption[22, 3] = FillNumeriusCell(analysis.ShiftCounter_4_3_M2);
                    tabAdaption[22, 4] = FillNumeriusCell(analysis.ShiftCounter_4_3_M3);
                    tabAdaption[22, 5] = FillNumeriusCell(analysis.ShiftCounter_4_3_M4);
                    tabAdaption[22, 6] = FillNumeriusCell(analysis.ShiftCounter_4_3_M5);
                    tabAdaption[22, 7] = FillNumeriusCell(analysis.ShiftCounter_4_3_M6);
                    tabAdaption[22, 8] = FillNumeriusCell(analysis.ShiftCounter_4_3_M7);
                    // Pressure-curve values are doubles shown with their default ToString text,
                    // not the one-decimal pressure format. Only the 3-2 and 4-3 shifts have a row
                    // here.
                    tabAdaption[24, 1] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M0);
                    tabAdaption[24, 2] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M1);
                    tabAdaption[24, 3] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M2);
                    tabAdaption[24, 4] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M3);
                    tabAdaption[24, 5] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M4);
                    tabAdaption[24, 6] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M5);
                    tabAdaption[24, 7] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M6);
                    tabAdaption[24, 8] = FillCoubleCell(analysis.ShiftPressureCurve_3_2_M7);
                    tabAdaption[25, 1] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M0);
                    tabAdaption[25, 2] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M1);
                    tabAdaption[25, 3] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M2);
                    tabAdaption[25, 4] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M3);
                    tabAdaption[25, 5] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M4);
                    tabAdaption[25, 6] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M5);
                    tabAdaption[25, 7] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M6);
                    tabAdaption[25, 8] = FillCoubleCell(analysis.ShiftPressureCurve_4_3_M7);
                    // Brake pressures use the same status-colored pressure cells as the shift
                    // rows.
                    tabAdaption[31, 1] = FillPressureCell(analysis.Brake_PA_M0);
                    tabAdaption[31, 2] = FillPressureCell(analysis.Brake_PA_M1);
                    tabAdaption[31, 3] = FillPressureCell(analysis.Brake_PA_M2);
                    tabAdaption[31, 4] = FillPressureCell(analysis.Brake_PA_M3);
                    tabAdaption[31, 5] = FillPressureCell(analysis.Brake_PA_M4);
                    tabAdaption[31, 6] = FillPressureCell(analysis.Brake_PA_M5);
                    tabAdaption[31, 7] = FillPressureCell(analysis.Brake_PA_M6);
                    tabAdaption[31, 8] = FillPressureCell(analysis.Brake_PA_M7);
                    tabAdaption[33, 1] = FillPressureCell(analysis.Brake_PR_M0);
                    tabAdaption[33, 2] = FillPressureCell(analysis.Brake_PR_M1);
                    tabAdaption[33, 3] = FillPressureCell(analysis.Brake_PR_M2);
                    tabAdaption[33, 4] = FillPressureCell(analysis.Brake_PR_M3);
                    tabAdaption[33, 5] = FillPressureCell(analysis.Brake_PR_M4);
                    tabAdaption[33, 6] = FillPressureCell(analysis.Brake_PR_M5);
                    tabAdaption[33, 7] = FillPressureCell(analysis.Brake_PR_M6);
                    tabAdaption[33, 8] = FillPressureCell(analysis.Brake_PR_M7);
                    // Brake counters, like the shift counters, are plain int cells with no status
                    // color.
                    tabAdaption[35, 1] = FillNumeriusCell(analysis.BrakeCounter_M0);
                    tabAdaption[35, 2] = FillNumeriusCell(analysis.BrakeCounter_M1);
                    tabAdaption[35, 3] = FillNumeriusCell(analysis.BrakeCounter_M2);
                    tabAdaption[35, 4] = FillNumeriusCell(analysis.BrakeCounter_M3);
                    tabAdaption[35, 5] = FillNumeriusCell(analysis.BrakeCounter_M4);
                    tabAdaption[35, 6] = FillNumeriusCell(analysis.BrakeCounter_M5);
                    tabAdaption[35, 7] = FillNumeriusCell(analysis.BrakeCounter_M6);
                    tabAdaption[35, 8] = FillNumeriusCell(analysis.BrakeCounter_M7);
                    // Row 40 places the slip values under the captions of row 39. The retarder
                    // goes in column 1, gear 1 in column 2, and gears 2 to 4 in columns 6 to 8.
                    tabAdaption[40, 1] = FillCoubleCell(analysis.TransmissionSlip_GearRetarder);
                    tabAdaption[40, 2] = FillCoubleCell(analysis.TransmissionSlip_Gear1);
                    // No analysis member is read for columns 3 to 5. They receive a literal 0,
                    // which shows as "0" under the empty captions of row 39.
                    tabAdaption[40, 3] = FillCoubleCell(0);
                    tabAdaption[40, 4] = FillCoubleCell(0);
                    tabAdaption[40, 5] = FillCoubleCell(0);
                    tabAdaption[40, 6] = FillCoubleCell(analysis.TransmissionSlip_Gear2);
                    tabAdaption[40, 7] = FillCoubleCell(analysis.TransmissionSlip_Gear3);
                    tabAdaption[40, 8] = FillCoubleCell(analysis.TransmissionSlip_Gear4);
                    // Text is set after the fill helpers have run, and setting value leaves each
                    // cell's format as it is.
                    tabAdaption[0, 0].value = rm.GetString("Adapt_Header");
                    tabAdaption[0, 1].value = rm.GetString("Adapt_MotorMomKlassen");
                    // The class numbers are literal strings matching the M0 to M7 suffixes of the
                    // values below them, with class n in column n+1.
                    tabAdaption[1, 1].value = "0";
                    tabAdaption[1, 2].value = "1";
                    tabAdaption[1, 3].value = "2";
                    tabAdaption[1, 4].value = "3";
                    tabAdaption[1, 5].value = "4";
                    tabAdaption[1, 6].value = "5";
                    tabAdaption[1, 7].value = "6";
                    tabAdaption[1, 8].value = "7";
                    tabAdaption[2, 1].value = rm.GetString("Adapt_ShiftPA");
                    // The same shift label keys are reused for the PA, PR and counter sections.
                    // The pressure-curve section uses only Shift3-2 and Shift4-3.
                    tabAdaption[3, 0].value = rm.GetString("Shift1-2");
                    tabAdaption[4, 0].value = rm.GetString("Shift2-1");
                    tabAdaption[5, 0].value = rm.GetString("Shift2-3");
                    tabAdaption[6, 0].value = rm.GetString("Shift3-2");
                    tabAdaption[7, 0].value = rm.GetString("Shift3-4");
                    tabAdaption[8, 0].value = rm.GetString("Shift4-3");
                    tabAdaption[9, 1].value = rm.GetString("Adapt_ShiftPR");
                    tabAdaption[10, 0].value = rm.GetString("Shift1-2");
                    tabAdaption[11, 0].value = rm.GetString("Shift2-1");
                    tabAdaption[12, 0].value = rm.GetString("Shift2-3");
                    tabAdaption[13, 0].value = rm.GetString("Shift3-2");
                    tabAdaption[14, 0].value = rm.GetString("Shift3-4");
                    tabAdaption[15, 0].value = rm.GetString("Shift4-3");
                    tabAdaption[16, 1].value = rm.GetString("Adapt_ShiftAdaptCount");
                    tabAdaption[17, 0].value = rm.GetString("Shift1-2");
                    tabAdaption[18, 0].value = rm.GetString("Shift2-1");
                    tabAdaption[19, 0].value = rm.GetString("Shift2-3");
                    tabAdaption[20, 0].value = rm.GetString("Shift3-2");
                    tabAdaption[21, 0].value = rm.GetString("Shift3-4");
                    tabAdaption[22, 0].value = rm.GetString("Shift4-3");
                    tabAdaption[23, 1].value = rm.GetString("Adapt_PressureCurve");
                    tabAdaption[24, 0].value = rm.GetString("Shift3-2");
                    tabAdaption[25, 0].value = rm.GetString("Shift4-3");
                    // Unlike the other values, which are plain text or resource strings, the
                    // spacer rows get markup as their only content.
                    tabAdaption[26, 0].value = "<BR>";
                    tabAdaption[27, 0].value = "<BR>";
                    tabAdaption[28, 0].value = rm.GetString("Adapt_Brake");
                    tabAdaption[28, 1].value = rm.GetString("Adapt_SpeedClass");
                    // The brake class numbers 0 to 7 follow the same column layout as row 1.
                    tabAdaption[29, 1].value = "0";
                    tabAdaption[29, 2].value = "1";
                    tabAdaption[29, 3].value = "2";
                    tabAdaption[29, 4].value = "3";
                    tabAdaption[29, 5].value = "4";
                    tabAdaption[29, 6].value = "5";
                    tabAdaption[29, 7].value = "6";
                    tabAdaption[29, 8].value = "7";
                    tabAdaption[30, 1].value = rm.GetString("Adapt_BrakePA");
                    tabAdaption[32, 1].value = rm.GetString("Adapt_BrakePR");
                    tabAdaption[34, 1].value = rm.GetString("Adapt_CountAdapt");
                    tabAdaption[36, 0].value = "<BR>";
                    tabAdaption[37, 0].value = "<BR>";
                    tabAdaption[38, 1].value = rm.GetString("Adapt_TransSlip");
                    tabAdaption[39, 1].value = rm.GetString("Retarder");
                    tabAdaption[39, 2].value = rm.GetString("Gear1");
                    // Columns 3 to 5 get empty captions to match the literal zeros in row 40.
                    tabAdaption[39, 3].value = "";
                    tabAdaption[39, 4].value = "";
                    tabAdaption[39, 5].value = "";
                    tabAdaption[39, 6].value = rm.GetString("Gear2");
                    tabAdaption[39, 7].value = rm.GetString("Gear3");
                    tabAdaption[39, 8].value = rm.GetString("Gear4");
                    // The merge list names exactly the title rows filled above, so adding or
                    // moving a section row means updating both.
                    HtmlTabMergeRow[] merge = CreateDIWAAdaptionTabMerging();
                    // The table is converted to a string at once and stored in the shared content
                    // field that both entry points read.
                    this.strHTMLCodeContent = HTMLWriter.Table(tabAdaption, 0, 0, 100, true, merge, 20, 1, 10, 8, true).ToString();
                }
                else
                {
                    // The message goes into the same content field as the table, so both entry
                    // points handle the no-data case the same way as a finished table.
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(
                        rm.GetString("Adapt_NoData"),
                        VALLAREX.ReportingFramework.ResourceReportFilenames.FilenameImageInfo,
                        HtmlStyle.info).ToString();
                }
            }
            catch (Exception ex)
            {
                // The error message uses the attention image but the same info style as the
                // no-data message. It replaces any content left from an earlier call on this
                // instance.
                this.objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(
                    rm.GetString("Adapt_Error"),
                    VALLAREX.ReportingFramework.ResourceReportFilenames.FilenameImageAttention,
                    HtmlStyle.info).ToString();
            }
        }
        /// <summary>
        /// Create cell-merging array for adaption page
        /// </summary>
        /// <returns>HtmlTabMergeRow[] - array with cell-merge information</returns>
        private HtmlTabMergeRow[] CreateDIWAAdaptionTabMerging()
        {
            // There are ten merge entries, one per title row: rows 0, 2, 9, 16, 23, 28, 30, 32, 34
            // and 38. Each entry starts at column 1 and spans 8 cells, which covers columns 1 to
            // 8, the whole width to the right of the label column in the 9-column grid. Column 0
            // stays separate.
            HtmlTabMergeRow[] merge = new HtmlTabMergeRow[10];
            // Entries are set field by field on the array elements, with no constructor call. All
            // ten entries are written, so none keeps its default values.
            merge[0].row = 0;
            merge[0].startpos = 1;
            merge[0].NumberOfCells = 8;
            merge[1].row = 2;
            merge[1].startpos = 1;
            merge[1].NumberOfCells = 8;
            merge[2].row = 9;
            merge[2].startpos = 1;
            merge[2].NumberOfCells = 8;
            merge[3].row = 16;
            merge[3].startpos = 1;
            merge[3].NumberOfCells = 8;
            merge[4].row = 23;
            merge[4].startpos = 1;
            merge[4].NumberOfCells = 8;
            merge[5].row = 28;
            merge[5].startpos = 1;
            merge[5].NumberOfCells = 8;
            merge[6].row = 30;
            merge[6].startpos = 1;
            merge[6].NumberOfCells = 8;
            merge[7].row = 32;
            merge[7].startpos = 1;
            merge[7].NumberOfCells = 8;
            merge[8].row = 34;
            merge[8].startpos = 1;
            merge[8].NumberOfCells = 8;
            merge[9].row = 38;
            merge[9].startpos = 1;
            merge[9].NumberOfCells = 8;
            return merge;
        }
        /// <summary>
        /// Method to format a HTML-Cell with pressure values.
        /// </summary>
        /// <param name="value">value - Value which shall be pressentat</param>
        /// <returns></returns>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue value)
        {
            // Builds one pressure cell: the color comes from the value status and the text from
            // FormatPressureValue.
            HtmlTabField ht;
            ht = new HtmlTabField();

            // Without access to the Dispatch reporting service, every pressure cell uses the plain
            // value format, whatever its status.
            if (bShowTrafficLights)
            {
                // Invalid is checked before Warning. Any other status falls through to the plain
                // format.
                if (value.Status == DIWAAdaptionStatus.Invalid)
                    ht.format = Constant.FormatHLegendRedLeft;
                else if (value.Status == DIWAAdaptionStatus.Warning)
                    ht.format = Constant.FormatHLegendYellow;
                else
                    ht.format = Constant.FormatValueBright;
            }
            else
            {
                // This is the same plain format that the counter and double cells use.
                ht.format = Constant.FormatValueBright;
            }

            // The text does not depend on the status, so an Invalid value still shows its number,
            // on a red cell when colors are on.
            ht.value = this.FormatPressureValue(value.Value);

            return ht;
        }
        /// <summary>
        /// Method to format a HTML-Cell with integer values.
        /// </summary>
        /// <param name="value">value - Value which shall be pressentat</param>
        /// <returns></returns>
        private HtmlTabField FillNumeriusCell(int value)
        {
            // Uses int.ToString, so the text follows the current culture, with no padding or
            // grouping.
            return new HtmlTabField(){ format = Constant.FormatValueBright, value = value.ToString() };
        }
        /// <summary>
        /// Method to format a HTML-Cell with double values.
        /// </summary>
        /// <param name="value">value - Value which shall be pressentat</param>
        /// <returns></returns>
        private HtmlTabField FillCoubleCell(double value)
        {
            // double.ToString without a format string does not round to one decimal; for example,
            // 0.125 shows as "0.125", while a pressure cell would round it.
            return new HtmlTabField() { format = Constant.FormatValueBright, value = value.ToString() };
        }
        /// <summary>
        /// Formats a pressure value for display.
        /// </summary>
        private string FormatPressureValue(double value)
        {
            // Exact zero, including negative zero, which compares equal, becomes "0" rather than
            // "0.0". Every other value is rounded to one decimal in the current culture; for
            // example, 3.14159 gives "3.1". A small nonzero value such as 0.04 still shows as
            // "0.0", so "0" and "0.0" mean different things on the page.
            if (value == 0.0D)
                return "0";
            else
                return value.ToString("F1");
        }

        #endregion
    }
}
