using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// A BDS recording (bus data box of a DIWA3 E200 unit) as BDSfileManager reads it with
    /// DataContractSerializer: the file names and the recorded runtime fields.
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E200_BDSFile
    {
        [DataMember] public bool DataIsValid { get; set; }
        [DataMember] public string BasicFilename { get; set; }
        [DataMember] public string BasicPath { get; set; }
        [DataMember] public string FullPath { get; set; }
        [DataMember] public KWP_DIWA3_E200_EcuRuntimeDataField RuntimeData { get; set; } = new KWP_DIWA3_E200_EcuRuntimeDataField();
    }
}
