/*
 * Renders the runtime data tab of the service report for one ECU file as an HTML string.
 * GetHTMLCodeRuntimeDataTab checks a fixed sequence of runtime data fields on the data object. For
 * each field whose access is permitted, it wraps the output of GetRuntimeFieldHTMLString in a
 * collapsible div block. GetRuntimeFieldHTMLString builds that output from text lookups in
 * xmlTextaccessBDaxels, class tables and a chart made by a ReportPageRuntime object, and the fleet
 * comparison from GetRuntimeFieldFleetHTMLString. GetHTMLCodeDeltaTendenz stands apart and turns a
 * pair of values into a trend icon with a short label. The methods share the class's logger,
 * resource manager, text access object and HTML path fields rather than passing them along.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.ReportingFramework.Pages.DIWA5;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>
        /// Vergleicht die Feldwerte fuer die Darstellung der Klassensummen auf der HTML-Seite der Message21 Werte
        /// </summary>
        private string GetHTMLCodeDeltaTendenz(double ValueA, double ValueDelta)
        {
            // The three icon strings are built on every call; only one of them is returned.
            string TrendS = "<img src='File:///" + Path.Combine(strPathHTMLImages, "TrendStabil.gif") + "' alt='stable'> stable";
            // Returned when the first value rounds higher than the second. The src is a file URL
            // built from strPathHTMLImages, so the icon appears only where that local path holds
            // the image when the HTML is opened.
            string TrendA = "<img src='File:///" + Path.Combine(strPathHTMLImages, "TrendAb.gif") + "' alt='down'> down";
            // Returned when the second value rounds higher than the first. For example, ValueA 3.0
            // and ValueDelta 3.1 give this up icon, while 3.02 and 3.04 both round to 3.0 and give
            // stable.
            string TrendN = "<img src='File:///" + Path.Combine(strPathHTMLImages, "TrendAuf.gif") + "' alt='up'> up";
            // Both values are rounded to one decimal before comparing, so differences below the
            // display precision count as stable. For example, 12.31 and 12.34 both become 12.3 and
            // give "stable", while 12.34 and 12.36 become 12.3 and 12.4 and give "up". Math.Round
            // rounds halves to the even neighbour by default, so 12.25 becomes 12.2 and 12.35
            // becomes 12.4.
            if (Math.Round(ValueA, 1) < Math.Round(ValueDelta, 1)) return TrendN;
            else if (Math.Round(ValueA, 1) > Math.Round(ValueDelta, 1)) return TrendA;
            else return TrendS;
        }
        /// <summary>
        /// generiert den Html-Code der für alle Laufzeitdaten auf der Haupt-Laufzeitinformationsseite
        /// angezeigt werden.
        /// </summary>
        /// <param name="dataObject">DataObject für das jeweilige ECU-File</param>
        /// <param name="worker">Hintergrundthread für das Erfassen von Laufzeitdaten</param>
        private string GetHTMLCodeRuntimeDataTab(DIWAServiceReportData dataObject, BackgroundWorker worker, Color color)
        {
            // Builds one collapsible block for each runtime data category the ECU permits access
            // to. It returns the "not available" message when none could be added, or when
            // something outside the per-category handling throws.
            try
            {
                // This flag is set only after a block's HTML has actually been appended. A
                // category that is permitted but fails while rendering therefore does not count as
                // added.
                bool bAdded = false;
                // The page starts with the comment header. The blocks follow, each preceded by a
                // line break.
                string strHtml = GetCommentHTMLString(rm.GetString("SR_Runtime"));
                // Runtime block icons come from the Images folder under the reports path of the
                // FileNameMapping singleton, not from strPathHTMLImages, which the trend icons
                // use. The path is computed once here and shared by every block below.
                string strImageDirectory = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
                // Path.Combine only joins strings, so whether the icon file exists is not tested
                // here. The resulting path is handed to the div block as it is.
                string imgPathIconCloseHeader = Path.Combine(strImageDirectory, ResourceReportFilenames.FilenameCloseHeaderIcon);
                // The open and close icon paths are the same for every block, so changing one of
                // these two lines changes the icons of the whole tab.
                string imgPathIconOpenHeader = Path.Combine(strImageDirectory, ResourceReportFilenames.FilenameOpenHeaderIcon);

                // A field without permitted access is skipped with no placeholder and leaves
                // bAdded unchanged. If no field is permitted, the method falls through to the
                // not-available message.
                if (dataObject.ServiceRuntimeData.DriveAndStandstillClasses.AccessPermitted)
                {
                    // Each category has its own try/catch. A failing category is logged and
                    // skipped, and the remaining categories are still rendered.
                    try
                    {
                        // Every category block repeats this same pattern. Only the BasicID, the
                        // Name and the runtime field differ, and each block keeps its own BasicID
                        // and Name pair so no two elements on the page share an identifier.
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        // Block 0 is the first block on the page.
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_0";
                        // Name differs from BasicID only by the "Name_" prefix. Both carry the
                        // same number, which ties the two identifiers of one block together.
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_0";
                        // All blocks start collapsed.
                        divBlockRuntimeInfo.IsOpen = false;
                        // Texts are looked up with the field ID as four uppercase hex digits, for
                        // example ID 26 gives "Id001A". "?" is returned when no entry exists, so a
                        // missing text shows up in the header as "?".
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.DriveAndStandstillClasses.ID.ToString("X4"), "L", "?");
                        // Every block assigns the two icon paths in this same pairing: the
                        // open-header path goes to FilenameIconClose and the close-header path to
                        // FilenameIconOpen. A new block should copy the pairing so it looks like
                        // the others.
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        // Each block's content holds the class tables, the chart and the fleet
                        // comparison for that single field.
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.DriveAndStandstillClasses, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        // HTMLContent is computed before this append. If GetRuntimeFieldHTMLString
                        // throws, control jumps to the catch and nothing of this block reaches
                        // strHtml.
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // The block numbers follow no numeric order. The page order is the order of these
                // checks, not the number in the BasicID.
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.AccessPermitted)
                {
                    try
                    {
                        // A new HTMLDivBlock is created for each field, so no property set for one
                        // block carries over to the next.
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        // Block 31 opens the gear blocks, which are numbered 31 to 34 by gear.
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_31";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_31";
                        divBlockRuntimeInfo.IsOpen = false;
                        // The header text is keyed only by the field's own ID. The four gear
                        // blocks therefore get distinct headers from their different IDs, not from
                        // any gear number in this code.
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        // Every block passes Workname as FilenameAppendix and dataObject.ecuColor
                        // as the color. The field object is the only argument that changes from
                        // block to block.
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // If a gear's field is not permitted, its number is simply absent from the page.
                // The other gear blocks keep their numbers, so the identifiers on the page can
                // have gaps such as 31, 33, 34.
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_32";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_32";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        // The trailing "<br>" adds space below the field's content inside the
                        // block. It is separate from the "<br>" placed before the block in
                        // strHtml.
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_33";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_33";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        // strHtml is rebuilt by concatenation on every append. With all twenty-two
                        // fields of this method permitted, that is twenty-two appends, each
                        // copying the whole page built so far.
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_34";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_34";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        // bAdded only ever changes from false to true. Once an earlier block has
                        // been appended, a failure in this or any later block never resets it.
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // Block numbers 1 to 11 continue here after the gear blocks 31 to 34.
                if (dataObject.ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_1";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_1";
                        divBlockRuntimeInfo.IsOpen = false;
                        // X4 pads the ID to at least four hex digits. An ID of 300 becomes "012C",
                        // so the lookup key is "Id012C".
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TorquesAndSpeeds.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        // GetRuntimeFieldHTMLString receives the field object itself and reads its
                        // collections, class counts, ID and values from it.
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TorquesAndSpeeds, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // FrequencyStoptimesInDriveSections and FrequencyStoptimesInRunOut below take
                // blocks 2 and 3, directly after TorquesAndSpeeds as block 1.
                if (dataObject.ServiceRuntimeData.FrequencyStoptimesInDriveSections.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_2";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_2";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.FrequencyStoptimesInDriveSections.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.FrequencyStoptimesInDriveSections, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        // DivBlockTableStyle returns an object whose text is taken with ToString
                        // before it is joined onto the page.
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.FrequencyStoptimesInRunOut.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_3";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_3";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.FrequencyStoptimesInRunOut.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.FrequencyStoptimesInRunOut, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // SpeedProfil is block 4. From block 1 through block 11, the numbers rise in the
                // same order as the page.
                if (dataObject.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_4";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_4";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.SpeedProfil.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.SpeedProfil, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // RotationClassAtBrakingStart and FrequencyInN2classUponRetarderBrakingStart take
                // blocks 5 and 6.
                if (dataObject.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_5";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_5";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.RotationClassAtBrakingStart.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.RotationClassAtBrakingStart, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_6";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_6";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // The three temperature fields TemperatureClassTransmissionOil,
                // TemperatureClassRetarderOil and TemperatureClassECU are blocks 7, 8 and 9, in
                // that order.
                if (dataObject.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_7";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_7";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TemperatureClassTransmissionOil.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TemperatureClassTransmissionOil, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_8";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_8";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TemperatureClassRetarderOil.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        // Each call creates its own ReportPageRuntime object, tables and chart for
                        // the field, so the work grows with the number of permitted fields.
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TemperatureClassRetarderOil, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.TemperatureClassECU.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_9";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_9";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TemperatureClassECU.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TemperatureClassECU, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // TimeSlicesGearRangeSelectorPosition is block 10 and TimeSlicesDrivePedalPosition
                // is block 11, the last of the run numbered in page order.
                if (dataObject.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_10";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_10";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_11";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_11";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesDrivePedalPosition.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesDrivePedalPosition, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // Blocks 15 and 16 come before 12 on the page. Moving a check changes the position
                // of its block but not its identifier.
                if (dataObject.ServiceRuntimeData.TimeSlicesBrakePedalPositions.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        // TimeSlicesBrakePedalPositions keeps block number 15 although it is the
                        // seventeenth check in this method. TimeSlicesHandLeaverPosition follows
                        // as block 16.
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_15";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_15";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesBrakePedalPositions.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesBrakePedalPositions, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.TimeSlicesHandLeaverPosition.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_16";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_16";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesHandLeaverPosition.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesHandLeaverPosition, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // TimeSlicesSPConfig is block 12 and comes after 15 and 16.
                // FrequencyInN2classInTopographie follows as block 17, then ReasonsNoRetarder and
                // ReasonsNoANS as blocks 13 and 14.
                if (dataObject.ServiceRuntimeData.TimeSlicesSPConfig.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_12";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_12";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.TimeSlicesSPConfig.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.TimeSlicesSPConfig, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_17";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_17";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.FrequencyInN2classInTopographie.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.FrequencyInN2classInTopographie, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                if (dataObject.ServiceRuntimeData.ReasonsNoRetarder.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_13";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_13";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.ReasonsNoRetarder.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.ReasonsNoRetarder, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }
                // ReasonsNoANS is the last check. When permitted, its block 14 ends the page, with
                // no separator after it.
                if (dataObject.ServiceRuntimeData.ReasonsNoANS.AccessPermitted)
                {
                    try
                    {
                        HTMLDivBlock divBlockRuntimeInfo = new HTMLDivBlock();
                        divBlockRuntimeInfo.BasicID = "RuntimeData_Block_14";
                        divBlockRuntimeInfo.Name = "Name_RuntimeData_Block_14";
                        divBlockRuntimeInfo.IsOpen = false;
                        divBlockRuntimeInfo.TextHeaderLinkZeile = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + dataObject.ServiceRuntimeData.ReasonsNoANS.ID.ToString("X4"), "L", "?");
                        divBlockRuntimeInfo.FilenameIconClose = imgPathIconOpenHeader;
                        divBlockRuntimeInfo.FilenameIconOpen = imgPathIconCloseHeader;
                        divBlockRuntimeInfo.HTMLContent = GetRuntimeFieldHTMLString(dataObject.ServiceRuntimeData.ReasonsNoANS, dataObject.Workname, dataObject.ecuColor) + "<br>";
                        strHtml += "<br>" + HTMLWriter.DivBlockTableStyle(divBlockRuntimeInfo).ToString();
                        bAdded = true;
                    }
                    catch (Exception ex) { objLogger.Log(ex); }
                }

                // An empty result means no category was both permitted and rendered without an
                // exception.
                if (!bAdded)
                {
                    // Unlike the success path, this message has no comment header. Only the SR_NA
                    // text is shown, with the attention image and style.
                    return (HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Message_Attention).ToString());
                }

                // The result is the comment header followed by "<br>" and a block for each field
                // that rendered. For example, if only blocks 0 and 1 succeed, it is header,
                // "<br>", block 0, "<br>", block 1.
                return (strHtml);
            }
            catch (Exception ex)
            {
                // This is reached only for failures outside the per-category blocks, such as the
                // header or the image paths. Everything built so far is discarded and replaced by
                // the message.
                objLogger.Log(ex);
                // The output here is exactly the same as in the no-block case, so the returned
                // string alone does not tell the two cases apart.
                return (HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Message_Attention).ToString());
            }
        }
        /// <summary>
        /// generiert den Html-Code für die Anzeige der einzelnen Laufzeitdatenfelder auf den entsprechenden
        /// Einzelseiten für die Laufzeitdaten.
        /// </summary>
        /// <param name="runtimeField">aktuelles Laufzeitfeldobjekt</param>
        private string GetRuntimeFieldHTMLString(RuntimeDataField runtimeField, string FilenameAppendix, Color color)
        {
            // Builds the HTML for one runtime field in this order: the X class table, the Y class
            // table, the chart, then the fleet comparison.
            string strHtml = "";
            // This method has no try/catch. Any exception from the lookups, helpers or page object
            // goes up to the caller, whose per-field catch logs it and drops the whole block. The
            // ReportPageRuntime object is created per field from strPathHTMLReport and is used for
            // both tables and the chart.
            ReportPageRuntime reportPageRuntimeObj = new ReportPageRuntime(strPathHTMLReport);
            // These stay null when the field has no X or Y collection. The chart call below
            // receives them as null in that case.
            long[,] xcollect = null, ycollect = null;
            // These start empty and are filled by the lookups before they are read. When neither X
            // nor Y is collected, they stay empty and are never read.
            string strLabels = "",
                   strUnit = "";
            string[] strArrayLabels = null;
            // These hold the formatted labels handed to the chart. They are the only label data
            // the chart receives.
            string[] xLabels = null,
                     yLabels = null;


            // add Xcollect
            if ((runtimeField.XCollect == 1) || (runtimeField.Group == 10))
            {
                // X data is collected when either XCollect is 1 or Group is 10. A field of group
                // 10 therefore gets an X collection even when XCollect is not 1.
                xcollect = RuntimeHelpers.GetXcollect(runtimeField);

                // The key combines "Id" with the field ID in four hex digits. The unit and Y
                // lookups use the same key with other attribute names.
                strLabels = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                // The unit is not tested for "?". When the labels exist but the unit entry does
                // not, "?" is passed on to FormatUnits and to the table as the unit.
                strUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");
                // "?" is the default returned for a missing label entry. In that case no X table
                // is written, but the chart still gets the collected data without labels.
                if (strLabels != "?")
                {
                    // Labels are stored as one semicolon separated string, one entry per class.
                    strArrayLabels = new string[strLabels.Split(';').Length];
                    // Split keeps empty entries. A label string ending in a semicolon, such as
                    // "a;b;c;", yields four entries and fails the count check against an xNum of
                    // 3.
                    strArrayLabels = strLabels.Split(';');

                    // The table is written only when the label count equals the number of X
                    // classes. For example, five labels for xNum 6 suppress the table and leave
                    // xLabels null for the chart, while xcollect is still passed on.
                    if (strArrayLabels.Length == runtimeField.xNum)
                    {
                        // Units are applied to the labels before they are used for both the table
                        // and the chart.
                        strArrayLabels = RuntimeHelpers.FormatUnits(strArrayLabels, strUnit);
                        // xLabels keeps a reference to this array. The Y step later assigns new
                        // arrays to strArrayLabels instead of writing into this one, so xLabels
                        // still holds the X labels when the chart is built.
                        xLabels = strArrayLabels;
                        // The two boolean flags select the X orientation of the table.
                        strHtml += reportPageRuntimeObj.CreateHTMLCodeRuntimePageTable(runtimeField, xcollect, true, false, strArrayLabels, strUnit, color);
                    }
                }
            }

            // add Ycollect
            if (runtimeField.YCollect == 1)
            {
                // This reuses strLabels, strUnit and strArrayLabels from the X step; the X values
                // are overwritten here.
                ycollect = RuntimeHelpers.GetYcollect(runtimeField);

                // The Y lookups reuse the X key with the "LabelFieldY" and "UnitY" attributes.
                strLabels = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                strUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");
                // A Y collection is taken even when the labels are missing. In that case ycollect
                // still reaches the chart, but no Y table is written.
                if (strLabels != "?")
                {
                    strArrayLabels = new string[strLabels.Split(';').Length];
                    // Empty entries count here too, so a trailing semicolon raises the length by
                    // one and can break the match with yNum.
                    strArrayLabels = strLabels.Split(';');

                    // As with X, a label count that differs from yNum drops the Y table and leaves
                    // yLabels null.
                    if (strArrayLabels.Length == runtimeField.yNum)
                    {
                        // FormatUnits receives the Y unit here, which may be "?" when only the
                        // unit entry is missing.
                        strArrayLabels = RuntimeHelpers.FormatUnits(strArrayLabels, strUnit);
                        yLabels = strArrayLabels;
                        // The flags are swapped relative to the X table, giving the Y orientation.
                        strHtml += "<br>" + reportPageRuntimeObj.CreateHTMLCodeRuntimePageTable(runtimeField, ycollect, false, true, strArrayLabels, strUnit, color);
                    }
                }
            }

            // Create Chart
            strHtml += "<br>" + reportPageRuntimeObj.CreateHTMLCodeRuntimeDiagramCharting(runtimeField, runtimeField.Values, xcollect, ycollect, xLabels, yLabels, FilenameAppendix, true, color);

            // The fleet comparison takes a list of fields. Here it holds only this one field.
            List<RuntimeDataField> runtimeFieldDataArray = new List<RuntimeDataField>();
            // The list is filled only here, with this one field. The field's zTypes and the color
            // are passed alongside it to the fleet comparison.
            runtimeFieldDataArray.Add(runtimeField);
            // The text key uses the same "Id" plus four-hex-digit form as the lookups above.
            strHtml += "<br>" + GetRuntimeFieldFleetHTMLString(runtimeFieldDataArray, "Id" + runtimeField.ID.ToString("X4"), runtimeField.zTypes, color);

            // If no label count matches, the result begins with "<br>": "<br>" + chart + "<br>" +
            // fleet. When an X table exists, it comes first with no leading break.
            return (strHtml);
        }
    }
}
