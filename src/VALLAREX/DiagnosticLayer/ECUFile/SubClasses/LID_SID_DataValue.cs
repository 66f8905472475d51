using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// One request sent to a control unit and its answer, both as hex bytes separated by
    /// blanks (e.g. "21 1D").
    /// </summary>
    [DataContract]
    public class LID_SID_DataValue
    {
        [DataMember]
        public string Request { get; set; }

        [DataMember]
        public string Response { get; set; }

        [DataMember]
        public ResponseTyp ResponseTyp { get; set; }
    }
}
