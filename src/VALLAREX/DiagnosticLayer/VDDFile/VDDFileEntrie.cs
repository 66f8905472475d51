namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>One variable of a data set description (VDD file).</summary>
    public class VDDFileEntrie
    {
        public string VariableName { get; set; }

        /// <summary>Address of the variable in the unit's memory.</summary>
        public int VariableStartAdr { get; set; }

        public CVariables VariablenTyp { get; set; }

        /// <summary>Number of values (1 for a single value).</summary>
        public int ArraySize { get; set; } = 1;

        /// <summary>Path of the variable's description page, or Constants.strNotAvailable.</summary>
        public string PathVariableDatasetDesciption { get; set; }
    }
}
