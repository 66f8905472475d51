using System;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>One entry of a unit's history memory: an event and when it happened.</summary>
    [DataContract]
    public class HistoryDataValue
    {
        /// <summary>Running number of the entry.</summary>
        [DataMember]
        public int EventCounter { get; set; }

        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public string EventInformation { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }

        /// <summary>Mileage of the vehicle and of the transmission [km].</summary>
        [DataMember]
        public int MileageVehicle { get; set; }

        [DataMember]
        public int MileageProduct { get; set; }

        /// <summary>Operating time of the unit at the event.</summary>
        [DataMember]
        public int SystemHours { get; set; }

        [DataMember]
        public int SystemMinutes { get; set; }

        [DataMember]
        public int SystemSeconds { get; set; }
    }
}
