/*
 * Pins how runtime fields are prepared for the report and the collectives computed from their
 * value tables, using fields built by ServiceReportTests.Field. The first test checks the chart
 * groups set on a prepared copy. The second traces sums, shares and percent texts through a small
 * 3×2 table.
 */
using System.Linq;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.ReportingFramework.Pages;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>Runtime fields prepared for the pages (RuntimeDataManager) and their collectives (RuntimeHelpers).</summary>
    public class RuntimeDataTests
    {
        [Fact]
        public void FieldWithoutChartGroupsGetsOneGroupOverAllClassesInACopy()
        {
            RuntimeDataManager manager = new RuntimeDataManager();
            RuntimeDataField oneY = ServiceReportTests.Field(0x50, new long[3, 1]);
            RuntimeDataField twoY = ServiceReportTests.Field(0x10, new long[3, 4]);

            // A field with one column becomes a pie chart and one with several columns becomes an
            // XY chart. Each group ends at the last index, 2 for three rows and 3 for four
            // columns, while the input field keeps its empty pie list.
            RuntimeDataField pie = manager.RuntimeUpdateForReport(oneY);
            RuntimeDataField xy = manager.RuntimeUpdateForReport(twoY);

            Assert.True(pie.Charting.Pie.IsPie);
            Assert.Equal(2, pie.Charting.Pie.Pie.Single().end);
            Assert.Empty(oneY.Charting.Pie.Pie);
            Assert.True(xy.Charting.XY.IsXY && xy.Charting.XY.MakeX && xy.Charting.XY.MakeY);
            Assert.Equal(2, xy.Charting.XY.Xgroup[0].end);
            Assert.Equal(3, xy.Charting.XY.Ygroup[0].end);
        }

        [Fact]
        public void CollectivesGiveSumsSharesOfTotalAndLargestAndRunningShares()
        {
            RuntimeDataField field = ServiceReportTests.Field(0x04, new long[,] { { 1, 1 }, { 2, 0 }, { 0, 6 } });

            // x holds the row sums and y the column sums, over a total of 10. Row 0 of x sums
            // 1+1=2, which gives 2/10=20000 of 100000, 2/6=33333 of the largest sum, a running
            // share of 20000 and then the total 10.
            long[,] x = RuntimeHelpers.GetXcollect(field);
            long[,] y = RuntimeHelpers.GetYcollect(field);

            Assert.Equal(new long[] { 2, 20000, 33333, 20000, 10 }, Row(x, 0));
            Assert.Equal(new long[] { 6, 60000, 100000, 100000, 10 }, Row(x, 2));
            Assert.Equal(new long[] { 3, 30000, 42857, 30000, 10 }, Row(y, 0));
            Assert.Equal(new long[] { 7, 70000, 100000, 100000, 10 }, Row(y, 1));
            // 12346 prints as 12.35 %, and a negative input is shown as 0.00 %.
            Assert.Equal("12.35 %", RuntimeHelpers.GetIntToProzent(12346L));
            Assert.Equal("100.00 %", RuntimeHelpers.GetIntToProzent(99990L));
            Assert.Equal("0.00 %", RuntimeHelpers.GetIntToProzent(-5.0));
        }

        private static long[] Row(long[,] table, int row)
        {
            long[] result = new long[table.GetLength(1)];
            for (int i = 0; i < result.Length; i++)
                result[i] = table[row, i];
            return result;
        }
    }
}
