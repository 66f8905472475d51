/*
 * Exercises ServiceReportManager on hand-built inputs: classification from key figures,
 * classification worked out from runtime fields, the IDs of the service runtime fields, counting
 * current events by priority, and the delta between two read-outs. Figures, Field and Totals build
 * the minimal key figures and runtime fields these paths read, and RuntimeDataTests shares Field.
 * The tests pass null to FillServiceReportData for whichever source they do not need.
 */
using System.Collections.Generic;
using System.Linq;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>Classification, event counts and the difference of two read-outs (ServiceReportManager).</summary>
    public class ServiceReportTests
    {
        /// <summary>
        /// Sets only the forward-gear average speed and the mean transmission oil temperature, each
        /// with matching raw and formatted values, so classification sees just these two figures.
        /// </summary>
        private static DIWAKeyFigues Figures(double forwardSpeed, double transOil)
        {
            DIWAKeyFigues figures = new DIWAKeyFigues { DataIsValid = true };
            figures.E300keyData.DataIsValid = true;
            figures.E300keyData.AverageSpeedForwardEngaged = new DIWAKeyFigure { RawValue = forwardSpeed, FormatedValue = forwardSpeed.ToString() };
            figures.E300keyData.AverageTemperatureTransOil = new DIWAKeyFigure { RawValue = transOil, FormatedValue = transOil.ToString() };
            return figures;
        }

        /// <summary>
        /// The rows of the table become xNum and the columns yNum, so a long[3,1] field has three x
        /// classes and a single y class.
        /// </summary>
        internal static RuntimeDataField Field(int id, long[,] values)
        {
            return new RuntimeDataField { ID = id, DataIsValid = true, xNum = values.GetLength(0), yNum = values.GetLength(1), Values = values };
        }

        /// <summary>
        /// 14.9 and 15.0 lie on either side of the boundary between HeavyUrban and LightUrban. The
        /// oil warning limit is 100.0: the value 100.0 itself still rates OK, while 100.5 rates
        /// WARNING.
        /// </summary>
        [Theory]
        [InlineData(14.9, 100.0, SortZyklus.HeavyUrban, STATE.OK)]
        [InlineData(15.0, 100.5, SortZyklus.LightUrban, STATE.WARNING)]
        [InlineData(22.0, 60.0, SortZyklus.SubUrban, STATE.OK)]
        [InlineData(30.0, 130.0, SortZyklus.InterCity, STATE.WARNING)]
        public void SortCycleFromTheForwardSpeedAndValuesAboveTheirLimitRatedWarning(double speed, double transOil, SortZyklus cycle, STATE state)
        {
            DIWAServiceReportData data = new DIWAServiceReportData();

            new ServiceReportManager().FillServiceReportData(data, null, Figures(speed, transOil));

            Assert.Equal(cycle, data.ServiceClassification.SORTclassification.SortCycle);
            Assert.Equal(speed, data.ServiceReportKeyData.AverageSpeedSORT.RawValue);
            Assert.Equal(100.0, data.ServiceClassification.T100Value.WarningLimit);
            Assert.Equal(state, data.ServiceClassification.T100Value.ValueState);
        }

        [Fact]
        public void LorAndPedalPositionAreWorkedOutFromTheRuntimeFields()
        {
            // Gear 1 holds 20+5+25+50=100 counts, of which the two counted cells give 25, hence
            // LOR_G1 of 25 %. Gear 2's 100 counts add nothing, so the two gears together give 25
            // of 200 counts, the 12.5 expected for LOR.
            long[,] gear1 = new long[10, 5];
            gear1[8, 3] = 20;   // 1000 Nm at up to 1200 rpm: counted
            gear1[9, 0] = 5;    // counted
            gear1[8, 4] = 25;   // above 1200 rpm
            gear1[7, 0] = 50;   // below 1000 Nm
            long[,] gear2 = new long[10, 5];
            gear2[0, 0] = 100;
            Dictionary<int, RuntimeDataField> fields = new Dictionary<int, RuntimeDataField>
            {
                { 0x10, Field(0x10, gear1) },
                { 0x11, Field(0x11, gear2) },
                { 0x05, Field(0x05, new long[,] { { 1 }, { 0 }, { 0 }, { 3 } }) }
            };
            DIWAServiceReportData data = new DIWAServiceReportData();

            new ServiceReportManager().FillServiceReportData(data, fields, null);

            ServiceClassification c = data.ServiceClassification;
            Assert.Equal(25.0, c.LOR_G1.Value, 6);
            Assert.Equal(STATE.WARNING, c.LOR_G1.ValueState);
            // No field for a third gear is in the dictionary, so LOR_G3 must come out not valid
            // while LOR still forms from the first two gears.
            Assert.False(c.LOR_G3.DataIsValid);
            Assert.Equal(12.5, c.LOR.Value, 6);
            Assert.Equal(68.75, c.APPX.Value, 6);
            Assert.Equal(STATE.WARNING, c.APPX.ValueState);
        }

        [Fact]
        public void EveryServiceRuntimeFieldHasItsOwnFieldIDWithARuntimeDescription()
        {
            DIWAServiceReportData data = new DIWAServiceReportData();
            XMLReader texts = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);

            new ServiceReportManager().FillServiceReportData(data, null, null);

            // Reads every property of ServiceRuntimeData by reflection, so a new property that is
            // not a RuntimeDataField fails on the cast here.
            List<int> ids = typeof(ServiceRuntimeData).GetProperties().Select(p => ((RuntimeDataField)p.GetValue(data.ServiceRuntimeData)).ID).ToList();
            Assert.DoesNotContain(0, ids);
            Assert.Equal(ids.Count, ids.Distinct().Count());
            // Looks up the text under "Id" plus the ID as four hex digits, so 0x10 becomes
            // "Id0010". Getting back the passed "?" counts as a missing description.
            Assert.All(ids, id => Assert.NotEqual("?", texts.GetLanguageNodeBD("BDdata", "Id" + id.ToString("X4"), "L", "?")));
        }

        /// <summary>
        /// The last element of each event is its priority. Priority 0 counts in no group and 5
        /// counts as a note. Notes alone keep the state OK, the case with a fault and an early
        /// warning gives Warning, and the case with an error gives Error.
        /// </summary>
        [Theory]
        [InlineData(new uint[] { 3, 7, 5 }, 0, 1, 1, 1, DIWAServiceReportDataState.Warning)]
        [InlineData(new uint[] { 2, 6, 8 }, 1, 0, 2, 0, DIWAServiceReportDataState.Error)]
        [InlineData(new uint[] { 5, 0 }, 0, 0, 1, 0, DIWAServiceReportDataState.SERVICE_REPORT_STATE_OK)]
        public void CurrentEventsAreCountedByPriorityGroup(uint[] priorities, int errors, int faults, int notes, int early, DIWAServiceReportDataState state)
        {
            KWP_DIWA5_ECUFile ecu = new KWP_DIWA5_ECUFile { DataIsValid = true };
            ecu.EventMemory = new KWP_DIWA5_ECUEventDataField { DataIsValid = true };
            foreach (uint priority in priorities)
                ecu.EventMemory.Events.Add(new uint[] { 1, 0, 0x12, 5, 0, priority });

            // GetServiceReportData starts from a whole ECU file, of which only the event memory is
            // filled here.
            DIWAServiceReportData data = new ServiceReportManager().GetServiceReportData(ecu);

            Assert.Equal(errors, data.ServiceReportEventMem.NrOfCurrentErrors);
            Assert.Equal(faults, data.ServiceReportEventMem.NrOfCurrentFaults);
            Assert.Equal(notes, data.ServiceReportEventMem.NrOfCurrentNotes);
            Assert.Equal(early, data.ServiceReportEventMem.NrOfCurrentEarlyWarnings);
            Assert.Equal(state, data.EventMemState);
        }

        /// <summary>A totals field (ID 7): hours, km, the hours and km with forward gear engaged, the mean oil temperature.</summary>
        internal static RuntimeDataField Totals(long hours, long km, long forwardHours, long forwardKm, long meanOil)
        {
            // Thirty-eight rows in one column. For 10 h and 200 km, row 0 holds 36000 s, rows 2 to
            // 5 hold 4500 s each, rows 6 to 9 hold 50000 m each, and rows 31 and 32 hold the
            // forward time and distance in seconds and metres. Row 35 holds the temperature
            // multiplied by the seconds, a time-weighted sum.
            long[,] rows = new long[38, 1];
            rows[0, 0] = hours * 3600;
            for (int gear = 0; gear < 4; gear++)
            {
                rows[2 + gear, 0] = hours * 3600 / 8;
                rows[6 + gear, 0] = km * 1000 / 4;
            }
            rows[31, 0] = forwardHours * 3600;
            rows[32, 0] = forwardKm * 1000;
            rows[35, 0] = meanOil * hours * 3600;
            return Field(7, rows);
        }

        [Fact]
        public void DeltaCountersAreBMinusAAndItsRatiosAndClassificationRateThePeriodBetween()
        {
            // A: 10 h, 200 km, 10 km/h forward, 80 °C; B: 20 h, 400 km, 20 km/h forward, 95 °C.
            // Between them: 10 h, 200 km, 30 km/h forward, 110 °C.
            RuntimeDataField totalsA = Totals(10, 200, 10, 100, 80);
            // The forward figures, 10 h and 100 km against 20 h and 400 km, give 300 km in 10 h,
            // which is 30 km/h. The oil sums, 80×36000=2,880,000 and 95×72000=6,840,000, differ by
            // 3,960,000, which over 36000 s is 110 °C. The mileage rows sum to 200000 m and 400000
            // m, so the read-outs lie 200 km apart.
            RuntimeDataField totalsB = Totals(20, 400, 20, 400, 95);
            Dictionary<int, RuntimeDataField> r1 = new Dictionary<int, RuntimeDataField>
            {
                { 7, totalsA }, { 4, Field(4, new long[,] { { 5, 1 } }) }, { 5, Field(5, new long[,] { { 1 } }) }
            };
            Dictionary<int, RuntimeDataField> r2 = new Dictionary<int, RuntimeDataField>
            {
                { 7, totalsB }, { 4, Field(4, new long[,] { { 8, 4 } }) }, { 5, Field(5, new long[,] { { 1, 2 } }) }
            };
            KeyFigureManager keys = new KeyFigureManager();
            // Key figures for each read-out are derived from its totals field alone.
            DIWAKeyFigues k1 = keys.GetDIWAKeyFigures(null, totalsA, ProjectTyp.none);
            DIWAKeyFigues k2 = keys.GetDIWAKeyFigures(null, totalsB, ProjectTyp.none);
            // Adaption data is subtracted value by value: the shift counter gives 10−3=7 and the
            // adaption value gives 0.5−0.1=0.4.
            DIWAServiceReportData d1 = new DIWAServiceReportData { DataIsValid = true, AdaptionData = new DIWAAdaptionAnalysis
                { DataIsValid = true, ShiftCounter_1_2_M0 = 3, Shift_PA_1_2_M0 = new DIWAAdaptionValue { Value = 0.1 } } };
            DIWAServiceReportData d2 = new DIWAServiceReportData { DataIsValid = true, AdaptionData = new DIWAAdaptionAnalysis
                { DataIsValid = true, ShiftCounter_1_2_M0 = 10, Shift_PA_1_2_M0 = new DIWAAdaptionValue { Value = 0.5 } } };

            DIWAServiceReportData delta = new ServiceReportManager().GetDeltaData(d1, d2, k1, k2, r1, r2);

            Assert.Equal(200.0, delta.ServiceReportKeyData.TotalMileage.RawValue, 6);
            Assert.Equal(30.0, delta.ServiceReportKeyData.AverageSpeedSORT.RawValue, 6);
            // The speed profile {8,4} minus {5,1} gives {3,3}. The pedal-position tables differ in
            // size, 1×1 against 1×2, and their delta is expected not valid.
            Assert.Equal(new long[,] { { 3, 3 } }, delta.ServiceRuntimeData.SpeedProfil.Values);
            Assert.False(delta.ServiceRuntimeData.TimeSlicesDrivePedalPosition.DataIsValid);
            DIWAAdaptionAnalysis adaption = (DIWAAdaptionAnalysis)delta.AdaptionData;
            Assert.Equal(7, adaption.ShiftCounter_1_2_M0);
            Assert.Equal(0.4, adaption.Shift_PA_1_2_M0.Value, 6);
            // 30 km/h rates InterCity as in the theory above, and with 110 °C above the 100 °C
            // limit the vehicle state is expected to be Warning.
            Assert.Equal(SortZyklus.InterCity, delta.ServiceClassification.SORTclassification.SortCycle);
            Assert.Equal(110.0, delta.ServiceClassification.T100Value.Value, 6);
            Assert.Equal(DIWAServiceReportDataState.Warning, delta.VehicleState);
            // The second read-out's input table must still hold 8, so building the delta leaves
            // the source fields unchanged.
            Assert.Equal(8, r2[4].Values[0, 0]);
        }
    }
}
