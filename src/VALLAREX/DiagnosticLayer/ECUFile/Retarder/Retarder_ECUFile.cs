using System;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// The data read from a retarder control unit: the file header shown on every report page
    /// and the identification.
    /// </summary>
    [DataContract]
    public class Retarder_ECUFile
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
        public Retarder_IdentificationData IdentificationData { get; set; } = new Retarder_IdentificationData();
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(Retarder_ECUFile))]
            public partial class ECU { }
        }
    }
}
