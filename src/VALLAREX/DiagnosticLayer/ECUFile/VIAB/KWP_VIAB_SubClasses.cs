using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Identification block of a VIAB unit: version, material number, info and date of its
    /// hardware, software, loader, data set and total control, and the total control component.
    /// </summary>
    [DataContract]
    public class KWP_VIAB_ECUIdentDataField : ECUField
    {
        [DataMember] public string HardwareVersion { get; set; }
        [DataMember] public string HardwareMatNr { get; set; }
        [DataMember] public string HardwareInfo { get; set; }
        [DataMember] public string HardwareDate { get; set; }
        [DataMember] public string SoftwareVersion { get; set; }
        [DataMember] public string SoftwareMatNr { get; set; }
        [DataMember] public string SoftwareInfo { get; set; }
        [DataMember] public string SoftwareDate { get; set; }
        [DataMember] public string LoaderVersion { get; set; }
        [DataMember] public string LoaderMatNr { get; set; }
        [DataMember] public string LoaderInfo { get; set; }
        [DataMember] public string LoaderDate { get; set; }
        [DataMember] public string DataSetVersion { get; set; }
        [DataMember] public string DataSetMatNr { get; set; }
        [DataMember] public string DataSetInfo { get; set; }
        [DataMember] public string DataSetDate { get; set; }
        [DataMember] public string TotalControlVersion { get; set; }
        [DataMember] public string TotalControlMatNr { get; set; }
        [DataMember] public string TotalControlInfo { get; set; }
        [DataMember] public string TotalControlDate { get; set; }
        [DataMember] public string ComponentTotalControlVersion { get; set; }
        [DataMember] public string ComponentTotalControlMatNr { get; set; }
        [DataMember] public string ComponentTotalControlDate { get; set; }
        [DataMember] public string ComponentTotalControlSerialNr { get; set; }
    }

    /// <summary>The identifiers the unit answered to the scaling request.</summary>
    [DataContract]
    public class KWP_VIAB_ECUIdentScalingDataField : ECUField
    {
        [DataMember] public List<KWP_IdentDataScalingValue> ScalingList { get; set; } = new List<KWP_IdentDataScalingValue>();
    }

    /// <summary>
    /// Event memory of a VIAB unit. Each event is one row of numbers: 1 state, 2 and 3 event code
    /// high and low, 5 priority, 7 occurrence count, 8 to 11 relative times, 37 and 38 mileage,
    /// 39 to 50 two absolute timestamps (seconds, minutes, hours, day, month, year each), 92 the
    /// entry number.
    /// </summary>
    [DataContract]
    public class KWP_VIAB_ECUEventDataField : ECUField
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
        }
    }
}
