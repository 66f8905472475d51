using System.Collections.Generic;

namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>The end-of-line configuration of a unit, by the description of its project.</summary>
    public class EOLConfiguration
    {
        /// <summary>Whether the project's EOL description file exists.</summary>
        public bool ConfigFileIsAvailable { get; set; }

        /// <summary>Full path of the EOL description file.</summary>
        public string FullFilenameEOLConfig { get; set; } = "";

        /// <summary>Version of the EOL description.</summary>
        public string ConfigVersion { get; set; } = "";

        /// <summary>The software version the description is valid for, as text.</summary>
        public string ValidSoftwareVersion { get; set; } = "";

        /// <summary>The same version as a number, to compare with the unit's software version.</summary>
        public int EOLValidSoftwareSerialized { get; set; }

        /// <summary>Whether the description could be read and applied to the unit's answers.</summary>
        public bool DataIsOk { get; set; }

        /// <summary>Whether the unit answered at least one EOL request, so it has been configured.</summary>
        public bool EOLisConfigured { get; set; }

        /// <summary>The parameter groups by their number in the description.</summary>
        public Dictionary<int, EOLGroup> EOLData { get; set; } = new Dictionary<int, EOLGroup>();
    }
}
