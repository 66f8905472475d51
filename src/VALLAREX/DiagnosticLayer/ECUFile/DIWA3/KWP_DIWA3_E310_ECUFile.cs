using System;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// The read-out of one DIWA3 control unit, variant E310: the upload header and the data
    /// fields that the DIWA3 report pages show.
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E310_ECUFile : ECUField
    {
        [DataMember] public string BasicFilename { get; set; }
        [DataMember] public string BasicPath { get; set; }
        [DataMember] public string FullPath { get; set; }
        /// <summary>Date and time of the read-out.</summary>
        [DataMember] public DateTime DateTime { get; set; }
        [DataMember] public string User { get; set; }
        [DataMember] public string Tool { get; set; }
        [DataMember] public string ToolVersion { get; set; }
        [DataMember] public string Software { get; set; }
        /// <summary>Software version as one number (5.08.00 is 50800), compared by the overview.</summary>
        [DataMember] public int SoftwareVersion { get; set; }
        [DataMember] public string Dataset { get; set; }
        [DataMember] public ProjectTyp ProjectTyp { get; set; }

        [DataMember] public KWP_DIWA3_E310_EcuIdentDataField IdentificationData { get; set; }
        [DataMember] public KWP_DIWA3_E310_IdentDataScalingField IdentificationDataScalingList { get; set; }
        [DataMember] public KWP_DIWA3_E310_EcuEventDataField EventMemory { get; set; }
        [DataMember] public KWP_DIWA3_E310_EcuRuntimeDataField RuntimeData { get; set; }
        [DataMember] public KWP_DIWA3_E310_ECUAdaptionDataField AdaptionData { get; set; }
        [DataMember] public KWP_DIWA3_E310_DataSetDataField DataSetData { get; set; }
        [DataMember] public KWP_DIWA3_E310_HistoryDataField HistoryData { get; set; }
        [DataMember] public KWP_DIWA3_E310_ServiceDataField ServiceData { get; set; }
        [DataMember] public KWP_DIWA3_E310_SIDDataField SIDData { get; set; }
        [DataMember] public KWP_DIWA3_E310_ScourcerDataField ScourcerData { get; set; }
        [DataMember] public SmartBoxInfo SmartBoxInfoData { get; set; }
        [DataMember] public KWP_DIWA3_UploadInformationDataField UploadInformationData { get; set; }
        [DataMember] public GPScoordinates GPS { get; set; }
        /// <summary>The configurable digital signals (same layout as the E200's), shown by the configuration page.</summary>
        [DataMember] public KWP_DIWA3_E200_DigitalIODataField DigitalIO { get; set; }
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(KWP_DIWA3_E310_ECUFile))]
            public partial class ECU { }
        }
    }
}
