/*
 * Builds an HTML report page that shows the adaption data of an ECU file as one large table of
 * shift pressures, shift offsets, shift counters, pressure curves, brake values and transmission
 * slip. Both public entry points first store, in a field, whether pressure cells may be coloured
 * by status, and then call the private table builder, which leaves its result in the shared
 * content field. CreatePage also produces a header and writes the page to the file named in the
 * constructor, while CreatePageHTMLCode only returns the content. The builder sizes the grid from
 * two optional extensions of the analysis and fills formats, values and header texts cell by cell.
 * It then asks a second private method for the column merges that match the same offsets, and
 * three small helpers turn single values into formatted cells.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;

#endregion

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Creates the page for 'Anpassungsdaten'
    /// </summary>
    public class ReportPageAdaption : ReportPage
    {
        #region Members

        /// <summary>
        /// Decides whether FillPressureCell colours each pressure cell by its status. Both public
        /// methods set it from the security manager just before the table is built, and the builder
        /// only reads it. Any new entry point that calls the builder must set it first, or the
        /// colouring would follow whatever an earlier call on the same page object left here.
        /// </summary>
        private bool bShowTrafficLights = false;

        #endregion

        #region Construncor

        /// <summary>
        /// Creates the report page 'Anpassungsdaten' at the given paths.
        /// </summary>
        /// <param name="path">Path of the report</param>
        public ReportPageAdaption(string path)
        {
            // A null path skips both assignments, so the report path and the page file name keep
            // whatever values they held before this constructor body ran. CreatePage later writes
            // to that file name without checking it again.
            if (path != null)
            {
                // The report folder is kept so that the page file name below can be derived from
                // it.
                this.strPathHTMLReport = path;
                // The page file lies directly inside the report folder. Path.Combine joins the
                // folder and the fixed page file name and adds a separator only when the folder
                // does not already end with one.
                this.strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageAdaption);
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Creates the page 'Anpassungsdaten' as HTML code using templates
        /// </summary>
        /// <param name="dataObject"></param>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // Exceptions from header creation, the permission query or the file write land in the
            // catch below and turn into an invalid result. Failures while building the table are
            // caught inside the builder itself and show up as an error message in the page, so
            // they do not reach this catch.
            try
            {
                //Create header
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Adaption, dataObject);
                // The generator is created for the adaption page and this data object, and its tab
                // HTML is kept in the header field. CreatePageHTMLCode sets the same field to
                // empty instead, because it returns only the table.
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
                // This must run before the table builder, because FillPressureCell reads this flag
                // for every pressure cell. If the order were swapped, the colours would follow the
                // flag left by the previous call rather than the current permission.
                this.bShowTrafficLights = this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ServiceReportingAdaption);
                //Create tab values
                this.CreateDIWAAdaptionDataTabValues(dataObject);
                //Write page to file
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, string.Empty, JSEndCodeForHeader);
                // Reaching this line means the write call returned without throwing. The result is
                // marked valid even when the content holds the no-data or error message from the
                // builder, and the page state is left at its default here.
                ReportPageResult returnValue = new ReportPageResult();
                // Only ResultIsValid is set on success; the message and page state are filled in
                // only on the failure path below.
                returnValue.ResultIsValid = true;
                return returnValue;
            }
            catch (Exception e)
            {
                // The exception is logged before the result is built, so the cause is kept even
                // though the caller only receives the message text.
                this.objLogger.Log(e);
                ReportPageResult returnValue = new ReportPageResult();
                // Every failure caught here is reported as an IO error state, whichever step
                // actually threw.
                returnValue.PageState = ReportPageState.PageIOError;
                returnValue.Message = e.Message.ToString();
                returnValue.ResultIsValid = false;
                return returnValue;
            }
        }
        
        /// <summary>
        /// Creates the page 'Anpassungsdaten' as HTML code using templates
        /// </summary>
        /// <param name="dataObject"></param>
        public string CreatePageHTMLCode(KWP_DIWA5_ECUFile dataObject)
        {
            // Returns only the table markup, for embedding in another page. No header is generated
            // and no file is written.
            try
            {
                //No header needed
                this.strHTMLCodeHeader = string.Empty;
                // The flag is refreshed on every call, so a page object reused for several ECU
                // files colours each table by the permission that holds at the time of that call.
                this.bShowTrafficLights = this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.ServiceReportingAdaption);
                //Create tab values
                this.CreateDIWAAdaptionDataTabValues(dataObject);
                // The builder does not throw for missing or broken data. It leaves a no-data or
                // error message in the content, and that message is returned here just like a
                // table would be.
                return strHTMLCodeContent;
            }
            catch (Exception e)
            {
                // Reached only for failures outside the builder, such as the permission query. The
                // exception is logged and the caller gets the shared not-available text instead of
                // markup.
                this.objLogger.Log(e);
                // The caller cannot tell this text apart from markup by the return type alone,
                // because both are plain strings.
                return Constants.strNotAvailable;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Fills the content field with the adaption table, a no-data message or an error message.
        /// It gets an analysis from DIWAAdaptionManager and sizes a two-dimensional cell grid from
        /// the two extension flags. It then sets formats, values and header texts, picks the table
        /// dimensions and renders the grid with the merges from CreateDIWAAdaptionTabMerging. Every
        /// cell index is a base row plus iRowOffset and a base column plus iColOffset, so all these
        /// steps and the merge list must agree on the same offsets.
        /// </summary>
        private void CreateDIWAAdaptionDataTabValues(KWP_DIWA5_ECUFile dataObject)
        {
            // Any exception in here, including one from a null data object or null adaption data,
            // is logged and replaced by an error message in the content. It is never passed on to
            // the caller.
            try
            {
                // When the adaption data is flagged invalid, the whole table is skipped and an
                // info message is shown instead; see the else branch at the end.
                if (dataObject.AdaptionData.DataIsValid)
                {
                    //Get analysis for DIWA5
                    DIWAAdaptionManager diwa5Analyser = new DIWAAdaptionManager();
                    // Every displayed value comes from this analysis object; the raw adaption data
                    // is only used to check validity and to build the analysis.
                    DIWAAdaptionAnalysis adaptionAnalysis = diwa5Analyser.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    //
                    // Define how the tab will look like
                    //
                    //Constants for this page
                    int iRowOffset = 0;
                    // Extension 1 adds two header rows, a speed-class title and the speed-class
                    // numbers, directly under the class-number row. Every row from the first
                    // section title down therefore moves by iRowOffset, while rows 0 and 1 never
                    // move. Extension 1 also spreads class 0 over eight speed-class columns 1 to 8
                    // instead of one, which pushes classes 1 to 7 right by seven columns;
                    // iColOffset carries that shift and stays 0 without extension 1.
                    int iColOffset = 0;
                    
                    // Default grid of 41 rows by 9 columns. Row 0 is the header and row 1 holds
                    // the class numbers; rows 2 to 25 hold four shift sections, 26 and 27 are
                    // spacers, 28 to 35 form the brake block, 36 and 37 are spacers and 38 to 40
                    // form the slip block. Column 0 holds the row labels and columns 1 to 8 hold
                    // classes 0 to 7.
                    HtmlTabField[,] tabValues = new HtmlTabField[41, 9];
                    // The grid is replaced according to the pair of extension flags. The resulting
                    // sizes are 41 x 9 with neither extension, 41 x 16 with extension 2 alone, 43
                    // x 16 with extension 1 alone and 43 x 30 with both.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // iRowOffset is still 0 at this point, so this allocates 41 x 16, and
                        // classes 8 to 14 take columns 9 to 15.
                        tabValues = new HtmlTabField[41 + iRowOffset, 16];
                        if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                        {
                            // Both extensions: the offsets are set before the grid is reallocated
                            // so that the size below and every later index use them.
                            iRowOffset = 2;
                            iColOffset = 7;
                            // Both extensions give a width of 16 + 2 * 7 = 30 columns. Column 0
                            // holds the labels, 1 to 8 hold class 0 by speed class, 9 to 15 hold
                            // classes 1 to 7, 16 to 23 hold class 8 by speed class and 24 to 29
                            // hold classes 9 to 14.
                            tabValues = new HtmlTabField[41 + iRowOffset, 16 + 2 * iColOffset];
                        }
                    }
                    else 
                    {
                        if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                        {
                            iRowOffset = 2;
                            iColOffset = 7;
                            // Extension 1 alone gives 43 rows and 9 + 7 = 16 columns. Class 0 is
                            // spread over columns 1 to 8 and classes 1 to 7 lie in columns 9 to
                            // 15.
                            tabValues = new HtmlTabField[41 + iRowOffset, 9 + iColOffset];
                        } 
                    }

                    //Set formats
                    tabValues[3 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    // Cells are written field by field straight into the grid, so any cell never
                    // touched keeps the grid's default value. Column 0 of each shift data row gets
                    // the vertical legend format. The title rows 9, 16 and 23 between those rows
                    // are formatted further down, and the brake and slip value rows get no
                    // column-0 format at all.
                    tabValues[4 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[5 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[6 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[7 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[8 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[10 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[11 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[12 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[13 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[14 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[15 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[17 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[18 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[19 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[20 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[21 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[22 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[24 + iRowOffset, 0].format = Constant.FormatVLegendeBright;
                    tabValues[25 + iRowOffset, 0].format = Constant.FormatVLegendeBright;


                    // Row 0 is the top header: column 0 holds the page title and column 1 the
                    // class heading. Only column 1 and columns 2 + iColOffset to 8 + iColOffset
                    // get a format here. With extension 1, columns 2 to 8 of rows 0 and 1 stay
                    // unformatted, because the merge list spans column 1 across them.
                    tabValues[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 1].format = Constant.FormatHLegendBlueBright;
                    // The alignment must be set after the format assignment on the line above,
                    // because assigning a format replaces the whole format of the cell.
                    tabValues[0, 1].format.align = Alignment.Left;
                    tabValues[0, 2 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 3 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 4 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 5 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 6 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 7 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[0, 8 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    // Column 0 of the class-number row carries no label, so it gets the empty
                    // format.
                    tabValues[1, 0].format = Constant.FormatEmptyValue;
                    tabValues[1, 1].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 2 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 3 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 4 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 5 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 6 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 7 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[1, 8 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    // Extension 2 columns lie to the right of 8 + iColOffset, so their header
                    // formats are set by a loop that runs up to the grid width instead of by fixed
                    // indices. With both extensions, i runs from 16 to 29; with extension 2 alone,
                    // it runs from 9 to 15.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        //Write and set legends of extension 2
                        for (int i = 9 + iColOffset; i < tabValues.GetLength(1); i++)
                        {
                            tabValues[0, i].format = Constant.FormatHLegendBlueBright;
                            tabValues[1, i].format = Constant.FormatHLegendBlueBright;
                            // This inner loop only runs with extension 1, where iRowOffset is 2.
                            // It formats the two extra header rows across the extension-2 columns
                            // as well. Column 0 of those rows is set to the same empty format
                            // again on every pass of i.
                            for (int row = 0; row < iRowOffset; row++)
                            {
                                tabValues[2 + row, 0].format = Constant.FormatEmptyValue;
                                tabValues[2 + row, i].format = Constant.FormatHLegendBlueBright;
                            }
                        }
                        //Correct alignment
                        if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                        {
                            // Column 16 is the first speed-class column of class 8. Rows 1 and 2
                            // there hold the class number and the speed-class title, which span
                            // eight columns, so they are left-aligned like column 1. This must
                            // follow the loop above, which assigned their formats.
                            tabValues[1, 16].format.align = Alignment.Left;
                            tabValues[2, 16].format.align = Alignment.Left;
                        }
                    }
                    // With extension 1, the extra rows 2 and 3 get header formats in columns 1 to
                    // 8 (col + 1 for col 0 to 7). These match the speed-class title and numbers
                    // that are written further down.
                    if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        for (int col = 0; col <= 7; col++)
                        {
                            for (int row = 0; row < iRowOffset; row++)
                            {
                                tabValues[2 + row, 0].format = Constant.FormatEmptyValue;
                                tabValues[2 + row, 1 + col].format = Constant.FormatHLegendBlueBright;
                            }
                        }
                        // Left alignment for the class-0 number and the speed-class title, which
                        // span columns 1 to 8. It is placed after the format assignments above so
                        // that they do not replace it.
                        tabValues[1, 1].format.align = Alignment.Left;
                        tabValues[2, 1].format.align = Alignment.Left;
                    }
                    // The section title rows (2, 9, 16 and 23 plus iRowOffset) use the brighter
                    // legend format from column 1 on, with an empty label cell in column 0. The
                    // title text later goes into column 1, and the merge list spans it over the
                    // class columns.
                    tabValues[2 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[2 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[2 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Title row of the shift-offset section; the same pattern as the row above,
                    // seven rows lower.
                    tabValues[9 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[9 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[9 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;

                    // Title row of the shift-counter section.
                    tabValues[16 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[16 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[16 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Title row of the pressure-curve section, which has only two data rows below
                    // it.
                    tabValues[23 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[23 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[23 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 26 and 27 are spacer rows. Every class column gets the empty format,
                    // and column 0 later gets an HTML line break as its only value.
                    tabValues[26 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 1].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 2 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 3 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 4 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 5 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 6 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 7 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[26 + iRowOffset, 8 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 1].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 2 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 3 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 4 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 5 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 6 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 7 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[27 + iRowOffset, 8 + iColOffset].format = Constant.FormatEmptyValue;
                    // Row 28 opens the brake block with the same look as row 0: the brake title
                    // goes in column 0 and the speed-class heading in column 1, left-aligned. The
                    // format columns here follow 2 + iColOffset, while the brake values further
                    // down use fixed columns 1 to 8.
                    tabValues[28 + iRowOffset, 0].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 1].format = Constant.FormatHLegendBlueBright;
                    // This must follow the format assignment above, for the same reason as the
                    // left alignment in row 0.
                    tabValues[28 + iRowOffset, 1].format.align = Alignment.Left;
                    tabValues[28 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[28 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    // Row 29 holds the speed-class numbers 0 to 7 of the brake block, written
                    // further down at fixed columns 1 to 8.
                    tabValues[29 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[29 + iRowOffset, 1].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    tabValues[29 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueBright;
                    // Rows 30, 32 and 34 plus the offset title the brake pressure, brake offset
                    // and brake counter rows that directly follow each of them.
                    tabValues[30 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[30 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[30 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[32 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[32 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[34 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[34 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 36 and 37 separate the brake block from the transmission-slip block
                    // and, like rows 26 and 27, carry only a line break in column 0.
                    tabValues[36 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 1].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 2 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 3 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 4 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 5 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 6 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 7 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[36 + iRowOffset, 8 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 1].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 2 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 3 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 4 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 5 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 6 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 7 + iColOffset].format = Constant.FormatEmptyValue;
                    tabValues[37 + iRowOffset, 8 + iColOffset].format = Constant.FormatEmptyValue;
                    // Row 38 titles the slip block and row 39 holds the gear labels. Both use the
                    // brighter legend format so that they stand apart from the value row 40.
                    tabValues[38 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[38 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[38 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 0].format = Constant.FormatEmptyValue;
                    tabValues[39 + iRowOffset, 1].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 2 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 3 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 4 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 5 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 6 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 7 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    tabValues[39 + iRowOffset, 8 + iColOffset].format = Constant.FormatHLegendBlueUltraBright;
                    
                    //
                    // Write values to the tab 
                    //
                    //Shift pressure adaption
                    tabValues[3 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M0);
                    // Six shift rows (1-2, 2-1, 2-3, 3-2, 3-4 and 4-3) by eight classes. Class 0
                    // goes to column 1 and class n (1 to 7) to column n + 1 + iColOffset. For
                    // example, with extension 1, class 3 lands in column 4 + 7 = 11, and without
                    // it in column 4.
                    tabValues[3 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M1);
                    tabValues[3 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M2);
                    tabValues[3 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M3);
                    tabValues[3 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M4);
                    tabValues[3 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M5);
                    tabValues[3 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M6);
                    tabValues[3 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_1_2_M7);
                    // The 2-1 row follows the same column rule, one row lower. The four rows after
                    // it repeat the pattern for 2-3, 3-2, 3-4 and 4-3.
                    tabValues[4 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M0);
                    tabValues[4 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M1);
                    tabValues[4 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M2);
                    tabValues[4 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M3);
                    tabValues[4 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M4);
                    tabValues[4 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M5);
                    tabValues[4 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M6);
                    tabValues[4 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_1_M7);
                    tabValues[5 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M0);
                    tabValues[5 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M1);
                    tabValues[5 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M2);
                    tabValues[5 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M3);
                    tabValues[5 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M4);
                    tabValues[5 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M5);
                    tabValues[5 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M6);
                    tabValues[5 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_2_3_M7);
                    tabValues[6 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M0);
                    tabValues[6 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M1);
                    tabValues[6 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M2);
                    tabValues[6 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M3);
                    tabValues[6 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M4);
                    tabValues[6 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M5);
                    tabValues[6 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M6);
                    tabValues[6 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_2_M7);
                    tabValues[7 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M0);
                    tabValues[7 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M1);
                    tabValues[7 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M2);
                    tabValues[7 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M3);
                    tabValues[7 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M4);
                    tabValues[7 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M5);
                    tabValues[7 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M6);
                    tabValues[7 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_3_4_M7);
                    tabValues[8 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M0);
                    tabValues[8 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M1);
                    tabValues[8 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M2);
                    tabValues[8 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M3);
                    tabValues[8 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M4);
                    tabValues[8 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M5);
                    tabValues[8 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M6);
                    tabValues[8 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PA_4_3_M7);
                    // Extension 1 overwrites column 1: the single class-0 value written above is
                    // replaced by speed class 0, and speed classes 1 to 7 fill columns 2 to 8.
                    // This block must follow the base block; in the reverse order, the base
                    // class-0 value would overwrite speed class 0.
                    if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        //Fill values for class 0 to 7
                        tabValues[3 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S0);
                        tabValues[3 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S1);
                        tabValues[3 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S2);
                        tabValues[3 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S3);
                        tabValues[3 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S4);
                        tabValues[3 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S5);
                        tabValues[3 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S6);
                        tabValues[3 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_1_2_M0_S7);
                        tabValues[4 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S0);
                        tabValues[4 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S1);
                        tabValues[4 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S2);
                        tabValues[4 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S3);
                        tabValues[4 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S4);
                        tabValues[4 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S5);
                        tabValues[4 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S6);
                        tabValues[4 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_1_M0_S7);
                        tabValues[5 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S0);
                        tabValues[5 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S1);
                        tabValues[5 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S2);
                        tabValues[5 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S3);
                        tabValues[5 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S4);
                        tabValues[5 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S5);
                        tabValues[5 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S6);
                        tabValues[5 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_2_3_M0_S7);
                        tabValues[6 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S0);
                        tabValues[6 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S1);
                        tabValues[6 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S2);
                        tabValues[6 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S3);
                        tabValues[6 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S4);
                        tabValues[6 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S5);
                        tabValues[6 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S6);
                        tabValues[6 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_2_M0_S7);
                        tabValues[7 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S0);
                        tabValues[7 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S1);
                        tabValues[7 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S2);
                        tabValues[7 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S3);
                        tabValues[7 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S4);
                        tabValues[7 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S5);
                        tabValues[7 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S6);
                        tabValues[7 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_3_4_M0_S7);
                        tabValues[8 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S0);
                        tabValues[8 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S1);
                        tabValues[8 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S2);
                        tabValues[8 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S3);
                        tabValues[8 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S4);
                        tabValues[8 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S5);
                        tabValues[8 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S6);
                        tabValues[8 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PA_4_3_M0_S7);
                    }
                    // Extension 2 adds classes 8 to 14. Class 8 goes to column 9 + iColOffset and
                    // classes 9 to 14 from 10 + 2 * iColOffset on, which leaves room for the eight
                    // speed-class columns of class 8 when extension 1 is present. With both
                    // extensions, class 8 lands at 16, class 9 at 24 and class 14 at 29. With
                    // extension 2 alone, classes 8 to 14 fill columns 9 to 15.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        //Add extension 2
                        tabValues[3 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8);
                        tabValues[3 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M9);
                        tabValues[3 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M10);
                        tabValues[3 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M11);
                        tabValues[3 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M12);
                        tabValues[3 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M13);
                        tabValues[3 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M14);
                        // The speed-class values of class 8 go to fixed columns 16 to 23. With
                        // extension 1 present, the first of them overwrites the class-8 value just
                        // written at 9 + 7 = 16, in the same way class 0 is replaced in column 1.
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[3 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S0);
                            tabValues[3 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S1);
                            tabValues[3 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S2);
                            tabValues[3 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S3);
                            tabValues[3 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S4);
                            tabValues[3 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S5);
                            tabValues[3 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S6);
                            tabValues[3 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_1_2_M8_S7);
                        } 

                        // 2-1 row of extension 2. For example, with extension 2 alone, class 9
                        // lands at 10 + 0 = 10 and class 14 at 15 + 0 = 15.
                        tabValues[4 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8);
                        tabValues[4 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M9);
                        tabValues[4 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M10);
                        tabValues[4 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M11);
                        tabValues[4 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M12);
                        tabValues[4 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M13);
                        tabValues[4 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[4 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S0);
                            tabValues[4 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S1);
                            tabValues[4 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S2);
                            tabValues[4 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S3);
                            tabValues[4 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S4);
                            tabValues[4 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S5);
                            tabValues[4 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S6);
                            tabValues[4 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_1_M8_S7);
                        } 
                        
                        // 2-3 row of extension 2, with the same columns and the same optional
                        // class-8 speed-class cells as the rows above.
                        tabValues[5 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8);
                        tabValues[5 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M9);
                        tabValues[5 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M10);
                        tabValues[5 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M11);
                        tabValues[5 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M12);
                        tabValues[5 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M13);
                        tabValues[5 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[5 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S0);
                            tabValues[5 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S1);
                            tabValues[5 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S2);
                            tabValues[5 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S3);
                            tabValues[5 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S4);
                            tabValues[5 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S5);
                            tabValues[5 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S6);
                            tabValues[5 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_2_3_M8_S7);
                        }
                         
                        // 3-2 row of extension 2.
                        tabValues[6 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8);
                        tabValues[6 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M9);
                        tabValues[6 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M10);
                        tabValues[6 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M11);
                        tabValues[6 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M12);
                        tabValues[6 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M13);
                        tabValues[6 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[6 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S0);
                            tabValues[6 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S1);
                            tabValues[6 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S2);
                            tabValues[6 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S3);
                            tabValues[6 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S4);
                            tabValues[6 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S5);
                            tabValues[6 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S6);
                            tabValues[6 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_2_M8_S7);
                        }

                        // 3-4 row of extension 2.
                        tabValues[7 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8);
                        tabValues[7 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M9);
                        tabValues[7 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M10);
                        tabValues[7 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M11);
                        tabValues[7 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M12);
                        tabValues[7 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M13);
                        tabValues[7 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[7 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S0);
                            tabValues[7 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S1);
                            tabValues[7 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S2);
                            tabValues[7 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S3);
                            tabValues[7 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S4);
                            tabValues[7 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S5);
                            tabValues[7 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S6);
                            tabValues[7 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_3_4_M8_S7);
                        }
                       
                        // 4-3 row of extension 2, the last of the six shift rows in this section.
                        tabValues[8 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8);
                        tabValues[8 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M9);
                        tabValues[8 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M10);
                        tabValues[8 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M11);
                        tabValues[8 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M12);
                        tabValues[8 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M13);
                        tabValues[8 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[8 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S0);
                            tabValues[8 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S1);
                            tabValues[8 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S2);
                            tabValues[8 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S3);
                            tabValues[8 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S4);
                            tabValues[8 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S5);
                            tabValues[8 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S6);
                            tabValues[8 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PA_4_3_M8_S7);
                        }
                    }
                    //Shift pressure offset
                    tabValues[10 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M0);
                    // Shift pressure offsets use the same row-by-class layout as the adaption
                    // rows, seven rows lower (10 to 15 plus iRowOffset), with the same one-decimal
                    // pressure text and status colouring.
                    tabValues[10 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M1);
                    tabValues[10 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M2);
                    tabValues[10 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M3);
                    tabValues[10 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M4);
                    tabValues[10 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M5);
                    tabValues[10 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M6);
                    tabValues[10 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_1_2_M7);
                    tabValues[11 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M0);
                    tabValues[11 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M1);
                    tabValues[11 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M2);
                    tabValues[11 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M3);
                    tabValues[11 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M4);
                    tabValues[11 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M5);
                    tabValues[11 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M6);
                    tabValues[11 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_1_M7);
                    tabValues[12 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M0);
                    tabValues[12 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M1);
                    tabValues[12 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M2);
                    tabValues[12 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M3);
                    tabValues[12 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M4);
                    tabValues[12 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M5);
                    tabValues[12 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M6);
                    tabValues[12 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_2_3_M7);
                    tabValues[13 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M0);
                    tabValues[13 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M1);
                    tabValues[13 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M2);
                    tabValues[13 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M3);
                    tabValues[13 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M4);
                    tabValues[13 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M5);
                    tabValues[13 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M6);
                    tabValues[13 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_2_M7);
                    tabValues[14 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M0);
                    tabValues[14 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M1);
                    tabValues[14 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M2);
                    tabValues[14 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M3);
                    tabValues[14 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M4);
                    tabValues[14 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M5);
                    tabValues[14 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M6);
                    tabValues[14 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_3_4_M7);
                    tabValues[15 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M0);
                    tabValues[15 + iRowOffset, 2 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M1);
                    tabValues[15 + iRowOffset, 3 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M2);
                    tabValues[15 + iRowOffset, 4 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M3);
                    tabValues[15 + iRowOffset, 5 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M4);
                    tabValues[15 + iRowOffset, 6 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M5);
                    tabValues[15 + iRowOffset, 7 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M6);
                    tabValues[15 + iRowOffset, 8 + iColOffset] = FillPressureCell(adaptionAnalysis.Shift_PR_4_3_M7);

                    // With extension 1, the class-0 offset in column 1 is replaced by its eight
                    // speed-class values, exactly as for the adaption rows.
                    if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        //Fill values for class 0 to 7
                        tabValues[10 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S0);
                        tabValues[10 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S1);
                        tabValues[10 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S2);
                        tabValues[10 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S3);
                        tabValues[10 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S4);
                        tabValues[10 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S5);
                        tabValues[10 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S6);
                        tabValues[10 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_1_2_M0_S7);
                        tabValues[11 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S0);
                        tabValues[11 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S1);
                        tabValues[11 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S2);
                        tabValues[11 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S3);
                        tabValues[11 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S4);
                        tabValues[11 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S5);
                        tabValues[11 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S6);
                        tabValues[11 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_1_M0_S7);
                        tabValues[12 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S0);
                        tabValues[12 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S1);
                        tabValues[12 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S2);
                        tabValues[12 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S3);
                        tabValues[12 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S4);
                        tabValues[12 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S5);
                        tabValues[12 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S6);
                        tabValues[12 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_2_3_M0_S7);
                        tabValues[13 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S0);
                        tabValues[13 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S1);
                        tabValues[13 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S2);
                        tabValues[13 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S3);
                        tabValues[13 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S4);
                        tabValues[13 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S5);
                        tabValues[13 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S6);
                        tabValues[13 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_2_M0_S7);
                        tabValues[14 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S0);
                        tabValues[14 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S1);
                        tabValues[14 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S2);
                        tabValues[14 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S3);
                        tabValues[14 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S4);
                        tabValues[14 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S5);
                        tabValues[14 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S6);
                        tabValues[14 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_3_4_M0_S7);
                        tabValues[15 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S0);
                        tabValues[15 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S1);
                        tabValues[15 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S2);
                        tabValues[15 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S3);
                        tabValues[15 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S4);
                        tabValues[15 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S5);
                        tabValues[15 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S6);
                        tabValues[15 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.AdaptionExtension1.Shift_PR_4_3_M0_S7);
                    }
                    // The extension-2 offset columns mirror those of the adaption rows, including
                    // the optional class-8 speed-class cells at 16 to 23.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        //Add extension 2
                        tabValues[10 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8);
                        tabValues[10 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M9);
                        tabValues[10 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M10);
                        tabValues[10 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M11);
                        tabValues[10 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M12);
                        tabValues[10 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M13);
                        tabValues[10 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[10 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S0);
                            tabValues[10 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S1);
                            tabValues[10 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S2);
                            tabValues[10 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S3);
                            tabValues[10 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S4);
                            tabValues[10 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S5);
                            tabValues[10 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S6);
                            tabValues[10 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_1_2_M8_S7);
                        } 

                        // 2-1 offset row of extension 2. Class 8 lands at 16 with both extensions
                        // and at 9 with extension 2 alone.
                        tabValues[11 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8);
                        tabValues[11 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M9);
                        tabValues[11 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M10);
                        tabValues[11 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M11);
                        tabValues[11 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M12);
                        tabValues[11 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M13);
                        tabValues[11 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[11 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S0);
                            tabValues[11 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S1);
                            tabValues[11 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S2);
                            tabValues[11 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S3);
                            tabValues[11 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S4);
                            tabValues[11 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S5);
                            tabValues[11 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S6);
                            tabValues[11 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_1_M8_S7);
                        } 
                        
                        // 2-3 offset row of extension 2.
                        tabValues[12 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8);
                        tabValues[12 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M9);
                        tabValues[12 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M10);
                        tabValues[12 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M11);
                        tabValues[12 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M12);
                        tabValues[12 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M13);
                        tabValues[12 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[12 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S0);
                            tabValues[12 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S1);
                            tabValues[12 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S2);
                            tabValues[12 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S3);
                            tabValues[12 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S4);
                            tabValues[12 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S5);
                            tabValues[12 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S6);
                            tabValues[12 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_2_3_M8_S7);
                        }

                        // 3-2 offset row of extension 2.
                        tabValues[13 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8);
                        tabValues[13 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M9);
                        tabValues[13 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M10);
                        tabValues[13 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M11);
                        tabValues[13 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M12);
                        tabValues[13 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M13);
                        tabValues[13 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[13 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S0);
                            tabValues[13 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S1);
                            tabValues[13 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S2);
                            tabValues[13 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S3);
                            tabValues[13 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S4);
                            tabValues[13 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S5);
                            tabValues[13 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S6);
                            tabValues[13 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_2_M8_S7);
                        } 

                        // 3-4 offset row of extension 2.
                        tabValues[14 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8);
                        tabValues[14 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M9);
                        tabValues[14 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M10);
                        tabValues[14 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M11);
                        tabValues[14 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M12);
                        tabValues[14 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M13);
                        tabValues[14 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[14 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S0);
                            tabValues[14 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S1);
                            tabValues[14 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S2);
                            tabValues[14 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S3);
                            tabValues[14 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S4);
                            tabValues[14 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S5);
                            tabValues[14 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S6);
                            tabValues[14 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_3_4_M8_S7);
                        }

                        // 4-3 offset row of extension 2.
                        tabValues[15 + iRowOffset, 9 + iColOffset] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8);
                        tabValues[15 + iRowOffset, 10 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M9);
                        tabValues[15 + iRowOffset, 11 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M10);
                        tabValues[15 + iRowOffset, 12 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M11);
                        tabValues[15 + iRowOffset, 13 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M12);
                        tabValues[15 + iRowOffset, 14 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M13);
                        tabValues[15 + iRowOffset, 15 + iColOffset * 2] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[15 + iRowOffset, 16] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S0);
                            tabValues[15 + iRowOffset, 17] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S1);
                            tabValues[15 + iRowOffset, 18] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S2);
                            tabValues[15 + iRowOffset, 19] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S3);
                            tabValues[15 + iRowOffset, 20] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S4);
                            tabValues[15 + iRowOffset, 21] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S5);
                            tabValues[15 + iRowOffset, 22] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S6);
                            tabValues[15 + iRowOffset, 23] = FillPressureCell(adaptionAnalysis.AdaptionExtension2.Shift_PR_4_3_M8_S7);
                        }
                    }
                    //Shift adaption count
                    tabValues[17 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M0);
                    // Counters are plain integers. FillNumeriusCell prints them without decimals
                    // and never colours them, whatever the traffic-light flag is set to. The rows
                    // lie at 17 to 22 plus iRowOffset, using the same column rule as the pressure
                    // rows.
                    tabValues[17 + iRowOffset, 2 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M1);
                    tabValues[17 + iRowOffset, 3 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M2);
                    tabValues[17 + iRowOffset, 4 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M3);
                    tabValues[17 + iRowOffset, 5 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M4);
                    tabValues[17 + iRowOffset, 6 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M5);
                    tabValues[17 + iRowOffset, 7 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M6);
                    tabValues[17 + iRowOffset, 8 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_1_2_M7);
                    tabValues[18 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M0);
                    tabValues[18 + iRowOffset, 2 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M1);
                    tabValues[18 + iRowOffset, 3 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M2);
                    tabValues[18 + iRowOffset, 4 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M3);
                    tabValues[18 + iRowOffset, 5 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M4);
                    tabValues[18 + iRowOffset, 6 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M5);
                    tabValues[18 + iRowOffset, 7 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M6);
                    tabValues[18 + iRowOffset, 8 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_1_M7);
                    tabValues[19 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M0);
                    tabValues[19 + iRowOffset, 2 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M1);
                    tabValues[19 + iRowOffset, 3 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M2);
                    tabValues[19 + iRowOffset, 4 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M3);
                    tabValues[19 + iRowOffset, 5 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M4);
                    tabValues[19 + iRowOffset, 6 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M5);
                    tabValues[19 + iRowOffset, 7 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M6);
                    tabValues[19 + iRowOffset, 8 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_2_3_M7);
                    tabValues[20 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M0);
                    tabValues[20 + iRowOffset, 2 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M1);
                    tabValues[20 + iRowOffset, 3 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M2);
                    tabValues[20 + iRowOffset, 4 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M3);
                    tabValues[20 + iRowOffset, 5 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M4);
                    tabValues[20 + iRowOffset, 6 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M5);
                    tabValues[20 + iRowOffset, 7 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M6);
                    tabValues[20 + iRowOffset, 8 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_2_M7);
                    tabValues[21 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M0);
                    tabValues[21 + iRowOffset, 2 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M1);
                    tabValues[21 + iRowOffset, 3 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M2);
                    tabValues[21 + iRowOffset, 4 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M3);
                    tabValues[21 + iRowOffset, 5 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M4);
                    tabValues[21 + iRowOffset, 6 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M5);
                    tabValues[21 + iRowOffset, 7 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M6);
                    tabValues[21 + iRowOffset, 8 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_3_4_M7);
                    tabValues[22 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M0);
                    tabValues[22 + iRowOffset, 2 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M1);
                    tabValues[22 + iRowOffset, 3 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M2);
                    tabValues[22 + iRowOffset, 4 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M3);
                    tabValues[22 + iRowOffset, 5 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M4);
                    tabValues[22 + iRowOffset, 6 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M5);
                    tabValues[22 + iRowOffset, 7 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M6);
                    tabValues[22 + iRowOffset, 8 + iColOffset] = FillNumeriusCell(adaptionAnalysis.ShiftCounter_4_3_M7);
                    // With extension 1, the class-0 counter in column 1 is replaced by the eight
                    // speed-class counters in columns 1 to 8.
                    if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        //Fill values for class 0 to 7
                        tabValues[17 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S0);
                        tabValues[17 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S1);
                        tabValues[17 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S2);
                        tabValues[17 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S3);
                        tabValues[17 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S4);
                        tabValues[17 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S5);
                        tabValues[17 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S6);
                        tabValues[17 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_1_2_M0_S7);
                        tabValues[18 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S0);
                        tabValues[18 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S1);
                        tabValues[18 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S2);
                        tabValues[18 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S3);
                        tabValues[18 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S4);
                        tabValues[18 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S5);
                        tabValues[18 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S6);
                        tabValues[18 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_1_M0_S7);
                        tabValues[19 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S0);
                        tabValues[19 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S1);
                        tabValues[19 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S2);
                        tabValues[19 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S3);
                        tabValues[19 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S4);
                        tabValues[19 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S5);
                        tabValues[19 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S6);
                        tabValues[19 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_2_3_M0_S7);
                        tabValues[20 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S0);
                        tabValues[20 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S1);
                        tabValues[20 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S2);
                        tabValues[20 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S3);
                        tabValues[20 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S4);
                        tabValues[20 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S5);
                        tabValues[20 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S6);
                        tabValues[20 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_2_M0_S7);
                        tabValues[21 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S0);
                        tabValues[21 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S1);
                        tabValues[21 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S2);
                        tabValues[21 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S3);
                        tabValues[21 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S4);
                        tabValues[21 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S5);
                        tabValues[21 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S6);
                        tabValues[21 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_3_4_M0_S7);
                        tabValues[22 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S0);
                        tabValues[22 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S1);
                        tabValues[22 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S2);
                        tabValues[22 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S3);
                        tabValues[22 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S4);
                        tabValues[22 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S5);
                        tabValues[22 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S6);
                        tabValues[22 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension1.ShiftCounter_4_3_M0_S7);
                    }
                    // Counters for classes 8 to 14 and, when available, for each speed class of
                    // class 8. They use the same columns as the pressure rows.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        //Add extension 2
                        tabValues[17 + iRowOffset, 9 + iColOffset] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8);
                        tabValues[17 + iRowOffset, 10 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M9);
                        tabValues[17 + iRowOffset, 11 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M10);
                        tabValues[17 + iRowOffset, 12 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M11);
                        tabValues[17 + iRowOffset, 13 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M12);
                        tabValues[17 + iRowOffset, 14 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M13);
                        tabValues[17 + iRowOffset, 15 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[17 + iRowOffset, 16] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S0);
                            tabValues[17 + iRowOffset, 17] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S1);
                            tabValues[17 + iRowOffset, 18] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S2);
                            tabValues[17 + iRowOffset, 19] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S3);
                            tabValues[17 + iRowOffset, 20] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S4);
                            tabValues[17 + iRowOffset, 21] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S5);
                            tabValues[17 + iRowOffset, 22] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S6);
                            tabValues[17 + iRowOffset, 23] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_1_2_M8_S7);
                        }

                        tabValues[18 + iRowOffset, 9 + iColOffset] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8);
                        tabValues[18 + iRowOffset, 10 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M9);
                        tabValues[18 + iRowOffset, 11 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M10);
                        tabValues[18 + iRowOffset, 12 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M11);
                        tabValues[18 + iRowOffset, 13 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M12);
                        tabValues[18 + iRowOffset, 14 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M13);
                        tabValues[18 + iRowOffset, 15 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[18 + iRowOffset, 16] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S0);
                            tabValues[18 + iRowOffset, 17] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S1);
                            tabValues[18 + iRowOffset, 18] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S2);
                            tabValues[18 + iRowOffset, 19] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S3);
                            tabValues[18 + iRowOffset, 20] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S4);
                            tabValues[18 + iRowOffset, 21] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S5);
                            tabValues[18 + iRowOffset, 22] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S6);
                            tabValues[18 + iRowOffset, 23] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_1_M8_S7);
                        }
                        
                        tabValues[19 + iRowOffset, 9 + iColOffset] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8);
                        tabValues[19 + iRowOffset, 10 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M9);
                        tabValues[19 + iRowOffset, 11 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M10);
                        tabValues[19 + iRowOffset, 12 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M11);
                        tabValues[19 + iRowOffset, 13 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M12);
                        tabValues[19 + iRowOffset, 14 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M13);
                        tabValues[19 + iRowOffset, 15 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[19 + iRowOffset, 16] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S0);
                            tabValues[19 + iRowOffset, 17] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S1);
                            tabValues[19 + iRowOffset, 18] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S2);
                            tabValues[19 + iRowOffset, 19] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S3);
                            tabValues[19 + iRowOffset, 20] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S4);
                            tabValues[19 + iRowOffset, 21] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S5);
                            tabValues[19 + iRowOffset, 22] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S6);
                            tabValues[19 + iRowOffset, 23] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_2_3_M8_S7);
                        } 
                        
                        tabValues[20 + iRowOffset, 9 + iColOffset] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8);
                        tabValues[20 + iRowOffset, 10 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M9);
                        tabValues[20 + iRowOffset, 11 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M10);
                        tabValues[20 + iRowOffset, 12 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M11);
                        tabValues[20 + iRowOffset, 13 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M12);
                        tabValues[20 + iRowOffset, 14 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M13);
                        tabValues[20 + iRowOffset, 15 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[20 + iRowOffset, 16] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S0);
                            tabValues[20 + iRowOffset, 17] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S1);
                            tabValues[20 + iRowOffset, 18] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S2);
                            tabValues[20 + iRowOffset, 19] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S3);
                            tabValues[20 + iRowOffset, 20] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S4);
                            tabValues[20 + iRowOffset, 21] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S5);
                            tabValues[20 + iRowOffset, 22] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S6);
                            tabValues[20 + iRowOffset, 23] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_2_M8_S7);
                        }

                        tabValues[21 + iRowOffset, 9 + iColOffset] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8);
                        tabValues[21 + iRowOffset, 10 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M9);
                        tabValues[21 + iRowOffset, 11 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M10);
                        tabValues[21 + iRowOffset, 12 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M11);
                        tabValues[21 + iRowOffset, 13 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M12);
                        tabValues[21 + iRowOffset, 14 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M13);
                        tabValues[21 + iRowOffset, 15 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[21 + iRowOffset, 16] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S0);
                            tabValues[21 + iRowOffset, 17] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S1);
                            tabValues[21 + iRowOffset, 18] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S2);
                            tabValues[21 + iRowOffset, 19] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S3);
                            tabValues[21 + iRowOffset, 20] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S4);
                            tabValues[21 + iRowOffset, 21] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S5);
                            tabValues[21 + iRowOffset, 22] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S6);
                            tabValues[21 + iRowOffset, 23] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_3_4_M8_S7);
                        }
                        
                        tabValues[22 + iRowOffset, 9 + iColOffset] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8);
                        tabValues[22 + iRowOffset, 10 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M9);
                        tabValues[22 + iRowOffset, 11 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M10);
                        tabValues[22 + iRowOffset, 12 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M11);
                        tabValues[22 + iRowOffset, 13 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M12);
                        tabValues[22 + iRowOffset, 14 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M13);
                        tabValues[22 + iRowOffset, 15 + iColOffset * 2] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M14);
                        if (adaptionAnalysis.AdaptionExtension2.IsAP0ExtensionAvailable)
                        {
                            //Add extension 2 class 0 to 7
                            tabValues[22 + iRowOffset, 16] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S0);
                            tabValues[22 + iRowOffset, 17] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S1);
                            tabValues[22 + iRowOffset, 18] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S2);
                            tabValues[22 + iRowOffset, 19] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S3);
                            tabValues[22 + iRowOffset, 20] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S4);
                            tabValues[22 + iRowOffset, 21] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S5);
                            tabValues[22 + iRowOffset, 22] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S6);
                            tabValues[22 + iRowOffset, 23] = FillNumeriusCell(adaptionAnalysis.AdaptionExtension2.ShiftCounter_4_3_M8_S7);
                        }
                    }
                    //Pressure curve
                    tabValues[24 + iRowOffset, 1] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M0);
                    // Pressure curves exist only for the 3-2 and 4-3 shifts and are printed with
                    // default double formatting, not the one-decimal pressure text. Extension 1
                    // adds no speed-class values here, so with extension 1, columns 2 to 8 of
                    // these two rows keep their default cells.
                    tabValues[24 + iRowOffset, 2 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M1);
                    tabValues[24 + iRowOffset, 3 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M2);
                    tabValues[24 + iRowOffset, 4 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M3);
                    tabValues[24 + iRowOffset, 5 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M4);
                    tabValues[24 + iRowOffset, 6 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M5);
                    tabValues[24 + iRowOffset, 7 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M6);
                    tabValues[24 + iRowOffset, 8 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_3_2_M7);
                    tabValues[25 + iRowOffset, 1] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M0);
                    tabValues[25 + iRowOffset, 2 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M1);
                    tabValues[25 + iRowOffset, 3 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M2);
                    tabValues[25 + iRowOffset, 4 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M3);
                    tabValues[25 + iRowOffset, 5 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M4);
                    tabValues[25 + iRowOffset, 6 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M5);
                    tabValues[25 + iRowOffset, 7 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M6);
                    tabValues[25 + iRowOffset, 8 + iColOffset] = FillDoubleCell(adaptionAnalysis.ShiftPressureCurve_4_3_M7);
                    // Extension 2 adds classes 8 to 14 to both curve rows, at the same columns as
                    // in the other sections, but without class-8 speed-class cells.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        //Add extension 2
                        tabValues[24 + iRowOffset, 9 + iColOffset] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M8);
                        tabValues[24 + iRowOffset, 10 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M9);
                        tabValues[24 + iRowOffset, 11 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M10);
                        tabValues[24 + iRowOffset, 12 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M11);
                        tabValues[24 + iRowOffset, 13 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M12);
                        tabValues[24 + iRowOffset, 14 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M13);
                        tabValues[24 + iRowOffset, 15 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_3_2_M14);
                        tabValues[25 + iRowOffset, 9 + iColOffset] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M8);
                        tabValues[25 + iRowOffset, 10 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M9);
                        tabValues[25 + iRowOffset, 11 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M10);
                        tabValues[25 + iRowOffset, 12 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M11);
                        tabValues[25 + iRowOffset, 13 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M12);
                        tabValues[25 + iRowOffset, 14 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M13);
                        tabValues[25 + iRowOffset, 15 + iColOffset * 2] = FillDoubleCell(adaptionAnalysis.AdaptionExtension2.ShiftPressureCurve_4_3_M14);
                    }
                    //Brake pressure 
                    tabValues[31 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Brake_PA_M0);
                    // Brake values use fixed columns 1 to 8 for speed classes 0 to 7, independent
                    // of iColOffset; only the row moves with iRowOffset. Speed class 0 goes to
                    // column 1 and speed class 7 to column 8.
                    tabValues[31 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.Brake_PA_M1);
                    tabValues[31 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.Brake_PA_M2);
                    tabValues[31 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.Brake_PA_M3);
                    tabValues[31 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.Brake_PA_M4);
                    tabValues[31 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.Brake_PA_M5);
                    tabValues[31 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.Brake_PA_M6);
                    tabValues[31 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.Brake_PA_M7);
                    //Brake pressure offset
                    tabValues[33 + iRowOffset, 1] = FillPressureCell(adaptionAnalysis.Brake_PR_M0);
                    // Brake offsets use the same fixed columns, one row below their title row.
                    tabValues[33 + iRowOffset, 2] = FillPressureCell(adaptionAnalysis.Brake_PR_M1);
                    tabValues[33 + iRowOffset, 3] = FillPressureCell(adaptionAnalysis.Brake_PR_M2);
                    tabValues[33 + iRowOffset, 4] = FillPressureCell(adaptionAnalysis.Brake_PR_M3);
                    tabValues[33 + iRowOffset, 5] = FillPressureCell(adaptionAnalysis.Brake_PR_M4);
                    tabValues[33 + iRowOffset, 6] = FillPressureCell(adaptionAnalysis.Brake_PR_M5);
                    tabValues[33 + iRowOffset, 7] = FillPressureCell(adaptionAnalysis.Brake_PR_M6);
                    tabValues[33 + iRowOffset, 8] = FillPressureCell(adaptionAnalysis.Brake_PR_M7);
                    //Brake adaption count
                    tabValues[35 + iRowOffset, 1] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M0);
                    // Brake counters are printed as plain integers in the same fixed columns.
                    tabValues[35 + iRowOffset, 2] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M1);
                    tabValues[35 + iRowOffset, 3] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M2);
                    tabValues[35 + iRowOffset, 4] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M3);
                    tabValues[35 + iRowOffset, 5] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M4);
                    tabValues[35 + iRowOffset, 6] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M5);
                    tabValues[35 + iRowOffset, 7] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M6);
                    tabValues[35 + iRowOffset, 8] = FillNumeriusCell(adaptionAnalysis.BrakeCounter_M7);
                    //Transmission
                    tabValues[40 + iRowOffset, 1] = FillDoubleCell(adaptionAnalysis.TransmissionSlip_GearRetarder);
                    // The slip row puts the retarder in column 1, gear 1 in column 2 and gears 2
                    // to 4 in columns 6 to 8. Columns 3 to 5 are filled with zero, which
                    // FillDoubleCell prints as "0", and their headers below are empty strings.
                    tabValues[40 + iRowOffset, 2] = FillDoubleCell(adaptionAnalysis.TransmissionSlip_Gear1);
                    tabValues[40 + iRowOffset, 3] = FillDoubleCell(0);
                    tabValues[40 + iRowOffset, 4] = FillDoubleCell(0);
                    tabValues[40 + iRowOffset, 5] = FillDoubleCell(0);
                    tabValues[40 + iRowOffset, 6] = FillDoubleCell(adaptionAnalysis.TransmissionSlip_Gear2);
                    tabValues[40 + iRowOffset, 7] = FillDoubleCell(adaptionAnalysis.TransmissionSlip_Gear3);
                    tabValues[40 + iRowOffset, 8] = FillDoubleCell(adaptionAnalysis.TransmissionSlip_Gear4);

                    //
                    // Write headers 
                    //
                    // Headlines 
                    tabValues[0, 0].value = rm.GetString("Adapt_Header");
                    // First classes
                    tabValues[0, 1].value = rm.GetString("Adapt_MotorMomKlassen");
                    // Header texts are written after all formats and values, and only the value
                    // field is set, so the formats assigned earlier stay in place. The class
                    // numbers follow the value column rule: "0" goes in column 1 and n in column n
                    // + 1 + iColOffset. With extension 1, "1" therefore sits at column 9.
                    tabValues[1, 1].value = "0";
                    tabValues[1, 2 + iColOffset].value = "1";
                    tabValues[1, 3 + iColOffset].value = "2";
                    tabValues[1, 4 + iColOffset].value = "3";
                    tabValues[1, 5 + iColOffset].value = "4";
                    tabValues[1, 6 + iColOffset].value = "5";
                    tabValues[1, 7 + iColOffset].value = "6";
                    tabValues[1, 8 + iColOffset].value = "7";
                    // Numbers 8 to 14 go where the extension-2 values went. With both extensions,
                    // "8" sits at column 16 above the class-8 speed classes and "9" at column 24.
                    if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        //Second classes
                        tabValues[1, 9 + iColOffset].value = "8";
                        tabValues[1, 10 + iColOffset * 2].value = "9";
                        tabValues[1, 11 + iColOffset * 2].value = "10";
                        tabValues[1, 12 + iColOffset * 2].value = "11";
                        tabValues[1, 13 + iColOffset * 2].value = "12";
                        tabValues[1, 14 + iColOffset * 2].value = "13";
                        tabValues[1, 15 + iColOffset * 2].value = "14";
                    }
                    // Side legends
                    tabValues[2 + iRowOffset, 1].value = rm.GetString("Adapt_ShiftPA");
                    // Section titles sit in column 1 of their title row and the shift labels in
                    // column 0 of each data row. The same six label keys repeat in each of the
                    // three six-row sections.
                    tabValues[3 + iRowOffset, 0].value = rm.GetString("Shift1-2");
                    tabValues[4 + iRowOffset, 0].value = rm.GetString("Shift2-1");
                    tabValues[5 + iRowOffset, 0].value = rm.GetString("Shift2-3");
                    tabValues[6 + iRowOffset, 0].value = rm.GetString("Shift3-2");
                    tabValues[7 + iRowOffset, 0].value = rm.GetString("Shift3-4");
                    tabValues[8 + iRowOffset, 0].value = rm.GetString("Shift4-3");
                    tabValues[9 + iRowOffset, 1].value = rm.GetString("Adapt_ShiftPR");
                    tabValues[10 + iRowOffset, 0].value = rm.GetString("Shift1-2");
                    tabValues[11 + iRowOffset, 0].value = rm.GetString("Shift2-1");
                    tabValues[12 + iRowOffset, 0].value = rm.GetString("Shift2-3");
                    tabValues[13 + iRowOffset, 0].value = rm.GetString("Shift3-2");
                    tabValues[14 + iRowOffset, 0].value = rm.GetString("Shift3-4");
                    tabValues[15 + iRowOffset, 0].value = rm.GetString("Shift4-3");
                    tabValues[16 + iRowOffset, 1].value = rm.GetString("Adapt_ShiftAdaptCount");
                    tabValues[17 + iRowOffset, 0].value = rm.GetString("Shift1-2");
                    tabValues[18 + iRowOffset, 0].value = rm.GetString("Shift2-1");
                    tabValues[19 + iRowOffset, 0].value = rm.GetString("Shift2-3");
                    tabValues[20 + iRowOffset, 0].value = rm.GetString("Shift3-2");
                    tabValues[21 + iRowOffset, 0].value = rm.GetString("Shift3-4");
                    tabValues[22 + iRowOffset, 0].value = rm.GetString("Shift4-3");
                    tabValues[23 + iRowOffset, 1].value = rm.GetString("Adapt_PressureCurve");
                    tabValues[24 + iRowOffset, 0].value = rm.GetString("Shift3-2");
                    tabValues[25 + iRowOffset, 0].value = rm.GetString("Shift4-3");
                    // The spacer rows carry only an HTML line break in column 0, so they render as
                    // empty lines between the blocks.
                    tabValues[26 + iRowOffset, 0].value = "<BR>";
                    tabValues[27 + iRowOffset, 0].value = "<BR>";
                    // Brake block headings: the title goes in column 0 of row 28 and the
                    // speed-class heading in column 1, followed by the numbers 0 to 7 in row 29.
                    tabValues[28 + iRowOffset, 0].value = rm.GetString("Adapt_Brake");
                    tabValues[28 + iRowOffset, 1].value = rm.GetString("Adapt_SpeedClass");
                    // These are fixed columns, matching the fixed brake value columns rather than
                    // the class columns above.
                    tabValues[29 + iRowOffset, 1].value = "0";
                    tabValues[29 + iRowOffset, 2].value = "1";
                    tabValues[29 + iRowOffset, 3].value = "2";
                    tabValues[29 + iRowOffset, 4].value = "3";
                    tabValues[29 + iRowOffset, 5].value = "4";
                    tabValues[29 + iRowOffset, 6].value = "5";
                    tabValues[29 + iRowOffset, 7].value = "6";
                    tabValues[29 + iRowOffset, 8].value = "7";
                    tabValues[30 + iRowOffset, 1].value = rm.GetString("Adapt_BrakePA");
                    tabValues[32 + iRowOffset, 1].value = rm.GetString("Adapt_BrakePR");
                    tabValues[34 + iRowOffset, 1].value = rm.GetString("Adapt_CountAdapt");
                    tabValues[36 + iRowOffset, 0].value = "<BR>";
                    tabValues[37 + iRowOffset, 0].value = "<BR>";
                    // Slip block: the title goes in row 38, followed by the gear names in row 39,
                    // which line up with the value columns of row 40.
                    tabValues[38 + iRowOffset, 1].value = rm.GetString("Adapt_TransSlip");
                    tabValues[39 + iRowOffset, 1].value = rm.GetString("Retarder");
                    tabValues[39 + iRowOffset, 2].value = rm.GetString("Gear1");
                    // The empty labels match the three zero-filled value cells of row 40.
                    tabValues[39 + iRowOffset, 3].value = "";
                    tabValues[39 + iRowOffset, 4].value = "";
                    tabValues[39 + iRowOffset, 5].value = "";
                    tabValues[39 + iRowOffset, 6].value = rm.GetString("Gear2");
                    tabValues[39 + iRowOffset, 7].value = rm.GetString("Gear3");
                    tabValues[39 + iRowOffset, 8].value = rm.GetString("Gear4");
                    if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        //Write legends for extension 1
                        tabValues[2, 1].value = rm.GetString("Adapt_SpeedClass");
                        // With extension 1, rows 2 and 3 (which never move) carry the speed-class
                        // title and the numbers 0 to 7 over columns 1 to 8, below the class-0
                        // number in row 1.
                        tabValues[3, 1].value = "0";
                        tabValues[3, 2].value = "1";
                        tabValues[3, 3].value = "2";
                        tabValues[3, 4].value = "3";
                        tabValues[3, 5].value = "4";
                        tabValues[3, 6].value = "5";
                        tabValues[3, 7].value = "6";
                        tabValues[3, 8].value = "7";

                        if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                        {
                            //Write legends for extension 2
                            tabValues[2, 16].value = rm.GetString("Adapt_SpeedClass");
                            // With both extensions, the same speed-class title and numbers repeat
                            // over columns 16 to 23, below the class-8 number.
                            tabValues[3, 16].value = "0";
                            tabValues[3, 17].value = "1";
                            tabValues[3, 18].value = "2";
                            tabValues[3, 19].value = "3";
                            tabValues[3, 20].value = "4";
                            tabValues[3, 21].value = "5";
                            tabValues[3, 22].value = "6";
                            tabValues[3, 23].value = "7";
                        }
                    }

                    //
                    // Design the tab
                    //
                    //Page size of report
                    int iTabWidth = 100;       //[%]
                    // These are the default table settings without extensions. The branches below
                    // shrink the column width and spacing for the wider grids.
                    int iColWidth = 20;         //[%]
                    int iCellPadding = 1;        //[px]
                    int iCellSpacing = 10;       //[px]
                    int lRowHeight = 8;         //[px]
                    bool bShowBorder = true;

                    // Both extensions: the grid has 30 columns, so each column gets a much smaller
                    // share, spacing drops and the row height rises.
                    if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable 
                        && adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // The table width stays the same in every branch; only column width,
                        // spacing and row height change.
                        iTabWidth = 100;       //[%]
                        iColWidth = 8;         //[%]
                        iCellSpacing = 3;        //[px]
                        lRowHeight = 29;       //[px]
                    }
                    else if (adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable 
                        && !adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable)
                    {
                        // Extension 1 alone and extension 2 alone both produce a 16-column grid,
                        // and they get identical settings.
                        iTabWidth = 100;       //[%]
                        iColWidth = 8;         //[%]
                        iCellSpacing = 5;        //[px]
                        lRowHeight = 15;       //[px]
                    }
                    else if (adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable
                        && !adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable)
                    {
                        iTabWidth = 100;       //[%]
                        iColWidth = 8;         //[%]
                        iCellSpacing = 5;        //[px]
                        lRowHeight = 15;       //[px]
                    }

                    // The merge list is computed from the same offsets and flags, so the header
                    // cells span exactly the class columns that exist in this grid.
                    List<HTMLTabRowMerger> Merger = CreateDIWAAdaptionTabMerging(iRowOffset, iColOffset
                        , adaptionAnalysis.AdaptionExtension1.IsExtensionAvailable, adaptionAnalysis.AdaptionExtension2.IsExtensionAvailable);

                    // Renders the grid into the content field. The border flag is passed in two
                    // argument positions.
                    strHTMLCodeContent = HTMLWriter.Table(tabValues, 0, 0, iTabWidth, bShowBorder, Merger, iColWidth, iCellPadding, iCellSpacing, lRowHeight, bShowBorder).ToString();
                }
                else
                {
                    // When the data is not valid, the content becomes an info message with the
                    // info image instead of a table.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_NoData"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception e)
            {
                // The exception is logged first, so the cause is kept even though the page only
                // shows a generic message.
                this.objLogger.Log(e);
                // The error message with the attention image replaces any partly built content, so
                // the callers always find some markup in the content field.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Adapt_Error"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        /// <summary>
        /// Builds the list of row merges for the table. Each entry names a row, one or more start
        /// columns and the number of columns to span. Section headers span all class columns, and
        /// brake and slip headers span eight. With extension 1, the class-0 number row and the
        /// speed-class title row span eight columns from column 1, plus eight from column 16 when
        /// extension 2 is also present. RowOffest must equal the row offset used to fill the grid.
        /// </summary>
        private List<HTMLTabRowMerger> CreateDIWAAdaptionTabMerging(int RowOffest, int ColOffset
            , bool Extension1Available, bool Extension2Available)
        {
            // Entries are appended in a fixed order, and the extension-2 step below looks them up
            // by row number rather than by position.
            List<HTMLTabRowMerger> returnValue = new List<HTMLTabRowMerger>();
            // Here iColOffset is the total number of class columns beyond the base eight, not the
            // per-extension shift passed in. Both extensions with ColOffset 7 give 7 * 2 + 7 = 21,
            // so headers span 8 + 21 = 29 columns (1 to 29). Either extension alone gives 7 and a
            // span of 15 (1 to 15). With neither, ColOffset is 0 from the builder, which gives a
            // span of 8.
            int iColOffset = ColOffset;
            if ((Extension2Available) && (Extension1Available))
            {
                //one extension extends only by 7 colums
                iColOffset = ColOffset * 2 + 7;
            }
            else if ((Extension2Available) && (!Extension1Available))
            {
                //one extension extends only by 7 colums
                iColOffset = 7;
            }
            else if ((!Extension2Available) && (Extension1Available))
            {
                //one extension extends only by 7 colums
                iColOffset = ColOffset;
            }

            //Fill first header
            HTMLTabRowMerger oHeader = new HTMLTabRowMerger();
            // Row 0: the page title stays alone in column 0, and the class heading in column 1
            // spans every class column.
            HTMLTabRowMergerColSpanner oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 0;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8 + iColOffset;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 2
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            // Rows 2, 9, 16 and 23 plus the row offset are the four shift section titles, and each
            // spans the full class width, like row 0.
            oHeader.Row = 2 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8 + iColOffset;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 3
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 9 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8 + iColOffset;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 4
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 16 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8 + iColOffset;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);
            
            //Fill header 5
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 23 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8 + iColOffset;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);
            
            //Fill header 6
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            // Rows 28, 30, 32, 34 and 38 plus the row offset belong to the brake and slip blocks,
            // which have only eight value columns. Their spans therefore stay at 8 whatever the
            // extensions.
            oHeader.Row = 28 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 7
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 30 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 8
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 32 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 9
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 34 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            //Fill header 10
            oHeader = new HTMLTabRowMerger();
            oHeaderCol = new HTMLTabRowMergerColSpanner();
            oHeader.Row = 38 + RowOffest;
            oHeaderCol.ColumnNumber = 1;
            oHeaderCol.Spanning = 8;
            oHeader.SpanningInfo.Add(oHeaderCol);
            returnValue.Add(oHeader);

            // Extension 1: row 1 holds the class-0 number and row 2 the speed-class title, both
            // stretched over the eight speed-class columns 1 to 8. The row numbers are used
            // unshifted, because the builder writes these cells to rows 1 and 2.
            if (Extension1Available)
            {
                oHeader = new HTMLTabRowMerger();
                oHeaderCol = new HTMLTabRowMergerColSpanner();
                oHeader.Row = 1;
                oHeaderCol.ColumnNumber = 1;
                oHeaderCol.Spanning = 8;
                oHeader.SpanningInfo.Add(oHeaderCol);
                returnValue.Add(oHeader);

                oHeader = new HTMLTabRowMerger();
                oHeaderCol = new HTMLTabRowMergerColSpanner();
                oHeader.Row = 2;
                oHeaderCol.ColumnNumber = 1;
                oHeaderCol.Spanning = 8;
                oHeader.SpanningInfo.Add(oHeaderCol);
                returnValue.Add(oHeader);

                if (Extension2Available)
                {
                    // The loop only adds spanners to the entries for rows 1 and 2 and does not add
                    // or remove list items, so changing them during foreach does not disturb the
                    // enumeration. Each of those rows then spans columns 1 to 8 and 16 to 23,
                    // which covers class 0 and class 8 with their speed classes.
                    foreach (HTMLTabRowMerger merger in returnValue)
                    {
                        if (merger.Row == 1)
                        {
                            oHeaderCol = new HTMLTabRowMergerColSpanner();
                            oHeaderCol.ColumnNumber = 16;
                            oHeaderCol.Spanning = 8;
                            merger.SpanningInfo.Add(oHeaderCol);
                        }
                        if (merger.Row == 2)
                        {
                            oHeaderCol = new HTMLTabRowMergerColSpanner();
                            oHeaderCol.ColumnNumber = 16;
                            oHeaderCol.Spanning = 8;
                            merger.SpanningInfo.Add(oHeaderCol);
                        }
                    }
                }
            }
            // With neither extension the list holds ten entries, and with extension 1 it holds
            // twelve.
            return returnValue;
        }

        /// <summary>
        /// Builds one pressure cell. With traffic lights enabled, an Invalid status gives the red
        /// format, Unknown gives the yellow one and any other status gives the normal value format.
        /// Without traffic lights, every cell uses the normal format. In both cases the number
        /// itself is formatted by FormatPressureValue.
        /// </summary>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue value)
        {
            HtmlTabField htmlValue = new HtmlTabField();
            // The flag comes from the field set by the public methods, so this helper depends on
            // that call order.
            if (bShowTrafficLights)
            {
                if (value.Status == DIWAAdaptionStatus.Invalid)
                    htmlValue.format = Constant.FormatHLegendRedLeft;
                else if (value.Status == DIWAAdaptionStatus.Unknown)
                    htmlValue.format = Constant.FormatHLegendYellow;
                else
                    htmlValue.format = Constant.FormatValueBright;
            }    
            else
                htmlValue.format = Constant.FormatValueBright;
            
            htmlValue.value = FormatPressureValue(value.Value); 
            return htmlValue;
        }

        private HtmlTabField FillNumeriusCell(int value)
        {
            // Integer counters become cells in the normal value format, printed by int.ToString.
            // For example, 1234 shows as 1234, with no group separator.
            return new HtmlTabField() { format = Constant.FormatValueBright, value = value.ToString() };
        }

        private HtmlTabField FillDoubleCell(double value)
        {
            // Doubles use the default ToString, so they show as many digits as needed rather than
            // one decimal. For example, 0 becomes "0", and the decimal separator follows the
            // current culture.
            return new HtmlTabField() { format = Constant.FormatValueBright, value = value.ToString() };
        }

        private string FormatPressureValue(double value)
        {
            // Exactly zero becomes "0". Any other value gets one decimal in the current culture;
            // with a dot separator, 12.46 shows as 12.5 and 0.04 as 0.0. A tiny non-zero value can
            // therefore look like zero while still keeping its one-decimal form.
            if (value != 0.0d)
                return value.ToString("F1");
            else
                return "0";
        }

        #endregion
    }
}
