using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>One entry of the scaling table of a KWP unit's identification data.</summary>
    [DataContract]
    public class KWP_IdentDataScalingValue
    {
        [DataMember]
        public string Offset { get; set; }

        /// <summary>The identifier (hex byte) the entry describes.</summary>
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string ScalingSize1 { get; set; }

        [DataMember]
        public string ScalingSize2 { get; set; }

        [DataMember]
        public string ScalingSize3 { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
