using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>One service data entry of a unit: its group, key and value.</summary>
    [DataContract]
    public class ServiceDataValue
    {
        [DataMember]
        public int Group { get; set; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
