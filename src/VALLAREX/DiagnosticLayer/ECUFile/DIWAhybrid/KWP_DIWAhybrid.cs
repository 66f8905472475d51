using System;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// The data read from a DIWA hybrid control unit (KWP): the file header shown on every report
    /// page, the event memory, the identification with its scaling list, the upload information
    /// and the service data.
    /// </summary>
    [DataContract]
    public class KWP_DIWAhybrid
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
        public DIWAhybrid_EventMemory EventMemory { get; set; } = new DIWAhybrid_EventMemory();

        [DataMember]
        public DIWAhybrid_IdentificationData IdentificationData { get; set; } = new DIWAhybrid_IdentificationData();

        [DataMember]
        public KWP_DIWAhybrid_ECUIdentScalingDataField IdentificationDataScalingList { get; set; } = new KWP_DIWAhybrid_ECUIdentScalingDataField();

        [DataMember]
        public KWP_DIWAhybrid_ECUUploadInfoDataField UploadInformationData { get; set; } = new KWP_DIWAhybrid_ECUUploadInfoDataField();

        [DataMember]
        public KWP_DIWAhybrid_ECUServiceDataField ServiceData { get; set; } = new KWP_DIWAhybrid_ECUServiceDataField();
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(KWP_DIWAhybrid))]
            public partial class ECU { }
        }
    }
}
