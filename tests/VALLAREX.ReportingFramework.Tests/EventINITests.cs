/*
 * Checks how EventINIManager looks up event descriptions. The test writes a temporary
 * EventDescriptions.ini and points the shared FileNameMapping.Instance.PathDescFilesProgramFiles
 * at its folder. A section named hardware/project/code is used before hardware/code, and an
 * unknown code gets the default text. The path is restored in finally because the mapping is a
 * singleton that other tests read.
 */
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.EventINIFile;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>Event descriptions looked up in EventDescriptions.ini (EventINIManager).</summary>
    public class EventINITests
    {
        [Fact]
        public void ProjectSectionComesFirstThenTheHardwareSectionElseTheDefaultText()
        {
            string folder = TestFiles.TempFolder("eventini_");
            string old = FileNameMapping.Instance.PathDescFilesProgramFiles;
            // Section names hold the code as 4 hex digits, so a request for 0x401C finds "401C".
            File.WriteAllLines(Path.Combine(folder, "EventDescriptions.ini"), new[]
            {
                "[Transmission/401C]", "FaultLocation=Oil level", "PossibleCauses=Leak|Sensor", "SystemDescription1=T1; oil temperature; °C",
                "[Transmission/Bus/401C]", "FaultLocation=Oil level (bus)"
            });
            // Each "|" in a value is replaced by "<br>", as PossibleCauses shows.
            List<string> replace = new List<string> { "|" };
            try
            {
                FileNameMapping.Instance.PathDescFilesProgramFiles = folder;
                EventINIManager manager = new EventINIManager();

                // Bus has its own section, so it gets "Oil level (bus)". DIWA5 has none and falls
                // back to the shared Transmission/401C section.
                EventINIDesciprtionData project = manager.GetEventINIData(0x401C, ECUHardwareTyp.Transmission, ProjectTyp.Bus, "???", replace);
                EventINIDesciprtionData common = manager.GetEventINIData(0x401C, ECUHardwareTyp.Transmission, ProjectTyp.DIWA5, "???", replace);
                EventINIDesciprtionData missing = manager.GetEventINIData(0x0105, ECUHardwareTyp.Transmission, ProjectTyp.Bus, "???", replace);

                Assert.True(project.DataIsValid);
                Assert.Equal("Oil level (bus)", project.FaultLocation);
                Assert.True(common.DataIsValid);
                Assert.Equal("Oil level", common.FaultLocation);
                Assert.Equal("Leak<br>Sensor", common.PossibleCauses);
                // The section has no FaultType key, so the default text passed in is used.
                Assert.Equal("???", common.FaultType);
                // SystemDescription1 is split at ';', and Description takes the middle field,
                // trimmed.
                Assert.Equal("oil temperature", Assert.Single(common.SystemDescription).Description);
                    Assert.False(missing.DataIsValid);
                // Even when nothing is found, the result carries the code formatted as 4 hex
                // digits, with DataIsValid false and the default text.
                Assert.Equal("0105", missing.FaultCodeHex);
                Assert.Equal("???", missing.FaultLocation);
            }
            finally
            {
                FileNameMapping.Instance.PathDescFilesProgramFiles = old;
                Directory.Delete(folder, true);
            }
        }
    }
}
