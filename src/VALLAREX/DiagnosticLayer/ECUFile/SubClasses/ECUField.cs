using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Base of the data fields of the family data classes (runtime data, history, SID data ...):
    /// whether the field's data could be read.
    /// </summary>
    [DataContract]
    public class ECUField
    {
        [DataMember]
        public bool DataIsValid { get; set; }
    }
}
