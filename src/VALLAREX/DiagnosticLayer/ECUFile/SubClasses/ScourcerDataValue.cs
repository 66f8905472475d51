using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// One CAN message that the scourcer (source supervision) watched: its key, the source
    /// addresses of the dataset and of the three possible senders, and how it was received.
    /// </summary>
    [DataContract]
    public class ScourcerDataValue
    {
        [DataMember] public byte IDKey { get; set; }
        [DataMember] public byte SrcAdressDataSet { get; set; }
        [DataMember] public byte SrcAddressId1 { get; set; }
        [DataMember] public byte SrcAddressId2 { get; set; }
        [DataMember] public byte SrcAddressId3 { get; set; }
        [DataMember] public ScourcerMessageState MessageState { get; set; }
        [DataMember] public bool MessageDirectReceived { get; set; }
        [DataMember] public bool MessageOptionalReceived { get; set; }
    }
}
