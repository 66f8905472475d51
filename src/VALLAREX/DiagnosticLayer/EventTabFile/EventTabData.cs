using System.Collections.Generic;

namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    /// <summary>The event table of one software.</summary>
    public class EventTabData
    {
        /// <summary>Whether the table could be read.</summary>
        public bool DataIsOK { get; set; }

        public List<EventTabEntrie> EventTabDataList { get; set; } = new List<EventTabEntrie>();
    }
}
