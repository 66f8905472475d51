using System.Collections.Generic;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.SPconfiguration;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>Identification of a DIWA3 E200 unit.</summary>
    [DataContract]
    public class KWP_DIWA3_E200_EcuIdentDataField : ECUField
    {
        [DataMember] public string ComponentTransmissionVersion { get; set; }
        [DataMember] public string HardwareInfo { get; set; }
        [DataMember] public string SemiFinishedNumber { get; set; }
        [DataMember] public string ECUSerialNumber { get; set; }
        [DataMember] public string SoftwareVersion { get; set; }
        [DataMember] public string SoftwareInfo { get; set; }
        [DataMember] public string DataSetVersion { get; set; }
        [DataMember] public string TotalControlMatNr { get; set; }
        /// <summary>The data set versions loaded before the current one, newest first.</summary>
        [DataMember] public string DataSetHistory1 { get; set; }
        [DataMember] public string DataSetHistory2 { get; set; }
        [DataMember] public string DataSetHistory3 { get; set; }
        [DataMember] public string DataSetHistory4 { get; set; }
    }

    /// <summary>The event memory of a DIWA3 E200 unit.</summary>
    [DataContract]
    public class KWP_DIWA3_E200_EcuEventDataField : ECUField
    {
        [DataMember] public bool EventMemoryIsDeleted { get; set; }
        [DataMember] public List<E200_EcuEvent> EventList { get; set; } = new List<E200_EcuEvent>();
    }

    /// <summary>
    /// One stored event as the unit reports it: location and type code, priority (1..8), how often
    /// it occurred, and the oil temperature, engine speed and operating state at its occurrence.
    /// EventDataManager adds the description texts (E200_EventData).
    /// </summary>
    [DataContract]
    public class E200_EcuEvent
    {
        [DataMember] public int ErrorLocation { get; set; }
        [DataMember] public int ErrorTyp { get; set; }
        [DataMember] public int Priority { get; set; }
        [DataMember] public int Frequency { get; set; }
        /// <summary>Oil temperature in °C.</summary>
        [DataMember] public int OilTemperature { get; set; }
        /// <summary>Engine speed in 1/min.</summary>
        [DataMember] public int EngineSpeed { get; set; }
        [DataMember] public int OperatingState { get; set; }
    }

    /// <summary>
    /// One event with its description: the codes and values of the E200_EcuEvent and the texts of
    /// its location (Fehlerort), type (Fehlerart) and operating state (Betriebszustand), plus the
    /// repair manual page. Texts that are not described hold Constants.strError.
    /// </summary>
    public class E200_EventData
    {
        public bool DataIsValid { get; set; }
        public int ErrorLocation { get; set; }
        public int ErrorTyp { get; set; }
        public int Priority { get; set; }
        public int Frequency { get; set; }
        public int Öltemperatur { get; set; }
        public int Motordrehzahl { get; set; }
        public string Fehlerort { get; set; }
        public string Fehlerart { get; set; }
        public string Betriebszustand { get; set; }
        public string EventHelpPage { get; set; }
    }

    /// <summary>Runtime data of a DIWA3 E200 unit (or of a BDS recording): the fields by index.</summary>
    [DataContract]
    public class KWP_DIWA3_E200_EcuRuntimeDataField : ECUField
    {
        [DataMember] public int Version { get; set; }
        [DataMember] public Dictionary<int, E200_RuntimeField> DataFields { get; set; } = new Dictionary<int, E200_RuntimeField>();
    }

    /// <summary>One runtime counter of the E200 layout (times in seconds, distances in metres, counts).</summary>
    [DataContract]
    public class E200_RuntimeField
    {
        [DataMember] public bool DataIsValid { get; set; }
        [DataMember] public uint Value { get; set; }
    }

    /// <summary>
    /// Adaption values of a DIWA3 E200 unit, by the name of the adaption value (e.g.
    /// "Shift_PA_1_2_M0", "ShiftCounter_1_2_M0", "TransmissionSlip_Gear1"), and the rating the
    /// unit gave a pressure value; DIWAAdaptionManager turns them into a DIWAAdaptionAnalysis.
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E200_ECUAdaptionDataField : ECUField
    {
        [DataMember] public Dictionary<string, double> Values { get; set; } = new Dictionary<string, double>();
        [DataMember] public Dictionary<string, DIWAAdaptionStatus> States { get; set; } = new Dictionary<string, DIWAAdaptionStatus>();
    }

    /// <summary>The digital inputs and outputs of the unit as seen in the last measurement window.</summary>
    [DataContract]
    public class KWP_DIWA3_E200_DigitalIODataField : ECUField
    {
        [DataMember] public E200_DigitalIOMeasurementWindow MeasurementWindow { get; set; } = new E200_DigitalIOMeasurementWindow();
    }

    /// <summary>The configurable (flex) signals, each with the port it is wired to.</summary>
    [DataContract]
    public class E200_DigitalIOMeasurementWindow
    {
        [DataMember] public FlexSignal ABS { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal ANS { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal ASR { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal BS { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal BS2 { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal FB_AUS { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal FB3 { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal HSB { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal KD { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal OELS { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal PU { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal RS { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal SHSB { get; set; } = new FlexSignal();
        [DataMember] public FlexSignal SICCA { get; set; } = new FlexSignal();
    }

    public enum SignalStates
    {
        inValid,
        valid
    }

    /// <summary>A configurable signal: whether it is configured, and its port.</summary>
    [DataContract]
    public class FlexSignal
    {
        [DataMember] public SignalStates SignalState { get; set; }
        [DataMember] public FlexPort Port { get; set; } = new FlexPort();
    }

    /// <summary>A pin of the unit's vehicle-side connector (EL01 ... ), its side and polarity.</summary>
    [DataContract]
    public class FlexPort
    {
        [DataMember] public string PortName { get; set; }
        [DataMember] public bool HiSideActive { get; set; }
        [DataMember] public bool Inverted { get; set; }
    }

    /// <summary>The shift program (SP) configuration of the unit.</summary>
    [DataContract]
    public class KWP_DIWA3_E200_SPConfigurationDataField : ECUField
    {
        [DataMember] public E200_SPMeasurementWindow MeasurementWindow { get; set; } = new E200_SPMeasurementWindow();
    }

    public enum PUSwitchPositions
    {
        notAvailable,
        on,
        off
    }

    /// <summary>The shift programs selected with the switch on and off, which ones are fixed, and the switch position.</summary>
    [DataContract]
    public class E200_SPMeasurementWindow
    {
        [DataMember] public bool DataIsValid { get; set; }
        [DataMember] public E200_SPSwitchConfiguration ConfigurationON { get; set; } = new E200_SPSwitchConfiguration();
        [DataMember] public E200_SPSwitchConfiguration ConfigurationOFF { get; set; } = new E200_SPSwitchConfiguration();
        [DataMember] public bool SP1isFIX { get; set; }
        [DataMember] public bool SP2isFIX { get; set; }
        [DataMember] public bool SP3isFIX { get; set; }
        [DataMember] public bool SP4isFIX { get; set; }
        [DataMember] public bool SP5isFIX { get; set; }
        [DataMember] public PUSwitchPositions PUSwitchState { get; set; }
    }

    [DataContract]
    public class E200_SPSwitchConfiguration
    {
        [DataMember] public DIWAECUSwitchStates SP1 { get; set; }
        [DataMember] public DIWAECUSwitchStates SP2 { get; set; }
        [DataMember] public DIWAECUSwitchStates SP3 { get; set; }
        [DataMember] public DIWAECUSwitchStates SP4 { get; set; }
        [DataMember] public DIWAECUSwitchStates SP5 { get; set; }
        [DataMember] public DIWAECUSwitchStates CharacterActivatKickdown { get; set; }
    }
}
