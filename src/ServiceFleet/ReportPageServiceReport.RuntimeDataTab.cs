/*
 * Builds the HTML for the runtime-data tab of a service report from one DIWAServiceReportData
 * object. GetHTMLCodeRuntimeDataTab starts with an explanatory text taken from the resource
 * manager rm. It then checks a fixed list of runtime classes on dataObject.ServiceRuntimeData.
 * Each class whose AccessPermitted flag is set becomes one collapsible div block: its header text
 * comes from the language XML lookup through xmlTextaccessBDaxels, and its body comes from
 * GetRuntimeFieldHTMLString. Blocks are appended in the order of the if statements, and each one
 * has its own catch, so one failing class leaves the others in place. If no block is added, or if
 * anything outside those catches throws, the SR_NA message is returned instead.
 */
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;

using VALLAREX.DiagnosticLayer.DIWAServiceReport;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>
        /// Returns either the SR_Runtime explanation followed by one "&lt;br&gt;"-prefixed div
        /// block per permitted runtime class, in source order, or the SR_NA message alone. The two
        /// are never mixed in one result.
        /// </summary>
        private string GetHTMLCodeRuntimeDataTab(DIWAServiceReportData dataObject
            , System.ComponentModel.BackgroundWorker worker)
        {
            // The outer try covers the steps the per-section catches do not reach: the resource
            // lookup, the image path building and the AccessPermitted checks themselves, which sit
            // outside the inner try blocks. For example, a null ServiceRuntimeData throws in the
            // first condition and lands here, which discards every block built so far.
            try
            {
                //Erklärung
                string htmlString = GetCommentHTMLString(rm.GetString("SR_Runtime"));

                // The image folder is "Images" under FileNameMapping.Instance.PathReports. The two
                // icon paths below are built from it once and shared by all 22 sections, so a
                // change here moves the header icons of every block at once.
                string pathImage = System.IO.Path.Combine(
                    FileNameMapping.Instance.PathReports
                    , "Images");
                // Only the path string is built here; nothing in this method checks that the icon
                // file exists, so a missing image is not caught here.
                string fnImageClose = System.IO.Path.Combine(
                    pathImage
                    , ResourceReportFilenames.FilenameCloseHeaderIcon);
                string fnImageOpen = System.IO.Path.Combine(
                    pathImage
                    , ResourceReportFilenames.FilenameOpenHeaderIcon);

                //erstelle Tabellen auf Basis der Klassen im Service Report

                bool hasContent = false;
                // Only declared once and reused. Every section assigns a fresh HTMLDivBlock before
                // setting any property, so no header, content or id carries over from one section
                // to the next.
                HTMLDivBlock divBlock;

                //1. Drive Parameter und Haltezeit-Parameter
                if (dataObject.ServiceRuntimeData.DriveAndStandstillClasses.AccessPermitted)
                {
                    // Every section has the same shape: build the block, render it, append it to
                    // htmlString, then set hasContent. The append is a single assignment whose
                    // right side is evaluated first. If GetRuntimeFieldHTMLString, the header
                    // lookup or DivBlockTableStyle throws, htmlString and hasContent stay as they
                    // were before this section.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        // BasicID and Name use the suffix 0 for this first section. Each of the 22
                        // sections uses a different suffix, but the suffixes do not follow display
                        // order: the next four sections use 31 to 34. A new section needs an
                        // unused suffix and can go anywhere in the list.
                        divBlock.BasicID = "RuntimeData_Block_0";
                        divBlock.Name = "Name_RuntimeData_Block_0";
                        // Every section sets IsOpen to false in the same way, so all blocks on
                        // this tab are rendered with the same initial state.
                        divBlock.IsOpen = false;
                        // The header key is "Id" followed by the class ID in uppercase
                        // hexadecimal, padded to at least four digits. An ID of 418 (0x1A2) gives
                        // the key "Id01A2". X4 only sets a minimum width, so an ID above 0xFFFF
                        // gives a longer key.
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.DriveAndStandstillClasses.ID.ToString("X4")
                            , "L", "?");
                        // Both icon properties get the paths built once above. Every section uses
                        // the same assignment pair, so all headers on the tab share one pair of
                        // icons.
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        // The table body is rendered from the same class object whose
                        // AccessPermitted flag was checked, together with dataObject.Workname. The
                        // trailing "<br>" adds space after the table inside the block.
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.DriveAndStandstillClasses
                            , dataObject.Workname) + @"<br>";

                        // The leading "<br>" separates this block from the explanation text or
                        // from the block before it. Source order alone decides where the block
                        // appears on the tab.
                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        // Set only after the append has succeeded, so hasContent counts blocks
                        // that are actually in htmlString, not classes that were only permitted.
                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        // Debug.WriteLine is compiled only when DEBUG is defined. In release
                        // builds, the objLogger call below is the only record of a failed section.
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        // After logging, execution continues with the next section. The failed
                        // class is simply missing from the tab, with no placeholder.
                        objLogger.Log(ex);
                    }
                }

                //2. Zeitschlitze Messung 1: 1. Gang
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.AccessPermitted)
                {
                    // The four gear time-slice sections that start here use suffixes 31 to 34 in
                    // gear order: 1st gear maps to 31, 2nd to 32, 3rd to 33 and 4th to 34.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_31";
                        divBlock.Name = "Name_RuntimeData_Block_31";
                        divBlock.IsOpen = false;
                        // This lookup and the content call below both read
                        // TimeSlicesM1n1Classes_1gear. The header and the table must name the same
                        // property, or a header would sit above another class's table.
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //3. Zeitschlitze Messung 1: 2. Gang
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.AccessPermitted)
                {
                    // For the second gear, this section is skipped when its own flag is false,
                    // whatever the flag of the first gear section was. Each class is gated only by
                    // its own AccessPermitted.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_32";
                        divBlock.Name = "Name_RuntimeData_Block_32";
                        divBlock.IsOpen = false;
                        // Each section looks up its header with its own class ID. Two classes with
                        // the same ID would get the same header text, while their tables stay
                        // different.
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //4. Zeitschlitze Messung 1: 3. Gang
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.AccessPermitted)
                {
                    // The third gear section, suffix 33. Like the others, it reads both the flag
                    // and the data from one property of ServiceRuntimeData.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_33";
                        divBlock.Name = "Name_RuntimeData_Block_33";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //5. Zeitschlitze Messung 1: 4. Gang
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.AccessPermitted)
                {
                    // The fourth and last gear section, suffix 34. The next section returns to
                    // suffix 1.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_34";
                        divBlock.Name = "Name_RuntimeData_Block_34";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //6. Drehmomente und Drehzahlen
                if (dataObject.ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                {
                    // The torque and speed section uses suffix 1. When its flag is false, nothing
                    // is emitted for it, not even the "<br>" separator.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_1";
                        divBlock.Name = "Name_RuntimeData_Block_1";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TorquesAndSpeeds.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TorquesAndSpeeds
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //7. Haltezeit im Fahrabschnitt
                if (dataObject.ServiceRuntimeData.FrequencyStoptimesInDriveSections.AccessPermitted)
                {
                    // Stop times in drive sections use suffix 2. From here to the section with
                    // suffix 11, suffixes rise by one per section in source order.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_2";
                        // Name is always "Name_" followed by the same text as BasicID. Any new
                        // section should keep this pairing so the two identifiers match.
                        divBlock.Name = "Name_RuntimeData_Block_2";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.FrequencyStoptimesInDriveSections.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.FrequencyStoptimesInDriveSections
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //8. Haltezeit im Auslaufbereich
                if (dataObject.ServiceRuntimeData.FrequencyStoptimesInRunOut.AccessPermitted)
                {
                    // Stop times in the run-out area use suffix 3.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_3";
                        divBlock.Name = "Name_RuntimeData_Block_3";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.FrequencyStoptimesInRunOut.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        // Every section passes the same dataObject.Workname to
                        // GetRuntimeFieldHTMLString. Only the class object changes from one
                        // section to the next.
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.FrequencyStoptimesInRunOut
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //9. Geschwindigkeitsprofil
                if (dataObject.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                {
                    // The speed profile section uses suffix 4.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_4";
                        divBlock.Name = "Name_RuntimeData_Block_4";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.SpeedProfil.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.SpeedProfil
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //10. Drehzahl zu Begin des Bremsens
                if (dataObject.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                {
                    // The section for rotation class at braking start uses suffix 5.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_5";
                        divBlock.Name = "Name_RuntimeData_Block_5";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.RotationClassAtBrakingStart.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.RotationClassAtBrakingStart
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //11. Anzahl Brems. mit F(N2) > F(N2_soll)
                if (dataObject.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.AccessPermitted)
                {
                    // The section for frequency in N2 class at retarder braking start uses suffix
                    // 6.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_6";
                        divBlock.Name = "Name_RuntimeData_Block_6";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //12. Temperaturklassenhäufigkeiten Getriebeöl
                if (dataObject.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                {
                    // The three temperature-class sections (transmission oil, retarder oil, ECU)
                    // use suffixes 7, 8 and 9, in that order.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_7";
                        divBlock.Name = "Name_RuntimeData_Block_7";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TemperatureClassTransmissionOil.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TemperatureClassTransmissionOil
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //13.Temperaturklassenhäufigkeiten Retarderöl
                if (dataObject.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                {
                    // The retarder oil temperature section uses suffix 8. It is handled on its own
                    // even though it has the same structure as the transmission oil section.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_8";
                        divBlock.Name = "Name_RuntimeData_Block_8";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TemperatureClassRetarderOil.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TemperatureClassRetarderOil
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //14. Temperaturklassenhäufigkeiten ECU
                if (dataObject.ServiceRuntimeData.TemperatureClassECU.AccessPermitted)
                {
                    // The ECU temperature section uses suffix 9.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_9";
                        divBlock.Name = "Name_RuntimeData_Block_9";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TemperatureClassECU.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TemperatureClassECU
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //15. Gaswahlhebelstellung/Halten
                if (dataObject.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.AccessPermitted)
                {
                    // The gear range selector time-slice section uses suffix 10.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_10";
                        divBlock.Name = "Name_RuntimeData_Block_10";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //16. Fahrpedalstellung/Halten
                if (dataObject.ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted)
                {
                    // The drive pedal time-slice section uses suffix 11. After it, source order no
                    // longer matches suffix order.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_11";
                        divBlock.Name = "Name_RuntimeData_Block_11";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesDrivePedalPosition.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesDrivePedalPosition
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //17. Bremspedalstellung/Halten
                if (dataObject.ServiceRuntimeData.TimeSlicesBrakePedalPositions.AccessPermitted)
                {
                    // The brake pedal section uses suffix 15, and the handbrake section after it
                    // uses 16. Both appear before the section with suffix 12.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_15";
                        divBlock.Name = "Name_RuntimeData_Block_15";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesBrakePedalPositions.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesBrakePedalPositions
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //18. Handbremshebelstellung/Halten
                if (dataObject.ServiceRuntimeData.TimeSlicesHandLeaverPosition.AccessPermitted)
                {
                    // The handbrake lever section uses suffix 16.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_16";
                        divBlock.Name = "Name_RuntimeData_Block_16";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesHandLeaverPosition.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesHandLeaverPosition
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //19. Geschwindigkeitsprofile für Spezialprogramme
                if (dataObject.ServiceRuntimeData.TimeSlicesSPConfig.AccessPermitted)
                {
                    // The TimeSlicesSPConfig section uses suffix 12. It is shown after the
                    // sections with suffixes 15 and 16, because display order follows the if
                    // statements, not the suffixes.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_12";
                        divBlock.Name = "Name_RuntimeData_Block_12";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.TimeSlicesSPConfig.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.TimeSlicesSPConfig
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //20. Häufigkeiten Topographie
                if (dataObject.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                {
                    // The topography frequency section uses suffix 17, the highest suffix below
                    // the gear range 31 to 34.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_17";
                        divBlock.Name = "Name_RuntimeData_Block_17";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.FrequencyInN2classInTopographie.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.FrequencyInN2classInTopographie
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //21. Keine Retarder Anforderung
                if (dataObject.ServiceRuntimeData.ReasonsNoRetarder.AccessPermitted)
                {
                    // The last two sections list reasons for no request: ReasonsNoRetarder uses
                    // suffix 13 and ReasonsNoANS uses suffix 14.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_13";
                        divBlock.Name = "Name_RuntimeData_Block_13";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.ReasonsNoRetarder.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.ReasonsNoRetarder
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                //22. Keine Anhalt-Service Anforderung
                if (dataObject.ServiceRuntimeData.ReasonsNoANS.AccessPermitted)
                {
                    // This is the last section, so its block is the last one in htmlString. A
                    // section added below it would appear after it on the tab.
                    try
                    {
                        divBlock = new HTMLDivBlock();
                        divBlock.BasicID = "RuntimeData_Block_14";
                        divBlock.Name = "Name_RuntimeData_Block_14";
                        divBlock.IsOpen = false;
                        divBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata"
                            , "Id" + dataObject.ServiceRuntimeData.ReasonsNoANS.ID.ToString("X4")
                            , "L", "?");
                        divBlock.FilenameIconClose = fnImageOpen;
                        divBlock.FilenameIconOpen = fnImageClose;
                        divBlock.HTMLContent = GetRuntimeFieldHTMLString(
                            dataObject.ServiceRuntimeData.ReasonsNoANS
                            , dataObject.Workname) + @"<br>";

                        htmlString += @"<br>" + HTMLWriter.DivBlockTableStyle(divBlock);

                        hasContent = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                        objLogger.Log(ex);
                    }
                }

                // This branch runs when every flag was false or every permitted section threw. The
                // explanation already in htmlString is then dropped, so the tab never shows the
                // explanation without at least one block.
                if (!hasContent)
                {
                    // The not-available message is built from the SR_NA resource string, the
                    // attention image and black text. The outer catch builds the same message, so
                    // an empty tab and a failed build look the same to the user.
                    return HTMLWriter.CreateMessage(
                        rm.GetString("SR_NA")
                        , ResourceReportFilenames.FilenameImageAttention
                        , HtmlStyle.ColorBlack
                        ).ToString();
                }

                // The explanation plus every section that rendered without error. Sections that
                // threw are missing without any marker.
                return htmlString;
            }
            catch (Exception ex)
            {
                // Logs in the same way as the per-section handlers before the partial result is
                // thrown away.
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);

                // Any blocks already added to htmlString are discarded here. A failure in one
                // section's AccessPermitted check therefore hides every other section, unlike a
                // failure inside a section's own try.
                return HTMLWriter.CreateMessage(
                    rm.GetString("SR_NA")
                    , ResourceReportFilenames.FilenameImageAttention
                    , HtmlStyle.ColorBlack
                    ).ToString();
            }
        }

    }
}
