/*
 * Renders the adaption-data comparison of the service report as one HTML string. It shows readout
 * A, readout B and a delta readout side by side. The method first requires valid adaption data in
 * all three readouts. It then fills a 41-by-9 grid of HtmlTabField cells in three passes: formats
 * for header, title, legend and spacer cells; data cells from the FillPressureCell,
 * FillNumeriusCell and FillCoubleCell helpers; and caption texts, mostly looked up through rm. The
 * grid and the merge layout from CreateDIWAAdaptionTabMerging go to HTMLWriter.Table. Invalid data
 * yields an info notice, and any exception is logged through objLogger and yields an attention
 * notice.
 */
using System;
using System.Drawing.Printing;
using System.Resources;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.ReportingFramework.Pages;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta 
{
    public partial class ReportPageServiceReport : ReportPage 
    {
        /// <summary>
        /// Builds the adaption-data page that compares readout A, readout B and their difference.
        /// It returns a 41-row by 9-column HTML table, or a notice when the data is missing or
        /// unusable.
        /// </summary>
        private string GetHTMLCodeAdaptionDataTabDelta(DIWAServiceReportData VehicleA, DIWAServiceReportData VehicleB, DIWAServiceReportData VehicleDelta)
        {
            // Any exception inside the block, including a failed cast of AdaptionData, is logged
            // and turned into the "SR_NA" attention notice. The method therefore never throws to
            // the page builder.
            try
            {
                // All three readouts must report valid adaption data. If any one of them does not,
                // the page shows only the "Adapt_NoData" info notice instead of a partial table.
                if (((DIWAAdaptionAnalysis)VehicleA.AdaptionData).DataIsValid && ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).DataIsValid && ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).DataIsValid)
                {
                    // 0x29 = 41 rows are used as follows. Rows 0-1 are the upper header. Rows 2-25
                    // are the shift blocks. Rows 26-27 are spacers. Rows 28-29 are the brake
                    // header. Rows 30-35 are the brake blocks. Rows 36-37 are spacers. Rows 38-40
                    // are transmission slip.
                    HtmlTabField[,] caption = new HtmlTabField[0x29, 9];
                    // Legend cells of the shift-pressure rows 3-8 and 10-15 share the vertical
                    // legend style.
                    caption[3, 0].format = Constant.FormatVLegendeBright;
                    // Row 4 is the 2-1 shift. Rows 3-8 follow the shift order 1-2, 2-1, 2-3, 3-2,
                    // 3-4, 4-3, set by the legend keys assigned near the end. Every data row
                    // filled for these rows must follow that order.
                    caption[4, 0].format = Constant.FormatVLegendeBright;
                    // Row 5 is the 2-3 shift legend cell. Only column 0 of a data row gets a
                    // format here, because the data columns 1-8 are replaced whole by the Fill
                    // calls later.
                    caption[5, 0].format = Constant.FormatVLegendeBright;
                    // Row 6 is the 3-2 shift. The same shift appears again in the pressure-curve
                    // block at row 24.
                    caption[6, 0].format = Constant.FormatVLegendeBright;
                    caption[7, 0].format = Constant.FormatVLegendeBright;
                    // Row 8 is the last shift PA row. Row 9 is missing from this run because it is
                    // the shift PR title row, which is styled with the other title rows further
                    // down.
                    caption[8, 0].format = Constant.FormatVLegendeBright;
                    // Row 10 starts the PR legend run. It sits exactly seven rows below the PA run
                    // (3 to 10 and 8 to 15), which is six data rows plus one title row.
                    caption[10, 0].format = Constant.FormatVLegendeBright;
                    caption[11, 0].format = Constant.FormatVLegendeBright;
                    caption[12, 0].format = Constant.FormatVLegendeBright;
                    caption[13, 0].format = Constant.FormatVLegendeBright;
                    caption[14, 0].format = Constant.FormatVLegendeBright;
                    // Row 15 ends the PR legend run. Row 16 is the counter title and is styled
                    // with the title rows.
                    caption[15, 0].format = Constant.FormatVLegendeBright;
                    // Legend cells of the counter rows 17-22 and the pressure-curve rows 24-25
                    // share the same style.
                    caption[17, 0].format = Constant.FormatVLegendeBright;
                    // Rows 17 and 18 are the first two counter legends. The counter block also
                    // sits seven rows below the PR block (10 to 17 and 15 to 22).
                    caption[18, 0].format = Constant.FormatVLegendeBright;
                    caption[19, 0].format = Constant.FormatVLegendeBright;
                    caption[20, 0].format = Constant.FormatVLegendeBright;
                    caption[21, 0].format = Constant.FormatVLegendeBright;
                    // Row 22 is the last counter row. Row 23 is skipped here because it is the
                    // pressure-curve title.
                    caption[22, 0].format = Constant.FormatVLegendeBright;
                    // The pressure-curve block gets only two legend cells, rows 24 and 25, because
                    // it carries just the 3-2 and 4-3 shifts.
                    caption[24, 0].format = Constant.FormatVLegendeBright;
                    // No more legend formats follow. Column 0 of the brake data rows 31, 33 and 35
                    // and of the slip row 40 receives neither a format nor a value in this method.
                    caption[25, 0].format = Constant.FormatVLegendeBright;
                    // Row 0 is the main header line. Column 0 gets the section title and column 1
                    // gets the class-axis caption.
                    caption[0, 0].format = Constant.FormatHLegendBlueBright;
                    // Column 1 of row 0 gets the class-axis caption at the end. Columns 2-8 of row
                    // 0 get only a format, and their value field is never written in this method.
                    caption[0, 1].format = Constant.FormatHLegendBlueBright;
                    // The alignment is set after the format has been copied in. Setting it earlier
                    // would be overwritten by the assignment on the line above.
                    caption[0, 1].format.align = Alignment.Center;
                    // Columns 2-8 of the header row share one style. Only column 1 is re-aligned,
                    // so a caption placed in any other header column keeps the alignment of
                    // FormatHLegendBlueBright.
                    caption[0, 2].format = Constant.FormatHLegendBlueBright;
                    caption[0, 3].format = Constant.FormatHLegendBlueBright;
                    caption[0, 4].format = Constant.FormatHLegendBlueBright;
                    caption[0, 5].format = Constant.FormatHLegendBlueBright;
                    caption[0, 6].format = Constant.FormatHLegendBlueBright;
                    caption[0, 7].format = Constant.FormatHLegendBlueBright;
                    // Column 8 is the last column. The second array dimension is 9, so any index
                    // of 9 or more throws IndexOutOfRangeException, which the catch turns into the
                    // SR_NA notice.
                    caption[0, 8].format = Constant.FormatHLegendBlueBright;
                    // Row 1 lists the class numbers 0-7 above the data columns. Its legend cell is
                    // left empty.
                    caption[1, 0].format = Constant.FormatEmptyValue;
                    // Columns 1-8 map one-to-one to the fields M0-M7: column c carries class c-1.
                    // For example, column 5 is labelled "4" and holds the M4 values in every shift
                    // data row below.
                    caption[1, 1].format = Constant.FormatHLegendBlueBright;
                    caption[1, 2].format = Constant.FormatHLegendBlueBright;
                    caption[1, 3].format = Constant.FormatHLegendBlueBright;
                    caption[1, 4].format = Constant.FormatHLegendBlueBright;
                    caption[1, 5].format = Constant.FormatHLegendBlueBright;
                    caption[1, 6].format = Constant.FormatHLegendBlueBright;
                    caption[1, 7].format = Constant.FormatHLegendBlueBright;
                    // This is the last header cell of the upper table part. The brake part repeats
                    // this two-row header pattern at rows 28-29.
                    caption[1, 8].format = Constant.FormatHLegendBlueBright;
                    // Rows 2, 9, 16 and 23 are the block titles for shift PA, shift PR, adaption
                    // counters and pressure curves. They use the brighter title style, and their
                    // legend cell is empty.
                    caption[2, 0].format = Constant.FormatEmptyValue;
                    // Row 2 is the shift PA title. Its text goes into column 1 later, while
                    // columns 2-8 only share the title style.
                    caption[2, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[2, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[2, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[2, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[2, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[2, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[2, 7].format = Constant.FormatHLegendBlueUltraBright;
                    // This ends row 2. Rows 3-8 below it hold the PA values filled later.
                    caption[2, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Row 9 is the shift PR title, between the PA rows 3-8 and the PR rows 10-15.
                    // As in every title row, column 0 gets the empty-value format.
                    caption[9, 0].format = Constant.FormatEmptyValue;
                    caption[9, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[9, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // 0x10 is row 16, the adaption-counter title. It lies between the PR rows
                    // ending at 15 and the counter rows starting at 17 (0x11).
                    caption[0x10, 0].format = Constant.FormatEmptyValue;
                    caption[0x10, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x10, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // 0x17 is row 23, the pressure-curve title, directly above rows 24 (0x18) and
                    // 25 (0x19).
                    caption[0x17, 0].format = Constant.FormatEmptyValue;
                    caption[0x17, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x17, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 26 and 27 are blank spacer rows between the shift part and the brake
                    // part. Their only content is a line break in column 0.
                    caption[0x1a, 0].format = Constant.FormatEmptyValue;
                    // 0x1a is row 26. Both spacer rows get the empty-value format in all nine
                    // columns, not only in column 0, which later holds the line break.
                    caption[0x1a, 1].format = Constant.FormatEmptyValue;
                    caption[0x1a, 2].format = Constant.FormatEmptyValue;
                    caption[0x1a, 3].format = Constant.FormatEmptyValue;
                    caption[0x1a, 4].format = Constant.FormatEmptyValue;
                    caption[0x1a, 5].format = Constant.FormatEmptyValue;
                    caption[0x1a, 6].format = Constant.FormatEmptyValue;
                    caption[0x1a, 7].format = Constant.FormatEmptyValue;
                    caption[0x1a, 8].format = Constant.FormatEmptyValue;
                    // 0x1b is row 27, the second spacer row. The same two-row gap is repeated at
                    // rows 36-37 before the slip part.
                    caption[0x1b, 0].format = Constant.FormatEmptyValue;
                    caption[0x1b, 1].format = Constant.FormatEmptyValue;
                    caption[0x1b, 2].format = Constant.FormatEmptyValue;
                    caption[0x1b, 3].format = Constant.FormatEmptyValue;
                    caption[0x1b, 4].format = Constant.FormatEmptyValue;
                    caption[0x1b, 5].format = Constant.FormatEmptyValue;
                    caption[0x1b, 6].format = Constant.FormatEmptyValue;
                    caption[0x1b, 7].format = Constant.FormatEmptyValue;
                    caption[0x1b, 8].format = Constant.FormatEmptyValue;
                    // Row 28 starts the brake part with its own header. Its layout mirrors row 0,
                    // including centring of the axis caption in column 1.
                    caption[0x1c, 0].format = Constant.FormatHLegendBlueBright;
                    // 0x1c is row 28. Column 0 later gets the brake section title and column 1 the
                    // speed-class caption.
                    caption[0x1c, 1].format = Constant.FormatHLegendBlueBright;
                    // The same rule as for row 0 applies: the alignment must come after the format
                    // assignment.
                    caption[0x1c, 1].format.align = Alignment.Center;
                    // Columns 2-8 of the brake header mirror row 0: they get a style and never a
                    // value.
                    caption[0x1c, 2].format = Constant.FormatHLegendBlueBright;
                    caption[0x1c, 3].format = Constant.FormatHLegendBlueBright;
                    caption[0x1c, 4].format = Constant.FormatHLegendBlueBright;
                    caption[0x1c, 5].format = Constant.FormatHLegendBlueBright;
                    caption[0x1c, 6].format = Constant.FormatHLegendBlueBright;
                    caption[0x1c, 7].format = Constant.FormatHLegendBlueBright;
                    caption[0x1c, 8].format = Constant.FormatHLegendBlueBright;
                    // Row 29 repeats the class numbers 0-7 for the brake part. Here they label
                    // speed classes rather than torque classes.
                    caption[0x1d, 0].format = Constant.FormatEmptyValue;
                    // 0x1d is row 29. As in row 1, column c is labelled class c-1 and holds the
                    // M(c-1) brake fields; for example, column 1 holds Brake_PA_M0.
                    caption[0x1d, 1].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 2].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 3].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 4].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 5].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 6].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 7].format = Constant.FormatHLegendBlueBright;
                    caption[0x1d, 8].format = Constant.FormatHLegendBlueBright;
                    // Rows 30, 32 and 34 are the titles of the brake PA, brake PR and brake
                    // counter blocks. Each of these blocks has one data row directly below its
                    // title.
                    caption[30, 0].format = Constant.FormatEmptyValue;
                    // Row 30 is the brake PA title. Its data row is 31 (0x1f).
                    caption[30, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[30, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // 0x20 is row 32, the brake PR title above data row 33 (0x21).
                    caption[0x20, 0].format = Constant.FormatEmptyValue;
                    caption[0x20, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x20, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // 0x22 is row 34, the brake counter title above data row 35 (0x23).
                    caption[0x22, 0].format = Constant.FormatEmptyValue;
                    caption[0x22, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x22, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Rows 36 and 37 are the second pair of spacer rows, before the transmission
                    // slip part.
                    caption[0x24, 0].format = Constant.FormatEmptyValue;
                    // 0x24 is row 36, the first of two spacer rows before the slip part. Like rows
                    // 26-27, all nine columns get the empty-value format.
                    caption[0x24, 1].format = Constant.FormatEmptyValue;
                    caption[0x24, 2].format = Constant.FormatEmptyValue;
                    caption[0x24, 3].format = Constant.FormatEmptyValue;
                    caption[0x24, 4].format = Constant.FormatEmptyValue;
                    caption[0x24, 5].format = Constant.FormatEmptyValue;
                    caption[0x24, 6].format = Constant.FormatEmptyValue;
                    caption[0x24, 7].format = Constant.FormatEmptyValue;
                    caption[0x24, 8].format = Constant.FormatEmptyValue;
                    // 0x25 is row 37, the second spacer row. Its column 0 later receives a line
                    // break like row 36.
                    caption[0x25, 0].format = Constant.FormatEmptyValue;
                    caption[0x25, 1].format = Constant.FormatEmptyValue;
                    caption[0x25, 2].format = Constant.FormatEmptyValue;
                    caption[0x25, 3].format = Constant.FormatEmptyValue;
                    caption[0x25, 4].format = Constant.FormatEmptyValue;
                    caption[0x25, 5].format = Constant.FormatEmptyValue;
                    caption[0x25, 6].format = Constant.FormatEmptyValue;
                    caption[0x25, 7].format = Constant.FormatEmptyValue;
                    caption[0x25, 8].format = Constant.FormatEmptyValue;
                    // Row 38 is the slip title. Row 39 carries the gear labels that sit above the
                    // slip values in row 40.
                    caption[0x26, 0].format = Constant.FormatEmptyValue;
                    // 0x26 is row 38, the slip title. Its text goes into column 1, like every
                    // other title row.
                    caption[0x26, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x26, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // 0x27 is row 39, the gear-label row. Unlike the class-number rows 1 and 29,
                    // it uses the brighter title style in columns 1-8, including the padding
                    // columns 3-5 that later get empty text.
                    caption[0x27, 0].format = Constant.FormatEmptyValue;
                    caption[0x27, 1].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 2].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 3].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 4].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 5].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 6].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 7].format = Constant.FormatHLegendBlueUltraBright;
                    caption[0x27, 8].format = Constant.FormatHLegendBlueUltraBright;
                    // Each FillPressureCell result replaces the whole cell, value and format
                    // together. Data cells therefore need no format assigned beforehand, and any
                    // format set earlier would be lost.
                    caption[3, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M0);
                    // Column c receives the field with suffix M(c-1), so column 2 gets
                    // Shift_PA_1_2_M1. Each call passes the same-named field from A, B and the
                    // delta readout. The delta values are read as stored, not computed here. Every
                    // argument casts AdaptionData again, and a failed cast jumps to the catch. The
                    // only table return is at the end, so a partially filled table is never
                    // returned.
                    caption[3, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M1);
                    caption[3, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M2);
                    caption[3, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M3);
                    caption[3, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M4);
                    caption[3, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M5);
                    caption[3, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M6);
                    // Column 8 takes M7, the last of the eight classes.
                    caption[3, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_1_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_1_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_1_2_M7);
                    // Row 4 repeats the column pattern of row 3 with the Shift_PA_2_1 fields. It
                    // matches the Shift2-1 legend written into caption[4, 0] later.
                    caption[4, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M0);
                    caption[4, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M1);
                    caption[4, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M2);
                    caption[4, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M3);
                    caption[4, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M4);
                    caption[4, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M5);
                    caption[4, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M6);
                    caption[4, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_1_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_1_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_1_M7);
                    // Row 5 holds the 2-3 shift, matched by the Shift2-3 legend.
                    caption[5, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M0);
                    caption[5, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M1);
                    caption[5, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M2);
                    caption[5, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M3);
                    caption[5, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M4);
                    caption[5, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M5);
                    caption[5, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M6);
                    caption[5, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_2_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_2_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_2_3_M7);
                    // Row 6 holds the 3-2 shift. Its class layout is the same one reused in the
                    // pressure-curve row 24.
                    caption[6, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M0);
                    caption[6, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M1);
                    caption[6, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M2);
                    caption[6, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M3);
                    caption[6, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M4);
                    caption[6, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M5);
                    caption[6, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M6);
                    caption[6, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_2_M7);
                    // Row 7 holds the 3-4 shift, with class M0 in column 1 through M7 in column 8.
                    caption[7, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M0);
                    caption[7, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M1);
                    caption[7, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M2);
                    caption[7, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M3);
                    caption[7, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M4);
                    caption[7, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M5);
                    caption[7, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M6);
                    caption[7, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_3_4_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_3_4_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_3_4_M7);
                    // Row 8 holds the 4-3 shift and is the last PA data row. Row 9 is the PR
                    // title, so no data is written there.
                    caption[8, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M0);
                    caption[8, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M1);
                    caption[8, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M2);
                    caption[8, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M3);
                    caption[8, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M4);
                    caption[8, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M5);
                    caption[8, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M6);
                    caption[8, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PA_4_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PA_4_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PA_4_3_M7);
                    // Rows 10-15 hold shift PR values in the same shift order as rows 3-8.
                    caption[10, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M0);
                    // Row 10 column 2 holds Shift_PR_1_2_M1. It mirrors row 3 column 2 of the PA
                    // block seven rows up, so A, B and delta can be compared between PA and PR for
                    // the same shift and class.
                    caption[10, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M1);
                    caption[10, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M2);
                    caption[10, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M3);
                    caption[10, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M4);
                    caption[10, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M5);
                    caption[10, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M6);
                    caption[10, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_1_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_1_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_1_2_M7);
                    // Row 11 holds the PR values of the 2-1 shift.
                    caption[11, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M0);
                    caption[11, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M1);
                    caption[11, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M2);
                    caption[11, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M3);
                    caption[11, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M4);
                    caption[11, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M5);
                    caption[11, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M6);
                    caption[11, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_1_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_1_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_1_M7);
                    // Row 12 holds the PR values of the 2-3 shift.
                    caption[12, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M0);
                    caption[12, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M1);
                    caption[12, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M2);
                    caption[12, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M3);
                    caption[12, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M4);
                    caption[12, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M5);
                    caption[12, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M6);
                    caption[12, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_2_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_2_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_2_3_M7);
                    // Row 13 holds the PR values of the 3-2 shift.
                    caption[13, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M0);
                    caption[13, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M1);
                    caption[13, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M2);
                    caption[13, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M3);
                    caption[13, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M4);
                    caption[13, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M5);
                    caption[13, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M6);
                    caption[13, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_2_M7);
                    // Row 14 holds the PR values of the 3-4 shift.
                    caption[14, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M0);
                    caption[14, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M1);
                    caption[14, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M2);
                    caption[14, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M3);
                    caption[14, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M4);
                    caption[14, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M5);
                    caption[14, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M6);
                    caption[14, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_3_4_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_3_4_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_3_4_M7);
                    // 0x0f is row 15, the 4-3 PR row, written in hex while rows 10-14 above are
                    // decimal. Row 16 (0x10) after it is the counter title and gets no data.
                    caption[0x0f, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M0);
                    caption[0x0f, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M1);
                    caption[0x0f, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M2);
                    caption[0x0f, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M3);
                    caption[0x0f, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M4);
                    caption[0x0f, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M5);
                    caption[0x0f, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M6);
                    caption[0x0f, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Shift_PR_4_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Shift_PR_4_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Shift_PR_4_3_M7);
                    // Rows 17-22 hold the shift adaption counters. They go through
                    // FillNumeriusCell rather than the pressure formatter.
                    caption[0x11, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M0);
                    // 0x11 is row 17, the 1-2 counter row. Counters use the same shift order and
                    // the same column-to-class mapping as the two pressure blocks, but a different
                    // cell helper.
                    caption[0x11, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M1);
                    caption[0x11, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M2);
                    caption[0x11, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M3);
                    caption[0x11, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M4);
                    caption[0x11, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M5);
                    caption[0x11, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M6);
                    caption[0x11, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_1_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_1_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_1_2_M7);
                    // 0x12 is row 18, the 2-1 counter row.
                    caption[0x12, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M0);
                    caption[0x12, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M1);
                    caption[0x12, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M2);
                    caption[0x12, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M3);
                    caption[0x12, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M4);
                    caption[0x12, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M5);
                    caption[0x12, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M6);
                    caption[0x12, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_1_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_1_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_1_M7);
                    // 0x13 is row 19, the 2-3 counter row.
                    caption[0x13, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M0);
                    caption[0x13, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M1);
                    caption[0x13, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M2);
                    caption[0x13, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M3);
                    caption[0x13, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M4);
                    caption[0x13, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M5);
                    caption[0x13, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M6);
                    caption[0x13, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_2_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_2_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_2_3_M7);
                    // Row 20 is written in decimal while its neighbours use hex. 20 equals 0x14,
                    // so this is the 3-2 counter row between 0x13 (19) and 0x15 (21).
                    caption[20, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M0);
                    caption[20, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M1);
                    caption[20, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M2);
                    caption[20, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M3);
                    caption[20, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M4);
                    caption[20, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M5);
                    caption[20, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M6);
                    caption[20, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_2_M7);
                    // 0x15 is row 21, the 3-4 counter row.
                    caption[0x15, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M0);
                    caption[0x15, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M1);
                    caption[0x15, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M2);
                    caption[0x15, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M3);
                    caption[0x15, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M4);
                    caption[0x15, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M5);
                    caption[0x15, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M6);
                    caption[0x15, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_3_4_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_3_4_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_3_4_M7);
                    // 0x16 is row 22, the 4-3 counter row and the last counter row. Row 23 (0x17)
                    // is the pressure-curve title.
                    caption[0x16, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M0);
                    caption[0x16, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M1);
                    caption[0x16, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M2);
                    caption[0x16, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M3);
                    caption[0x16, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M4);
                    caption[0x16, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M5);
                    caption[0x16, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M6);
                    caption[0x16, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftCounter_4_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftCounter_4_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftCounter_4_3_M7);
                    // Rows 24-25 hold pressure curves for only the 3-2 and 4-3 shifts. They go
                    // through FillCoubleCell.
                    caption[0x18, 1] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M0);
                    // 0x18 is row 24, the 3-2 pressure-curve row. FillCoubleCell is also the
                    // helper used for the slip values in row 40.
                    caption[0x18, 2] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M1);
                    caption[0x18, 3] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M2);
                    caption[0x18, 4] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M3);
                    caption[0x18, 5] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M4);
                    caption[0x18, 6] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M5);
                    caption[0x18, 7] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M6);
                    caption[0x18, 8] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_3_2_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_3_2_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_3_2_M7);
                    // 0x19 is row 25, the 4-3 pressure-curve row. No data follows until the brake
                    // rows, because rows 26-27 are spacers and rows 28-30 are headers and a title.
                    caption[0x19, 1] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M0);
                    caption[0x19, 2] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M1);
                    caption[0x19, 3] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M2);
                    caption[0x19, 4] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M3);
                    caption[0x19, 5] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M4);
                    caption[0x19, 6] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M5);
                    caption[0x19, 7] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M6);
                    caption[0x19, 8] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).ShiftPressureCurve_4_3_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).ShiftPressureCurve_4_3_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).ShiftPressureCurve_4_3_M7);
                    // Row 31 holds brake PA per speed class, row 33 holds brake PR, and row 35
                    // holds the brake counters.
                    caption[0x1f, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M0);
                    // 0x1f is row 31. Brake field names carry no shift part, and only the class
                    // suffix changes with the column; for example, column 3 gets Brake_PA_M2.
                    caption[0x1f, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M1);
                    caption[0x1f, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M2);
                    caption[0x1f, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M3);
                    caption[0x1f, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M4);
                    caption[0x1f, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M5);
                    caption[0x1f, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M6);
                    caption[0x1f, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PA_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PA_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PA_M7);
                    // 0x21 is row 33, brake PR, directly under its title in row 32.
                    caption[0x21, 1] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M0);
                    caption[0x21, 2] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M1);
                    caption[0x21, 3] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M2);
                    caption[0x21, 4] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M3);
                    caption[0x21, 5] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M4);
                    caption[0x21, 6] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M5);
                    caption[0x21, 7] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M6);
                    caption[0x21, 8] = FillPressureCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).Brake_PR_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).Brake_PR_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).Brake_PR_M7);
                    // 0x23 is row 35, the brake counters. Like the shift counters they go through
                    // FillNumeriusCell, while brake PA and PR use FillPressureCell.
                    caption[0x23, 1] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M0, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M0, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M0);
                    caption[0x23, 2] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M1);
                    caption[0x23, 3] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M2);
                    caption[0x23, 4] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M3);
                    caption[0x23, 5] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M4);
                    caption[0x23, 6] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M5, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M5, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M5);
                    caption[0x23, 7] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M6, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M6, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M6);
                    caption[0x23, 8] = FillNumeriusCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).BrakeCounter_M7, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).BrakeCounter_M7, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).BrakeCounter_M7);
                    // Row 40 holds the slip values. The retarder value goes in column 1 and gear 1
                    // in column 2.
                    caption[40, 1] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).TransmissionSlip_GearRetarder, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).TransmissionSlip_GearRetarder, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).TransmissionSlip_GearRetarder);
                    // Column 2 holds gear 1, so the retarder and gear 1 values sit in columns 1-2,
                    // directly under the Retarder and Gear1 labels of row 39.
                    caption[40, 2] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).TransmissionSlip_Gear1, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).TransmissionSlip_Gear1, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).TransmissionSlip_Gear1);
                    // Columns 3-5 of row 40 get a non-breaking space and a value format. This
                    // keeps the cells rendered, so the gear 2-4 values stay under columns 6-8
                    // where row 39 puts their labels.
                    caption[40, 3].value = "&nbsp;";
                    // These padding cells take the value style rather than FormatEmptyValue, which
                    // the spacer rows use. Value and format are separate fields, so the order of
                    // these two assignments does not matter. Only whole-cell assignments such as
                    // the Fill calls replace both fields.
                    caption[40, 3].format = Constant.FormatValueBright;
                    caption[40, 4].value = "&nbsp;";
                    caption[40, 4].format = Constant.FormatValueBright;
                    caption[40, 5].value = "&nbsp;";
                    // Column 5 is the last padding cell. Gear values resume at column 6.
                    caption[40, 5].format = Constant.FormatValueBright;
                    // Gears 2-4 go to columns 6-8, matching the labels in row 39 and skipping the
                    // padding columns.
                    caption[40, 6] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).TransmissionSlip_Gear2, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).TransmissionSlip_Gear2, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).TransmissionSlip_Gear2);
                    // Column 7 holds gear 3, under the Gear3 label at caption[0x27, 7].
                    caption[40, 7] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).TransmissionSlip_Gear3, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).TransmissionSlip_Gear3, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).TransmissionSlip_Gear3);
                    // Column 8 holds gear 4. This makes five slip values in all: retarder and
                    // gears 1-4 in columns 1, 2, 6, 7 and 8.
                    caption[40, 8] = FillCoubleCell(((DIWAAdaptionAnalysis)VehicleA.AdaptionData).TransmissionSlip_Gear4, ((DIWAAdaptionAnalysis)VehicleB.AdaptionData).TransmissionSlip_Gear4, ((DIWAAdaptionAnalysis)VehicleDelta.AdaptionData).TransmissionSlip_Gear4);
                    // Captions are written after all formats and data. Only the value field is
                    // touched here, so the formats set above stay in place.
                    caption[0, 0].value = rm.GetString("Adapt_Header");
                    // The title and axis caption are fetched through rm on each call. Columns 2-8
                    // of row 0 keep their format and get no text.
                    caption[0, 1].value = rm.GetString("Adapt_MotorMomKlassen");
                    // The class numbers are literal text and are not localised. They must stay
                    // aligned with the M0-M7 columns.
                    caption[1, 1].value = "0";
                    // Column 2 is labelled "1", matching the M1 fields placed in column 2 of every
                    // shift data row. Each label is the column index minus one.
                    caption[1, 2].value = "1";
                    caption[1, 3].value = "2";
                    caption[1, 4].value = "3";
                    caption[1, 5].value = "4";
                    caption[1, 6].value = "5";
                    caption[1, 7].value = "6";
                    // Column 8 is labelled "7", the highest class. Adding a class would need a
                    // tenth column, a larger array dimension and matching merge data.
                    caption[1, 8].value = "7";
                    // Block titles go into column 1, not column 0, because column 0 of every title
                    // row is the empty legend cell styled earlier.
                    caption[2, 1].value = rm.GetString("Adapt_ShiftPA");
                    // The legend keys Shift1-2 to Shift4-3 are reused for every shift block. Their
                    // row order must match the field order used when filling the data.
                    caption[3, 0].value = rm.GetString("Shift1-2");
                    // Row 4 gets Shift2-1, matching the Shift_PA_2_1 fields placed in that row.
                    caption[4, 0].value = rm.GetString("Shift2-1");
                    caption[5, 0].value = rm.GetString("Shift2-3");
                    caption[6, 0].value = rm.GetString("Shift3-2");
                    caption[7, 0].value = rm.GetString("Shift3-4");
                    // Row 8 gets Shift4-3, the last PA legend.
                    caption[8, 0].value = rm.GetString("Shift4-3");
                    // The PR title sits in column 1 of row 9, following the rule for title rows.
                    caption[9, 1].value = rm.GetString("Adapt_ShiftPR");
                    // The PR legends reuse the same six keys in the same order as rows 3-8,
                    // shifted down by seven rows.
                    caption[10, 0].value = rm.GetString("Shift1-2");
                    caption[11, 0].value = rm.GetString("Shift2-1");
                    caption[12, 0].value = rm.GetString("Shift2-3");
                    caption[13, 0].value = rm.GetString("Shift3-2");
                    caption[14, 0].value = rm.GetString("Shift3-4");
                    caption[15, 0].value = rm.GetString("Shift4-3");
                    // 0x10 is row 16, the counter title, placed in column 1.
                    caption[0x10, 1].value = rm.GetString("Adapt_ShiftAdaptCount");
                    // The counter legends start at 0x11 (row 17), again in the order 1-2, 2-1,
                    // 2-3, 3-2, 3-4, 4-3.
                    caption[0x11, 0].value = rm.GetString("Shift1-2");
                    caption[0x12, 0].value = rm.GetString("Shift2-1");
                    caption[0x13, 0].value = rm.GetString("Shift2-3");
                    // Row 20 again appears in decimal. It is the 3-2 counter legend between 0x13
                    // (19) and 0x15 (21).
                    caption[20, 0].value = rm.GetString("Shift3-2");
                    caption[0x15, 0].value = rm.GetString("Shift3-4");
                    caption[0x16, 0].value = rm.GetString("Shift4-3");
                    // 0x17 is row 23, the pressure-curve title.
                    caption[0x17, 1].value = rm.GetString("Adapt_PressureCurve");
                    // Only the 3-2 and 4-3 legends are set for rows 24-25, matching the two
                    // ShiftPressureCurve field sets read into those rows.
                    caption[0x18, 0].value = rm.GetString("Shift3-2");
                    caption[0x19, 0].value = rm.GetString("Shift4-3");
                    // A line break as the only content gives the spacer rows their height.
                    caption[0x1a, 0].value = "<BR>";
                    // Only column 0 of each spacer row gets text. The other eight columns of rows
                    // 26 and 27 have only the empty-value format.
                    caption[0x1b, 0].value = "<BR>";
                    // 0x1c is row 28, so the brake title and speed-class caption mirror the header
                    // texts of row 0.
                    caption[0x1c, 0].value = rm.GetString("Adapt_Brake");
                    caption[0x1c, 1].value = rm.GetString("Adapt_SpeedClass");
                    // Row 29 uses the same literal class numbers as row 1. Column 1, labelled "0",
                    // holds the M0 brake values below.
                    caption[0x1d, 1].value = "0";
                    caption[0x1d, 2].value = "1";
                    caption[0x1d, 3].value = "2";
                    caption[0x1d, 4].value = "3";
                    caption[0x1d, 5].value = "4";
                    caption[0x1d, 6].value = "5";
                    caption[0x1d, 7].value = "6";
                    // Column 8 of row 29 is labelled "7", matching Brake_PA_M7, Brake_PR_M7 and
                    // BrakeCounter_M7.
                    caption[0x1d, 8].value = "7";
                    // The brake titles go into column 1 of rows 30, 32 and 34, each directly above
                    // its data row 31, 33 or 35.
                    caption[30, 1].value = rm.GetString("Adapt_BrakePA");
                    caption[0x20, 1].value = rm.GetString("Adapt_BrakePR");
                    caption[0x22, 1].value = rm.GetString("Adapt_CountAdapt");
                    // 0x24 and 0x25 are rows 36 and 37, the second spacer pair, each with a line
                    // break in column 0 only.
                    caption[0x24, 0].value = "<BR>";
                    caption[0x25, 0].value = "<BR>";
                    // 0x26 is row 38. The slip title is placed in column 1 like the other block
                    // titles.
                    caption[0x26, 1].value = rm.GetString("Adapt_TransSlip");
                    // Each slip label sits one row above its value: caption[0x27, 1] (row 39)
                    // labels caption[40, 1].
                    caption[0x27, 1].value = rm.GetString("Retarder");
                    // Gear1 in column 2 sits over the gear 1 slip value in caption[40, 2].
                    caption[0x27, 2].value = rm.GetString("Gear1");
                    // Empty labels over the padding columns 3-5 keep the gear 2-4 labels over
                    // their values.
                    caption[0x27, 3].value = "";
                    // Unlike the spacer rows, these padding cells get an empty string, not a line
                    // break.
                    caption[0x27, 4].value = "";
                    caption[0x27, 5].value = "";
                    // Gear2 is placed in column 6, over caption[40, 6], not in column 3. This
                    // keeps it aligned with the value after the three padding columns.
                    caption[0x27, 6].value = rm.GetString("Gear2");
                    caption[0x27, 7].value = rm.GetString("Gear3");
                    // Gear4 in column 8 closes the label row. The count of labels, five, matches
                    // the five slip values in row 40.
                    caption[0x27, 8].value = rm.GetString("Gear4");
                    // The merge layout comes from a shared helper and assumes the row positions
                    // used here. Moving a title or header row requires matching changes there.
                    HtmlTabMergeRow[] tabMerging = this.CreateDIWAAdaptionTabMerging();
                    // A line break is put in front of the table so that it starts on a new line
                    // below the preceding page content.
                    return ("<br>" + HTMLWriter.Table(caption, 0, 0, 100, true, tabMerging, 20, 1, 10, 8, true).ToString());
                }
                // This branch is reached only when at least one of the three readouts has invalid
                // adaption data.
                return HTMLWriter.CreateMessage(rm.GetString("Adapt_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
            } catch (Exception exception) {
                // The exception is logged before the generic notice is returned, because the page
                // itself shows no error details.
                objLogger.Log(exception);
                // The failure notice uses the SR_NA text and the attention image. The invalid-data
                // case uses the Adapt_NoData text and the info image, so the two outcomes can be
                // told apart on the page.
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
            }
        }
    }
}
