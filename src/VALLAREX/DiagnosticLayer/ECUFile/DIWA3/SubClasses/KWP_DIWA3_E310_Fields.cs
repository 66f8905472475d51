using System.Collections.Generic;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>Identification of a DIWA3 E310 unit: loader, hardware, software, data set, total control and components.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_EcuIdentDataField : ECUField
    {
        /// <summary>Vehicle maker code (1 and 3 select maker-specific texts on the identification page).</summary>
        [DataMember] public int OEMid { get; set; }
        [DataMember] public string OEM { get; set; }
        [DataMember] public string LoaderVersion { get; set; }
        [DataMember] public string LoaderMatNr { get; set; }
        [DataMember] public string LoaderInfo { get; set; }
        [DataMember] public string LoaderDate { get; set; }
        [DataMember] public string HardwareVersion { get; set; }
        [DataMember] public string HardwareMatNr { get; set; }
        [DataMember] public string HardwareOEM { get; set; }
        [DataMember] public string HardwareInfo { get; set; }
        [DataMember] public string HardwareDate { get; set; }
        [DataMember] public string SoftwareVersion { get; set; }
        [DataMember] public string SoftwareMatNr { get; set; }
        [DataMember] public string SoftwareOEM { get; set; }
        [DataMember] public string SoftwareInfo { get; set; }
        [DataMember] public string SoftwareDate { get; set; }
        [DataMember] public string DataSetVersion { get; set; }
        [DataMember] public string DataSetMatNr { get; set; }
        [DataMember] public string DataSetOEM { get; set; }
        [DataMember] public string DataSetInfo { get; set; }
        [DataMember] public string DataSetDate { get; set; }
        [DataMember] public string TotalControlVersion { get; set; }
        [DataMember] public string TotalControlMatNr { get; set; }
        [DataMember] public string COMTotalControlOEM { get; set; }
        [DataMember] public string TotalControlInfo { get; set; }
        [DataMember] public string TotalControlDate { get; set; }
        [DataMember] public string ComponentTotalControlVersion { get; set; }
        [DataMember] public string ComponentTotalControlMatNr { get; set; }
        [DataMember] public string ComponentTotalControlSerialNr { get; set; }
        [DataMember] public string ComponentTotalControlDate { get; set; }
        [DataMember] public string ComponentTransmissionVersion { get; set; }
        [DataMember] public string ComponentTransmissionMatNr { get; set; }
        [DataMember] public string ComponentTransmissionSerialNr { get; set; }
        [DataMember] public string ComponentTransmissionDate { get; set; }
        [DataMember] public string ComponentGearRangeSelectorVersion { get; set; }
        [DataMember] public string ComponentGearRangeSelectorMatNr { get; set; }
        [DataMember] public string ComponentGearRangeSelectorSerialNr { get; set; }
        [DataMember] public string ComponentGearRangeSelectorDate { get; set; }
    }

    /// <summary>The scaling table of the identification data.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_IdentDataScalingField : ECUField
    {
        [DataMember] public List<KWP_IdentDataScalingValue> ScalingList { get; set; } = new List<KWP_IdentDataScalingValue>();
    }

    /// <summary>
    /// The event memory of a DIWA3 E310 unit. Each row of ArrayOfEvents is one event; the pages
    /// read its columns by index (2/3 location and type, 5 priority, 7 counter, 8..11 timers,
    /// 37/38 mileages, 39..50 clock and date of first occurrence and last disappearance).
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E310_EcuEventDataField : ECUField
    {
        /// <summary>The rows as written to the file (DataContractSerializer has no two-dimensional arrays).</summary>
        [DataMember(Name = "Events")]
        private uint[][] events;

        private uint[,] arrayOfEvents;

        /// <summary>Number of events the unit reported as stored; 0 means the memory was deleted.</summary>
        [DataMember] public int StatusNumberOfCurrentEvents { get; set; }

        public uint[,] ArrayOfEvents
        {
            get
            {
                if (arrayOfEvents == null && events != null)
                {
                    int columns = 0;
                    foreach (uint[] row in events) if (row != null && row.Length > columns) columns = row.Length;
                    uint[,] result = new uint[events.Length, columns];
                    for (int i = 0; i < events.Length; i++)
                        if (events[i] != null)
                            for (int j = 0; j < events[i].Length; j++) result[i, j] = events[i][j];
                    arrayOfEvents = result;
                }
                return arrayOfEvents;
            }
            set
            {
                arrayOfEvents = value;
                events = null;
                if (value != null)
                {
                    events = new uint[value.GetLength(0)][];
                    for (int i = 0; i < events.Length; i++)
                    {
                        events[i] = new uint[value.GetLength(1)];
                        for (int j = 0; j < events[i].Length; j++) events[i][j] = value[i, j];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runtime data of a DIWA3 E310 unit: the runtime fields by ID, the version of the runtime
    /// layout, and the bus data box block that E310 units carry in the E200 layout.
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E310_EcuRuntimeDataField : ECUField
    {
        [DataMember] public int Version { get; set; }
        [DataMember] public Dictionary<int, RuntimeDataField> DataFields { get; set; } = new Dictionary<int, RuntimeDataField>();
        [DataMember] public KWP_DIWA3_E200_EcuRuntimeDataField E200RuntimeData { get; set; } = new KWP_DIWA3_E200_EcuRuntimeDataField();
    }

    /// <summary>
    /// Adaption values of a DIWA3 E310 unit, by the name of the adaption value (e.g.
    /// "Shift_PA_1_2_M0", "ShiftCounter_1_2_M0", "TransmissionSlip_Gear1"), and the rating the
    /// unit gave a pressure value; DIWAAdaptionManager turns them into a DIWAAdaptionAnalysis.
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E310_ECUAdaptionDataField : ECUField
    {
        [DataMember] public Dictionary<string, double> Values { get; set; } = new Dictionary<string, double>();
        [DataMember] public Dictionary<string, DIWAAdaptionStatus> States { get; set; } = new Dictionary<string, DIWAAdaptionStatus>();
    }

    /// <summary>The data set of the unit: its descriptions and the data set memory image.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_DataSetDataField : ECUField
    {
        [DataMember] public string DataSetInfo { get; set; }
        [DataMember] public string DatasetEngineInfo { get; set; }
        [DataMember] public string DatasetVehicleInfo { get; set; }
        /// <summary>The data set memory as Intel HEX text, read by ECUData.GetValues from base address 0x405E00.</summary>
        [DataMember] public string IntelHex { get; set; }
    }

    /// <summary>The history (trace) entries of the unit.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_HistoryDataField : ECUField
    {
        [DataMember] public bool DataIsAvailable { get; set; }
        [DataMember] public List<HistoryDataValue> HistoryData { get; set; } = new List<HistoryDataValue>();
    }

    /// <summary>The service (maintenance) entries of the unit.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_ServiceDataField : ECUField
    {
        [DataMember] public List<ServiceDataValue> ServiceData { get; set; } = new List<ServiceDataValue>();
    }

    /// <summary>The local identifiers read from the unit, each with its request.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_SIDDataField : ECUField
    {
        [DataMember] public List<LID_SID_DataValue> SIDValues { get; set; } = new List<LID_SID_DataValue>();
    }

    /// <summary>The CAN message monitor (scourcer) of the unit.</summary>
    [DataContract]
    public class KWP_DIWA3_E310_ScourcerDataField : ECUField
    {
        [DataMember] public bool DataIsAvailable { get; set; }
        [DataMember] public CANProtocol CANProtocol { get; set; }
        [DataMember] public ScourcerState ScourcerState { get; set; }
        [DataMember] public List<ScourcerDataValue> Messages { get; set; } = new List<ScourcerDataValue>();
    }

    /// <summary>What the user entered at the upload: dashboard mileage and a free text.</summary>
    [DataContract]
    public class KWP_DIWA3_UploadInformationDataField : ECUField
    {
        [DataMember] public string MileageDashBoard { get; set; }
        /// <summary>Free text; line breaks are written as "upLINEfeed".</summary>
        [DataMember] public string UserInformation { get; set; }
    }

    /// <summary>
    /// Data of the bus data box (smart box) that recorded the unit: its mileage in metres, and the
    /// axle ratio and dynamic tyre radius the key figures are computed with.
    /// </summary>
    [DataContract]
    public class SmartBoxInfo : ECUField
    {
        [DataMember] public double Mileage { get; set; }
        [DataMember] public int Axle { get; set; }
        [DataMember] public int DynamicTyreRadius { get; set; }
    }
}
