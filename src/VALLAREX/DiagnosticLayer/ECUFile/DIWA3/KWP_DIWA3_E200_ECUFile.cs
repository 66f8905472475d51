/*
 * Holds the upload header and data fields of one DIWA3 E200 read-out as a data contract, and the
 * service report reads its runtime block, SmartBox header, event list and adaption field. The
 * nested ECU declaration registers the type as a known type, so data contract serialization of the
 * upload can carry it where an ECU is expected.
 */
using System;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// The read-out of one DIWA3 control unit, variant E200 (also built from a BDS recording by
    /// Report.CreateBDSReport): the upload header and the data fields the DIWA3_E2 pages show.
    /// </summary>
    [DataContract]
    public class KWP_DIWA3_E200_ECUFile : ECUField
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
        [DataMember] public string Dataset { get; set; }
        [DataMember] public ProjectTyp ProjectTyp { get; set; }

        [DataMember] public KWP_DIWA3_E200_EcuIdentDataField IdentificationData { get; set; }
        /// <summary>
        /// Each entry of its EventList carries its own priority, which the service report counts
        /// directly.
        /// </summary>
        [DataMember] public KWP_DIWA3_E200_EcuEventDataField EventMemoryData { get; set; }
        [DataMember] public KWP_DIWA3_E200_EcuRuntimeDataField RuntimeData { get; set; }
        /// <summary>
        /// When this is null or invalid, the service report gets an empty adaption analysis.
        /// </summary>
        [DataMember] public KWP_DIWA3_E200_ECUAdaptionDataField AdaptionData { get; set; }
        [DataMember] public KWP_DIWA3_E200_DigitalIODataField DigitalIO { get; set; }
        [DataMember] public KWP_DIWA3_E200_SPConfigurationDataField SPConfiguration { get; set; }
        /// <summary>
        /// Supplies the axle ratio and tyre radius for the key figures; when null both are passed
        /// as 0, so no distance is computed.
        /// </summary>
        [DataMember] public SmartBoxInfo SmartBoxInfoData { get; set; }
        [DataMember] public KWP_DIWA3_UploadInformationDataField UploadInformationData { get; set; }
        [DataMember] public GPScoordinates GPS { get; set; }
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(KWP_DIWA3_E200_ECUFile))]
            public partial class ECU { }
        }
    }
}
