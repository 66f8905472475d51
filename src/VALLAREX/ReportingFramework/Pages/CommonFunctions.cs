using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages
{
    /// <summary>
    /// Small rules the pages of every family share: the fixed culture of report dates, the check
    /// for a value that was read, and the not-available default of a table.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// The culture every report formats its dates in, so one file shows the same date whatever
        /// the user's culture.
        /// </summary>
        public const string DateCulture = "de-DE";

        /// <summary>
        /// True when the value was read: it is neither the not-available nor the error marker.
        /// </summary>
        public static bool CheckAvailable(int value)
        {
            return value != Constants.i32NotAvailable && value != Constants.i32Error;
        }

        /// <summary>
        /// Fills every cell that holds no text yet with the not-available text; legends already
        /// written stay. The same array is returned.
        /// </summary>
        public static HtmlTabField[,] GetNATabValues(HtmlTabField[,] table)
        {
            for (int row = 0; row < table.GetLength(0); row++)
            {
                for (int col = 0; col < table.GetLength(1); col++)
                {
                    if (string.IsNullOrEmpty(table[row, col].value))
                    {
                        table[row, col].value = Constants.strNotAvailable;
                    }
                }
            }
            return table;
        }
    }
}
