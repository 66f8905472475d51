using System;
using System.Runtime.Serialization;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Data of one DIWA6 transmission control unit (UDS), as read from an ECU file. The blocks
    /// that the unit answers in the same form as a DIWA5 unit (runtime, service, history, adaption,
    /// scourcer, dataset and upload information) use the DIWA5 field classes.
    /// </summary>
    [DataContract]
    public class UDS_DIWA6_ECUFile
    {
        /// <summary>True when the unit's data could be read; Report.cs makes no pages otherwise.</summary>
        [DataMember]
        public bool DataIsValid { get; set; }

        /// <summary>Date and time of the upload.</summary>
        [DataMember]
        public DateTime DateTime { get; set; }

        /// <summary>User who made the upload.</summary>
        [DataMember]
        public string User { get; set; }

        /// <summary>Software name, the key of the dataset description (VDD) and the event texts.</summary>
        [DataMember]
        public string Software { get; set; }

        /// <summary>Name of the unit's dataset.</summary>
        [DataMember]
        public string Dataset { get; set; }

        /// <summary>Name and version of the tool that made the upload.</summary>
        [DataMember]
        public string Tool { get; set; }

        [DataMember]
        public string ToolVersion { get; set; }

        /// <summary>Format of the file the data came from (standard, extended, extended UDS).</summary>
        [DataMember]
        public ECUfileFormat FileFormat { get; set; }

        /// <summary>Name and folder of the ECU file the data came from.</summary>
        [DataMember]
        public string BasicFilename { get; set; }

        [DataMember]
        public string BasicPath { get; set; }

        [DataMember]
        public UDS_DIWA6_ECUIdentDataField IdentificationData { get; set; }

        [DataMember]
        public UDS_DIWA6_ECUEventDataField EventMemory { get; set; }

        [DataMember]
        public KWP_DIWA5_ECURuntimeDataField RuntimeData { get; set; }

        [DataMember]
        public UDS_DIWA6_ECUSIDDataField SIDData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUServiceDataField ServiceData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUHistoryDataField HistoryData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUAdaptionDataField AdaptionData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUScourcerDataField ScourcerData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUDataSetDataField DataSetData { get; set; }

        [DataMember]
        public KWP_DIWA5_ECUUploadInfoDataField UploadInformationData { get; set; }
    }

    public partial class ECUFileData
    {
        public partial class ECUFileDataUpload
        {
            [KnownType(typeof(UDS_DIWA6_ECUFile))]
            public partial class ECU { }
        }
    }
}
