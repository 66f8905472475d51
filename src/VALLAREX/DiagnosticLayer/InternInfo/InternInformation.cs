using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.InternInfo
{
    /// <summary>
    /// An internal information note: its name (also the name of its PDF file), its short text in
    /// German and English, and the transmissions it concerns.
    /// </summary>
    public class InternInformation
    {
        public string Name { get; set; }

        public string DescDE { get; set; }

        public string DescEN { get; set; }

        /// <summary>First and last transmission serial number the note concerns.</summary>
        public int SerialNumberFrom { get; set; }

        public int SerialNumberTo { get; set; } = int.MaxValue;

        /// <summary>Projects the note concerns; empty for all.</summary>
        public List<ProjectTyp> Projects { get; set; } = new List<ProjectTyp>();

        /// <summary>Fault codes the note concerns; empty when it concerns none in particular.</summary>
        public List<int> DTCs { get; set; } = new List<int>();

        internal bool ConcernsSerialNumber(int serialNumber)
        {
            return serialNumber >= SerialNumberFrom && serialNumber <= SerialNumberTo;
        }
    }
}
