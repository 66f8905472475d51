/*
 * Builds the adaption report page for a UDS_DIWA6_ECUFile. When the file's adaption data is valid,
 * a DIWAAdaptionManager supplies a DIWAAdaptionAnalysis. Its values are laid out in a
 * two-dimensional HtmlTabField grid with a label column, section headings and data rows.
 * HTMLWriter.Table then renders that grid, together with a list of row merges, into markup kept in
 * the inherited strHTMLCodeContent field. CreatePage also generates a page header and writes the
 * markup to strFilenamePage, while CreatePageHTMLCode only returns the markup. The availability
 * flags of the analysis' two AdaptionExtension blocks decide the grid size and two offsets,
 * RowOffest and ColOffset, that shift cell positions; CreateDIWAAdaptionTabMerging needs the same
 * offsets to compute its column spans.
 */
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using System;
using System.Collections.Generic;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Derives from ReportPage and uses these members, none of which is declared in this class:
    /// strPathHTMLReport, strFilenamePage, objPageHeaderGen, strHTMLCodeHeader, strHTMLCodeContent,
    /// objSecurityManager, objLogger, rm, JSEndCodeForHeader and WriteHTMLPage. The generated
    /// markup lives in the strHTMLCodeContent field between being built and being used, so an
    /// instance always holds the result of its latest call. Two calls running on one instance at
    /// the same time would share that field and bShowTrafficLights.
    /// </summary>
    public class ReportPageAdaption : ReportPage
    {
        /// <summary>
        /// Decides whether FillPressureCell colours cells by status. It starts false and is set
        /// only by CreatePage and CreatePageHTMLCode, each of which reads it from the security
        /// manager before building the table. CreateDIWAAdaptionDataTabValues has no other callers,
        /// so the flag it sees always belongs to the current call.
        /// </summary>
        bool bShowTrafficLights = false;

        /// <summary>
        /// Takes the report output directory and derives the page file name from it. Nothing else
        /// is prepared here; the header, the permission flag and the content are all produced per
        /// call by the public methods.
        /// </summary>
        public ReportPageAdaption(string path)
        {
            // A null path skips both assignments, so strPathHTMLReport and strFilenamePage keep
            // whatever the ReportPage base leaves in them, and CreatePage later writes to that
            // strFilenamePage value. CreatePageHTMLCode reads neither field.
            if (path != null)
            {
                strPathHTMLReport = path;
                // The page file name is ResourceReportFilenames.FilenamePageAdaption joined to the
                // directory with Path.Combine. Path.Combine inserts a directory separator when
                // path does not end with one, and it returns the second part alone if that part is
                // rooted.
                strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageAdaption);
            }
            return;

        }

        /// <summary>
        /// Produces the full adaption page on disk and reports the outcome. The steps run in a
        /// fixed order: generate the header, read the traffic-light permission, build the table
        /// into strHTMLCodeContent, and only then call WriteHTMLPage, which is handed that field's
        /// value. The returned ReportPageResult has ResultIsValid true after a completed write. If
        /// any step throws out of this method, ResultIsValid is false, PageState is PageIOError and
        /// Message holds the exception text.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // A new ReportPageHeaderGenerator is created on each call from the Adaption
                // content page value and the same data object. Its tab markup is stored in the
                // inherited strHTMLCodeHeader field; the WriteHTMLPage call below does not receive
                // it as an argument.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Adaption, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // Must run before CreateDIWAAdaptionDataTabValues, because FillPressureCell reads
                // bShowTrafficLights while the grid is filled. The value is the result of
                // objSecurityManager.AccessReportingService for DiagnosisReport_TrafficLights, and
                // it is requested again on every call rather than cached.
                bShowTrafficLights = objSecurityManager.AccessReportingService(ALADINReportingService.DiagnosisReport_TrafficLights);

                // Exceptions raised while the table is built are caught inside
                // CreateDIWAAdaptionDataTabValues, which puts the Adapt_Error message into
                // strHTMLCodeContent. A failed table therefore still leads to a written page and a
                // result with ResultIsValid true. Invalid adaption data likewise yields the
                // Adapt_NoData message instead of a table.
                CreateDIWAAdaptionDataTabValues(dataObject);
                // Writes to strFilenamePage, which the constructor sets only for a non-null path.
                // The arguments are the content built just before, an empty string and
                // JSEndCodeForHeader. An exception from this call falls to the catch below and is
                // reported as PageIOError.
                WriteHTMLPage(
                    strFilenamePage,
                    strHTMLCodeContent, "", JSEndCodeForHeader);

                // Only ResultIsValid is set on success; PageState and Message keep the values the
                // ReportPageResult constructor gives them.
                ReportPageResult pageResult = new ReportPageResult();
                pageResult.ResultIsValid = true;

                return pageResult;
            }
            catch (Exception e)
            {
                // Logs first, then builds a failed result. Every failure caught here is reported
                // as PageIOError, whether it came from header generation, the access check or the
                // write, and Message carries the exception's message text.
                objLogger.Log(e);
                ReportPageResult pageResult = new ReportPageResult();
                pageResult.PageState = ReportPageState.PageIOError;
                pageResult.Message = e.Message.ToString();
                pageResult.ResultIsValid = false;

                return pageResult;
            }
        }

        /// <summary>
        /// Returns the adaption table markup alone: no file is written and no header is generated.
        /// It refreshes bShowTrafficLights and builds the table in the same way CreatePage does, so
        /// both paths produce the same table for the same data and permission.
        /// </summary>
        public string CreatePageHTMLCode(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // This path builds no header. Emptying the field here means a header left by an
                // earlier CreatePage call on this instance does not remain in strHTMLCodeHeader.
                strHTMLCodeHeader = "";
                // As in CreatePage, the permission has to be read before the table is built so
                // FillPressureCell colours the cells according to it.
                bShowTrafficLights = objSecurityManager.AccessReportingService(ALADINReportingService.DiagnosisReport_TrafficLights);

                CreateDIWAAdaptionDataTabValues(dataObject);

                // The returned string is whatever CreateDIWAAdaptionDataTabValues left in
                // strHTMLCodeContent: the rendered table, the Adapt_NoData message, or the
                // Adapt_Error message when building failed. All three are markup strings and can
                // only be told apart by their content.
                return strHTMLCodeContent;
            }
            catch (Exception me)
            {
                // Reached only by exceptions raised outside the table building, such as one from
                // the access check, because the building step handles its own errors. The
                // exception is logged and Constants.strNotAvailable is returned in place of
                // markup.
                objLogger.Log(me);
                return Constants.strNotAvailable;
            }
        }

        /// <summary>
        /// Fills strHTMLCodeContent with one of three results: a rendered table when the adaption
        /// data is valid, the Adapt_NoData info message when it is not, or the Adapt_Error
        /// attention message when anything throws. The table is built in phases that must keep this
        /// order: size and offsets, formats for headings and labels, data cells from the Fill
        /// helpers, texts, spacing, merges, rendering. Data cells are assigned whole, so they
        /// replace any format set earlier at the same position.
        /// </summary>
        private void CreateDIWAAdaptionDataTabValues(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // A null dataObject or AdaptionData throws here, and the catch below turns that
                // into the Adapt_Error message. A data set that is present but not valid takes the
                // else branch and shows Adapt_NoData with the info image.
                if (dataObject.AdaptionData.DataIsValid)
                {
                    DIWAAdaptionManager objDIWAAdaptionManager = new DIWAAdaptionManager();
                    // The analysis returned for dataObject.AdaptionData is the only source read
                    // below. Its AdaptionExtension1 and AdaptionExtension2 blocks, and their
                    // IsExtensionAvailable flags, select the layout.
                    DIWAAdaptionAnalysis objDIWAAdaptionAnalysis = objDIWAAdaptionManager.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    // Base layout without extensions: 41 rows, index 0 to 40, with the slip values
                    // on row 40, and 9 columns. Column 0 holds labels, column 1 the _M0 values and
                    // columns 2 to 8 the _M1 to _M7 values. Both offsets start at 0, so in this
                    // layout every position below equals its literal index.
                    HtmlTabField[,] value = new HtmlTabField[41, 9];
                    int RowOffest = 0;
                    int ColOffset = 0;

                    // The two flags give four layouts. Neither: 41 x 9 with both offsets 0.
                    // AdaptionExtension2 only: 41 x 16. AdaptionExtension1 only: RowOffest 2,
                    // ColOffset 7, 43 x 16. Both: the same offsets with 43 x 30. Every allocation
                    // has 41 + RowOffest rows, so the last data row, 40 + RowOffest, always
                    // exists.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // RowOffest is still 0 at this point, so this allocates 41 x 16. The seven
                        // added columns 9 to 15 take M8 to M14 through the formulas 9 + ColOffset
                        // and 10 + 2 * ColOffset onward, both with ColOffset 0.
                        value = new HtmlTabField[41 + RowOffest, 16];

                        if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                        {
                            // AdaptionExtension1 adds two heading rows, 2 and 3, for the
                            // Adapt_SpeedClass text and the numbers 0 to 7. It also widens the
                            // single M0 column into eight columns 1 to 8. As a result every later
                            // M column moves right by 7 and every section row moves down by 2.
                            RowOffest = 2;
                            ColOffset = 7;
                            // 16 + 2 * 7 = 30 columns. Column 0 holds labels, 1 to 8 the M0
                            // sub-columns, 9 to 15 M1 to M7, 16 to 23 M8 with its sub-columns, and
                            // 24 to 29 M9 to M14. The second ColOffset accounts for the M8 column
                            // being widened by the same seven columns.
                            value = new HtmlTabField[41 + RowOffest, 16 + 2*ColOffset];
                        }
                    }
                    else
                    {
                        if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                        {
                            RowOffest = 2;
                            ColOffset = 7;
                            // 9 + 7 = 16 columns: label column 0, the eight M0 sub-columns 1 to 8,
                            // and M1 to M7 at 9 to 15. Rows grow to 43, so the slip row becomes
                            // row 42.
                            value = new HtmlTabField[41 + RowOffest, 9 + ColOffset];
                        }
                    }

                    // Column 0 of the shift data rows gets the vertical legend format: the PA rows
                    // 3 to 8, the PR rows 10 to 15, the counter rows 17 to 22 and the curve rows
                    // 24 and 25, each plus RowOffest. The brake and slip value rows, 31, 33, 35
                    // and 40 plus offset, get no column-0 format anywhere in this method.
                    value[3 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[4 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[5 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[6 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[7 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[8 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[10 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[11 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[12 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[13 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[14 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[15 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[17 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[18 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[19 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[20 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[21 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[22 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[24 + RowOffest, 0].format = Constant.FormatVLegendeBright;
                    value[25 + RowOffest, 0].format = Constant.FormatVLegendeBright;

                    // Row 0 is the page heading. Column 0 takes the Adapt_Header text, and column
                    // 1 takes the Adapt_MotorMomKlassen text, left aligned.
                    // CreateDIWAAdaptionTabMerging spans column 1 across all value columns of the
                    // current layout.
                    value[0, 0].format = Constant.FormatHLegendBlueBright;
                    value[0, 1].format = Constant.FormatHLegendBlueBright;
                    value[0, 1].format.align = Alignment.Left;

                    // The value columns of rows 0 and 1 follow the M1 to M7 positions, 2 +
                    // ColOffset to 8 + ColOffset. With AdaptionExtension1 these are columns 9 to
                    // 15, and these lines leave columns 2 to 8 of those rows untouched.
                    value[0, 2 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[0, 3 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[0, 4 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[0, 5 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[0, 6 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[0, 7 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[0, 8 + ColOffset].format = Constant.FormatHLegendBlueBright;

                    // Row 1 holds the M index numbers written further down. Its column 0 stays an
                    // empty cell, and column 1 carries the number of M0.
                    value[1, 0].format = Constant.FormatEmptyValue;
                    value[1, 1].format = Constant.FormatHLegendBlueBright;

                    value[1, 2 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[1, 3 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[1, 4 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[1, 5 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[1, 6 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[1, 7 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[1, 8 + ColOffset].format = Constant.FormatHLegendBlueBright;

                    // Heading cells for the columns beyond M7. From 9 + ColOffset to the last
                    // column, rows 0 and 1 get the heading format, and so do rows 2 and 3 when
                    // AdaptionExtension1 added them. With both extensions this covers columns 16
                    // to 29; with AdaptionExtension2 alone, columns 9 to 15.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // value.GetLength(1) is the column count allocated above, 16 or 30 in this
                        // branch, so the loop ends at the last column without a bound per layout.
                        for (int jx = 9 + ColOffset; jx < value.GetLength(1); jx++)
                        {
                            value[0, jx].format = Constant.FormatHLegendBlueBright;
                            value[1, jx].format = Constant.FormatHLegendBlueBright;

                            // Runs zero times when RowOffest is 0, that is without
                            // AdaptionExtension1, since rows 2 and 3 then belong to the first
                            // section. Column 0 of those rows is set to the empty format on every
                            // pass.
                            for (int jy = 0; jy < RowOffest; jy++)
                            {
                                value[2 + jy, 0].format = Constant.FormatEmptyValue;
                                value[2 + jy, jx].format = Constant.FormatHLegendBlueBright;
                            }
                        }

                        // Column 16 starts the M8 block in the two-extension layout. Rows 1 and 2
                        // are spanned there over eight columns, as for M0 at column 1, and their
                        // text is aligned to the left of the span.
                        if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                        {
                            value[1, 16].format.align = Alignment.Left;
                            value[2, 16].format.align = Alignment.Left;
                        }
                    }

                    // Heading cells for the widened M0 block: rows 2 and 3 over columns 1 to 8.
                    // These rows later receive the Adapt_SpeedClass text and the numbers 0 to 7.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        // The bound is inclusive, so jx runs 0 to 7 and 1 + jx covers columns 1 to
                        // 8. jy covers rows 2 and 3, because RowOffest is 2 whenever this branch
                        // runs.
                        for (int jx = 0; jx <= ColOffset; jx++)
                        {
                            for (int jy = 0; jy < RowOffest; jy++)
                            {
                                value[2 + jy, 0].format = Constant.FormatEmptyValue;
                                value[2 + jy, 1 + jx].format = Constant.FormatHLegendBlueBright;
                            }
                        }

                        // Rows 1 and 2 are spanned over columns 1 to 8 in this layout; the M0
                        // number and the heading text are aligned to the left of that span.
                        value[1, 1].format.align = Alignment.Left;
                        value[2, 1].format.align = Alignment.Left;

                    }

                    // Heading row of the shift PA block at 2 + RowOffest: row 2 without
                    // AdaptionExtension1, row 4 with it. Column 1 gets the Adapt_ShiftPA text
                    // later and is merged across the value columns. The M1 to M7 positions share
                    // the UltraBright heading format.
                    value[2 + RowOffest, 0].format = Constant.FormatEmptyValue;

                    value[2 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[2 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[2 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[2 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[2 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[2 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[2 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[2 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Heading row of the PR block at 9 + RowOffest, directly after the six PA rows
                    // 3 to 8, in the same format pattern.
                    value[9 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[9 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[9 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[9 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[9 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[9 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[9 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[9 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[9 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Heading row of the counter block at 16 + RowOffest, directly after the PR
                    // rows 10 to 15.
                    value[16 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[16 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[16 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[16 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[16 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[16 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[16 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[16 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[16 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Heading row of the pressure-curve block at 23 + RowOffest. Only two data
                    // rows, 24 and 25, follow it, before the spacer rows.
                    value[23 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[23 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[23 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[23 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[23 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[23 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[23 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[23 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[23 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;

                    // Rows 26 and 27 plus offset separate the shift part from the brake part.
                    // Every cell touched here gets the empty format, and column 0 later receives
                    // the literal text <BR>.
                    value[26 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 1].format = Constant.FormatEmptyValue;

                    value[26 + RowOffest, 2 + ColOffset].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 3 + ColOffset].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 4 + ColOffset].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 5 + ColOffset].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 6 + ColOffset].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 7 + ColOffset].format = Constant.FormatEmptyValue;
                    value[26 + RowOffest, 8 + ColOffset].format = Constant.FormatEmptyValue;

                    value[27 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 1].format = Constant.FormatEmptyValue;

                    value[27 + RowOffest, 2 + ColOffset].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 3 + ColOffset].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 4 + ColOffset].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 5 + ColOffset].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 6 + ColOffset].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 7 + ColOffset].format = Constant.FormatEmptyValue;
                    value[27 + RowOffest, 8 + ColOffset].format = Constant.FormatEmptyValue;
                    // Row 28 + RowOffest opens the brake part, with Adapt_Brake in column 0 and
                    // Adapt_SpeedClass, left aligned, in column 1. Its merge spans only columns 1
                    // to 8 in every layout, because the brake and slip values never use the
                    // extension columns.
                    value[28 + RowOffest, 0].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 1].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 1].format.align = Alignment.Left;

                    value[28 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[28 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    // Row 29 + RowOffest holds the numbers 0 to 7 above the brake values. The
                    // texts go to the fixed columns 1 to 8, while these formats use the shifted M
                    // pattern.
                    value[29 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[29 + RowOffest, 1].format = Constant.FormatHLegendBlueBright;

                    value[29 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[29 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[29 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[29 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[29 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[29 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    value[29 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueBright;
                    // Headings for the three brake blocks sit on rows 30, 32 and 34 plus offset,
                    // each directly above its single data row: 31, 33 or 35.
                    value[30 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[30 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[30 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[30 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[30 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[30 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[30 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[30 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[30 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[32 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[32 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[32 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[34 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[34 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[34 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 36 and 37 plus offset are a second pair of spacers, between the brake
                    // counters and the slip part.
                    value[36 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 1].format = Constant.FormatEmptyValue;

                    value[36 + RowOffest, 2 + ColOffset].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 3 + ColOffset].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 4 + ColOffset].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 5 + ColOffset].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 6 + ColOffset].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 7 + ColOffset].format = Constant.FormatEmptyValue;
                    value[36 + RowOffest, 8 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 1].format = Constant.FormatEmptyValue;

                    value[37 + RowOffest, 2 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 3 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 4 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 5 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 6 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 7 + ColOffset].format = Constant.FormatEmptyValue;
                    value[37 + RowOffest, 8 + ColOffset].format = Constant.FormatEmptyValue;
                    // Rows 38 and 39 plus offset hold the slip heading and the gear-name row. The
                    // values follow on row 40 + RowOffest, the last row of the grid.
                    value[38 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[38 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[38 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[38 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[38 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[38 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[38 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[38 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[38 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 0].format = Constant.FormatEmptyValue;
                    value[39 + RowOffest, 1].format = Constant.FormatHLegendBlueUltraBright;

                    value[39 + RowOffest, 2 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 3 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 4 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 5 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 6 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 7 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    value[39 + RowOffest, 8 + ColOffset].format = Constant.FormatHLegendBlueUltraBright;

                    // PA block from the analysis' base members: six rows, one per shift label from
                    // Shift1-2 to Shift4-3, with eight values each. _M0 goes to column 1, and _M1
                    // to _M7 go to 2 + ColOffset through 8 + ColOffset. For example, with
                    // AdaptionExtension1 only, Shift_PA_2_3_M4 lands at row 5 + 2 = 7 and column 5
                    // + 7 = 12. FillPressureCell returns a complete cell with its own format.
                    value[3 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M0);
                    value[3 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M1);
                    value[3 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M2);
                    value[3 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M3);
                    value[3 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M4);
                    value[3 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M5);
                    value[3 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M6);
                    value[3 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_1_2_M7);
                    value[4 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M0);
                    value[4 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M1);
                    value[4 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M2);
                    value[4 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M3);
                    value[4 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M4);
                    value[4 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M5);
                    value[4 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M6);
                    value[4 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_1_M7);
                    value[5 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M0);
                    value[5 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M1);
                    value[5 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M2);
                    value[5 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M3);
                    value[5 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M4);
                    value[5 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M5);
                    value[5 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M6);
                    value[5 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_2_3_M7);
                    value[6 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M0);
                    value[6 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M1);
                    value[6 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M2);
                    value[6 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M3);
                    value[6 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M4);
                    value[6 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M5);
                    value[6 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M6);
                    value[6 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_2_M7);
                    value[7 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M0);
                    value[7 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M1);
                    value[7 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M2);
                    value[7 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M3);
                    value[7 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M4);
                    value[7 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M5);
                    value[7 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M6);
                    value[7 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_3_4_M7);
                    value[8 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M0);
                    value[8 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M1);
                    value[8 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M2);
                    value[8 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M3);
                    value[8 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M4);
                    value[8 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M5);
                    value[8 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M6);
                    value[8 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PA_4_3_M7);

                    // With AdaptionExtension1, M0 is split into _M0_S0 to _M0_S7 at columns 1 to
                    // 8, which are absolute and not shifted by ColOffset. Column 1 is overwritten,
                    // so the base _M0 value written above is replaced by _M0_S0. Columns 2 to 8
                    // are free because ColOffset has moved M1 to M7 away from them.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        value[3 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S0);
                        value[3 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S1);
                        value[3 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S2);
                        value[3 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S3);
                        value[3 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S4);
                        value[3 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S5);
                        value[3 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S6);
                        value[3 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S7);
                        value[4 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S0);
                        value[4 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S1);
                        value[4 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S2);
                        value[4 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S3);
                        value[4 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S4);
                        value[4 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S5);
                        value[4 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S6);
                        value[4 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S7);
                        value[5 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S0);
                        value[5 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S1);
                        value[5 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S2);
                        value[5 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S3);
                        value[5 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S4);
                        value[5 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S5);
                        value[5 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S6);
                        value[5 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S7);
                        value[6 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S0);
                        value[6 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S1);
                        value[6 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S2);
                        value[6 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S3);
                        value[6 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S4);
                        value[6 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S5);
                        value[6 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S6);
                        value[6 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S7);
                        value[7 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S0);
                        value[7 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S1);
                        value[7 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S2);
                        value[7 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S3);
                        value[7 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S4);
                        value[7 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S5);
                        value[7 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S6);
                        value[7 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S7);
                        value[8 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S0);
                        value[8 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S1);
                        value[8 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S2);
                        value[8 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S3);
                        value[8 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S4);
                        value[8 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S5);
                        value[8 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S6);
                        value[8 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S7);
                    }

                    // AdaptionExtension2 adds M8 to M14 to each PA row. M8 uses 9 + ColOffset,
                    // while M9 onward use 10 + 2 * ColOffset and up. With both extensions that
                    // places M8 at 16 and M9 to M14 at 24 to 29, leaving 17 to 23 for the M8
                    // sub-values. With AdaptionExtension2 alone, the formulas give columns 9 to
                    // 15.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // Example with both extensions: Shift_PA_1_2_M8 goes to row 5, column 16,
                        // and Shift_PA_1_2_M11 to row 5, column 12 + 14 = 26.
                        value[3 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8);
                        value[3 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M9);
                        value[3 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M10);
                        value[3 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M11);
                        value[3 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M12);
                        value[3 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M13);
                        value[3 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M14);

                        // With IsAP0ExtensionAvailable, M8 is split the way M0 is: _M8_S0 to
                        // _M8_S7 go to the fixed columns 16 to 23. In the two-extension layout
                        // this overwrites the M8 value just placed at column 16 with _M8_S0.
                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[3 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S0);
                            value[3 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S1);
                            value[3 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S2);
                            value[3 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S3);
                            value[3 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S4);
                            value[3 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S5);
                            value[3 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S6);
                            value[3 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S7);
                        }

                        value[4 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8);
                        value[4 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M9);
                        value[4 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M10);
                        value[4 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M11);
                        value[4 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M12);
                        value[4 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M13);
                        value[4 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M14);

                        // The same M8 split into columns 16 to 23 is repeated after the M8 to M14
                        // values of every following PA row.
                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[4 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S0);
                            value[4 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S1);
                            value[4 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S2);
                            value[4 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S3);
                            value[4 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S4);
                            value[4 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S5);
                            value[4 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S6);
                            value[4 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S7);
                        }

                        value[5 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8);
                        value[5 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M9);
                        value[5 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M10);
                        value[5 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M11);
                        value[5 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M12);
                        value[5 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M13);
                        value[5 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[5 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S0);
                            value[5 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S1);
                            value[5 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S2);
                            value[5 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S3);
                            value[5 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S4);
                            value[5 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S5);
                            value[5 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S6);
                            value[5 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S7);
                        }

                        value[6 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8);
                        value[6 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M9);
                        value[6 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M10);
                        value[6 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M11);
                        value[6 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M12);
                        value[6 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M13);
                        value[6 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[6 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S0);
                            value[6 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S1);
                            value[6 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S2);
                            value[6 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S3);
                            value[6 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S4);
                            value[6 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S5);
                            value[6 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S6);
                            value[6 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S7);
                        }

                        value[7 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8);
                        value[7 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M9);
                        value[7 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M10);
                        value[7 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M11);
                        value[7 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M12);

                        value[7 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M13);
                        value[7 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[7 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S0);
                            value[7 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S1);
                            value[7 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S2);
                            value[7 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S3);
                            value[7 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S4);
                            value[7 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S5);
                            value[7 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S6);
                            value[7 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S7);
                        }

                        value[8 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8);
                        value[8 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M9);
                        value[8 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M10);
                        value[8 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M11);
                        value[8 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M12);
                        value[8 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M13);
                        value[8 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[8 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S0);
                            value[8 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S1);
                            value[8 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S2);
                            value[8 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S3);
                            value[8 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S4);
                            value[8 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S5);
                            value[8 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S6);
                            value[8 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S7);
                        }
                    }

                    // PR block in the same arrangement as the PA block, but on rows 10 to 15 plus
                    // offset and with the _PR_ members. Column 1 and the M1 to M7 positions again
                    // come from the base analysis first.
                    value[10 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M0);
                    value[10 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M1);
                    value[10 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M2);
                    value[10 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M3);
                    value[10 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M4);
                    value[10 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M5);
                    value[10 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M6);
                    value[10 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_1_2_M7);
                    value[11 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M0);
                    value[11 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M1);
                    value[11 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M2);
                    value[11 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M3);
                    value[11 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M4);
                    value[11 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M5);
                    value[11 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M6);
                    value[11 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_1_M7);
                    value[12 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M0);
                    value[12 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M1);
                    value[12 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M2);
                    value[12 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M3);
                    value[12 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M4);
                    value[12 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M5);
                    value[12 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M6);
                    value[12 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_2_3_M7);
                    value[13 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M0);
                    value[13 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M1);
                    value[13 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M2);
                    value[13 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M3);
                    value[13 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M4);
                    value[13 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M5);
                    value[13 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M6);
                    value[13 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_2_M7);
                    value[14 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M0);
                    value[14 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M1);
                    value[14 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M2);
                    value[14 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M3);
                    value[14 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M4);
                    value[14 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M5);
                    value[14 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M6);
                    value[14 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_3_4_M7);
                    value[15 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M0);
                    value[15 + RowOffest, 2 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M1);
                    value[15 + RowOffest, 3 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M2);
                    value[15 + RowOffest, 4 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M3);
                    value[15 + RowOffest, 5 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M4);
                    value[15 + RowOffest, 6 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M5);
                    value[15 + RowOffest, 7 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M6);
                    value[15 + RowOffest, 8 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.Shift_PR_4_3_M7);

                    // Same M0 split as in the PA block: column 1 is replaced and columns 2 to 8 of
                    // the PR rows are filled with _M0_S0 to _M0_S7.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        value[10 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S0);
                        value[10 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S1);
                        value[10 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S2);
                        value[10 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S3);
                        value[10 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S4);
                        value[10 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S5);
                        value[10 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S6);
                        value[10 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S7);
                        value[11 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S0);
                        value[11 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S1);
                        value[11 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S2);
                        value[11 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S3);
                        value[11 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S4);
                        value[11 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S5);
                        value[11 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S6);
                        value[11 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S7);
                        value[12 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S0);
                        value[12 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S1);
                        value[12 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S2);
                        value[12 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S3);
                        value[12 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S4);
                        value[12 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S5);
                        value[12 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S6);
                        value[12 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S7);
                        value[13 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S0);
                        value[13 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S1);
                        value[13 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S2);
                        value[13 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S3);
                        value[13 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S4);
                        value[13 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S5);
                        value[13 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S6);
                        value[13 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S7);
                        value[14 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S0);
                        value[14 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S1);
                        value[14 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S2);
                        value[14 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S3);
                        value[14 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S4);
                        value[14 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S5);
                        value[14 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S6);
                        value[14 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S7);
                        value[15 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S0);
                        value[15 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S1);
                        value[15 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S2);
                        value[15 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S3);
                        value[15 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S4);
                        value[15 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S5);
                        value[15 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S6);
                        value[15 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S7);
                    }

                    // M8 to M14 for the PR rows, using the same column formulas as the PA block.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        value[10 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8);
                        value[10 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M9);
                        value[10 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M10);
                        value[10 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M11);
                        value[10 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M12);
                        value[10 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M13);
                        value[10 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M14);

                        // Optional AP0 split of the PR M8 value into columns 16 to 23, with the
                        // same overwrite of column 16 as for PA.
                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[10 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S0);
                            value[10 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S1);
                            value[10 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S2);
                            value[10 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S3);
                            value[10 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S4);
                            value[10 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S5);
                            value[10 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S6);
                            value[10 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S7);
                        }

                        value[11 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8);
                        value[11 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M9);
                        value[11 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M10);
                        value[11 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M11);
                        value[11 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M12);
                        value[11 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M13);
                        value[11 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[11 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S0);
                            value[11 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S1);
                            value[11 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S2);
                            value[11 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S3);
                            value[11 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S4);
                            value[11 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S5);
                            value[11 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S6);
                            value[11 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S7);
                        }
                        value[12 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8);
                        value[12 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M9);
                        value[12 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M10);
                        value[12 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M11);
                        value[12 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M12);
                        value[12 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M13);
                        value[12 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[12 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S0);
                            value[12 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S1);
                            value[12 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S2);
                            value[12 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S3);
                            value[12 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S4);
                            value[12 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S5);
                            value[12 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S6);
                            value[12 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S7);
                        }
                        value[13 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8);
                        value[13 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M9);
                        value[13 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M10);
                        value[13 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M11);
                        value[13 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M12);
                        value[13 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M13);
                        value[13 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[13 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S0);
                            value[13 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S1);
                            value[13 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S2);
                            value[13 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S3);
                            value[13 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S4);
                            value[13 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S5);
                            value[13 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S6);
                            value[13 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S7);
                        }

                        value[14 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8);
                        value[14 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M9);
                        value[14 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M10);
                        value[14 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M11);
                        value[14 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M12);
                        value[14 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M13);
                        value[14 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[14 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S0);
                            value[14 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S1);
                            value[14 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S2);
                            value[14 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S3);
                            value[14 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S4);
                            value[14 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S5);
                            value[14 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S6);
                            value[14 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S7);
                        }

                        value[15 + RowOffest, 9 + ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8);
                        value[15 + RowOffest, 10 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M9);
                        value[15 + RowOffest, 11 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M10);
                        value[15 + RowOffest, 12 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M11);
                        value[15 + RowOffest, 13 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M12);
                        value[15 + RowOffest, 14 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M13);
                        value[15 + RowOffest, 15 + 2*ColOffset] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[15 + RowOffest, 16] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S0);
                            value[15 + RowOffest, 17] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S1);
                            value[15 + RowOffest, 18] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S2);
                            value[15 + RowOffest, 19] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S3);
                            value[15 + RowOffest, 20] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S4);
                            value[15 + RowOffest, 21] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S5);
                            value[15 + RowOffest, 22] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S6);
                            value[15 + RowOffest, 23] = FillPressureCell(objDIWAAdaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S7);
                        }
                    }

                    // Counter block on rows 17 to 22 plus offset. These members are ints and go
                    // through FillNumeriusCell, so they appear as plain integers in
                    // FormatValueBright with no status colour, whatever bShowTrafficLights is.
                    value[17 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M0);
                    value[17 + RowOffest, 2 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M1);
                    value[17 + RowOffest, 3 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M2);
                    value[17 + RowOffest, 4 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M3);
                    value[17 + RowOffest, 5 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M4);
                    value[17 + RowOffest, 6 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M5);
                    value[17 + RowOffest, 7 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M6);
                    value[17 + RowOffest, 8 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_1_2_M7);
                    value[18 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M0);
                    value[18 + RowOffest, 2 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M1);
                    value[18 + RowOffest, 3 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M2);
                    value[18 + RowOffest, 4 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M3);
                    value[18 + RowOffest, 5 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M4);
                    value[18 + RowOffest, 6 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M5);
                    value[18 + RowOffest, 7 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M6);
                    value[18 + RowOffest, 8 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_1_M7);
                    value[19 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M0);
                    value[19 + RowOffest, 2 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M1);
                    value[19 + RowOffest, 3 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M2);
                    value[19 + RowOffest, 4 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M3);
                    value[19 + RowOffest, 5 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M4);
                    value[19 + RowOffest, 6 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M5);
                    value[19 + RowOffest, 7 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M6);
                    value[19 + RowOffest, 8 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_2_3_M7);
                    value[20 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M0);
                    value[20 + RowOffest, 2 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M1);
                    value[20 + RowOffest, 3 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M2);
                    value[20 + RowOffest, 4 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M3);
                    value[20 + RowOffest, 5 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M4);
                    value[20 + RowOffest, 6 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M5);
                    value[20 + RowOffest, 7 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M6);
                    value[20 + RowOffest, 8 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_2_M7);
                    value[21 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M0);
                    value[21 + RowOffest, 2 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M1);
                    value[21 + RowOffest, 3 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M2);
                    value[21 + RowOffest, 4 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M3);
                    value[21 + RowOffest, 5 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M4);
                    value[21 + RowOffest, 6 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M5);
                    value[21 + RowOffest, 7 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M6);
                    value[21 + RowOffest, 8 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_3_4_M7);
                    value[22 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M0);
                    value[22 + RowOffest, 2 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M1);
                    value[22 + RowOffest, 3 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M2);
                    value[22 + RowOffest, 4 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M3);
                    value[22 + RowOffest, 5 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M4);
                    value[22 + RowOffest, 6 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M5);
                    value[22 + RowOffest, 7 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M6);
                    value[22 + RowOffest, 8 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.ShiftCounter_4_3_M7);

                    // M0 split of the counters into _M0_S0 to _M0_S7 at columns 1 to 8,
                    // overwriting the base _M0 counter in column 1.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        value[17 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S0);
                        value[17 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S1);
                        value[17 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S2);
                        value[17 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S3);
                        value[17 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S4);
                        value[17 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S5);
                        value[17 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S6);
                        value[17 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S7);
                        value[18 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S0);
                        value[18 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S1);
                        value[18 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S2);
                        value[18 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S3);
                        value[18 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S4);
                        value[18 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S5);
                        value[18 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S6);
                        value[18 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S7);
                        value[19 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S0);
                        value[19 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S1);
                        value[19 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S2);
                        value[19 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S3);
                        value[19 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S4);
                        value[19 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S5);
                        value[19 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S6);
                        value[19 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S7);
                        value[20 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S0);
                        value[20 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S1);
                        value[20 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S2);
                        value[20 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S3);
                        value[20 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S4);
                        value[20 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S5);
                        value[20 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S6);
                        value[20 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S7);
                        value[21 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S0);
                        value[21 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S1);
                        value[21 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S2);
                        value[21 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S3);
                        value[21 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S4);
                        value[21 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S5);
                        value[21 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S6);
                        value[21 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S7);
                        value[22 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S0);
                        value[22 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S1);
                        value[22 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S2);
                        value[22 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S3);
                        value[22 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S4);
                        value[22 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S5);
                        value[22 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S6);
                        value[22 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S7);
                    }

                    // Counters for M8 to M14 and, with IsAP0ExtensionAvailable, the M8 split at
                    // columns 16 to 23, mirroring the PA and PR blocks.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        value[17 + RowOffest, 9 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8);
                        value[17 + RowOffest, 10 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M9);
                        value[17 + RowOffest, 11 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M10);
                        value[17 + RowOffest, 12 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M11);
                        value[17 + RowOffest, 13 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M12);
                        value[17 + RowOffest, 14 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M13);
                        value[17 + RowOffest, 15 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[17 + RowOffest, 16] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S0);
                            value[17 + RowOffest, 17] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S1);
                            value[17 + RowOffest, 18] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S2);
                            value[17 + RowOffest, 19] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S3);
                            value[17 + RowOffest, 20] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S4);
                            value[17 + RowOffest, 21] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S5);
                            value[17 + RowOffest, 22] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S6);
                            value[17 + RowOffest, 23] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S7);
                        }

                        value[18 + RowOffest, 9 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8);
                        value[18 + RowOffest, 10 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M9);
                        value[18 + RowOffest, 11 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M10);
                        value[18 + RowOffest, 12 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M11);
                        value[18 + RowOffest, 13 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M12);
                        value[18 + RowOffest, 14 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M13);
                        value[18 + RowOffest, 15 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[18 + RowOffest, 16] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S0);
                            value[18 + RowOffest, 17] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S1);
                            value[18 + RowOffest, 18] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S2);
                            value[18 + RowOffest, 19] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S3);
                            value[18 + RowOffest, 20] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S4);
                            value[18 + RowOffest, 21] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S5);
                            value[18 + RowOffest, 22] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S6);
                            value[18 + RowOffest, 23] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S7);
                        }

                        value[19 + RowOffest, 9 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8);
                        value[19 + RowOffest, 10 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M9);
                        value[19 + RowOffest, 11 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M10);
                        value[19 + RowOffest, 12 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M11);
                        value[19 + RowOffest, 13 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M12);
                        value[19 + RowOffest, 14 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M13);
                        value[19 + RowOffest, 15 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[19 + RowOffest, 16] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S0);
                            value[19 + RowOffest, 17] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S1);
                            value[19 + RowOffest, 18] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S2);
                            value[19 + RowOffest, 19] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S3);
                            value[19 + RowOffest, 20] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S4);
                            value[19 + RowOffest, 21] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S5);
                            value[19 + RowOffest, 22] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S6);
                            value[19 + RowOffest, 23] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S7);
                        }

                        value[20 + RowOffest, 9 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8);
                        value[20 + RowOffest, 10 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M9);
                        value[20 + RowOffest, 11 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M10);
                        value[20 + RowOffest, 12 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M11);
                        value[20 + RowOffest, 13 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M12);
                        value[20 + RowOffest, 14 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M13);
                        value[20 + RowOffest, 15 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[20 + RowOffest, 16] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S0);
                            value[20 + RowOffest, 17] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S1);
                            value[20 + RowOffest, 18] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S2);
                            value[20 + RowOffest, 19] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S3);
                            value[20 + RowOffest, 20] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S4);
                            value[20 + RowOffest, 21] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S5);
                            value[20 + RowOffest, 22] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S6);
                            value[20 + RowOffest, 23] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S7);
                        }

                        value[21 + RowOffest, 9 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8);
                        value[21 + RowOffest, 10 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M9);
                        value[21 + RowOffest, 11 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M10);
                        value[21 + RowOffest, 12 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M11);
                        value[21 + RowOffest, 13 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M12);
                        value[21 + RowOffest, 14 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M13);
                        value[21 + RowOffest, 15 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[21 + RowOffest, 16] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S0);
                            value[21 + RowOffest, 17] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S1);
                            value[21 + RowOffest, 18] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S2);
                            value[21 + RowOffest, 19] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S3);
                            value[21 + RowOffest, 20] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S4);
                            value[21 + RowOffest, 21] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S5);
                            value[21 + RowOffest, 22] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S6);
                            value[21 + RowOffest, 23] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S7);
                        }

                        value[22 + RowOffest, 9 + ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8);
                        value[22 + RowOffest, 10 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M9);
                        value[22 + RowOffest, 11 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M10);
                        value[22 + RowOffest, 12 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M11);
                        value[22 + RowOffest, 13 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M12);
                        value[22 + RowOffest, 14 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M13);
                        value[22 + RowOffest, 15 + 2*ColOffset] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M14);

                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            value[22 + RowOffest, 16] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S0);
                            value[22 + RowOffest, 17] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S1);
                            value[22 + RowOffest, 18] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S2);
                            value[22 + RowOffest, 19] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S3);
                            value[22 + RowOffest, 20] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S4);
                            value[22 + RowOffest, 21] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S5);
                            value[22 + RowOffest, 22] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S6);
                            value[22 + RowOffest, 23] = FillNumeriusCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S7);
                        }
                    }
                    // Pressure-curve block: only the Shift3-2 and Shift4-3 rows exist, at 24 and
                    // 25 plus offset, and they are doubles written by FillDoubleCell without
                    // rounding or colour. There is no AdaptionExtension1 split here, so with that
                    // extension the column-1 _M0 value stays, and columns 2 to 8 of these rows
                    // receive no cell.
                    value[24 + RowOffest, 1] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M0);
                    value[24 + RowOffest, 2 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M1);
                    value[24 + RowOffest, 3 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M2);
                    value[24 + RowOffest, 4 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M3);
                    value[24 + RowOffest, 5 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M4);
                    value[24 + RowOffest, 6 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M5);
                    value[24 + RowOffest, 7 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M6);
                    value[24 + RowOffest, 8 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_3_2_M7);
                    value[25 + RowOffest, 1] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M0);
                    value[25 + RowOffest, 2 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M1);
                    value[25 + RowOffest, 3 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M2);
                    value[25 + RowOffest, 4 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M3);
                    value[25 + RowOffest, 5 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M4);
                    value[25 + RowOffest, 6 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M5);
                    value[25 + RowOffest, 7 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M6);
                    value[25 + RowOffest, 8 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.ShiftPressureCurve_4_3_M7);

                    // Curve values for M8 to M14, with the same column formulas as above. This
                    // block has no IsAP0ExtensionAvailable split, so in the two-extension layout
                    // columns 17 to 23 of these rows receive no cell.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        value[24 + RowOffest, 9 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M8);
                        value[24 + RowOffest, 10 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M9);
                        value[24 + RowOffest, 11 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M10);
                        value[24 + RowOffest, 12 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M11);
                        value[24 + RowOffest, 13 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M12);
                        value[24 + RowOffest, 14 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M13);
                        value[24 + RowOffest, 15 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M14);

                        value[25 + RowOffest, 9 + ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M8);
                        value[25 + RowOffest, 10 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M9);
                        value[25 + RowOffest, 11 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M10);
                        value[25 + RowOffest, 12 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M11);
                        value[25 + RowOffest, 13 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M12);
                        value[25 + RowOffest, 14 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M13);
                        value[25 + RowOffest, 15 + 2*ColOffset] = FillDoubleCell(objDIWAAdaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M14);
                    }

                    // The brake blocks use the fixed columns 1 to 8 for _M0 to _M7, independent of
                    // ColOffset; only their rows move with RowOffest. Rows 31 and 33 plus offset
                    // hold pressures through FillPressureCell, so they can take status colours
                    // like the shift pressures.
                    value[31 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M0);
                    value[31 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M1);
                    value[31 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M2);
                    value[31 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M3);
                    value[31 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M4);
                    value[31 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M5);
                    value[31 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M6);
                    value[31 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PA_M7);
                    // Brake PR values, laid out exactly like the PA row two rows above.
                    value[33 + RowOffest, 1] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M0);
                    value[33 + RowOffest, 2] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M1);
                    value[33 + RowOffest, 3] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M2);
                    value[33 + RowOffest, 4] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M3);
                    value[33 + RowOffest, 5] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M4);
                    value[33 + RowOffest, 6] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M5);
                    value[33 + RowOffest, 7] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M6);
                    value[33 + RowOffest, 8] = FillPressureCell(objDIWAAdaptionAnalysis.Brake_PR_M7);
                    // Brake counters are ints, shown by FillNumeriusCell in the plain value
                    // format.
                    value[35 + RowOffest, 1] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M0);
                    value[35 + RowOffest, 2] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M1);
                    value[35 + RowOffest, 3] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M2);
                    value[35 + RowOffest, 4] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M3);
                    value[35 + RowOffest, 5] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M4);
                    value[35 + RowOffest, 6] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M5);
                    value[35 + RowOffest, 7] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M6);
                    value[35 + RowOffest, 8] = FillNumeriusCell(objDIWAAdaptionAnalysis.BrakeCounter_M7);
                    // The slip row fills columns 1 to 8 under the headings of row 39: the retarder
                    // value in column 1, gear 1 in column 2, and gears 2 to 4 in columns 6 to 8.
                    value[40 + RowOffest, 1] = FillDoubleCell(objDIWAAdaptionAnalysis.TransmissionSlip_GearRetarder);
                    value[40 + RowOffest, 2] = FillDoubleCell(objDIWAAdaptionAnalysis.TransmissionSlip_Gear1);
                    // Columns 3 to 5 have empty headings on row 39 and receive the constant 0
                    // through FillDoubleCell, so they display 0 rather than staying blank.
                    value[40 + RowOffest, 3] = FillDoubleCell(0);
                    value[40 + RowOffest, 4] = FillDoubleCell(0);
                    value[40 + RowOffest, 5] = FillDoubleCell(0);
                    value[40 + RowOffest, 6] = FillDoubleCell(objDIWAAdaptionAnalysis.TransmissionSlip_Gear2);
                    value[40 + RowOffest, 7] = FillDoubleCell(objDIWAAdaptionAnalysis.TransmissionSlip_Gear3);
                    value[40 + RowOffest, 8] = FillDoubleCell(objDIWAAdaptionAnalysis.TransmissionSlip_Gear4);

                    // Texts are written after all formats and data cells, and only through the
                    // value member, so each position keeps whatever format it already has. Heading
                    // texts are the rm.GetString results for the keys given.
                    value[0, 0].value = rm.GetString("Adapt_Header");
                    value[0, 1].value = rm.GetString("Adapt_MotorMomKlassen");
                    // Row 1 numbers the M columns: 0 at column 1, and 1 to 7 at the M1 to M7
                    // positions. With AdaptionExtension1 the 0 heads the eight-column M0 span, and
                    // the 1 sits at column 9.
                    value[1, 1].value = "0";
                    value[1, 2 + ColOffset].value = "1";
                    value[1, 3 + ColOffset].value = "2";
                    value[1, 4 + ColOffset].value = "3";
                    value[1, 5 + ColOffset].value = "4";
                    value[1, 6 + ColOffset].value = "5";
                    value[1, 7 + ColOffset].value = "6";
                    value[1, 8 + ColOffset].value = "7";

                    // The numbers 8 to 14 head M8 to M14 and use the same column formulas as the
                    // data. With both extensions, 8 sits at column 16 above the M8 span, and 9 to
                    // 14 at columns 24 to 29.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        value[1, 9 + ColOffset].value = "8";
                        value[1, 10 + 2*ColOffset].value = "9";
                        value[1, 11 + 2*ColOffset].value = "10";
                        value[1, 12 + 2*ColOffset].value = "11";
                        value[1, 13 + 2*ColOffset].value = "12";
                        value[1, 14 + 2*ColOffset].value = "13";
                        value[1, 15 + 2*ColOffset].value = "14";
                    }

                    // Shift-part labels: each block's heading text goes in column 1 of its heading
                    // row, and one Shift text goes in column 0 of each data row. The same keys,
                    // Shift1-2 to Shift4-3, serve every block, in the order of the data members.
                    value[2 + RowOffest, 1].value = rm.GetString("Adapt_ShiftPA");
                    value[3 + RowOffest, 0].value = rm.GetString("Shift1-2");
                    value[4 + RowOffest, 0].value = rm.GetString("Shift2-1");
                    value[5 + RowOffest, 0].value = rm.GetString("Shift2-3");
                    value[6 + RowOffest, 0].value = rm.GetString("Shift3-2");
                    value[7 + RowOffest, 0].value = rm.GetString("Shift3-4");
                    value[8 + RowOffest, 0].value = rm.GetString("Shift4-3");

                    // PR heading and labels: the same six keys, on the rows of the PR values.
                    value[9 + RowOffest, 1].value = rm.GetString("Adapt_ShiftPR");
                    value[10 + RowOffest, 0].value = rm.GetString("Shift1-2");
                    value[11 + RowOffest, 0].value = rm.GetString("Shift2-1");
                    value[12 + RowOffest, 0].value = rm.GetString("Shift2-3");
                    value[13 + RowOffest, 0].value = rm.GetString("Shift3-2");
                    value[14 + RowOffest, 0].value = rm.GetString("Shift3-4");
                    value[15 + RowOffest, 0].value = rm.GetString("Shift4-3");
                    // Counter heading and labels on rows 16 to 22 plus offset.
                    value[16 + RowOffest, 1].value = rm.GetString("Adapt_ShiftAdaptCount");
                    value[17 + RowOffest, 0].value = rm.GetString("Shift1-2");
                    value[18 + RowOffest, 0].value = rm.GetString("Shift2-1");
                    value[19 + RowOffest, 0].value = rm.GetString("Shift2-3");
                    value[20 + RowOffest, 0].value = rm.GetString("Shift3-2");
                    value[21 + RowOffest, 0].value = rm.GetString("Shift3-4");
                    value[22 + RowOffest, 0].value = rm.GetString("Shift4-3");
                    // The pressure-curve block labels only Shift3-2 and Shift4-3, matching its two
                    // data rows.
                    value[23 + RowOffest, 1].value = rm.GetString("Adapt_PressureCurve");
                    value[24 + RowOffest, 0].value = rm.GetString("Shift3-2");
                    value[25 + RowOffest, 0].value = rm.GetString("Shift4-3");
                    // The literal <BR> text fills column 0 of the spacer rows; the other cells of
                    // these rows carry no value.
                    value[26 + RowOffest, 0].value = "<BR>";
                    value[27 + RowOffest, 0].value = "<BR>";
                    // Brake-part headings. The Adapt_SpeedClass text shares row 28 with
                    // Adapt_Brake and is spanned over columns 1 to 8.
                    value[28 + RowOffest, 0].value = rm.GetString("Adapt_Brake");
                    value[28 + RowOffest, 1].value = rm.GetString("Adapt_SpeedClass");
                    // The brake column numbers 0 to 7 go to fixed columns 1 to 8, matching the
                    // brake value cells rather than the shifted M columns.
                    value[29 + RowOffest, 1].value = "0";
                    value[29 + RowOffest, 2].value = "1";
                    value[29 + RowOffest, 3].value = "2";
                    value[29 + RowOffest, 4].value = "3";
                    value[29 + RowOffest, 5].value = "4";
                    value[29 + RowOffest, 6].value = "5";
                    value[29 + RowOffest, 7].value = "6";
                    value[29 + RowOffest, 8].value = "7";
                    // Each brake heading goes one row above its data row, which was filled
                    // earlier.
                    value[30 + RowOffest, 1].value = rm.GetString("Adapt_BrakePA");
                    value[32 + RowOffest, 1].value = rm.GetString("Adapt_BrakePR");
                    value[34 + RowOffest, 1].value = rm.GetString("Adapt_CountAdapt");
                    value[36 + RowOffest, 0].value = "<BR>";
                    value[37 + RowOffest, 0].value = "<BR>";
                    // Slip heading and gear names over columns 1 to 8.
                    value[38 + RowOffest, 1].value = rm.GetString("Adapt_TransSlip");
                    value[39 + RowOffest, 1].value = rm.GetString("Retarder");
                    value[39 + RowOffest, 2].value = rm.GetString("Gear1");
                    // Columns 3 to 5 get empty strings, so the three constant zero values below
                    // them have blank headings.
                    value[39 + RowOffest, 3].value = "";
                    value[39 + RowOffest, 4].value = "";
                    value[39 + RowOffest, 5].value = "";
                    value[39 + RowOffest, 6].value = rm.GetString("Gear2");
                    value[39 + RowOffest, 7].value = rm.GetString("Gear3");
                    value[39 + RowOffest, 8].value = rm.GetString("Gear4");

                    // Rows 2 and 3 are heading rows only with AdaptionExtension1. Row 2 carries
                    // the Adapt_SpeedClass text over the M0 span, and row 3 numbers the eight
                    // sub-columns 0 to 7.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        value[2, 1].value = rm.GetString("Adapt_SpeedClass");
                        value[3, 1].value = "0";
                        value[3, 2].value = "1";
                        value[3, 3].value = "2";
                        value[3, 4].value = "3";
                        value[3, 5].value = "4";
                        value[3, 6].value = "5";
                        value[3, 7].value = "6";
                        value[3, 8].value = "7";

                        // With both extensions, the heading and numbering are repeated from column
                        // 16 for the M8 sub-columns. They are written whether or not
                        // IsAP0ExtensionAvailable is set, so they appear even when columns 17 to
                        // 23 carry no data.
                        if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                        {
                            value[2, 16].value = rm.GetString("Adapt_SpeedClass");
                            value[3, 16].value = "0";
                            value[3, 17].value = "1";
                            value[3, 18].value = "2";
                            value[3, 19].value = "3";
                            value[3, 20].value = "4";
                            value[3, 21].value = "5";
                            value[3, 22].value = "6";
                            value[3, 23].value = "7";
                        }
                    }

                    // Rendering parameters for HTMLWriter.Table. The defaults apply when neither
                    // extension is present. colwidth, stdbordersize and stdheader are the same in
                    // every case; only the spacing and padding change with the layout.
                    int colwidth = 100;
                    int stdcellspacing = 20;
                    int stdbordersize = 1;
                    int stdborderpadding = 10;
                    int stdpadding = 8;
                    bool stdheader = true;

                    // Widest layout, 30 columns: cell spacing 8, border padding 3, padding 29.
                    if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable && objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        colwidth = 100;
                        stdcellspacing = 8;
                        stdborderpadding = 3;
                        stdpadding = 29;
                    }
                    else if (objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable && !objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // With either single extension the grid has 16 columns, so both
                        // single-extension branches use the same values: spacing 8, border padding
                        // 5, padding 15.
                        colwidth = 100;
                        stdcellspacing = 8;
                        stdborderpadding = 5;
                        stdpadding = 15;
                    }
                    else if (objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable && !objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        // Same values as the AdaptionExtension1-only branch above.
                        colwidth = 100;
                        stdcellspacing = 8;
                        stdborderpadding = 5;
                        stdpadding = 15;
                    }

                    // The merges depend on the same offsets and flags that sized the grid, so they
                    // are passed from here. Spans computed for another layout would cover the
                    // wrong columns.
                    var mergingInfo = CreateDIWAAdaptionTabMerging(RowOffest, ColOffset, objDIWAAdaptionAnalysis.AdaptionExtension1.IsExtensionAvailable, objDIWAAdaptionAnalysis.AdaptionExtension2.IsExtensionAvailable);

                    // The grid, merges and spacing values are rendered, and the result's string
                    // form is stored in strHTMLCodeContent. stdheader is passed both as the fifth
                    // and the last argument, and the two zero arguments are the same in every
                    // layout.
                    strHTMLCodeContent = HTMLWriter.Table(value, 0, 0,
                                                colwidth, stdheader, mergingInfo,
                                                stdcellspacing, stdbordersize, stdborderpadding, stdpadding, stdheader).ToString();
                }
                else
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Bright).ToString();
            }
            catch (Exception e)
            {
                // Logs the exception and replaces the content with the Adapt_Error message and the
                // attention image, so callers receive markup rather than an exception. Any partly
                // built grid is dropped.
                objLogger.Log(e);
                //Place Error Message;
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Bright).ToString();
            }

        }

        /// <summary>
        /// Returns one HTMLTabRowMerger for each heading row whose column-1 text should stretch
        /// over several columns. Each merger names a row and holds HTMLTabRowMergerColSpanner
        /// entries, each giving a start column and a column count. Rows include the caller's
        /// RowOffest. Spans in the shift part grow with the layout, while spans in the brake and
        /// slip part stay at 8.
        /// </summary>
        private List<HTMLTabRowMerger> CreateDIWAAdaptionTabMerging(int RowOffest, int ColOffset, bool Extension1Available, bool Extension2Available)
        {
            List<HTMLTabRowMerger> ReturnValue = new List<HTMLTabRowMerger>();
            // ColExt is the number of columns the layout adds to the base value columns 1 to 8;
            // full-width spans cover 8 + ColExt columns starting at column 1.
            int ColExt = ColOffset;
            if (Extension2Available & Extension1Available)
            {
                // Both extensions: 7 * 2 + 7 = 21, so spans cover 29 columns, 1 to 29, which is
                // the whole 30-column grid except column 0. The single & on bools evaluates both
                // operands and gives the same result as &&.
                ColExt = ColOffset * 2 + 7;
            }
            if (Extension2Available && !Extension1Available)
            {
                // AdaptionExtension2 only: ColOffset is 0 in this layout, so the seven M8 to M14
                // columns are given directly, for spans over columns 1 to 15.
                ColExt = 7;
            }
            if (!Extension2Available & Extension1Available)
            {
                // AdaptionExtension1 only: ColExt equals ColOffset, 7, covering the seven extra M0
                // sub-columns for spans over 1 to 15. With neither extension, ColExt keeps the
                // initial ColOffset of 0, for spans over 1 to 8.
                ColExt = ColOffset;
            }

            // A fresh merger and spanner are created for each row, because each entry keeps its
            // own SpanningInfo.
            HTMLTabRowMerger value = new HTMLTabRowMerger();
            HTMLTabRowMergerColSpanner value2 = new HTMLTabRowMergerColSpanner();
            // Row 0, the page heading: the Adapt_MotorMomKlassen text in column 1 spans the full
            // value width.
            value.Row = 0;
            value2.ColumnNumber = 1;
            value2.Spanning = 8 + ColExt;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            // The shift-part section headings at rows 2, 9, 16 and 23 plus offset span the full
            // value width, because their data blocks use the extension columns.
            value.Row = 2 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8 + ColExt;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 9 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8 + ColExt;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 16 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8 + ColExt;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 23 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8 + ColExt;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            // The brake and slip headings at rows 28, 30, 32, 34 and 38 plus offset span only
            // columns 1 to 8, the fixed brake value columns.
            value.Row = 28 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 30 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 32 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 34 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            value = new HTMLTabRowMerger();
            value2 = new HTMLTabRowMergerColSpanner();
            value.Row = 38 + RowOffest;
            value2.ColumnNumber = 1;
            value2.Spanning = 8;
            value.SpanningInfo.Add(value2);
            ReturnValue.Add(value);

            // Rows 1 and 2 are heading rows only with AdaptionExtension1. The M0 number on row 1
            // and the Adapt_SpeedClass text on row 2 each span the eight M0 sub-columns 1 to 8.
            if (Extension1Available)
            {
                value = new HTMLTabRowMerger();
                value2 = new HTMLTabRowMergerColSpanner();
                value.Row = 1;
                value2.ColumnNumber = 1;
                value2.Spanning = 8;
                value.SpanningInfo.Add(value2);
                ReturnValue.Add(value);

                value = new HTMLTabRowMerger();
                value2 = new HTMLTabRowMergerColSpanner();
                value.Row = 2;
                value2.ColumnNumber = 1;
                value2.Spanning = 8;
                value.SpanningInfo.Add(value2);
                ReturnValue.Add(value);

                if (Extension2Available)
                {
                    // With both extensions, the two entries just added get a second span of eight
                    // columns from column 16, for the M8 number and heading above columns 16 to
                    // 23. With the RowOffest of 2 passed in this layout, no section heading sits
                    // on row 1 or 2, so only those two entries match. ReturnValue itself is not
                    // changed during the loop, as List<T> enumeration requires; only each entry's
                    // SpanningInfo grows.
                    foreach (var mergingInfo in ReturnValue)
                    {
                        if (mergingInfo.Row == 1)
                        {
                            value2 = new HTMLTabRowMergerColSpanner();
                            value2.ColumnNumber = 16;
                            value2.Spanning = 8;
                            mergingInfo.SpanningInfo.Add(value2);
                        }

                        if (mergingInfo.Row == 2)
                        {
                            value2 = new HTMLTabRowMergerColSpanner();
                            value2.ColumnNumber = 16;
                            value2.Spanning = 8;
                            mergingInfo.SpanningInfo.Add(value2);
                        }
                    }
                }
            }

            // Entries appear in the order they were added, not sorted by row; with
            // AdaptionExtension1 the entries for rows 1 and 2 come last.
            return ReturnValue;
        }
        
        /// <summary>
        /// Builds a pressure cell from a DIWAAdaptionValue, using its Status for the colour and its
        /// Value for the text. The colour depends on bShowTrafficLights, so the caller must have
        /// set that field first.
        /// </summary>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue value)
        {
            HtmlTabField tabField = new HtmlTabField();
            if (bShowTrafficLights)
            {
                // ErrorActive maps to FormatHLegendRedLeft and WarningActive to
                // FormatHLegendYellow. Every other status, and every value when traffic lights are
                // not permitted, gets the plain FormatValueBright.
                if (value.Status == DIWAAdaptionStatus.ErrorActive)
                    tabField.format = Constant.FormatHLegendRedLeft;
                else if (value.Status == DIWAAdaptionStatus.WarningActive)
                    tabField.format = Constant.FormatHLegendYellow;
                else
                    tabField.format = Constant.FormatValueBright;
            }
            else
                tabField.format = Constant.FormatValueBright;

            // The text comes from FormatPressureValue: rounded to one decimal, with exactly 0
            // shown as 0.
            tabField.value = FormatPressureValue(value.Value);
            return tabField;
        }

        /// <summary>
        /// Integer cell in the plain value format with no status colour. int.ToString() writes all
        /// digits without group separators, so 1234 appears as 1234.
        /// </summary>
        private HtmlTabField FillNumeriusCell(int value)
        {
            HtmlTabField tabField = new HtmlTabField();
            tabField.format = Constant.FormatValueBright;
            tabField.value = value.ToString();
            return tabField;
        }

        /// <summary>
        /// Double cell in the plain value format. double.ToString() uses the general format of the
        /// current culture, so unlike pressure cells the value is not rounded: 0.125 appears as
        /// 0.125 in a culture with a period separator.
        /// </summary>
        private HtmlTabField FillDoubleCell(double value)
        {
            HtmlTabField tabField = new HtmlTabField();
            tabField.format = Constant.FormatValueBright;
            tabField.value = value.ToString();
            return tabField;
        }

        /// <summary>
        /// Formats a pressure with the F1 specifier: one digit after the current culture's decimal
        /// separator, rounded. For example 3.14159 becomes 3.1 and 12 becomes 12.0.
        /// </summary>
        private string FormatPressureValue(double value)
        {
            // Only a value exactly equal to 0 takes the short text 0 instead of 0.0. Any nonzero
            // value still goes through F1, so 0.04 shows as 0.0.
            if (value != 0)
                return value.ToString("F1");
            else
                return "0";
        }
    }
}
