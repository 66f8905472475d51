namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    /// <summary>
    /// How the vehicle makers (OEMs) report one event of a control unit: the SPN, FMI and
    /// priority each of them uses, and whether the event is locked.
    /// </summary>
    public class EventTabEntrie
    {
        /// <summary>Event code (location * 256 + type).</summary>
        public int EventCode { get; set; }

        public int SPNZenririx { get; set; }
        public int FMIZenririx { get; set; }
        public int PriorityZenririx { get; set; }

        public int SPNMAN { get; set; }
        public int FMIMAN { get; set; }
        public int PriorityMAN { get; set; }

        public int SPNTorronix { get; set; }
        public int FMITorronix { get; set; }
        public int PriorityTorronix { get; set; }

        public int SPNSollaRex { get; set; }
        public int FMISollaRex { get; set; }
        public int PrioritySollaRex { get; set; }

        /// <summary>Whether the event is locked (not reported to the vehicle).</summary>
        public bool IsLooked { get; set; }

        /// <summary>The further columns of units with UDS diagnosis.</summary>
        public EventTabUDSData UDSDataTab { get; set; } = new EventTabUDSData();
    }

    /// <summary>The event table columns of units with UDS diagnosis.</summary>
    public class EventTabUDSData
    {
        public int SPNBraritia { get; set; }
        public int FMIBraritia { get; set; }
        public int PriorityBraritia { get; set; }

        public int SeverityZenririx { get; set; }
        public int SeverityMAN { get; set; }
        public int SeverityTorronix { get; set; }
        public int SeveritySollaRex { get; set; }
        public int SeverityIxrano { get; set; }
        public int SeverityBraritia { get; set; }

        public int SelfHealingZenririx { get; set; }
        public int SelfHealingMAN { get; set; }
        public int SelfHealingTorronix { get; set; }
        public int SelfHealingSollaRex { get; set; }
        public int SelfHealingIxrano { get; set; }
        public int SelfHealingBraritia { get; set; }
    }
}
