/*
 * Holds the outcome of one report job as a three-level tree: the file, each upload in it, and each
 * control unit of an upload. Every level has its own state, message and date, so an outcome can be
 * recorded at the level where it occurred.
 */
using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.ReportingFramework
{
    /// <summary>
    /// The outcome of one report job: the state of the whole file and, per upload, the state and
    /// report folder of each control unit.
    /// </summary>
    public class ReportResult
    {
        public string BasicFilename { get; set; }
        public DateTime Date { get; set; }
        public ReportingResultState State { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Starts empty rather than null, as ECUList does, so results can be added at once.
        /// </summary>
        public List<ReportUploadResult> UploadList { get; set; } = new List<ReportUploadResult>();

        public class ReportUploadResult
        {
            public DateTime Date { get; set; }
            public ReportingResultState State { get; set; }
            public string Message { get; set; }
            public List<ReportECUResult> ECUList { get; set; } = new List<ReportECUResult>();

            public class ReportECUResult
            {
                public string Betreiber { get; set; }
                public string BusNumber { get; set; }
                public string DataSet { get; set; }
                public DateTime Date { get; set; }
                public int ECUsrcAdr { get; set; }
                public string HardwareTyp { get; set; }
                public double Mileage { get; set; }
                public int NrOfEvents { get; set; }
                public double OperatingHours { get; set; }
                public ProjectTyp ProjectTyp { get; set; }
                public string SerialNumber { get; set; }
                public string Software { get; set; }
                /// <summary>
                /// Each unit keeps its own state, so one upload can hold units with different
                /// outcomes.
                /// </summary>
                public ReportingResultState State { get; set; }
                public string Message { get; set; }
                /// <summary>Path of the report's start page (start.htm).</summary>
                public string ReportFilename { get; set; }
                /// <summary>
                /// Unlike the two lists above, this one has no initializer and stays null until it
                /// is assigned.
                /// </summary>
                public List<string> OrginalECUFileList { get; set; }
            }
        }
    }
}
