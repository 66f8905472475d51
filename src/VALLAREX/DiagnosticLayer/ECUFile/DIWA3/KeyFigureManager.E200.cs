using System;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public partial class KeyFigureManager
    {
        /// <summary>
        /// Key figures of a DIWA3 E200 runtime block (an E200 unit, the block of an E310 unit, or
        /// a BDS recording). The distance comes from the output shaft revolutions (field 4), the
        /// axle ratio (axle, ratio * 1000) and the dynamic tyre radius (rDyn, mm).
        /// </summary>
        /// <remarks>
        /// Fields by index: 1 operating time [s], 2 standstill time [s], 4 output shaft revolutions,
        /// 6-9 time in gear 1-4 [s], 14-16 shifts 1-2, 2-3, 3-4, 32-43 time in the oil temperature
        /// classes below 50, 59, 69 ... 149 and from 150 °C [s], 54-57 brakings in the four
        /// braking classes. A figure whose fields are missing or whose divisor is zero stays "n.a.".
        /// </remarks>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA3_E200_EcuRuntimeDataField runtimeData, ProjectTyp project, int axle, int rDyn)
        {
            DIWAKeyFigues result = new DIWAKeyFigues();
            DIWAKeyFiguresE200 keys = result.E200keyData;

            if (runtimeData == null || !runtimeData.DataIsValid || runtimeData.DataFields == null
                || !IsValid(runtimeData, 1) || !IsValid(runtimeData, 2) || !IsValid(runtimeData, 4))
            {
                return result;
            }

            Set(keys.HeaderParameterDynamicTireRadius, rDyn, "0", "mm");
            Set(keys.HeaderParameterAxisCorrectionValue, axle, "0", "");

            double totalSeconds = Field(runtimeData, 1);
            double driveSeconds = totalSeconds - Field(runtimeData, 2);
            double gearSeconds = Field(runtimeData, 6) + Field(runtimeData, 7) + Field(runtimeData, 8) + Field(runtimeData, 9);
            double shifts = Field(runtimeData, 14) + Field(runtimeData, 15) + Field(runtimeData, 16);
            // Without a valid axle ratio and tyre radius there is no distance.
            double km = (axle > 0 && rDyn > 0) ? Field(runtimeData, 4) / (axle / 1000.0) * 2.0 * Math.PI * rDyn / 1000000.0 : double.NaN;

            Set(keys.TotalTime, totalSeconds / 3600.0, "N0", "h");
            Set(keys.TotalMileage, km, "N0", "km");
            Set(keys.AverageSpeed, Divide(km, totalSeconds / 3600.0), "N1", "km/h");
            Set(keys.AverageSpeedWithStops, Divide(km, totalSeconds / 3600.0), "N1", "km/h");
            Set(keys.AverageSpeedWithoutStops, Divide(km, driveSeconds / 3600.0), "N1", "km/h");
            Set(keys.RatioDriveToStandstillTime, Divide(driveSeconds, Field(runtimeData, 2)), "N2", "");
            Set(keys.PartOfDriveTime1Gear, Divide(100.0 * Field(runtimeData, 6), gearSeconds), "N1", "%");
            Set(keys.PartOfDriveTime2Gear, Divide(100.0 * Field(runtimeData, 7), gearSeconds), "N1", "%");
            Set(keys.PartOfDriveTime3Gear, Divide(100.0 * Field(runtimeData, 8), gearSeconds), "N1", "%");
            Set(keys.PartOfDriveTime4Gear, Divide(100.0 * Field(runtimeData, 9), gearSeconds), "N1", "%");
            Set(keys.NumOfGearShifts, shifts, "N0", "");
            Set(keys.NumOfGearShifts1_2, Field(runtimeData, 14), "N0", "");
            Set(keys.NumOfGearShifts2_3, Field(runtimeData, 15), "N0", "");
            Set(keys.NumOfGearShifts3_4, Field(runtimeData, 16), "N0", "");
            Set(keys.NumOfGearShiftsPerHour, Divide(shifts, driveSeconds / 3600.0), "N1", "1/h");
            Set(keys.NumOfShiftingsPerKm, Divide(shifts, km), "N2", "1/km");
            Set(keys.NumOfBrakingsPerKm, Divide(Field(runtimeData, 54) + Field(runtimeData, 55) + Field(runtimeData, 56) + Field(runtimeData, 57), km), "N2", "1/km");

            // Mean oil temperature over the time spent in each class, taken at the class centre.
            double[] classCentres = { 45, 54.5, 64, 74, 84, 94, 104, 114, 124, 134, 144, 155 };
            double temperatureSeconds = 0;
            double weighted = 0;
            for (int i = 0; i < classCentres.Length; i++)
            {
                temperatureSeconds += Field(runtimeData, 32 + i);
                weighted += classCentres[i] * Field(runtimeData, 32 + i);
            }
            Set(keys.AverageTemperatureTransOil, Divide(weighted, temperatureSeconds), "N0", "°C");

            keys.DataIsValid = true;
            result.DataIsValid = true;
            return result;
        }

        private static bool IsValid(KWP_DIWA3_E200_EcuRuntimeDataField runtimeData, int index)
        {
            E200_RuntimeField field;
            return runtimeData.DataFields.TryGetValue(index, out field) && field != null && field.DataIsValid;
        }

        /// <summary>The value of a field; a missing or invalid field counts 0.</summary>
        private static double Field(KWP_DIWA3_E200_EcuRuntimeDataField runtimeData, int index)
        {
            return IsValid(runtimeData, index) ? runtimeData.DataFields[index].Value : 0;
        }
    }
}
