/*
 * Renders the comparison key data tab for two service reports and their difference as one HTML
 * table of 30 rows by 7 columns, placed under a localized title. GetHTMLCodeKeyDataTabDelta writes
 * every cell directly into the array: a header row, 21 data rows and 8 spacer rows. Each data row
 * checks DataIsValid of VehicleA, VehicleB and VehicleDelta separately. Sixteen of these rows add
 * a trend mark that GetHTMLCodeDeltaTendenz derives from raw values. Labels come from the shared
 * resource manager rm and header tooltips from objPageHeaderGen, and failures are passed to
 * objLogger before a fallback message is returned.
 */
using System;


using dotnetCHARTING.WinForms;

using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;

using VALLAREX.Localization;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;


using VALLAREX.ReportingFramework;


using System.Text;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public partial class ReportPageServiceReport : ReportPage
    {


        /// <summary>
        /// Getting the html-Element for the tab KeyData Service report
        /// </summary>
        private String GetHTMLCodeKeyDataTabDelta(DIWAServiceReportData VehicleA, DIWAServiceReportData VehicleB, DIWAServiceReportData VehicleDelta)
        {
            // The whole table is built inside one try block, so any exception from a single cell
            // (for example a null vehicle or null key-data field) replaces the entire tab with one
            // "not available" message rather than a partially filled table.
            try
            {
                //Titel KeyData for VehicleA
                String KeyDataTitel = GetCommentHTMLString(rm.GetString(Resource.SR_KeyData));
                // Only the first header cell gets this width; the other columns take their width
                // from the formats alone and the table itself is sized to 100 percent further
                // down.
                int width = 300; //300 Default

                //Creating Tabel with 7 Column and 30 Rows. width 100%
                HtmlTabField[,] htmlFields = new HtmlTabField[30,7];
                                

                    //Header Row with reduced Header for all serives reports
                    htmlFields[0, 0].format = Constant.FormatVLegendBright;
                    // This assignment writes to the copy's format in the array cell, so it has to
                    // come after the format is set from the constant; setting the width first
                    // would be overwritten by the next format assignment.
                    htmlFields[0, 0].format.width = width;
                    // The header uses FormatVLegendBright, while the label column of data and
                    // spacer rows uses FormatVLegendeBright. The two constant names differ by one
                    // letter, so copied lines must keep the one that belongs to their row.
                    htmlFields[0, 1].format = Constant.FormatVLegendBright;
                    htmlFields[0, 2].format = Constant.FormatVLegendBright;
                    htmlFields[0, 3].format = Constant.FormatVLegendBright;
                    htmlFields[0, 4].format = Constant.FormatVLegendBright;
                    htmlFields[0, 5].format = Constant.FormatVLegendBright;
                    // Column 6 is kept empty in the header and in every spacer row, so every row
                    // spans seven cells and the table grid stays rectangular even though data rows
                    // never fill that column.
                    htmlFields[0, 6].format = Constant.FormatEmptyValue;

                    // Column layout for every data row: 0 label, 1 unit, 2 VehicleA, 3 VehicleB, 4
                    // VehicleDelta, 5 trend mark, 6 unused filler.
                    htmlFields[0, 0].value = rm.GetString(Resource.RIO_Indice);
                    // One unit header serves all three vehicle columns, because data rows place
                    // only VehicleA's unit in column 1.
                    htmlFields[0, 1].value = rm.GetString(Resource.RIO_Unit);
                    // The vehicle header cells show the work name and carry the reduced page
                    // header of that vehicle as a tooltip, so the three columns can be told apart
                    // without a separate legend.
                    htmlFields[0, 2].value = CreateToolTipHTMLCode(VehicleA.Workname,objPageHeaderGen.GetSignleReducedHeaderHTMLTab(VehicleA));
                    // Each vehicle header calls GetSignleReducedHeaderHTMLTab on its own report
                    // object, so the three tooltips are built separately from VehicleA, VehicleB
                    // and VehicleDelta.
                    htmlFields[0, 3].value = CreateToolTipHTMLCode(VehicleB.Workname, objPageHeaderGen.GetSignleReducedHeaderHTMLTab(VehicleB));
                    // VehicleDelta is read through the same Workname and header members as the two
                    // vehicles. A null VehicleDelta fails here, before any data row is written.
                    htmlFields[0, 4].value = CreateToolTipHTMLCode(VehicleDelta.Workname, objPageHeaderGen.GetSignleReducedHeaderHTMLTab(VehicleDelta));
                    // The trailing space keeps the trend header cell from collapsing when the
                    // resource string is empty.
                    htmlFields[0, 5].value = rm.GetString(Resource.SR_Tendency) + " ";
                    // The header filler holds an empty string, while spacer rows put a
                    // non-breaking space in the same column.
                    htmlFields[0, 6].value = "";

                    // Running time row. The unit is taken only from VehicleA; columns 3 and 4 show
                    // bare values, so the shared unit column assumes all three vehicles format
                    // this figure in the same unit.
                    htmlFields[1, 0].value = rm.GetString(Resource.RIOKeyData1);
                    // A null ServiceReportKeyData on VehicleA throws at this first validity check
                    // and sends the whole tab to the catch. Example with A valid, B invalid and
                    // the delta valid: columns 1 to 4 read A's unit, A's value, "n.a." and the
                    // delta value.
                    if (VehicleA.ServiceReportKeyData.TotalTime.DataIsValid)
                    {
                        // When VehicleA is invalid both its unit and value read "n.a.", so the
                        // unit column can be "n.a." even when VehicleB and the delta hold valid
                        // values.
                        htmlFields[1, 1].value = VehicleA.ServiceReportKeyData.TotalTime.FormatedUnit;
                        // FormatedValue is shown as delivered by the key data object; this method
                        // applies no rounding or unit conversion of its own.
                        htmlFields[1, 2].value = VehicleA.ServiceReportKeyData.TotalTime.FormatedValue;
                    }
                    else
                    {
                        htmlFields[1, 1].value = "n.a.";
                        htmlFields[1, 2].value = "n.a.";
                    }

                    // VehicleB's flag is checked on its own, so its cell does not depend on
                    // whether VehicleA was valid.
                    if (VehicleB.ServiceReportKeyData.TotalTime.DataIsValid)
                    {
                        // Only VehicleB's formatted value is used; its FormatedUnit is never read
                        // in this row.
                        htmlFields[1, 3].value = VehicleB.ServiceReportKeyData.TotalTime.FormatedValue;
                    }
                    else
                    {
                        htmlFields[1, 3].value = "n.a.";
                    }

                    // The delta cell follows VehicleDelta's own flag and value. The method does
                    // not compute any difference from VehicleA and VehicleB itself.
                    if (VehicleDelta.ServiceReportKeyData.TotalTime.DataIsValid)
                    {
                        htmlFields[1, 4].value = VehicleDelta.ServiceReportKeyData.TotalTime.FormatedValue;
                    }
                    else
                    {
                        htmlFields[1, 4].value = "n.a.";
                    }

                    // This row has no trend mark; only rows that pass both VehicleA and
                    // VehicleDelta raw values to GetHTMLCodeDeltaTendenz get one.
                    htmlFields[1, 5].value = " &nbsp; ";

                    // Each data row repeats the same formatting: label in legend style, values
                    // left aligned, trend column centred. Column 6 of data rows is left at its
                    // default value and format.
                    htmlFields[1, 0].format = Constant.FormatVLegendeBright;
                    // Align is changed after the format is copied in, so the order of these two
                    // statements on each line matters.
                    htmlFields[1, 1].format = Constant.FormatValueBright; htmlFields[1, 1].format.align = Alignment.Left;
                    // Columns 2 to 4 get identical formats, so the three values of a row are
                    // aligned the same way.
                    htmlFields[1, 2].format = Constant.FormatValueBright; htmlFields[1, 2].format.align = Alignment.Left;
                    htmlFields[1, 3].format = Constant.FormatValueBright; htmlFields[1, 3].format.align = Alignment.Left;
                    // Column 4 is the delta column and gets the same left alignment as the two
                    // vehicle columns.
                    htmlFields[1, 4].format = Constant.FormatValueBright; htmlFields[1, 4].format.align = Alignment.Left;
                    htmlFields[1, 5].format = Constant.FormatValueBright; htmlFields[1, 5].format.align = Alignment.Center;


                    // Mileage row; like running time it carries no trend mark and takes its unit
                    // from VehicleA only.
                    htmlFields[2, 0].value = rm.GetString(Resource.RIOKeyData2);
                    // Mileage follows the same cell rules as running time: columns 1 and 2 follow
                    // VehicleA's flag, column 3 VehicleB's and column 4 VehicleDelta's.
                    if (VehicleA.ServiceReportKeyData.TotalMileage.DataIsValid)
                    {
                        htmlFields[2, 1].value = VehicleA.ServiceReportKeyData.TotalMileage.FormatedUnit;
                        htmlFields[2, 2].value = VehicleA.ServiceReportKeyData.TotalMileage.FormatedValue;
                    }
                    else 
                    {
                        htmlFields[2, 1].value = "n.a.";
                        htmlFields[2, 2].value = "n.a.";
                    }


                    // A VehicleB figure is shown without a unit, so the row depends on the unit
                    // written from VehicleA in column 1.
                    if (VehicleB.ServiceReportKeyData.TotalMileage.DataIsValid)
                    {
                        htmlFields[2, 3].value = VehicleB.ServiceReportKeyData.TotalMileage.FormatedValue;
                    }
                    else
                    {
                        htmlFields[2, 3].value = "n.a.";
                    }

                    // The delta mileage is the formatted value stored on VehicleDelta. When its
                    // flag is false, column 4 reads "n.a." even if both vehicles are valid.
                    if (VehicleDelta.ServiceReportKeyData.TotalMileage.DataIsValid)
                    {
                        htmlFields[2, 4].value = VehicleDelta.ServiceReportKeyData.TotalMileage.FormatedValue;
                    }
                    else
                    {
                        htmlFields[2, 4].value = "n.a.";
                    }

                    // This repeats the VehicleDelta mileage cell just written above and leaves the
                    // same value in column 4.
                    if (VehicleDelta.ServiceReportKeyData.TotalMileage.DataIsValid)
                    {
                        htmlFields[2, 4].value = VehicleDelta.ServiceReportKeyData.TotalMileage.FormatedValue;
                    }
                    else
                    {
                        htmlFields[2, 4].value = "n.a.";
                    }

                    // Here the trend cell has spaces around the non-breaking space, while the axis
                    // and tire rows use a bare "&nbsp;"; in both cases the cell holds no mark.
                    htmlFields[2, 5].value = " &nbsp; ";

                    htmlFields[2, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[2, 1].format = Constant.FormatValueBright; htmlFields[2, 1].format.align = Alignment.Left;
                    htmlFields[2, 2].format = Constant.FormatValueBright; htmlFields[2, 2].format.align = Alignment.Left;
                    htmlFields[2, 3].format = Constant.FormatValueBright; htmlFields[2, 3].format.align = Alignment.Left; 
                    htmlFields[2, 4].format = Constant.FormatValueBright; htmlFields[2, 4].format.align = Alignment.Left;
                    // The mileage trend cell keeps the centred format even though it holds no
                    // mark, so column 5 is styled the same all the way down.
                    htmlFields[2, 5].format = Constant.FormatValueBright; htmlFields[2, 5].format.align = Alignment.Center;
                    

                    //empty Row
                    htmlFields[3, 0].value = "&nbsp;";
                    // Every cell of a spacer row, including filler column 6, gets a non-breaking
                    // space, so no cell of the row is empty.
                    htmlFields[3, 1].value = "&nbsp;";
                    htmlFields[3, 2].value = "&nbsp;";
                    htmlFields[3, 3].value = "&nbsp;";
                    htmlFields[3, 4].value = "&nbsp;";
                    htmlFields[3, 5].value = "&nbsp;";
                    htmlFields[3, 6].value = "&nbsp;";

                    // Spacer rows copy the label and value formats of the rows around them, so
                    // they share their cell styling.
                    htmlFields[3, 0].format = Constant.FormatVLegendeBright;
                    // No alignment is set on spacer cells, so they keep the alignment
                    // FormatValueBright carries; for a cell holding only a space it has no visible
                    // effect.
                    htmlFields[3, 1].format = Constant.FormatValueBright;
                    htmlFields[3, 2].format = Constant.FormatValueBright;
                    htmlFields[3, 3].format = Constant.FormatValueBright;
                    htmlFields[3, 4].format = Constant.FormatValueBright;
                    htmlFields[3, 5].format = Constant.FormatValueBright;
                    // Column 6 of spacer rows uses the empty-value format, matching the header
                    // row.
                    htmlFields[3, 6].format = Constant.FormatEmptyValue;


                    //Row 9-----------------------------------------
                    htmlFields[4, 0].value = rm.GetString(Resource.RIOKeyData9);
                    // From here on each figure row follows one pattern: unit and value from
                    // VehicleA, value from VehicleB, value from VehicleDelta, then a trend mark.
                    // Any invalid input shows "n.a." in its own cell only.
                    if (VehicleA.ServiceReportKeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        // The marker number above is not the array index: this block writes array
                        // row 4, filling NumOfStopsPerKm under the RIOKeyData9 label. Example: A
                        // valid with "0.8", B invalid and the delta valid with "-0.1" gives A's
                        // unit, "0.8", "n.a.", "-0.1" and a trend mark from the two raw values.
                        htmlFields[4, 1].value = VehicleA.ServiceReportKeyData.NumOfStopsPerKm.FormatedUnit;
                        htmlFields[4, 2].value = VehicleA.ServiceReportKeyData.NumOfStopsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[4, 1].value = "n.a.";
                        htmlFields[4, 2].value = "n.a.";
                    }

                    // VehicleB contributes only its formatted string to this row; its raw value is
                    // not read anywhere.
                    if (VehicleB.ServiceReportKeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        htmlFields[4, 3].value = VehicleB.ServiceReportKeyData.NumOfStopsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[4, 3].value = "n.a.";
                    }

                    // The delta flag decides this cell and, together with VehicleA's flag, also
                    // the trend cell written next.
                    if (VehicleDelta.ServiceReportKeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        htmlFields[4, 4].value = VehicleDelta.ServiceReportKeyData.NumOfStopsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[4, 4].value = "n.a.";
                    }

                    // The trend mark needs both VehicleA and VehicleDelta to be valid; VehicleB is
                    // never consulted for it, so a valid VehicleB with an invalid delta still
                    // yields "n.a." here.
                    if (VehicleA.ServiceReportKeyData.NumOfStopsPerKm.DataIsValid && VehicleDelta.ServiceReportKeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        // The trend is derived from VehicleA's raw value and the delta's raw
                        // value, not from the formatted strings, so rounding in the display does
                        // not affect the mark.
                        htmlFields[4, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.NumOfStopsPerKm.RawValue, VehicleDelta.ServiceReportKeyData.NumOfStopsPerKm.RawValue);
                    }
                    else
                    {
                        // "n.a." is written literally rather than from the resource manager, so it
                        // is not localized like the row labels.
                        htmlFields[4, 5].value = "n.a.";
                    }


                    // Formats are assigned after all values of the row. Value and format are
                    // separate fields, so this order is not required.
                    htmlFields[4, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[4, 1].format = Constant.FormatValueBright; htmlFields[4, 1].format.align = Alignment.Left;
                    htmlFields[4, 2].format = Constant.FormatValueBright; htmlFields[4, 2].format.align = Alignment.Left;
                    htmlFields[4, 3].format = Constant.FormatValueBright; htmlFields[4, 3].format.align = Alignment.Left; 
                    htmlFields[4, 4].format = Constant.FormatValueBright; htmlFields[4, 4].format.align = Alignment.Left;
                    htmlFields[4, 5].format = Constant.FormatValueBright; htmlFields[4, 5].format.align = Alignment.Center; 


                    //Row 10-----------------------------------------
                    htmlFields[5, 0].value = rm.GetString(Resource.RIOKeyData10);
                    // Braking count per distance row; same validity and trend rules as the stop
                    // row above.
                    if (VehicleA.ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid)
                    {
                        // Braking row at array row 5; the unit shown is VehicleA's FormatedUnit
                        // for NumOfBrakingsPerKm.
                        htmlFields[5, 1].value = VehicleA.ServiceReportKeyData.NumOfBrakingsPerKm.FormatedUnit;
                        htmlFields[5, 2].value = VehicleA.ServiceReportKeyData.NumOfBrakingsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[5, 1].value = "n.a.";
                        htmlFields[5, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid)
                    {
                        htmlFields[5, 3].value = VehicleB.ServiceReportKeyData.NumOfBrakingsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[5, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid)
                    {
                        htmlFields[5, 4].value = VehicleDelta.ServiceReportKeyData.NumOfBrakingsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[5, 4].value = "n.a.";
                    }

                    // Example: with VehicleA valid and VehicleDelta invalid, columns 4 and 5 both
                    // read "n.a." while columns 1 to 3 still show data.
                    if (VehicleA.ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid && VehicleDelta.ServiceReportKeyData.NumOfBrakingsPerKm.DataIsValid)
                    {
                        // The raw values are passed as VehicleA first and VehicleDelta second, as
                        // in every trend row; new rows should keep that order.
                        htmlFields[5, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.NumOfBrakingsPerKm.RawValue, VehicleDelta.ServiceReportKeyData.NumOfBrakingsPerKm.RawValue);
                    }
                    else
                    {
                        htmlFields[5, 5].value = "n.a.";
                    }

                    htmlFields[5, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[5, 1].format = Constant.FormatValueBright; htmlFields[5, 1].format.align = Alignment.Left;
                    htmlFields[5, 2].format = Constant.FormatValueBright; htmlFields[5, 2].format.align = Alignment.Left;
                    htmlFields[5, 3].format = Constant.FormatValueBright; htmlFields[5, 3].format.align = Alignment.Left; 
                    htmlFields[5, 4].format = Constant.FormatValueBright; htmlFields[5, 4].format.align = Alignment.Left;
                    htmlFields[5, 5].format = Constant.FormatValueBright; htmlFields[5, 5].format.align = Alignment.Center;


                    //Row 11-----------------------------------------
                    htmlFields[6, 0].value = rm.GetString(Resource.RIOKeyData11);
                    // Shifting count per distance row; same rules as above.
                    if (VehicleA.ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid)
                    {
                        // Shifting row at array row 6, with the same three independent validity
                        // checks as the braking row.
                        htmlFields[6, 1].value = VehicleA.ServiceReportKeyData.NumOfShiftingsPerKm.FormatedUnit;
                        htmlFields[6, 2].value = VehicleA.ServiceReportKeyData.NumOfShiftingsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[6, 1].value = "n.a.";
                        htmlFields[6, 2].value = "n.a.";
                    }


                    if (VehicleB.ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid)
                    {
                        htmlFields[6, 3].value = VehicleB.ServiceReportKeyData.NumOfShiftingsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[6, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid)
                    {
                        htmlFields[6, 4].value = VehicleDelta.ServiceReportKeyData.NumOfShiftingsPerKm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[6, 4].value = "n.a.";
                    }

                    // The mark depends on A and the delta only, so a change in VehicleB alone
                    // leaves it as it is.
                    if (VehicleA.ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid && VehicleDelta.ServiceReportKeyData.NumOfShiftingsPerKm.DataIsValid)
                    {
                        htmlFields[6, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.NumOfShiftingsPerKm.RawValue, VehicleDelta.ServiceReportKeyData.NumOfShiftingsPerKm.RawValue);
                    }
                    else
                    {
                        htmlFields[6, 5].value = "n.a.";
                    }

                    htmlFields[6, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[6, 1].format = Constant.FormatValueBright; htmlFields[6, 1].format.align = Alignment.Left;
                    htmlFields[6, 2].format = Constant.FormatValueBright; htmlFields[6, 2].format.align = Alignment.Left;
                    htmlFields[6, 3].format = Constant.FormatValueBright; htmlFields[6, 3].format.align = Alignment.Left;
                    htmlFields[6, 4].format = Constant.FormatValueBright; htmlFields[6, 4].format.align = Alignment.Left;
                    htmlFields[6, 5].format = Constant.FormatValueBright; htmlFields[6, 5].format.align = Alignment.Center; 


                    //Row 12-----------------------------------------
                    htmlFields[7, 0].value = rm.GetString(Resource.RIOKeyData12);
                    // Drive to standstill time ratio row; the trend compares VehicleA's raw ratio
                    // with the delta's raw ratio.
                    if (VehicleA.ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        // Ratio row at array row 7. The unit comes from the data, so the ratio is
                        // shown in whatever unit the key data object formats it in.
                        htmlFields[7, 1].value = VehicleA.ServiceReportKeyData.RatioDriveToStandstillTime.FormatedUnit;
                        htmlFields[7, 2].value = VehicleA.ServiceReportKeyData.RatioDriveToStandstillTime.FormatedValue;
                    }
                    else
                    {
                        htmlFields[7, 1].value = "n.a.";
                        htmlFields[7, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        htmlFields[7, 3].value = VehicleB.ServiceReportKeyData.RatioDriveToStandstillTime.FormatedValue;
                    }
                    else
                    {
                        htmlFields[7, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        htmlFields[7, 4].value = VehicleDelta.ServiceReportKeyData.RatioDriveToStandstillTime.FormatedValue;
                    }
                    else
                    {
                        htmlFields[7, 4].value = "n.a.";
                    }

                    // Example: with all three flags true, columns 1 to 5 are all filled, and the
                    // mark is GetHTMLCodeDeltaTendenz called with A's raw ratio and the delta's
                    // raw ratio.
                    if (VehicleA.ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid && VehicleDelta.ServiceReportKeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        htmlFields[7, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.RatioDriveToStandstillTime.RawValue, VehicleDelta.ServiceReportKeyData.RatioDriveToStandstillTime.RawValue);
                    }
                    else
                    {
                        htmlFields[7, 5].value = "n.a.";
                    }

                    htmlFields[7, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[7, 1].format = Constant.FormatValueBright; htmlFields[7, 1].format.align = Alignment.Left;
                    htmlFields[7, 2].format = Constant.FormatValueBright; htmlFields[7, 2].format.align = Alignment.Left;
                    htmlFields[7, 3].format = Constant.FormatValueBright; htmlFields[7, 3].format.align = Alignment.Left;
                    htmlFields[7, 4].format = Constant.FormatValueBright; htmlFields[7, 4].format.align = Alignment.Left;
                    htmlFields[7, 5].format = Constant.FormatValueBright; htmlFields[7, 5].format.align = Alignment.Center; 

                    
                    //empty Row
                    htmlFields[8, 0].value = "&nbsp;";
                    // Second spacer, at array row 8, between the per-distance and ratio rows and
                    // the speed rows.
                    htmlFields[8, 1].value = "&nbsp;";
                    htmlFields[8, 2].value = "&nbsp;";
                    htmlFields[8, 3].value = "&nbsp;";
                    htmlFields[8, 4].value = "&nbsp;";
                    htmlFields[8, 5].value = "&nbsp;";
                    htmlFields[8, 6].value = "&nbsp;";

                    htmlFields[8, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[8, 1].format = Constant.FormatValueBright; 
                    htmlFields[8, 2].format = Constant.FormatValueBright; 
                    htmlFields[8, 3].format = Constant.FormatValueBright; 
                    htmlFields[8, 4].format = Constant.FormatValueBright; 
                    htmlFields[8, 5].format = Constant.FormatValueBright; 
                    htmlFields[8, 6].format = Constant.FormatEmptyValue;

                    //Row 16-----------------------------------------
                    htmlFields[9, 0].value = rm.GetString(Resource.RIOKeyData16);
                    // Average speed including stops; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        // Average speed with stops at array row 9. The marker number 16 matches
                        // its resource key RIOKeyData16, not the array index.
                        htmlFields[9, 1].value = VehicleA.ServiceReportKeyData.AverageSpeedWithStops.FormatedUnit;
                        htmlFields[9, 2].value = VehicleA.ServiceReportKeyData.AverageSpeedWithStops.FormatedValue;
                    }
                    else
                    {
                        htmlFields[9, 1].value = "n.a.";
                        htmlFields[9, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        htmlFields[9, 3].value = VehicleB.ServiceReportKeyData.AverageSpeedWithStops.FormatedValue;
                    }
                    else
                    {
                        htmlFields[9, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        htmlFields[9, 4].value = VehicleDelta.ServiceReportKeyData.AverageSpeedWithStops.FormatedValue;
                    }
                    else
                    {
                        htmlFields[9, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.AverageSpeedWithStops.DataIsValid && VehicleDelta.ServiceReportKeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        htmlFields[9, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.AverageSpeedWithStops.RawValue, VehicleDelta.ServiceReportKeyData.AverageSpeedWithStops.RawValue);
                    }
                    else
                    {
                        htmlFields[9, 5].value = "n.a.";
                    }

                    htmlFields[9, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[9, 1].format = Constant.FormatValueBright; htmlFields[9, 1].format.align = Alignment.Left;
                    htmlFields[9, 2].format = Constant.FormatValueBright; htmlFields[9, 2].format.align = Alignment.Left;
                    htmlFields[9, 3].format = Constant.FormatValueBright; htmlFields[9, 3].format.align = Alignment.Left;
                    htmlFields[9, 4].format = Constant.FormatValueBright; htmlFields[9, 4].format.align = Alignment.Left;
                    htmlFields[9, 5].format = Constant.FormatValueBright; htmlFields[9, 5].format.align = Alignment.Center;


                    //Row 17-----------------------------------------
                    htmlFields[10, 0].value = rm.GetString(Resource.RIOKeyData17);
                    // Average speed excluding stops; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid)
                    {
                        // Speed without stops at array row 10, under the RIOKeyData17 label.
                        htmlFields[10, 1].value = VehicleA.ServiceReportKeyData.AverageSpeedWithoutStops.FormatedUnit;
                        htmlFields[10, 2].value = VehicleA.ServiceReportKeyData.AverageSpeedWithoutStops.FormatedValue;
                    }
                    else
                    {
                        htmlFields[10, 1].value = "n.a.";
                        htmlFields[10, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid)
                    {
                        htmlFields[10, 3].value = VehicleB.ServiceReportKeyData.AverageSpeedWithoutStops.FormatedValue;
                    }
                    else
                    {
                        htmlFields[10, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid)
                    {
                        htmlFields[10, 4].value = VehicleDelta.ServiceReportKeyData.AverageSpeedWithoutStops.FormatedValue;
                    }
                    else
                    {
                        htmlFields[10, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid && VehicleDelta.ServiceReportKeyData.AverageSpeedWithoutStops.DataIsValid)
                    {
                        htmlFields[10, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.AverageSpeedWithoutStops.RawValue, VehicleDelta.ServiceReportKeyData.AverageSpeedWithoutStops.RawValue);
                    }
                    else
                    {
                        htmlFields[10, 5].value = "n.a.";
                    }

                    htmlFields[10, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[10, 1].format = Constant.FormatValueBright; htmlFields[10, 1].format.align = Alignment.Left;
                    htmlFields[10, 2].format = Constant.FormatValueBright; htmlFields[10, 2].format.align = Alignment.Left;
                    htmlFields[10, 3].format = Constant.FormatValueBright; htmlFields[10, 3].format.align = Alignment.Left;
                    htmlFields[10, 4].format = Constant.FormatValueBright; htmlFields[10, 4].format.align = Alignment.Left;
                    htmlFields[10, 5].format = Constant.FormatValueBright; htmlFields[10, 5].format.align = Alignment.Center;


                    //Row 18-----------------------------------------
                    htmlFields[11, 0].value = rm.GetString(Resource.SR_AvgSpeed);
                    // Row labelled with the average speed resource and filled from
                    // AverageSpeedSORT; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.AverageSpeedSORT.DataIsValid)
                    {
                        // The marker says 18, but this block fills array row 11 from the
                        // SR_AvgSpeed resource; from here on the marker numbers match neither the
                        // array index nor the resource key.
                        htmlFields[11, 1].value = VehicleA.ServiceReportKeyData.AverageSpeedSORT.FormatedUnit;
                        htmlFields[11, 2].value = VehicleA.ServiceReportKeyData.AverageSpeedSORT.FormatedValue;
                    }
                    else
                    {
                        htmlFields[11, 1].value = "n.a.";
                        htmlFields[11, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.AverageSpeedSORT.DataIsValid)
                    {
                        htmlFields[11, 3].value = VehicleB.ServiceReportKeyData.AverageSpeedSORT.FormatedValue;
                    }
                    else
                    {
                        htmlFields[11, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.AverageSpeedSORT.DataIsValid)
                    {
                        htmlFields[11, 4].value = VehicleDelta.ServiceReportKeyData.AverageSpeedSORT.FormatedValue;
                    }
                    else
                    {
                        htmlFields[11, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.AverageSpeedSORT.DataIsValid && VehicleDelta.ServiceReportKeyData.AverageSpeedSORT.DataIsValid)
                    {
                        htmlFields[11, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.AverageSpeedSORT.RawValue, VehicleDelta.ServiceReportKeyData.AverageSpeedSORT.RawValue);
                    }
                    else
                    {
                        htmlFields[11, 5].value = "n.a.";
                    }

                    htmlFields[11, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[11, 1].format = Constant.FormatValueBright; htmlFields[11, 1].format.align = Alignment.Left;
                    htmlFields[11, 2].format = Constant.FormatValueBright; htmlFields[11, 2].format.align = Alignment.Left;
                    htmlFields[11, 3].format = Constant.FormatValueBright; htmlFields[11, 3].format.align = Alignment.Left;
                    htmlFields[11, 4].format = Constant.FormatValueBright; htmlFields[11, 4].format.align = Alignment.Left;
                    htmlFields[11, 5].format = Constant.FormatValueBright; htmlFields[11, 5].format.align = Alignment.Center;


                    //empty Row
                    htmlFields[12, 0].value = "&nbsp;";
                    // Third spacer, at array row 12, between the speed rows and the oil
                    // temperature rows.
                    htmlFields[12, 1].value = "&nbsp;";
                    htmlFields[12, 2].value = "&nbsp;";
                    htmlFields[12, 3].value = "&nbsp;";
                    htmlFields[12, 4].value = "&nbsp;";
                    htmlFields[12, 5].value = "&nbsp;";
                    htmlFields[12, 6].value = "&nbsp;";

                    htmlFields[12, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[12, 1].format = Constant.FormatValueBright;
                    htmlFields[12, 2].format = Constant.FormatValueBright;
                    htmlFields[12, 3].format = Constant.FormatValueBright;
                    htmlFields[12, 4].format = Constant.FormatValueBright;
                    htmlFields[12, 5].format = Constant.FormatValueBright;
                    htmlFields[12, 6].format = Constant.FormatEmptyValue;

                    //Row 21-----------------------------------------
                    htmlFields[13, 0].value = rm.GetString(Resource.RIOKeyData18);
                    // Average of AverageTemperatureTrmsOil; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid)
                    {
                        // Array row 13, under the RIOKeyData18 label, although the marker above
                        // reads 21.
                        htmlFields[13, 1].value = VehicleA.ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedUnit;
                        htmlFields[13, 2].value = VehicleA.ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedValue;
                    }
                    else
                    {
                        htmlFields[13, 1].value = "n.a.";
                        htmlFields[13, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid)
                    {
                        htmlFields[13, 3].value = VehicleB.ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedValue;
                    }
                    else
                    {
                        htmlFields[13, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid)
                    {
                        htmlFields[13, 4].value = VehicleDelta.ServiceReportKeyData.AverageTemperatureTrmsOil.FormatedValue;
                    }
                    else
                    {
                        htmlFields[13, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid && VehicleDelta.ServiceReportKeyData.AverageTemperatureTrmsOil.DataIsValid)
                    {
                        htmlFields[13, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.AverageTemperatureTrmsOil.RawValue, VehicleDelta.ServiceReportKeyData.AverageTemperatureTrmsOil.RawValue);

                    }
                    else
                    {
                        htmlFields[13, 5].value = "n.a.";
                    }

                    htmlFields[13, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[13, 1].format = Constant.FormatValueBright; htmlFields[13, 1].format.align = Alignment.Left;
                    htmlFields[13, 2].format = Constant.FormatValueBright; htmlFields[13, 2].format.align = Alignment.Left;
                    htmlFields[13, 3].format = Constant.FormatValueBright; htmlFields[13, 3].format.align = Alignment.Left;
                    htmlFields[13, 4].format = Constant.FormatValueBright; htmlFields[13, 4].format.align = Alignment.Left;
                    htmlFields[13, 5].format = Constant.FormatValueBright; htmlFields[13, 5].format.align = Alignment.Center; 


                    //Row 22-----------------------------------------
                    htmlFields[14, 0].value = rm.GetString(Resource.RIOKeyData19);

                    // Average of AverageTemperatureRetOil; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid)
                    {
                        // Array row 14, under the RIOKeyData19 label. Each temperature row takes
                        // its own unit string from VehicleA, so the two rows may show different
                        // units.
                        htmlFields[14, 1].value = VehicleA.ServiceReportKeyData.AverageTemperatureRetOil.FormatedUnit;
                        htmlFields[14, 2].value = VehicleA.ServiceReportKeyData.AverageTemperatureRetOil.FormatedValue;
                    }
                    else
                    {
                        htmlFields[14, 1].value = "n.a.";
                        htmlFields[14, 2].value = "n.a.";
                    }


                    if (VehicleB.ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid)
                    {
                        htmlFields[14, 3].value = VehicleB.ServiceReportKeyData.AverageTemperatureRetOil.FormatedValue;
                    }
                    else
                    {
                        htmlFields[14, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid)
                    {
                        htmlFields[14, 4].value = VehicleDelta.ServiceReportKeyData.AverageTemperatureRetOil.FormatedValue;
                    }
                    else
                    {
                        htmlFields[14, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid && VehicleDelta.ServiceReportKeyData.AverageTemperatureRetOil.DataIsValid)
                    {
                        htmlFields[14, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.AverageTemperatureRetOil.RawValue, VehicleDelta.ServiceReportKeyData.AverageTemperatureRetOil.RawValue);
                    }
                    else
                    {
                        htmlFields[14, 5].value = "n.a.";
                    }

                    htmlFields[14, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[14, 1].format = Constant.FormatValueBright; htmlFields[14, 1].format.align = Alignment.Left;
                    htmlFields[14, 2].format = Constant.FormatValueBright; htmlFields[14, 2].format.align = Alignment.Left;
                    htmlFields[14, 3].format = Constant.FormatValueBright; htmlFields[14, 3].format.align = Alignment.Left;
                    htmlFields[14, 4].format = Constant.FormatValueBright; htmlFields[14, 4].format.align = Alignment.Left;
                    htmlFields[14, 5].format = Constant.FormatValueBright; htmlFields[14, 5].format.align = Alignment.Center;



                    //empty Row
                    htmlFields[15, 0].value = "&nbsp;";
                    // Spacer at array row 15, before the gear shift block.
                    htmlFields[15, 1].value = "&nbsp;";
                    htmlFields[15, 2].value = "&nbsp;";
                    htmlFields[15, 3].value = "&nbsp;";
                    htmlFields[15, 4].value = "&nbsp;";
                    htmlFields[15, 5].value = "&nbsp;";
                    htmlFields[15, 6].value = "&nbsp;";

                    htmlFields[15, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[15, 1].format = Constant.FormatValueBright;
                    htmlFields[15, 2].format = Constant.FormatValueBright;
                    htmlFields[15, 3].format = Constant.FormatValueBright;
                    htmlFields[15, 4].format = Constant.FormatValueBright;
                    htmlFields[15, 5].format = Constant.FormatValueBright;
                    htmlFields[15, 6].format = Constant.FormatEmptyValue;

                    //Row 33-----------------------------------------
                    htmlFields[16, 0].value = rm.GetString(Resource.RIOKeyData26);

                    // Gear shifts per hour; note the unit differs from the per-distance rows
                    // above, which is why it comes from the data rather than being fixed.
                    if (VehicleA.ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid)
                    {
                        // Array row 16, under the RIOKeyData26 label.
                        htmlFields[16, 1].value = VehicleA.ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedUnit;
                        htmlFields[16, 2].value = VehicleA.ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedValue;
                    }
                    else
                    {
                        htmlFields[16, 1].value = "n.a.";
                        htmlFields[16, 2].value = "n.a.";
                    }


                    if (VehicleB.ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid)
                    {
                        htmlFields[16, 3].value = VehicleB.ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedValue;
                    }
                    else
                    {
                        htmlFields[16, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid)
                    {
                        htmlFields[16, 4].value = VehicleDelta.ServiceReportKeyData.NumOfGearShiftsPerHour.FormatedValue;
                    }
                    else
                    {
                        htmlFields[16, 4].value = "n.a.";
                    }

                    // Example: with VehicleA invalid and VehicleDelta valid, columns 1, 2 and 5
                    // read "n.a." while column 4 still shows the delta value.
                    if (VehicleA.ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid && VehicleDelta.ServiceReportKeyData.NumOfGearShiftsPerHour.DataIsValid)
                    {
                        htmlFields[16, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.NumOfGearShiftsPerHour.RawValue, VehicleDelta.ServiceReportKeyData.NumOfGearShiftsPerHour.RawValue);
                    }
                    else
                    {
                        htmlFields[16, 5].value = "n.a.";
                    }

                    htmlFields[16, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[16, 1].format = Constant.FormatValueBright; htmlFields[16, 1].format.align = Alignment.Left;
                    htmlFields[16, 2].format = Constant.FormatValueBright; htmlFields[16, 2].format.align = Alignment.Left;
                    htmlFields[16, 3].format = Constant.FormatValueBright; htmlFields[16, 3].format.align = Alignment.Left;
                    htmlFields[16, 4].format = Constant.FormatValueBright; htmlFields[16, 4].format.align = Alignment.Left; 
                    htmlFields[16, 5].format = Constant.FormatValueBright; htmlFields[16, 5].format.align = Alignment.Center;


                    //Row 34-----------------------------------------
                    htmlFields[17, 0].value = rm.GetString(Resource.RIOKeyData28);

                    // Share of drive time in first gear; the four gear rows that follow use the
                    // same pattern and each gets its own trend mark.
                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid)
                    {
                        // First of four consecutive gear rows at array rows 17 to 20, with labels
                        // RIOKeyData28 to RIOKeyData31.
                        htmlFields[17, 1].value = VehicleA.ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedUnit;
                        htmlFields[17, 2].value = VehicleA.ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[17, 1].value = "n.a.";
                        htmlFields[17, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid)
                    {
                        htmlFields[17, 3].value = VehicleB.ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[17, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid)
                    {
                        htmlFields[17, 4].value = VehicleDelta.ServiceReportKeyData.PartOfDriveTime1Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[17, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid && VehicleDelta.ServiceReportKeyData.PartOfDriveTime1Gear_pm.DataIsValid)
                    {
                        htmlFields[17, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.PartOfDriveTime1Gear_pm.RawValue, VehicleDelta.ServiceReportKeyData.PartOfDriveTime1Gear_pm.RawValue);
                    }
                    else
                    {
                        htmlFields[17, 5].value = "n.a.";
                    }

                    htmlFields[17, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[17, 1].format = Constant.FormatValueBright; htmlFields[17, 1].format.align = Alignment.Left;
                    htmlFields[17, 2].format = Constant.FormatValueBright; htmlFields[17, 2].format.align = Alignment.Left; 
                    htmlFields[17, 3].format = Constant.FormatValueBright; htmlFields[17, 3].format.align = Alignment.Left; 
                    htmlFields[17, 4].format = Constant.FormatValueBright; htmlFields[17, 4].format.align = Alignment.Left;
                    htmlFields[17, 5].format = Constant.FormatValueBright; htmlFields[17, 5].format.align = Alignment.Center;


                    //Row 35-----------------------------------------
                    htmlFields[18, 0].value = rm.GetString(Resource.RIOKeyData29);

                    // Share of drive time in second gear.
                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid)
                    {
                        // Array row 18, filled from PartOfDriveTime2Gear_pm under RIOKeyData29.
                        htmlFields[18, 1].value = VehicleA.ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedUnit;
                        htmlFields[18, 2].value = VehicleA.ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[18, 1].value = "n.a.";
                        htmlFields[18, 2].value = "n.a.";
                    }



                    if (VehicleB.ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid)
                    {
                        htmlFields[18, 3].value = VehicleB.ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[18, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid)
                    {
                        htmlFields[18, 4].value = VehicleDelta.ServiceReportKeyData.PartOfDriveTime2Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[18, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid && VehicleDelta.ServiceReportKeyData.PartOfDriveTime2Gear_pm.DataIsValid)
                    {
                        htmlFields[18, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.PartOfDriveTime2Gear_pm.RawValue, VehicleDelta.ServiceReportKeyData.PartOfDriveTime2Gear_pm.RawValue);
                    }
                    else
                    {
                        htmlFields[18, 5].value = "n.a.";
                    }
                    htmlFields[18, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[18, 1].format = Constant.FormatValueBright; htmlFields[18, 1].format.align = Alignment.Left;
                    htmlFields[18, 2].format = Constant.FormatValueBright; htmlFields[18, 2].format.align = Alignment.Left;
                    htmlFields[18, 3].format = Constant.FormatValueBright; htmlFields[18, 3].format.align = Alignment.Left;
                    htmlFields[18, 4].format = Constant.FormatValueBright; htmlFields[18, 4].format.align = Alignment.Left;
                    htmlFields[18, 5].format = Constant.FormatValueBright; htmlFields[18, 5].format.align = Alignment.Center;


                    //Row 36-----------------------------------------
                    htmlFields[19, 0].value = rm.GetString(Resource.RIOKeyData30);
                    // Share of drive time in third gear.
                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid)
                    {
                        // Array row 19, under RIOKeyData30.
                        htmlFields[19, 1].value = VehicleA.ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedUnit;
                        htmlFields[19, 2].value = VehicleA.ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[19, 1].value = "n.a.";
                        htmlFields[19, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid)
                    {
                        htmlFields[19, 3].value = VehicleB.ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[19, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid)
                    {
                        htmlFields[19, 4].value = VehicleDelta.ServiceReportKeyData.PartOfDriveTime3Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[19, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid && VehicleDelta.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid)
                    {
                        htmlFields[19, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.PartOfDriveTime3Gear_pm.RawValue, VehicleDelta.ServiceReportKeyData.PartOfDriveTime3Gear_pm.RawValue);
                    }
                    else
                    {
                        htmlFields[19, 5].value = "n.a.";
                    }

                    htmlFields[19, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[19, 1].format = Constant.FormatValueBright; htmlFields[19, 1].format.align = Alignment.Left;
                    htmlFields[19, 2].format = Constant.FormatValueBright; htmlFields[19, 2].format.align = Alignment.Left;
                    htmlFields[19, 3].format = Constant.FormatValueBright; htmlFields[19, 3].format.align = Alignment.Left; 
                    htmlFields[19, 4].format = Constant.FormatValueBright; htmlFields[19, 4].format.align = Alignment.Left;
                    htmlFields[19, 5].format = Constant.FormatValueBright; htmlFields[19, 5].format.align = Alignment.Center; 

                    //Row 37-----------------------------------------
                    htmlFields[20, 0].value = rm.GetString(Resource.RIOKeyData31);

                    // Share of drive time in fourth gear.
                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid)
                    {
                        // Array row 20, under RIOKeyData31; the last gear row before the spacer.
                        htmlFields[20, 1].value = VehicleA.ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedUnit;
                        htmlFields[20, 2].value = VehicleA.ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[20, 1].value = "n.a.";
                        htmlFields[20, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid)
                    {
                        htmlFields[20, 3].value = VehicleB.ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[20, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid)
                    {
                        htmlFields[20, 4].value = VehicleDelta.ServiceReportKeyData.PartOfDriveTime4Gear_pm.FormatedValue;
                    }
                    else
                    {
                        htmlFields[20, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid && VehicleDelta.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid)
                    {
                        htmlFields[20, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.PartOfDriveTime4Gear_pm.RawValue, VehicleDelta.ServiceReportKeyData.PartOfDriveTime4Gear_pm.RawValue);
                    }
                    else
                    {
                        htmlFields[20, 5].value = "n.a.";
                    }

                    htmlFields[20, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[20, 1].format = Constant.FormatValueBright; htmlFields[20, 1].format.align = Alignment.Left;
                    htmlFields[20, 2].format = Constant.FormatValueBright; htmlFields[20, 2].format.align = Alignment.Left;
                    htmlFields[20, 3].format = Constant.FormatValueBright; htmlFields[20, 3].format.align = Alignment.Left; 
                    htmlFields[20, 4].format = Constant.FormatValueBright; htmlFields[20, 4].format.align = Alignment.Left;
                    htmlFields[20, 5].format = Constant.FormatValueBright; htmlFields[20, 5].format.align = Alignment.Center;


                    //empty Row
                    htmlFields[21, 0].value = "&nbsp;";
                    // Spacer at array row 21, before the Festbremspunkt row.
                    htmlFields[21, 1].value = "&nbsp;";
                    htmlFields[21, 2].value = "&nbsp;";
                    htmlFields[21, 3].value = "&nbsp;";
                    htmlFields[21, 4].value = "&nbsp;";
                    htmlFields[21, 5].value = "&nbsp;";
                    htmlFields[21, 6].value = "&nbsp;";

                    htmlFields[21, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[21, 1].format = Constant.FormatValueBright;
                    htmlFields[21, 2].format = Constant.FormatValueBright;
                    htmlFields[21, 3].format = Constant.FormatValueBright;
                    htmlFields[21, 4].format = Constant.FormatValueBright;
                    htmlFields[21, 5].format = Constant.FormatValueBright;
                    htmlFields[21, 6].format = Constant.FormatEmptyValue;


                    //Row 42-----------------------------------------
                    htmlFields[22, 0].value = rm.GetString(Resource.RIOKeyData37);

                    // Row filled from Festbremspunkt; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.Festbremspunkt.DataIsValid)
                    {
                        // Array row 22, under RIOKeyData37, filled from the Festbremspunkt member;
                        // the unit comes from VehicleA as in the other rows.
                        htmlFields[22, 1].value = VehicleA.ServiceReportKeyData.Festbremspunkt.FormatedUnit;
                        htmlFields[22, 2].value = VehicleA.ServiceReportKeyData.Festbremspunkt.FormatedValue;
                    }
                    else
                    {
                        htmlFields[22, 1].value = "n.a.";
                        htmlFields[22, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.Festbremspunkt.DataIsValid)
                    {
                        htmlFields[22, 3].value = VehicleB.ServiceReportKeyData.Festbremspunkt.FormatedValue;
                    }
                    else
                    {
                        htmlFields[22, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.Festbremspunkt.DataIsValid)
                    {
                        htmlFields[22, 4].value = VehicleDelta.ServiceReportKeyData.Festbremspunkt.FormatedValue;
                    }
                    else
                    {
                        htmlFields[22, 4].value = "n.a.";
                    }

                    if (VehicleA.ServiceReportKeyData.Festbremspunkt.DataIsValid && VehicleDelta.ServiceReportKeyData.Festbremspunkt.DataIsValid)
                    {
                        htmlFields[22, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.Festbremspunkt.RawValue, VehicleDelta.ServiceReportKeyData.Festbremspunkt.RawValue);
                    }
                    else
                    {
                        htmlFields[22, 5].value = "n.a.";
                    }

                    htmlFields[22, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[22, 1].format = Constant.FormatValueBright; htmlFields[22, 1].format.align = Alignment.Left;
                    htmlFields[22, 2].format = Constant.FormatValueBright; htmlFields[22, 2].format.align = Alignment.Left; 
                    htmlFields[22, 3].format = Constant.FormatValueBright; htmlFields[22, 3].format.align = Alignment.Left;
                    htmlFields[22, 4].format = Constant.FormatValueBright; htmlFields[22, 4].format.align = Alignment.Left;
                    htmlFields[22, 5].format = Constant.FormatValueBright; htmlFields[22, 5].format.align = Alignment.Center;




                    //empty Row
                    htmlFields[23,0].value = "&nbsp;";
                    // Spacer at array row 23, written with the same values and formats as the
                    // other spacers.
                    htmlFields[23,1].value = "&nbsp;";
                    htmlFields[23,2].value = "&nbsp;";
                    htmlFields[23,3].value = "&nbsp;";
                    htmlFields[23,4].value = "&nbsp;";
                    htmlFields[23,5].value = "&nbsp;";
                    htmlFields[23,6].value = "&nbsp;";

                    htmlFields[23, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[23, 1].format = Constant.FormatValueBright;
                    htmlFields[23, 2].format = Constant.FormatValueBright;
                    htmlFields[23, 3].format = Constant.FormatValueBright;
                    htmlFields[23, 4].format = Constant.FormatValueBright;
                    htmlFields[23, 5].format = Constant.FormatValueBright;
                    htmlFields[23, 6].format = Constant.FormatEmptyValue;


                    //Axis Correction Value
                    htmlFields[24, 0].value = rm.GetString(Resource.RIO_CorrAxle);

                    // Axis correction row has no unit: a valid VehicleA leaves column 1 as an
                    // empty string, while an invalid one writes "n.a." there.
                    if (VehicleA.ServiceReportKeyData.AxisCorrectionValue.DataIsValid)
                    {
                       
                        // Value is set before the unit cell here, unlike the other rows; order
                        // does not matter because they are different cells.
                        htmlFields[24, 2].value = VehicleA.ServiceReportKeyData.AxisCorrectionValue.FormatedValue;
                        // When VehicleA is valid, an empty string rather than a non-breaking space
                        // goes into the unit cell.
                        htmlFields[24, 1].value = "";
                    }
                    else
                    {
                       
                        htmlFields[24, 1].value = "n.a.";
                        htmlFields[24, 2].value = "n.a.";
                    }

                    // The axis correction values of VehicleB and VehicleDelta follow the usual
                    // rule of one flag per cell.
                    if (VehicleB.ServiceReportKeyData.AxisCorrectionValue.DataIsValid)
                    {
                        htmlFields[24, 3].value = VehicleB.ServiceReportKeyData.AxisCorrectionValue.FormatedValue;
                    }
                    else
                    {
                        htmlFields[24, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.AxisCorrectionValue.DataIsValid)
                    {
                        htmlFields[24, 4].value = VehicleDelta.ServiceReportKeyData.AxisCorrectionValue.FormatedValue;
                    }
                    else
                    {
                        htmlFields[24, 4].value = "n.a.";
                    }

                    // No trend mark for the axis correction value.
                    htmlFields[24, 5].value = "&nbsp;";

                    htmlFields[24, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[24, 1].format = Constant.FormatValueBright; htmlFields[24, 1].format.align = Alignment.Left;
                    htmlFields[24, 2].format = Constant.FormatValueBright; htmlFields[24, 2].format.align = Alignment.Left;
                    htmlFields[24, 3].format = Constant.FormatValueBright; htmlFields[24, 3].format.align = Alignment.Left;
                    htmlFields[24, 4].format = Constant.FormatValueBright; htmlFields[24, 4].format.align = Alignment.Left;
                    // The empty trend cell of the axis row is still centred like the trend cells
                    // around it.
                    htmlFields[24, 5].format = Constant.FormatValueBright; htmlFields[24, 5].format.align = Alignment.Center;

                    //Dynamische ReifenRadius
                    htmlFields[25, 0].value = rm.GetString(Resource.RIO_DynTyreRad);

                    // Tire radius unit is fixed to millimetres here instead of being taken from
                    // FormatedUnit, so a FormatedValue in another unit would be labelled wrongly.
                    if (VehicleA.ServiceReportKeyData.DynamicTireRadius.DataIsValid)
                    {
                        htmlFields[25, 1].value = "mm";
                        // VehicleA's tire radius is shown as formatted, and the "mm" above is
                        // written only together with this value.
                        htmlFields[25, 2].value = VehicleA.ServiceReportKeyData.DynamicTireRadius.FormatedValue;
                    }
                    else
                    {
                        htmlFields[25, 1].value = "n.a.";
                        htmlFields[25, 2].value = "n.a.";
                    }

                    if (VehicleB.ServiceReportKeyData.DynamicTireRadius.DataIsValid)
                    {
                        htmlFields[25, 3].value = VehicleB.ServiceReportKeyData.DynamicTireRadius.FormatedValue;
                    }
                    else
                    {
                        htmlFields[25, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.DynamicTireRadius.DataIsValid)
                    {
                        htmlFields[25, 4].value = VehicleDelta.ServiceReportKeyData.DynamicTireRadius.FormatedValue;
                    }
                    else
                    {
                        htmlFields[25, 4].value = "n.a.";
                    }

                    // No trend mark for the tire radius.
                    htmlFields[25, 5].value = "&nbsp;";

                    // The radius cells get the same left-aligned formats as other rows; only the
                    // source of the unit text differs.
                    htmlFields[25, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[25, 1].format = Constant.FormatValueBright; htmlFields[25, 1].format.align = Alignment.Left;
                    htmlFields[25, 2].format = Constant.FormatValueBright; htmlFields[25, 2].format.align = Alignment.Left; 
                    htmlFields[25, 3].format = Constant.FormatValueBright; htmlFields[25, 3].format.align = Alignment.Left;
                    htmlFields[25, 4].format = Constant.FormatValueBright; htmlFields[25, 4].format.align = Alignment.Left;
                    htmlFields[25, 5].format = Constant.FormatValueBright; htmlFields[25, 5].format.align = Alignment.Center;


                    //empty Row
                    htmlFields[26, 0].value = "&nbsp;";
                    // Spacer at array row 26, before the fuel row.
                    htmlFields[26, 1].value = "&nbsp;";
                    htmlFields[26, 2].value = "&nbsp;";
                    htmlFields[26, 3].value = "&nbsp;";
                    htmlFields[26, 4].value = "&nbsp;";
                    htmlFields[26, 5].value = "&nbsp;";
                    htmlFields[26, 6].value = "&nbsp;";

                    htmlFields[26, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[26, 1].format = Constant.FormatValueBright;
                    htmlFields[26, 2].format = Constant.FormatValueBright;
                    htmlFields[26, 3].format = Constant.FormatValueBright;
                    htmlFields[26, 4].format = Constant.FormatValueBright;
                    htmlFields[26, 5].format = Constant.FormatValueBright;
                    htmlFields[26, 6].format = Constant.FormatEmptyValue;

                    //Row 51-----------------------------------------
                    htmlFields[27, 0].value = rm.GetString(Resource.RIOKeyData42);

                    // Fuel use per 100 km; same pattern with trend mark.
                    if (VehicleA.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        // Array row 27, under RIOKeyData42; the last row that carries a trend
                        // mark.
                        htmlFields[27, 1].value = VehicleA.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedUnit;
                        htmlFields[27, 2].value = VehicleA.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue;
                    }
                    else
                    {
                        htmlFields[27, 1].value = "n.a.";
                        htmlFields[27, 2].value = "n.a.";
                    }
 

                    if (VehicleB.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        htmlFields[27, 3].value = VehicleB.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue;
                    }
                    else
                    {
                        htmlFields[27, 3].value = "n.a.";
                    }

                    if (VehicleDelta.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        htmlFields[27, 4].value = VehicleDelta.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue;
                    }
                    else
                    {
                        htmlFields[27, 4].value = "n.a.";
                    }

                    // Example: with all three fuel flags valid, columns 1 to 5 are filled. The
                    // same VehicleA and VehicleB flags also decide the version cells two rows
                    // further down.
                    if (VehicleA.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid && VehicleDelta.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        htmlFields[27, 5].value = GetHTMLCodeDeltaTendenz(VehicleA.ServiceReportKeyData.FuelConsumptiomPer_100km.RawValue, VehicleDelta.ServiceReportKeyData.FuelConsumptiomPer_100km.RawValue);
                    }
                    else
                    {
                        htmlFields[27, 5].value = "n.a.";
                    }

                    htmlFields[27, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[27, 1].format = Constant.FormatValueBright; htmlFields[27, 1].format.align = Alignment.Left;
                    htmlFields[27, 2].format = Constant.FormatValueBright; htmlFields[27, 2].format.align = Alignment.Left; 
                    htmlFields[27, 3].format = Constant.FormatValueBright; htmlFields[27, 3].format.align = Alignment.Left;
                    htmlFields[27, 4].format = Constant.FormatValueBright; htmlFields[27, 4].format.align = Alignment.Left;
                    htmlFields[27, 5].format = Constant.FormatValueBright; htmlFields[27, 5].format.align = Alignment.Center;


                    //empty Row
                    htmlFields[28, 0].value = "&nbsp;";
                    // Spacer at array row 28, before the version row.
                    htmlFields[28, 1].value = "&nbsp;";
                    htmlFields[28, 2].value = "&nbsp;";
                    htmlFields[28, 3].value = "&nbsp;";
                    htmlFields[28, 4].value = "&nbsp;";
                    htmlFields[28, 5].value = "&nbsp;";
                    htmlFields[28, 6].value = "&nbsp;";

                    htmlFields[28, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[28, 1].format = Constant.FormatValueBright;
                    htmlFields[28, 2].format = Constant.FormatValueBright;
                    htmlFields[28, 3].format = Constant.FormatValueBright;
                    htmlFields[28, 4].format = Constant.FormatValueBright;
                    htmlFields[28, 5].format = Constant.FormatValueBright;
                    htmlFields[28, 6].format = Constant.FormatEmptyValue;


                    //Software runtime version row
                    htmlFields[29, 0].value = rm.GetString(Resource.RIO_Version);

                    // The runtime version cells are gated on the fuel consumption validity flag,
                    // not on any flag of their own, so an invalid fuel figure also hides the
                    // version string.
                    if (VehicleA.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        // RuntimeVersion is a plain member written directly. It is not a formatted
                        // value with a validity flag of its own.
                        htmlFields[29, 2].value = VehicleA.ServiceReportKeyData.RuntimeVersion;
                        // A non-breaking space, not an empty string, keeps the unit cell of this
                        // row from collapsing.
                        htmlFields[29, 1].value = "&nbsp;";
                    }
                    else
                    {
                        // When VehicleA's fuel figure is invalid, both the unit cell and the
                        // version cell read "n.a.".
                        htmlFields[29, 1].value = "n.a.";
                        htmlFields[29, 2].value = "n.a.";

                    }

                    // VehicleB's version depends on VehicleB's own fuel flag, so it can appear
                    // while VehicleA's cell reads "n.a.", or the other way round.
                    if (VehicleB.ServiceReportKeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        htmlFields[29, 3].value = VehicleB.ServiceReportKeyData.RuntimeVersion;
                    }
                    else
                    {
                        // This "n.a." follows VehicleB's fuel flag only; when the flag is true,
                        // RuntimeVersion is written whatever it contains.
                        htmlFields[29, 3].value = "n.a.";
                    }

                    // A version has no meaningful difference, so the delta column of this row is
                    // always "n.a.".
                    htmlFields[29, 4].value = "n.a.";
                    // The version row has no trend mark.
                    htmlFields[29, 5].value = "&nbsp;";
                    // Unlike the other data rows, this last row fills column 6 explicitly.
                    htmlFields[29, 6].value = "&nbsp;";

                    // The version row gets the same formats as the data rows, and its column 6
                    // keeps the default format despite its explicit value.
                    htmlFields[29, 0].format = Constant.FormatVLegendeBright;
                    htmlFields[29, 1].format = Constant.FormatValueBright; htmlFields[29, 1].format.align = Alignment.Left;
                    htmlFields[29, 2].format = Constant.FormatValueBright; htmlFields[29, 2].format.align = Alignment.Left;
                    htmlFields[29, 3].format = Constant.FormatValueBright; htmlFields[29, 3].format.align = Alignment.Left; 
                    htmlFields[29, 4].format = Constant.FormatValueBright; htmlFields[29, 4].format.align = Alignment.Left;
                    htmlFields[29, 5].format = Constant.FormatValueBright; htmlFields[29, 5].format.align = Alignment.Center;

                // The table is written with zero border and padding at 100 percent width; the
                // final argument to HTMLWriter.Table is passed as true for this tab. The title is
                // separated from the table by a line break.
                return KeyDataTitel + "<br>" + HTMLWriter.Table(htmlFields, 0, 0, 100, true).ToString();

            }
            catch (Exception ex)
            {
                // The exception is logged before the fallback is returned, so the failure cause is
                // only visible in the log, not in the report.
                objLogger.Log(ex);
                // On failure the tab shows one localized "not available" message with an attention
                // image instead of the table, so the caller always receives HTML and never an
                // exception.
                return HTMLWriter.CreateMessage(rm.GetString(Resource.SR_NA), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Bright).ToString();
            }
        }

    }//class
}//nC
