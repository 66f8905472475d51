using System.Collections.Generic;

namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>A group of end-of-line parameters, read from the unit with one request.</summary>
    public class EOLGroup
    {
        /// <summary>German name; NameEN, NameES, NameIT and NamePL in the other languages.</summary>
        public string Name { get; set; }

        public string NameEN { get; set; }

        public string NameES { get; set; }

        public string NameIT { get; set; }

        public string NamePL { get; set; }

        /// <summary>Whether the unit answered the group's request, so the values are known.</summary>
        public bool IsAvailable { get; set; }

        public List<EOLParameter> EOLParameters { get; set; } = new List<EOLParameter>();
    }
}
