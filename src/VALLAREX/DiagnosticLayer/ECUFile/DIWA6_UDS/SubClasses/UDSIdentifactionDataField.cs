using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// One identification DID of a UDS unit: its name, the DID ("F1 93"), the decoded value, the
    /// raw answer bytes and the layout of the answer (one parameter per part).
    /// </summary>
    [DataContract]
    public class UDSIdentifactionDataField
    {
        [DataMember] public bool DataIsValid { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string DID { get; set; }
        [DataMember] public string Value { get; set; }

        /// <summary>The answer bytes as hex text; Constants.strNotAvailable or strError when there was none.</summary>
        [DataMember] public string RawValue { get; set; }

        [DataMember] public List<UDSIdentificationParameter> ParameterList { get; set; } = new List<UDSIdentificationParameter>();
    }

    /// <summary>One part of a DID answer: its length in bytes (-1: the rest of the answer) and its data type.</summary>
    [DataContract]
    public class UDSIdentificationParameter
    {
        [DataMember] public int NrofBytes { get; set; }

        /// <summary>Data type of the part as the configuration names it, e.g. "ASCII", "BCD", "HEX".</summary>
        [DataMember] public string DataTyp { get; set; }
    }
}
