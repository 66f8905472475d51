using System.Collections.Generic;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>The variables of the data set description of one software.</summary>
    public class VDDFileData
    {
        /// <summary>Whether a description file exists for the software.</summary>
        public bool FileIsAvailable { get; set; }

        /// <summary>Whether the file could be read.</summary>
        public bool DataIsOK { get; set; }

        public List<VDDFileEntrie> VDDDataList { get; set; } = new List<VDDFileEntrie>();
    }
}
