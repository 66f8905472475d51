using System;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// The data read from a VIAB control unit (KWP): the file header shown on every report page,
    /// the event memory and the identification with its scaling list.
    /// </summary>
    [DataContract]
    public class KWP_VIAB_ECUFile
    {
        [DataMember]
        public bool DataIsValid { get; set; }

        /// <summary>Date and time of the upload.</summary>
        [DataMember]
        public DateTime DateTime { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public string Software { get; set; }

        [DataMember]
        public string Dataset { get; set; }

        /// <summary>Name of the tool that read the unit.</summary>
        [DataMember]
        public string Tool { get; set; }

        [DataMember]
        public string ToolVersion { get; set; }

        /// <summary>File name of the ECU file, without its folder.</summary>
        [DataMember]
        public string BasicFilename { get; set; }

        /// <summary>Folder of the ECU file.</summary>
        [DataMember]
        public string BasicPath { get; set; }

        [DataMember]
        public KWP_VIAB_ECUEventDataField EventMemory { get; set; } = new KWP_VIAB_ECUEventDataField();

        [DataMember]
        public KWP_VIAB_ECUIdentDataField IdentificationData { get; set; } = new KWP_VIAB_ECUIdentDataField();

        [DataMember]
        public KWP_VIAB_ECUIdentScalingDataField IdentificationDataScalingList { get; set; } = new KWP_VIAB_ECUIdentScalingDataField();
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(KWP_VIAB_ECUFile))]
            public partial class ECU { }
        }
    }
}
