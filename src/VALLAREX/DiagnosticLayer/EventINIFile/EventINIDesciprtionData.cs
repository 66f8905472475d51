namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    /// <summary>The description texts of one event (fault) of a control unit.</summary>
    public class EventINIDesciprtionData
    {
        /// <summary>Whether a description was found for the event.</summary>
        public bool DataIsValid { get; set; }

        /// <summary>The event code as hex digits (at least four).</summary>
        public string FaultCodeHex { get; set; }

        public string FaultLocation { get; set; }

        public string FaultType { get; set; }

        public string SystemDescription { get; set; }

        public string SetConditions { get; set; }

        public string TestConditions { get; set; }

        public string SystemResponse { get; set; }

        public string PossibleCauses { get; set; }

        public string Instruction { get; set; }

        public string VersionsInformation { get; set; }
    }
}
