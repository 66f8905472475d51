/*
 * Builds an HTML page, or an HTML fragment, that shows adaption values from a KWP_DIWA5H_ECUFile
 * as one large table. Both public entry points set the traffic-light flag and then call
 * CreateDIWAAdaptionDataTabValues. That method asks a DIWAAdaptionManager for an analysis object
 * and lays out a 43 by 16 grid of HtmlTabField cells. It adds row-merge rules and renders the grid
 * into the inherited strHTMLCodeContent string. CreatePage then writes that string to the page
 * file, while CreatePageHTMLCode returns it. The Fill helpers turn each raw value into a formatted
 * cell and read the shared bShowTrafficLights field, so that flag must be set before the table is
 * built.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    using System;
    using System.IO;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Security;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.DiagnosticLayer.AdaptionData;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
    using VALLAREX.BasicApplicationLayer.Defines;

    /// <summary>
    /// Generates the Adaption Page of the ECUReport from a given ECU File object
    /// </summary>
    public class ReportPageAdaption : ReportPage
    {
        #region Attributes

        /// <summary>
        /// Controls whether pressure cells are coloured by status in FillPressureCell. It starts as
        /// false, and both public methods overwrite it from the security manager before each build.
        /// The value therefore lives on the instance between calls, and a later call replaces it.
        /// </summary>
        private bool bShowTrafficLights = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Standard Konstuktor
        /// </summary>
        /// <param name="path"></param>
        public ReportPageAdaption(string path)
        {
            // With a null path, neither inherited path field is assigned here, so both keep
            // whatever value the base class gives them. CreatePage later writes to strFilenamePage
            // without checking it again.
            if (path != null)
            {
                strPathHTMLReport = path;
                // The page file name is the report folder joined with the resource-defined
                // adaption file name. CreatePage uses this as its only output target.
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageAdaption);
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Generates the Adaption Page
        /// </summary>
        /// <param name="dataObject">ECU file object </param>
        /// <returns>the result of the generation</returns>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            // Any exception in header generation, the rights check or the file write ends up in
            // the catch below. Exceptions inside the table builder are caught there and turned
            // into an error message in the content, so they do not reach this catch.
            try
            {
                // Create Header Section
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.PageDataDIWAAdaption, dataObject);
                // The header generator is kept in the inherited field objPageHeaderGen. Its tab
                // HTML is stored in strHTMLCodeHeader, which CreatePageHTMLCode clears to an empty
                // string for the fragment-only path.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // The flag has to be read before the table is built, because every
                // FillPressureCell call during the build looks at it to choose red, yellow or
                // plain formatting.
                bShowTrafficLights = objSecurityManager.AccessReportingService(ALADINReportingService.IDX_REPORT_SHOW_TRAFFICLIGHTS);

                // This call returns nothing. Its result is the inherited strHTMLCodeContent, which
                // holds either the rendered table or a no-data or error message, and that string
                // is passed on to the writer.
                CreateDIWAAdaptionDataTabValues(dataObject);

                // The page file is written from the content string built just above, together with
                // the inherited JSEndCodeForHeader script. The call comes after the content build,
                // so the file holds the table or message from this run.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // Only ResultIsValid is set on the success path. PageState and Message keep the
                // defaults of a new ReportPageResult.
                ReportPageResult objRst = new ReportPageResult();
                objRst.ResultIsValid = true;
                return objRst;
            }
            catch (Exception ex)
            {
                // The exception is logged before the result is built, so the log still has the
                // full exception while the caller gets only its message text.
                objLogger.Log(ex);

                ReportPageResult result = new ReportPageResult();
                // Every failure caught here is reported as PageIOError, whatever its actual cause
                // was. The exception message is copied into Message for the caller, and
                // ResultIsValid is set to false.
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;

                return result;
            }
        }

        /// <summary>
        /// Creates the HTML code content for the adaption data
        /// </summary>
        /// <param name="dataObject">ECU file object</param>
        /// <returns>HTML code</returns>
        public string CreatePageHTMLCode(KWP_DIWA5H_ECUFile dataObject)
        {
            // Produces the same table HTML as CreatePage but writes no file, so the caller can
            // embed the fragment elsewhere. On failure it returns the Constants.strNotAvailable
            // marker instead of a result object.
            try
            {
                // The header string is cleared because no header generator runs on this path.
                // Otherwise a header left over from an earlier CreatePage call on the same
                // instance would stay in the field.
                strHTMLCodeHeader = "";
                // The flag is read again here, so the colouring follows the current rights even
                // when CreatePage was never called on this instance.
                bShowTrafficLights = objSecurityManager.AccessReportingService(ALADINReportingService.IDX_REPORT_SHOW_TRAFFICLIGHTS);

                CreateDIWAAdaptionDataTabValues(dataObject);

                // The returned text is the shared content field. A later call on the same instance
                // overwrites that field but not a string the caller already holds.
                return strHTMLCodeContent;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // The fallback marker is reached only when something outside the table builder
                // throws, such as the security manager. Builder failures already produce an error
                // message inside strHTMLCodeContent.
                return Constants.strNotAvailable;
            }
        }


        /// <summary>
        /// This function set all DIWA Adaption data in the HtmlTabField values 
        /// that is needed to create a HTML-Tabele representation of this supplied data.
        /// </summary>
        /// <param name="dataObject">DataAdaptionclass that contains the DIWA Adaption values</param>
        private void CreateDIWAAdaptionDataTabValues(KWP_DIWA5H_ECUFile dataObject)
        {
            // The whole build sits in one try block. A failure anywhere, including a null
            // dataObject or a null AdaptionData member access, replaces the content with the
            // Adapt_Error message instead of a partly built table.
            try
            {
                // When the adaption data is not marked valid, no analysis is made and the else
                // branch writes the Adapt_NoData info message. The table is rendered only for
                // valid data.
                if (dataObject.AdaptionData.DataIsValid)
                {
                    DIWAAdaptionManager diwaAdpMngr = new DIWAAdaptionManager();
                    // The analysis object supplies every cell value below. Each of its pressure
                    // properties carries a Value and a Status, and its counters and curve values
                    // are plain numbers.
                    DIWA5HybridAdaptionAnalysis diwaAdp = diwaAdpMngr.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    // The grid is addressed as [row, column] and has 43 rows (0 to 42) and 16
                    // columns (0 to 15). Column 0 holds row labels. Columns 1 to 7 and 9 to 15
                    // hold value groups and column 8 sits between them, so all indexes used below
                    // must stay within these bounds.
                    HtmlTabField[,] tabelField = new HtmlTabField[43, 16];
                    // Column 0 of every value row gets the legend format for row labels. Rows 9,
                    // 16 and 23 are left out here because they are section bands and get their own
                    // formats further down.
                    tabelField[3, 0].format = Constant.FormatVLegendeBright;
                    tabelField[4, 0].format = Constant.FormatVLegendeBright;
                    tabelField[5, 0].format = Constant.FormatVLegendeBright;
                    tabelField[6, 0].format = Constant.FormatVLegendeBright;
                    tabelField[7, 0].format = Constant.FormatVLegendeBright;
                    tabelField[8, 0].format = Constant.FormatVLegendeBright;
                    tabelField[10, 0].format = Constant.FormatVLegendeBright;
                    tabelField[11, 0].format = Constant.FormatVLegendeBright;
                    tabelField[12, 0].format = Constant.FormatVLegendeBright;
                    tabelField[13, 0].format = Constant.FormatVLegendeBright;
                    tabelField[14, 0].format = Constant.FormatVLegendeBright;
                    tabelField[15, 0].format = Constant.FormatVLegendeBright;
                    tabelField[17, 0].format = Constant.FormatVLegendeBright;
                    tabelField[18, 0].format = Constant.FormatVLegendeBright;
                    tabelField[19, 0].format = Constant.FormatVLegendeBright;
                    tabelField[20, 0].format = Constant.FormatVLegendeBright;
                    tabelField[21, 0].format = Constant.FormatVLegendeBright;
                    tabelField[22, 0].format = Constant.FormatVLegendeBright;
                    tabelField[24, 0].format = Constant.FormatVLegendeBright;
                    tabelField[25, 0].format = Constant.FormatVLegendeBright;


                    // Row 0 is the top header band. Column 0 receives the Adapt_Header text and
                    // column 1 the Adapt_MotorMomKlassen caption, which the merge table spans over
                    // columns 1 to 15.
                    tabelField[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 1].format = Constant.FormatHLegendBlueBright;
                    // Only the merged caption in row 0 is left-aligned. This line has to follow
                    // the format assignment, because assigning a whole format afterwards would
                    // replace the alignment again.
                    tabelField[0, 1].format.align = Alignment.left;
                    tabelField[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 5].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 6].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 7].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 8].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 9].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 10].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 11].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 12].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 13].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 14].format = Constant.FormatHLegendBlueBright;
                    tabelField[0, 15].format = Constant.FormatHLegendBlueBright;


                    // Row 1 holds the column headings. Its corner cell gets the empty format, and
                    // columns 1 to 15 get the header format for the labels "0" to "6", "Kickdown"
                    // and "-0" to "-6" set further down.
                    tabelField[1, 0].format = Constant.FormatEmptyValue;
                    tabelField[1, 1].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 2].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 3].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 4].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 5].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 6].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 7].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 8].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 9].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 10].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 11].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 12].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 13].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 14].format = Constant.FormatHLegendBlueBright;
                    tabelField[1, 15].format = Constant.FormatHLegendBlueBright;


                    // Row 2 is the section band above the first pressure block. Columns 1 to 15
                    // use the brighter header style so the merged Adapt_ShiftPA caption stands out
                    // from the column headings.
                    tabelField[2, 0].format = Constant.FormatEmptyValue;
                    tabelField[2, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 9].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 10].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 11].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 12].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 13].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 14].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[2, 15].format = Constant.FormatHLegendBlueUltraBright;

                    // Row 9 is the band for the second pressure block (Adapt_ShiftPR). It is
                    // styled like row 2 and merged over columns 1 to 15.
                    tabelField[9, 0].format = Constant.FormatEmptyValue;
                    tabelField[9, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 9].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 10].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 11].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 12].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 13].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 14].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[9, 15].format = Constant.FormatHLegendBlueUltraBright;

                    // Row 16 is the band above the counter block (Adapt_ShiftAdaptCount). It uses
                    // the same style and merge span as the other shift section bands.
                    tabelField[16, 0].format = Constant.FormatEmptyValue;
                    tabelField[16, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 9].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 10].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 11].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 12].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 13].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 14].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[16, 15].format = Constant.FormatHLegendBlueUltraBright;

                    // Row 23 is the band above the pressure-curve block (Adapt_PressureCurve),
                    // styled and merged like the other shift bands.
                    tabelField[23, 0].format = Constant.FormatEmptyValue;
                    tabelField[23, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 9].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 10].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 11].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 12].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 13].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 14].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[23, 15].format = Constant.FormatHLegendBlueUltraBright;

                    // Rows 26 and 27 get the empty format in every column first. The curve values
                    // assigned later replace only some of these cells, so the rest keep a blank
                    // empty style and are not left with default formatting.
                    tabelField[26, 0].format = Constant.FormatEmptyValue;
                    tabelField[26, 1].format = Constant.FormatEmptyValue;
                    tabelField[26, 2].format = Constant.FormatEmptyValue;
                    tabelField[26, 3].format = Constant.FormatEmptyValue;
                    tabelField[26, 4].format = Constant.FormatEmptyValue;
                    tabelField[26, 5].format = Constant.FormatEmptyValue;
                    tabelField[26, 6].format = Constant.FormatEmptyValue;
                    tabelField[26, 7].format = Constant.FormatEmptyValue;
                    tabelField[26, 8].format = Constant.FormatEmptyValue;
                    tabelField[26, 9].format = Constant.FormatEmptyValue;
                    tabelField[26, 10].format = Constant.FormatEmptyValue;
                    tabelField[26, 11].format = Constant.FormatEmptyValue;
                    tabelField[26, 12].format = Constant.FormatEmptyValue;
                    tabelField[26, 13].format = Constant.FormatEmptyValue;
                    tabelField[26, 14].format = Constant.FormatEmptyValue;
                    tabelField[26, 15].format = Constant.FormatEmptyValue;

                    // In row 27, columns 1 to 8 are later overwritten with curve values, while
                    // column 0 and columns 9 to 15 keep this empty format.
                    tabelField[27, 0].format = Constant.FormatEmptyValue;
                    tabelField[27, 1].format = Constant.FormatEmptyValue;
                    tabelField[27, 2].format = Constant.FormatEmptyValue;
                    tabelField[27, 3].format = Constant.FormatEmptyValue;
                    tabelField[27, 4].format = Constant.FormatEmptyValue;
                    tabelField[27, 5].format = Constant.FormatEmptyValue;
                    tabelField[27, 6].format = Constant.FormatEmptyValue;
                    tabelField[27, 7].format = Constant.FormatEmptyValue;
                    tabelField[27, 8].format = Constant.FormatEmptyValue;
                    tabelField[27, 9].format = Constant.FormatEmptyValue;
                    tabelField[27, 10].format = Constant.FormatEmptyValue;
                    tabelField[27, 11].format = Constant.FormatEmptyValue;
                    tabelField[27, 12].format = Constant.FormatEmptyValue;
                    tabelField[27, 13].format = Constant.FormatEmptyValue;
                    tabelField[27, 14].format = Constant.FormatEmptyValue;
                    tabelField[27, 15].format = Constant.FormatEmptyValue;

                    // Row 30 opens the brake part of the table. The brake data uses only columns 1
                    // to 8, so columns 9 to 15 are given the empty format to leave the right half
                    // of these rows blank.
                    tabelField[30, 0].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 1].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 1].format.align = Alignment.left;
                    tabelField[30, 2].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 3].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 4].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 5].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 6].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 7].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 8].format = Constant.FormatHLegendBlueBright;
                    tabelField[30, 9].format = Constant.FormatEmptyValue;
                    tabelField[30, 10].format = Constant.FormatEmptyValue;
                    tabelField[30, 11].format = Constant.FormatEmptyValue;
                    tabelField[30, 12].format = Constant.FormatEmptyValue;
                    tabelField[30, 13].format = Constant.FormatEmptyValue;
                    tabelField[30, 14].format = Constant.FormatEmptyValue;
                    tabelField[30, 15].format = Constant.FormatEmptyValue;

                    // Row 31 holds the brake column headings "0" to "6" and "Kickdown" in columns
                    // 1 to 8. The corner cell and columns 9 to 15 stay empty.
                    tabelField[31, 0].format = Constant.FormatEmptyValue;
                    tabelField[31, 1].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 2].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 3].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 4].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 5].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 6].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 7].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 8].format = Constant.FormatHLegendBlueBright;
                    tabelField[31, 9].format = Constant.FormatEmptyValue;
                    tabelField[31, 10].format = Constant.FormatEmptyValue;
                    tabelField[31, 11].format = Constant.FormatEmptyValue;
                    tabelField[31, 12].format = Constant.FormatEmptyValue;
                    tabelField[31, 13].format = Constant.FormatEmptyValue;
                    tabelField[31, 14].format = Constant.FormatEmptyValue;
                    tabelField[31, 15].format = Constant.FormatEmptyValue;

                    // Row 32 is the band for the Adapt_BrakePA caption, merged over columns 1 to
                    // 8. Columns 9 to 15 are set empty.
                    tabelField[32, 0].format = Constant.FormatEmptyValue;
                    tabelField[32, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[30, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[32, 9].format = Constant.FormatEmptyValue;
                    tabelField[32, 10].format = Constant.FormatEmptyValue;
                    tabelField[32, 11].format = Constant.FormatEmptyValue;
                    tabelField[32, 12].format = Constant.FormatEmptyValue;
                    tabelField[32, 13].format = Constant.FormatEmptyValue;
                    tabelField[32, 14].format = Constant.FormatEmptyValue;
                    tabelField[32, 15].format = Constant.FormatEmptyValue;

                    // Row 34 is the Adapt_BrakePR band. It follows the same pattern: styled
                    // columns 1 to 8, merged, and empty beyond them.
                    tabelField[34, 0].format = Constant.FormatEmptyValue;
                    tabelField[34, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[34, 9].format = Constant.FormatEmptyValue;
                    tabelField[34, 10].format = Constant.FormatEmptyValue;
                    tabelField[34, 11].format = Constant.FormatEmptyValue;
                    tabelField[34, 12].format = Constant.FormatEmptyValue;
                    tabelField[34, 13].format = Constant.FormatEmptyValue;
                    tabelField[34, 14].format = Constant.FormatEmptyValue;
                    tabelField[34, 15].format = Constant.FormatEmptyValue;

                    // Row 36 is the band above the brake counter row 37 (Adapt_CountAdapt). It is
                    // styled and merged like rows 32 and 34.
                    tabelField[36, 0].format = Constant.FormatEmptyValue;
                    tabelField[36, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[36, 9].format = Constant.FormatEmptyValue;
                    tabelField[36, 10].format = Constant.FormatEmptyValue;
                    tabelField[36, 11].format = Constant.FormatEmptyValue;
                    tabelField[36, 12].format = Constant.FormatEmptyValue;
                    tabelField[36, 13].format = Constant.FormatEmptyValue;
                    tabelField[36, 14].format = Constant.FormatEmptyValue;
                    tabelField[36, 15].format = Constant.FormatEmptyValue;

                    // Rows 38 and 39 are spacer rows. Every cell gets the empty format, and only
                    // column 0 receives a line-break value below.
                    tabelField[38, 0].format = Constant.FormatEmptyValue;
                    tabelField[38, 1].format = Constant.FormatEmptyValue;
                    tabelField[38, 2].format = Constant.FormatEmptyValue;
                    tabelField[38, 3].format = Constant.FormatEmptyValue;
                    tabelField[38, 4].format = Constant.FormatEmptyValue;
                    tabelField[38, 5].format = Constant.FormatEmptyValue;
                    tabelField[38, 6].format = Constant.FormatEmptyValue;
                    tabelField[38, 7].format = Constant.FormatEmptyValue;
                    tabelField[38, 8].format = Constant.FormatEmptyValue;
                    tabelField[38, 9].format = Constant.FormatEmptyValue;
                    tabelField[38, 10].format = Constant.FormatEmptyValue;
                    tabelField[38, 11].format = Constant.FormatEmptyValue;
                    tabelField[38, 12].format = Constant.FormatEmptyValue;
                    tabelField[38, 13].format = Constant.FormatEmptyValue;
                    tabelField[38, 14].format = Constant.FormatEmptyValue;
                    tabelField[38, 15].format = Constant.FormatEmptyValue;


                    // This is the second of the two blank spacer rows that sit between the brake
                    // counters and the slip section.
                    tabelField[39, 0].format = Constant.FormatEmptyValue;
                    tabelField[39, 1].format = Constant.FormatEmptyValue;
                    tabelField[39, 2].format = Constant.FormatEmptyValue;
                    tabelField[39, 3].format = Constant.FormatEmptyValue;
                    tabelField[39, 4].format = Constant.FormatEmptyValue;
                    tabelField[39, 5].format = Constant.FormatEmptyValue;
                    tabelField[39, 6].format = Constant.FormatEmptyValue;
                    tabelField[39, 7].format = Constant.FormatEmptyValue;
                    tabelField[39, 8].format = Constant.FormatEmptyValue;
                    tabelField[39, 9].format = Constant.FormatEmptyValue;
                    tabelField[39, 10].format = Constant.FormatEmptyValue;
                    tabelField[39, 11].format = Constant.FormatEmptyValue;
                    tabelField[39, 12].format = Constant.FormatEmptyValue;
                    tabelField[39, 13].format = Constant.FormatEmptyValue;
                    tabelField[39, 14].format = Constant.FormatEmptyValue;
                    tabelField[39, 15].format = Constant.FormatEmptyValue;

                    // Row 40 is the band for the Adapt_TransSlip caption, merged over columns 1 to
                    // 8, with columns 9 to 15 empty.
                    tabelField[40, 0].format = Constant.FormatEmptyValue;
                    tabelField[40, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[40, 9].format = Constant.FormatEmptyValue;
                    tabelField[40, 10].format = Constant.FormatEmptyValue;
                    tabelField[40, 11].format = Constant.FormatEmptyValue;
                    tabelField[40, 12].format = Constant.FormatEmptyValue;
                    tabelField[40, 13].format = Constant.FormatEmptyValue;
                    tabelField[40, 14].format = Constant.FormatEmptyValue;
                    tabelField[40, 15].format = Constant.FormatEmptyValue;

                    // Row 41 holds the gear headings for the slip values in row 42. Columns 1 to 8
                    // use the band style and columns 9 to 15 are empty.
                    tabelField[41, 0].format = Constant.FormatEmptyValue;
                    tabelField[41, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 8].format = Constant.FormatHLegendBlueUltraBright;
                    tabelField[41, 9].format = Constant.FormatEmptyValue;
                    tabelField[41, 10].format = Constant.FormatEmptyValue;
                    tabelField[41, 11].format = Constant.FormatEmptyValue;
                    tabelField[41, 12].format = Constant.FormatEmptyValue;
                    tabelField[41, 13].format = Constant.FormatEmptyValue;
                    tabelField[41, 14].format = Constant.FormatEmptyValue;
                    tabelField[41, 15].format = Constant.FormatEmptyValue;


                    // Rows 3 to 8 hold one shift each, using the same column order as every shift
                    // block. Columns 1 to 7 take the M0 to M6 _PM values, column 8 takes M_KD, and
                    // columns 9 to 15 take M0 to M6 _NM. For example, cell [3,10] holds
                    // Shift_PA_1_2_M1_NM, which sits under the "-1" heading in row 1.
                    tabelField[3, 1] = FillPressureCell(diwaAdp.Shift_PA_1_2_M0_PM);
                    tabelField[3, 2] = FillPressureCell(diwaAdp.Shift_PA_1_2_M1_PM);
                    tabelField[3, 3] = FillPressureCell(diwaAdp.Shift_PA_1_2_M2_PM);
                    tabelField[3, 4] = FillPressureCell(diwaAdp.Shift_PA_1_2_M3_PM);
                    tabelField[3, 5] = FillPressureCell(diwaAdp.Shift_PA_1_2_M4_PM);
                    tabelField[3, 6] = FillPressureCell(diwaAdp.Shift_PA_1_2_M5_PM);
                    tabelField[3, 7] = FillPressureCell(diwaAdp.Shift_PA_1_2_M6_PM);
                    tabelField[3, 8] = FillPressureCell(diwaAdp.Shift_PA_1_2_M_KD);
                    tabelField[3, 9] = FillPressureCell(diwaAdp.Shift_PA_1_2_M0_NM);
                    tabelField[3, 10] = FillPressureCell(diwaAdp.Shift_PA_1_2_M1_NM);
                    tabelField[3, 11] = FillPressureCell(diwaAdp.Shift_PA_1_2_M2_NM);
                    tabelField[3, 12] = FillPressureCell(diwaAdp.Shift_PA_1_2_M3_NM);
                    tabelField[3, 13] = FillPressureCell(diwaAdp.Shift_PA_1_2_M4_NM);
                    tabelField[3, 14] = FillPressureCell(diwaAdp.Shift_PA_1_2_M5_NM);
                    tabelField[3, 15] = FillPressureCell(diwaAdp.Shift_PA_1_2_M6_NM);

                    // Each FillPressureCell call returns a complete cell, value and format
                    // together. It therefore replaces the cell object, so no format assigned to
                    // these coordinates earlier would survive.
                    tabelField[4, 1] = FillPressureCell(diwaAdp.Shift_PA_2_1_M0_PM);
                    tabelField[4, 2] = FillPressureCell(diwaAdp.Shift_PA_2_1_M1_PM);
                    tabelField[4, 3] = FillPressureCell(diwaAdp.Shift_PA_2_1_M2_PM);
                    tabelField[4, 4] = FillPressureCell(diwaAdp.Shift_PA_2_1_M3_PM);
                    tabelField[4, 5] = FillPressureCell(diwaAdp.Shift_PA_2_1_M4_PM);
                    tabelField[4, 6] = FillPressureCell(diwaAdp.Shift_PA_2_1_M5_PM);
                    tabelField[4, 7] = FillPressureCell(diwaAdp.Shift_PA_2_1_M6_PM);
                    tabelField[4, 8] = FillPressureCell(diwaAdp.Shift_PA_2_1_M_KD);
                    tabelField[4, 9] = FillPressureCell(diwaAdp.Shift_PA_2_1_M0_NM);
                    tabelField[4, 10] = FillPressureCell(diwaAdp.Shift_PA_2_1_M1_NM);
                    tabelField[4, 11] = FillPressureCell(diwaAdp.Shift_PA_2_1_M2_NM);
                    tabelField[4, 12] = FillPressureCell(diwaAdp.Shift_PA_2_1_M3_NM);
                    tabelField[4, 13] = FillPressureCell(diwaAdp.Shift_PA_2_1_M4_NM);
                    tabelField[4, 14] = FillPressureCell(diwaAdp.Shift_PA_2_1_M5_NM);
                    tabelField[4, 15] = FillPressureCell(diwaAdp.Shift_PA_2_1_M6_NM);

                    // The rows follow the shift order 1_2, 2_1, 2_3, 3_2, 3_4 and 4_3, which
                    // matches the labels placed in column 0 of rows 3 to 8.
                    tabelField[5, 1] = FillPressureCell(diwaAdp.Shift_PA_2_3_M0_PM);
                    tabelField[5, 2] = FillPressureCell(diwaAdp.Shift_PA_2_3_M1_PM);
                    tabelField[5, 3] = FillPressureCell(diwaAdp.Shift_PA_2_3_M2_PM);
                    tabelField[5, 4] = FillPressureCell(diwaAdp.Shift_PA_2_3_M3_PM);
                    tabelField[5, 5] = FillPressureCell(diwaAdp.Shift_PA_2_3_M4_PM);
                    tabelField[5, 6] = FillPressureCell(diwaAdp.Shift_PA_2_3_M5_PM);
                    tabelField[5, 7] = FillPressureCell(diwaAdp.Shift_PA_2_3_M6_PM);
                    tabelField[5, 8] = FillPressureCell(diwaAdp.Shift_PA_2_3_M_KD);
                    tabelField[5, 9] = FillPressureCell(diwaAdp.Shift_PA_2_3_M0_NM);
                    tabelField[5, 10] = FillPressureCell(diwaAdp.Shift_PA_2_3_M1_NM);
                    tabelField[5, 11] = FillPressureCell(diwaAdp.Shift_PA_2_3_M2_NM);
                    tabelField[5, 12] = FillPressureCell(diwaAdp.Shift_PA_2_3_M3_NM);
                    tabelField[5, 13] = FillPressureCell(diwaAdp.Shift_PA_2_3_M4_NM);
                    tabelField[5, 14] = FillPressureCell(diwaAdp.Shift_PA_2_3_M5_NM);
                    tabelField[5, 15] = FillPressureCell(diwaAdp.Shift_PA_2_3_M6_NM);

                    tabelField[6, 1] = FillPressureCell(diwaAdp.Shift_PA_3_2_M0_PM);
                    tabelField[6, 2] = FillPressureCell(diwaAdp.Shift_PA_3_2_M1_PM);
                    tabelField[6, 3] = FillPressureCell(diwaAdp.Shift_PA_3_2_M2_PM);
                    tabelField[6, 4] = FillPressureCell(diwaAdp.Shift_PA_3_2_M3_PM);
                    tabelField[6, 5] = FillPressureCell(diwaAdp.Shift_PA_3_2_M4_PM);
                    tabelField[6, 6] = FillPressureCell(diwaAdp.Shift_PA_3_2_M5_PM);
                    tabelField[6, 7] = FillPressureCell(diwaAdp.Shift_PA_3_2_M6_PM);
                    tabelField[6, 8] = FillPressureCell(diwaAdp.Shift_PA_3_2_M_KD);
                    tabelField[6, 9] = FillPressureCell(diwaAdp.Shift_PA_3_2_M0_NM);
                    tabelField[6, 10] = FillPressureCell(diwaAdp.Shift_PA_3_2_M1_NM);
                    tabelField[6, 11] = FillPressureCell(diwaAdp.Shift_PA_3_2_M2_NM);
                    tabelField[6, 12] = FillPressureCell(diwaAdp.Shift_PA_3_2_M3_NM);
                    tabelField[6, 13] = FillPressureCell(diwaAdp.Shift_PA_3_2_M4_NM);
                    tabelField[6, 14] = FillPressureCell(diwaAdp.Shift_PA_3_2_M5_NM);
                    tabelField[6, 15] = FillPressureCell(diwaAdp.Shift_PA_3_2_M6_NM);

                    tabelField[7, 1] = FillPressureCell(diwaAdp.Shift_PA_3_4_M0_PM);
                    tabelField[7, 2] = FillPressureCell(diwaAdp.Shift_PA_3_4_M1_PM);
                    tabelField[7, 3] = FillPressureCell(diwaAdp.Shift_PA_3_4_M2_PM);
                    tabelField[7, 4] = FillPressureCell(diwaAdp.Shift_PA_3_4_M3_PM);
                    tabelField[7, 5] = FillPressureCell(diwaAdp.Shift_PA_3_4_M4_PM);
                    tabelField[7, 6] = FillPressureCell(diwaAdp.Shift_PA_3_4_M5_PM);
                    tabelField[7, 7] = FillPressureCell(diwaAdp.Shift_PA_3_4_M6_PM);
                    tabelField[7, 8] = FillPressureCell(diwaAdp.Shift_PA_3_4_M_KD);
                    tabelField[7, 9] = FillPressureCell(diwaAdp.Shift_PA_3_4_M0_NM);
                    tabelField[7, 10] = FillPressureCell(diwaAdp.Shift_PA_3_4_M1_NM);
                    tabelField[7, 11] = FillPressureCell(diwaAdp.Shift_PA_3_4_M2_NM);
                    tabelField[7, 12] = FillPressureCell(diwaAdp.Shift_PA_3_4_M3_NM);
                    tabelField[7, 13] = FillPressureCell(diwaAdp.Shift_PA_3_4_M4_NM);
                    tabelField[7, 14] = FillPressureCell(diwaAdp.Shift_PA_3_4_M5_NM);
                    tabelField[7, 15] = FillPressureCell(diwaAdp.Shift_PA_3_4_M6_NM);

                    tabelField[8, 1] = FillPressureCell(diwaAdp.Shift_PA_4_3_M0_PM);
                    tabelField[8, 2] = FillPressureCell(diwaAdp.Shift_PA_4_3_M1_PM);
                    tabelField[8, 3] = FillPressureCell(diwaAdp.Shift_PA_4_3_M2_PM);
                    tabelField[8, 4] = FillPressureCell(diwaAdp.Shift_PA_4_3_M3_PM);
                    tabelField[8, 5] = FillPressureCell(diwaAdp.Shift_PA_4_3_M4_PM);
                    tabelField[8, 6] = FillPressureCell(diwaAdp.Shift_PA_4_3_M5_PM);
                    tabelField[8, 7] = FillPressureCell(diwaAdp.Shift_PA_4_3_M6_PM);
                    tabelField[8, 8] = FillPressureCell(diwaAdp.Shift_PA_4_3_M_KD);
                    tabelField[8, 9] = FillPressureCell(diwaAdp.Shift_PA_4_3_M0_NM);
                    tabelField[8, 10] = FillPressureCell(diwaAdp.Shift_PA_4_3_M1_NM);
                    tabelField[8, 11] = FillPressureCell(diwaAdp.Shift_PA_4_3_M2_NM);
                    tabelField[8, 12] = FillPressureCell(diwaAdp.Shift_PA_4_3_M3_NM);
                    tabelField[8, 13] = FillPressureCell(diwaAdp.Shift_PA_4_3_M4_NM);
                    tabelField[8, 14] = FillPressureCell(diwaAdp.Shift_PA_4_3_M5_NM);
                    tabelField[8, 15] = FillPressureCell(diwaAdp.Shift_PA_4_3_M6_NM);



                    // Rows 10 to 15 repeat the shift block layout for the _PR values, using the
                    // same six shifts and the same 15-column order as rows 3 to 8.
                    tabelField[10, 1] = FillPressureCell(diwaAdp.Shift_PR_1_2_M0_PM);
                    tabelField[10, 2] = FillPressureCell(diwaAdp.Shift_PR_1_2_M1_PM);
                    tabelField[10, 3] = FillPressureCell(diwaAdp.Shift_PR_1_2_M2_PM);
                    tabelField[10, 4] = FillPressureCell(diwaAdp.Shift_PR_1_2_M3_PM);
                    tabelField[10, 5] = FillPressureCell(diwaAdp.Shift_PR_1_2_M4_PM);
                    tabelField[10, 6] = FillPressureCell(diwaAdp.Shift_PR_1_2_M5_PM);
                    tabelField[10, 7] = FillPressureCell(diwaAdp.Shift_PR_1_2_M6_PM);
                    tabelField[10, 8] = FillPressureCell(diwaAdp.Shift_PR_1_2_M_KD);
                    tabelField[10, 9] = FillPressureCell(diwaAdp.Shift_PR_1_2_M0_NM);
                    tabelField[10, 10] = FillPressureCell(diwaAdp.Shift_PR_1_2_M1_NM);
                    tabelField[10, 11] = FillPressureCell(diwaAdp.Shift_PR_1_2_M2_NM);
                    tabelField[10, 12] = FillPressureCell(diwaAdp.Shift_PR_1_2_M3_NM);
                    tabelField[10, 13] = FillPressureCell(diwaAdp.Shift_PR_1_2_M4_NM);
                    tabelField[10, 14] = FillPressureCell(diwaAdp.Shift_PR_1_2_M5_NM);
                    tabelField[10, 15] = FillPressureCell(diwaAdp.Shift_PR_1_2_M6_NM);

                    tabelField[11, 1] = FillPressureCell(diwaAdp.Shift_PR_2_1_M0_PM);
                    tabelField[11, 2] = FillPressureCell(diwaAdp.Shift_PR_2_1_M1_PM);
                    tabelField[11, 3] = FillPressureCell(diwaAdp.Shift_PR_2_1_M2_PM);
                    tabelField[11, 4] = FillPressureCell(diwaAdp.Shift_PR_2_1_M3_PM);
                    tabelField[11, 5] = FillPressureCell(diwaAdp.Shift_PR_2_1_M4_PM);
                    tabelField[11, 6] = FillPressureCell(diwaAdp.Shift_PR_2_1_M5_PM);
                    tabelField[11, 7] = FillPressureCell(diwaAdp.Shift_PR_2_1_M6_PM);
                    tabelField[11, 8] = FillPressureCell(diwaAdp.Shift_PR_2_1_M_KD);
                    tabelField[11, 9] = FillPressureCell(diwaAdp.Shift_PR_2_1_M0_NM);
                    tabelField[11, 10] = FillPressureCell(diwaAdp.Shift_PR_2_1_M1_NM);
                    tabelField[11, 11] = FillPressureCell(diwaAdp.Shift_PR_2_1_M2_NM);
                    tabelField[11, 12] = FillPressureCell(diwaAdp.Shift_PR_2_1_M3_NM);
                    tabelField[11, 13] = FillPressureCell(diwaAdp.Shift_PR_2_1_M4_NM);
                    tabelField[11, 14] = FillPressureCell(diwaAdp.Shift_PR_2_1_M5_NM);
                    tabelField[11, 15] = FillPressureCell(diwaAdp.Shift_PR_2_1_M6_NM);

                    tabelField[12, 1] = FillPressureCell(diwaAdp.Shift_PR_2_3_M0_PM);
                    tabelField[12, 2] = FillPressureCell(diwaAdp.Shift_PR_2_3_M1_PM);
                    tabelField[12, 3] = FillPressureCell(diwaAdp.Shift_PR_2_3_M2_PM);
                    tabelField[12, 4] = FillPressureCell(diwaAdp.Shift_PR_2_3_M3_PM);
                    tabelField[12, 5] = FillPressureCell(diwaAdp.Shift_PR_2_3_M4_PM);
                    tabelField[12, 6] = FillPressureCell(diwaAdp.Shift_PR_2_3_M5_PM);
                    tabelField[12, 7] = FillPressureCell(diwaAdp.Shift_PR_2_3_M6_PM);
                    tabelField[12, 8] = FillPressureCell(diwaAdp.Shift_PR_2_3_M_KD);
                    tabelField[12, 9] = FillPressureCell(diwaAdp.Shift_PR_2_3_M0_NM);
                    tabelField[12, 10] = FillPressureCell(diwaAdp.Shift_PR_2_3_M1_NM);
                    tabelField[12, 11] = FillPressureCell(diwaAdp.Shift_PR_2_3_M2_NM);
                    tabelField[12, 12] = FillPressureCell(diwaAdp.Shift_PR_2_3_M3_NM);
                    tabelField[12, 13] = FillPressureCell(diwaAdp.Shift_PR_2_3_M4_NM);
                    tabelField[12, 14] = FillPressureCell(diwaAdp.Shift_PR_2_3_M5_NM);
                    tabelField[12, 15] = FillPressureCell(diwaAdp.Shift_PR_2_3_M6_NM);

                    tabelField[13, 1] = FillPressureCell(diwaAdp.Shift_PR_3_2_M0_PM);
                    tabelField[13, 2] = FillPressureCell(diwaAdp.Shift_PR_3_2_M1_PM);
                    tabelField[13, 3] = FillPressureCell(diwaAdp.Shift_PR_3_2_M2_PM);
                    tabelField[13, 4] = FillPressureCell(diwaAdp.Shift_PR_3_2_M3_PM);
                    tabelField[13, 5] = FillPressureCell(diwaAdp.Shift_PR_3_2_M4_PM);
                    tabelField[13, 6] = FillPressureCell(diwaAdp.Shift_PR_3_2_M5_PM);
                    tabelField[13, 7] = FillPressureCell(diwaAdp.Shift_PR_3_2_M6_PM);
                    tabelField[13, 8] = FillPressureCell(diwaAdp.Shift_PR_3_2_M_KD);
                    tabelField[13, 9] = FillPressureCell(diwaAdp.Shift_PR_3_2_M0_NM);
                    tabelField[13, 10] = FillPressureCell(diwaAdp.Shift_PR_3_2_M1_NM);
                    tabelField[13, 11] = FillPressureCell(diwaAdp.Shift_PR_3_2_M2_NM);
                    tabelField[13, 12] = FillPressureCell(diwaAdp.Shift_PR_3_2_M3_NM);
                    tabelField[13, 13] = FillPressureCell(diwaAdp.Shift_PR_3_2_M4_NM);
                    tabelField[13, 14] = FillPressureCell(diwaAdp.Shift_PR_3_2_M5_NM);
                    tabelField[13, 15] = FillPressureCell(diwaAdp.Shift_PR_3_2_M6_NM);

                    tabelField[14, 1] = FillPressureCell(diwaAdp.Shift_PR_3_4_M0_PM);
                    tabelField[14, 2] = FillPressureCell(diwaAdp.Shift_PR_3_4_M1_PM);
                    tabelField[14, 3] = FillPressureCell(diwaAdp.Shift_PR_3_4_M2_PM);
                    tabelField[14, 4] = FillPressureCell(diwaAdp.Shift_PR_3_4_M3_PM);
                    tabelField[14, 5] = FillPressureCell(diwaAdp.Shift_PR_3_4_M4_PM);
                    tabelField[14, 6] = FillPressureCell(diwaAdp.Shift_PR_3_4_M5_PM);
                    tabelField[14, 7] = FillPressureCell(diwaAdp.Shift_PR_3_4_M6_PM);
                    tabelField[14, 8] = FillPressureCell(diwaAdp.Shift_PR_3_4_M_KD);
                    tabelField[14, 9] = FillPressureCell(diwaAdp.Shift_PR_3_4_M0_NM);
                    tabelField[14, 10] = FillPressureCell(diwaAdp.Shift_PR_3_4_M1_NM);
                    tabelField[14, 11] = FillPressureCell(diwaAdp.Shift_PR_3_4_M2_NM);
                    tabelField[14, 12] = FillPressureCell(diwaAdp.Shift_PR_3_4_M3_NM);
                    tabelField[14, 13] = FillPressureCell(diwaAdp.Shift_PR_3_4_M4_NM);
                    tabelField[14, 14] = FillPressureCell(diwaAdp.Shift_PR_3_4_M5_NM);
                    tabelField[14, 15] = FillPressureCell(diwaAdp.Shift_PR_3_4_M6_NM);

                    tabelField[15, 1] = FillPressureCell(diwaAdp.Shift_PR_4_3_M0_PM);
                    tabelField[15, 2] = FillPressureCell(diwaAdp.Shift_PR_4_3_M1_PM);
                    tabelField[15, 3] = FillPressureCell(diwaAdp.Shift_PR_4_3_M2_PM);
                    tabelField[15, 4] = FillPressureCell(diwaAdp.Shift_PR_4_3_M3_PM);
                    tabelField[15, 5] = FillPressureCell(diwaAdp.Shift_PR_4_3_M4_PM);
                    tabelField[15, 6] = FillPressureCell(diwaAdp.Shift_PR_4_3_M5_PM);
                    tabelField[15, 7] = FillPressureCell(diwaAdp.Shift_PR_4_3_M6_PM);
                    tabelField[15, 8] = FillPressureCell(diwaAdp.Shift_PR_4_3_M_KD);
                    tabelField[15, 9] = FillPressureCell(diwaAdp.Shift_PR_4_3_M0_NM);
                    tabelField[15, 10] = FillPressureCell(diwaAdp.Shift_PR_4_3_M1_NM);
                    tabelField[15, 11] = FillPressureCell(diwaAdp.Shift_PR_4_3_M2_NM);
                    tabelField[15, 12] = FillPressureCell(diwaAdp.Shift_PR_4_3_M3_NM);
                    tabelField[15, 13] = FillPressureCell(diwaAdp.Shift_PR_4_3_M4_NM);
                    tabelField[15, 14] = FillPressureCell(diwaAdp.Shift_PR_4_3_M5_NM);
                    tabelField[15, 15] = FillPressureCell(diwaAdp.Shift_PR_4_3_M6_NM);

                    // The counter rows 17 to 22 use FillNumeriusCell. These cells always get the
                    // plain value format, whatever the traffic-light flag says, and the error or
                    // not-available sentinels are shown as "???".
                    tabelField[17, 1] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M0_PM);
                    tabelField[17, 2] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M1_PM);
                    tabelField[17, 3] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M2_PM);
                    tabelField[17, 4] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M3_PM);
                    tabelField[17, 5] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M4_PM);
                    tabelField[17, 6] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M5_PM);
                    tabelField[17, 7] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M6_PM);
                    tabelField[17, 8] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M_KD);
                    tabelField[17, 9] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M0_NM);
                    tabelField[17, 10] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M1_NM);
                    tabelField[17, 11] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M2_NM);
                    tabelField[17, 12] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M3_NM);
                    tabelField[17, 13] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M4_NM);
                    tabelField[17, 14] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M5_NM);
                    tabelField[17, 15] = FillNumeriusCell(diwaAdp.ShiftCounter_1_2_M6_NM);

                    tabelField[18, 1] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M0_PM);
                    tabelField[18, 2] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M1_PM);
                    tabelField[18, 3] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M2_PM);
                    tabelField[18, 4] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M3_PM);
                    tabelField[18, 5] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M4_PM);
                    tabelField[18, 6] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M5_PM);
                    tabelField[18, 7] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M6_PM);
                    tabelField[18, 8] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M_KD);
                    tabelField[18, 9] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M0_NM);
                    tabelField[18, 10] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M1_NM);
                    tabelField[18, 11] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M2_NM);
                    tabelField[18, 12] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M3_NM);
                    tabelField[18, 13] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M4_NM);
                    tabelField[18, 14] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M5_NM);
                    tabelField[18, 15] = FillNumeriusCell(diwaAdp.ShiftCounter_2_1_M6_NM);

                    tabelField[19, 1] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M0_PM);
                    tabelField[19, 2] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M1_PM);
                    tabelField[19, 3] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M2_PM);
                    tabelField[19, 4] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M3_PM);
                    tabelField[19, 5] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M4_PM);
                    tabelField[19, 6] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M5_PM);
                    tabelField[19, 7] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M6_PM);
                    tabelField[19, 8] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M_KD);
                    tabelField[19, 9] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M0_NM);
                    tabelField[19, 10] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M1_NM);
                    tabelField[19, 11] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M2_NM);
                    tabelField[19, 12] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M3_NM);
                    tabelField[19, 13] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M4_NM);
                    tabelField[19, 14] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M5_NM);
                    tabelField[19, 15] = FillNumeriusCell(diwaAdp.ShiftCounter_2_3_M6_NM);

                    tabelField[20, 1] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M0_PM);
                    tabelField[20, 2] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M1_PM);
                    tabelField[20, 3] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M2_PM);
                    tabelField[20, 4] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M3_PM);
                    tabelField[20, 5] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M4_PM);
                    tabelField[20, 6] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M5_PM);
                    tabelField[20, 7] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M6_PM);
                    tabelField[20, 8] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M_KD);
                    tabelField[20, 9] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M0_NM);
                    tabelField[20, 10] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M1_NM);
                    tabelField[20, 11] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M2_NM);
                    tabelField[20, 12] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M3_NM);
                    tabelField[20, 13] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M4_NM);
                    tabelField[20, 14] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M5_NM);
                    tabelField[20, 15] = FillNumeriusCell(diwaAdp.ShiftCounter_3_2_M6_NM);

                    tabelField[21, 1] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M0_PM);
                    tabelField[21, 2] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M1_PM);
                    tabelField[21, 3] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M2_PM);
                    tabelField[21, 4] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M3_PM);
                    tabelField[21, 5] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M4_PM);
                    tabelField[21, 6] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M5_PM);
                    tabelField[21, 7] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M6_PM);
                    tabelField[21, 8] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M_KD);
                    tabelField[21, 9] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M0_NM);
                    tabelField[21, 10] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M1_NM);
                    tabelField[21, 11] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M2_NM);
                    tabelField[21, 12] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M3_NM);
                    tabelField[21, 13] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M4_NM);
                    tabelField[21, 14] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M5_NM);
                    tabelField[21, 15] = FillNumeriusCell(diwaAdp.ShiftCounter_3_4_M6_NM);

                    tabelField[22, 1] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M0_PM);
                    tabelField[22, 2] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M1_PM);
                    tabelField[22, 3] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M2_PM);
                    tabelField[22, 4] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M3_PM);
                    tabelField[22, 5] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M4_PM);
                    tabelField[22, 6] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M5_PM);
                    tabelField[22, 7] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M6_PM);
                    tabelField[22, 8] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M_KD);
                    tabelField[22, 9] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M0_NM);
                    tabelField[22, 10] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M1_NM);
                    tabelField[22, 11] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M2_NM);
                    tabelField[22, 12] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M3_NM);
                    tabelField[22, 13] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M4_NM);
                    tabelField[22, 14] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M5_NM);
                    tabelField[22, 15] = FillNumeriusCell(diwaAdp.ShiftCounter_4_3_M6_NM);


                    // Row 24 fills only the _NM curve columns 9 to 15 with 3_2 values. Its columns
                    // 1 to 8 received no format or value earlier in this method.
                    tabelField[24, 9] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M0_NM);
                    tabelField[24, 10] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M1_NM);
                    tabelField[24, 11] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M2_NM);
                    tabelField[24, 12] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M3_NM);
                    tabelField[24, 13] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M4_NM);
                    tabelField[24, 14] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M5_NM);
                    tabelField[24, 15] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M6_NM);

                    // Row 25 takes the 3_2 _PM curve values and the M_KD value in columns 1 to 8.
                    // Together with row 24, each 3_2 curve value gets exactly one cell, spread
                    // over two rows.
                    tabelField[25, 1] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M0_PM);
                    tabelField[25, 2] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M1_PM);
                    tabelField[25, 3] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M2_PM);
                    tabelField[25, 4] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M3_PM);
                    tabelField[25, 5] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M4_PM);
                    tabelField[25, 6] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M5_PM);
                    tabelField[25, 7] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M6_PM);
                    tabelField[25, 8] = FillCoubleCell(diwaAdp.ShiftPressureCurve_3_2_M_KD);

                    // Row 26 fills columns 9 to 15 with the 4_3 _NM curve values. Its other
                    // columns keep the empty format set earlier.
                    tabelField[26, 9] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M0_NM);
                    tabelField[26, 10] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M1_NM);
                    tabelField[26, 11] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M2_NM);
                    tabelField[26, 12] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M3_NM);
                    tabelField[26, 13] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M4_NM);
                    tabelField[26, 14] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M5_NM);
                    tabelField[26, 15] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M6_NM);

                    // Row 27 completes the 4_3 curve values in columns 1 to 8, with M_KD in column
                    // 8 as in the other shift blocks.
                    tabelField[27, 1] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M0_PM);
                    tabelField[27, 2] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M1_PM);
                    tabelField[27, 3] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M2_PM);
                    tabelField[27, 4] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M3_PM);
                    tabelField[27, 5] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M4_PM);
                    tabelField[27, 6] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M5_PM);
                    tabelField[27, 7] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M6_PM);
                    tabelField[27, 8] = FillCoubleCell(diwaAdp.ShiftPressureCurve_4_3_M_KD);


                    // The brake pressure rows hold eight values, M0 to M7, in columns 1 to 8. M7
                    // lands in column 8, under the heading written in row 31.
                    tabelField[33, 1] = FillPressureCell(diwaAdp.Brake_PA_M0);
                    tabelField[33, 2] = FillPressureCell(diwaAdp.Brake_PA_M1);
                    tabelField[33, 3] = FillPressureCell(diwaAdp.Brake_PA_M2);
                    tabelField[33, 4] = FillPressureCell(diwaAdp.Brake_PA_M3);
                    tabelField[33, 5] = FillPressureCell(diwaAdp.Brake_PA_M4);
                    tabelField[33, 6] = FillPressureCell(diwaAdp.Brake_PA_M5);
                    tabelField[33, 7] = FillPressureCell(diwaAdp.Brake_PA_M6);
                    tabelField[33, 8] = FillPressureCell(diwaAdp.Brake_PA_M7);

                    // The second brake pressure row uses the same eight-column layout and the same
                    // traffic-light colouring as row 33.
                    tabelField[35, 1] = FillPressureCell(diwaAdp.Brake_PR_M0);
                    tabelField[35, 2] = FillPressureCell(diwaAdp.Brake_PR_M1);
                    tabelField[35, 3] = FillPressureCell(diwaAdp.Brake_PR_M2);
                    tabelField[35, 4] = FillPressureCell(diwaAdp.Brake_PR_M3);
                    tabelField[35, 5] = FillPressureCell(diwaAdp.Brake_PR_M4);
                    tabelField[35, 6] = FillPressureCell(diwaAdp.Brake_PR_M5);
                    tabelField[35, 7] = FillPressureCell(diwaAdp.Brake_PR_M6);
                    tabelField[35, 8] = FillPressureCell(diwaAdp.Brake_PR_M7);

                    // Brake counters are plain integers shown without status colouring. Sentinel
                    // values appear as "???".
                    tabelField[37, 1] = FillNumeriusCell(diwaAdp.BrakeCounter_M0);
                    tabelField[37, 2] = FillNumeriusCell(diwaAdp.BrakeCounter_M1);
                    tabelField[37, 3] = FillNumeriusCell(diwaAdp.BrakeCounter_M2);
                    tabelField[37, 4] = FillNumeriusCell(diwaAdp.BrakeCounter_M3);
                    tabelField[37, 5] = FillNumeriusCell(diwaAdp.BrakeCounter_M4);
                    tabelField[37, 6] = FillNumeriusCell(diwaAdp.BrakeCounter_M5);
                    tabelField[37, 7] = FillNumeriusCell(diwaAdp.BrakeCounter_M6);
                    tabelField[37, 8] = FillNumeriusCell(diwaAdp.BrakeCounter_M7);



                    // Row 42 places the slip values under the gear headings in row 41: the
                    // retarder value in column 1, gear 1 in column 2, and gears 2 to 4 in columns
                    // 6 to 8.
                    tabelField[42, 1] = FillCoubleCell(diwaAdp.TransmissionSlip_GearRetarder);
                    tabelField[42, 2] = FillCoubleCell(diwaAdp.TransmissionSlip_Gear1);
                    // Columns 3 to 5 have no source value and are filled with the literal 0.0,
                    // which FillCoubleCell renders as "0". Their headings in row 41 are set to
                    // empty strings below.
                    tabelField[42, 3] = FillCoubleCell(0.0);
                    tabelField[42, 4] = FillCoubleCell(0.0);
                    tabelField[42, 5] = FillCoubleCell(0.0);
                    tabelField[42, 6] = FillCoubleCell(diwaAdp.TransmissionSlip_Gear2);
                    tabelField[42, 7] = FillCoubleCell(diwaAdp.TransmissionSlip_Gear3);
                    tabelField[42, 8] = FillCoubleCell(diwaAdp.TransmissionSlip_Gear4);


                    // The texts are set only through .value, so each label cell keeps the format
                    // assigned above. Captions come from the resource manager rm, which returns
                    // localized text for each key.
                    tabelField[0, 0].value = rm.GetString("Adapt_Header");

                    tabelField[0, 1].value = rm.GetString("Adapt_MotorMomKlassen");
                    // The numeric column headings are literal strings, not resources. Columns 1 to
                    // 7 read "0" to "6" and column 8 reads "Kickdown".
                    tabelField[1, 1].value = "0";
                    tabelField[1, 2].value = "1";
                    tabelField[1, 3].value = "2";
                    tabelField[1, 4].value = "3";
                    tabelField[1, 5].value = "4";
                    tabelField[1, 6].value = "5";
                    tabelField[1, 7].value = "6";
                    tabelField[1, 8].value = "Kickdown";
                    // The second group of headings, "-0" to "-6", labels columns 9 to 15, which
                    // hold the _NM values in every shift block.
                    tabelField[1, 9].value = "-0";
                    tabelField[1, 10].value = "-1";
                    tabelField[1, 11].value = "-2";
                    tabelField[1, 12].value = "-3";
                    tabelField[1, 13].value = "-4";
                    tabelField[1, 14].value = "-5";
                    tabelField[1, 15].value = "-6";


                    // Each section caption goes into column 1 of its band row. The merge entries
                    // stretch that single cell across the band, so the caption must stay in column
                    // 1 to match startpos 1.
                    tabelField[2, 1].value = rm.GetString("Adapt_ShiftPA");
                    tabelField[3, 0].value = rm.GetString("Shift1-2");
                    tabelField[4, 0].value = rm.GetString("Shift2-1");
                    tabelField[5, 0].value = rm.GetString("Shift2-3");
                    tabelField[6, 0].value = rm.GetString("Shift3-2");
                    tabelField[7, 0].value = rm.GetString("Shift3-4");
                    tabelField[8, 0].value = rm.GetString("Shift4-3");

                    tabelField[9, 1].value = rm.GetString("Adapt_ShiftPR");
                    tabelField[10, 0].value = rm.GetString("Shift1-2");
                    tabelField[11, 0].value = rm.GetString("Shift2-1");
                    tabelField[12, 0].value = rm.GetString("Shift2-3");
                    tabelField[13, 0].value = rm.GetString("Shift3-2");
                    tabelField[14, 0].value = rm.GetString("Shift3-4");
                    tabelField[15, 0].value = rm.GetString("Shift4-3");

                    tabelField[16, 1].value = rm.GetString("Adapt_ShiftAdaptCount");
                    tabelField[17, 0].value = rm.GetString("Shift1-2");
                    tabelField[18, 0].value = rm.GetString("Shift2-1");
                    tabelField[19, 0].value = rm.GetString("Shift2-3");
                    tabelField[20, 0].value = rm.GetString("Shift3-2");
                    tabelField[21, 0].value = rm.GetString("Shift3-4");
                    tabelField[22, 0].value = rm.GetString("Shift4-3");

                    tabelField[23, 1].value = rm.GetString("Adapt_PressureCurve");
                    tabelField[24, 0].value = rm.GetString("Shift2-3");
                    tabelField[25, 0].value = rm.GetString("Shift3-2");
                    tabelField[26, 0].value = rm.GetString("Shift3-4");
                    tabelField[27, 0].value = rm.GetString("Shift4-3");
                    // Rows 28 and 29 carry a raw line-break tag in column 0 only. This makes them
                    // visible spacer rows between the curve block and the brake part.
                    tabelField[28, 0].value = "<BR>";
                    tabelField[29, 0].value = "<BR>";
                    // Row 30 carries two texts: the brake title in column 0 and the speed-class
                    // caption in column 1, which is merged over columns 1 to 8.
                    tabelField[30, 0].value = rm.GetString("Adapt_Brake");
                    tabelField[30, 1].value = rm.GetString("Adapt_SpeedClass");
                    // The brake column headings reuse the shift labels "0" to "6" and "Kickdown",
                    // but only columns 1 to 8 exist in the brake layout.
                    tabelField[31, 1].value = "0";
                    tabelField[31, 2].value = "1";
                    tabelField[31, 3].value = "2";
                    tabelField[31, 4].value = "3";
                    tabelField[31, 5].value = "4";
                    tabelField[31, 6].value = "5";
                    tabelField[31, 7].value = "6";
                    tabelField[31, 8].value = "Kickdown";

                    tabelField[32, 1].value = rm.GetString("Adapt_BrakePA");

                    tabelField[34, 1].value = rm.GetString("Adapt_BrakePR");

                    tabelField[36, 1].value = rm.GetString("Adapt_CountAdapt");
                    // These line-break values give the empty-formatted rows 38 and 39 some height,
                    // which separates the brake counters from the slip section.
                    tabelField[38, 0].value = "<BR>";
                    tabelField[39, 0].value = "<BR>";
                    // The slip caption in row 40 is merged over columns 1 to 8 by the last merge
                    // entry.
                    tabelField[40, 1].value = rm.GetString("Adapt_TransSlip");
                    tabelField[41, 1].value = rm.GetString("Retarder");
                    tabelField[41, 2].value = rm.GetString("Gear1");
                    // Columns 3 to 5 get empty headings to match the placeholder zeros in row 42.
                    tabelField[41, 3].value = "";
                    tabelField[41, 4].value = "";
                    tabelField[41, 5].value = "";
                    tabelField[41, 6].value = rm.GetString("Gear2");
                    tabelField[41, 7].value = rm.GetString("Gear3");
                    tabelField[41, 8].value = rm.GetString("Gear4");

                    // The width is set on every cell from row 1 to row 42 and from column 0 to
                    // column 15. The loop starts at row 1, so row 0 keeps the width of its own
                    // formats. The loop must run after all format assignments and Fill calls,
                    // because any of them would replace the format and drop the width.
                    for (int row = 1; row < tabelField.GetLength(0); row++)
                    {
                        for (int i = 0; i < tabelField.GetLength(1); i++)
                        {
                            tabelField[row, i].format.width = 300;
                        }
                    }

                    HtmlTabMergeRow[] struRowMergeInfo;
                    // The merge rules come from a separate method with fixed row numbers. Those
                    // numbers must match the band rows used above: 0, 2, 9, 16, 23, 30, 32, 34, 36
                    // and 40.
                    struRowMergeInfo = CreateDIWAAdaptionTabMerging();

                    // The rendered table is stored in the shared content field that CreatePage
                    // writes to disk and CreatePageHTMLCode returns.
                    strHTMLCodeContent = HTMLWriter.Table(tabelField, 0, 0, 100, true, struRowMergeInfo).ToString();

                }
                else
                {
                    // When the adaption data is invalid, the content becomes a single info message
                    // with the info image, and no table is produced.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Info).ToString();
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the content is replaced by the Adapt_Error message with
                // the attention image. The public callers still see a normal string and are not
                // told about the failure.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Info).ToString();
            }
        }

        /// <summary>
        /// Returns the fixed list of horizontal merges for the adaption table. Each entry names a
        /// row, a start column and a number of cells. The rows are exactly the band rows that carry
        /// a caption in column 1.
        /// </summary>
        private HtmlTabMergeRow[] CreateDIWAAdaptionTabMerging()
        {
            // The array length is 10 and must equal the number of entries filled below. Each slot
            // is assigned field by field.
            HtmlTabMergeRow[] struRowMerge = new HtmlTabMergeRow[10];

            // A span of 15 starting at column 1 covers columns 1 to 15. Since 1 + 15 = 16, which
            // is the column count, the merge reaches the last column of the grid.
            struRowMerge[0].row = 0;
            struRowMerge[0].startpos = 1;
            struRowMerge[0].NumberOfCells = 15;

            struRowMerge[1].row = 2;
            struRowMerge[1].startpos = 1;
            struRowMerge[1].NumberOfCells = 15;

            struRowMerge[2].row = 9;
            struRowMerge[2].startpos = 1;
            struRowMerge[2].NumberOfCells = 15;

            struRowMerge[3].row = 16;
            struRowMerge[3].startpos = 1;
            struRowMerge[3].NumberOfCells = 15;

            struRowMerge[4].row = 23;
            struRowMerge[4].startpos = 1;
            struRowMerge[4].NumberOfCells = 15;

            // The brake and slip bands use a span of 8, covering columns 1 to 8 (1 + 8 = 9). This
            // matches the eight data columns of those rows, and columns 9 to 15 stay separate
            // empty cells.
            struRowMerge[5].row = 30;
            struRowMerge[5].startpos = 1;
            struRowMerge[5].NumberOfCells = 8;

            struRowMerge[6].row = 32;
            struRowMerge[6].startpos = 1;
            struRowMerge[6].NumberOfCells = 8;

            struRowMerge[7].row = 34;
            struRowMerge[7].startpos = 1;
            struRowMerge[7].NumberOfCells = 8;

            struRowMerge[8].row = 36;
            struRowMerge[8].startpos = 1;
            struRowMerge[8].NumberOfCells = 8;

            struRowMerge[9].row = 40;
            struRowMerge[9].startpos = 1;
            struRowMerge[9].NumberOfCells = 8;

            return struRowMerge;

        }


        /// <summary>
        /// Builds one pressure cell from a value and its status. The format is chosen only when
        /// traffic lights are enabled, and the text always comes from FormatPressureValue. The flag
        /// is read from the instance field, so callers must set it before the table is built.
        /// </summary>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue value)
        {
            HtmlTabField ret = new HtmlTabField();

            // With traffic lights disabled, every pressure cell uses the same plain format and the
            // status is ignored.
            if (bShowTrafficLights)
            {
                // StatusOut is checked first and gets the red format, and StatusLim gets yellow.
                // Any other status, including the normal case, falls through to the plain format.
                if (value.Status == DIWAAdaptionStatus.StatusOut)
                {
                    ret.format = Constant.FormatHLegendRedLeft;
                }
                else if (value.Status == DIWAAdaptionStatus.StatusLim)
                {
                    ret.format = Constant.FormatHLegendYellow;
                }
                else
                {
                    ret.format = Constant.FormatValueBright;
                }
            }
            else
            {
                ret.format = Constant.FormatValueBright;
            }

            // Only value.Value is shown. The status affects only the colour and adds no text, so
            // when the flag is off the status is not visible at all.
            ret.value = FormatPressureValue(value.Value);


            return ret;
        }

        /// <summary>
        /// Builds a cell for whole-number values such as adaption counters. Two sentinel constants
        /// are replaced by "???", and all other integers, including zero and negative numbers, are
        /// shown as they are.
        /// </summary>
        private HtmlTabField FillNumeriusCell(int value)
        {
            //Bei Werte einer einfachen Ganzezahl muss dann auchkein Statuse angezeigt werden
            HtmlTabField ret = new HtmlTabField();

                ret.format = Constant.FormatValueBright;

            // Either sentinel gives the same "???" text. The page therefore does not show whether
            // a value was missing or came from an error.
            if (value == Constants.i32NotAvailable || value == Constants.i32Error)
            {
                ret.value = "???";
            }
            else
            {
                ret.value = value.ToString();
            }

            return ret;
        }

        /// <summary>
        /// Builds a plain cell for double values such as curve and slip values. No status check and
        /// no sentinel check are done, so the double is shown exactly as it arrives.
        /// </summary>
        private HtmlTabField FillCoubleCell(double value)
        {
            HtmlTabField ret = new HtmlTabField();
            ret.format = Constant.FormatValueBright;
            // The double is formatted with the default ToString, so the number of decimals varies
            // and the current culture sets the decimal separator. For example, 1.25 becomes "1.25"
            // and 0.0 becomes "0".
            ret.value = value.ToString();

            return ret;
        }

        /// <summary>
        /// Turns a pressure value into text with one decimal place. Exactly zero is shown as "0"
        /// instead of "0.0".
        /// </summary>
        private string FormatPressureValue(double value)
        {
            // Negative zero also compares equal to 0 and gives "0". Any other value is rounded by
            // format F1 in the current culture, so 2.345 gives "2.3" and -0.06 gives "-0.1".
            if (value != 0)
                return value.ToString("F1");
            else
                return "0";
        }

        #endregion
    }
}
