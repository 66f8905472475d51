using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Event memory of a DIWA hybrid unit: its entries and whether it was deleted. The number of
    /// entries per priority is counted from the entries.
    /// </summary>
    [DataContract]
    public class DIWAhybrid_EventMemory : ECUField
    {
        [DataMember] public List<DIWAhybrid_EventMemEntrie> Entries { get; set; } = new List<DIWAhybrid_EventMemEntrie>();

        /// <summary>
        /// Number of entries the unit reports; may hold Constants.i32NotAvailable or
        /// Constants.i32Error when it could not be read.
        /// </summary>
        [DataMember] public int NrOfEvents { get; set; }

        /// <summary>True when the unit reports its event memory as deleted (cleared).</summary>
        [DataMember] public bool EventMemoryIsDeleted { get; set; }

        /// <summary>Number of entries of priority 1 (NrOfPrio2 ... NrOfPrio8 likewise).</summary>
        public int NrOfPrio1 { get { return CountPriority(1); } }
        public int NrOfPrio2 { get { return CountPriority(2); } }
        public int NrOfPrio3 { get { return CountPriority(3); } }
        public int NrOfPrio4 { get { return CountPriority(4); } }
        public int NrOfPrio5 { get { return CountPriority(5); } }
        public int NrOfPrio6 { get { return CountPriority(6); } }
        public int NrOfPrio7 { get { return CountPriority(7); } }
        public int NrOfPrio8 { get { return CountPriority(8); } }

        private int CountPriority(int priority)
        {
            if (Entries == null) return 0;
            return Entries.Count(entrie => entrie != null && entrie.MussBestandteil != null && entrie.MussBestandteil.Priority == priority);
        }
    }

    /// <summary>
    /// One entry of the DIWA hybrid event memory: the mandatory part (code, priority, state,
    /// counters and time flags), the optional ambient values of the application controller, motor
    /// control and safety control, and the additional system description values.
    /// </summary>
    [DataContract]
    public class DIWAhybrid_EventMemEntrie
    {
        [DataMember] public DIWAhybrid_MussBestandteil MussBestandteil { get; set; } = new DIWAhybrid_MussBestandteil();
        [DataMember] public DIWAhybrid_SollBestandteil SollBestandteil { get; set; } = new DIWAhybrid_SollBestandteil();
        [DataMember] public DIWAhybrid_KannBestandteil KannBestandteil { get; set; } = new DIWAhybrid_KannBestandteil();
    }

    /// <summary>
    /// Mandatory part of an event entry. The event code is Ereignissort * 256 + Ereignisart.
    /// Times are in seconds, mileages in metres, years as offset to 2000; 255 marks a date or
    /// time part that was not stored.
    /// </summary>
    [DataContract]
    public class DIWAhybrid_MussBestandteil
    {
        /// <summary>Fault location (high part of the event code).</summary>
        [DataMember] public int Ereignissort { get; set; }

        /// <summary>Current fault type (low part of the event code).</summary>
        [DataMember] public int EreignisartAktuell { get; set; }

        /// <summary>Previous fault type at the same location.</summary>
        [DataMember] public int EreignisartVorherig { get; set; }

        /// <summary>Priority 1 to 8.</summary>
        [DataMember] public int Priority { get; set; }
        [DataMember] public DIWAhybrid_StatusOfDTC StatusOfDTC { get; set; } = new DIWAhybrid_StatusOfDTC();
        [DataMember] public int OccurenceCounter { get; set; }
        [DataMember] public int TimeOfFirstOcc { get; set; }
        [DataMember] public int TimeOfFirstOccAfterPowerOn { get; set; }
        [DataMember] public int TimeOfLasttDisappear { get; set; }
        [DataMember] public int TimeOfLastDisappearAfterPowerOn { get; set; }
        [DataMember] public int YearAtFirstOcc { get; set; }
        [DataMember] public int MonthAtFirstOcc { get; set; }
        [DataMember] public int DayAtFirstOcc { get; set; }
        [DataMember] public int HoursAtFirstOcc { get; set; }
        [DataMember] public int MinutesAtFirstOcc { get; set; }
        [DataMember] public int SecondsAtFirstOcc { get; set; }
        [DataMember] public int MileageAtFirstOcc { get; set; }
        [DataMember] public int YearAtLastDisappear { get; set; }
        [DataMember] public int MonthAtLastDisappear { get; set; }
        [DataMember] public int DayAtLastDisappea { get; set; }
        [DataMember] public int HoursAtLastDisappear { get; set; }
        [DataMember] public int MinutesAtLastDisappear { get; set; }
        [DataMember] public int SecondsAtLastDisappear { get; set; }
        [DataMember] public int MileageAtLastDisappear { get; set; }
    }

    /// <summary>
    /// Status of an event entry: whether it is active or only stored.
    /// </summary>
    [DataContract]
    public class DIWAhybrid_StatusOfDTC
    {
        [DataMember] public DTCStorageStateTyp DTCStorageState { get; set; }
    }

    /// <summary>
    /// Optional part of an event entry: the raw ambient values at the time of the event (appc_:
    /// application controller, mc_: motor control, sc_: safety control).
    /// </summary>
    [DataContract]
    public class DIWAhybrid_SollBestandteil
    {
        [DataMember] public bool DataIsValid { get; set; }
        [DataMember] public int appc_StateSystem { get; set; }
        [DataMember] public int appc_StateDevice_APPC { get; set; }
        [DataMember] public int appc_stateDevice_SC { get; set; }
        [DataMember] public int appc_stateDevice_MC { get; set; }
        [DataMember] public int appc_stateDevice_ASM { get; set; }
        [DataMember] public int appc_stateDevice_ES { get; set; }
        [DataMember] public int appc_functionFailure { get; set; }
        [DataMember] public int appc_insulationFailure { get; set; }
        [DataMember] public int appc_releaseStateIsoMonitor { get; set; }
        [DataMember] public int appc_releaseStateSuperCapManager { get; set; }
        [DataMember] public int appc_releaseStateMagnetizeManager { get; set; }
        [DataMember] public int appc_currentMagnetizationState { get; set; }
        [DataMember] public int appc_currentState_PEN_ASM { get; set; }
        [DataMember] public int appc_currentState_PEN_ES { get; set; }
        [DataMember] public int appc_safetyClearance_IGBT { get; set; }
        [DataMember] public int appc_safetyClearance_ESrelays { get; set; }
        [DataMember] public int appc_relayStatePositive { get; set; }
        [DataMember] public int appc_relayStateNegative { get; set; }
        [DataMember] public int appc_PowerMin { get; set; }
        [DataMember] public int appc_PowerMax { get; set; }
        [DataMember] public int appc_PowerSetPoint { get; set; }
        [DataMember] public int appc_PowerActual { get; set; }
        [DataMember] public int appc_PowerPercentLowerLimitAlteration { get; set; }
        [DataMember] public int appc_PowerPercentUpperLimitAlteration { get; set; }
        [DataMember] public int appc_TorqueMin { get; set; }
        [DataMember] public int appc_TorqueMax { get; set; }
        [DataMember] public int appc_TorqueSetPoint { get; set; }
        [DataMember] public int appc_TorqueActual { get; set; }
        [DataMember] public int appc_TorquePercentLowerLimitAlteration { get; set; }
        [DataMember] public int appc_TorquePercentUpperLimitAlteration { get; set; }
        [DataMember] public int appc_rotationSpeedActual { get; set; }
        [DataMember] public int appc_voltageActualViaMC { get; set; }
        [DataMember] public int appc_voltageActualViaPartVoltage { get; set; }
        [DataMember] public int appc_MinPartVoltage { get; set; }
        [DataMember] public int appc_MaxPartVoltage { get; set; }
        [DataMember] public int appc_StateOfChargeUnlimited { get; set; }
        [DataMember] public int appc_VoltageDCLinkActual { get; set; }
        [DataMember] public int appc_temperatureSubmoduleMax { get; set; }
        [DataMember] public int appc_temperatureASMWindingU { get; set; }
        [DataMember] public int appc_temperatureASMWindingV { get; set; }
        [DataMember] public int appc_temperatureASMRotor { get; set; }
        [DataMember] public int appc_temperatureChoke1 { get; set; }
        [DataMember] public int appc_temperatureChoke2 { get; set; }
        [DataMember] public int appc_temperaturePowerModul1 { get; set; }
        [DataMember] public int appc_temperaturePowerModul2 { get; set; }
        [DataMember] public int appc_insulationResistance { get; set; }
        [DataMember] public int appc_engineTorque { get; set; }
        [DataMember] public int appc_engineSpeed { get; set; }
        [DataMember] public int appc_vehicleSpeed { get; set; }
        [DataMember] public int appc_energyEfficientBrakingTorque { get; set; }
        [DataMember] public int appc_energyEfficientDrivingTorque { get; set; }
        [DataMember] public int appc_isRechargelogicActiveEMS { get; set; }
        [DataMember] public int appc_isVoltageObsRechargeLogicActive { get; set; }
        [DataMember] public int appc_isManualRechargeLogicActive { get; set; }
        [DataMember] public int appc_isSymmLogicActive { get; set; }
        [DataMember] public int appc_isSuperCappowerReductionActive { get; set; }
        [DataMember] public int appc_isSafetyLoopClosed { get; set; }
        [DataMember] public int mc_stateDevice { get; set; }
        [DataMember] public int mc_stateDevice_ES { get; set; }
        [DataMember] public int mc_stateDevice_ASM { get; set; }
        [DataMember] public int mc_DCLC_ES { get; set; }
        [DataMember] public int mc_DCLC_ASM { get; set; }
        [DataMember] public int mc_magnetizationASM { get; set; }
        [DataMember] public int mc_limitStatusPWL { get; set; }
        [DataMember] public int mc_limitStatusVTL { get; set; }
        [DataMember] public int mc_limitStatusFTC { get; set; }
        [DataMember] public int sc_stateDevice { get; set; }
        [DataMember] public int sc_safetyClearanceIGBT { get; set; }
        [DataMember] public int sc_safetyClearanceESRelays { get; set; }
        [DataMember] public int sc_safetyClearanceExternal { get; set; }
        [DataMember] public int sc_torqueSetpointASM { get; set; }
        [DataMember] public int sc_torqueActualASM { get; set; }
    }

    /// <summary>
    /// Additional part of an event entry: the raw values of the system description, in the
    /// order of the parameters of the event's description data.
    /// </summary>
    [DataContract]
    public class DIWAhybrid_KannBestandteil
    {
        [DataMember] public List<int> SystemDescription { get; set; } = new List<int>();
    }

    /// <summary>
    /// Identification of a DIWA hybrid unit: version, SAP number, OEM number, info and date of
    /// each of its parts.
    /// </summary>
    [DataContract]
    public class DIWAhybrid_IdentificationData : ECUField
    {
        /// <summary>OEM id of the system supplier (see Helper.GetOEMiD).</summary>
        [DataMember] public byte ZenririxSystemSupplierOEMid { get; set; }
        [DataMember] public string ProductVersion { get; set; }
        [DataMember] public string ProductSAPNr { get; set; }
        [DataMember] public string ProductOEMNr { get; set; }
        [DataMember] public string ProductInfo { get; set; }
        [DataMember] public string ProductDate { get; set; }
        [DataMember] public string HardwareVersion { get; set; }
        [DataMember] public string HardwareSAPNr { get; set; }
        [DataMember] public string HardwareOEMNr { get; set; }
        [DataMember] public string HardwareInfo { get; set; }
        [DataMember] public string HardwareDate { get; set; }
        [DataMember] public string LoaderVersion { get; set; }
        [DataMember] public string LoaderSAPNr { get; set; }
        [DataMember] public string LoaderOEMNr { get; set; }
        [DataMember] public string LoaderInfo { get; set; }
        [DataMember] public string LoaderDate { get; set; }
        [DataMember] public string AppSoftwareVersion { get; set; }
        [DataMember] public string AppSoftwareSAPNr { get; set; }
        [DataMember] public string AppSoftwareOEMNr { get; set; }
        [DataMember] public string AppSoftwareInfo { get; set; }
        [DataMember] public string AppSoftwareDate { get; set; }
        [DataMember] public string AppDatasetVersion { get; set; }
        [DataMember] public string AppDatasetSAPNr { get; set; }
        [DataMember] public string AppDatasetOEMNr { get; set; }
        [DataMember] public string AppDatasetInfo { get; set; }
        [DataMember] public string AppDatasetDate { get; set; }
        [DataMember] public string ControlSystemVersion { get; set; }
        [DataMember] public string ControlSystemSAPNr { get; set; }
        [DataMember] public string ControlSystemOEMNr { get; set; }
        [DataMember] public string ControlSystemInfo { get; set; }
        [DataMember] public string ControlSystemDate { get; set; }
        [DataMember] public string EngineControlSoftwareVersion { get; set; }
        [DataMember] public string EngineControlSoftwareSAPNr { get; set; }
        [DataMember] public string EngineControlSoftwareOEMNr { get; set; }
        [DataMember] public string EngineControlSoftwareInfo { get; set; }
        [DataMember] public string EngineControlSoftwareDate { get; set; }
        [DataMember] public string EngineControlDataSetVersion { get; set; }
        [DataMember] public string EngineControlDataSetSAPNr { get; set; }
        [DataMember] public string EngineControlDataSetOEMNr { get; set; }
        [DataMember] public string EngineControlDataSetInfo { get; set; }
        [DataMember] public string EngineControlDataSetDate { get; set; }
        [DataMember] public string SafetyControlSoftwareVersion { get; set; }
        [DataMember] public string SafetyControlSoftwareSAPNr { get; set; }
        [DataMember] public string SafetyControlSoftwareOEMNr { get; set; }
        [DataMember] public string SafetyControlSoftwareInfo { get; set; }
        [DataMember] public string SafetyControlSoftwareDate { get; set; }
    }
}

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>The identifiers the unit answered to the scaling request.</summary>
    [DataContract]
    public class KWP_DIWAhybrid_ECUIdentScalingDataField : ECUField
    {
        [DataMember] public List<KWP_IdentDataScalingValue> ScalingList { get; set; } = new List<KWP_IdentDataScalingValue>();
    }

    /// <summary>What the user entered at the upload.</summary>
    [DataContract]
    public class KWP_DIWAhybrid_ECUUploadInfoDataField : ECUField
    {
        /// <summary>Free text; line breaks are stored as "upLINEfeed".</summary>
        [DataMember] public string UserInformation { get; set; }
    }

    /// <summary>Service data entries of the unit.</summary>
    [DataContract]
    public class KWP_DIWAhybrid_ECUServiceDataField : ECUField
    {
        [DataMember] public List<ServiceDataValue> ServiceData { get; set; } = new List<ServiceDataValue>();
    }
}
