/*
 * Checks the key figures KeyFigureManager.GetDIWAKeyFigures derives from runtime data. E300
 * figures come from a header field and a totals field built with the ServiceReportTests helpers.
 * E200 figures come from a KWP_DIWA3_E200 block plus two scaled numbers. A zero divisor or a
 * missing row leaves that figure "n.a." while the result stays valid. Too few totals rows, or an
 * invalid needed field, make the whole result invalid.
 */
using System;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>Key figures from the runtime data (KeyFigureManager).</summary>
    public class KeyFigureTests
    {
        [Fact]
        public void TotalsFieldGivesKeyFiguresAndAZeroDivisorOrMissingRowsLeaveNotAvailable()
        {
            KeyFigureManager manager = new KeyFigureManager();
            // Header row 8 holds the dynamic tyre radius, which is copied raw as 493.
            RuntimeDataField header = ServiceReportTests.Field(0, new long[9, 1]);
            header.Values[8, 0] = 493;
            RuntimeDataField totals = ServiceReportTests.Totals(10, 200, 8, 160, 80);

            DIWAKeyFiguresE300 keys = manager.GetDIWAKeyFigures(header, totals, ProjectTyp.none).E300keyData;

            Assert.True(keys.DataIsValid);
            Assert.Equal(493, keys.HeaderParameterDynamicTireRadius.RawValue);
            Assert.Equal(200, keys.TotalMileage.RawValue, 6);
            Assert.Equal(40, keys.AverageSpeedWithoutStops.RawValue, 6);
            Assert.Equal(20, keys.AverageSpeedForwardEngaged.RawValue, 6);
            Assert.Equal(25, keys.PartOfDriveTime4Gear.RawValue, 6);
            Assert.Equal(80, keys.AverageTemperatureTransOil.RawValue, 6);
            Assert.Equal("n.a.", keys.RatioDriveToStandstillTime.FormatedValue);   // no standstill time
            Assert.Equal("n.a.", keys.AverageTemperatureRetOil.FormatedValue);     // no retarder braking time

            // a totals field without the brake and temperature rows, and one too short
            long[,] rows = new long[26, 1];
            rows[0, 0] = rows[2, 0] = 3600;     // 1 h, all of it driving in gear 1
            rows[6, 0] = 4000;                  // 4 km
            rows[10, 0] = 4;                    // shifts 1-2
            rows[25, 0] = 8;                    // stops
            // The header may be null, and the totals alone still give a valid result.
            DIWAKeyFigues twentySix = manager.GetDIWAKeyFigures(null, ServiceReportTests.Field(7, rows), ProjectTyp.none);
            Assert.True(twentySix.DataIsValid);
            // 8 stops over 4 km gives 2 per km, and 4 shifts in 1 h gives 4 per hour. With no
            // brake rows, the braking rate is "n.a." rather than zero.
            Assert.Equal(2.0, twentySix.E300keyData.NumOfStopsPerKm.RawValue, 6);
            Assert.Equal(4.0, twentySix.E300keyData.NumOfGearShiftsPerHour.RawValue, 6);
            Assert.Equal("n.a.", twentySix.E300keyData.NumOfBrakingsPerKm.FormatedValue);

            // 25 rows is one fewer than the 26 needed, so the result is not valid.
            Assert.False(manager.GetDIWAKeyFigures(null, ServiceReportTests.Field(7, new long[25, 1]), ProjectTyp.none).DataIsValid);
        }

        [Fact]
        public void E200DistanceComesFromOutputRevolutionsAxleRatioAndTyreRadius()
        {
            KWP_DIWA3_E200_EcuRuntimeDataField block = new KWP_DIWA3_E200_EcuRuntimeDataField { DataIsValid = true };
            block.DataFields.Add(1, new E200_RuntimeField { DataIsValid = true, Value = 36000 });
            block.DataFields.Add(2, new E200_RuntimeField { DataIsValid = true, Value = 18000 });
            block.DataFields.Add(4, new E200_RuntimeField { DataIsValid = true, Value = 1000000 });
            block.DataFields.Add(32, new E200_RuntimeField { DataIsValid = true, Value = 10 });
            block.DataFields.Add(43, new E200_RuntimeField { DataIsValid = true, Value = 10 });
            KeyFigureManager manager = new KeyFigureManager();

            // The test's own formula takes 5000 as 5.0 and 500 as 0.5 m. 1,000,000 / 5 = 200,000
            // turns, each 2π × 0.5 = π m, gives about 628.3 km.
            DIWAKeyFiguresE200 keys = manager.GetDIWAKeyFigures(block, ProjectTyp.DIWA3E2, 5000, 500).E200keyData;

            double km = 1000000 / 5.0 * 2 * Math.PI * 0.5 / 1000;
            Assert.Equal(km, keys.TotalMileage.RawValue, 6);
            // Dividing by 5 and the TotalTime of 10 below match fields 2 and 1 read as seconds:
            // 18000 s is 5 h and 36000 s is 10 h.
            Assert.Equal(km / 5, keys.AverageSpeedWithoutStops.RawValue, 6);
            Assert.Equal(100, keys.AverageTemperatureTransOil.RawValue, 6);

            // With a radius of 0, no distance can be worked out. Mileage turns "n.a." but the
            // result stays valid, and time figures such as TotalTime are still filled in.
            DIWAKeyFiguresE200 noRadius = manager.GetDIWAKeyFigures(block, ProjectTyp.DIWA3E2, 5000, 0).E200keyData;
            Assert.True(noRadius.DataIsValid);
            Assert.Equal("n.a.", noRadius.TotalMileage.FormatedValue);
            Assert.Equal(10, noRadius.TotalTime.RawValue, 6);

            // Field 4 feeds the distance, and marking it invalid makes the whole key figure result
            // invalid.
            block.DataFields[4].DataIsValid = false;
            Assert.False(manager.GetDIWAKeyFigures(block, ProjectTyp.DIWA3E2, 5000, 500).DataIsValid);
        }
    }
}
