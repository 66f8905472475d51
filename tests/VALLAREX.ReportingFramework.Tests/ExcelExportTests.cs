/*
 * Checks ExcelExportManager.ExportFleetData. It writes a workbook for a list of ECUs under
 * FileNameMapping.Instance.PathReports, with one description sheet plus a sheet for each section
 * chosen by the boolean flags. The test points the path at a fresh temporary folder, exports the
 * units of two samples, and reads the file back with ClosedXML to check sheet names, counts and
 * sample values. The old path is restored and the folder removed in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.Service;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    public class ExcelExportTests
    {
        [Fact]
        public void FleetExportWritesDescriptionAndTheChosenSectionsOfEveryECU()
        {
            // The diwa3_e310 sample holds 2 units. With the units of diwa6_uds added, 4 go to the
            // export, the count the fleet sheet shows in cell B5.
            List<ECUFileData.ECUFileDataUpload.ECU> ecus = TestFiles.Ecus("diwa3_e310.xml");
            Assert.Equal(2, ecus.Count);
            ecus.AddRange(TestFiles.Ecus("diwa6_uds.xml"));

            string folder = Path.Combine(Path.GetTempPath(), "excelexport_" + Guid.NewGuid().ToString("N"));
            string oldReports = FileNameMapping.Instance.PathReports;
            FileNameMapping.Instance.PathReports = folder;
            try
            {
                // Two of the twelve section flags are set, which gives exactly three sheets: the
                // fleet description, "Service data" and "Key data". No event memory sheet is
                // written.
                string file = new ExcelExportManager().ExportFleetData(ecus, "Nordhafen", "Line 5 buses", "Workshop", null,
                    false, true, false, false, true, false, false, false, false, false, false, false);

                Assert.False(string.IsNullOrEmpty(file));
                Assert.True(File.Exists(file));
                using (XLWorkbook workbook = new XLWorkbook(file))
                {
                    Assert.Equal(3, workbook.Worksheets.Count);
                    IXLWorksheet fleet = workbook.Worksheets.First();
                    Assert.Equal("Nordhafen", fleet.Cell(1, 2).GetString());
                    Assert.Equal(4, fleet.Cell(5, 2).GetValue<int>());

                    // service data: one row per ECU below the header, with the sample's values
                    IXLWorksheet service = workbook.Worksheet("Service data");
                    // One header row plus one row for each of the 4 units puts the last used row
                    // at 5.
                    Assert.Equal(5, service.LastRowUsed().RowNumber());
                    Assert.NotNull(service.CellsUsed().FirstOrDefault(c => c.GetString() == "Oil change at 360000 km"));
                    Assert.NotNull(service.CellsUsed().FirstOrDefault(c => c.GetString() == "1104522"));
                    Assert.NotNull(service.CellsUsed().FirstOrDefault(c => c.GetString() == "Retarder oil ageing: 23.5 %"));

                    Assert.Equal(5, workbook.Worksheet("Key data").LastRowUsed().RowNumber());
                    Assert.False(workbook.Worksheets.Contains("Event memory"));
                }
            }
            finally
            {
                // PathReports is a shared singleton, so it is reset before the folder is deleted.
                FileNameMapping.Instance.PathReports = oldReports;
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
