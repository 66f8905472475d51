using System;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// Computes key figures (DIWAKeyFigues) from runtime data. The common part below works on the
    /// header field (ID 0) and the totals field (ID 7) that the transmission units share; each
    /// family adds the overload for its own data class in KeyFigureManager.&lt;Family&gt;.cs.
    /// </summary>
    /// <remarks>
    /// Header field, Values[row, 0]: 0 layout version, 1 start address, 2 operation cycles,
    /// 3 hidden operation cycles, 4 reasons for no consistence, 5 reasons for no cumulation,
    /// 6 time slices of consistence, 7 time slices of no cumulation, 8 dynamic tyre radius [mm],
    /// 9 axle correction value, 10 correction of the gear transmission ratio.
    /// Totals field, Values[row, 0]: 0 total time [s], 1 standstill time [s], 2-5 drive time in
    /// gear 1-4 [s], 6-9 distance in gear 1-4 [m], 10-11 shifts 1-2, 2-3, 12-23 the twelve
    /// stop-time counters [s] that the stop pages read, 24 shifts 3-4, 25 stops, 26 brakings,
    /// 27 braking time [s], 28 retarder braking time [s], 29 cruise control time [s], 30 time
    /// under load [s], 31 time with forward gear engaged [s], 32 distance with forward gear
    /// engaged [m], 33 blocked brake points, 34 fuel [ml], 35 transmission oil temperature
    /// summed over the total time [°C·s], 36 retarder oil temperature summed over the retarder
    /// braking time [°C·s], 37 retarder oil ageing index [0.01 %].
    /// A figure whose rows are missing or whose divisor is zero stays "n.a.".
    /// </remarks>
    public partial class KeyFigureManager
    {
        public DIWAKeyFigues GetDIWAKeyFigures(RuntimeDataField header, RuntimeDataField totals, ProjectTyp project)
        {
            DIWAKeyFigues result = new DIWAKeyFigues();
            DIWAKeyFiguresE300 keys = result.E300keyData;

            if (header != null && header.DataIsValid && header.Values != null)
            {
                keys.RuntimeVersion = (int)Row(header, 0);
                SetRaw(keys.HeaderParameterVersionTyp, header, 0);
                SetRaw(keys.HeaderParameterStartAddress, header, 1);
                SetRaw(keys.HeaderParameterNumOfOperationCycles, header, 2);
                SetRaw(keys.HeaderParameterNumOfOperationCyclesHidden, header, 3);
                SetRaw(keys.HeaderParameterReasonsForNoConsistence, header, 4);
                SetRaw(keys.HeaderParameterReasonsForNoCumulation, header, 5);
                SetRaw(keys.HeaderParameterTimeSlicesOfConsistence, header, 6);
                SetRaw(keys.HeaderParameterTimeSlicesOfNoCumulation, header, 7);
                SetRaw(keys.HeaderParameterDynamicTireRadius, header, 8);
                SetRaw(keys.HeaderParameterAxisCorrectionValue, header, 9);
                SetRaw(keys.HeaderParameterCorrectionGearTransmissionRatio, header, 10);
            }

            if (totals != null && totals.DataIsValid && totals.Values != null && totals.Values.GetLength(0) >= 26)
            {
                double totalHours = Row(totals, 0) / 3600.0;
                double driveSeconds = Row(totals, 2) + Row(totals, 3) + Row(totals, 4) + Row(totals, 5);
                double driveHours = driveSeconds / 3600.0;
                double km = (Row(totals, 6) + Row(totals, 7) + Row(totals, 8) + Row(totals, 9)) / 1000.0;
                double shifts = Row(totals, 10) + Row(totals, 11) + Row(totals, 24);

                Set(keys.TotalTime, totalHours, "N0", "h");
                Set(keys.TotalMileage, km, "N0", "km");
                Set(keys.AverageSpeedWithStops, Divide(km, totalHours), "N1", "km/h");
                Set(keys.AverageSpeedWithoutStops, Divide(km, driveHours), "N1", "km/h");
                Set(keys.RatioDriveToStandstillTime, Divide(driveSeconds, Row(totals, 1)), "N2", "");
                Set(keys.PartOfDriveTime1Gear, Divide(100.0 * Row(totals, 2), driveSeconds), "N1", "%");
                Set(keys.PartOfDriveTime2Gear, Divide(100.0 * Row(totals, 3), driveSeconds), "N1", "%");
                Set(keys.PartOfDriveTime3Gear, Divide(100.0 * Row(totals, 4), driveSeconds), "N1", "%");
                Set(keys.PartOfDriveTime4Gear, Divide(100.0 * Row(totals, 5), driveSeconds), "N1", "%");
                Set(keys.Mileage1Gear, Row(totals, 6) / 1000.0, "N0", "km");
                Set(keys.Mileage2Gear, Row(totals, 7) / 1000.0, "N0", "km");
                Set(keys.Mileage3Gear, Row(totals, 8) / 1000.0, "N0", "km");
                Set(keys.Mileage4Gear, Row(totals, 9) / 1000.0, "N0", "km");
                Set(keys.NumOfGearShifts, shifts, "N0", "");
                Set(keys.NumOfGearShifts1_2, Row(totals, 10), "N0", "");
                Set(keys.NumOfGearShifts2_3, Row(totals, 11), "N0", "");
                Set(keys.NumOfGearShifts3_4, Row(totals, 24), "N0", "");
                Set(keys.NumOfGearShiftsPerHour, Divide(shifts, driveHours), "N1", "1/h");
                Set(keys.NumOfShiftingsPerKm, Divide(shifts, km), "N2", "1/km");
                Set(keys.NumOfStopsPerKm, Divide(Row(totals, 25), km), "N2", "1/km");

                if (totals.Values.GetLength(0) >= 38)
                {
                    Set(keys.NumOfBrakingsPerKm, Divide(Row(totals, 26), km), "N2", "1/km");
                    Set(keys.RatioBrakeTimeToDriveTime, Divide(100.0 * Row(totals, 27), driveSeconds), "N1", "%");
                    Set(keys.PartOfRetarderBraking, Divide(100.0 * Row(totals, 28), Row(totals, 27)), "N1", "%");
                    Set(keys.RatioCruiseTimeToDriveTime, Divide(100.0 * Row(totals, 29), driveSeconds), "N1", "%");
                    Set(keys.RatioLoadTimeToDriveTime, Divide(100.0 * Row(totals, 30), driveSeconds), "N1", "%");
                    Set(keys.AverageSpeedForwardEngaged, Divide(Row(totals, 32) / 1000.0, Row(totals, 31) / 3600.0), "N1", "km/h");
                    Set(keys.BlockedBrakePoint, Row(totals, 33), "N0", "");
                    Set(keys.TotalFuelConsumption, Row(totals, 34) / 1000.0, "N0", "l");
                    Set(keys.AverageTemperatureTransOil, Divide(Row(totals, 35), Row(totals, 0)), "N0", "°C");
                    Set(keys.AverageTemperatureRetOil, Divide(Row(totals, 36), Row(totals, 28)), "N0", "°C");
                    Set(keys.RetOilAgingIndex, Row(totals, 37) / 100.0, "N2", "%");
                }

                keys.DataIsValid = true;
            }

            result.DataIsValid = keys.DataIsValid;
            return result;
        }

        private static double Row(RuntimeDataField field, int row)
        {
            return row < field.Values.GetLength(0) && field.Values.GetLength(1) > 0 ? field.Values[row, 0] : 0;
        }

        private static double Divide(double value, double divisor)
        {
            return divisor == 0 ? double.NaN : value / divisor;
        }

        private static void SetRaw(DIWAKeyFigure figure, RuntimeDataField field, int row)
        {
            if (row < field.Values.GetLength(0) && field.Values.GetLength(1) > 0)
            {
                Set(figure, field.Values[row, 0], "0", "");
            }
        }

        /// <summary>Sets a figure; NaN (no divisor) leaves it "n.a.".</summary>
        private static void Set(DIWAKeyFigure figure, double value, string format, string unit)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return;
            }
            figure.RawValue = value;
            figure.FormatedValue = value.ToString(format);
            figure.FormatedUnit = unit;
        }
    }
}
