namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>One end-of-line parameter: its limits, default and the value set in the unit.</summary>
    public class EOLParameter
    {
        public string Name { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }

        public double Default { get; set; }

        public double Value { get; set; }

        public string Unit { get; set; } = "";
    }
}
