using System;
using System.Runtime.Serialization;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Data of one DIWA5 hybrid transmission control unit (KWP), as read from an ECU file. Its
    /// fields are those of DIWA5 except the adaption data, which the hybrid analysis reads.
    /// </summary>
    [DataContract]
    public class KWP_DIWA5H_ECUFile
    {
        /// <summary>True when the unit's data could be read; Report.cs makes no pages otherwise.</summary>
        [DataMember]
        public bool DataIsValid { get; set; }

        /// <summary>The family of the unit; the pages hand it to the intern-info look-up.</summary>
        [DataMember]
        public ProjectTyp ProjectTyp { get; set; }

        /// <summary>Date and time of the upload.</summary>
        [DataMember]
        public DateTime DateTime { get; set; }

        /// <summary>User who made the upload.</summary>
        [DataMember]
        public string User { get; set; }

        /// <summary>Name of the unit's dataset.</summary>
        [DataMember]
        public string Dataset { get; set; }

        /// <summary>Name and version of the tool that made the upload.</summary>
        [DataMember]
        public string Tool { get; set; }

        [DataMember]
        public string ToolVersion { get; set; }

        /// <summary>Format of the file the data came from (standard, extended, UDS).</summary>
        [DataMember]
        public ECUfileFormat FileFormat { get; set; }

        /// <summary>Name and folder of the ECU file the data came from.</summary>
        [DataMember]
        public string BasicFilename { get; set; }

        [DataMember]
        public string BasicPath { get; set; }

        /// <summary>Software name, the key of the dataset description (VDD) and event tabs.</summary>
        [DataMember]
        public string Software { get; set; }

        /// <summary>Software version as a number (e.g. 50800 for 5.08.00); EOL and SP data need 50800 or more.</summary>
        [DataMember]
        public int SoftwareVersion { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUIdentDataField IdentificationData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUIdentScalingDataField IdentificationDataScalingList { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUEventDataField EventMemory { get; set; }

        [DataMember]
        public KWP_DIWA5_ECURuntimeDataField RuntimeData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUSIDDataField SIDData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUServiceDataField ServiceData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUHistoryDataField HistoryData { get; set; }

        [DataMember]
        public KWP_DIWA5H_ECUAdaptionDataField AdaptionData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUScourcerDataField ScourcerData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUDataSetDataField DataSetData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUUploadInfoDataField UploadInformationData { get; set; }

        [DataMember]
        public SmartBoxInfo SmartBoxInfoData { get; set; }

        [DataMember]
        public GPScoordinates GPS { get; set; }
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(KWP_DIWA5H_ECUFile))]
            public partial class ECU { }
        }
    }
}
