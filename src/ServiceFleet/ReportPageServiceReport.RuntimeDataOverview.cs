/*
 * Builds the runtime-data section of the fleet service report as one HTML string: a localized
 * heading, then up to 22 closed div blocks, one per runtime field, each appended after a "<br>".
 * The first vehicle's AccessPermitted flag decides whether each field is tried. The vehicles whose
 * data for that field is valid are then gathered by Workname, and the last valid one supplies the
 * header text, the ID key and the data type passed to GetRuntimeFieldFleetHTMLString;
 * HTMLWriter.DivBlockTableStyle wraps that table HTML into the block. The field blocks share the
 * growing HTML string, the Printed flag and the two icon paths, and they run in a fixed order that
 * differs from their numeric block IDs. A failing field is logged and left out; if nothing counts
 * as printed, or the setup fails, a "not available" message built by HTMLWriter.CreateMessage is
 * returned instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;  // Debug
using System.IO;
using System.Resources;
using System.Text;

using dotnetCHARTING;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

/// <summary>
/// Die Erzeugung des Datenreports für einen Vorgang
/// </summary>
namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    /// <summary>
    /// Report page that renders the service report of a vehicle fleet; each block of the runtime
    /// section lists the values of every vehicle whose data for that field is valid.
    /// </summary>
    public partial class ReportPageServiceReport : ReportPage
    {
        //=====================================================================================
        // Runtadata
        //=====================================================================================
        private string GetHTMLCodeRuntimeDataOverview(List<DIWAServiceReportData> ServiceFleetDataList, Boolean MakeItInteractive)
        {
            // Any exception outside the per-field try blocks, for example an empty fleet list,
            // lands in the outer catch and yields the "not available" message instead of a partial
            // section.
            try
            {
                // The section heading always comes first. Each field block is appended after it
                // with a leading "<br>".
                string thisHTML = GetCommentHTMLString(rm.GetString("SR_Runtime"));  // "Lebensdaueranalyse");

                // Both icon paths are resolved once here and shared by all field blocks.
                string PathToolsDir = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
                // Path.Combine only joins strings and checks nothing on disk, so a missing image
                // shows up only as a broken icon in the page. If the resource file name were a
                // rooted path, Combine would return it alone and ignore the Images folder.
                string CloseIcon2 = Path.Combine(PathToolsDir, ResourceReportFilenames.FilenameCloseHeaderIcon);
                // Built the same way as the path above, from the open-header file name. Both paths
                // are read by every field block below and are never changed after this point.
                string OpenIcon2 = Path.Combine(PathToolsDir, ResourceReportFilenames.FilenameOpenHeaderIcon);
                // Each field block sets this once its try body finishes, even when no vehicle had
                // valid data and nothing was appended. It stays false only if no field was
                // access-permitted or every permitted field threw.
                Boolean Printed = false;
                // Only the first vehicle's AccessPermitted flags decide which fields are attempted
                // at all. An empty list throws here, and the outer catch turns that into the "not
                // available" message.
                DIWAServiceReportData theData = ServiceFleetDataList.ToArray()[0];
                // CLASSES
                //=========
                if (theData.ServiceRuntimeData.DriveAndStandstillClasses.AccessPermitted == true)
                {
                    // A failure inside one field block is logged and skipped, so the remaining
                    // blocks still render. HTML appended by earlier blocks is kept.
                    try
                    {
                        // Classes Drive and Standstill
                        // ============================
                        HTMLDivBlock HTMLBlockRuntimeClassesDriveAndStandstill = new HTMLDivBlock();
                        // BasicID and Name identify the block in the HTML, so each field uses its
                        // own number. The numbers do not follow the order in which blocks are
                        // written.
                        HTMLBlockRuntimeClassesDriveAndStandstill.BasicID = "RuntimeData_Block_0";
                        // Name is the BasicID with a "Name_" prefix. A field added later needs a
                        // number that no other block here uses, for both properties, so that two
                        // blocks never share an identifier.
                        HTMLBlockRuntimeClassesDriveAndStandstill.Name = "Name_RuntimeData_Block_0";
                        // Every block starts collapsed.
                        HTMLBlockRuntimeClassesDriveAndStandstill.IsOpen = false;
                        // Every block copies its icon properties from the two shared paths, so
                        // changing the image files at the top changes all 22 blocks at once.
                        HTMLBlockRuntimeClassesDriveAndStandstill.FilenameIconClose = OpenIcon2;
                        HTMLBlockRuntimeClassesDriveAndStandstill.FilenameIconOpen = CloseIcon2;

                        // Maps each vehicle's Workname to its field data. Add throws on a
                        // duplicate Workname, which aborts this whole block through the catch
                        // below.
                        Dictionary<string, RuntimeDataField> dictionaryClassesDataList = new Dictionary<string, RuntimeDataField>();
                        // Placeholder only; it is replaced by the zTypes of the last vehicle with
                        // valid data.
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        // Stays empty if no vehicle has valid data, but it is only used when at
                        // least one did.
                        string RuntimeDataID = "";
                        // Walks the whole fleet, the first vehicle included, and reads only
                        // DataIsValid; the later vehicles' AccessPermitted flags are never read.
                        // Example: first vehicle A is permitted, and vehicle B is not permitted
                        // but has valid data, so B is still listed.
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            // Vehicles with invalid data are left out of the block entirely, not
                            // shown as empty rows.
                            if (reportdata.ServiceRuntimeData.DriveAndStandstillClasses.DataIsValid == true)
                            {
                                // A null Workname makes Add throw ArgumentNullException. Like a
                                // duplicate name, this drops the whole block, including the
                                // vehicles already added to it.
                                dictionaryClassesDataList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.DriveAndStandstillClasses);
                                // Each valid vehicle overwrites this value, so a fleet with mixed
                                // zTypes is rendered with the last valid vehicle's type. Example:
                                // with vehicles A, B and C, where B is invalid, C's type is
                                // passed.
                                types = reportdata.ServiceRuntimeData.DriveAndStandstillClasses.zTypes;
                                // The header text is looked up for every valid vehicle, so the
                                // last one wins. For example, an ID of 0x1A gives the key
                                // "Id001A", and "?" is the fallback text when that key is missing.
                                HTMLBlockRuntimeClassesDriveAndStandstill.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.DriveAndStandstillClasses.ID.ToString("X4"),
                                    "L", "?"); //"Klassen (Fahr/Stand)";
                                // "X4" gives four uppercase hex digits with zero padding, for
                                // example 0x1A becomes "001A". It must match the key used for the
                                // header lookup above.
                                RuntimeDataID = reportdata.ServiceRuntimeData.DriveAndStandstillClasses.ID.ToString("X4");
                            }
                        }
                        // Nothing is appended when no vehicle had valid data. Printed is still set
                        // below in that case.
                        if (dictionaryClassesDataList.Count > 0)
                        {
                            // The key passed here is built the same way as the header key, for
                            // example "Id001A".
                            HTMLBlockRuntimeClassesDriveAndStandstill.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryClassesDataList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // The right-hand side is fully evaluated before the assignment. So if
                            // DivBlockTableStyle throws, thisHTML keeps its earlier content and no
                            // stray "<br>" remains. The block is handed over only after all its
                            // properties are set.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockRuntimeClassesDriveAndStandstill).ToString();
                        }

                        // Reached only if nothing above threw. A block that throws does not count
                        // as printed.
                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // Debug.WriteLine is conditional on the DEBUG symbol, so in a build
                        // without that symbol this call is removed and only the logger below
                        // records the failure.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        // The exception is swallowed after logging. The method carries on with the
                        // next field, and the caller is not told that this block is missing.
                        objLogger.Log(ex);
                    }
                }
                // Gear-1 time-slice field, block 31. It follows the same collect, label and append
                // steps as the classes block.
                if (theData.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.AccessPermitted == true)
                {
                    // The gear fields each have their own try, so a failure in gear 1 does not
                    // keep gears 2 to 4 out of the page.
                    try
                    {
                        // TimeSlicesM1n1Classes_1gear
                        // ==========================
                        HTMLDivBlock HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear = new HTMLDivBlock();
                        // Blocks 31 to 34 must keep IDs distinct from the runtime blocks 0 to 17.
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.BasicID = "RuntimeData_Block_31";
                        // The gear blocks are written right after block 0, so the page lists the
                        // IDs as 0, 31, 32, 33, 34, and only then 1, 2 and onward.
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.Name = "Name_RuntimeData_Block_31";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.IsOpen = false;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.FilenameIconClose = OpenIcon2;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.FilenameIconOpen = CloseIcon2;

                        // Each field builds its own dictionary, so one Workname may appear in
                        // several blocks without clashing; a collision only matters inside a
                        // single field.
                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesM1n1Classes_1gearList = new Dictionary<string, RuntimeDataField>();
                        // Declared inside the try, so each field block can reuse the names types
                        // and RuntimeDataID without conflict.
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            // Read from each vehicle in turn; a vehicle whose gear-1 data is
                            // invalid leaves the header text untouched.
                            if (reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.DataIsValid == true)
                            {
                                // Throws on a duplicate Workname, which skips this block.
                                dictionaryTimeSlicesM1n1Classes_1gearList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear);
                                types = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.zTypes;
                                // The lookup runs once per valid vehicle: with 40 valid vehicles
                                // the text is fetched 40 times and only the last result stays.
                                HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.ID.ToString("X4"),
                                    "L", "?"); // "M1n1 (1.Gang)";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.ID.ToString("X4");
                            }
                        }
                        // With no valid gear-1 data in the fleet, neither a "<br>" nor an empty
                        // block is added, and the page goes straight on to the gear-2 field.
                        if (dictionaryTimeSlicesM1n1Classes_1gearList.Count > 0)
                        {
                            // The key and the header text here both come from the last valid
                            // vehicle, so they always name the same ID.
                            HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesM1n1Classes_1gearList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockRuntimeTimeSlicesM1n1Classes_1gear).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // Only exceptions from this gear-1 block reach here; Printed keeps
                        // whatever value the blocks before it gave.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Gear-2 time-slice field, block 32.
                if (theData.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.AccessPermitted == true)
                {
                    // Entered only when the first vehicle permits gear-2 access. If it does not,
                    // no gear-2 block appears, even when other vehicles hold valid gear-2 data.
                    try
                    {
                        // TimeSlicesM1n1Classes_2gear
                        // ==========================
                        HTMLDivBlock HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear = new HTMLDivBlock();
                        // Numbers 31 to 34 follow gears 1 to 4, keeping the four gear blocks in
                        // sequence in the page.
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.BasicID = "RuntimeData_Block_32";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.Name = "Name_RuntimeData_Block_32";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.IsOpen = false;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.FilenameIconClose = OpenIcon2;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesM1n1Classes_2gearList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            // Only the current vehicle's gear-2 field is checked; its other fields
                            // have no influence on this block.
                            if (reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.DataIsValid == true)
                            {
                                // Throws on a duplicate Workname, which skips this block.
                                dictionaryTimeSlicesM1n1Classes_2gearList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear);
                                types = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.zTypes;
                                HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.ID.ToString("X4"),
                                    "L", "?"); // "M1n1 (2.Gang)";
                                // X4 pads to at least four hex digits but never cuts longer
                                // values. Where the ID type allows it, an ID above 0xFFFF such as
                                // 0x12345 gives "12345" and the key "Id12345".
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTimeSlicesM1n1Classes_2gearList.Count > 0)
                        {
                            // MakeItInteractive is passed through unchanged. This method does not
                            // read it itself, so every block gets the same setting.
                            HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesM1n1Classes_2gearList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockRuntimeTimeSlicesM1n1Classes_2gear).ToString();
                        }

                        // Set even when no vehicle had valid gear-2 data, so this block alone is
                        // enough to suppress the final "not available" message.
                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Gear-3 time-slice field, block 33.
                if (theData.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.AccessPermitted == true)
                {
                    // Same shape as the other gear blocks; only the field read from
                    // ServiceRuntimeData and the block number differ.
                    try
                    {
                        // TimeSlicesM1n1Classes_3gear
                        // ==========================
                        HTMLDivBlock HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear = new HTMLDivBlock();
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.BasicID = "RuntimeData_Block_33";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.Name = "Name_RuntimeData_Block_33";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.IsOpen = false;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.FilenameIconClose = OpenIcon2;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesM1n1Classes_3gearList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            // Vehicles without valid gear-3 data are skipped silently. So the
                            // number of rows in this block can be smaller than the fleet and can
                            // differ from block to block.
                            if (reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.DataIsValid == true)
                            {
                                // Throws on a duplicate Workname, which skips this block.
                                dictionaryTimeSlicesM1n1Classes_3gearList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear);
                                types = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.zTypes;
                                HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.ID.ToString("X4"),
                                    "L", "?"); // "M1n1 (3.Gang)";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTimeSlicesM1n1Classes_3gearList.Count > 0)
                        {
                            // The dictionary is not read again after this call, and each block
                            // builds a new one, so whatever GetRuntimeFieldFleetHTMLString does
                            // with it cannot reach later blocks.
                            HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesM1n1Classes_3gearList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // Each append with += builds a new string, so the section is copied
                            // once per appended block, up to 22 times in all.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockRuntimeTimeSlicesM1n1Classes_3gear).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // Nothing is added to thisHTML for the failed block, so the page just
                        // lacks the gear-3 field. The reason appears only in the debug output and
                        // the log.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Gear-4 time-slice field, block 34.
                if (theData.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.AccessPermitted == true)
                {
                    // Last of the four gear fields; the RUNTIME DATA fields, with block IDs from 1
                    // upward, follow it.
                    try
                    {
                        // TimeSlicesM1n1Classes_4gear
                        // ===========================
                        HTMLDivBlock HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear = new HTMLDivBlock();
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.BasicID = "RuntimeData_Block_34";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.Name = "Name_RuntimeData_Block_34";
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.IsOpen = false;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.FilenameIconClose = OpenIcon2;
                        HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesM1n1Classes_4gearList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        // A null entry anywhere in the fleet makes reportdata.ServiceRuntimeData
                        // throw NullReferenceException here, which skips this block. The same
                        // entry makes every other field block fail too.
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.DataIsValid == true)
                            {
                                // Throws on a duplicate Workname, which skips this block.
                                dictionaryTimeSlicesM1n1Classes_4gearList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear);
                                types = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.zTypes;
                                HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.ID.ToString("X4"),
                                    "L", "?"); // "M1n1 (4.Gang)";
                                // The ID and the header text are overwritten together. After the
                                // loop both belong to the last valid vehicle, even when earlier
                                // vehicles had other IDs.
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.ID.ToString("X4");
                            }
                        }
                        // Checking Count means the decision to write the block rests only on
                        // whether any vehicle was valid.
                        if (dictionaryTimeSlicesM1n1Classes_4gearList.Count > 0)
                        {
                            // Reached only with at least one valid vehicle, so RuntimeDataID is
                            // never empty at this call and the key always has four or more hex
                            // digits after "Id".
                            HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesM1n1Classes_4gearList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockRuntimeTimeSlicesM1n1Classes_4gear).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // On failure the gear-4 block is left out, while the blocks already
                        // appended above stay in thisHTML.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                //==================
                // RUNTIME DATA
                //==================
                if (theData.ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted == true)
                {
                    // First of the runtime-data fields; it carries block ID 1 but is written after
                    // blocks 31 to 34.
                    try
                    {
                        // Torques and Speeds
                        // ==================
                        HTMLDivBlock HTMLBlockTorquesAndSpeeds = new HTMLDivBlock();
                        HTMLBlockTorquesAndSpeeds.BasicID = "RuntimeData_Block_1";
                        HTMLBlockTorquesAndSpeeds.Name = "Name_RuntimeData_Block_1";
                        HTMLBlockTorquesAndSpeeds.IsOpen = false;
                        HTMLBlockTorquesAndSpeeds.FilenameIconClose = OpenIcon2;
                        HTMLBlockTorquesAndSpeeds.FilenameIconOpen = CloseIcon2;

                        // Workname keys use the default string comparer, which is ordinal and
                        // case-sensitive. So "Bus1" and "BUS1" are separate entries and do not
                        // count as duplicates.
                        Dictionary<string, RuntimeDataField> dictionaryTorquesAndSpeedsList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            // DataIsValid is read for each vehicle, while AccessPermitted came
                            // only from the first one. The first flag decides whether the field is
                            // tried; this one decides who is listed.
                            if (reportdata.ServiceRuntimeData.TorquesAndSpeeds.DataIsValid == true)
                            {
                                // Throws on a duplicate Workname, which skips this block.
                                dictionaryTorquesAndSpeedsList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TorquesAndSpeeds);
                                types = reportdata.ServiceRuntimeData.TorquesAndSpeeds.zTypes;
                                HTMLBlockTorquesAndSpeeds.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TorquesAndSpeeds.ID.ToString("X4"),
                                    "L", "?"); //"Drehzahl/Momentenkollektiv";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TorquesAndSpeeds.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTorquesAndSpeedsList.Count > 0)
                        {
                            // Example: if the last valid vehicle reports ID 0x0102, the key passed
                            // is "Id0102", the same string the header lookup used.
                            HTMLBlockTorquesAndSpeeds.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTorquesAndSpeedsList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTorquesAndSpeeds).ToString();
                        }

                        // Once any block sets Printed, it stays true for the rest of the method;
                        // no later step sets it back to false.
                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 2.
                if (theData.ServiceRuntimeData.FrequencyStoptimesInDriveSections.AccessPermitted == true)
                {
                    // Begins the two stop-time fields, blocks 2 and 3, which are written one after
                    // the other.
                    try
                    {
                        // FrequencyStoptimesInDriveSections
                        // =================================
                        HTMLDivBlock HTMLBlockFrequencyStoptimesInDriveSections = new HTMLDivBlock();
                        HTMLBlockFrequencyStoptimesInDriveSections.BasicID = "RuntimeData_Block_2";
                        HTMLBlockFrequencyStoptimesInDriveSections.Name = "Name_RuntimeData_Block_2";
                        HTMLBlockFrequencyStoptimesInDriveSections.IsOpen = false;
                        HTMLBlockFrequencyStoptimesInDriveSections.FilenameIconClose = OpenIcon2;
                        HTMLBlockFrequencyStoptimesInDriveSections.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryFrequencyStoptimesInDriveSectionsList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.FrequencyStoptimesInDriveSections.DataIsValid == true)
                            {
                                // Add throws on a duplicate or null Workname here too. This ends
                                // the block, while blocks without such a collision still render.
                                dictionaryFrequencyStoptimesInDriveSectionsList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.FrequencyStoptimesInDriveSections);
                                types = reportdata.ServiceRuntimeData.FrequencyStoptimesInDriveSections.zTypes;
                                HTMLBlockFrequencyStoptimesInDriveSections.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.FrequencyStoptimesInDriveSections.ID.ToString("X4"),
                                    "L", "?"); //"Haeufigkeit/Stopzeiten in Fahrabschnitten";
                                // RuntimeDataID is kept as bare hex digits and gets the "Id"
                                // prefix only at the call below, so it must stay in step with the
                                // header key built inside the loop.
                                RuntimeDataID = reportdata.ServiceRuntimeData.FrequencyStoptimesInDriveSections.ID.ToString("X4");
                            }
                        }
                        if (dictionaryFrequencyStoptimesInDriveSectionsList.Count > 0)
                        {
                            // The content is built before the "<br>" is appended, so a throw in
                            // GetRuntimeFieldFleetHTMLString leaves no separator without a block.
                            HTMLBlockFrequencyStoptimesInDriveSections.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryFrequencyStoptimesInDriveSectionsList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockFrequencyStoptimesInDriveSections).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // Logged, then dropped; the following run-out block is still tried.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 3.
                if (theData.ServiceRuntimeData.FrequencyStoptimesInRunOut.AccessPermitted == true)
                {
                    // Run-out counterpart of the block before, with the same steps and its own
                    // access flag from the first vehicle.
                    try
                    {
                        // FrequencyStoptimesInRunOut
                        // ==========================
                        HTMLDivBlock HTMLBlockFrequencyStoptimesInRunOut = new HTMLDivBlock();
                        HTMLBlockFrequencyStoptimesInRunOut.BasicID = "RuntimeData_Block_3";
                        HTMLBlockFrequencyStoptimesInRunOut.Name = "Name_RuntimeData_Block_3";
                        HTMLBlockFrequencyStoptimesInRunOut.IsOpen = false;
                        HTMLBlockFrequencyStoptimesInRunOut.FilenameIconClose = OpenIcon2;
                        HTMLBlockFrequencyStoptimesInRunOut.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryFrequencyStoptimesInRunOutList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.FrequencyStoptimesInRunOut.DataIsValid == true)
                            {
                                dictionaryFrequencyStoptimesInRunOutList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.FrequencyStoptimesInRunOut);
                                // With only one valid vehicle in the fleet, its zTypes goes
                                // straight through; nothing checks whether other vehicles would
                                // agree.
                                types = reportdata.ServiceRuntimeData.FrequencyStoptimesInRunOut.zTypes;
                                HTMLBlockFrequencyStoptimesInRunOut.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.FrequencyStoptimesInRunOut.ID.ToString("X4"),
                                    "L", "?"); //"Haeufigkeit/Stopzeiten im Auslauf";
                                RuntimeDataID = reportdata.ServiceRuntimeData.FrequencyStoptimesInRunOut.ID.ToString("X4");
                            }
                        }
                        if (dictionaryFrequencyStoptimesInRunOutList.Count > 0)
                        {
                            // All valid vehicles go to GetRuntimeFieldFleetHTMLString in a single
                            // call, so the layout that compares vehicles is made there, not in
                            // this method.
                            HTMLBlockFrequencyStoptimesInRunOut.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryFrequencyStoptimesInRunOutList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockFrequencyStoptimesInRunOut).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 4.
                if (theData.ServiceRuntimeData.SpeedProfil.AccessPermitted == true)
                {
                    // Speed-profile field; apart from the field name and block number it follows
                    // the first block step for step.
                    try
                    {
                        // SpeedProfil
                        // ===========
                        HTMLDivBlock HTMLBlockSpeedProfil = new HTMLDivBlock();
                        HTMLBlockSpeedProfil.BasicID = "RuntimeData_Block_4";
                        HTMLBlockSpeedProfil.Name = "Name_RuntimeData_Block_4";
                        HTMLBlockSpeedProfil.IsOpen = false;
                        HTMLBlockSpeedProfil.FilenameIconClose = OpenIcon2;
                        HTMLBlockSpeedProfil.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionarySpeedProfilList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        // Each field walks the fleet once. With all 22 fields permitted, a fleet
                        // of 10 vehicles means 220 vehicle visits in this method.
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.SpeedProfil.DataIsValid == true)
                            {
                                dictionarySpeedProfilList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.SpeedProfil);
                                types = reportdata.ServiceRuntimeData.SpeedProfil.zTypes;
                                // When the BDdata texts lack the key, "?" becomes the header, so a
                                // block titled "?" marks an ID that has no text entry.
                                HTMLBlockSpeedProfil.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.SpeedProfil.ID.ToString("X4"),
                                    "L", "?"); //"Geschwindigkeitsprofil";
                                RuntimeDataID = reportdata.ServiceRuntimeData.SpeedProfil.ID.ToString("X4");
                            }
                        }
                        if (dictionarySpeedProfilList.Count > 0)
                        {
                            HTMLBlockSpeedProfil.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionarySpeedProfilList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // The string from ToString on the DivBlockTableStyle result is what
                            // ends up in the section; the block object itself is not kept.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockSpeedProfil).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 5.
                if (theData.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted == true)
                {
                    // Rotation-class field at braking start, block 5, gated by the first vehicle's
                    // flag like the others.
                    try
                    {
                        // RotationClassAtBrakingStart
                        // ===========================
                        HTMLDivBlock HTMLBlockRotationClassAtBrakingStart = new HTMLDivBlock();
                        HTMLBlockRotationClassAtBrakingStart.BasicID = "RuntimeData_Block_5";
                        HTMLBlockRotationClassAtBrakingStart.Name = "Name_RuntimeData_Block_5";
                        HTMLBlockRotationClassAtBrakingStart.IsOpen = false;
                        HTMLBlockRotationClassAtBrakingStart.FilenameIconClose = OpenIcon2;
                        HTMLBlockRotationClassAtBrakingStart.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryRotationClassAtBrakingStartList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.RotationClassAtBrakingStart.DataIsValid == true)
                            {
                                dictionaryRotationClassAtBrakingStartList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.RotationClassAtBrakingStart);
                                types = reportdata.ServiceRuntimeData.RotationClassAtBrakingStart.zTypes;
                                HTMLBlockRotationClassAtBrakingStart.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.RotationClassAtBrakingStart.ID.ToString("X4"),
                                    "L", "?"); //"Drehzahl-Klassen beim Start einer Verzögerung";
                                // Taken from the same field object as the header key just above,
                                // so the two strings cannot differ for the same vehicle.
                                RuntimeDataID = reportdata.ServiceRuntimeData.RotationClassAtBrakingStart.ID.ToString("X4");
                            }
                        }
                        if (dictionaryRotationClassAtBrakingStartList.Count > 0)
                        {
                            HTMLBlockRotationClassAtBrakingStart.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryRotationClassAtBrakingStartList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // Blocks are appended in written order, and a block that threw leaves
                            // no gap marker. So blocks 4 and 6 may sit directly next to each
                            // other.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockRotationClassAtBrakingStart).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 6.
                if (theData.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.AccessPermitted == true)
                {
                    // Retarder braking-start field. The try around it keeps a failure here from
                    // reaching the outer catch, which would discard the whole section.
                    try
                    {
                        // FrequencyInN2classUponRetarderBrakingStart
                        // ==========================================
                        HTMLDivBlock HTMLBlockFrequencyInN2classUponRetarderBrakingStart = new HTMLDivBlock();
                        HTMLBlockFrequencyInN2classUponRetarderBrakingStart.BasicID = "RuntimeData_Block_6";
                        HTMLBlockFrequencyInN2classUponRetarderBrakingStart.Name = "Name_RuntimeData_Block_6";
                        HTMLBlockFrequencyInN2classUponRetarderBrakingStart.IsOpen = false;
                        HTMLBlockFrequencyInN2classUponRetarderBrakingStart.FilenameIconClose = OpenIcon2;
                        HTMLBlockFrequencyInN2classUponRetarderBrakingStart.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryFrequencyInN2classUponRetarderBrakingStartList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.DataIsValid == true)
                            {
                                dictionaryFrequencyInN2classUponRetarderBrakingStartList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart);
                                types = reportdata.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.zTypes;
                                HTMLBlockFrequencyInN2classUponRetarderBrakingStart.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.ID.ToString("X4"),
                                    "L", "?"); //"Häufigkeit in N2-Klasse beim Start einer Retarderverzögerung";
                                RuntimeDataID = reportdata.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.ID.ToString("X4");
                            }
                        }
                        if (dictionaryFrequencyInN2classUponRetarderBrakingStartList.Count > 0)
                        {
                            // The key string is rebuilt from RuntimeDataID rather than read back
                            // from the header, because TextHeaderLinkZeile holds the looked-up
                            // text, not the key.
                            HTMLBlockFrequencyInN2classUponRetarderBrakingStart.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryFrequencyInN2classUponRetarderBrakingStartList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockFrequencyInN2classUponRetarderBrakingStart).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // Exception messages from every block share this format, so the debug
                        // output does not name the field; the stack trace is what tells them
                        // apart.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 7.
                if (theData.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted == true)
                {
                    // Transmission-oil temperature field, the first of three temperature fields,
                    // blocks 7 to 9, written in a row.
                    try
                    {
                        // TemperatureClassTransmissionOil
                        // ===============================
                        HTMLDivBlock HTMLBlockTemperatureClassTransmissionOil = new HTMLDivBlock();
                        HTMLBlockTemperatureClassTransmissionOil.BasicID = "RuntimeData_Block_7";
                        HTMLBlockTemperatureClassTransmissionOil.Name = "Name_RuntimeData_Block_7";
                        HTMLBlockTemperatureClassTransmissionOil.IsOpen = false;
                        HTMLBlockTemperatureClassTransmissionOil.FilenameIconClose = OpenIcon2;
                        HTMLBlockTemperatureClassTransmissionOil.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTemperatureClassTransmissionOilList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TemperatureClassTransmissionOil.DataIsValid == true)
                            {
                                dictionaryTemperatureClassTransmissionOilList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TemperatureClassTransmissionOil);
                                types = reportdata.ServiceRuntimeData.TemperatureClassTransmissionOil.zTypes;
                                HTMLBlockTemperatureClassTransmissionOil.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TemperatureClassTransmissionOil.ID.ToString("X4"),
                                    "L", "?"); //"Temperaturklassen Getriebeöl";
                                // If vehicles report different IDs for this field, the last valid
                                // one wins both the key and the header; earlier IDs leave no trace
                                // in the block.
                                RuntimeDataID = reportdata.ServiceRuntimeData.TemperatureClassTransmissionOil.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTemperatureClassTransmissionOilList.Count > 0)
                        {
                            HTMLBlockTemperatureClassTransmissionOil.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTemperatureClassTransmissionOilList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // The "<br>" goes before the block, not after, so the section never
                            // ends in a trailing separator.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTemperatureClassTransmissionOil).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 8.
                if (theData.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted == true)
                {
                    // Retarder-oil temperature field; it runs even when the transmission-oil block
                    // above threw.
                    try
                    {
                        // TemperatureClassRetarderOil
                        // ===========================
                        HTMLDivBlock HTMLBlockTemperatureClassRetarderOil = new HTMLDivBlock();
                        HTMLBlockTemperatureClassRetarderOil.BasicID = "RuntimeData_Block_8";
                        HTMLBlockTemperatureClassRetarderOil.Name = "Name_RuntimeData_Block_8";
                        HTMLBlockTemperatureClassRetarderOil.IsOpen = false;
                        HTMLBlockTemperatureClassRetarderOil.FilenameIconClose = OpenIcon2;
                        HTMLBlockTemperatureClassRetarderOil.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTemperatureClassRetarderOilList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TemperatureClassRetarderOil.DataIsValid == true)
                            {
                                // The value stored per vehicle is the field object itself, which
                                // is passed on to GetRuntimeFieldFleetHTMLString together with the
                                // other vehicles' objects.
                                dictionaryTemperatureClassRetarderOilList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TemperatureClassRetarderOil);
                                types = reportdata.ServiceRuntimeData.TemperatureClassRetarderOil.zTypes;
                                HTMLBlockTemperatureClassRetarderOil.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TemperatureClassRetarderOil.ID.ToString("X4"),
                                    "L", "?"); //"Temperaturklassen Retarderöl";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TemperatureClassRetarderOil.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTemperatureClassRetarderOilList.Count > 0)
                        {
                            HTMLBlockTemperatureClassRetarderOil.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTemperatureClassRetarderOilList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // The heading and all earlier blocks are already in thisHTML, so this
                            // append extends the section; nothing is reordered afterwards.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTemperatureClassRetarderOil).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 9. Like the other blocks, it is appended when any vehicle has valid data.
                if (theData.ServiceRuntimeData.TemperatureClassECU.AccessPermitted == true)
                {
                    // Control-unit temperature field, the last of the three temperature blocks.
                    try
                    {
                        // TemperatureClassECU
                        // ===================
                        HTMLDivBlock HTMLBlockTemperatureClassECU = new HTMLDivBlock();
                        HTMLBlockTemperatureClassECU.BasicID = "RuntimeData_Block_9";
                        HTMLBlockTemperatureClassECU.Name = "Name_RuntimeData_Block_9";
                        HTMLBlockTemperatureClassECU.IsOpen = false;
                        HTMLBlockTemperatureClassECU.FilenameIconClose = OpenIcon2;
                        HTMLBlockTemperatureClassECU.FilenameIconOpen = CloseIcon2;

                        // Dictionary does not promise to keep insertion order, so vehicles reach
                        // the table builder in an order that need not match ServiceFleetDataList.
                        Dictionary<string, RuntimeDataField> dictionaryTemperatureClassECUList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TemperatureClassECU.DataIsValid == true)
                            {
                                dictionaryTemperatureClassECUList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TemperatureClassECU);
                                types = reportdata.ServiceRuntimeData.TemperatureClassECU.zTypes;
                                HTMLBlockTemperatureClassECU.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TemperatureClassECU.ID.ToString("X4"),
                                    "L", "?"); //"Temperaturklassen Steuergerät";
                                // Four hex digits cover any ID up to 0xFFFF, and smaller IDs are
                                // zero-padded; for example, 0x9 becomes "0009".
                                RuntimeDataID = reportdata.ServiceRuntimeData.TemperatureClassECU.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTemperatureClassECUList.Count > 0)
                        {
                            HTMLBlockTemperatureClassECU.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTemperatureClassECUList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTemperatureClassECU).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged, and the gear-range field below is still tried.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 10.
                if (theData.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.AccessPermitted == true)
                {
                    // Gear-range selector time slices, block 10, with the same access, collection
                    // and append steps as the blocks before.
                    try
                    {
                        // TimeSlicesGearRangeSelectorPosition
                        // ===================================
                        HTMLDivBlock HTMLBlockTimeSlicesGearRangeSelectorPosition = new HTMLDivBlock();
                        HTMLBlockTimeSlicesGearRangeSelectorPosition.BasicID = "RuntimeData_Block_10";
                        HTMLBlockTimeSlicesGearRangeSelectorPosition.Name = "Name_RuntimeData_Block_10";
                        HTMLBlockTimeSlicesGearRangeSelectorPosition.IsOpen = false;
                        HTMLBlockTimeSlicesGearRangeSelectorPosition.FilenameIconClose = OpenIcon2;
                        HTMLBlockTimeSlicesGearRangeSelectorPosition.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesGearRangeSelectorPositionList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.DataIsValid == true)
                            {
                                dictionaryTimeSlicesGearRangeSelectorPositionList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition);
                                types = reportdata.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.zTypes;
                                HTMLBlockTimeSlicesGearRangeSelectorPosition.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.ID.ToString("X4"),
                                    "L", "?"); //"Zeitscheiben Fahrstufenwahl";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.ID.ToString("X4");
                            }
                        }
                        // An empty dictionary here means no vehicle had valid data for this field;
                        // the block object is then dropped without being written.
                        if (dictionaryTimeSlicesGearRangeSelectorPositionList.Count > 0)
                        {
                            HTMLBlockTimeSlicesGearRangeSelectorPosition.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesGearRangeSelectorPositionList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTimeSlicesGearRangeSelectorPosition).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 11.
                if (theData.ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted == true)
                {
                    // Drive-pedal time slices, block 11, the last block whose number matches its
                    // place in the runtime sequence.
                    try
                    {
                        // TimeSlicesDrivePedalPosition
                        // ============================
                        HTMLDivBlock HTMLBlockTimeSlicesDrivePedalPosition = new HTMLDivBlock();
                        HTMLBlockTimeSlicesDrivePedalPosition.BasicID = "RuntimeData_Block_11";
                        HTMLBlockTimeSlicesDrivePedalPosition.Name = "Name_RuntimeData_Block_11";
                        HTMLBlockTimeSlicesDrivePedalPosition.IsOpen = false;
                        HTMLBlockTimeSlicesDrivePedalPosition.FilenameIconClose = OpenIcon2;
                        HTMLBlockTimeSlicesDrivePedalPosition.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesDrivePedalPositionList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TimeSlicesDrivePedalPosition.DataIsValid == true)
                            {
                                dictionaryTimeSlicesDrivePedalPositionList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesDrivePedalPosition);
                                types = reportdata.ServiceRuntimeData.TimeSlicesDrivePedalPosition.zTypes;
                                HTMLBlockTimeSlicesDrivePedalPosition.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesDrivePedalPosition.ID.ToString("X4"),
                                    "L", "?"); //"Zeitscheiben Fahrpedal";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesDrivePedalPosition.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTimeSlicesDrivePedalPositionList.Count > 0)
                        {
                            // Each call gets the same MakeItInteractive value and a fresh
                            // dictionary, so no state passes from one block to the next through
                            // these arguments.
                            HTMLBlockTimeSlicesDrivePedalPosition.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesDrivePedalPositionList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTimeSlicesDrivePedalPosition).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Written after block 11 but numbered 15; numbering and output order differ from
                // here on.
                if (theData.ServiceRuntimeData.TimeSlicesBrakePedalPositions.AccessPermitted == true)
                {
                    // Brake-pedal time slices. From here to the end the IDs are written in the
                    // order 15, 16, 12, 17, 13, 14, so searching the page by number will not
                    // follow the written order.
                    try
                    {
                        // TimeSlicesBrakePedalPositions
                        // =============================
                        HTMLDivBlock HTMLBlockTimeSlicesBrakePedalPositions = new HTMLDivBlock();
                        HTMLBlockTimeSlicesBrakePedalPositions.BasicID = "RuntimeData_Block_15";
                        HTMLBlockTimeSlicesBrakePedalPositions.Name = "Name_RuntimeData_Block_15";
                        HTMLBlockTimeSlicesBrakePedalPositions.IsOpen = false;
                        HTMLBlockTimeSlicesBrakePedalPositions.FilenameIconClose = OpenIcon2;
                        HTMLBlockTimeSlicesBrakePedalPositions.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesBrakePedalPositionsList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TimeSlicesBrakePedalPositions.DataIsValid == true)
                            {
                                dictionaryTimeSlicesBrakePedalPositionsList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesBrakePedalPositions);
                                types = reportdata.ServiceRuntimeData.TimeSlicesBrakePedalPositions.zTypes;
                                HTMLBlockTimeSlicesBrakePedalPositions.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesBrakePedalPositions.ID.ToString("X4"),
                                    "L", "?"); //"Zeitscheiben Bremspedal";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesBrakePedalPositions.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTimeSlicesBrakePedalPositionsList.Count > 0)
                        {
                            // Example: in a fleet of five vehicles where three have valid
                            // brake-pedal data, the dictionary passed here has three entries.
                            HTMLBlockTimeSlicesBrakePedalPositions.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesBrakePedalPositionsList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTimeSlicesBrakePedalPositions).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 16.
                if (theData.ServiceRuntimeData.TimeSlicesHandLeaverPosition.AccessPermitted == true)
                {
                    // Hand-lever time slices, block 16, written straight after block 15.
                    try
                    {
                        // TimeSlicesHandLeaverPosition
                        // ============================
                        HTMLDivBlock HTMLBlockTimeSlicesHandLeaverPosition = new HTMLDivBlock();
                        HTMLBlockTimeSlicesHandLeaverPosition.BasicID = "RuntimeData_Block_16";
                        HTMLBlockTimeSlicesHandLeaverPosition.Name = "Name_RuntimeData_Block_16";
                        HTMLBlockTimeSlicesHandLeaverPosition.IsOpen = false;
                        HTMLBlockTimeSlicesHandLeaverPosition.FilenameIconClose = OpenIcon2;
                        HTMLBlockTimeSlicesHandLeaverPosition.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesHandLeaverPositionList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TimeSlicesHandLeaverPosition.DataIsValid == true)
                            {
                                // A vehicle listed twice under one Workname makes this Add throw.
                                // The hand-lever block is then missing entirely rather than
                                // showing one of the two entries.
                                dictionaryTimeSlicesHandLeaverPositionList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesHandLeaverPosition);
                                types = reportdata.ServiceRuntimeData.TimeSlicesHandLeaverPosition.zTypes;
                                HTMLBlockTimeSlicesHandLeaverPosition.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesHandLeaverPosition.ID.ToString("X4"),
                                    "L", "?"); //"Zeitscheiben Fahrerbremshebel";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesHandLeaverPosition.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTimeSlicesHandLeaverPositionList.Count > 0)
                        {
                            HTMLBlockTimeSlicesHandLeaverPosition.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesHandLeaverPositionList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTimeSlicesHandLeaverPosition).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 12, written after blocks 15 and 16.
                if (theData.ServiceRuntimeData.TimeSlicesSPConfig.AccessPermitted == true)
                {
                    // Time slices for the SPConfig field, block 12; its number is lower than those
                    // of the two blocks written before it.
                    try
                    {
                        // TimeSlicesSPConfig
                        // ==================
                        HTMLDivBlock HTMLBlockTimeSlicesSPConfig = new HTMLDivBlock();
                        HTMLBlockTimeSlicesSPConfig.BasicID = "RuntimeData_Block_12";
                        HTMLBlockTimeSlicesSPConfig.Name = "Name_RuntimeData_Block_12";
                        HTMLBlockTimeSlicesSPConfig.IsOpen = false;
                        HTMLBlockTimeSlicesSPConfig.FilenameIconClose = OpenIcon2;
                        HTMLBlockTimeSlicesSPConfig.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryTimeSlicesSPConfigList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.TimeSlicesSPConfig.DataIsValid == true)
                            {
                                dictionaryTimeSlicesSPConfigList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.TimeSlicesSPConfig);
                                types = reportdata.ServiceRuntimeData.TimeSlicesSPConfig.zTypes;
                                HTMLBlockTimeSlicesSPConfig.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.TimeSlicesSPConfig.ID.ToString("X4"),
                                    "L", "?"); //"Zeitscheiben STR-Parameter";
                                RuntimeDataID = reportdata.ServiceRuntimeData.TimeSlicesSPConfig.ID.ToString("X4");
                            }
                        }
                        if (dictionaryTimeSlicesSPConfigList.Count > 0)
                        {
                            // The header lookup and this call both use the form "Id" plus four hex
                            // digits, so a change of format has to be made in both places in every
                            // block.
                            HTMLBlockTimeSlicesSPConfig.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryTimeSlicesSPConfigList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockTimeSlicesSPConfig).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 17.
                if (theData.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted == true)
                {
                    // N2-class frequency in topography, block 17, the highest runtime number, yet
                    // not the last block written.
                    try
                    {
                        // FrequencyInN2classInTopographie
                        // ===============================
                        HTMLDivBlock HTMLBlockFrequencyInN2classInTopographie = new HTMLDivBlock();
                        HTMLBlockFrequencyInN2classInTopographie.BasicID = "RuntimeData_Block_17";
                        HTMLBlockFrequencyInN2classInTopographie.Name = "Name_RuntimeData_Block_17";
                        HTMLBlockFrequencyInN2classInTopographie.IsOpen = false;
                        HTMLBlockFrequencyInN2classInTopographie.FilenameIconClose = OpenIcon2;
                        HTMLBlockFrequencyInN2classInTopographie.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryFrequencyInN2classInTopographieList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.FrequencyInN2classInTopographie.DataIsValid == true)
                            {
                                dictionaryFrequencyInN2classInTopographieList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.FrequencyInN2classInTopographie);
                                types = reportdata.ServiceRuntimeData.FrequencyInN2classInTopographie.zTypes;
                                HTMLBlockFrequencyInN2classInTopographie.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.FrequencyInN2classInTopographie.ID.ToString("X4"),
                                    "L", "?"); //"Häufigkeit der N2-Klassen in Topografie";
                                RuntimeDataID = reportdata.ServiceRuntimeData.FrequencyInN2classInTopographie.ID.ToString("X4");
                            }
                        }
                        if (dictionaryFrequencyInN2classInTopographieList.Count > 0)
                        {
                            // The topography table is built from the last valid vehicle's ID key
                            // and type, but from every valid vehicle's data.
                            HTMLBlockFrequencyInN2classInTopographie.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryFrequencyInN2classInTopographieList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockFrequencyInN2classInTopographie).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 13.
                if (theData.ServiceRuntimeData.ReasonsNoRetarder.AccessPermitted == true)
                {
                    // Retarder-reason field, block 13, written after block 17.
                    try
                    {
                        // ReasonsNoRetarder
                        // =================
                        HTMLDivBlock HTMLBlockReasonsNoRetarder = new HTMLDivBlock();
                        HTMLBlockReasonsNoRetarder.BasicID = "RuntimeData_Block_13";
                        HTMLBlockReasonsNoRetarder.Name = "Name_RuntimeData_Block_13";
                        HTMLBlockReasonsNoRetarder.IsOpen = false;
                        HTMLBlockReasonsNoRetarder.FilenameIconClose = OpenIcon2;
                        HTMLBlockReasonsNoRetarder.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryReasonsNoRetarderList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.ReasonsNoRetarder.DataIsValid == true)
                            {
                                dictionaryReasonsNoRetarderList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.ReasonsNoRetarder);
                                types = reportdata.ServiceRuntimeData.ReasonsNoRetarder.zTypes;
                                HTMLBlockReasonsNoRetarder.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.ReasonsNoRetarder.ID.ToString("X4"),
                                    "L", "?"); //"Zeitscheiben Keine-Retarder";
                                RuntimeDataID = reportdata.ServiceRuntimeData.ReasonsNoRetarder.ID.ToString("X4");
                            }
                        }
                        if (dictionaryReasonsNoRetarderList.Count > 0)
                        {
                            HTMLBlockReasonsNoRetarder.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryReasonsNoRetarderList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // Appended before the last field, so in the page block 13 sits between
                            // blocks 17 and 14.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockReasonsNoRetarder).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }
                // Block 14, the last block written.
                if (theData.ServiceRuntimeData.ReasonsNoANS.AccessPermitted == true)
                {
                    // ReasonsNoANS field, block 14. It is written last, so after it only the
                    // Printed check remains.
                    try
                    {
                        // ReasonsNoANS
                        // ============
                        HTMLDivBlock HTMLBlockReasonsNoANS = new HTMLDivBlock();
                        HTMLBlockReasonsNoANS.BasicID = "RuntimeData_Block_14";
                        HTMLBlockReasonsNoANS.Name = "Name_RuntimeData_Block_14";
                        HTMLBlockReasonsNoANS.IsOpen = false;
                        HTMLBlockReasonsNoANS.FilenameIconClose = OpenIcon2;
                        HTMLBlockReasonsNoANS.FilenameIconOpen = CloseIcon2;

                        Dictionary<string, RuntimeDataField> dictionaryReasonsNoANSList = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType types = RuntimeDataType.Klassenzähler;
                        string RuntimeDataID = "";
                        foreach (DIWAServiceReportData reportdata in ServiceFleetDataList)
                        {
                            if (reportdata.ServiceRuntimeData.ReasonsNoANS.DataIsValid == true)
                            {
                                dictionaryReasonsNoANSList.Add(reportdata.Workname, reportdata.ServiceRuntimeData.ReasonsNoANS);
                                types = reportdata.ServiceRuntimeData.ReasonsNoANS.zTypes;
                                HTMLBlockReasonsNoANS.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata",
                                    "Id" + reportdata.ServiceRuntimeData.ReasonsNoANS.ID.ToString("X4"),
                                    "L", "?");
                                RuntimeDataID = reportdata.ServiceRuntimeData.ReasonsNoANS.ID.ToString("X4");
                            }
                        }
                        if (dictionaryReasonsNoANSList.Count > 0)
                        {
                            HTMLBlockReasonsNoANS.HTMLContent = GetRuntimeFieldFleetHTMLString(dictionaryReasonsNoANSList, "Id" + RuntimeDataID, types, MakeItInteractive);
                            // This is the last append; when Printed is true, thisHTML as it stands
                            // after this line is the section returned.
                            thisHTML += "<br>" + HTMLWriter.DivBlockTableStyle(HTMLBlockReasonsNoANS).ToString();
                        }

                        Printed = true;
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves Printed as the earlier blocks set it. So when any
                        // earlier block counted, the section built so far is returned rather than
                        // the "not available" message.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                // True only when no field was access-permitted or every attempted block threw.
                // Fields where all vehicles were invalid still count as printed, so an empty
                // section with only the heading can be returned.
                if (!Printed)
                {
                    // "Nicht vorhanden"
                    return HTMLWriter.CreateMessage(rm.GetString("SR_NA"),
                        ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Neutral).ToString();
                }

                // The heading followed by every appended block, in the order written above.
                return thisHTML;
            }
            catch (Exception ex)
            {
                // Catches failures outside the field blocks, such as an empty fleet list at the
                // first-vehicle lookup. Any partial HTML is discarded.
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                // Logged like the failures of single blocks, but here the caller gets only the
                // message and none of the blocks built so far.
                objLogger.Log(ex);
                // "Nicht vorhanden";
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"),
                                    ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Neutral).ToString();

            }
        }
    }
}
