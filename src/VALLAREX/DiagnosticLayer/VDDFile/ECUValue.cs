using System.Collections.Generic;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>The values of one data set variable, as numbers and as hex text.</summary>
    public class ECUValue
    {
        /// <summary>The values; Constants.i32Error or i32NotAvailable where one cannot be read.</summary>
        public List<int> valueList { get; set; } = new List<int>();

        /// <summary>The values as hex digits, separated by blanks.</summary>
        public string DataString { get; set; } = "";
    }
}
