using System;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Identification of a retarder control unit, each value as the unit reports it.
    /// </summary>
    [DataContract]
    public class Retarder_IdentificationData : ECUField
    {
        /// <summary>Retarder type.</summary>
        [DataMember] public string RetarderTyp { get; set; }

        [DataMember] public string HardwareNumber { get; set; }

        /// <summary>Hardware identification.</summary>
        [DataMember] public string HardwareInfo { get; set; }

        [DataMember] public string SoftwareVersion { get; set; }

        [DataMember] public string Dataset { get; set; }

        [DataMember] public string CustomerProject { get; set; }

        [DataMember] public string SerialNumber { get; set; }

        /// <summary>Article (code) number.</summary>
        [DataMember] public string ArticlNumber { get; set; }

        /// <summary>Customer part number.</summary>
        [DataMember] public string CustomerCode { get; set; }

        [DataMember] public string HardwareManufacturingDate { get; set; }

        [DataMember] public string ProgrammingDate { get; set; }

        /// <summary>Retarder overdrive (step-up ratio).</summary>
        [DataMember] public string RetarderHochtrieb { get; set; }

        /// <summary>Coolant temperature at which the retarder switches off.</summary>
        [DataMember] public string KuehltempAbschaltung { get; set; }

        /// <summary>Maximum braking torque.</summary>
        [DataMember] public string MaxTorque { get; set; }
    }
}
