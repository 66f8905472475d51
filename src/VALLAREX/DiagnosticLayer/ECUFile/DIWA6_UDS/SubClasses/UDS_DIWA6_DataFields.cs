using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>Identification block of a DIWA6 unit: the maker's own DIDs and the vehicle maker's DIDs.</summary>
    [DataContract]
    public class UDS_DIWA6_ECUIdentDataField : ECUField
    {
        [DataMember] public UDS_DIWA6_ZenririxIdentDataField ZenririxIdentificationData { get; set; }
        [DataMember] public UDS_DIWA6_OEMIdentDataField OEMIdentificationData { get; set; }
    }

    /// <summary>
    /// The 27 fixed identification DIDs of the maker, one field each. The serial number of the
    /// object (the transmission) is read as a number by the event memory and intern-info pages.
    /// </summary>
    [DataContract]
    public class UDS_DIWA6_ZenririxIdentDataField : ECUField
    {
        [DataMember] public UDSIdentifactionDataField ZenririxSoftwareInformation { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxBootLoaderVersion { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxDataSetInformation { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxHardwareInformation { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxDataSetIdentification { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxDataSetVersion { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxGearRangeSelectorIdentification { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxGearRangeSelectorSerialNumber { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxGearRangeSelectorNumber { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxGearRangeSelectorManufacturingDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxObjectIdentification { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxObjectSerialNumber { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxObjectManufacturingDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxObjectRevisionDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxECUIdentification { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxECUProgrammingDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxHardwareManufacturingDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxApplicationSoftwareManufacturingDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxApplicationDataSetManufacturingDate { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxDiagnosticObject { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxDIDList { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxOEMId { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxRelatedDocumentVersions { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxSecurityAccessFingerprint { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxSecurityAccessFingerprintLast { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxTesterFingerprint { get; set; }
        [DataMember] public UDSIdentifactionDataField ZenririxTesterFingerprintLast { get; set; }
    }

    /// <summary>The identification DIDs of the vehicle maker, as configured for that maker.</summary>
    [DataContract]
    public class UDS_DIWA6_OEMIdentDataField : ECUField
    {
        /// <summary>Name of the vehicle maker, e.g. "MAN".</summary>
        [DataMember] public string OEM { get; set; }

        /// <summary>Revision of the maker's UDS configuration, shown as Upper.Lower.</summary>
        [DataMember] public int ConfigurationRevisionNumberUpper { get; set; }
        [DataMember] public int ConfigurationRevisionNumberLower { get; set; }

        /// <summary>The DIDs in the order read; the pages look entries up by DID (e.g. "F1 93").</summary>
        [DataMember] public List<UDSIdentifactionDataField> IdentificationDataList { get; set; } = new List<UDSIdentifactionDataField>();
    }

    /// <summary>
    /// Event memory of a DIWA6 unit: the stored DTCs in time order and the mirror memory (history
    /// stack). ExtendedDataAvailable tells whether the entries carry the extended data (times,
    /// mileage, counters) that the detailed event pages show.
    /// </summary>
    [DataContract]
    public class UDS_DIWA6_ECUEventDataField : ECUField
    {
        [DataMember] public bool EventMemoryIsDeleted { get; set; }
        [DataMember] public bool ExtendedDataAvailable { get; set; }
        [DataMember] public List<UDS_DIWA5_EventMem_Entrie> EventMemChrono { get; set; } = new List<UDS_DIWA5_EventMem_Entrie>();
        [DataMember] public List<UDS_DIWA5_EventMem_Entrie> EventMemHistoryStack { get; set; } = new List<UDS_DIWA5_EventMem_Entrie>();

        /// <summary>Number of entries in EventMemChrono.</summary>
        [IgnoreDataMember]
        public int NumberOfEvents
        {
            get { return EventMemChrono == null ? 0 : EventMemChrono.Count; }
        }
    }

    /// <summary>Answers of the unit to the local and service identifier requests (LID/SID).</summary>
    [DataContract]
    public class UDS_DIWA6_ECUSIDDataField : ECUField
    {
        [DataMember] public List<LID_SID_DataValue> SIDValues { get; set; } = new List<LID_SID_DataValue>();
    }
}
