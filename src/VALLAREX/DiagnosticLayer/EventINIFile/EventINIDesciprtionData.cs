using System.Collections.Generic;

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

        /// <summary>The system values recorded with the event.</summary>
        public List<SystemDescriptionEntrie> SystemDescription { get; set; } = new List<SystemDescriptionEntrie>();

        public string SetConditions { get; set; }

        public string TestConditions { get; set; }

        public string SystemResponse { get; set; }

        public string PossibleCauses { get; set; }

        public string Instruction { get; set; }

        public string VersionsInformation { get; set; }
    }

    /// <summary>One system value recorded with an event: its identifier, meaning and unit.</summary>
    public class SystemDescriptionEntrie
    {
        public string Identifier { get; set; }

        public string Description { get; set; }

        public string Unit { get; set; }
    }
}
