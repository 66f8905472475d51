namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// The SP configuration of a transmission control unit: where its SP selection pin is wired
    /// and, for each of the three wirings, which of the switch programs SP1 to SP6 it selects.
    /// </summary>
    public class DIWASPConfiguration
    {
        public bool DataIsValid { get; set; }

        /// <summary>The wiring of the pin found in the unit.</summary>
        public DIWASPPosition SPPosition { get; set; }

        public DIWASPSwitchConfiguration ConfigurationOPEN { get; set; } = new DIWASPSwitchConfiguration();

        public DIWASPSwitchConfiguration ConfigurationGND { get; set; } = new DIWASPSwitchConfiguration();

        public DIWASPSwitchConfiguration ConfigurationV24 { get; set; } = new DIWASPSwitchConfiguration();
    }

    /// <summary>The switch programs SP1 to SP6 and the driving characteristics for one wiring of the SP pin.</summary>
    public class DIWASPSwitchConfiguration
    {
        public DIWAECUSwitchStates SP1 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP2 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP3 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP4 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP5 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP6 { get; set; } = DIWAECUSwitchStates.NotAvailable;

        /// <summary>Position of the SensoTop slider and its maximum [%].</summary>
        public int SensoTopSlider { get; set; }
        public int SensoTopSliderMax { get; set; }

        /// <summary>Driving characteristics switched on in this wiring.</summary>
        public DIWAECUSwitchStates CharacterActivatKickdown { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterActivatAsFix { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterActivatAltTorqueLimit { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterActivateAccelerationLimitAtKickdown { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterAccLimitOptimization { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterConsiderACClimit { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterDrivelineDisengageWhileBrakingInFirstGear { get; set; } = DIWAECUSwitchStates.NotAvailable;
    }
}
