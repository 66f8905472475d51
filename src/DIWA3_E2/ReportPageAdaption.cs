/*
 * Renders the adaption data of a DIWA3 E200 ECU file as one HTML table. CreatePage writes the
 * table, together with a tab header, to the page file set up in the constructor, while
 * CreatePageHTMLCode returns the bare markup as a string. Both entry points first set
 * bShowTrafficLights from the expert-function access check and then call
 * CreateDIWAAdaptionDataTabValues. That method analyses the data through DIWAAdaptionManager,
 * fills a fixed 41 by 9 grid of cells through the Fill* helpers and leaves the finished markup in
 * strHTMLCodeContent. Because the flag and the content are instance fields shared between these
 * steps, the access check must run before the grid is filled and the content must be read after
 * it.
 */
using System;
using System.Diagnostics;

using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    /// <summary>
    /// Each call to CreatePage or CreatePageHTMLCode recomputes bShowTrafficLights and
    /// strHTMLCodeContent before using them, so successive calls on the same instance do not mix
    /// results; the two fields are plain instance state with no synchronisation of their own.
    /// </summary>
    public class ReportPageAdaption : ReportPage
    {
        #region FIELDS

        /// <summary>
        /// Setzt voraus, dass der User eine bestimmte Berechtigung (LOA3) hat. Ist das Flag auf "true" gesetzt werden
        /// zusätzlich noch die Ampelfarben dargestellt.
        /// </summary>
        private bool bShowTrafficLights = false;

        #endregion FIELDS

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">Report Pfad</param>
        public ReportPageAdaption(string path)
            : base()
        {
            // With a null path the report directory and the page file name keep whatever the base
            // constructor left in them, and CreatePage later passes that file name to
            // WriteHTMLPage unchanged; CreatePageHTMLCode uses neither field, so it works the same
            // either way.
            if (path != null)
            {
                this.strPathHTMLReport = path;
                // The page file is the report directory joined with the fixed adaption page file
                // name; Path.Combine adds a directory separator only when the path does not
                // already end with one, so a trailing separator in path is not doubled.
                this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageAdaption);
            }
        }

        #region Page Generator

        #region Create and save HTML report
        /// <summary>
        /// Create and save the HTML report
        /// </summary>
        /// <param name="dataObject">ECU data</param>
        /// <returns>ReportPageResult</returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // Any exception inside this block becomes a failed ReportPageResult instead of
            // propagating, so callers must check ResultIsValid and PageState rather than rely on
            // catching exceptions.
            try
            {
                // The header generator receives the page kind and the ECU data; its tab markup
                // goes into strHTMLCodeHeader, which in this class is filled only here and cleared
                // by CreatePageHTMLCode.
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Adaption, dataObject);
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // The expert-function check must come before the table is built, because
                // FillPressureCell reads bShowTrafficLights while the grid is being filled. Users
                // without that right see the same pressure values, only without the red or yellow
                // status formats.
                this.bShowTrafficLights = this.objSecurityManager.AccessReportingService(ALADINReportingService.UseExpertFunctions);
                // Table building catches its own exceptions and always leaves something in
                // strHTMLCodeContent: the table, a no-data message or an error message. A broken
                // analysis therefore still produces a written page and a valid result from this
                // method.
                this.CreateDIWAAdaptionDataTabValues(dataObject);

                // The page body is the content built above; the empty string and
                // JSEndCodeForHeader are handed to WriteHTMLPage as they are, and a failure while
                // writing jumps to the catch below and is reported as PageIOError.
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);

                // On success only ResultIsValid is set; PageState and Message keep whatever a new
                // ReportPageResult starts with.
                ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.ResultIsValid = true;
                return objPageResult;
            }
            catch (Exception e)
            {
                // Debug.WriteLine is compiled in only when the DEBUG symbol is defined, so in
                // other builds the logger call below is the only record of the exception.
                System.Diagnostics.Debug.WriteLine("Exception = " + e.Message.ToString() + "Wo: " + e.StackTrace.ToString());
                // The exception is logged and then converted into a result object; it is not
                // rethrown to the caller.
                this.objLogger.Log(e);

                // Every failure that reaches this catch is reported as PageIOError with the
                // exception message, whatever its cause. A failing header generator or access
                // check therefore looks the same to the caller as a failed file write.
                ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.PageState = ReportPageState.PageIOError;
                objPageResult.Message = e.Message.ToString();
                objPageResult.ResultIsValid = false;
                return objPageResult;
            }
        }
        #endregion Create and save HTML report

        #region Create HTML report
        /// <summary>
        /// Create the HTML report and returns it as a string
        /// </summary>
        /// <param name="dataObject">ECU data</param>
        /// <returns>Create the HTML report and returns it as a string</returns>
        public string CreatePageHTMLCode(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // Runs the same sequence as CreatePage, but without header generation, without writing
            // a file and without a result object; the caller receives the markup directly.
            try
            {
                // Header muss nicht erimttelt werden, da ReportPageAdaption dieses im Main Tab nicht anzeigt
                this.strHTMLCodeHeader = "";

                // Recomputed on every call, so the status colours follow the current result of the
                // access check and not a value left over from an earlier call on this instance.
                this.bShowTrafficLights = this.objSecurityManager.AccessReportingService(ALADINReportingService.UseExpertFunctions);
                this.CreateDIWAAdaptionDataTabValues(dataObject);

                // On success this returns whatever CreateDIWAAdaptionDataTabValues stored, which
                // can also be the no-data or error message markup instead of a table; the fallback
                // string below is returned only when an exception escapes to this method.
                return this.strHTMLCodeContent;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + e.Message.ToString() + "Wo: " + e.StackTrace.ToString());
                this.objLogger.Log(e);
                
                // Es sollte immer ein gültiger Wert zurückgeliefert werden, auch im Falle eines Fehlers.
                // Daher den Default-Wert für nicht verfügbare Daten zurückliefern.
                return Constants.strNotAvailable;
            }
        }
        #endregion Create HTML report
        #endregion Page Generator

        /// <summary>
        /// Daten aufbauen, übersetzen & formatieren
        /// </summary>
        /// <param name="dataObject">ECU data</param>
        private void CreateDIWAAdaptionDataTabValues(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // Any exception in this block replaces the whole table with the error message. That
            // includes one thrown by a single Fill* call, and the NullReferenceException raised
            // when dataObject or its AdaptionData is null. The table is rendered all at once or
            // not at all, never partly.
            try
            {
                // When the data is not marked valid, the analysis is skipped entirely and the else
                // branch produces the informational no-data message.
                if (dataObject.AdaptionData.DataIsValid)
                {
                    // A new manager is created for each page build; nothing from it is kept on
                    // this instance after the method returns.
                    DIWAAdaptionManager objDIWAAdaptionManager = new DIWAAdaptionManager();
                    // The analysis object supplies every cell value below. Its fields are read by
                    // name, one per row and class, and the suffixes M0 to M7 map to table columns
                    // 1 to 8 in that order.
                    DIWAAdaptionAnalysis objAnalysis = objDIWAAdaptionManager.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    // Fixed grid of 41 rows and 9 columns. Column 0 holds the row labels and
                    // columns 1 to 8 hold the eight classes numbered 0 to 7. Rows 0 to 25 form the
                    // shift block, rows 26, 27, 36 and 37 are spacers, rows 28 to 35 form the
                    // brake block and rows 38 to 40 the transmission slip block. Adding a row or
                    // column means changing these sizes, every index below and the merge list
                    // together.
                    HtmlTabField[,] tabAdaption = new HtmlTabField[41, 9];		// [Zeilen, Spalten]

                    #region Tabellenformatierung

                    // The format pass comes first. Column 0 of each shift-type row gets the
                    // vertical legend style, and only .format is written, while the later label
                    // pass writes only .value, so both survive. Value cells in columns 1 to 8 get
                    // no format here, because the Fill* helpers later replace those cells whole.
                    tabAdaption[3, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[4, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[5, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[6, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[7, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[8, 0].format = Constant.FormatVLegendeBright;

                    // Same label style for rows 10 to 15, the section titled by the Adapt_ShiftPR
                    // key.
                    tabAdaption[10, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[11, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[12, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[13, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[14, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[15, 0].format = Constant.FormatVLegendeBright;

                    // Label style for the shift counter rows 17 to 22.
                    tabAdaption[17, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[18, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[19, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[20, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[21, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[22, 0].format = Constant.FormatVLegendeBright;

                    // Only two label rows in this section, matching the two pressure curve rows,
                    // which are labelled Shift3-2 and Shift4-3.
                    tabAdaption[24, 0].format = Constant.FormatVLegendeBright;
                    tabAdaption[25, 0].format = Constant.FormatVLegendeBright;

                    // Row 0 is the top heading. Column 0 shows the Adapt_Header text, and column
                    // 1, merged across columns 1 to 8, shows the Adapt_MotorMomKlassen text.
                    tabAdaption[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 1].format = Constant.FormatHLegendBlueBright;
                    // The right alignment has to follow the format assignment on the line above,
                    // because assigning the format afterwards would replace it; row 28 repeats the
                    // same pair for the brake heading.
                    tabAdaption[0, 1].format.align = Alignment.Right;
                    tabAdaption[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[0, 8].format = Constant.FormatHLegendBlueBright;

                    // Row 1 carries the class numbers 0 to 7; its column 0 is styled empty and
                    // stays blank below the heading text of row 0.
                    tabAdaption[1, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[1, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[1, 8].format = Constant.FormatHLegendBlueUltraBright;

                    // Section heading rows 2, 9, 16 and 23 share one pattern: column 0 is styled
                    // empty, and the title sits in column 1, which the merge list stretches across
                    // columns 1 to 8.
                    tabAdaption[2, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[2, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[2, 8].format = Constant.FormatHLegendBlueUltraBright;

                    tabAdaption[9, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[9, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[9, 8].format = Constant.FormatHLegendBlueUltraBright;

                    tabAdaption[16, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[16, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[16, 8].format = Constant.FormatHLegendBlueUltraBright;

                    tabAdaption[23, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[23, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[23, 8].format = Constant.FormatHLegendBlueUltraBright;

                    // Rows 26 and 27 are spacer rows styled empty in every column; column 0 of
                    // each later gets a literal <BR>, and together they separate the shift block
                    // from the brake block.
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

                    // Row 28 opens the brake block with its own heading pair: Adapt_Brake in
                    // column 0 and Adapt_SpeedClass merged across columns 1 to 8, mirroring row 0.
                    tabAdaption[28, 0].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 1].format.align = Alignment.Right;
                    tabAdaption[28, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[28, 8].format = Constant.FormatHLegendBlueBright;

                    // Row 29 holds the class numbers 0 to 7 for the brake block and uses the
                    // brighter heading style, not the ultra-bright style of row 1.
                    tabAdaption[29, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[29, 1].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 2].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 3].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 4].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 5].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 6].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 7].format = Constant.FormatHLegendBlueBright;
                    tabAdaption[29, 8].format = Constant.FormatHLegendBlueBright;

                    // Rows 30, 32 and 34 are the sub-headings of the three brake sections. Each is
                    // followed by one value row (31, 33 and 35) that gets no entry in this format
                    // pass.
                    tabAdaption[30, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[30, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[30, 8].format = Constant.FormatHLegendBlueUltraBright;

                    tabAdaption[32, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[32, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[32, 8].format = Constant.FormatHLegendBlueUltraBright;

                    tabAdaption[34, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[34, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[34, 8].format = Constant.FormatHLegendBlueUltraBright;

                    // Rows 36 and 37 are a second pair of spacer rows, placed before the
                    // transmission slip block.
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

                    // Row 38 is the slip section heading and is merged like the other section
                    // headings.
                    tabAdaption[38, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[38, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[38, 8].format = Constant.FormatHLegendBlueUltraBright;

                    // Row 39 is not merged: each of its columns carries its own gear label above
                    // the matching slip value in row 40.
                    tabAdaption[39, 0].format = Constant.FormatEmptyValue;
                    tabAdaption[39, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 2].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 3].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 4].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 5].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 6].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 7].format = Constant.FormatHLegendBlueUltraBright;
                    tabAdaption[39, 8].format = Constant.FormatHLegendBlueUltraBright;

                    #endregion

                    #region Tabelleninhalt

                    #region Pressure Adaptation

                    // Content pass. Each Fill* call returns a complete cell, so each assignment
                    // replaces the whole array element, format included. This section takes the
                    // Shift_PA values for the six shift types, one row each, in the order of the
                    // labels set later: 1-2, 2-1, 2-3, 3-2, 3-4 and 4-3.
                    tabAdaption[3, 1] = FillPressureCell(objAnalysis.Shift_PA_1_2_M0);
                    tabAdaption[3, 2] = FillPressureCell(objAnalysis.Shift_PA_1_2_M1);
                    tabAdaption[3, 3] = FillPressureCell(objAnalysis.Shift_PA_1_2_M2);
                    tabAdaption[3, 4] = FillPressureCell(objAnalysis.Shift_PA_1_2_M3);
                    tabAdaption[3, 5] = FillPressureCell(objAnalysis.Shift_PA_1_2_M4);
                    tabAdaption[3, 6] = FillPressureCell(objAnalysis.Shift_PA_1_2_M5);
                    tabAdaption[3, 7] = FillPressureCell(objAnalysis.Shift_PA_1_2_M6);
                    tabAdaption[3, 8] = FillPressureCell(objAnalysis.Shift_PA_1_2_M7);

                    tabAdaption[4, 1] = FillPressureCell(objAnalysis.Shift_PA_2_1_M0);
                    tabAdaption[4, 2] = FillPressureCell(objAnalysis.Shift_PA_2_1_M1);
                    tabAdaption[4, 3] = FillPressureCell(objAnalysis.Shift_PA_2_1_M2);
                    tabAdaption[4, 4] = FillPressureCell(objAnalysis.Shift_PA_2_1_M3);
                    tabAdaption[4, 5] = FillPressureCell(objAnalysis.Shift_PA_2_1_M4);
                    tabAdaption[4, 6] = FillPressureCell(objAnalysis.Shift_PA_2_1_M5);
                    tabAdaption[4, 7] = FillPressureCell(objAnalysis.Shift_PA_2_1_M6);
                    tabAdaption[4, 8] = FillPressureCell(objAnalysis.Shift_PA_2_1_M7);

                    tabAdaption[5, 1] = FillPressureCell(objAnalysis.Shift_PA_2_3_M0);
                    tabAdaption[5, 2] = FillPressureCell(objAnalysis.Shift_PA_2_3_M1);
                    tabAdaption[5, 3] = FillPressureCell(objAnalysis.Shift_PA_2_3_M2);
                    tabAdaption[5, 4] = FillPressureCell(objAnalysis.Shift_PA_2_3_M3);
                    tabAdaption[5, 5] = FillPressureCell(objAnalysis.Shift_PA_2_3_M4);
                    tabAdaption[5, 6] = FillPressureCell(objAnalysis.Shift_PA_2_3_M5);
                    tabAdaption[5, 7] = FillPressureCell(objAnalysis.Shift_PA_2_3_M6);
                    tabAdaption[5, 8] = FillPressureCell(objAnalysis.Shift_PA_2_3_M7);

                    tabAdaption[6, 1] = FillPressureCell(objAnalysis.Shift_PA_3_2_M0);
                    tabAdaption[6, 2] = FillPressureCell(objAnalysis.Shift_PA_3_2_M1);
                    tabAdaption[6, 3] = FillPressureCell(objAnalysis.Shift_PA_3_2_M2);
                    tabAdaption[6, 4] = FillPressureCell(objAnalysis.Shift_PA_3_2_M3);
                    tabAdaption[6, 5] = FillPressureCell(objAnalysis.Shift_PA_3_2_M4);
                    tabAdaption[6, 6] = FillPressureCell(objAnalysis.Shift_PA_3_2_M5);
                    tabAdaption[6, 7] = FillPressureCell(objAnalysis.Shift_PA_3_2_M6);
                    tabAdaption[6, 8] = FillPressureCell(objAnalysis.Shift_PA_3_2_M7);

                    tabAdaption[7, 1] = FillPressureCell(objAnalysis.Shift_PA_3_4_M0);
                    tabAdaption[7, 2] = FillPressureCell(objAnalysis.Shift_PA_3_4_M1);
                    tabAdaption[7, 3] = FillPressureCell(objAnalysis.Shift_PA_3_4_M2);
                    tabAdaption[7, 4] = FillPressureCell(objAnalysis.Shift_PA_3_4_M3);
                    tabAdaption[7, 5] = FillPressureCell(objAnalysis.Shift_PA_3_4_M4);
                    tabAdaption[7, 6] = FillPressureCell(objAnalysis.Shift_PA_3_4_M5);
                    tabAdaption[7, 7] = FillPressureCell(objAnalysis.Shift_PA_3_4_M6);
                    tabAdaption[7, 8] = FillPressureCell(objAnalysis.Shift_PA_3_4_M7);

                    tabAdaption[8, 1] = FillPressureCell(objAnalysis.Shift_PA_4_3_M0);
                    tabAdaption[8, 2] = FillPressureCell(objAnalysis.Shift_PA_4_3_M1);
                    tabAdaption[8, 3] = FillPressureCell(objAnalysis.Shift_PA_4_3_M2);
                    tabAdaption[8, 4] = FillPressureCell(objAnalysis.Shift_PA_4_3_M3);
                    tabAdaption[8, 5] = FillPressureCell(objAnalysis.Shift_PA_4_3_M4);
                    tabAdaption[8, 6] = FillPressureCell(objAnalysis.Shift_PA_4_3_M5);
                    tabAdaption[8, 7] = FillPressureCell(objAnalysis.Shift_PA_4_3_M6);
                    tabAdaption[8, 8] = FillPressureCell(objAnalysis.Shift_PA_4_3_M7);

                    // Rows 10 to 15 take the Shift_PR values in the same shift order, with the
                    // same one-decimal formatting and the same status colouring as rows 3 to 8.
                    tabAdaption[10, 1] = FillPressureCell(objAnalysis.Shift_PR_1_2_M0);
                    tabAdaption[10, 2] = FillPressureCell(objAnalysis.Shift_PR_1_2_M1);
                    tabAdaption[10, 3] = FillPressureCell(objAnalysis.Shift_PR_1_2_M2);
                    tabAdaption[10, 4] = FillPressureCell(objAnalysis.Shift_PR_1_2_M3);
                    tabAdaption[10, 5] = FillPressureCell(objAnalysis.Shift_PR_1_2_M4);
                    tabAdaption[10, 6] = FillPressureCell(objAnalysis.Shift_PR_1_2_M5);
                    tabAdaption[10, 7] = FillPressureCell(objAnalysis.Shift_PR_1_2_M6);
                    tabAdaption[10, 8] = FillPressureCell(objAnalysis.Shift_PR_1_2_M7);

                    tabAdaption[11, 1] = FillPressureCell(objAnalysis.Shift_PR_2_1_M0);
                    tabAdaption[11, 2] = FillPressureCell(objAnalysis.Shift_PR_2_1_M1);
                    tabAdaption[11, 3] = FillPressureCell(objAnalysis.Shift_PR_2_1_M2);
                    tabAdaption[11, 4] = FillPressureCell(objAnalysis.Shift_PR_2_1_M3);
                    tabAdaption[11, 5] = FillPressureCell(objAnalysis.Shift_PR_2_1_M4);
                    tabAdaption[11, 6] = FillPressureCell(objAnalysis.Shift_PR_2_1_M5);
                    tabAdaption[11, 7] = FillPressureCell(objAnalysis.Shift_PR_2_1_M6);
                    tabAdaption[11, 8] = FillPressureCell(objAnalysis.Shift_PR_2_1_M7);

                    tabAdaption[12, 1] = FillPressureCell(objAnalysis.Shift_PR_2_3_M0);
                    tabAdaption[12, 2] = FillPressureCell(objAnalysis.Shift_PR_2_3_M1);
                    tabAdaption[12, 3] = FillPressureCell(objAnalysis.Shift_PR_2_3_M2);
                    tabAdaption[12, 4] = FillPressureCell(objAnalysis.Shift_PR_2_3_M3);
                    tabAdaption[12, 5] = FillPressureCell(objAnalysis.Shift_PR_2_3_M4);
                    tabAdaption[12, 6] = FillPressureCell(objAnalysis.Shift_PR_2_3_M5);
                    tabAdaption[12, 7] = FillPressureCell(objAnalysis.Shift_PR_2_3_M6);
                    tabAdaption[12, 8] = FillPressureCell(objAnalysis.Shift_PR_2_3_M7);

                    tabAdaption[13, 1] = FillPressureCell(objAnalysis.Shift_PR_3_2_M0);
                    tabAdaption[13, 2] = FillPressureCell(objAnalysis.Shift_PR_3_2_M1);
                    tabAdaption[13, 3] = FillPressureCell(objAnalysis.Shift_PR_3_2_M2);
                    tabAdaption[13, 4] = FillPressureCell(objAnalysis.Shift_PR_3_2_M3);
                    tabAdaption[13, 5] = FillPressureCell(objAnalysis.Shift_PR_3_2_M4);
                    tabAdaption[13, 6] = FillPressureCell(objAnalysis.Shift_PR_3_2_M5);
                    tabAdaption[13, 7] = FillPressureCell(objAnalysis.Shift_PR_3_2_M6);
                    tabAdaption[13, 8] = FillPressureCell(objAnalysis.Shift_PR_3_2_M7);

                    tabAdaption[14, 1] = FillPressureCell(objAnalysis.Shift_PR_3_4_M0);
                    tabAdaption[14, 2] = FillPressureCell(objAnalysis.Shift_PR_3_4_M1);
                    tabAdaption[14, 3] = FillPressureCell(objAnalysis.Shift_PR_3_4_M2);
                    tabAdaption[14, 4] = FillPressureCell(objAnalysis.Shift_PR_3_4_M3);
                    tabAdaption[14, 5] = FillPressureCell(objAnalysis.Shift_PR_3_4_M4);
                    tabAdaption[14, 6] = FillPressureCell(objAnalysis.Shift_PR_3_4_M5);
                    tabAdaption[14, 7] = FillPressureCell(objAnalysis.Shift_PR_3_4_M6);
                    tabAdaption[14, 8] = FillPressureCell(objAnalysis.Shift_PR_3_4_M7);

                    tabAdaption[15, 1] = FillPressureCell(objAnalysis.Shift_PR_4_3_M0);
                    tabAdaption[15, 2] = FillPressureCell(objAnalysis.Shift_PR_4_3_M1);
                    tabAdaption[15, 3] = FillPressureCell(objAnalysis.Shift_PR_4_3_M2);
                    tabAdaption[15, 4] = FillPressureCell(objAnalysis.Shift_PR_4_3_M3);
                    tabAdaption[15, 5] = FillPressureCell(objAnalysis.Shift_PR_4_3_M4);
                    tabAdaption[15, 6] = FillPressureCell(objAnalysis.Shift_PR_4_3_M5);
                    tabAdaption[15, 7] = FillPressureCell(objAnalysis.Shift_PR_4_3_M6);
                    tabAdaption[15, 8] = FillPressureCell(objAnalysis.Shift_PR_4_3_M7);

                    #endregion

                    #region Shift Counter

                    // Counters go through FillNumeriusCell, so they appear as plain integers and
                    // never get status colours, even when bShowTrafficLights is set.
                    tabAdaption[17, 1] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M0);
                    tabAdaption[17, 2] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M1);
                    tabAdaption[17, 3] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M2);
                    tabAdaption[17, 4] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M3);
                    tabAdaption[17, 5] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M4);
                    tabAdaption[17, 6] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M5);
                    tabAdaption[17, 7] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M6);
                    tabAdaption[17, 8] = this.FillNumeriusCell(objAnalysis.ShiftCounter_1_2_M7);

                    tabAdaption[18, 1] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M0);
                    tabAdaption[18, 2] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M1);
                    tabAdaption[18, 3] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M2);
                    tabAdaption[18, 4] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M3);
                    tabAdaption[18, 5] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M4);
                    tabAdaption[18, 6] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M5);
                    tabAdaption[18, 7] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M6);
                    tabAdaption[18, 8] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_1_M7);

                    tabAdaption[19, 1] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M0);
                    tabAdaption[19, 2] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M1);
                    tabAdaption[19, 3] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M2);
                    tabAdaption[19, 4] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M3);
                    tabAdaption[19, 5] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M4);
                    tabAdaption[19, 6] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M5);
                    tabAdaption[19, 7] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M6);
                    tabAdaption[19, 8] = this.FillNumeriusCell(objAnalysis.ShiftCounter_2_3_M7);

                    tabAdaption[20, 1] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M0);
                    tabAdaption[20, 2] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M1);
                    tabAdaption[20, 3] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M2);
                    tabAdaption[20, 4] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M3);
                    tabAdaption[20, 5] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M4);
                    tabAdaption[20, 6] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M5);
                    tabAdaption[20, 7] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M6);
                    tabAdaption[20, 8] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_2_M7);

                    tabAdaption[21, 1] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M0);
                    tabAdaption[21, 2] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M1);
                    tabAdaption[21, 3] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M2);
                    tabAdaption[21, 4] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M3);
                    tabAdaption[21, 5] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M4);
                    tabAdaption[21, 6] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M5);
                    tabAdaption[21, 7] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M6);
                    tabAdaption[21, 8] = this.FillNumeriusCell(objAnalysis.ShiftCounter_3_4_M7);

                    tabAdaption[22, 1] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M0);
                    tabAdaption[22, 2] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M1);
                    tabAdaption[22, 3] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M2);
                    tabAdaption[22, 4] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M3);
                    tabAdaption[22, 5] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M4);
                    tabAdaption[22, 6] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M5);
                    tabAdaption[22, 7] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M6);
                    tabAdaption[22, 8] = this.FillNumeriusCell(objAnalysis.ShiftCounter_4_3_M7);

                    #endregion

                    #region Pressure Curve

                    // Pressure curve values go through FillCoubleCell, so unlike pressures they
                    // are neither rounded to one decimal nor coloured by status.
                    tabAdaption[24, 1] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M0);
                    tabAdaption[24, 2] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M1);
                    tabAdaption[24, 3] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M2);
                    tabAdaption[24, 4] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M3);
                    tabAdaption[24, 5] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M4);
                    tabAdaption[24, 6] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M5);
                    tabAdaption[24, 7] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M6);
                    tabAdaption[24, 8] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_3_2_M7);

                    tabAdaption[25, 1] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M0);
                    tabAdaption[25, 2] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M1);
                    tabAdaption[25, 3] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M2);
                    tabAdaption[25, 4] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M3);
                    tabAdaption[25, 5] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M4);
                    tabAdaption[25, 6] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M5);
                    tabAdaption[25, 7] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M6);
                    tabAdaption[25, 8] = this.FillCoubleCell(objAnalysis.ShiftPressureCurve_4_3_M7);

                    #endregion

                    #region Brake Adaptation

                    // Brake values use the same pressure cell helper as the shift rows, so they
                    // are also shown with one decimal and coloured by status for users with expert
                    // rights.
                    tabAdaption[31, 1] = FillPressureCell(objAnalysis.Brake_PA_M0);
                    tabAdaption[31, 2] = FillPressureCell(objAnalysis.Brake_PA_M1);
                    tabAdaption[31, 3] = FillPressureCell(objAnalysis.Brake_PA_M2);
                    tabAdaption[31, 4] = FillPressureCell(objAnalysis.Brake_PA_M3);
                    tabAdaption[31, 5] = FillPressureCell(objAnalysis.Brake_PA_M4);
                    tabAdaption[31, 6] = FillPressureCell(objAnalysis.Brake_PA_M5);
                    tabAdaption[31, 7] = FillPressureCell(objAnalysis.Brake_PA_M6);
                    tabAdaption[31, 8] = FillPressureCell(objAnalysis.Brake_PA_M7);

                    // Row 33 takes the Brake_PR values and sits under the Adapt_BrakePR
                    // sub-heading of row 32.
                    tabAdaption[33, 1] = FillPressureCell(objAnalysis.Brake_PR_M0);
                    tabAdaption[33, 2] = FillPressureCell(objAnalysis.Brake_PR_M1);
                    tabAdaption[33, 3] = FillPressureCell(objAnalysis.Brake_PR_M2);
                    tabAdaption[33, 4] = FillPressureCell(objAnalysis.Brake_PR_M3);
                    tabAdaption[33, 5] = FillPressureCell(objAnalysis.Brake_PR_M4);
                    tabAdaption[33, 6] = FillPressureCell(objAnalysis.Brake_PR_M5);
                    tabAdaption[33, 7] = FillPressureCell(objAnalysis.Brake_PR_M6);
                    tabAdaption[33, 8] = FillPressureCell(objAnalysis.Brake_PR_M7);

                    #endregion

                    #region BrakeCounter

                    // Brake counters appear as plain integers, like the shift counters.
                    tabAdaption[35, 1] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M0);
                    tabAdaption[35, 2] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M1);
                    tabAdaption[35, 3] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M2);
                    tabAdaption[35, 4] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M3);
                    tabAdaption[35, 5] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M4);
                    tabAdaption[35, 6] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M5);
                    tabAdaption[35, 7] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M6);
                    tabAdaption[35, 8] = this.FillNumeriusCell(objAnalysis.BrakeCounter_M7);

                    #endregion

                    #region TransSlip

                    // The slip row does not follow class order. Column 1 holds the retarder value,
                    // column 2 gear 1, and columns 6 to 8 gears 2 to 4, matching the labels
                    // written into row 39.
                    tabAdaption[40, 1] = this.FillCoubleCell(objAnalysis.TransmissionSlip_GearRetarder);
                    tabAdaption[40, 2] = this.FillCoubleCell(objAnalysis.TransmissionSlip_Gear1);
                    // Columns 3 to 5 have no analysis value and are filled with 0.0, which default
                    // double formatting prints as 0; they sit below the empty labels of row 39.
                    tabAdaption[40, 3] = this.FillCoubleCell(0.0d);
                    tabAdaption[40, 4] = this.FillCoubleCell(0.0d);
                    tabAdaption[40, 5] = this.FillCoubleCell(0.0d);
                    tabAdaption[40, 6] = this.FillCoubleCell(objAnalysis.TransmissionSlip_Gear2);
                    tabAdaption[40, 7] = this.FillCoubleCell(objAnalysis.TransmissionSlip_Gear3);
                    tabAdaption[40, 8] = this.FillCoubleCell(objAnalysis.TransmissionSlip_Gear4);

                    #endregion

                    // Label pass: only .value is written from here on, so these cells keep the
                    // formats set in the first pass, including the right alignment of column 1.
                    tabAdaption[0, 0].value = this.rm.GetString("Adapt_Header");
                    tabAdaption[0, 1].value = this.rm.GetString("Adapt_MotorMomKlassen");

                    #region erste Zeile
                    // The class numbers are literal text rather than resource lookups, and they
                    // correspond to the M0 to M7 suffixes of columns 1 to 8.
                    tabAdaption[1, 1].value = "0";
                    tabAdaption[1, 2].value = "1";
                    tabAdaption[1, 3].value = "2";
                    tabAdaption[1, 4].value = "3";
                    tabAdaption[1, 5].value = "4";
                    tabAdaption[1, 6].value = "5";
                    tabAdaption[1, 7].value = "6";
                    tabAdaption[1, 8].value = "7";
                    #endregion

                    // Each section title goes into column 1, the first cell of its merged range.
                    // The shift labels in column 0 reuse the same Shift keys in every section, so
                    // the row order must match the value rows filled above.
                    tabAdaption[2, 1].value = this.rm.GetString("Adapt_ShiftPA");
                    tabAdaption[3, 0].value = this.rm.GetString("Shift1-2");
                    tabAdaption[4, 0].value = this.rm.GetString("Shift2-1");
                    tabAdaption[5, 0].value = this.rm.GetString("Shift2-3");
                    tabAdaption[6, 0].value = this.rm.GetString("Shift3-2");
                    tabAdaption[7, 0].value = this.rm.GetString("Shift3-4");
                    tabAdaption[8, 0].value = this.rm.GetString("Shift4-3");
                    // The Adapt_ShiftPR title heads rows 10 to 15, which use the same six labels
                    // as rows 3 to 8.
                    tabAdaption[9, 1].value = this.rm.GetString("Adapt_ShiftPR");
                    tabAdaption[10, 0].value = this.rm.GetString("Shift1-2");
                    tabAdaption[11, 0].value = this.rm.GetString("Shift2-1");
                    tabAdaption[12, 0].value = this.rm.GetString("Shift2-3");
                    tabAdaption[13, 0].value = this.rm.GetString("Shift3-2");
                    tabAdaption[14, 0].value = this.rm.GetString("Shift3-4");
                    tabAdaption[15, 0].value = this.rm.GetString("Shift4-3");
                    // The Adapt_ShiftAdaptCount title heads the integer counter rows 17 to 22.
                    tabAdaption[16, 1].value = this.rm.GetString("Adapt_ShiftAdaptCount");
                    tabAdaption[17, 0].value = this.rm.GetString("Shift1-2");
                    tabAdaption[18, 0].value = this.rm.GetString("Shift2-1");
                    tabAdaption[19, 0].value = this.rm.GetString("Shift2-3");
                    tabAdaption[20, 0].value = this.rm.GetString("Shift3-2");
                    tabAdaption[21, 0].value = this.rm.GetString("Shift3-4");
                    tabAdaption[22, 0].value = this.rm.GetString("Shift4-3");
                    // The Adapt_PressureCurve title heads only the two curve rows, labelled 3-2
                    // and 4-3.
                    tabAdaption[23, 1].value = this.rm.GetString("Adapt_PressureCurve");
                    tabAdaption[24, 0].value = this.rm.GetString("Shift3-2");
                    tabAdaption[25, 0].value = this.rm.GetString("Shift4-3");
                    // The spacer rows carry a literal <BR> tag in column 0 as their only content.
                    tabAdaption[26, 0].value = "<BR>";
                    tabAdaption[27, 0].value = "<BR>";
                    // The brake block heading repeats the layout of row 0 in row 28, using the
                    // Adapt_Brake and Adapt_SpeedClass keys.
                    tabAdaption[28, 0].value = this.rm.GetString("Adapt_Brake");
                    tabAdaption[28, 1].value = this.rm.GetString("Adapt_SpeedClass");

                    #region Zeile 5

                    // Second set of class numbers, for the brake block, written the same way as
                    // row 1.
                    tabAdaption[29, 1].value = "0";
                    tabAdaption[29, 2].value = "1";
                    tabAdaption[29, 3].value = "2";
                    tabAdaption[29, 4].value = "3";
                    tabAdaption[29, 5].value = "4";
                    tabAdaption[29, 6].value = "5";
                    tabAdaption[29, 7].value = "6";
                    tabAdaption[29, 8].value = "7";

                    #endregion

                    // The sub-heading titles sit in column 1 of rows 30, 32 and 34, each of which
                    // is merged across columns 1 to 8.
                    tabAdaption[30, 1].value = this.rm.GetString("Adapt_BrakePA");
                    tabAdaption[32, 1].value = this.rm.GetString("Adapt_BrakePR");
                    tabAdaption[34, 1].value = this.rm.GetString("Adapt_CountAdapt");
                    tabAdaption[36, 0].value = "<BR>";
                    tabAdaption[37, 0].value = "<BR>";
                    // Row 38 receives the slip title and row 39 the column labels. Columns 3 to 5
                    // of row 39 are set to empty strings so they stay blank above the 0 values of
                    // row 40.
                    tabAdaption[38, 1].value = this.rm.GetString("Adapt_TransSlip");
                    tabAdaption[39, 1].value = this.rm.GetString("Retarder");
                    tabAdaption[39, 2].value = this.rm.GetString("Gear1");
                    tabAdaption[39, 3].value = "";
                    tabAdaption[39, 4].value = "";
                    tabAdaption[39, 5].value = "";
                    tabAdaption[39, 6].value = this.rm.GetString("Gear2");
                    tabAdaption[39, 7].value = this.rm.GetString("Gear3");
                    tabAdaption[39, 8].value = this.rm.GetString("Gear4");

                    #endregion

                    // The merge list is built separately and must name the same heading rows as
                    // the format and label passes above; when a heading row moves, both places
                    // have to change.
                    HtmlTabMergeRow[] MergeCells = this.CreateDIWAAdaptionTabMerging();

                    // The table is stored only after every cell has been filled, so an exception
                    // in any earlier step never leaves a half-built table in strHTMLCodeContent.
                    // The numeric arguments are passed through to HTMLWriter.Table as they stand.
                    this.strHTMLCodeContent = HTMLWriter.Table(tabAdaption, 0, 0, 100, true, MergeCells, 20, 1, 10, 8, true).ToString();
                }
                else
                {
                    // Invalid data is not treated as an error. It produces an informational
                    // message with the info image, whereas the catch below uses the attention
                    // image.
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Left).ToString();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + e.Message.ToString() + "Wo: " + e.StackTrace.ToString());
                this.objLogger.Log(e);
                // Any failure shows the Adapt_Error message with the attention image. Because this
                // method does not rethrow, CreatePage still reports a valid result in that case.
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Adapt_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Left).ToString();
            }
        }

        /// <summary>
        /// Spalten / Zeilen Vermerkungen
        /// </summary>
        private HtmlTabMergeRow[] CreateDIWAAdaptionTabMerging()
        {
            // Ten fixed merge entries, one for each row whose text lives only in column 1. Every
            // entry starts at column 1 and spans 8 cells, so it reaches column 8, the last column
            // of the 9-column grid. Rows 1, 29 and 39 are absent because each of their columns
            // shows its own text.
            HtmlTabMergeRow[] MergeCells = new HtmlTabMergeRow[10];		// Array für hier fest definierte Tabellenzellen

            // Entries 0 to 4 cover the shift block: the top heading row 0 and the section headings
            // in rows 2, 9, 16 and 23.
            MergeCells[0].row = 0;
            MergeCells[0].startpos = 1;
            MergeCells[0].NumberOfCells = 8;

            MergeCells[1].row = 2;
            MergeCells[1].startpos = 1;
            MergeCells[1].NumberOfCells = 8;

            MergeCells[2].row = 9;
            MergeCells[2].startpos = 1;
            MergeCells[2].NumberOfCells = 8;

            MergeCells[3].row = 16;
            MergeCells[3].startpos = 1;
            MergeCells[3].NumberOfCells = 8;

            MergeCells[4].row = 23;
            MergeCells[4].startpos = 1;
            MergeCells[4].NumberOfCells = 8;

            // Entries 5 to 9 cover the brake and slip blocks: heading row 28, the three brake
            // sub-headings in rows 30, 32 and 34, and the slip heading in row 38.
            MergeCells[5].row = 28;
            MergeCells[5].startpos = 1;
            MergeCells[5].NumberOfCells = 8;

            MergeCells[6].row = 30;
            MergeCells[6].startpos = 1;
            MergeCells[6].NumberOfCells = 8;

            MergeCells[7].row = 32;
            MergeCells[7].startpos = 1;
            MergeCells[7].NumberOfCells = 8;

            MergeCells[8].row = 34;
            MergeCells[8].startpos = 1;
            MergeCells[8].NumberOfCells = 8;

            MergeCells[9].row = 38;
            MergeCells[9].startpos = 1;
            MergeCells[9].NumberOfCells = 8;

            // Adding another merged row means enlarging the array size of 10 as well as writing
            // the new entry.
            return MergeCells;
        }

        /// <summary>
        /// Die Pression muss vorm anzeigen formatiert werden
        /// </summary>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue value)
        {
            // A fresh cell is created on each call, and both its format and its value are chosen
            // here; assigning it therefore replaces any format already set at that grid position.
            HtmlTabField objResultField = new HtmlTabField();

            // Without expert rights, every pressure cell uses the normal value format, whatever
            // its status.
            if (this.bShowTrafficLights)
            {
                #region Trafficlights

                // Warning maps to the red format and SmallError to the yellow one; every other
                // status falls back to the normal value format.
                if (value.Status == DIWAAdaptionStatus.Warning)
                    objResultField.format = Constant.FormatHLegendRedLeft;
                else if (value.Status == DIWAAdaptionStatus.SmallError)
                    objResultField.format = Constant.FormatHLegendYellow;
                else
                    objResultField.format = Constant.FormatValueBright;

                #endregion
            }
            else
                objResultField.format = Constant.FormatValueBright;

            // The displayed text depends only on value.Value; the status changes the colour, never
            // the text.
            objResultField.value = this.FormatPressureValue(value.Value);
            return objResultField;
        }

        /// <summary>
        /// Formatiert einen Integer Wert zum anzeigen ins Grid aus
        /// </summary>
        private HtmlTabField FillNumeriusCell(int value)
        {
            // Integers are shown with no rounding or digit grouping: 1234 becomes 1234 and -5
            // becomes -5, using the current culture's negative sign.
            return new HtmlTabField() 
            { 
                format = Constant.FormatValueBright, 
                value = value.ToString() 
            };
        }

        /// <summary>
        /// Formatiert einen Couble Wert zum anzeigen ins Grid aus
        /// </summary>
        private HtmlTabField FillCoubleCell(double value)
        {
            // Default double formatting keeps all significant digits and uses the current
            // culture's decimal separator. For example, 0.125 shows as 0.125 under a point culture
            // and as 0,125 under a comma culture, and 0.0 shows as 0.
            return new HtmlTabField() 
            { 
                format = Constant.FormatValueBright, 
                value = value.ToString() 
            };
        }

        /// <summary>
        /// Formatierungsfunktion für Pression Fields
        /// </summary>
        private string FormatPressureValue(double value)
        {
            // Exact zero is shown as a bare 0 instead of 0.0, and so is negative zero, because it
            // compares equal to 0. Every other value is rounded to one decimal with the current
            // culture's separator: 12.46 gives 12.5, and 3 gives 3.0.
            if (value == 0)
                return "0";
            else
                return value.ToString("F1");
        }
    }
}
