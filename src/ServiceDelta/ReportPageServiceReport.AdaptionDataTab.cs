/*
 * Renders the adaption data of a DIWA service report as the HTML fragment of one tab of the
 * ServiceDelta service report page. The method works in passes over one grid: a format pass gives
 * every label, title and spacer cell its style, a value pass fills the data cells through
 * FillPressureCell, FillNumeriusCell and FillCoubleCell, and a caption pass writes texts from the
 * class's resource manager rm. CreateDIWAAdaptionTabMerging then supplies the cell joins, and
 * HTMLWriter.Table turns grid and merges into markup. Failures are written to the class's
 * objLogger, and the user gets a notice instead of the grid.
 */
using dotnetCHARTING;

using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public partial class ReportPageServiceReport : ReportPage 
    {
        /// <summary>
        /// Builds the adaption tab as one 41 x 9 grid: column 0 holds the row labels, and columns 1
        /// to 8 hold classes 0 to 7. When the adaption data are not flagged valid, the tab shows an
        /// info notice instead of the grid. Any exception thrown while the grid is built is logged,
        /// and the tab then shows a "not available" notice, so callers always get an HTML string.
        /// </summary>
        private string GetHTMLCodeAdaptionDataTab(DIWAServiceReportData dataObject, System.ComponentModel.BackgroundWorker worker)
        {
            // Every cast of AdaptionData to DIWAAdaptionAnalysis sits inside this try. If the
            // object is of another type, the InvalidCastException is caught below and the tab
            // shows the "not available" notice. If AdaptionData is null, the same happens through
            // a NullReferenceException.
            try
            {
                // Only the validity flag decides between the grid and the no-data notice. None of
                // the individual values read below is checked here.
                if (((DIWAAdaptionAnalysis)dataObject.AdaptionData).DataIsValid)
                {
                    // Rows are laid out as follows. Rows 0 to 25 cover gear shifting: row 0 is the
                    // header, row 1 the class numbers, then PA (3-8), PR (10-15), counters (17-22)
                    // and pressure curve (24-25), each under its own title row (2, 9, 16, 23).
                    // Rows 26-27 are spacers. Rows 28 to 35 cover braking: row 28 is the header,
                    // row 29 the class numbers, then PA (31), PR (33) and counter (35), each under
                    // a title row (30, 32, 34). Rows 36-37 are spacers. Row 38 is the slip title,
                    // row 39 the gear labels and row 40 the slip values. The grid has 41 rows x 9
                    // columns; adding a class column or a data row means changing these dimensions
                    // and every index below.
                    HtmlTabField[,] table = new HtmlTabField[41, 9];
                    // Cells are written directly into array elements without being created first,
                    // so HtmlTabField must be a value type. Value cells later replace the whole
                    // element, while label cells only get a format and a value.
                    table[3, 0].format = Constant.FormatVLegendeBright;
                    // The label format continues down the PA rows 4 to 8. Row 9 is skipped on
                    // purpose: it is the PR title row, and its column 0 gets FormatEmptyValue
                    // further down.
                    table[4, 0].format = Constant.FormatVLegendeBright;
                    table[5, 0].format = Constant.FormatVLegendeBright;
                    table[6, 0].format = Constant.FormatVLegendeBright;
                    table[7, 0].format = Constant.FormatVLegendeBright;
                    table[8, 0].format = Constant.FormatVLegendeBright;
                    // Rows 10 to 15 are the PR data rows. Their labels get the same style as the
                    // PA labels so both blocks line up in column 0.
                    table[10, 0].format = Constant.FormatVLegendeBright;
                    table[11, 0].format = Constant.FormatVLegendeBright;
                    table[12, 0].format = Constant.FormatVLegendeBright;
                    table[13, 0].format = Constant.FormatVLegendeBright;
                    table[14, 0].format = Constant.FormatVLegendeBright;
                    table[15, 0].format = Constant.FormatVLegendeBright;
                    // Rows 17 to 22 carry the counter labels. Row 16 is skipped because it is the
                    // counter title row.
                    table[17, 0].format = Constant.FormatVLegendeBright;
                    table[18, 0].format = Constant.FormatVLegendeBright;
                    table[19, 0].format = Constant.FormatVLegendeBright;
                    table[20, 0].format = Constant.FormatVLegendeBright;
                    table[21, 0].format = Constant.FormatVLegendeBright;
                    table[22, 0].format = Constant.FormatVLegendeBright;
                    // The pressure curve block has only two label rows, 24 and 25. A third curve
                    // row would need a format line here, and the spacer rows 26 and 27 and
                    // everything below would move down by one.
                    table[24, 0].format = Constant.FormatVLegendeBright;
                    table[25, 0].format = Constant.FormatVLegendeBright;
                    // From here on, title rows get a blue format across all nine columns, and the
                    // first column of each title row is left blank.
                    table[0, 0].format = Constant.FormatHLegendBlueBright;
                    // Columns 2 to 8 of row 0 get no value later on. They are styled anyway, so
                    // the header colour runs across the full width of the grid.
                    table[0, 1].format = Constant.FormatHLegendBlueBright;
                    // Only the cell holding the torque class caption is centred. It is set after
                    // the format assignment because that assignment would replace the alignment.
                    table[0, 1].format.align = Alignment.center;
                    // The rest of the header row gets the same blue format. Only column 0
                    // (Adapt_Header) and column 1 (the torque class caption) receive text.
                    table[0, 2].format = Constant.FormatHLegendBlueBright;
                    table[0, 3].format = Constant.FormatHLegendBlueBright;
                    table[0, 4].format = Constant.FormatHLegendBlueBright;
                    table[0, 5].format = Constant.FormatHLegendBlueBright;
                    table[0, 6].format = Constant.FormatHLegendBlueBright;
                    table[0, 7].format = Constant.FormatHLegendBlueBright;
                    table[0, 8].format = Constant.FormatHLegendBlueBright;
                    // Column 0 of the class-number and section-title rows stays blank, so labels
                    // appear only on data rows.
                    table[1, 0].format = Constant.FormatEmptyValue;
                    // The class-number cells in row 1 use the same Bright variant as the header
                    // row. The section-title rows below use the UltraBright variant instead.
                    table[1, 1].format = Constant.FormatHLegendBlueBright;
                    table[1, 2].format = Constant.FormatHLegendBlueBright;
                    table[1, 3].format = Constant.FormatHLegendBlueBright;
                    table[1, 4].format = Constant.FormatHLegendBlueBright;
                    table[1, 5].format = Constant.FormatHLegendBlueBright;
                    table[1, 6].format = Constant.FormatHLegendBlueBright;
                    table[1, 7].format = Constant.FormatHLegendBlueBright;
                    table[1, 8].format = Constant.FormatHLegendBlueBright;
                    // Row 2 is the PA title row. Only column 1 receives the title text; columns 2
                    // to 8 are styled so the title shows as one coloured band over the value
                    // columns.
                    table[2, 0].format = Constant.FormatEmptyValue;
                    table[2, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[2, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Row 9 is the PR title row and repeats the pattern of row 2. It sits directly
                    // between the last PA row (8) and the first PR row (10).
                    table[9, 0].format = Constant.FormatEmptyValue;
                    table[9, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[9, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Row 16 is the counter title row. It separates the PR rows 10 to 15 from the
                    // counter rows 17 to 22.
                    table[16, 0].format = Constant.FormatEmptyValue;
                    table[16, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[16, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Row 23 is the pressure curve title row, placed directly above the two curve
                    // rows 24 and 25.
                    table[23, 0].format = Constant.FormatEmptyValue;
                    table[23, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[23, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 26 and 27 are blank spacer rows in every column. They separate the
                    // shift block from the brake block.
                    table[26, 0].format = Constant.FormatEmptyValue;
                    // The value columns of spacer row 26 are styled as empty. Only column 0 gets
                    // content, a line break written in the caption pass.
                    table[26, 1].format = Constant.FormatEmptyValue;
                    table[26, 2].format = Constant.FormatEmptyValue;
                    table[26, 3].format = Constant.FormatEmptyValue;
                    table[26, 4].format = Constant.FormatEmptyValue;
                    table[26, 5].format = Constant.FormatEmptyValue;
                    table[26, 6].format = Constant.FormatEmptyValue;
                    table[26, 7].format = Constant.FormatEmptyValue;
                    table[26, 8].format = Constant.FormatEmptyValue;
                    // Row 27 is the second spacer row. Its cells get the same empty format as row
                    // 26.
                    table[27, 0].format = Constant.FormatEmptyValue;
                    table[27, 1].format = Constant.FormatEmptyValue;
                    table[27, 2].format = Constant.FormatEmptyValue;
                    table[27, 3].format = Constant.FormatEmptyValue;
                    table[27, 4].format = Constant.FormatEmptyValue;
                    table[27, 5].format = Constant.FormatEmptyValue;
                    table[27, 6].format = Constant.FormatEmptyValue;
                    table[27, 7].format = Constant.FormatEmptyValue;
                    table[27, 8].format = Constant.FormatEmptyValue;
                    // The brake block repeats the header pattern of the shift block at rows 28 and
                    // 29. This time the columns are speed classes rather than torque classes.
                    table[28, 0].format = Constant.FormatHLegendBlueBright;
                    // Column 1 of the brake header gets the same blue format as the rest of row 28
                    // before its alignment is changed.
                    table[28, 1].format = Constant.FormatHLegendBlueBright;
                    // The speed class caption is centred for the same reason as the torque class
                    // caption in row 0.
                    table[28, 1].format.align = Alignment.center;
                    // The remaining brake header cells, columns 2 to 8, carry no text. Like row 0,
                    // they are styled so the band spans all columns.
                    table[28, 2].format = Constant.FormatHLegendBlueBright;
                    table[28, 3].format = Constant.FormatHLegendBlueBright;
                    table[28, 4].format = Constant.FormatHLegendBlueBright;
                    table[28, 5].format = Constant.FormatHLegendBlueBright;
                    table[28, 6].format = Constant.FormatHLegendBlueBright;
                    table[28, 7].format = Constant.FormatHLegendBlueBright;
                    table[28, 8].format = Constant.FormatHLegendBlueBright;
                    // Row 29 holds the speed class numbers. Its column 0 is blank, in the same way
                    // as column 0 of row 1 in the shift block.
                    table[29, 0].format = Constant.FormatEmptyValue;
                    // Columns 1 to 8 of row 29 receive the literals "0" to "7" later on. They use
                    // the Bright header style, not the title style.
                    table[29, 1].format = Constant.FormatHLegendBlueBright;
                    table[29, 2].format = Constant.FormatHLegendBlueBright;
                    table[29, 3].format = Constant.FormatHLegendBlueBright;
                    table[29, 4].format = Constant.FormatHLegendBlueBright;
                    table[29, 5].format = Constant.FormatHLegendBlueBright;
                    table[29, 6].format = Constant.FormatHLegendBlueBright;
                    table[29, 7].format = Constant.FormatHLegendBlueBright;
                    table[29, 8].format = Constant.FormatHLegendBlueBright;
                    // Row 30 is the brake PA title row. Brake titles alternate with single data
                    // rows, so the brake block uses rows 30 to 35 for three values.
                    table[30, 0].format = Constant.FormatEmptyValue;
                    table[30, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[30, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Row 32 is the brake PR title row, placed between brake PA (31) and brake PR
                    // (33).
                    table[32, 0].format = Constant.FormatEmptyValue;
                    table[32, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[32, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Row 34 is the brake counter title row, placed directly above the counter
                    // values in row 35.
                    table[34, 0].format = Constant.FormatEmptyValue;
                    table[34, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[34, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 36 and 37 are the spacer rows before the transmission slip block.
                    table[36, 0].format = Constant.FormatEmptyValue;
                    // Spacer row 36 repeats the empty pattern of rows 26 and 27. It holds a line
                    // break in column 0 only.
                    table[36, 1].format = Constant.FormatEmptyValue;
                    table[36, 2].format = Constant.FormatEmptyValue;
                    table[36, 3].format = Constant.FormatEmptyValue;
                    table[36, 4].format = Constant.FormatEmptyValue;
                    table[36, 5].format = Constant.FormatEmptyValue;
                    table[36, 6].format = Constant.FormatEmptyValue;
                    table[36, 7].format = Constant.FormatEmptyValue;
                    table[36, 8].format = Constant.FormatEmptyValue;
                    // Row 37 is the second spacer row before the slip title.
                    table[37, 0].format = Constant.FormatEmptyValue;
                    table[37, 1].format = Constant.FormatEmptyValue;
                    table[37, 2].format = Constant.FormatEmptyValue;
                    table[37, 3].format = Constant.FormatEmptyValue;
                    table[37, 4].format = Constant.FormatEmptyValue;
                    table[37, 5].format = Constant.FormatEmptyValue;
                    table[37, 6].format = Constant.FormatEmptyValue;
                    table[37, 7].format = Constant.FormatEmptyValue;
                    table[37, 8].format = Constant.FormatEmptyValue;
                    // Row 38 is the slip title row. It follows the usual title pattern: column 0
                    // is blank, columns 1 to 8 are UltraBright, and the text goes into column 1.
                    table[38, 0].format = Constant.FormatEmptyValue;
                    table[38, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[38, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // The gear label row 39 is styled as a title row, not as a label column. This
                    // way the retarder and gear names appear as headings over the slip values in
                    // row 40. Columns 3 to 5 are styled too, although they only receive empty
                    // strings.
                    table[39, 0].format = Constant.FormatEmptyValue;
                    table[39, 1].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 2].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 3].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 4].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 5].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 6].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 7].format = Constant.FormatHLegendBlueUltraBright;
                    table[39, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // The shift PA values fill rows 3 to 8. The _M0 to _M7 suffix of each property
                    // maps to columns 1 to 8, so a class index n goes to column n + 1. The row
                    // order 1-2, 2-1, 2-3, 3-2, 3-4, 4-3 must match the labels written in column 0
                    // further down.
                    table[3, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M0);
                    // Worked example of the n + 1 mapping: Shift_PA_1_2_M1 is class 1 and lands in
                    // row 3, column 2, under the literal "1" written into row 1, column 2.
                    table[3, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M1);
                    table[3, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M2);
                    table[3, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M3);
                    table[3, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M4);
                    table[3, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M5);
                    table[3, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M6);
                    table[3, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_1_2_M7);
                    // Row 4 takes every _2_1_ property. This row has to stay paired with the
                    // Shift2-1 label that the caption pass writes into row 4, column 0.
                    table[4, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M0);
                    table[4, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M1);
                    table[4, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M2);
                    table[4, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M3);
                    table[4, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M4);
                    table[4, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M5);
                    table[4, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M6);
                    table[4, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_1_M7);
                    // Row 5 holds the _2_3_ values. For example, Shift_PA_2_3_M4 ends up in row 5,
                    // column 5, under the class number "4".
                    table[5, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M0);
                    table[5, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M1);
                    table[5, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M2);
                    table[5, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M3);
                    table[5, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M4);
                    table[5, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M5);
                    table[5, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M6);
                    table[5, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_2_3_M7);
                    // Row 6 takes the _3_2_ values, matching the Shift3-2 label in row 6.
                    table[6, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M0);
                    table[6, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M1);
                    table[6, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M2);
                    table[6, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M3);
                    table[6, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M4);
                    table[6, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M5);
                    table[6, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M6);
                    table[6, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_2_M7);
                    // Row 7 takes the _3_4_ values, matching the Shift3-4 label in row 7.
                    table[7, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M0);
                    table[7, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M1);
                    table[7, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M2);
                    table[7, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M3);
                    table[7, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M4);
                    table[7, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M5);
                    table[7, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M6);
                    table[7, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_3_4_M7);
                    // Row 8 is the last PA row and takes the _4_3_ values. The PR title row 9
                    // follows directly after it.
                    table[8, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M0);
                    table[8, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M1);
                    table[8, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M2);
                    table[8, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M3);
                    table[8, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M4);
                    table[8, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M5);
                    table[8, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M6);
                    table[8, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PA_4_3_M7);
                    // The shift PR values fill rows 10 to 15, in the same shift order and column
                    // mapping as the PA block.
                    table[10, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M0);
                    // Each PR row sits seven rows below the PA row of the same shift. For example,
                    // 1-2 moves from row 3 to row 10, and 2-3 from row 5 to row 12.
                    table[10, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M1);
                    table[10, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M2);
                    table[10, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M3);
                    table[10, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M4);
                    table[10, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M5);
                    table[10, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M6);
                    table[10, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_1_2_M7);
                    // Row 11 holds the _2_1_ PR values, seven rows below the PA row 4 of the same
                    // shift.
                    table[11, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M0);
                    table[11, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M1);
                    table[11, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M2);
                    table[11, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M3);
                    table[11, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M4);
                    table[11, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M5);
                    table[11, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M6);
                    table[11, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_1_M7);
                    // Row 12 holds the _2_3_ PR values. Shift_PR_2_3_M7, for instance, goes to row
                    // 12, column 8.
                    table[12, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M0);
                    table[12, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M1);
                    table[12, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M2);
                    table[12, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M3);
                    table[12, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M4);
                    table[12, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M5);
                    table[12, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M6);
                    table[12, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_2_3_M7);
                    // Row 13 takes the _3_2_ PR values, matching the Shift3-2 label in row 13.
                    table[13, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M0);
                    table[13, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M1);
                    table[13, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M2);
                    table[13, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M3);
                    table[13, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M4);
                    table[13, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M5);
                    table[13, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M6);
                    table[13, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_2_M7);
                    // Row 14 takes the _3_4_ PR values, matching the Shift3-4 label in row 14.
                    table[14, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M0);
                    table[14, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M1);
                    table[14, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M2);
                    table[14, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M3);
                    table[14, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M4);
                    table[14, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M5);
                    table[14, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M6);
                    table[14, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_3_4_M7);
                    // Row 15 is the last PR row and takes the _4_3_ values. The counter title row
                    // 16 follows directly after it.
                    table[15, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M0);
                    table[15, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M1);
                    table[15, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M2);
                    table[15, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M3);
                    table[15, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M4);
                    table[15, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M5);
                    table[15, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M6);
                    table[15, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Shift_PR_4_3_M7);
                    // The adaption counters fill rows 17 to 22. They go through FillNumeriusCell
                    // rather than the pressure cell helper.
                    table[17, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M0);
                    // Each counter row sits fourteen rows below the PA row of the same shift. For
                    // example, 1-2 moves from row 3 to row 17, and 4-3 from row 8 to row 22.
                    table[17, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M1);
                    table[17, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M2);
                    table[17, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M3);
                    table[17, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M4);
                    table[17, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M5);
                    table[17, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M6);
                    table[17, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_1_2_M7);
                    // Row 18 holds the _2_1_ counters, matching the Shift2-1 label written into
                    // row 18, column 0.
                    table[18, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M0);
                    table[18, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M1);
                    table[18, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M2);
                    table[18, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M3);
                    table[18, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M4);
                    table[18, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M5);
                    table[18, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M6);
                    table[18, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_1_M7);
                    // Row 19 holds the _2_3_ counters. ShiftCounter_2_3_M0 goes to column 1, under
                    // the class number "0".
                    table[19, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M0);
                    table[19, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M1);
                    table[19, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M2);
                    table[19, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M3);
                    table[19, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M4);
                    table[19, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M5);
                    table[19, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M6);
                    table[19, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_2_3_M7);
                    // Row 20 takes the _3_2_ counters, matching the Shift3-2 label in row 20.
                    table[20, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M0);
                    table[20, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M1);
                    table[20, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M2);
                    table[20, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M3);
                    table[20, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M4);
                    table[20, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M5);
                    table[20, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M6);
                    table[20, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_2_M7);
                    // Row 21 takes the _3_4_ counters, matching the Shift3-4 label in row 21.
                    table[21, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M0);
                    table[21, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M1);
                    table[21, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M2);
                    table[21, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M3);
                    table[21, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M4);
                    table[21, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M5);
                    table[21, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M6);
                    table[21, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_3_4_M7);
                    // Row 22 is the last counter row and takes the _4_3_ values. The pressure
                    // curve title row 23 follows directly after it.
                    table[22, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M0);
                    table[22, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M1);
                    table[22, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M2);
                    table[22, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M3);
                    table[22, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M4);
                    table[22, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M5);
                    table[22, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M6);
                    table[22, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftCounter_4_3_M7);
                    // Only the 3-2 and 4-3 shifts have pressure curve values, so this block has
                    // two rows, 24 and 25. Their labels in column 0 must stay in that order.
                    table[24, 1] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M0);
                    // The pressure curve cells are built with FillCoubleCell, the same helper as
                    // the slip values in row 40, not with FillPressureCell. A change to either
                    // helper therefore affects both of these rows.
                    table[24, 2] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M1);
                    table[24, 3] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M2);
                    table[24, 4] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M3);
                    table[24, 5] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M4);
                    table[24, 6] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M5);
                    table[24, 7] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M6);
                    table[24, 8] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_3_2_M7);
                    // Row 25 takes the _4_3_ curve values. The spacer rows 26 and 27 follow
                    // directly after it, so any extra curve row shifts the whole brake and slip
                    // layout.
                    table[25, 1] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M0);
                    table[25, 2] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M1);
                    table[25, 3] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M2);
                    table[25, 4] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M3);
                    table[25, 5] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M4);
                    table[25, 6] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M5);
                    table[25, 7] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M6);
                    table[25, 8] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).ShiftPressureCurve_4_3_M7);
                    // Brake PA goes in row 31, with speed classes 0 to 7 in columns 1 to 8.
                    table[31, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M0);
                    // The brake properties carry no shift part in their names, only the class
                    // suffix. Brake_PA_Mn goes to row 31, column n + 1, following the same mapping
                    // as the shift blocks.
                    table[31, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M1);
                    table[31, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M2);
                    table[31, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M3);
                    table[31, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M4);
                    table[31, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M5);
                    table[31, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M6);
                    table[31, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PA_M7);
                    // Brake PR goes in row 33, under its title in row 32.
                    table[33, 1] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M0);
                    // Brake PR uses FillPressureCell like brake PA. Brake_PR_M3, for example,
                    // lands in row 33, column 4, under the speed class "3".
                    table[33, 2] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M1);
                    table[33, 3] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M2);
                    table[33, 4] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M3);
                    table[33, 5] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M4);
                    table[33, 6] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M5);
                    table[33, 7] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M6);
                    table[33, 8] = FillPressureCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).Brake_PR_M7);
                    // Brake adaption counters go in row 35, under their title in row 34.
                    table[35, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M0);
                    // The brake counters go through FillNumeriusCell, matching the shift counters
                    // in rows 17 to 22.
                    table[35, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M1);
                    table[35, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M2);
                    table[35, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M3);
                    table[35, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M4);
                    table[35, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M5);
                    table[35, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M6);
                    table[35, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).BrakeCounter_M7);
                    // The slip row puts the retarder and gear 1 in columns 1 and 2, and gears 2 to
                    // 4 in columns 6 to 8. Columns 3 to 5 are padding, which keeps the last three
                    // gears under the rightmost class columns.
                    table[40, 1] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).TransmissionSlip_GearRetarder); 
                    // Worked column mapping for the slip row: the retarder goes to column 1 and
                    // gear 1 to column 2. Gears 2 to 4 go to columns 6, 7 and 8, that is, gear
                    // number plus four.
                    table[40, 2] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).TransmissionSlip_Gear1); 
                    // The padding cells get a non-breaking space and a value format, so they
                    // render as bordered value cells instead of collapsing. Their labels in row 39
                    // are left empty to match.
                    table[40, 3].value = "&nbsp;";
                    // These cells are not built by a fill helper, so both value and format must be
                    // set here. Otherwise they keep the default contents of the array element.
                    table[40, 3].format = Constant.FormatValueBright;
                    table[40, 4].value = "&nbsp;";
                    table[40, 4].format = Constant.FormatValueBright;
                    table[40, 5].value = "&nbsp;";
                    table[40, 5].format = Constant.FormatValueBright;
                    // Gear 2 goes to column 6, directly under the Gear2 label in row 39, column 6.
                    table[40, 6] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).TransmissionSlip_Gear2); 
                    table[40, 7] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).TransmissionSlip_Gear3); 
                    table[40, 8] = FillCoubleCell(((DIWAAdaptionAnalysis)dataObject.AdaptionData).TransmissionSlip_Gear4); 
                    // All captions come from the resource manager, so the text shown depends on
                    // the current resource culture. The class numbers 0 to 7 in rows 1 and 29 are
                    // literals and match the _M0 to _M7 property suffixes.
                    table[0, 0].value = rm.GetString("Adapt_Header");

                    // The torque class caption goes in row 0, column 1. Its centred format was set
                    // above.
                    table[0, 1].value = rm.GetString("Adapt_MotorMomKlassen");
                    // Class numbers are written as strings in columns 1 to 8. For example, column
                    // 4 shows "3" and holds the _M3 values.
                    table[1, 1].value = "0";
                    // The literals are written in column order, so the class number in each column
                    // is always one less than the column index.
                    table[1, 2].value = "1";
                    table[1, 3].value = "2";
                    table[1, 4].value = "3";
                    table[1, 5].value = "4";
                    table[1, 6].value = "5";
                    table[1, 7].value = "6";
                    table[1, 8].value = "7";
                    // Each section title is written into column 1 only, and column 0 of that row
                    // stays blank.
                    table[2, 1].value = rm.GetString("Adapt_ShiftPA"); 
                    // Column 0 labels repeat the same six shift keys for every shift block. Each
                    // key has to line up with the property suffix used in that row, for example
                    // "Shift2-3" with the _2_3_ values in row 5.
                    table[3, 0].value = rm.GetString("Shift1-2");
                    // GetString returns null for a key the resources do not contain, and that null
                    // then becomes the cell value. Renaming a resource key therefore blanks the
                    // label instead of failing.
                    table[4, 0].value = rm.GetString("Shift2-1");
                    table[5, 0].value = rm.GetString("Shift2-3");
                    table[6, 0].value = rm.GetString("Shift3-2");
                    table[7, 0].value = rm.GetString("Shift3-4");
                    table[8, 0].value = rm.GetString("Shift4-3");
                    table[9, 1].value = rm.GetString("Adapt_ShiftPR");
                    // The PR labels reuse the same six keys as the PA labels, in the same order,
                    // from row 10 to row 15.
                    table[10, 0].value = rm.GetString("Shift1-2");
                    table[11, 0].value = rm.GetString("Shift2-1");
                    table[12, 0].value = rm.GetString("Shift2-3");
                    table[13, 0].value = rm.GetString("Shift3-2");
                    table[14, 0].value = rm.GetString("Shift3-4");
                    table[15, 0].value = rm.GetString("Shift4-3");
                    // The counter title goes into column 1 of row 16, above the counter values
                    // built by FillNumeriusCell.
                    table[16, 1].value = rm.GetString("Adapt_ShiftAdaptCount"); 
                    // The counter labels repeat the six shift keys for rows 17 to 22, in the same
                    // order as the ShiftCounter properties.
                    table[17, 0].value = rm.GetString("Shift1-2");
                    table[18, 0].value = rm.GetString("Shift2-1");
                    table[19, 0].value = rm.GetString("Shift2-3");
                    table[20, 0].value = rm.GetString("Shift3-2");
                    table[21, 0].value = rm.GetString("Shift3-4");
                    table[22, 0].value = rm.GetString("Shift4-3");
                    table[23, 1].value = rm.GetString("Adapt_PressureCurve");
                    // Only two curve labels are written, Shift3-2 and Shift4-3. They match the
                    // _3_2_ and _4_3_ curve properties in rows 24 and 25.
                    table[24, 0].value = rm.GetString("Shift3-2");
                    table[25, 0].value = rm.GetString("Shift4-3");
                    // The spacer rows carry an HTML line break as raw markup. This markup is
                    // placed in the cell value rather than text, so the writer must emit values
                    // unescaped for the gap to appear.
                    table[26, 0].value = "<BR>";
                    // Row 27 repeats the line break of row 26, so the gap before the brake block
                    // is two rows high.
                    table[27, 0].value = "<BR>";
                    // The brake block caption sits in column 0 of row 28, the same place as
                    // Adapt_Header in row 0.
                    table[28, 0].value = rm.GetString("Adapt_Brake");
                    // The speed class caption is centred for the same reason as the torque class
                    // caption, and its format was set at row 28.
                    table[28, 1].value = rm.GetString("Adapt_SpeedClass");
                    // The speed class literals match the _M0 to _M7 suffixes of the brake
                    // properties, exactly as row 1 does for the torque classes.
                    table[29, 1].value = "0";
                    table[29, 2].value = "1";
                    table[29, 3].value = "2";
                    table[29, 4].value = "3";
                    table[29, 5].value = "4";
                    table[29, 6].value = "5";
                    table[29, 7].value = "6";
                    table[29, 8].value = "7";
                    // Each brake title goes into column 1 of its title row, one row above the
                    // values it names.
                    table[30, 1].value = rm.GetString("Adapt_BrakePA"); 
                    table[32, 1].value = rm.GetString("Adapt_BrakePR"); 
                    table[34, 1].value = rm.GetString("Adapt_CountAdapt"); 
                    // Rows 36 and 37 get the same raw line break as rows 26 and 27, which sets the
                    // gap before the slip block.
                    table[36, 0].value = "<BR>";
                    table[37, 0].value = "<BR>";
                    // The slip title is written into column 1 of row 38, the title row that heads
                    // the gear labels and slip values.
                    table[38, 1].value = rm.GetString("Adapt_TransSlip");
                    // The retarder and gear labels sit directly above the slip values in row 40.
                    // The empty strings in columns 3 to 5 line up with the padding cells.
                    table[39, 1].value = rm.GetString("Retarder");
                    table[39, 2].value = rm.GetString("Gear1");
                    // The padding columns get explicit empty strings rather than being left at
                    // their default. They line up with the non-breaking-space value cells in row
                    // 40.
                    table[39, 3].value = "";
                    table[39, 4].value = "";
                    table[39, 5].value = "";
                    // Gears 2 to 4 are labelled in columns 6 to 8, the same columns their slip
                    // values were placed in.
                    table[39, 6].value = rm.GetString("Gear2");
                    table[39, 7].value = rm.GetString("Gear3");
                    table[39, 8].value = rm.GetString("Gear4");
                    
                    // The merge rows describe how cells of this grid are joined. Moving or
                    // inserting rows above means checking these merge definitions against the new
                    // row positions.
                    HtmlTabMergeRow[] merging = CreateDIWAAdaptionTabMerging();
                    // The leading line break separates the table from whatever precedes the tab
                    // content.
                    return "<br>" + HTMLWriter.Table(
                        table, 0, 0, 100, true, merging, 20, 1, 10, 8, true).ToString();
                }
                else
                    return HTMLWriter.CreateMessage(rm.GetString("Adapt_NoData")  
                        , ReportingFramework.ResourceReportFilenames.FilenameImageInfo, HtmlStyle.center).ToString();
            }
            catch (System.Exception e)
            {
                // The exception is logged before the fallback notice is returned, so the cause
                // stays traceable even though the user sees only the generic message.
                objLogger.Log(e);
                // The attention image and the "SR_NA" text mark an error, in contrast to the info
                // image used for missing data.
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA")
                    , ReportingFramework.ResourceReportFilenames.FilenameImageAttention, HtmlStyle.center).ToString();
            }
        }
    }
}
