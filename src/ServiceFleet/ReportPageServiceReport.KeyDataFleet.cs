/*
 * Builds the HTML for the key-data section of a fleet service report: a heading, a grid of figures
 * with one column per vehicle and, when the first vehicle's classification asks for it, four fuel
 * charts followed by per-vehicle styling scripts. One method does all of it. It fills a 30-row
 * cell array in one pass per vehicle, then hands the finished array to HTMLWriter.Table under the
 * id KeyDataTable. Legend, unit and average cells are shared by all vehicles and rewritten on each
 * pass, while a vehicle's own column is written only on its pass. The layout, with or without an
 * average column, is fixed before the loop and must not change inside it. Any exception thrown
 * during the build is logged and replaced by a generic message.
 */
using System;
using System.Collections.Generic;

using VALLAREX.DiagnosticLayer;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using dotnetCHARTING.WinForms;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;


namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {


        /// <summary>
        /// Builds the key-data block for the fleet report: a localized comment heading, then one
        /// HTML table with a row per figure and a column per vehicle, and optionally the fuel
        /// charts. Columns are legend (0), unit (1), optional average (2), then one column per
        /// vehicle in list order, then a trailing spacer cell in the header row. Any exception,
        /// including a null or empty list, is logged and turned into the localized "not available"
        /// message instead of being thrown.
        /// </summary>
        private string GetHTMLCodeKeyDataFleet(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive, DIWAServiceReportData AverageData)
        {

            // The whole build sits in one try block so that a broken entry in any vehicle's data
            // yields the attention message rather than a partial table.
            try
            {




                // Holds the finished output and is only assigned after the whole table is filled,
                // so a throw part-way through never returns a half-built table.
                string SHTMLContent = "";



                #region comment
                // Built before the table so that both output assemblies below can start with it;
                // the heading text is the string found under the key SR_KeyData.
                string SComment = GetCommentHTMLString(rm.GetString("SR_KeyData"));
                #endregion

                #region key data
                // Applied only through the format of the top-left header cell inside the loop; no
                // other legend cell in the table sets a width.
                int ITabLegendWidth = 300;

                // Thirty rows, 0 to 29, and this layout must match the row indices used below:
                // header, the figure rows and the "&nbsp;" separator rows. Without the average the
                // width is 4 + N columns. For example, with 3 vehicles that is 7 columns: legend
                // 0, unit 1, vehicles 2 to 4, and the header spacer at 2 + 1 + 3 = 6.
                HtmlTabField[,] aKeyDataTable = new HtmlTabField[30, 4 + ServiceFleetDataList.Count];

                // First vehicle column. It moves from 2 to 3 when the average column is inserted
                // at index 2, and every vehicle cell below is addressed through it.
                int IOffset_VehilceTableLine = 2;

                // Gates every average-column write in the loop. It is set only in the branch that
                // also widens the array and moves the offset, so the three always agree.
                bool BShowAverage = false;


                // The average column is only added for the static report. In interactive mode the
                // per-vehicle script below addresses vehicle columns as iIdx + 2, which only lines
                // up while the offset stays 2. A null or invalid AverageData leaves the layout
                // without the average column.
                if (!MakeItInteractive && AverageData != null && AverageData.DataIsValid)
                {
                    // One extra column for the average. For example, with 3 vehicles there are 8
                    // columns: vehicles 3 to 5, and the header spacer at 3 + 1 + 3 = 7.
                    aKeyDataTable = new HtmlTabField[30, 5 + ServiceFleetDataList.Count];

                    // From here on, the vehicle at list position i is written to column 3 + i
                    // instead of 2 + i; for example, the second vehicle moves from column 3 to
                    // column 4.
                    IOffset_VehilceTableLine = 3;

                    // Once true, the loop writes column 2 in the header and in all 29 data rows,
                    // including the separator rows and the version row, so the average column is
                    // never left partly at its default.
                    BShowAverage = true;
                }


                 // Collects one style-script call per vehicle when interactive. It stays empty
                 // otherwise.
                 string  sScriptString  = "";  




                // Each pass fills that vehicle's column and rewrites the shared legend, unit and
                // average cells. Those shared cells end up holding what the last pass wrote. With
                // an empty list the loop does not run, and the access to element 0 further down
                // throws into the catch block.
                for (int iIdx = 0; iIdx < ServiceFleetDataList.Count; iIdx++)
                {
                    #region Header

                    // The header legend and unit cells are re-set on every pass. This is harmless
                    // because the values are identical each time.
                    aKeyDataTable[0, 0].format = Constant.FormatVLegendBright;
                    // Sets the legend column width once through the top-left header cell.
                    aKeyDataTable[0, 0].format.width = ITabLegendWidth;
                    // The unit header shares the legend format constant of the top-left cell, but
                    // not the width that was set on that cell.
                    aKeyDataTable[0, 1].format = Constant.FormatVLegendBright;

                    // Only this vehicle's header is formatted here. Column offset + N, between the
                    // last vehicle and the spacer, is never written in any row; with 3 vehicles
                    // and no average, that is column 5.
                    aKeyDataTable[0, IOffset_VehilceTableLine + iIdx].format = Constant.FormatVLegendBright;

                    // Row 0 supplies the captions for the legend and unit columns, which the
                    // figure rows below fill with their own legend text and units.
                    aKeyDataTable[0, 0].value = rm.GetString("RIO_Indice");
                    aKeyDataTable[0, 1].value = rm.GetString("RIO_Unit");


                    // The average header is only written when the column exists; otherwise index 2
                    // belongs to the first vehicle.
                    if (BShowAverage)
                    {
                        // Column 2 gets this caption only in the wide layout; in the narrow one
                        // the same cell holds the first vehicle's header instead.
                        aKeyDataTable[0, 2].value = rm.GetString("SR_Average");
                        aKeyDataTable[0, 2].format = Constant.FormatVLegendBright;
                    }




                    // The vehicle header shows the display name, with a reduced page header as
                    // tooltip. It uses the same index iIdx into TheDisplaynameInt, so that list
                    // must hold at least as many names as there are vehicles.
                    aKeyDataTable[0, IOffset_VehilceTableLine + iIdx].value = CreateToolTipHTMLCode(TheDisplaynameInt[iIdx], objPageHeaderGen.GetSignleReducedHeaderHTMLTab(ServiceFleetDataList[iIdx]));
                    // Header-only spacer cell after the last vehicle column. Its index is offset +
                    // 1 + N, which is the last column of the array in both layouts (4 + N wide
                    // with offset 2, 5 + N wide with offset 3).
                    aKeyDataTable[0, IOffset_VehilceTableLine + 1 + ServiceFleetDataList.Count].value = "&nbsp;";
                    aKeyDataTable[0, IOffset_VehilceTableLine + 1 + ServiceFleetDataList.Count].format = Constant.FormatEmptyValue;
                    #endregion

                    #region Total Time
                    // Figure row pattern, repeated for every row below. The legend text comes from
                    // resources. Value and unit come from the vehicle's figure only when
                    // DataIsValid; otherwise both show "n.a.".
                    aKeyDataTable[1, 0].value = rm.GetString("RIOKeyData1");
                    // Validity is tested per figure and per vehicle, so within one row some
                    // vehicle columns can hold values while others hold n.a.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.TotalTime.DataIsValid)
                    {
                        // The unit column is shared by all vehicles, so the unit of the last
                        // vehicle in the list is the one shown. If that vehicle's figure is
                        // invalid, the unit cell reads "n.a." even when other vehicles have
                        // values.
                        aKeyDataTable[1, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.TotalTime.FormatedUnit;
                        // The vehicle's column is offset + iIdx. With the average shown and iIdx
                        // 1, the value goes to column 4; without the average it goes to column 3.
                        aKeyDataTable[1, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.TotalTime.FormatedValue;
                    }
                    else
                    {
                        // Both cells get the literal n.a. rather than a looked-up text, so this
                        // placeholder reads the same whatever text the other lookups return.
                        aKeyDataTable[1, 1].value = "n.a.";
                        aKeyDataTable[1, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }

                    // The average cell is evaluated inside the vehicle loop and rewritten
                    // identically on every pass. The BShowAverage check comes first, so
                    // AverageData is never dereferenced when it is null.
                    if (BShowAverage && AverageData.ServiceReportKeyData.TotalTime.DataIsValid)
                    {
                        // Only the average figure's value is used. Its unit is never read, so the
                        // unit cell always comes from the vehicles, not from AverageData.
                        aKeyDataTable[1, 2].value = AverageData.ServiceReportKeyData.TotalTime.FormatedValue;
                        // The average cell's format is set inside each branch rather than after
                        // them. Any new branch here must also set format and alignment, or column
                        // 2 would keep its default format.
                        aKeyDataTable[1, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[1, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        // Reached when the column exists but this one figure of AverageData is
                        // invalid; the overall DataIsValid check before the loop does not
                        // guarantee that each figure is valid.
                        aKeyDataTable[1, 2].value = "n.a.";
                        aKeyDataTable[1, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[1, 2].format.align = Alignment.Left;
                    }

                    // Formats are assigned after the values. The order does not matter, because
                    // value and format are set independently on the same cell.
                    aKeyDataTable[1, 0].format = Constant.FormatVLegendeBright;

                    // The unit cell uses the value format, not a legend format, and is then
                    // left-aligned like the other value cells.
                    aKeyDataTable[1, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[1, 1].format.align = Alignment.Left;

                    // This vehicle's cell is formatted only on its own pass, so with N vehicles
                    // each of the N vehicle cells in the row is formatted exactly once.
                    aKeyDataTable[1, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    // Alignment is set right after each format assignment throughout the table, so
                    // changing the alignment of value cells means editing every such pair, not one
                    // shared place.
                    aKeyDataTable[1, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    #endregion

                    #region Total Mileage
                    // Row 2 repeats the scheme of row 1 with TotalMileage. Rows 1 and 2 form the
                    // first group, which the separator in row 3 closes.
                    aKeyDataTable[2, 0].value = rm.GetString("RIOKeyData2");
                    // Example with the list [A invalid, B valid]: A's column shows n.a., B's
                    // column shows its value, and the unit cell shows B's unit because B is
                    // written last.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.TotalMileage.DataIsValid)
                    {
                        aKeyDataTable[2, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.TotalMileage.FormatedUnit;
                        aKeyDataTable[2, IOffset_VehilceTableLine + iIdx].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.TotalMileage.FormatedValue;
                    }
                    else
                    {
                        // If the invalid vehicle is instead the last one, this line replaces a
                        // unit written by an earlier vehicle with n.a.
                        aKeyDataTable[2, 1].value = "n.a.";
                        aKeyDataTable[2, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.TotalMileage.DataIsValid)
                    {
                        aKeyDataTable[2, 2].value = AverageData.ServiceReportKeyData.TotalMileage.FormatedValue;
                        aKeyDataTable[2, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[2, 2].format.align = Alignment.Left;
                    }
                    else if (BShowAverage)
                    {
                        // Same fallback as in every figure row: column 2 gets n.a. together with
                        // the value format, so the average column never keeps the default format
                        // while it exists.
                        aKeyDataTable[2, 2].value = "n.a.";
                        aKeyDataTable[2, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[2, 2].format.align = Alignment.Left;
                    }



                    // Figure-row legend cells use FormatVLegendeBright, a separate constant from
                    // the FormatVLegendBright used for the header row.
                    aKeyDataTable[2, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[2, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[2, 1].format.align = Alignment.Left;

                    // Same cell address as the value written above in this row. Both must use
                    // offset + iIdx so that the value and its format land in one cell.
                    aKeyDataTable[2, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[2, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                    //3 -> empty



                	#region empty
                    aKeyDataTable[3, 0].value = "&nbsp;";
                    // Separator cells get a non-breaking space entity rather than an empty value,
                    // so each of them still carries content.
                    aKeyDataTable[3, 1].value = "&nbsp;";
                    // Written per vehicle on that vehicle's pass, so after the loop every vehicle
                    // column of row 3 holds the separator.
                    aKeyDataTable[3, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[3, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[3, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[3, 1].format.align = Alignment.Left;

                    aKeyDataTable[3, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[3, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    // The separator only extends into the average column when that column exists.
                    if (BShowAverage)
                    {
                        aKeyDataTable[3, 2].value = "&nbsp;";
                        aKeyDataTable[3, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[3, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region NumOfStopsPerKm
                    // Stops per kilometre. As in the following rows, the value is written before
                    // the unit; the order makes no difference.
                    aKeyDataTable[4, 0].value = rm.GetString("RIOKeyData9");
                    // Rows 4 to 7 form the second group, between the separators in rows 3 and 8.
                    // Inserting a row anywhere shifts every later index and requires raising the
                    // array height of 30.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        // Stored before the unit. When the list holds a single vehicle, the unit
                        // cell simply mirrors that vehicle's figure.
                        aKeyDataTable[4, IOffset_VehilceTableLine + iIdx].value = ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfStopsPerKm.FormatedValue;
                        aKeyDataTable[4, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfStopsPerKm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[4, 1].value = "n.a.";
                        aKeyDataTable[4, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }

                    // Row 4 of column 2. The same figure name is read from AverageData as from
                    // each vehicle, so the average column stays aligned with the vehicle rows.
                    if (BShowAverage && AverageData.ServiceReportKeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        aKeyDataTable[4, 2].value = AverageData.ServiceReportKeyData.NumOfStopsPerKm.FormatedValue;
                        aKeyDataTable[4, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[4, 2].format.align = Alignment.Left;
                    }
                    else if (BShowAverage)
                    {
                        aKeyDataTable[4, 2].value = "n.a.";
                        aKeyDataTable[4, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[4, 2].format.align = Alignment.Left;
                    }

                    // Formats for row 4 follow the three-cell pattern used by every figure row:
                    // the legend, the shared unit and this vehicle's cell.
                    aKeyDataTable[4, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[4, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[4, 1].format.align = Alignment.Left;

                    aKeyDataTable[4, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[4, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region NumOfBrakingsPerKm
                    // Row 5 reads NumOfBrakingsPerKm. Its key RIOKeyData10 follows RIOKeyData9 of
                    // the row above, but row order is set by the indices here, not by the key
                    // numbers.
                    aKeyDataTable[5, 0].value = rm.GetString("RIOKeyData10");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid)
                    {
                        // An out-of-range row or column index here throws. Because the whole build
                        // sits inside the try block, the entire section is then replaced by the
                        // fallback message.
                        aKeyDataTable[5, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfBrakingsPerKm.FormatedValue;
                        aKeyDataTable[5, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfBrakingsPerKm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[5, 1].value = "n.a.";
                        aKeyDataTable[5, IOffset_VehilceTableLine + iIdx].value = "n.a.";


                    }

                    // When the average column is absent, neither branch runs, and column 2 keeps
                    // the first vehicle's value written above.
                    if (BShowAverage && AverageData.ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid)
                    {
                        aKeyDataTable[5, 2].value = AverageData.ServiceReportKeyData.NumOfBrakingsPerKm.FormatedValue;
                        aKeyDataTable[5, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[5, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[5, 2].value = "n.a.";
                        aKeyDataTable[5, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[5, 2].format.align = Alignment.Left;
                    }


                    // The legend format is assigned on every pass even though the legend value is
                    // the same each time; the assignment from the last pass is the one that
                    // remains.
                    aKeyDataTable[5, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[5, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[5, 1].format.align = Alignment.Left;

                    aKeyDataTable[5, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[5, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region NumOfShiftingsPerKm
                    // Row 6 reads NumOfShiftingsPerKm, still a per-kilometre rate; the per-hour
                    // gear-shift figure comes later, in row 16.
                    aKeyDataTable[6, 0].value = rm.GetString("RIOKeyData11");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid)
                    {
                        // Value and unit come from the same figure object. A vehicle's value
                        // therefore matches the shown unit for certain only when that vehicle is
                        // the last one, or when all vehicles format the same unit.
                        aKeyDataTable[6, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfShiftingsPerKm.FormatedValue;
                        aKeyDataTable[6, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfShiftingsPerKm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[6, 1].value = "n.a.";
                        aKeyDataTable[6, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    // Both this test and the else-if below are guarded by BShowAverage. In
                    // interactive mode the wide layout is never chosen, so AverageData is not read
                    // at all.
                    if (BShowAverage && AverageData.ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid)
                    {
                        aKeyDataTable[6, 2].value = AverageData.ServiceReportKeyData.NumOfShiftingsPerKm.FormatedValue;
                        aKeyDataTable[6, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[6, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[6, 2].value = "n.a.";
                        aKeyDataTable[6, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[6, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[6, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[6, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[6, 1].format.align = Alignment.Left;

                    aKeyDataTable[6, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[6, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region RatioDriveToStandstillTime
                    // Drive-to-standstill ratio. The unit comes from the figure itself, so any
                    // scaling is defined by FormatedUnit, not here.
                    aKeyDataTable[7, 0].value = rm.GetString("RIOKeyData12");
                    // Row 7 closes the second group; row 8 is its separator.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        // The ratio is shown exactly as FormatedValue gives it, with no scaling or
                        // rounding applied here.
                        aKeyDataTable[7, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.RatioDriveToStandstillTime.FormatedValue;
                        aKeyDataTable[7, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.RatioDriveToStandstillTime.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[7, 1].value = "n.a.";
                        aKeyDataTable[7, IOffset_VehilceTableLine + iIdx].value = "n.a.";


                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        aKeyDataTable[7, 2].value = AverageData.ServiceReportKeyData.RatioDriveToStandstillTime.FormatedValue;
                        aKeyDataTable[7, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[7, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[7, 2].value = "n.a.";
                        aKeyDataTable[7, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[7, 2].format.align = Alignment.Left;
                    }



                    aKeyDataTable[7, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[7, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[7, 1].format.align = Alignment.Left;

                    aKeyDataTable[7, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[7, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region empty
                    // Row 8 separates the rate figures above from the three speed figures in rows
                    // 9 to 11.
                    aKeyDataTable[8, 0].value = "&nbsp;";
                    aKeyDataTable[8, 1].value = "&nbsp;";
                    aKeyDataTable[8, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[8, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[8, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[8, 1].format.align = Alignment.Left;

                    aKeyDataTable[8, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[8, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    // Without this block, column 2 of the separator row would stay at its default
                    // in the wide layout, while every other written cell of the row holds a space.
                    if (BShowAverage)
                    {
                        aKeyDataTable[8, 2].value = "&nbsp;";
                        aKeyDataTable[8, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[8, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region AverageSpeedWithStops
                    // Rows 9 to 11 hold three speed figures: with stops, without stops, and
                    // AverageSpeedSORT.
                    aKeyDataTable[9, 0].value = rm.GetString("RIOKeyData16");
                    // AverageSpeedWithStops is checked on its own. A vehicle can have a valid
                    // speed with stops and an invalid one without, which gives a value in row 9
                    // and n.a. in row 10 of the same column.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        aKeyDataTable[9, IOffset_VehilceTableLine + iIdx].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedWithStops.FormatedValue;
                        aKeyDataTable[9, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedWithStops.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[9, 1].value = "n.a.";
                        aKeyDataTable[9, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        aKeyDataTable[9, 2].value = AverageData.ServiceReportKeyData.AverageSpeedWithStops.FormatedValue;
                        aKeyDataTable[9, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[9, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[9, 2].value = "n.a.";
                        aKeyDataTable[9, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[9, 2].format.align = Alignment.Left;
                    }


                    aKeyDataTable[9, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[9, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[9, 1].format.align = Alignment.Left;

                    aKeyDataTable[9, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[9, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region AverageSpeedWithoutStops
                    // Row 10. Its caption key RIOKeyData17 is looked up on every pass, so N
                    // vehicles mean N lookups of the same key.
                    aKeyDataTable[10, 0].value = rm.GetString("RIOKeyData17");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid)
                    {
                        aKeyDataTable[10, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedWithoutStops.FormatedValue;
                        aKeyDataTable[10, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedWithoutStops.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[10, 1].value = "n.a.";
                        aKeyDataTable[10, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid)
                    {
                        aKeyDataTable[10, 2].value = AverageData.ServiceReportKeyData.AverageSpeedWithoutStops.FormatedValue;
                        aKeyDataTable[10, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[10, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[10, 2].value = "n.a.";
                        aKeyDataTable[10, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[10, 2].format.align = Alignment.Left;
                    }



                    aKeyDataTable[10, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[10, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[10, 1].format.align = Alignment.Left;

                    aKeyDataTable[10, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[10, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region AverageSpeedSORT
                    // Average speed row, taken from AverageSpeedSORT, with its own legend key
                    // distinct from the two speed rows above.
                    aKeyDataTable[11, 0].value = rm.GetString("SR_AvgSpeed");
                    // Row 11 follows the same scheme; AverageSpeedSORT is read for both the
                    // vehicle cell and the average cell.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedSORT.DataIsValid)
                    {
                        aKeyDataTable[11, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedSORT.FormatedValue;
                        aKeyDataTable[11, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageSpeedSORT.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[11, 1].value = "n.a.";
                        aKeyDataTable[11, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }


                    // In the wide layout, with this average figure valid, column 2 shows
                    // AverageData's value while the unit cell still shows the unit of the last
                    // vehicle.
                    if (BShowAverage && AverageData.ServiceReportKeyData.AverageSpeedSORT.DataIsValid)
                    {
                        aKeyDataTable[11, 2].value = AverageData.ServiceReportKeyData.AverageSpeedSORT.FormatedValue;
                        aKeyDataTable[11, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[11, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[11, 2].value = "n.a.";
                        aKeyDataTable[11, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[11, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[11, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[11, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[11, 1].format.align = Alignment.Left;

                    aKeyDataTable[11, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[11, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region empty
                    // Row 12 separates the speed group from the two temperature rows, 13 and 14.
                    aKeyDataTable[12, 0].value = "&nbsp;";
                    aKeyDataTable[12, 1].value = "&nbsp;";
                    aKeyDataTable[12, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[12, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[12, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[12, 1].format.align = Alignment.Left;

                    aKeyDataTable[12, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[12, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    if (BShowAverage)
                    {
                        aKeyDataTable[12, 2].value = "&nbsp;";
                        aKeyDataTable[12, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[12, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region AverageTemperatureTrmsOil
                    // Row 13 reads AverageTemperatureTrmsOil; the unit cell therefore carries
                    // whatever unit text the last vehicle's figure formats.
                    aKeyDataTable[13, 0].value = rm.GetString("RIOKeyData18");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid)
                    {
                        aKeyDataTable[13, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedValue;
                        aKeyDataTable[13, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[13, 1].value = "n.a.";
                        aKeyDataTable[13, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }


                    if (BShowAverage && AverageData.ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid)
                    {
                        aKeyDataTable[13, 2].value = AverageData.ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedValue;
                        aKeyDataTable[13, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[13, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[13, 2].value = "n.a.";
                        aKeyDataTable[13, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[13, 2].format.align = Alignment.Left;
                    }


                    aKeyDataTable[13, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[13, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[13, 1].format.align = Alignment.Left;

                    aKeyDataTable[13, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[13, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region AverageTemperatureRetOil
                    // Row 14 reads AverageTemperatureRetOil and closes the temperature group.
                    aKeyDataTable[14, 0].value = rm.GetString("RIOKeyData19");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid)
                    {
                        aKeyDataTable[14, IOffset_VehilceTableLine + iIdx].value = ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageTemperatureRetOil.FormatedValue;
                        aKeyDataTable[14, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.AverageTemperatureRetOil.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[14, 1].value = "n.a.";
                        aKeyDataTable[14, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid)
                    {
                        aKeyDataTable[14, 2].value = AverageData.ServiceReportKeyData.AverageTemperatureRetOil.FormatedValue;
                        aKeyDataTable[14, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[14, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[14, 2].value = "n.a.";
                        aKeyDataTable[14, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[14, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[14, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[14, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[14, 1].format.align = Alignment.Left;

                    aKeyDataTable[14, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[14, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region empty
                    // Row 15 separates the temperatures from the gear figures in rows 16 to 20.
                    aKeyDataTable[15, 0].value = "&nbsp;";
                    aKeyDataTable[15, 1].value = "&nbsp;";
                    aKeyDataTable[15, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[15, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[15, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[15, 1].format.align = Alignment.Left;

                    aKeyDataTable[15, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[15, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    if (BShowAverage)
                    {
                        aKeyDataTable[15, 2].value = "&nbsp;";
                        aKeyDataTable[15, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[15, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region Gear Shifts
                    // Gear shifts per hour. The rate basis differs from the per-kilometre rows
                    // above, and the unit shown comes from the figure.
                    aKeyDataTable[16, 0].value = rm.GetString("RIOKeyData26");
                    // Row 16 comes before the four drive-time rows, inside the same group that
                    // ends at the separator in row 21.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid)
                    {
                        aKeyDataTable[16, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedValue;
                        aKeyDataTable[16, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[16, 1].value = "n.a.";
                        aKeyDataTable[16, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }


                    if (BShowAverage && AverageData.ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid)
                    {
                        aKeyDataTable[16, 2].value = AverageData.ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedValue;
                        aKeyDataTable[16, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[16, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[16, 2].value = "n.a.";
                        aKeyDataTable[16, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[16, 2].format.align = Alignment.Left;
                    }



                    aKeyDataTable[16, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[16, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[16, 1].format.align = Alignment.Left;

                    aKeyDataTable[16, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[16, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region PartOfDriveTime1Gear
                    // Rows 17 to 20 show drive-time shares for gears 1 to 4, one row each, from
                    // the _pm figures. Unit text comes from FormatedUnit.
                    aKeyDataTable[17, 0].value = rm.GetString("RIOKeyData28");
                    // Row 17 is the first gear. Rows 17 to 20 map gear g to row 16 + g; for
                    // example, gear 3 goes to row 19.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[17, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedValue;
                        aKeyDataTable[17, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[17, 1].value = "n.a.";
                        aKeyDataTable[17, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }


                    if (BShowAverage && AverageData.ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[17, 2].value = AverageData.ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedValue;
                        aKeyDataTable[17, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[17, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[17, 2].value = "n.a.";
                        aKeyDataTable[17, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[17, 2].format.align = Alignment.Left;
                    }



                    aKeyDataTable[17, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[17, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[17, 1].format.align = Alignment.Left;

                    aKeyDataTable[17, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[17, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region PartOfDriveTime2Gear
                    // Row 18 reads PartOfDriveTime2Gear_pm, with caption key RIOKeyData29.
                    aKeyDataTable[18, 0].value = rm.GetString("RIOKeyData29");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[18, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedValue;
                        aKeyDataTable[18, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[18, 1].value = "n.a.";
                        aKeyDataTable[18, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }


                    if (BShowAverage && AverageData.ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[18, 2].value = AverageData.ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedValue;
                        aKeyDataTable[18, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[18, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[18, 2].value = "n.a.";
                        aKeyDataTable[18, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[18, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[18, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[18, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[18, 1].format.align = Alignment.Left;

                    aKeyDataTable[18, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[18, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region PartOfDriveTime3Gear
                    // Row 19 reads PartOfDriveTime3Gear_pm for both the vehicle cell and the
                    // average cell.
                    aKeyDataTable[19, 0].value = rm.GetString("RIOKeyData30");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[19, IOffset_VehilceTableLine + iIdx].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedValue;
                        aKeyDataTable[19, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[19, 1].value = "n.a.";
                        aKeyDataTable[19, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[19, 2].value = AverageData.ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedValue;
                        aKeyDataTable[19, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[19, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[19, 2].value = "n.a.";
                        aKeyDataTable[19, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[19, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[19, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[19, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[19, 1].format.align = Alignment.Left;

                    aKeyDataTable[19, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[19, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region PartOfDriveTime4Gear
                    // Row 20 is the last drive-time share. A fifth gear row would need index 21,
                    // which is now the separator, so every later row would have to move.
                    aKeyDataTable[20, 0].value = rm.GetString("RIOKeyData31");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[20, IOffset_VehilceTableLine + iIdx].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedValue;
                        aKeyDataTable[20, 1].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[20, 1].value = "n.a.";
                        aKeyDataTable[20, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }


                    if (BShowAverage && AverageData.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid)
                    {
                        aKeyDataTable[20, 2].value = AverageData.ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedValue;
                        aKeyDataTable[20, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[20, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[20, 2].value = "n.a.";
                        aKeyDataTable[20, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[20, 2].format.align = Alignment.Left;
                    }



                    aKeyDataTable[20, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[20, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[20, 1].format.align = Alignment.Left;

                    aKeyDataTable[20, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[20, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region empty
                    // Row 21 closes the gear group.
                    aKeyDataTable[21, 0].value = "&nbsp;";
                    aKeyDataTable[21, 1].value = "&nbsp;";
                    aKeyDataTable[21, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[21, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[21, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[21, 1].format.align = Alignment.Left;

                    aKeyDataTable[21, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[21, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    if (BShowAverage)
                    {
                        aKeyDataTable[21, 2].value = "&nbsp;";
                        aKeyDataTable[21, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[21, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region Festbremspunkt
                    // Shows the Festbremspunkt figure with its legend key; the value and unit are
                    // taken as provided.
                    aKeyDataTable[22, 0].value = rm.GetString("RIOKeyData37");
                    // Row 22 reads Festbremspunkt and stands alone between the separators in rows
                    // 21 and 23.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.Festbremspunkt.DataIsValid)
                    {
                        aKeyDataTable[22, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.Festbremspunkt.FormatedValue;
                        aKeyDataTable[22, 1].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.Festbremspunkt.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[22, 1].value = "n.a.";
                        aKeyDataTable[22, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.Festbremspunkt.DataIsValid)
                    {
                        aKeyDataTable[22, 2].value = AverageData.ServiceReportKeyData.Festbremspunkt.FormatedValue;
                        aKeyDataTable[22, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[22, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[22, 2].value = "n.a.";
                        aKeyDataTable[22, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[22, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[22, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[22, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[22, 1].format.align = Alignment.Left;

                    aKeyDataTable[22, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[22, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region empty
                    // Row 23 separates Festbremspunkt from the axle and tyre rows, 24 and 25.
                    aKeyDataTable[23, 0].value = "&nbsp;";
                    aKeyDataTable[23, 1].value = "&nbsp;";
                    aKeyDataTable[23, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[23, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[23, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[23, 1].format.align = Alignment.Left;

                    aKeyDataTable[23, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[23, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    if (BShowAverage)
                    {
                        aKeyDataTable[23, 2].value = "&nbsp;";
                        aKeyDataTable[23, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[23, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region AxisCorrectionValue
                    // Axle correction has no unit. The unit cell is set to an empty string when
                    // valid and to "n.a." otherwise.
                    aKeyDataTable[24, 0].value = rm.GetString("RIO_CorrAxle");
                    // Row 24 reads AxisCorrectionValue. Only its value is taken from the figure;
                    // FormatedUnit is never read for this row.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.AxisCorrectionValue.DataIsValid)
                    {
                        aKeyDataTable[24, IOffset_VehilceTableLine + iIdx].value =   ServiceFleetDataList[iIdx].ServiceReportKeyData.AxisCorrectionValue.FormatedValue;
                        aKeyDataTable[24, 1].value = "";
                    }
                    else
                    {
                        aKeyDataTable[24, 1].value = "n.a.";
                        aKeyDataTable[24, IOffset_VehilceTableLine + iIdx].value = "n.a.";
                    }
                    // The average cell of row 24 follows the usual pattern, so it can show a value
                    // even though the unit column next to it is empty.
                    if (BShowAverage && AverageData.ServiceReportKeyData.AxisCorrectionValue.DataIsValid)
                    {
                        aKeyDataTable[24, 2].value = AverageData.ServiceReportKeyData.AxisCorrectionValue.FormatedValue;
                        aKeyDataTable[24, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[24, 2].format.align = Alignment.Left;
                    }

                    else if (BShowAverage)
                    {
                        aKeyDataTable[24, 2].value = "n.a.";
                        aKeyDataTable[24, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[24, 2].format.align = Alignment.Left;
                    }



                    aKeyDataTable[24, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[24, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[24, 1].format.align = Alignment.Left;

                    aKeyDataTable[24, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[24, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region DynamicTireRadius
                    // The unit is fixed here as "mm" rather than taken from the figure.
                    aKeyDataTable[25, 0].value = rm.GetString("RIO_DynTyreRad");
                    // Row 25 reads DynamicTireRadius. It is the second of the two rows that set
                    // the unit cell themselves instead of using FormatedUnit.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.DynamicTireRadius.DataIsValid)
                    {
                        aKeyDataTable[25, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.DynamicTireRadius.FormatedValue;
                        // With the last vehicle valid, the unit shows mm. The average in column 2
                        // is printed from AverageData's FormatedValue under that same mm label.
                        aKeyDataTable[25, 1].value = "mm";
                    }
                    else
                    {
                        aKeyDataTable[25, 1].value = "n.a.";
                        aKeyDataTable[25, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.DynamicTireRadius.DataIsValid)
                    {
                        aKeyDataTable[25, 2].value = AverageData.ServiceReportKeyData.DynamicTireRadius.FormatedValue;
                        aKeyDataTable[25, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[25, 2].format.align = Alignment.Left;
                    }
                    else if (BShowAverage)
                    {
                        aKeyDataTable[25, 2].value = "n.a.";
                        aKeyDataTable[25, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[25, 2].format.align = Alignment.Left;
                    }




                    aKeyDataTable[25, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[25, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[25, 1].format.align = Alignment.Left;

                    aKeyDataTable[25, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[25, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion

                	#region empty
                    // Row 26 separates the tyre radius from the fuel consumption in row 27.
                    aKeyDataTable[26, 0].value = "&nbsp;";
                    aKeyDataTable[26, 1].value = "&nbsp;";
                    aKeyDataTable[26, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[26, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[26, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[26, 1].format.align = Alignment.Left;

                    aKeyDataTable[26, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[26, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    if (BShowAverage)
                    {
                        aKeyDataTable[26, 2].value = "&nbsp;";
                        aKeyDataTable[26, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[26, 2].format.align = Alignment.Left;
                    }
                    #endregion

                	#region FuelConsumptiomPer_100km
                    // Fuel consumption per 100 km; the unit text comes from the figure.
                    aKeyDataTable[27, 0].value = rm.GetString("RIOKeyData42");
                    // Row 27 reads FuelConsumptiomPer_100km, the last measured figure in the
                    // table.
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        aKeyDataTable[27, IOffset_VehilceTableLine + iIdx].value =  ServiceFleetDataList[iIdx].ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue;
                        aKeyDataTable[27, 1].value = ServiceFleetDataList[iIdx].ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedUnit;
                    }
                    else
                    {
                        aKeyDataTable[27, 1].value = "n.a.";
                        aKeyDataTable[27, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    if (BShowAverage && AverageData.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        aKeyDataTable[27, 2].value = AverageData.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue;
                        aKeyDataTable[27, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[27, 2].format.align = Alignment.Left;
                    }
                    else if (BShowAverage)
                    {
                        aKeyDataTable[27, 2].value = "n.a.";
                        aKeyDataTable[27, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[27, 2].format.align = Alignment.Left;
                    }

                    aKeyDataTable[27, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[27, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[27, 1].format.align = Alignment.Left;

                    aKeyDataTable[27, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[27, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion
 
                	#region empty
                    // Row 28 separates fuel consumption from the version row, the last of the 30
                    // rows.
                    aKeyDataTable[28, 0].value = "&nbsp;";
                    aKeyDataTable[28, 1].value = "&nbsp;";
                    aKeyDataTable[28, IOffset_VehilceTableLine + iIdx].value = "&nbsp;";

                    aKeyDataTable[28, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[28, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[28, 1].format.align = Alignment.Left;

                    aKeyDataTable[28, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[28, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;

                    if (BShowAverage)
                    {
                        aKeyDataTable[28, 2].value = "&nbsp;";
                        aKeyDataTable[28, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[28, 2].format.align = Alignment.Left;
                    }
					#endregion

					#region RuntimeVersion
                    // The runtime version is a plain string, so it has no FormatedValue and the
                    // unit cell holds only "&nbsp;".
                    aKeyDataTable[29, 0].value = rm.GetString("RIO_Version");
                    if (ServiceFleetDataList[iIdx].ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        aKeyDataTable[29, IOffset_VehilceTableLine + iIdx].value =ServiceFleetDataList[iIdx].ServiceReportKeyData.RuntimeVersion;
                        // A non-breaking space keeps the unit cell of row 29 filled, unlike the
                        // empty string used for the unit in row 24.
                        aKeyDataTable[29, 1].value = "&nbsp;";
                    }
                    else
                    {
                        aKeyDataTable[29, 1].value = "n.a.";
                        aKeyDataTable[29, IOffset_VehilceTableLine + iIdx].value = "n.a.";

                    }

                    // The version has no meaningful average, so the average column always shows
                    // "n.a." for this row.
                    if (BShowAverage)
                    {
                        aKeyDataTable[29, 2].value = "n.a.";
                        aKeyDataTable[29, 2].format = Constant.FormatValueBright;
                        aKeyDataTable[29, 2].format.align = Alignment.Left;
                    }


                    // Row 29 is the highest index the 30-row array allows. One more row here would
                    // throw and turn the whole section into the fallback message.
                    aKeyDataTable[29, 0].format = Constant.FormatVLegendeBright;

                    aKeyDataTable[29, 1].format = Constant.FormatValueBright;
                    aKeyDataTable[29, 1].format.align = Alignment.Left;

                    // The vehicle's version cell is the last cell written in each pass; this
                    // vehicle's script call is appended after it.
                    aKeyDataTable[29, IOffset_VehilceTableLine + iIdx].format = Constant.FormatValueBright;
                    aKeyDataTable[29, IOffset_VehilceTableLine + iIdx].format.align = Alignment.Left;
                    #endregion



                    // One call per vehicle styles its column in the table with id KeyDataTable.
                    // The column number is iIdx + 2, matching the offset of 2 that interactive
                    // mode always uses. The element id is 1-based (Vehicle1SRid for iIdx 0), so
                    // the first vehicle gets ("Vehicle1SRid", 2). In non-interactive mode the
                    // string is reset to empty.
                    if (MakeItInteractive)  sScriptString  = sScriptString + "<script type='text/javascript'> "
                        + "SetServiceFleetKeyDataTableStyle('KeyDataTable','Vehicle"
                        + (iIdx + 1).ToString() + "SRid'," + (iIdx + 2).ToString() + ");"
						+ "  </script>"; else sScriptString = "";  
                }



                ///////////////////////////////////////////COMPLETE///////////////////////////////

                SHTMLContent = SComment + "<br>" + HTMLWriter.Table(aKeyDataTable, "KeyDataTable").ToString() + "<br>";


                // The chart decision is taken from the first vehicle's classification only. The
                // collected scripts are emitted only in this branch, so without fuel charts the
                // interactive table styling is not appended either.
                if (ServiceFleetDataList[0].ServiceClassification.ShowFuelCharts)
                {
                    // Each chart builder returns HTML that is concatenated in the order called,
                    // separated by "<br>". The variable names do not match the builders they hold;
                    // the output order is stops, brakings, shifts, average speed.
                    string sScriptOnBrakingsString = GetFuelDiagramForStops(ServiceFleetDataList, MakeItInteractive);
                    // Each chart builder receives the whole vehicle list and the same interactive
                    // flag. None of them is given the table array.
                    string sScriptOnKickDownString = GetFuelDiagramForBrakings(ServiceFleetDataList, MakeItInteractive);
                    // An exception from any of these builders reaches the same handler, so a chart
                    // failure replaces the table as well, not just the charts.
                    string sScriptOnShiftsString = GetFuelDiagramForShifts(ServiceFleetDataList, MakeItInteractive);
                    // Called fourth. Its output is placed directly before the collected scripts,
                    // with no <br> between them.
                    string sScriptOnAverageSpeedString = GetFuelDiagramForAverageSpeed(ServiceFleetDataList, MakeItInteractive);

                    // Rebuilds the whole content rather than appending, so the table is rendered a
                    // second time here. The style scripts go last, after the table and charts they
                    // refer to.
                    SHTMLContent = SComment + "<br>" + HTMLWriter.Table(aKeyDataTable, "KeyDataTable").ToString() + "<br>" +
                        sScriptOnBrakingsString + "<br>" + sScriptOnKickDownString + "<br>" +
                        sScriptOnShiftsString + "<br>" + sScriptOnAverageSpeedString  + sScriptString;

                }
                #endregion
                // Output with charts: heading, <br>, table, <br>, stops chart, <br>, brakings
                // chart, <br>, shifts chart, <br>, average-speed chart, then the scripts. Without
                // charts it is heading, <br>, table, <br>.
                return SHTMLContent;
            }
            catch (Exception ex)
            {
                // The debug output and the log both receive the exception. The report itself only
                // gets the generic message below.
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message +
                                       "Wo: " + ex.StackTrace);

                // Neither the debug write nor this call is guarded. An exception from them, or
                // from building the message below, leaves the method to the caller.
                objLogger.Log(ex);

                // Falls back to a localized "not available" message with an attention image, so
                // the page still renders.
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"),
                    ResourceReportFilenames.FilenameImageAttention,
                   HtmlStyle.NormalBlack).ToString();
            }
        }




    }
}
