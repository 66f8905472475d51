/*
 * Builds the key data tab for one vehicle as an HTML table of 30 rows by 4 columns, and provides
 * small cell and merge helpers for adaption values. GetHTMLCodeKeyDataTab fills the header row
 * itself and passes each of rows 1 to 29 to SetKeyDataRow. SetKeyDataRow writes the label, unit,
 * value and filler cells with their formats; a null label makes a spacer row and an invalid figure
 * shows "n.a.". The finished grid is passed to HTMLWriter.Table under a localized title, and any
 * exception is logged through objLogger and replaced by a "not available" message. The Fill
 * helpers each return one value-formatted cell, holding either one figure or three figures joined
 * by GetTripleCell.
 */
using System;
using System.ComponentModel;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>
        /// Key data page of one vehicle: the rows of the delta key data page (GetHTMLCodeKeyDataTabDelta)
        /// with the label, the unit and the vehicle's value.
        /// </summary>
        private string GetHTMLCodeKeyDataTab(DIWAServiceReportData dataObject, BackgroundWorker worker)
        {
            // Everything up to the return is inside this try, so a row index past the array, a
            // missing key data object or a failing resource lookup all end in the message below.
            try
            {
                string KeyDataTitel = GetCommentHTMLString(rm.GetString(Resource.SR_KeyData));
                // Row 0 is the header and rows 1 to 29 are written below, so the first dimension
                // of 30 is fully used. Adding a row means enlarging it; otherwise SetKeyDataRow
                // throws IndexOutOfRangeException and the catch replaces the whole tab.
                HtmlTabField[,] htmlFields = new HtmlTabField[30, 4];

                htmlFields[0, 0].format = Constant.FormatVLegendBright;
                // Only the label header cell is given a width; the unit, value and filler headers
                // keep whatever their format constants carry.
                htmlFields[0, 0].format.width = 300;
                htmlFields[0, 1].format = Constant.FormatVLegendBright;
                htmlFields[0, 2].format = Constant.FormatVLegendBright;
                // Column 3 holds no data in any row. It gets the empty-value format here and a
                // non-breaking space in every row written by SetKeyDataRow.
                htmlFields[0, 3].format = Constant.FormatEmptyValue;
                htmlFields[0, 0].value = rm.GetString(Resource.RIO_Indice);
                htmlFields[0, 1].value = rm.GetString(Resource.RIO_Unit);
                // The value column header is the vehicle's work name, with the reduced page header
                // of the same report object passed to CreateToolTipHTMLCode as tooltip content.
                htmlFields[0, 2].value = CreateToolTipHTMLCode(dataObject.Workname, objPageHeaderGen.GetSignleReducedHeaderHTMLTab(dataObject));
                htmlFields[0, 3].value = "";

                // keys is read once here; if ServiceReportKeyData is null, the first member access
                // on the next line throws and the catch takes over.
                var keys = dataObject.ServiceReportKeyData;
                // Each call passes one key data field's validity flag, formatted unit and
                // formatted value, and SetKeyDataRow decides which of them reach the cells.
                SetKeyDataRow(htmlFields, 1, Resource.RIOKeyData1, keys.TotalTime.DataIsValid, keys.TotalTime.FormatedUnit, keys.TotalTime.FormatedValue);
                SetKeyDataRow(htmlFields, 2, Resource.RIOKeyData2, keys.TotalMileage.DataIsValid, keys.TotalMileage.FormatedUnit, keys.TotalMileage.FormatedValue);
                // A null label key makes a spacer row, and the validity, unit and value passed
                // with it are ignored.
                SetKeyDataRow(htmlFields, 3, null, false, "", "");
                SetKeyDataRow(htmlFields, 4, Resource.RIOKeyData9, keys.NumOfStopsPerKm.DataIsValid, keys.NumOfStopsPerKm.FormatedUnit, keys.NumOfStopsPerKm.FormatedValue);
                SetKeyDataRow(htmlFields, 5, Resource.RIOKeyData10, keys.NumOfBrakingsPerKm.DataIsValid, keys.NumOfBrakingsPerKm.FormatedUnit, keys.NumOfBrakingsPerKm.FormatedValue);
                SetKeyDataRow(htmlFields, 6, Resource.RIOKeyData11, keys.NumOfShiftingsPerKm.DataIsValid, keys.NumOfShiftingsPerKm.FormatedUnit, keys.NumOfShiftingsPerKm.FormatedValue);
                SetKeyDataRow(htmlFields, 7, Resource.RIOKeyData12, keys.RatioDriveToStandstillTime.DataIsValid, keys.RatioDriveToStandstillTime.FormatedUnit, keys.RatioDriveToStandstillTime.FormatedValue);
                SetKeyDataRow(htmlFields, 8, null, false, "", "");
                SetKeyDataRow(htmlFields, 9, Resource.RIOKeyData16, keys.AverageSpeedWithStops.DataIsValid, keys.AverageSpeedWithStops.FormatedUnit, keys.AverageSpeedWithStops.FormatedValue);
                SetKeyDataRow(htmlFields, 10, Resource.RIOKeyData17, keys.AverageSpeedWithoutStops.DataIsValid, keys.AverageSpeedWithoutStops.FormatedUnit, keys.AverageSpeedWithoutStops.FormatedValue);
                SetKeyDataRow(htmlFields, 11, Resource.SR_AvgSpeed, keys.AverageSpeedSORT.DataIsValid, keys.AverageSpeedSORT.FormatedUnit, keys.AverageSpeedSORT.FormatedValue);
                SetKeyDataRow(htmlFields, 12, null, false, "", "");
                SetKeyDataRow(htmlFields, 13, Resource.RIOKeyData18, keys.AverageTemperatureTrmsOil.DataIsValid, keys.AverageTemperatureTrmsOil.FormatedUnit, keys.AverageTemperatureTrmsOil.FormatedValue);
                SetKeyDataRow(htmlFields, 14, Resource.RIOKeyData19, keys.AverageTemperatureRetOil.DataIsValid, keys.AverageTemperatureRetOil.FormatedUnit, keys.AverageTemperatureRetOil.FormatedValue);
                SetKeyDataRow(htmlFields, 15, null, false, "", "");
                SetKeyDataRow(htmlFields, 16, Resource.RIOKeyData26, keys.NumOfGearShiftsPerHour.DataIsValid, keys.NumOfGearShiftsPerHour.FormatedUnit, keys.NumOfGearShiftsPerHour.FormatedValue);
                SetKeyDataRow(htmlFields, 17, Resource.RIOKeyData28, keys.PartOfDriveTime1Gear_pm.DataIsValid, keys.PartOfDriveTime1Gear_pm.FormatedUnit, keys.PartOfDriveTime1Gear_pm.FormatedValue);
                SetKeyDataRow(htmlFields, 18, Resource.RIOKeyData29, keys.PartOfDriveTime2Gear_pm.DataIsValid, keys.PartOfDriveTime2Gear_pm.FormatedUnit, keys.PartOfDriveTime2Gear_pm.FormatedValue);
                SetKeyDataRow(htmlFields, 19, Resource.RIOKeyData30, keys.PartOfDriveTime3Gear_pm.DataIsValid, keys.PartOfDriveTime3Gear_pm.FormatedUnit, keys.PartOfDriveTime3Gear_pm.FormatedValue);
                SetKeyDataRow(htmlFields, 20, Resource.RIOKeyData31, keys.PartOfDriveTime4Gear_pm.DataIsValid, keys.PartOfDriveTime4Gear_pm.FormatedUnit, keys.PartOfDriveTime4Gear_pm.FormatedValue);
                SetKeyDataRow(htmlFields, 21, null, false, "", "");
                SetKeyDataRow(htmlFields, 22, Resource.RIOKeyData37, keys.Festbremspunkt.DataIsValid, keys.Festbremspunkt.FormatedUnit, keys.Festbremspunkt.FormatedValue);
                SetKeyDataRow(htmlFields, 23, null, false, "", "");
                // Axis correction and tire radius take their unit from FormatedUnit here, whereas
                // the delta tab writes an empty string and a fixed "mm" for these two rows.
                SetKeyDataRow(htmlFields, 24, Resource.RIO_CorrAxle, keys.AxisCorrectionValue.DataIsValid, keys.AxisCorrectionValue.FormatedUnit, keys.AxisCorrectionValue.FormatedValue);
                SetKeyDataRow(htmlFields, 25, Resource.RIO_DynTyreRad, keys.DynamicTireRadius.DataIsValid, keys.DynamicTireRadius.FormatedUnit, keys.DynamicTireRadius.FormatedValue);
                SetKeyDataRow(htmlFields, 26, null, false, "", "");
                SetKeyDataRow(htmlFields, 27, Resource.RIOKeyData42, keys.FuelConsumptiomPer_100km.DataIsValid, keys.FuelConsumptiomPer_100km.FormatedUnit, keys.FuelConsumptiomPer_100km.FormatedValue);
                SetKeyDataRow(htmlFields, 28, null, false, "", "");
                // as on the delta page, the runtime version is shown with the fuel figure
                SetKeyDataRow(htmlFields, 29, Resource.RIO_Version, keys.FuelConsumptiomPer_100km.DataIsValid, "&nbsp;", keys.RuntimeVersion);

                return KeyDataTitel + "<br>" + HTMLWriter.Table(htmlFields, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // The fallback is the localized SR_NA text with the attention image, so the caller
                // receives HTML in either case.
                return HTMLWriter.CreateMessage(rm.GetString(Resource.SR_NA), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Bright).ToString();
            }
        }

        /// <summary>One row of the key data page; a row without label is an empty spacer row.</summary>
        private void SetKeyDataRow(HtmlTabField[,] htmlFields, int row, string labelKey, bool valid, string unit, string value)
        {
            // Only null selects a spacer; an empty label key still goes through rm.GetString.
            if (labelKey == null)
            {
                htmlFields[row, 0].value = "&nbsp;";
                htmlFields[row, 1].value = "&nbsp;";
                htmlFields[row, 2].value = "&nbsp;";
            }
            else
            {
                htmlFields[row, 0].value = rm.GetString(labelKey);
                // Validity decides the unit and the value together: with valid false, a field
                // holding unit "km" and value "1234" shows "n.a." in both cells. The "n.a." text
                // is a literal and is not taken from the resource manager.
                htmlFields[row, 1].value = valid ? unit : "n.a.";
                htmlFields[row, 2].value = valid ? value : "n.a.";
            }
            // The filler column gets a non-breaking space in every row, whether data or spacer.
            htmlFields[row, 3].value = "&nbsp;";

            // Spacer rows get the same formats as data rows, including left alignment of columns 1
            // and 2, so every row below the header is styled alike.
            htmlFields[row, 0].format = Constant.FormatVLegendeBright;
            htmlFields[row, 1].format = Constant.FormatValueBright; htmlFields[row, 1].format.align = Alignment.Left;
            htmlFields[row, 2].format = Constant.FormatValueBright; htmlFields[row, 2].format.align = Alignment.Left;
            htmlFields[row, 3].format = Constant.FormatEmptyValue;
        }

        /// <summary>Cell of an adaption pressure.</summary>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue value)
        {
            // The pressure passes through FormatPressureValue, so 12.34 becomes "12.3" and an
            // exact zero becomes "0".
            return new HtmlTabField() { format = Constant.FormatValueBright, value = FormatPressureValue(value.Value) };
        }

        /// <summary>Cell of an adaption pressure of readout A, readout B and their difference, stacked.</summary>
        private HtmlTabField FillPressureCell(DIWAAdaptionValue valueA, DIWAAdaptionValue valueB, DIWAAdaptionValue valueDelta)
        {
            // All three pressures go through FormatPressureValue before GetTripleCell combines
            // them in the order A, B, difference. A zero difference therefore shows as "0" and not
            // "0.0".
            return new HtmlTabField() { format = Constant.FormatValueBright, value = GetTripleCell(FormatPressureValue(valueA.Value), FormatPressureValue(valueB.Value), FormatPressureValue(valueDelta.Value)) };
        }

        /// <summary>Cell of a counter.</summary>
        private HtmlTabField FillNumeriusCell(int value)
        {
            // The counter is written with plain ToString, without grouping or padding.
            return new HtmlTabField() { format = Constant.FormatValueBright, value = value.ToString() };
        }

        /// <summary>
        /// Counter form of the stacked cell: readout A, readout B and their difference are each
        /// converted with ToString and handed to GetTripleCell in that order.
        /// </summary>
        private HtmlTabField FillNumeriusCell(int valueA, int valueB, int valueDelta)
        {
            return new HtmlTabField() { format = Constant.FormatValueBright, value = GetTripleCell(valueA.ToString(), valueB.ToString(), valueDelta.ToString()) };
        }

        /// <summary>Cell of a double value (pressure curves, slip).</summary>
        private HtmlTabField FillCoubleCell(double value)
        {
            // Unlike pressures, a double here uses the default ToString with no fixed decimals, so
            // 1.234 stays "1.234" where a pressure would show "1.2".
            return new HtmlTabField() { format = Constant.FormatValueBright, value = value.ToString() };
        }

        /// <summary>
        /// Each of the three doubles keeps its full default ToString form before GetTripleCell
        /// joins them.
        /// </summary>
        private HtmlTabField FillCoubleCell(double valueA, double valueB, double valueDelta)
        {
            return new HtmlTabField() { format = Constant.FormatValueBright, value = GetTripleCell(valueA.ToString(), valueB.ToString(), valueDelta.ToString()) };
        }

        /// <summary>A pressure with one decimal; an exact zero as "0".</summary>
        private string FormatPressureValue(double value)
        {
            // Only an exact zero takes this branch; -0.0 also compares equal. A small value such
            // as 0.04 falls through and prints as "0.0" with "F1".
            if (value == 0.0D)
                return "0";
            else
                return value.ToString("F1");
        }

        /// <summary>
        /// Cell merging of the adaption pages (41 rows by 9 columns): each title row (0, 2, 9, 16,
        /// 23, 28, 30, 32, 34, 38) spans the eight class columns.
        /// </summary>
        private HtmlTabMergeRow[] CreateDIWAAdaptionTabMerging()
        {
            // Each entry is an array row that receives one merge record, so the length of this
            // list, ten, sets the size of the returned array.
            int[] titleRows = new int[] { 0, 2, 9, 16, 23, 28, 30, 32, 34, 38 };
            HtmlTabMergeRow[] merge = new HtmlTabMergeRow[titleRows.Length];
            for (int i = 0; i < titleRows.Length; i++)
            {
                merge[i].row = titleRows[i];
                // Merging starts at column 1, which leaves column 0 of each title row as a cell of
                // its own.
                merge[i].startpos = 1;
                // Eight cells counted from column 1 end at column 8, the last column of a
                // nine-column table.
                merge[i].NumberOfCells = 8;
            }
            // The records follow the order of titleRows, so the returned array is sorted by row.
            return merge;
        }
    }
}
