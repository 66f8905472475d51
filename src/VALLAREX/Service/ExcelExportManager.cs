/*
 * Builds one Excel workbook for a fleet of ECUs. ExportFleetData collects a sheet name and a
 * reader delegate for each section switched on, writes the Fleet sheet, then calls each reader for
 * every ECU; GetECURow puts the identity columns in front of each returned row, and WriteSheet
 * lays the rows out under a header built from all their column names. Each reader checks ecu.Typ,
 * casts ecu.Object to that family's file class, and returns no rows for families without the
 * section, usually a single n.a. row when the data is missing or invalid, and otherwise one or
 * more rows of values. Rows are ordered lists of header/value pairs, so a column absent from one
 * row stays blank in it, and ToCellValue turns each value into a cell. Progress goes to the
 * BackgroundWorker once per ECU and section, cancellation is checked before each ECU, and any
 * failure outside a single reader is logged and gives string.Empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using ClosedXML.Excel;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.E200;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EOL;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using VALLAREX.DiagnosticLayer.VDDFile;
using static VALLAREX.DiagnosticLayer.ECUFile.ECUFileData.ECUFileDataUpload;

namespace VALLAREX.Service
{
    /// <summary>
    /// The Fleet_DataExport job: writes the data of a list of ECUs into one Excel workbook. The
    /// first sheet describes the fleet; every section switched on gets a sheet with the values the
    /// HTML pages show for that section, one row per ECU (or per event / runtime line of an ECU).
    /// Families that do not hold a section get no row on its sheet.
    /// </summary>
    public class ExcelExportManager
    {
        /// <summary>
        /// Resource texts for sheet names, column headers and n.a. labels. Text wraps it so that a
        /// missing key shows the key itself.
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// Logs exceptions from single readers, which then become n.a. rows, and from the whole
        /// export, which then returns string.Empty.
        /// </summary>
        private Logger objLogger;

        /// <summary>The values of one sheet row in column order; the header is the key.</summary>
        private class Row : List<KeyValuePair<string, object>>
        {
            /// <summary>
            /// Keeps each column with its value. Duplicate column names are allowed in a Row.
            /// WriteSheet writes each of them into the first column of that name, so a later value
            /// replaces an earlier one in the same cell.
            /// </summary>
            public void Add(string column, object value)
            {
                Add(new KeyValuePair<string, object>(column, value));
            }
        }

        // Key figures as the key data pages list them: text key of the row and member of the key figures.
        private static readonly string[,] KeyFiguresE300 = {
            { "RIOKeyData1", "TotalTime" }, { "RIOKeyData2", "TotalMileage" }, { "RIOKeyData3", "Mileage1Gear" },
            { "RIOKeyData4", "Mileage2Gear" }, { "RIOKeyData5", "Mileage3Gear" }, { "RIOKeyData6", "Mileage4Gear" },
            { "RIOKeyData9", "NumOfStopsPerKm" }, { "RIOKeyData10", "NumOfBrakingsPerKm" }, { "RIOKeyData11", "NumOfShiftingsPerKm" },
            { "RIOKeyData12", "RatioDriveToStandstillTime" }, { "RIOKeyData13", "RatioLoadTimeToDriveTime" },
            { "RIOKeyData14", "RatioBrakeTimeToDriveTime" }, { "RIOKeyData15", "RatioCruiseTimeToDriveTime" },
            { "RIOKeyData16", "AverageSpeedWithStops" }, { "RIOKeyData17", "AverageSpeedWithoutStops" },
            { "RIOKeyData18", "AverageTemperatureTransOil" }, { "RIOKeyData19", "AverageTemperatureRetOil" },
            { "RIOKeyData20", "NumOfGearShifts" }, { "RIOKeyData21", "NumOfGearShifts1_2" }, { "RIOKeyData22", "NumOfGearShifts2_3" },
            { "RIOKeyData23", "NumOfGearShifts3_4" }, { "RIOKeyData26", "NumOfGearShiftsPerHour" }, { "RIOKeyData27", "PartOfRetarderBraking" },
            { "RIOKeyData28", "PartOfDriveTime1Gear" }, { "RIOKeyData29", "PartOfDriveTime2Gear" }, { "RIOKeyData30", "PartOfDriveTime3Gear" },
            { "RIOKeyData31", "PartOfDriveTime4Gear" }, { "RIOKeyData34", "AverageSpeedForwardEngaged" },
            { "RIOKeyData35", "TotalFuelConsumption" }, { "RIOKeyData36", "RetOilAgingIndex" }, { "RIOKeyData37", "BlockedBrakePoint" },
            { "RIO_Version", "HeaderParameterVersionTyp" }, { "RIO_DynTyreRad", "HeaderParameterDynamicTireRadius" },
            { "RIO_CorrAxle", "HeaderParameterAxisCorrectionValue" }, { "RIO_CorrTransRatio", "HeaderParameterCorrectionGearTransmissionRatio" } };

        /// <summary>
        /// E200 table, read against keyFigures.E200keyData by GetKeyFigureRow. Most members keep
        /// the text keys of the E300 table. NumOfStopsPerKm and NumOfBrakingsPerKm use RIOKeyData39
        /// and RIOKeyData43. Tyre radius and axle correction use RIOKeyData40 and RIOKeyData41.
        /// Members such as PartOfRetarderBraking, TotalFuelConsumption and
        /// HeaderParameterVersionTyp are not in this table.
        /// </summary>
        private static readonly string[,] KeyFiguresE200 = {
            { "RIOKeyData1", "TotalTime" }, { "RIOKeyData2", "TotalMileage" }, { "RIOKeyData3", "Mileage1Gear" },
            { "RIOKeyData4", "Mileage2Gear" }, { "RIOKeyData5", "Mileage3Gear" }, { "RIOKeyData6", "Mileage4Gear" },
            { "RIOKeyData39", "NumOfStopsPerKm" }, { "RIOKeyData43", "NumOfBrakingsPerKm" }, { "RIOKeyData11", "NumOfShiftingsPerKm" },
            { "RIOKeyData12", "RatioDriveToStandstillTime" }, { "RIOKeyData16", "AverageSpeedWithStops" },
            { "RIOKeyData17", "AverageSpeedWithoutStops" }, { "RIOKeyData18", "AverageTemperatureTransOil" },
            { "RIOKeyData20", "NumOfGearShifts" }, { "RIOKeyData21", "NumOfGearShifts1_2" }, { "RIOKeyData22", "NumOfGearShifts2_3" },
            { "RIOKeyData23", "NumOfGearShifts3_4" }, { "RIOKeyData26", "NumOfGearShiftsPerHour" },
            { "RIOKeyData28", "PartOfDriveTime1Gear" }, { "RIOKeyData29", "PartOfDriveTime2Gear" }, { "RIOKeyData30", "PartOfDriveTime3Gear" },
            { "RIOKeyData31", "PartOfDriveTime4Gear" }, { "RIOKeyData40", "HeaderParameterDynamicTireRadius" },
            { "RIOKeyData41", "HeaderParameterAxisCorrectionValue" } };

        public ExcelExportManager()
        {
            // GetString is later called without a culture, so the texts follow the current UI
            // culture of the thread that runs the export.
            rm = new ResourceManager(typeof(VALLAREX.Localization.Resources.Reporter));
            objLogger = new Logger();
        }

        /// <summary>
        /// Writes the workbook into FileNameMapping.Instance.PathReports and returns its full path;
        /// string.Empty when the export failed or the worker was cancelled.
        /// </summary>
        public string ExportFleetData(List<ECU> ecus, string fleetOperator, string fleetDescription, string fleetAuthor, BackgroundWorker worker,
            bool exportEventMem, bool exportServiceData, bool exportSPconfiguration, bool exportSpecificParameters,
            bool exportKeyData, bool exportKeyDataE200, bool exportRuntimeData, bool exportRuntimeDataE200,
            bool exportAdaptionData, bool exportAdaptionDataHybrid, bool exportEOL, bool exportDataSet)
        {
            // Everything below runs in one try. A failure while adding a sheet, building the path
            // or saving is logged and returned as string.Empty, the same result as a cancellation,
            // so the caller cannot tell the two apart from the return value.
            try
            {
                // A null list is handled like an empty fleet. The workbook then holds the Fleet
                // sheet with 0 units, plus one sheet without rows for each chosen section.
                if (ecus == null)
                {
                    ecus = new List<ECU>();
                }

                // Sections keep the order of the ifs below, which becomes the sheet order after
                // the Fleet sheet. Each entry pairs a sheet name with the reader that turns one
                // ECU into rows.
                List<KeyValuePair<string, Func<ECU, List<Row>>>> sections = new List<KeyValuePair<string, Func<ECU, List<Row>>>>();
                if (exportEventMem) AddSection(sections, Text("Content_EM"), GetEventMemoryRows);
                if (exportServiceData) AddSection(sections, Text("Content_SD"), GetServiceDataRows);
                if (exportSPconfiguration) AddSection(sections, Text("OV_SP"), GetSPConfigurationRows);
                if (exportSpecificParameters) AddSection(sections, Text("SR_SpecPara"), GetSpecificParameterRows);
                if (exportKeyData) AddSection(sections, Text("SR_KeyData"), GetKeyDataRows);
                // The " E200" and " Hybrid" suffixes give the variant sections sheet names of
                // their own, because they share their resource text with the base sections.
                if (exportKeyDataE200) AddSection(sections, Text("SR_KeyData") + " E200", GetKeyDataE200Rows);
                if (exportRuntimeData) AddSection(sections, Text("Content_Runtime"), GetRuntimeDataRows);
                if (exportRuntimeDataE200) AddSection(sections, Text("Content_Runtime") + " E200", GetRuntimeDataE200Rows);
                if (exportAdaptionData) AddSection(sections, Text("Content_Adapt"), GetAdaptionRows);
                if (exportAdaptionDataHybrid) AddSection(sections, Text("Content_Adapt") + " Hybrid", GetAdaptionHybridRows);
                if (exportEOL) AddSection(sections, Text("Content_EOL"), GetEOLRows);
                if (exportDataSet) AddSection(sections, Text("Content_DS"), GetDataSetRows);

                using (XLWorkbook workbook = new XLWorkbook())
                {
                    // The Fleet sheet is added before any section, so it is the first tab.
                    WriteFleetDescription(workbook, ecus.Count, fleetOperator, fleetDescription, fleetAuthor);

                    // One step per ECU per section. With 3 sections and 4 ECUs, steps is 12; after
                    // the sixth step the progress is 6 * 95 / 12 = 47 in integer division. The
                    // last 5 percent are left for the save. When steps is 0 the loops below never
                    // run, so the division is never reached.
                    int steps = sections.Count * ecus.Count;
                    int step = 0;
                    foreach (KeyValuePair<string, Func<ECU, List<Row>>> section in sections)
                    {
                        // The rows of all ECUs for this section are collected before the sheet is
                        // written, so the header can include every column any ECU produced.
                        List<Row> rows = new List<Row>();
                        foreach (ECU ecu in ecus)
                        {
                            // Returning here leaves the using block: the workbook is disposed and
                            // no file is written, even if earlier sheets were already filled.
                            if (worker != null && worker.CancellationPending)
                            {
                                return string.Empty;
                            }
                            // like a page that fails to evaluate, an ECU whose data cannot be read gets "n.a."
                            List<Row> ecuRows;
                            // The try covers only the reader. An ECU whose data cannot be read
                            // loses only its own cells on this sheet, not the whole export.
                            try
                            {
                                ecuRows = section.Value(ecu);
                            }
                            catch (Exception ex)
                            {
                                objLogger.Log(ex);
                                // This fallback row uses the sheet name as its only column. The
                                // readers' own n.a. rows use a text key of their section, so one
                                // sheet can carry both kinds of n.a. column.
                                ecuRows = NotAvailable(section.Key);
                            }
                            // A reader that returns no rows adds nothing, so a family without the
                            // section does not appear on the sheet. When a reader returns several
                            // rows (events, runtime lines), each row gets the ECU columns.
                            foreach (Row row in ecuRows)
                            {
                                // A new identity row is built for every output row because
                                // AddRange appends to it. Reusing one Row would pile the columns
                                // of all events into a single list.
                                Row fullRow = GetECURow(ecu);
                                fullRow.AddRange(row);
                                rows.Add(fullRow);
                            }
                            // The step counts ECUs, not rows, so an ECU with many events advances
                            // the progress by one like any other ECU.
                            step++;
                            if (worker != null)
                            {
                                worker.ReportProgress(step * 95 / steps);
                            }
                        }
                        // If ClosedXML rejects the sheet name, for example because it is already
                        // taken, it throws, and the export ends through the outer catch.
                        WriteSheet(workbook.Worksheets.Add(section.Key), rows);
                    }

                    // CreateDirectory does nothing when the folder already exists, so calling it
                    // on every export is harmless.
                    Directory.CreateDirectory(FileNameMapping.Instance.PathReports);
                    // The file name carries the current local time down to the second.
                    string strFilename = Path.Combine(FileNameMapping.Instance.PathReports, "FleetDataExport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx");
                    // If that file already exists, a counter starting at 2 is added: a second
                    // export in the same second gets _2, the next _3. The time is read again on
                    // each try, so after a second boundary the counter continues behind the new
                    // time stamp.
                    for (int i = 2; File.Exists(strFilename); i++)
                    {
                        strFilename = Path.Combine(FileNameMapping.Instance.PathReports, "FleetDataExport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + i + ".xlsx");
                    }
                    // The file is written only here, after all sheets are filled. An I/O failure
                    // lands in the outer catch.
                    workbook.SaveAs(strFilename);

                    if (worker != null)
                    {
                        // 100 is reported only after the save succeeded. A failed export stops at
                        // the last per-ECU value.
                        worker.ReportProgress(100);
                    }
                    return strFilename;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; string.Empty is the only failure
                // signal the caller gets.
                objLogger.Log(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds one sheet name and its reader as a pair. The list stays in call order, which is the
        /// sheet order.
        /// </summary>
        private static void AddSection(List<KeyValuePair<string, Func<ECU, List<Row>>>> sections, string name, Func<ECU, List<Row>> reader)
        {
            sections.Add(new KeyValuePair<string, Func<ECU, List<Row>>>(name, reader));
        }

        /// <summary>
        /// A key with no resource text falls back to the key itself, so the sheet stays writable
        /// with the raw key as its label.
        /// </summary>
        private string Text(string key)
        {
            return rm.GetString(key) ?? key;
        }

        private void WriteFleetDescription(XLWorkbook workbook, int numberOfUnits, string fleetOperator, string fleetDescription, string fleetAuthor)
        {
            // A label/value sheet: labels in column 1 (bold), values in column 2. Operator, Author
            // and Units are fixed English labels; the other labels are localized.
            IXLWorksheet sheet = workbook.Worksheets.Add("Fleet");
            sheet.Cell(1, 1).Value = "Operator";
            // Null strings become empty cells, not the n.a. text.
            sheet.Cell(1, 2).Value = fleetOperator ?? "";
            sheet.Cell(2, 1).Value = Text("OV_Desc");
            sheet.Cell(2, 2).Value = fleetDescription ?? "";
            sheet.Cell(3, 1).Value = "Author";
            sheet.Cell(3, 2).Value = fleetAuthor ?? "";
            sheet.Cell(4, 1).Value = Text("Date");
            // The date is the time of the export, not the upload date of any ECU.
            sheet.Cell(4, 2).Value = DateTime.Now;
            sheet.Cell(5, 1).Value = "Units";
            sheet.Cell(5, 2).Value = numberOfUnits;
            sheet.Column(1).Style.Font.Bold = true;
            sheet.Columns(1, 2).AdjustToContents();
        }

        /// <summary>The columns that name the ECU at the start of every row.</summary>
        private Row GetECURow(ECU ecu)
        {
            // These seven columns start every row on every section sheet, so WriteSheet always
            // puts them first in the header. Operator and Bus are fixed English headers; the
            // others come from resources.
            Row row = new Row();
            row.Add("Operator", ecu.Operator);
            row.Add("Bus", ecu.BusNumber);
            row.Add(Text("OV_SerialECU"), ecu.SerialNumber);
            row.Add(Text("OV_Hw"), ecu.HardwareTyp);
            row.Add(Text("OV_Sw"), ecu.Software);
            row.Add(Text("Ident_Dataset"), ecu.DataSet);
            row.Add(Text("Date"), ecu.UploadDate);
            return row;
        }

        /// <summary>Header line from the columns of all rows in the order they first appear, then one line per row.</summary>
        private static void WriteSheet(IXLWorksheet sheet, List<Row> rows)
        {
            // Columns are ordered by first appearance over all rows. If the first ECU gives
            // columns A, B and the second gives A, C, the header is A, B, C, and the first ECU's C
            // cell stays blank.
            List<string> columns = new List<string>();
            foreach (Row row in rows)
            {
                foreach (KeyValuePair<string, object> cell in row)
                {
                    if (!columns.Contains(cell.Key))
                    {
                        columns.Add(cell.Key);
                    }
                }
            }
            for (int c = 0; c < columns.Count; c++)
            {
                sheet.Cell(1, c + 1).Value = columns[c];
            }
            // Only the header line is bold. When there are no rows, the sheet has just this empty
            // styled line.
            sheet.Row(1).Style.Font.Bold = true;
            for (int r = 0; r < rows.Count; r++)
            {
                foreach (KeyValuePair<string, object> cell in rows[r])
                {
                    // Row r of the list goes to sheet row r + 2, below the header. IndexOf returns
                    // the first column of that name, which exists because every key was collected
                    // above.
                    sheet.Cell(r + 2, columns.IndexOf(cell.Key) + 1).Value = ToCellValue(cell.Value);
                }
            }
        }

        /// <summary>
        /// The order of the tests matters. String, DateTime, bool and enums also implement
        /// IConvertible, so they are handled before the numeric branch; an enum is written as its
        /// name, not its number. The remaining numeric values become double cells: a uint 7 is
        /// stored as the number 7. Null becomes the n.a. text, not an empty cell, so a missing
        /// value reads the same as a section without data.
        /// </summary>
        private static XLCellValue ToCellValue(object value)
        {
            if (value == null) return Constants.strNotAvailable;
            if (value is string) return (string)value;
            if (value is DateTime) return (DateTime)value;
            if (value is bool) return (bool)value;
            if (value is Enum) return value.ToString();
            if (value is IConvertible) return Convert.ToDouble(value);
            // Values that are not IConvertible fall back to their ToString text.
            return value.ToString();
        }

        private static List<Row> Single(Row row)
        {
            // Wraps one row for the readers that give a single row per ECU.
            return new List<Row> { row };
        }

        private static List<Row> NotAvailable(string column)
        {
            // One column named after the section, holding the n.a. text. The ECU columns are still
            // added in front, so the unit appears on the sheet with its missing data marked.
            Row row = new Row();
            row.Add(column, Constants.strNotAvailable);
            return Single(row);
        }

        /// <summary>
        /// Adds the public members of obj: plain values as they are, an adaption value as its value
        /// and its rating, a nested object member by member behind its name.
        /// </summary>
        private void AddMembers(Row row, string prefix, object obj)
        {
            // Only public instance properties are read; fields of obj produce no columns.
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped because GetValue without index arguments would throw for
                // them.
                if (property.GetIndexParameters().Length > 0) continue;
                object value = property.GetValue(obj, null);
                string name = prefix + property.Name;
                // An adaption value becomes two columns: the name, and the name followed by a
                // space and the OV_Status text. With an empty prefix, a property named Level gives
                // the column "Level" and a second column for its status.
                if (value is DIWAAdaptionValue)
                {
                    row.Add(name, ((DIWAAdaptionValue)value).Value);
                    row.Add(name + " " + Text("OV_Status"), ((DIWAAdaptionValue)value).Status);
                }
                else if (value == null || value is string || value is Enum || value.GetType().IsPrimitive || value is DateTime)
                {
                    // Null, strings, enums, primitives and DateTime go in unchanged and are
                    // converted later by ToCellValue.
                    row.Add(name, value);
                }
                else if (!(value is IEnumerable))
                {
                    // Any other object is flattened recursively, with its name and a dot as
                    // prefix. A property Outer holding an object with a property Inner gives the
                    // column "Outer.Inner". Collections reach neither branch, so they give no
                    // columns.
                    AddMembers(row, name + ".", value);
                }
            }
        }

        // ---------------------------------------------------------------- event memory

        private List<Row> GetEventMemoryRows(ECU ecu)
        {
            // Each family stores its events differently, and each branch turns them into rows. A
            // missing or invalid memory gives one n.a. row under the FaultCode column.
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                KWP_DIWA3_E310_ECUFile data = (KWP_DIWA3_E310_ECUFile)ecu.Object;
                if (data.EventMemory == null || !data.EventMemory.DataIsValid) return NotAvailable(Text("FaultCode"));
                List<uint[]> events = new List<uint[]>();
                // The E310 events are a two-dimensional array with one event per first index. Only
                // the first StatusNumberOfCurrentEvents lines are copied, never more than the
                // array holds. A null array gives no rows, not an n.a. row.
                uint[,] array = data.EventMemory.ArrayOfEvents;
                for (int i = 0; array != null && i < data.EventMemory.StatusNumberOfCurrentEvents && i < array.GetLength(0); i++)
                {
                    uint[] ev = new uint[array.GetLength(1)];
                    for (int j = 0; j < ev.Length; j++) ev[j] = array[i, j];
                    events.Add(ev);
                }
                // Copying each event into its own array lets GetEventRows read it the same way as
                // the DIWA5 families. E310 events are looked up with the E300 hardware type and no
                // project.
                return GetEventRows(events, ECUHardwareTyp.KWP_DIWA3_E300, ProjectTyp.none);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                KWP_DIWA5_ECUFile data = (KWP_DIWA5_ECUFile)ecu.Object;
                if (data.EventMemory == null || !data.EventMemory.DataIsValid) return NotAvailable(Text("FaultCode"));
                // Each family passes its own hardware and project pair to the description lookup
                // in GetEventRows.
                return GetEventRows(data.EventMemory.Events, ECUHardwareTyp.Transmission, ProjectTyp.Bus);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                KWP_DIWA5H_ECUFile data = (KWP_DIWA5H_ECUFile)ecu.Object;
                if (data.EventMemory == null || !data.EventMemory.DataIsValid) return NotAvailable(Text("FaultCode"));
                return GetEventRows(data.EventMemory.Events, ECUHardwareTyp.ECU_DIWA_5, ProjectTyp.DIWA_5);
            }
            else if (ecu.Typ == typeof(KWP_VIAB_ECUFile))
            {
                KWP_VIAB_ECUFile data = (KWP_VIAB_ECUFile)ecu.Object;
                if (data.EventMemory == null || !data.EventMemory.DataIsValid) return NotAvailable(Text("FaultCode"));
                return GetEventRows(data.EventMemory.Events, ECUHardwareTyp.Kessler_C5_RetClip, ProjectTyp.Projekt_NC4);
            }
            else if (ecu.Typ == typeof(KWP_DIWAhybrid))
            {
                KWP_DIWAhybrid data = (KWP_DIWAhybrid)ecu.Object;
                if (data.EventMemory == null || !data.EventMemory.DataIsValid) return NotAvailable(Text("FaultCode"));
                // A hybrid entry has no byte array, so the code is built from Ereignissort and
                // EreignisartAktuell directly. For example, 0x12 and 0x34 give 0x12 * 256 + 0x34 =
                // 0x1234, shown as "1234" when the description is not valid. These rows have no
                // state column.
                EventINIManager iniManager = new EventINIManager();
                List<Row> rows = new List<Row>();
                int number = 1;
                // Numbering starts at 1 and follows the order of the Entries list.
                foreach (DIWAhybrid_EventMemEntrie entrie in data.EventMemory.Entries)
                {
                    EventINIDesciprtionData desc = iniManager.GetEventINIData(entrie.MussBestandteil.Ereignissort * 256 + entrie.MussBestandteil.EreignisartAktuell,
                        ECUHardwareTyp.kwpdiwahybrid, ProjectTyp.GEN1200E300, "???", new List<string>());
                    rows.Add(GetEventRow(number++, entrie.MussBestandteil.Ereignissort * 256 + entrie.MussBestandteil.EreignisartAktuell, desc,
                        entrie.MussBestandteil.Priority, entrie.MussBestandteil.OccurenceCounter));
                }
                return rows;
            }
            else if (ecu.Typ == typeof(KWP_DIWA3_E200_ECUFile))
            {
                KWP_DIWA3_E200_ECUFile data = (KWP_DIWA3_E200_ECUFile)ecu.Object;
                if (data.EventMemoryData == null || !data.EventMemoryData.DataIsValid) return NotAvailable(Text("FaultCode"));
                // E200 events use EventDataManager instead of the description lookup. The code is
                // always formatted from the event itself: ErrorLocation 0x0A and ErrorTyp 0x03
                // give "0A03". Location and type texts come from the looked-up event data;
                // frequency and priority come from the event.
                EventDataManager eventManager = new EventDataManager();
                List<Row> rows = new List<Row>();
                int number = 1;
                foreach (E200_EcuEvent ecuEvent in data.EventMemoryData.EventList)
                {
                    E200_EventData eventData = eventManager.GetEventData(ecuEvent);
                    Row row = new Row();
                    row.Add(Text("FaultNumber"), number++);
                    row.Add(Text("FaultCode"), (ecuEvent.ErrorLocation * 256 + ecuEvent.ErrorTyp).ToString("X4"));
                    row.Add(Text("FaultLoc"), eventData.Fehlerort);
                    row.Add(Text("FaultType"), eventData.Fehlerart);
                    row.Add(Text("Occurance"), ecuEvent.Frequency);
                    row.Add(Text("PrioLevel"), ecuEvent.Priority);
                    rows.Add(row);
                }
                return rows;
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                UDS_DIWA6_ECUFile data = (UDS_DIWA6_ECUFile)ecu.Object;
                if (data.EventMemory == null || !data.EventMemory.DataIsValid) return NotAvailable(Text("FaultCode"));
                EventINIManager iniManager = new EventINIManager();
                List<Row> rows = new List<Row>();
                int number = 1;
                // Numbering follows the order of EventMemChrono. The code is DTC * 256 +
                // TypOfEvent in six hex digits: DTC 0x1234 and type 0x56 give 0x123456, shown as
                // "123456". Only this family passes the list { "|" } to the lookup. The DTC status
                // becomes the state column.
                foreach (UDS_DIWA5_EventMem_Entrie entrie in data.EventMemory.EventMemChrono)
                {
                    EventINIDesciprtionData desc = iniManager.GetEventINIData(entrie.DTC * 256 + entrie.TypOfEvent, ECUHardwareTyp.DIWA6_UDS_ECU, ProjectTyp.UDS_DIWA6, "???", new List<string> { "|" });
                    Row row = GetEventRow(number++, entrie.DTC * 256 + entrie.TypOfEvent, desc, entrie.Priority, entrie.OccurenceCounter, "X6");
                    row.Add(Text("EM_State"), entrie.StatusOfDTC);
                    rows.Add(row);
                }
                return rows;
            }
            // Any other family gives no rows, so it does not appear on the event sheet.
            return new List<Row>();
        }

        /// <summary>
        /// Events stored as rows of bytes as the event memory pages read them: 2 and 3 location and
        /// type, 1 state, 5 priority, 7 occurrence counter.
        /// </summary>
        private List<Row> GetEventRows(List<uint[]> events, ECUHardwareTyp hardware, ProjectTyp project)
        {
            // One lookup manager is built per call and reused for all events of the unit.
            EventINIManager iniManager = new EventINIManager();
            List<Row> rows = new List<Row>();
            int number = 1;
            foreach (uint[] ev in events)
            {
                // Events with fewer than eight entries are skipped because index 7 is read below.
                // Skipped events take no number, so numbering has no gaps.
                if (ev == null || ev.Length < 8) continue;
                // Entries 2 and 3 form the code: ev[2] = 0x12 and ev[3] = 0x34 give 0x1234, which
                // is 4660.
                EventINIDesciprtionData desc = iniManager.GetEventINIData((int)ev[2] * 256 + (int)ev[3], hardware, project, "???", new List<string>());
                Row row = GetEventRow(number++, (int)ev[2] * 256 + (int)ev[3], desc, (int)ev[5], (int)ev[7]);
                row.Add(Text("EM_State"), (int)ev[1]);
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>The fault code is the one of the description file, else the code of the event bytes.</summary>
        private Row GetEventRow(int number, int code, EventINIDesciprtionData desc, int priority, int counter, string codeFormat = "X4")
        {
            // Columns in order: number, code, location, type, occurrence and priority; callers may
            // add a state column. When the description is not valid, location and type show n.a.
            // and the code falls back to code.ToString(codeFormat): 0x1234 gives "1234" with X4
            // and "001234" with X6.
            Row row = new Row();
            row.Add(Text("FaultNumber"), number);
            row.Add(Text("FaultCode"), desc.DataIsValid ? desc.FaultCodeHex : code.ToString(codeFormat));
            row.Add(Text("FaultLoc"), desc.DataIsValid ? desc.FaultLocation : Constants.strNotAvailable);
            row.Add(Text("FaultType"), desc.DataIsValid ? desc.FaultType : Constants.strNotAvailable);
            row.Add(Text("Occurance"), counter);
            row.Add(Text("PrioLevel"), priority);
            return row;
        }

        // ---------------------------------------------------------------- service data

        private List<Row> GetServiceDataRows(ECU ecu)
        {
            // field and values come from the same ServiceData object of each family. The
            // null-conditional leaves values null when the block is absent, so all five families
            // meet the one check below.
            ECUField field = null;
            List<ServiceDataValue> values = null;
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                KWP_DIWA3_E310_ECUFile data = (KWP_DIWA3_E310_ECUFile)ecu.Object;
                field = data.ServiceData;
                values = data.ServiceData?.ServiceData;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                KWP_DIWA5_ECUFile data = (KWP_DIWA5_ECUFile)ecu.Object;
                field = data.ServiceData;
                values = data.ServiceData?.ServiceData;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                KWP_DIWA5H_ECUFile data = (KWP_DIWA5H_ECUFile)ecu.Object;
                field = data.ServiceData;
                values = data.ServiceData?.ServiceData;
            }
            else if (ecu.Typ == typeof(KWP_DIWAhybrid))
            {
                KWP_DIWAhybrid data = (KWP_DIWAhybrid)ecu.Object;
                field = data.ServiceData;
                values = data.ServiceData?.ServiceData;
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                UDS_DIWA6_ECUFile data = (UDS_DIWA6_ECUFile)ecu.Object;
                field = data.ServiceData;
                values = data.ServiceData?.ServiceData;
            }
            else
            {
                return new List<Row>();
            }
            // Missing, invalid or empty service data gives one n.a. row. Otherwise all values of
            // the unit go into a single row.
            if (field == null || !field.DataIsValid || values == null || values.Count == 0) return NotAvailable(Text("Content_SD"));

            Row row = new Row();
            foreach (ServiceDataValue item in values)
            {
                // The header is "group / key". A group with no SD_Group text is labelled with the
                // SD_GroupUnknown text followed by the group, so unknown groups still get separate
                // columns.
                string group = rm.GetString("SD_Group" + item.Group) ?? (Text("SD_GroupUnknown") + item.Group);
                // The fingerprint entry is found by comparing Key with FingerPrintKey as two hex
                // digits, and gets the fixed text Fingerprint. Other keys use SD_Key plus the key,
                // or the unknown-key text plus the key. Two items with the same group and key
                // share one column, and the later value ends up in the cell.
                string key = item.Key == ((int)KeyIDDIWA5.FingerPrintKey).ToString("X2") ? "Fingerprint" : (rm.GetString("SD_Key" + item.Key) ?? (Text("SD_KeyUnknown") + item.Key));
                row.Add(group + " / " + key, item.Value);
            }
            return Single(row);
        }

        // ---------------------------------------------------------------- SP configuration and specific parameters

        private List<Row> GetSPConfigurationRows(ECU ecu)
        {
            if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                // The UDS family is handled first with its own configuration type, whose open
                // block is named ConfigurationOpen. The KWP families below share
                // DIWASPConfiguration.
                DIWASPUDSconfigDP configurationUDS = new DIWASPManager().GetSPConfigurationUDS(((UDS_DIWA6_ECUFile)ecu.Object).SIDData);
                if (!configurationUDS.DataIsValid) return NotAvailable(Text("LID_CurrentSP"));
                Row rowUDS = new Row();
                rowUDS.Add(Text("LID_CurrentSP"), configurationUDS.SPPosition);
                // Each of the three blocks is flattened behind its own localized prefix and a
                // space, so members with the same name in different blocks still get separate
                // columns.
                AddMembers(rowUDS, Text("OV_SpOpen") + " ", configurationUDS.ConfigurationOpen);
                AddMembers(rowUDS, Text("OV_SpGnd") + " ", configurationUDS.ConfigurationGND);
                AddMembers(rowUDS, Text("OV_SpV") + " ", configurationUDS.ConfigurationV24);
                return Single(rowUDS);
            }
            DIWASPConfiguration configuration;
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                configuration = new DIWASPManager().GetDIWASPConfiguration(((KWP_DIWA3_E310_ECUFile)ecu.Object).SIDData);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                configuration = new DIWASPManager().GetDIWASPConfiguration(((KWP_DIWA5_ECUFile)ecu.Object).SIDData);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                configuration = new DIWASPManager().GetDIWASPConfiguration(((KWP_DIWA5H_ECUFile)ecu.Object).SIDData);
            }
            else
            {
                return new List<Row>();
            }
            // A null or invalid configuration gives one n.a. row under the current SP text.
            if (configuration == null || !configuration.DataIsValid) return NotAvailable(Text("LID_CurrentSP"));

            Row row = new Row();
            row.Add(Text("LID_CurrentSP"), configuration.SPPosition);
            // The prefixes match the UDS branch, so both kinds of unit fill the same columns
            // wherever their block types have members of the same name.
            AddMembers(row, Text("OV_SpOpen") + " ", configuration.ConfigurationOPEN);
            AddMembers(row, Text("OV_SpGnd") + " ", configuration.ConfigurationGND);
            AddMembers(row, Text("OV_SpV") + " ", configuration.ConfigurationV24);
            return Single(row);
        }

        /// <summary>The answers of the unit to the parameter requests (SID/LID), one column per request.</summary>
        private List<Row> GetSpecificParameterRows(ECU ecu)
        {
            ECUField field;
            List<LID_SID_DataValue> values;
            // Only these four families are read; the E200 and hybrid families get no row.
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                field = ((KWP_DIWA3_E310_ECUFile)ecu.Object).SIDData;
                values = ((KWP_DIWA3_E310_ECUFile)ecu.Object).SIDData?.SIDValues;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                field = ((KWP_DIWA5_ECUFile)ecu.Object).SIDData;
                values = ((KWP_DIWA5_ECUFile)ecu.Object).SIDData?.SIDValues;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                field = ((KWP_DIWA5H_ECUFile)ecu.Object).SIDData;
                values = ((KWP_DIWA5H_ECUFile)ecu.Object).SIDData?.SIDValues;
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                field = ((UDS_DIWA6_ECUFile)ecu.Object).SIDData;
                values = ((UDS_DIWA6_ECUFile)ecu.Object).SIDData?.SIDValues;
            }
            else
            {
                return new List<Row>();
            }
            // An empty value list counts as valid here and gives a row with only the ECU columns.
            // Service data, by contrast, treats an empty list as n.a.
            if (field == null || !field.DataIsValid || values == null) return NotAvailable(Text("SR_SpecPara"));

            Row row = new Row();
            foreach (LID_SID_DataValue value in values)
            {
                // One column per request text. A response that is not positive shows n.a. instead
                // of its content.
                row.Add(value.Request, value.ResponseTyp == ResponseTyp.Positive ? value.Response : Constants.strNotAvailable);
            }
            return Single(row);
        }

        // ---------------------------------------------------------------- key data

        private List<Row> GetKeyDataRows(ECU ecu)
        {
            DIWAKeyFigues keyFigures;
            // Runtime validity is checked first. The four families that have runtime fields get
            // n.a. under the InvalidRuntimeData text when it fails; any other family gets no row.
            if (!IsRuntimeDataValid(ecu))
            {
                return ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile) || ecu.Typ == typeof(KWP_DIWA5_ECUFile) || ecu.Typ == typeof(KWP_DIWA5H_ECUFile)
                    || ecu.Typ == typeof(UDS_DIWA6_ECUFile) ? NotAvailable(Text("InvalidRuntimeData")) : new List<Row>();
            }
            // Each family has its own overload of GetDIWAKeyFigures.
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                keyFigures = new KeyFigureManager().GetDIWAKeyFigures((KWP_DIWA3_E310_ECUFile)ecu.Object);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                keyFigures = new KeyFigureManager().GetDIWAKeyFigures((KWP_DIWA5_ECUFile)ecu.Object);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                keyFigures = new KeyFigureManager().GetDIWAKeyFigures((KWP_DIWA5H_ECUFile)ecu.Object);
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                keyFigures = new KeyFigureManager().GetDIWAKeyFigures((UDS_DIWA6_ECUFile)ecu.Object);
            }
            else
            {
                return new List<Row>();
            }
            // Both the result and its E300 block must be valid. The n.a. column is the RIOKeyData1
            // text, which is also the header of the first key figure, so the n.a. marker lines up
            // with the first figure of other units.
            if (keyFigures == null || !keyFigures.DataIsValid || !keyFigures.E300keyData.DataIsValid) return NotAvailable(Text("RIOKeyData1"));
            return Single(GetKeyFigureRow(keyFigures.E300keyData, KeyFiguresE300));
        }

        /// <summary>The key data pages compute key figures only from valid runtime data with a valid first field.</summary>
        private static bool IsRuntimeDataValid(ECU ecu)
        {
            // For a family without runtime fields, field stays null and the result is false. Field
            // 0 must exist and be valid; the other fields are not checked here.
            ECUField field;
            Dictionary<int, RuntimeDataField> dataFields;
            GetRuntimeData(ecu, out field, out dataFields);
            return field != null && field.DataIsValid && dataFields != null && dataFields.ContainsKey(0) && dataFields[0].DataIsValid;
        }

        /// <summary>The runtime data of a family that has runtime fields; false for the others.</summary>
        private static bool GetRuntimeData(ECU ecu, out ECUField field, out Dictionary<int, RuntimeDataField> dataFields)
        {
            // Both outputs are cleared first, so a family without runtime data returns false with
            // both null. A family with runtime data returns true even when its RuntimeData is
            // null. This lets callers give n.a. in the second case and no row in the first.
            field = null;
            dataFields = null;
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                field = ((KWP_DIWA3_E310_ECUFile)ecu.Object).RuntimeData;
                dataFields = ((KWP_DIWA3_E310_ECUFile)ecu.Object).RuntimeData?.DataFields;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                field = ((KWP_DIWA5_ECUFile)ecu.Object).RuntimeData;
                dataFields = ((KWP_DIWA5_ECUFile)ecu.Object).RuntimeData?.DataFields;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                field = ((KWP_DIWA5H_ECUFile)ecu.Object).RuntimeData;
                dataFields = ((KWP_DIWA5H_ECUFile)ecu.Object).RuntimeData?.DataFields;
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                field = ((UDS_DIWA6_ECUFile)ecu.Object).RuntimeData;
                dataFields = ((UDS_DIWA6_ECUFile)ecu.Object).RuntimeData?.DataFields;
            }
            else
            {
                return false;
            }
            return true;
        }

        private List<Row> GetKeyDataE200Rows(ECU ecu)
        {
            DIWAKeyFigues keyFigures;
            // Only E200 and E310 units are read. An E200 unit without runtime data or SmartBox
            // info gets n.a. The axle and tyre radius from the SmartBox info go into the
            // computation, with project Smartbox.
            if (ecu.Typ == typeof(KWP_DIWA3_E200_ECUFile))
            {
                KWP_DIWA3_E200_ECUFile data = (KWP_DIWA3_E200_ECUFile)ecu.Object;
                if (data.RuntimeData == null || data.SmartBoxInfoData == null) return NotAvailable(Text("RIOKeyData1"));
                keyFigures = new KeyFigureManager().GetDIWAKeyFigures(data.RuntimeData, ProjectTyp.Smartbox, data.SmartBoxInfoData.Axle, data.SmartBoxInfoData.DynamicTyreRadius);
            }
            else if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                KWP_DIWA3_E310_ECUFile data = (KWP_DIWA3_E310_ECUFile)ecu.Object;
                // An E310 unit without a valid E200 block or without SmartBox info gets no row at
                // all, not n.a. When the block is present, it is computed with project
                // DIWA3_BusDBox.
                if (data.RuntimeData == null || data.RuntimeData.E200RuntimeData == null || !data.RuntimeData.E200RuntimeData.DataIsValid || data.SmartBoxInfoData == null) return new List<Row>();
                keyFigures = new KeyFigureManager().GetDIWAKeyFigures(data.RuntimeData.E200RuntimeData, ProjectTyp.DIWA3_BusDBox, data.SmartBoxInfoData.Axle, data.SmartBoxInfoData.DynamicTyreRadius);
            }
            else
            {
                return new List<Row>();
            }
            // n.a. goes under the RIOKeyData1 text, the first key figure column, as on the E300
            // sheet.
            if (keyFigures == null || !keyFigures.DataIsValid || !keyFigures.E200keyData.DataIsValid) return NotAvailable(Text("RIOKeyData1"));
            return Single(GetKeyFigureRow(keyFigures.E200keyData, KeyFiguresE200));
        }

        /// <summary>One column per key figure: its text as header (an n.a. value has no unit), its formatted value.</summary>
        private Row GetKeyFigureRow(object keyData, string[,] figures)
        {
            Row row = new Row();
            for (int i = 0; i < figures.GetLength(0); i++)
            {
                // Each table line gives a text key and the name of the keyData property that holds
                // the figure. The property is found by name through reflection, so a table entry
                // has to match a property name of the key data class exactly.
                DIWAKeyFigure figure = keyData.GetType().GetProperty(figures[i, 1]).GetValue(keyData, null) as DIWAKeyFigure;
                // A value that is null or not a DIWAKeyFigure adds no column.
                if (figure == null) continue;
                string header = Text(figures[i, 0]);
                // The pre-formatted text is written, so these cells hold text, not numbers.
                row.Add(header, figure.FormatedValue);
            }
            return row;
        }

        // ---------------------------------------------------------------- runtime data

        /// <summary>One row per line of each runtime field the unit permits to read: field, line, the classes of the line.</summary>
        private List<Row> GetRuntimeDataRows(ECU ecu)
        {
            ECUField field;
            Dictionary<int, RuntimeDataField> dataFields;
            if (!GetRuntimeData(ecu, out field, out dataFields)) return new List<Row>();
            // A family without runtime fields was already excluded above. A family that has them
            // but whose data is missing or invalid gets n.a.
            if (field == null || !field.DataIsValid || dataFields == null) return NotAvailable(Text("Content_Runtime"));

            List<Row> rows = new List<Row>();
            foreach (RuntimeDataField dataField in dataFields.Values)
            {
                // Invalid fields and fields whose access is not permitted are skipped without any
                // marker, so they leave no rows.
                if (!dataField.DataIsValid || !dataField.AccessPermitted) continue;
                // Each first index of Values becomes a row with an X column and one Y column per
                // second index. A field of 2 × 3 values gives two rows, X 0 and 1, with columns Y0
                // to Y2. Fields of different widths share the Y columns on the sheet; narrower
                // ones leave the rest blank.
                for (int x = 0; x < dataField.Values.GetLength(0); x++)
                {
                    Row row = new Row();
                    // ID and field name tell apart the rows of different fields, since all fields
                    // of all units share this sheet.
                    row.Add("ID", dataField.ID);
                    row.Add(Text("Content_Runtime"), dataField.FieldName);
                    row.Add("X", x);
                    for (int y = 0; y < dataField.Values.GetLength(1); y++)
                    {
                        row.Add("Y" + y, dataField.Values[x, y]);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>The E200 runtime layout (E200 units and the bus data box block of E310 units): one column per counter.</summary>
        private List<Row> GetRuntimeDataE200Rows(ECU ecu)
        {
            KWP_DIWA3_E200_EcuRuntimeDataField runtimeData;
            if (ecu.Typ == typeof(KWP_DIWA3_E200_ECUFile))
            {
                runtimeData = ((KWP_DIWA3_E200_ECUFile)ecu.Object).RuntimeData;
            }
            else if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                runtimeData = ((KWP_DIWA3_E310_ECUFile)ecu.Object).RuntimeData?.E200RuntimeData;
                // An E310 unit without a valid E200 block gets no row. An E200 unit with invalid
                // runtime data gets n.a. below.
                if (runtimeData == null || !runtimeData.DataIsValid) return new List<Row>();
            }
            else
            {
                return new List<Row>();
            }
            if (runtimeData == null || !runtimeData.DataIsValid) return NotAvailable(Text("Content_Runtime"));

            Row row = new Row();
            foreach (KeyValuePair<int, E200_RuntimeField> dataField in runtimeData.DataFields)
            {
                // Each counter's header is its integer key as text: key 5 gives column "5". An
                // invalid counter shows n.a. The cast to object gives both branches of the
                // condition the same type.
                row.Add(dataField.Key.ToString(), dataField.Value.DataIsValid ? (object)dataField.Value.Value : Constants.strNotAvailable);
            }
            return Single(row);
        }

        // ---------------------------------------------------------------- adaption

        private List<Row> GetAdaptionRows(ECU ecu)
        {
            DIWAAdaptionAnalysis analysis;
            // These four families are read here, E200 included. DIWA5H is read only by the hybrid
            // section.
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(((KWP_DIWA3_E310_ECUFile)ecu.Object).AdaptionData);
            }
            else if (ecu.Typ == typeof(KWP_DIWA3_E200_ECUFile))
            {
                analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(((KWP_DIWA3_E200_ECUFile)ecu.Object).AdaptionData);
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(((KWP_DIWA5_ECUFile)ecu.Object).AdaptionData);
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(((UDS_DIWA6_ECUFile)ecu.Object).AdaptionData);
            }
            else
            {
                return new List<Row>();
            }
            // An invalid analysis gives n.a. under the Adapt_Header text. Otherwise the whole
            // analysis is flattened into one row with no prefix, so the column names are its
            // property names.
            if (analysis == null || !analysis.DataIsValid) return NotAvailable(Text("Adapt_Header"));
            Row row = new Row();
            AddMembers(row, "", analysis);
            return Single(row);
        }

        private List<Row> GetAdaptionHybridRows(ECU ecu)
        {
            // Only DIWA5H units are read; every other family, KWP_DIWAhybrid included, gets no
            // row.
            if (ecu.Typ != typeof(KWP_DIWA5H_ECUFile)) return new List<Row>();
            DIWA5HybridAdaptionAnalysis analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(((KWP_DIWA5H_ECUFile)ecu.Object).AdaptionData);
            if (analysis == null || !analysis.DataIsValid) return NotAvailable(Text("Adapt_Header"));
            Row row = new Row();
            AddMembers(row, "", analysis);
            return Single(row);
        }

        // ---------------------------------------------------------------- EOL and data set

        private List<Row> GetEOLRows(ECU ecu)
        {
            ECUField field;
            List<LID_SID_DataValue> sidValues;
            ProjectTyp project;
            // Each family passes its own project type, together with its SID values, to the EOL
            // manager.
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                field = ((KWP_DIWA3_E310_ECUFile)ecu.Object).SIDData;
                sidValues = ((KWP_DIWA3_E310_ECUFile)ecu.Object).SIDData?.SIDValues;
                project = ProjectTyp.DIWA3;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                field = ((KWP_DIWA5_ECUFile)ecu.Object).SIDData;
                sidValues = ((KWP_DIWA5_ECUFile)ecu.Object).SIDData?.SIDValues;
                project = ProjectTyp.DIWA5;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                field = ((KWP_DIWA5H_ECUFile)ecu.Object).SIDData;
                sidValues = ((KWP_DIWA5H_ECUFile)ecu.Object).SIDData?.SIDValues;
                project = ProjectTyp.P1E_DIWA5H;
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                field = ((UDS_DIWA6_ECUFile)ecu.Object).SIDData;
                sidValues = ((UDS_DIWA6_ECUFile)ecu.Object).SIDData?.SIDValues;
                project = ProjectTyp.DIWA6;
            }
            else
            {
                return new List<Row>();
            }
            // Missing or invalid SID data gives n.a. before any EOL evaluation.
            if (field == null || !field.DataIsValid) return NotAvailable(Text("EOL_NoData"));

            EOLConfiguration configuration = new EOLManager().GetEOLData(sidValues, project);
            // An evaluation that is not OK, or that has no groups, gets the same n.a. text.
            if (!configuration.DataIsOk || configuration.EOLData.Count == 0) return NotAvailable(Text("EOL_NoData"));

            Row row = new Row();
            foreach (EOLGroup group in configuration.EOLData.Values)
            {
                foreach (EOLParameter parameter in group.EOLParameters)
                {
                    // The header is "group / parameter [unit]": group Engine, parameter Speed and
                    // unit rpm give "Engine / Speed [rpm]". Without a unit the brackets are left
                    // out.
                    string header = group.Name + " / " + parameter.Name;
                    if (!string.IsNullOrEmpty(parameter.Unit))
                    {
                        header += " [" + parameter.Unit + "]";
                    }
                    row.Add(header, parameter.Value);
                }
            }
            return Single(row);
        }

        /// <summary>The data set variables of the unit's VDD file, read from the data set memory image.</summary>
        private List<Row> GetDataSetRows(ECU ecu)
        {
            ECUField field;
            string intelHex;
            string software;
            // The base address given to GetValues is 0x405E00 for every family except DIWA5H.
            int dataSetAddress = 0x405E00;
            if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
            {
                KWP_DIWA3_E310_ECUFile data = (KWP_DIWA3_E310_ECUFile)ecu.Object;
                field = data.DataSetData;
                intelHex = data.DataSetData?.IntelHex;
                software = data.Software;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5_ECUFile))
            {
                KWP_DIWA5_ECUFile data = (KWP_DIWA5_ECUFile)ecu.Object;
                field = data.DataSetData;
                intelHex = data.DataSetData?.IntelHex;
                software = data.Software;
            }
            else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
            {
                KWP_DIWA5H_ECUFile data = (KWP_DIWA5H_ECUFile)ecu.Object;
                field = data.DataSetData;
                intelHex = data.DataSetData?.IntelHex;
                software = data.Software;
                // For DIWA5H the base is 0x405E00 − 0x1E00 = 0x404000.
                dataSetAddress = 0x405E00 - 0x1E00;
            }
            else if (ecu.Typ == typeof(UDS_DIWA6_ECUFile))
            {
                UDS_DIWA6_ECUFile data = (UDS_DIWA6_ECUFile)ecu.Object;
                field = data.DataSetData;
                intelHex = data.DataSetData?.IntelHex;
                software = data.Software;
            }
            else
            {
                return new List<Row>();
            }
            // A missing or invalid data set block gives n.a. before the VDD file is looked up.
            if (field == null || !field.DataIsValid) return NotAvailable(Text("Dataset_NoData"));

            // The VDD file is looked up by the unit's software string. An unusable or unavailable
            // file gives n.a. under the Dataset_NoVdd text.
            VDDFileData vddData = new VDDFileManager().GetVDDData(software, true);
            if (!vddData.DataIsOK || !vddData.FileIsAvailable) return NotAvailable(Text("Dataset_NoVdd"));

            Row row = new Row();
            foreach (VDDFileEntrie entrie in vddData.VDDDataList)
            {
                // Each VDD variable becomes one column named after the variable. Its value is the
                // DataString that GetValues returns for the variable's start address, array size
                // and type, read from the intelHex text relative to the base address.
                ECUValue value = ECUData.GetValues(entrie.VariableStartAdr, dataSetAddress, entrie.ArraySize, entrie.VariablenTyp, intelHex);
                row.Add(entrie.VariableName, value.DataString);
            }
            return Single(row);
        }
    }
}
