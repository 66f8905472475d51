using System.Collections.Generic;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>Identification block of a DIWA5 / DIWA5H unit: the ECU's parts and the vehicle's components.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUIdentDataField : ECUField
    {
        /// <summary>Maker of the vehicle as a number: 1 MAN, 3 MISATIX; selects the OEM columns and texts.</summary>
        [DataMember] public int OEMid { get; set; }
        [DataMember] public string OEM { get; set; }

        [DataMember] public string HardwareVersion { get; set; }
        [DataMember] public string HardwareMatNr { get; set; }
        [DataMember] public string HardwareOEM { get; set; }
        [DataMember] public string HardwareDate { get; set; }
        [DataMember] public string HardwareInfo { get; set; }

        [DataMember] public string SoftwareVersion { get; set; }
        [DataMember] public string SoftwareMatNr { get; set; }
        [DataMember] public string SoftwareOEM { get; set; }
        [DataMember] public string SoftwareDate { get; set; }
        [DataMember] public string SoftwareInfo { get; set; }

        [DataMember] public string LoaderVersion { get; set; }
        [DataMember] public string LoaderMatNr { get; set; }
        [DataMember] public string LoaderDate { get; set; }
        [DataMember] public string LoaderInfo { get; set; }

        [DataMember] public string DataSetVersion { get; set; }
        [DataMember] public string DataSetMatNr { get; set; }
        [DataMember] public string DataSetOEM { get; set; }
        [DataMember] public string DataSetDate { get; set; }
        [DataMember] public string DataSetInfo { get; set; }

        [DataMember] public string TotalControlVersion { get; set; }
        [DataMember] public string TotalControlMatNr { get; set; }
        [DataMember] public string TotalControlDate { get; set; }
        [DataMember] public string TotalControlInfo { get; set; }
        [DataMember] public string COMTotalControlOEM { get; set; }

        [DataMember] public string ComponentTransmissionVersion { get; set; }
        [DataMember] public string ComponentTransmissionMatNr { get; set; }
        [DataMember] public string ComponentTransmissionDate { get; set; }
        /// <summary>Serial number of the transmission; the intern-info look-up reads it as a number.</summary>
        [DataMember] public string ComponentTransmissionSerialNr { get; set; }

        [DataMember] public string ComponentTotalControlVersion { get; set; }
        [DataMember] public string ComponentTotalControlMatNr { get; set; }
        [DataMember] public string ComponentTotalControlDate { get; set; }
        [DataMember] public string ComponentTotalControlSerialNr { get; set; }

        [DataMember] public string ComponentGearRangeSelectorVersion { get; set; }
        [DataMember] public string ComponentGearRangeSelectorMatNr { get; set; }
        [DataMember] public string ComponentGearRangeSelectorDate { get; set; }
        [DataMember] public string ComponentGearRangeSelectorSerialNr { get; set; }
    }

    /// <summary>The identifiers the unit answered to the scaling request.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUIdentScalingDataField : ECUField
    {
        [DataMember] public List<KWP_IdentDataScalingValue> ScalingList { get; set; } = new List<KWP_IdentDataScalingValue>();
    }

    /// <summary>
    /// Event memory of a DIWA5 / DIWA5H unit. Each event is one row of numbers: 1 state, 2 and 3
    /// event code high and low, 4 low part of the prior fault type code, 5 priority, 6 packed
    /// ECU/SMAN/BMAN states, 7 occurrence count, 8 to 11 relative times, 12 to 21 ambient values,
    /// 23 to 32 valve states, 37 and 38 mileage, 39 to 50 two absolute timestamps, 52 and up raw
    /// values, 92 the entry number.
    /// </summary>
    [DataContract]
    public class KWP_DIWA5_ECUEventDataField : ECUField
    {
        private uint[,] arrayOfEvents;

        /// <summary>The rows as stored in the file (the serializer takes no two-dimensional arrays).</summary>
        [DataMember] public List<uint[]> Events { get; set; } = new List<uint[]>();

        /// <summary>Number of events the unit reported as current; 0 means the memory was deleted.</summary>
        [DataMember] public int StatusNumberOfCurrentEvents { get; set; }

        /// <summary>
        /// The events as a table, one row per event, as wide as the widest row (missing cells 0);
        /// null when no event list was read.
        /// </summary>
        [IgnoreDataMember]
        public uint[,] ArrayOfEvents
        {
            get
            {
                if (arrayOfEvents == null && Events != null)
                {
                    int columns = 0;
                    foreach (uint[] row in Events)
                        if (row != null && row.Length > columns) columns = row.Length;

                    arrayOfEvents = new uint[Events.Count, columns];
                    for (int i = 0; i < Events.Count; i++)
                        if (Events[i] != null)
                            for (int j = 0; j < Events[i].Length; j++)
                                arrayOfEvents[i, j] = Events[i][j];
                }
                return arrayOfEvents;
            }
            set
            {
                arrayOfEvents = value;
                Events = null;
                if (value == null) return;
                Events = new List<uint[]>();
                for (int i = 0; i < value.GetLength(0); i++)
                {
                    uint[] row = new uint[value.GetLength(1)];
                    for (int j = 0; j < row.Length; j++) row[j] = value[i, j];
                    Events.Add(row);
                }
            }
        }
    }

    /// <summary>Runtime (load collective) data: the fields by ID and the E200 block.</summary>
    [DataContract]
    public class KWP_DIWA5_ECURuntimeDataField : ECUField
    {
        /// <summary>Version of the runtime data layout, shown in the runtime page's status.</summary>
        [DataMember] public int Version { get; set; }
        [DataMember] public Dictionary<int, RuntimeDataField> DataFields { get; set; } = new Dictionary<int, RuntimeDataField>();
        /// <summary>The E200 runtime block (counters and times, read by position), as in an E200 unit.</summary>
        [DataMember] public KWP_DIWA3_E200_EcuRuntimeDataField E200RuntimeData { get; set; }
    }

    /// <summary>Local and service identifier answers (LID/SID) and the oil level trend.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUSIDDataField : ECUField
    {
        [DataMember] public List<LID_SID_DataValue> SIDValues { get; set; } = new List<LID_SID_DataValue>();
        [DataMember] public KWP_DIWA5_OelLevelTrend OelLevelTrend { get; set; }
    }

    /// <summary>
    /// Oil level trend in mm: the last value, the warning limits, and the ring buffers of the
    /// last 100 and 20 measurements (and 50 of the extended range). Samples of 254 or more are invalid.
    /// </summary>
    [DataContract]
    public class KWP_DIWA5_OelLevelTrend : ECUField
    {
        [DataMember] public bool DataIsAvailable { get; set; }
        [DataMember] public int LastValue { get; set; }
        [DataMember] public int UpperLevel { get; set; }
        [DataMember] public int LowerLevel { get; set; }
        [DataMember] public bool ExtendedDataRange { get; set; }
        [DataMember] public int[] Fifo100 { get; set; }
        [DataMember] public int[] Fifo20 { get; set; }
        [DataMember] public int[] Fifo50_EXT { get; set; }
    }

    /// <summary>Service data entries of the unit.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUServiceDataField : ECUField
    {
        [DataMember] public List<ServiceDataValue> ServiceData { get; set; } = new List<ServiceDataValue>();
    }

    /// <summary>History entries of the unit; DataIsAvailable is false when the unit keeps none.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUHistoryDataField : ECUField
    {
        [DataMember] public bool DataIsAvailable { get; set; }
        [DataMember] public List<HistoryDataValue> HistoryData { get; set; } = new List<HistoryDataValue>();
    }

    /// <summary>Adaption block of a DIWA5 unit, decoded and evaluated by DIWAAdaptionManager.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUAdaptionDataField : ECUField
    {
        /// <summary>The raw adaption values as read from the unit, in the unit's order.</summary>
        [DataMember] public List<int> Values { get; set; } = new List<int>();
    }

    /// <summary>Adaption block of a DIWA5 hybrid unit, decoded and evaluated by DIWAAdaptionManager's hybrid analysis.</summary>
    [DataContract]
    public class KWP_DIWA5H_ECUAdaptionDataField : ECUField
    {
        /// <summary>The raw adaption values as read from the unit, in the unit's order.</summary>
        [DataMember] public List<int> Values { get; set; } = new List<int>();
    }

    /// <summary>CAN scourcer: which CAN messages the unit received from which sources.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUScourcerDataField : ECUField
    {
        [DataMember] public bool DataIsAvailable { get; set; }
        [DataMember] public ScourcerState ScourcerState { get; set; }
        [DataMember] public CANProtocol CANProtocol { get; set; }
        [DataMember] public List<ScourcerDataValue> Messages { get; set; } = new List<ScourcerDataValue>();
    }

    /// <summary>The unit's dataset: its Intel-HEX image and the dataset's description texts.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUDataSetDataField : ECUField
    {
        [DataMember] public string IntelHex { get; set; }
        [DataMember] public string DataSetInfo { get; set; }
        [DataMember] public string DatasetEngineInfo { get; set; }
        [DataMember] public string DatasetVehicleInfo { get; set; }
    }

    /// <summary>What the user entered at the upload.</summary>
    [DataContract]
    public class KWP_DIWA5_ECUUploadInfoDataField : ECUField
    {
        /// <summary>Free text; line breaks are stored as "upLINEfeed".</summary>
        [DataMember] public string UserInformation { get; set; }
        [DataMember] public string MileageDashBoard { get; set; }
    }
}
