using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// The content of one ECU file: the uploads it holds and, per upload, the control units read
    /// out. Each unit's Object holds the data class of its family; the families register those
    /// classes as known types of ECU in their own files (partial class ECU with [KnownType]).
    /// </summary>
    [DataContract]
    public partial class ECUFileData
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public bool DataIsValid { get; set; }

        [DataMember]
        public List<ECUFileDataUpload> ECUFileDataUploads { get; set; } = new List<ECUFileDataUpload>();

        /// <summary>
        /// One read-out session of the file: its date and the units read in it.
        /// </summary>
        [DataContract]
        public partial class ECUFileDataUpload
        {
            [DataMember]
            public DateTime UploadDate { get; set; }

            [DataMember]
            public bool DataIsValid { get; set; }

            [DataMember]
            public List<ECU> ECUList { get; set; } = new List<ECU>();

            /// <summary>
            /// One control unit of an upload: its header data and, in Object, the family's data.
            /// </summary>
            [DataContract]
            public partial class ECU
            {
                [DataMember]
                public string Operator { get; set; }

                [DataMember]
                public string BusNumber { get; set; }

                [DataMember]
                public string DataSet { get; set; }

                [DataMember]
                public DateTime UploadDate { get; set; }

                [DataMember]
                public int ECUsrcAdr { get; set; }

                [DataMember]
                public string HardwareTyp { get; set; }

                [DataMember]
                public double Mileage { get; set; }

                [DataMember]
                public int NrOfEvents { get; set; }

                [DataMember]
                public double OperatingHours { get; set; }

                [DataMember]
                public ProjectTyp ProjectTyp { get; set; }

                [DataMember]
                public string SerialNumber { get; set; }

                [DataMember]
                public string Software { get; set; }

                [DataMember]
                public bool DataIsValid { get; set; }

                /// <summary>The family's data class (KWP_DIWA5_ECUFile, UDS_DIWA6_ECUFile ...).</summary>
                [DataMember]
                public object Object { get; set; }

                /// <summary>The type of Object, or null when there is none.</summary>
                public Type Typ
                {
                    get { return Object == null ? null : Object.GetType(); }
                }
            }
        }
    }
}
