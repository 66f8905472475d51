using System.Drawing;
using static VALLAREX.DiagnosticLayer.ECUFile.ECUFileData.ECUFileDataUpload;

namespace VALLAREX.ReportingFramework
{
    /// <summary>
    /// One unit of a fleet service report: the loaded ECU and how the fleet page shows it.
    /// </summary>
    public class ReportingECUdata
    {
        public ReportingECUdata()
        {
            DisplayName = "";
            Filename = "";
            Color = Color.Transparent;
        }

        /// <summary>the loaded ECU; its Object holds the family's data</summary>
        public ECU ECU { get; set; }
        /// <summary>name of the unit in the tabs, tables and chart legends; empty gives "Vehicle n"</summary>
        public string DisplayName { get; set; }
        /// <summary>colour of the unit in the charts; Transparent gives one of the page's colours</summary>
        public Color Color { get; set; }
        /// <summary>the ECU file the unit was loaded from</summary>
        public string Filename { get; set; }
    }
}
