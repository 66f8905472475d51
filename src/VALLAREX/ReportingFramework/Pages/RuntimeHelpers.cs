using System;
using System.Globalization;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages
{
    /// <summary>
    /// Figures of the runtime (load collective) pages: the per-axis collectives of a runtime field,
    /// percentages, times and axis labels.
    /// </summary>
    public static class RuntimeHelpers
    {
        /// <summary>Number of columns of a collective row (see GetXcollect).</summary>
        private const int CollectiveColumns = 5;

        /// <summary>
        /// The collective over the X axis: one row per X class, summed over Y. Columns: 0 the sum of
        /// the class, 1 its share of the field sum, 2 its share relative to the largest class,
        /// 3 the running share up to this class, 4 the field sum. Shares are in thousandths of a
        /// percent, as GetIntToProzent(long) reads them.
        /// </summary>
        public static long[,] GetXcollect(RuntimeDataField field)
        {
            long[] sums = new long[field.xNum];
            for (int x = 0; x < field.xNum; x++)
            {
                for (int y = 0; y < Math.Max(field.yNum, 1); y++)
                {
                    sums[x] += ValueAt(field, x, y);
                }
            }
            return Collective(sums);
        }

        /// <summary>The collective over the Y axis, summed over X; columns as in GetXcollect.</summary>
        public static long[,] GetYcollect(RuntimeDataField field)
        {
            long[] sums = new long[field.yNum];
            for (int y = 0; y < field.yNum; y++)
            {
                for (int x = 0; x < Math.Max(field.xNum, 1); x++)
                {
                    sums[y] += ValueAt(field, x, y);
                }
            }
            return Collective(sums);
        }

        /// <summary>A percentage as "12.35 %", clamped to 0 ... 100.</summary>
        public static string GetIntToProzent(double percent)
        {
            double value = Math.Round(percent, 2);
            if (double.IsNaN(value) || value < 0) value = 0;
            if (value >= 99.98) value = 100;
            return value.ToString("0.00", CultureInfo.InvariantCulture) + " %";
        }

        /// <summary>A share in thousandths of a percent (12345 = 12.35 %), as the collectives hold it.</summary>
        public static string GetIntToProzent(long thousandths)
        {
            return GetIntToProzent(thousandths / 1000.0);
        }

        /// <summary>A runtime value in seconds as a time string.</summary>
        public static string GetTimeString(double seconds)
        {
            return Converter.GetTimeString(Convert.ToInt64(seconds));
        }

        /// <summary>
        /// The class labels of an axis ("[a,b]", "#END" for an open bound) with their unit, in the
        /// unit system of the settings; the driving report formats its labels by the same rules.
        /// </summary>
        public static string[] FormatUnits(string[] labels, string unit)
        {
            return LabelFormatter.FormatUnits(labels, unit);
        }

        private static readonly DrivingAnalysis.ReportPageDrivingReport LabelFormatter = new DrivingAnalysis.ReportPageDrivingReport(string.Empty);

        private static long ValueAt(RuntimeDataField field, int x, int y)
        {
            long[,] values = field.Values;
            return (x < values.GetLength(0) && y < values.GetLength(1)) ? values[x, y] : 0;
        }

        private static long[,] Collective(long[] sums)
        {
            long total = 0, largest = 0, running = 0;
            foreach (long sum in sums)
            {
                total += sum;
                largest = Math.Max(largest, sum);
            }
            long[,] result = new long[sums.Length, CollectiveColumns];
            for (int i = 0; i < sums.Length; i++)
            {
                running += sums[i];
                result[i, 0] = sums[i];
                result[i, 1] = Share(sums[i], total);
                result[i, 2] = Share(sums[i], largest);
                result[i, 3] = Share(running, total);
                result[i, 4] = total;
            }
            return result;
        }

        private static long Share(long part, long whole)
        {
            return whole == 0 ? 0 : (long)Math.Round(100000.0 * part / whole);
        }
    }
}
