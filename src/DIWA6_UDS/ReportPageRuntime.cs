/*
 * Builds the runtime-data section of an HTML report from an ECU file object: a status block, a
 * main menu page, and a table page plus a chart page for each runtime field that passes the
 * filters. CreatePage first builds the status header, then calls CreateRuntimeContent. That method
 * filters the fields, calls CreateRuntimePage for each one, groups the released pages into a menu
 * by group number and leaves the result in strHTMLCodeContent, which WriteHTMLPage then writes.
 * All per-field labels, units and names come from xmlTextaccessBDaxels, whose language file is
 * chosen once in the constructor. Localized captions and messages come from the resource manager
 * rm.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Collections.Generic;

using Charting = dotnetCHARTING;

using VALLAREX.Localization.Resources;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using HTML = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// class defines the Data-Diagram-Page content 
    /// </summary>
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Starts as a folder name; the constructor rewrites it to a full path under the report
        /// folder, and FileExistsWithID scans that folder.
        /// </summary>
        string ImagesPath = "ServiceImages";
        /// <summary>
        /// Supplies per-field label lists, units and display names, looked up by node name "Id"
        /// plus the four-digit hex field ID.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;

        //[Task.10876: BD-Diagramme]
        public ReportPageRuntime(string path)
        {
            // Holds localized strings such as group captions ("BDGroup" plus the group number),
            // tab captions and status messages used throughout the page.
            rm = new ResourceManager( "VALLAREX.Localization.Resources.Reporter", typeof(Reporter).Assembly );
            strPathHTMLReport = path;

            // The main menu page is written to this file inside the report folder.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageRuntimeData);
            // From here on ImagesPath is the report folder joined with "ServiceImages".
            ImagesPath = Path.Combine(strPathHTMLReport, ImagesPath);

            var language = Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            // Only the exact value "de" selects the German label file; every other language value
            // falls back to the English file.
            if (language == "de")
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            else
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
        }

        /// <summary>
        /// Create HTML Page
        /// </summary>
        /// <returns>the result of the page creation</returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            // Any exception thrown while building the header, building the content or writing the
            // page is caught here and returned as a PageIOError result instead of being rethrown.
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Runtime, dataObject);
                // The status block is built first and then wrapped by the header generator, so the
                // header shows the version and mode next to the standard report header.
                this.strHTMLCodeHeader = CreateRuntimeStatusCode(dataObject.RuntimeData.Version, dataObject.RuntimeData.DataIsValid);
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(this.strHTMLCodeHeader);

                // Fills strHTMLCodeContent, which WriteHTMLPage reads next. It catches its own
                // exceptions and substitutes an error message, so a content failure still produces
                // a page.
                CreateRuntimeContent(dataObject);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // The success result sets only ResultIsValid; PageState and Message keep their
                // defaults.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception e)
            {
                objLogger.Log(e);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = e.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// Returns a small HTML table with a status icon next to the administrator-mode and
        /// runtime-version texts.
        /// </summary>
        private string CreateRuntimeStatusCode(int BDataVersion, bool DataIsOk)
        {
            string msg = "";
            string admin = "";
            // The attention icon stays unless the data is valid and either supervisor mode is on
            // or the version is at least 8. Example: valid data at version 7 with supervisor mode
            // off keeps this icon, while version 8 switches to the info icon.
            string symbolName = "Scourcer_Achtung.gif";

            if (DataIsOk)
            {
                msg = BDataVersion.ToString();
                if (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode)
                    admin = "ON";
                else
                    admin = "OFF";
                //[Task.21400: IP64: Develop Update-Concept]
                if (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode || BDataVersion >= 8)
                    symbolName = "EOL_Info.gif";
            }
            else
            {
                // For invalid data the supervisor setting is not read, and both texts show "n.a.".
                admin = "n.a.";
                msg = "n.a.";
            }

            // The icon becomes a full path under the images folder, because it is referenced below
            // as a file URL.
            symbolName = Path.Combine(strPathHTMLImages, symbolName);

            StringBuilder sb = new StringBuilder();

            sb.Append("<table>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("<img src='File:///" + symbolName + "' alt='Runtime State' />");
            sb.Append("</td><td>&nbsp;</td>");
            sb.Append("<td  class='comment01'>");
            sb.Append("Administator-Mode:&nbsp;" + admin + "<br>Runtime-Version:&nbsp;&nbsp;&nbsp;&nbsp;" + msg);
            sb.Append("</td>");
            sb.Append("</tr>");
            sb.Append("</table>");

            return sb.ToString();
        }

        /// <summary>
        /// create page conten
        /// </summary>
        /// <param name="dataObject"></param>
        private void CreateRuntimeContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // NaviList receives only the pages CreateRuntimePage actually released and becomes
                // the final menu. NaviListMinimal is filled first with every field that passes the
                // filters and is handed to CreateRuntimePage for building navigation. Both are
                // keyed by runtime group number.
                Dictionary<int, List<RuntimePageInfo>> NaviList = new Dictionary<int, List<RuntimePageInfo>>();
                Dictionary<int, List<RuntimePageInfo>> NaviListMinimal = new Dictionary<int, List<RuntimePageInfo>>();

                if (dataObject.RuntimeData.DataIsValid)
                {
                    //[Task.15830: BD: Multi-Threaded Support]
                    RuntimeDataManager rdm = new RuntimeDataManager();
                    RuntimePageInfo rpi;

                    //[Task.21450: IP64: Add Minimal Data List to Report]
                    foreach (var rField in dataObject.RuntimeData.DataFields.Values)
                    {
                        // Fields 16 to 19 are skipped only when their paired field (22, 39, 40 or
                        // 41 respectively) is also present. Example: with both 16 and 22 present,
                        // 16 is skipped; without 22, field 16 is kept.
                        if ((rField.ID == 16 && dataObject.RuntimeData.DataFields.ContainsKey(22)) ||           //IP-Ist
                            (rField.ID == 17 && dataObject.RuntimeData.DataFields.ContainsKey(39)) ||           //IP-Soll
                            (rField.ID == 18 && dataObject.RuntimeData.DataFields.ContainsKey(40)) ||           //IP-Diff
                            (rField.ID == 19 && dataObject.RuntimeData.DataFields.ContainsKey(41)))             //IP-Ist-Raw
                            continue;

                        // The updated field object returned here is the one used for the filter,
                        // the group key and the page link. Each field is run through it again in
                        // the second pass.
                        var runtimeData = rdm.RuntimeUpdateForReport(rField);

                        // A field passes if it is valid and access is permitted, and either the
                        // data version is at least 8, or the field is flagged for older versions,
                        // or supervisor mode is on. Example: version 6, flag false and supervisor
                        // off excludes the field; turning supervisor mode on includes it.
                        if (runtimeData.DataIsValid && runtimeData.AccessPermitted &&
                            //[Task.21400: IP64: Develop Update-Concept]
                            (!(dataObject.RuntimeData.Version < 8 && !runtimeData.ShowInVersionSmallerEight) ||
                             Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode))
                        {
                            // Entries here are marked released before any page exists. A field
                            // whose label list later fails to match can therefore appear in this
                            // list but be missing from the final menu.
                            rpi = new RuntimePageInfo();
                            rpi.fieldKey = rField.ID;
                            rpi.fieldName = rField.FieldName;
                            // The hex ID is padded to four digits; for example, ID 39 gives
                            // "Runtime_ID_0027".
                            rpi.Link = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeData.ID.ToString("X4"));
                            rpi.IsReleased = true;
                            // Each group's list is created the first time that group number
                            // appears.
                            if (NaviListMinimal.ContainsKey(runtimeData.Group))
                            {
                                NaviListMinimal[runtimeData.Group].Add(rpi);
                            }
                            else
                            {
                                NaviListMinimal.Add(runtimeData.Group, new List<RuntimePageInfo>());
                                NaviListMinimal[runtimeData.Group].Add(rpi);
                            }
                        }
                    }

                    // The second pass repeats the same skip rule and filter as the first, so both
                    // lists start from the same fields. A change to either condition must be made
                    // in both loops.
                    foreach (var rField in dataObject.RuntimeData.DataFields.Values)
                    {
                        if ((rField.ID == 16 && dataObject.RuntimeData.DataFields.ContainsKey(22)) ||           //IP-Ist
                            (rField.ID == 17 && dataObject.RuntimeData.DataFields.ContainsKey(39)) ||           //IP-Soll
                            (rField.ID == 18 && dataObject.RuntimeData.DataFields.ContainsKey(40)) ||           //IP-Diff
                            (rField.ID == 19 && dataObject.RuntimeData.DataFields.ContainsKey(41)))             //IP-Ist-Raw
                            continue;

                        var runtimeData = rdm.RuntimeUpdateForReport(rField);

                        if (runtimeData.DataIsValid && runtimeData.AccessPermitted &&
                            //[Task.21400: IP64: Develop Update-Concept]
                            (!(dataObject.RuntimeData.Version < 8 && !runtimeData.ShowInVersionSmallerEight) ||
                             Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode))
                        {
                            // CreateRuntimePage writes the table and chart files for the field. It
                            // returns an entry whose IsReleased is true only if at least one axis
                            // table was built.
                            rpi = CreateRuntimePage(runtimeData, dataObject.RuntimeData.Version, NaviListMinimal);
                            // Unreleased fields get no page files and no menu entry.
                            if (rpi.IsReleased)
                            {
                                if (NaviList.ContainsKey(runtimeData.Group))
                                {
                                    NaviList[runtimeData.Group].Add(rpi);
                                }
                                else
                                {
                                    NaviList.Add(runtimeData.Group, new List<RuntimePageInfo>());
                                    NaviList[runtimeData.Group].Add(rpi);
                                }
                            }
                        }
                    }

                    // The extra entry goes into fixed group 99 only if it is non-null and the
                    // security manager grants the listed reporting service.
                    rpi = CreateRuntimeContentE200(dataObject);
                    if (rpi != null && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.REP_IP_SYSTEMISOLATION_EXCHANGE))
                    {
                        NaviList.Add(99, new List<RuntimePageInfo>());
                        NaviList[99].Add(rpi);
                    }

                    // When nothing was released, the menu is replaced by the same
                    // "InvalidRuntimeData" text as for invalid data, but with the info icon
                    // instead of the attention icon.
                    if (NaviList.Count > 0) this.strHTMLCodeContent = CreateMenu(NaviList);
                    else this.strHTMLCodeContent = HTML.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standardText).ToString();
                }
                else
                {
                    // Invalid runtime data skips both passes entirely and shows the attention
                    // message.
                    this.strHTMLCodeContent = HTML.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.standardText).ToString();
                }
            }
            catch (Exception e)
            {
                objLogger.Log(e);

                // Any failure replaces the whole content with an error message; pages already
                // written by CreateRuntimePage are not removed.
                this.strHTMLCodeContent = HTML.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.standardText).ToString();
            }
        }

        /// <summary>
        /// For each group this emits a framed block: a caption row, a thin spacer row, one row per
        /// link, a bottom frame row and a blank separator row. A final blank row ends the table.
        /// </summary>
        private string CreateMenu(Dictionary<int, List<RuntimePageInfo>> MenuList)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div>" +
                "  <table style=\"width: 100%\" cellspacing=\"0\" >  ");

            // Row height used for the thin spacer and bottom frame rows.
            string height = "3px";	// height of frame elements
            // Without any images the frame construction becomes more clearly 
            string s = "<img alt='trans' height='1' src='../images/transparent.png' width='1'>";

            // create table colums with a width-definition each
            foreach (int runtimeGroup in MenuList.Keys)
            {
                sb.Append("<tr>");
                sb.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                // The rowspan covers the caption row, the spacer row, every link row and the
                // bottom frame row, which is why those rows carry one cell fewer. Example: a group
                // with 2 links gets rowspan 5.
                sb.Append("<td  style=\"width: 12px\" rowspan='" + (3 + MenuList[runtimeGroup].Count) + "' >&nbsp;</td>");
                sb.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                sb.Append("<td  class='FrameTopLeft' style=\"width: 11px\" >&nbsp;</td>");
                // The caption is looked up by group number; for example, group 99 uses the
                // resource "BDGroup99".
                sb.Append("<td  class='FrameTopMid' colspan=\"3\">" + rm.GetString("BDGroup" + runtimeGroup) + "</td>");
                sb.Append("<td  class='FrameTopRight'  style=\"width: 28px\">&nbsp;</td>");
                sb.Append("<td> &nbsp;</td></tr>");
                sb.Append("<tr  height='" + height + "'>");
                sb.Append("<td style=\"width: 20px;\" >" + s + "</td>");
                sb.Append("<td style=\"width: 20px;\" >" + s + "</td>");
                sb.Append("<td class='FrameMidLeft' style=\"width: 11px;\" >" + s + "</td>");
                sb.Append("<td style=\"width: 8px;\" >" + s + "</td>");
                sb.Append("<td style=\"width: 15px;\" >" + s + "</td>");
                sb.Append("<td style=\"width: 95%;\" >" + s + "</td>");
                sb.Append("<td class='FrameMidRight ' style=\"width:  28px;\" >" + s + "</td>");
                sb.Append("<td style=\"\">" + s + "</td>");
                sb.Append("</tr>");

                foreach (RuntimePageInfo rpi in MenuList[runtimeGroup])
                {
                    sb.Append("<tr>");
                    sb.Append("<td style=\"width: 20px\" >&nbsp;</td>");
                    sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                    sb.Append("<td class='FrameMidLeft' style=\"width: 11px\" >&nbsp;</td>");
                    sb.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
                    sb.Append("<td style=\"width: 15px \" >");
                    sb.Append("<img alt='arrow' border=\"0\" height=\"15\" src=\"../images/index.gif\" width=\"15\"></td>");
                    sb.Append("<td  style=\"width: 95%\">");
                    // The link target comes from rpi.Link, while the tooltip uses the decimal key.
                    // Example: ID 39 shows title ID_39 and links to Runtime_ID_0027.htm.
                    sb.Append("<a href=" + rpi.Link + " title= ID_" + rpi.fieldKey + " > " + rpi.fieldName + " </a>");
                    sb.Append("</td>");
                    sb.Append("<td class='FrameMidRight ' style=\"width:  28px\" >&nbsp;</td>");
                    sb.Append("<td >&nbsp;</td>");
                    sb.Append("</tr>");
                }
                // transparent Image for frame construction            
                sb.Append("<tr  height='" + height + "'>");
                sb.Append("<td style=\"width: 20px \" >" + s + "</td>");
                sb.Append("<td style=\"width: 20px \" >" + s + "</td>");
                sb.Append("<td class='FrameBottomLeft'  style=\"width: 11px \" >" + s + "</td>");
                sb.Append("<td class='FrameBottomMid'   style=\"width: 8px  \" >" + s + "</td>");
                sb.Append("<td class='FrameBottomMid'   style=\"width: 15px \" >" + s + "</td>");
                sb.Append("<td class='FrameBottomMid'   style=\"width: 95%\" >" + s + "</td>");
                sb.Append("<td class='FrameBottomRight' style=\"width:  28px\" >" + s + "</td>");
                sb.Append("<td >" + s + "</td>");
                sb.Append("</tr>");
                // Blank row after each group, outside the rowspan, separating it from the next
                // group.
                sb.Append("<tr>");
                sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                sb.Append("<td style=\"width: 12px \" >&nbsp;</td>");
                sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                sb.Append("<td style=\"width: 11px \" >&nbsp;</td>");
                sb.Append("<td colspan=\"3\" >&nbsp;</td>");
                sb.Append("<td style=\"width: 28px\">&nbsp;</td>");
                sb.Append("</tr>");
            }
            // Blank for the End of Table

            sb.Append("<tr>");
            // The closing row spells out each of the nine column widths individually.
            sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 12px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 11px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 15px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 95%\" >&nbsp;</td>");
            sb.Append("<td style=\"width:  28px\" >&nbsp;</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("</tr>");


            sb.Append("</table></div>");
            return sb.ToString();
        }

        /// <summary>
        /// create a page for the content of a runtime diagram
        /// </summary>
        /// <param name="runtimeField"></param>
        /// <param name="RuntimeVersion"></param>
        /// <param name="NaviList"></param>
        /// <returns></returns>
        private RuntimePageInfo CreateRuntimePage(RuntimeDataField runtimeField, int RuntimeVersion, Dictionary<int, List<RuntimePageInfo>> NaviList)
        {
            // Set to true only when at least one axis label list matches that axis size. It
            // decides whether the page files are written and whether the returned entry is
            // released.
            bool runtimeDataValid = false;
            string strPageHeader = "";
            string strPageHeaderDiagramm = "";

            // Each field gets a table page and a chart page; for example, ID 0x01F4 gives
            // Runtime_ID_01F4.htm and Runtime_ID_01F4_Charting.htm.
            string FilenamePage = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm");
            string FilenamePageCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm");

            //create page code
            string strTextDataX = "";
            string strUnitDataX = "";
            string[] valuesX = null;
            string[] valuesY = null;

            strPageHeader = CreateHTMLCodeRuntimePageHeader(runtimeField, RuntimeVersion);
            // Both pages start from the same header. The table page then receives naviCode[0] and
            // the chart page receives naviCode[1].
            strPageHeaderDiagramm = strPageHeader;
            string[] naviCode = CreateHTMLCodeRuntimePageNavigation(runtimeField, NaviList);
            strPageHeader += naviCode[0] + "<br>";
            strPageHeaderDiagramm += naviCode[1] + "<br>";
            // TabControl
            string Id_Table = rm.GetString("BD_Table");
            string Id_Diagramm = rm.GetString("BD_Diagram");

            // The same two tab objects serve both pages. Their Current flags are switched between
            // the two TabControl calls so each page highlights its own tab. Each TabControl result
            // is turned into a string before the flags change.
            HTMLTabPage TableTabPage = new HTMLTabPage();
            TableTabPage.Name = Id_Table;
            TableTabPage.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm";

            HTMLTabPage ChartDiagramTabPage = new HTMLTabPage();
            ChartDiagramTabPage.Name = Id_Diagramm;
            ChartDiagramTabPage.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm";

            List<HTMLTabPage> ListTabPages = new List<HTMLTabPage>();
            // Table 
            TableTabPage.Current = true;
            ChartDiagramTabPage.Current = false;

            ListTabPages.Add(TableTabPage);
            ListTabPages.Add(ChartDiagramTabPage);

            strPageHeader = strPageHeader + HTML.TabControl(ListTabPages).ToString();
            // The list is emptied and refilled with the same objects after the flags are flipped.
            ListTabPages.Clear();

            // Charting-Diagram 
            TableTabPage.Current = false;
            ChartDiagramTabPage.Current = true;

            ListTabPages.Add(TableTabPage);
            ListTabPages.Add(ChartDiagramTabPage);

            strPageHeaderDiagramm = strPageHeaderDiagramm + HTML.TabControl(ListTabPages).ToString();

            long[,] insureDataX = null;
            long[,] insureDataY = null;


            string[] FormatedtextDataX = null;
            string[] FormatedtextDataY = null;

            // The X axis is handled when XCollect is 1, and also for any field in group 10
            // regardless of XCollect.
            if (runtimeField.XCollect == 1 || runtimeField.Group == 10)
            {
                #region RuntimeData with X Description
                insureDataX = RuntimeHelpers.GetXcollect(runtimeField);

                // Labels come as one semicolon-separated string; "?" is returned when the node is
                // missing, in which case the X table is skipped.
                strTextDataX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                strUnitDataX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");


                if (strTextDataX != "?")
                {
                    // The array sized here is replaced by the Split result on the next line.
                    string[] tmpDataX = new string[strTextDataX.Split(';').Length];
                    tmpDataX = strTextDataX.Split(';');

                    // The label count must equal xNum, otherwise the X table is silently omitted.
                    // Example: "a;b;c" with xNum 3 builds the table, while xNum 4 skips it.
                    if (tmpDataX.Length == runtimeField.xNum)
                    {
                        tmpDataX = RuntimeHelpers.FormatUnits(tmpDataX, strUnitDataX);
                        FormatedtextDataX = tmpDataX;

                        // The formatted labels are reused later as axis labels for the chart.
                        valuesX = FormatedtextDataX;

                        strPageHeader += CreateHTMLCodeRuntimePageTable(runtimeField, insureDataX, true, false,
                                                                        FormatedtextDataX, strUnitDataX);

                        runtimeDataValid = true;
                    }
                }

                #endregion
            }

            // The Y axis is checked independently of X, so a page can hold both tables, with the Y
            // table placed after a line break. The X-named variables are reused for the Y labels
            // and unit.
            if (runtimeField.YCollect == 1)
            {
                #region RuntimeData with Y Description
                insureDataY = RuntimeHelpers.GetYcollect(runtimeField);

                strTextDataX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                strUnitDataX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");

                if (strTextDataX != "?")
                {
                    string[] tmpDataX = new string[strTextDataX.Split(';').Length];
                    tmpDataX = strTextDataX.Split(';');

                    // The Y label count must equal yNum, with the same silent skip as for X.
                    if (tmpDataX.Length == runtimeField.yNum)
                    {
                        tmpDataX = RuntimeHelpers.FormatUnits(tmpDataX, strUnitDataX);
                        FormatedtextDataY = tmpDataX;
                        valuesY = FormatedtextDataY;

                        strPageHeader = strPageHeader + "<br>" + CreateHTMLCodeRuntimePageTable(runtimeField, insureDataY, false, true,
                                                                                                FormatedtextDataY, strUnitDataX);

                        runtimeDataValid = true;
                    }
                }

                #endregion
            }

            RuntimePageInfo rpi;
            if (runtimeDataValid)
            {
                // The chart always receives the field's Values. Axis data and label arrays stay
                // null for any axis whose table was not built.
                strPageHeaderDiagramm += CreateHTMLCodeRuntimeDiagramCharting(runtimeField, runtimeField.Values,
                    insureDataX, insureDataY, valuesX, valuesY);

                //[Task.15830: BD: Multi-Threaded Support]
                if (runtimeField.ID == 0x0004 || runtimeField.ID == 0x0005 || runtimeField.ID == 0x0007 ||
                    runtimeField.ID == 0x0010 || runtimeField.ID == 0x0011 || runtimeField.ID == 0x0012 || runtimeField.ID == 0x0013 ||
                    runtimeField.ID == 0x0016 || runtimeField.ID == 0x0025 ||
                    runtimeField.ID == 0x0027 || runtimeField.ID == 0x0028 || runtimeField.ID == 0x0029 ||
                    runtimeField.ID == 0x0030 || runtimeField.ID == 0x0031 ||
                    runtimeField.ID == 0x0040 || runtimeField.ID == 0x0041 ||
                    runtimeField.ID == 0x0047 ||
                    runtimeField.ID == 0x0050 || runtimeField.ID == 0x0051 || runtimeField.ID == 0x0052 ||
                    runtimeField.ID == 0x0055 ||
                    runtimeField.ID == 0x0080 ||
                    runtimeField.ID == 0x00A2 || runtimeField.ID == 0x00A4 ||
                    runtimeField.ID == 0x01F4 || runtimeField.ID == 0x01F7 || runtimeField.ID == 0x01F8)
                {
                    // Returns an empty string when the folder is missing or no file matches.
                    string FilenameImage = this.FileExistsWithID(runtimeField.ID.ToString("X4"));
                    if (FilenameImage != "")
                    {
                        strPageHeader += FilenameImage;
                    }
                }

                // Files are written only when at least one table was built; the menu entry below
                // is created either way.
                WriteRuntimePage(FilenamePage, strPageHeader);
                WriteRuntimePage(FilenamePageCharting, strPageHeaderDiagramm);
            }

            rpi = new RuntimePageInfo();
            rpi.fieldKey = runtimeField.ID;
            // The display name falls back to "???" when the label file has no "L" node for this
            // ID.
            rpi.fieldName = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");
            rpi.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm";
            rpi.IsReleased = runtimeDataValid;

            return rpi;
        }

        /// <summary>
        /// Builds one img tag per file in ImagesPath whose full path contains the hex ID text as a
        /// substring, each followed by a line break.
        /// </summary>
        private string FileExistsWithID(string hexID)
        {
            //[Task.15830: BD: Multi-Threaded Support]
            string ret = "";
            if (Directory.Exists(ImagesPath))
            {
                string[] imgPath = Directory.GetFiles(ImagesPath);
                foreach (string Ima in imgPath)
                {
                    if(Ima.Contains(hexID))
                    {
                        ret = ret + "<img src='File:///" + Ima + "'><br>";
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// create the HTML header
        /// </summary>
        /// <param name="runtimeField"></param>
        /// <returns></returns>
        private string CreateHTMLCodeRuntimePageHeader(RuntimeDataField runtimeField, int runtimeVersion)
        {
            string code = "";
            // The header holder's properties are reused as generic label/value slots. For example,
            // vVersion carries xNum, vSoftware yNum, vDataset zTypes and vFile the runtime
            // version.
            PageHeaderTab PageHeader = new PageHeaderTab();
            HtmlTabField[,] coord = new HtmlTabField[1, 2];

            string strSIDesc;
            string ideo = "";

            // Same "L" name lookup as the menu entry, used here as the page title.
            strSIDesc = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");
            ideo = rm.GetString("BDGroup" + runtimeField.Group);

            PageHeader.bDate = "Group:";
            PageHeader.bTime = "&nbsp;";
            PageHeader.bUser = "ID:";
            PageHeader.bVersion = "Dimension X:";
            PageHeader.bSoftware = "Dimension Y:";
            PageHeader.bDataset = "Type:";
            PageHeader.bFile = "Version";

            PageHeader.vTime = "&nbsp;";
            PageHeader.vDate = ideo;
            // Unpadded uppercase hex with an "h" suffix; for example, ID 500 shows as "1F4h".
            PageHeader.vUser = runtimeField.ID.ToString("X") + "h";
            PageHeader.vSoftware = (runtimeField.yNum).ToString();
            PageHeader.vDataset = (runtimeField.zTypes).ToString();
            PageHeader.vVersion = (runtimeField.xNum).ToString();
            PageHeader.vFile = runtimeVersion.ToString();

            PageHeader.HelpLinkImageSource = "../images/back.gif";
            PageHeader.HelpLinkRef = ResourceReportFilenames.FilenamePageRuntimeData;
            PageHeader.MainTitle = " " + strSIDesc;
            PageHeader.MainAnker = "Runtime";
            PageHeader.MainTitleImageSource = "../images/" + ResourceReportFilenames.FilenameImagehlRuntime;

            StringBuilder sb = new StringBuilder("");

            // The first table holds the back link to the main runtime page and the anchored title.
            // The second holds the icon, a label column and a value column.
            sb.Append(HTML.TagTable(100, 10));
            sb.Append(HTML.TagTableTR(Alignment.topBORl, Valignment.bottomBORl));

            sb.Append(HTML.TagTableTD(30));
            sb.Append(HTML.TagLink(PageHeader.HelpLinkRef, PageHeader.HelpLinkImageSource, "back", 0));
            sb.Append(HTML.TagTableTDEnd());

            sb.Append(HTML.TagTableTD());
            sb.Append(HTML.TagName(PageHeader.MainAnker, HtmlStyle.standardText,
                                   PageHeader.MainTitle));
            sb.Append(HTML.TagTableTDEnd());

            sb.Append(HTML.TagTableTREnd());
            sb.Append(HTML.TagTableEnd());
            sb.Append(HTML.TagBR());
            sb.Append(HTML.TagTable());
            sb.Append(HTML.TagTableTR(Alignment.topBORl, Valignment.topBORl));

            sb.Append(HTML.TagTableTD());
            sb.Append(HTML.TagImg(PageHeader.MainTitleImageSource));
            sb.Append(HTML.TagTableTDEnd());

            sb.Append(HTML.TagTableTD(HtmlStyle.comment01, 110));
            // Labels and values are joined with line breaks in the same order, so each label lines
            // up with its value in the neighbouring cell.
            sb.Append(HTML.Text(PageHeader.bDate + PageHeader.bTime + "<br>" +
                                PageHeader.bUser + "<br>" +
                                PageHeader.bVersion + "<br>" +
                                PageHeader.bSoftware + "<br>" +
                                PageHeader.bDataset + "<br>" +
                                PageHeader.bFile
                ));
            sb.Append(HTML.TagTableTDEnd());

            sb.Append(HTML.TagTableTD(HtmlStyle.comment02));
            sb.Append(HTML.Text(PageHeader.vDate + PageHeader.vTime + "<br>" +
                                PageHeader.vUser + "<br>" +
                                PageHeader.vVersion + "<br>" +
                                PageHeader.vSoftware + "<br>" +
                                PageHeader.vDataset + "<br>" +
                                PageHeader.vFile));
            sb.Append(HTML.TagTableTDEnd());

            sb.Append(HTML.TagTableEnd());
            // A horizontal rule and a line break end the header.
            sb.Append("<hr color=#000099><BR>");

            code = sb.ToString();
            return code;
        }

        /// <summary>
        /// create the HTML header with optional HTML code beside it
        /// </summary>
        /// <param name="runtimeField">actually shown runtime field</param>
        /// <param name="runtimeVersion">the version of the runt ime data</param>
        /// <param name="optionalHTML">additional HTML code shown beside the header</param>
        /// <returns>the HTML code of the header</returns>
        private string CreateHTMLCodeRuntimePageHeader(RuntimeDataField runtimeField, int runtimeVersion, string optionalHTML)
        {
            // Wraps the full header in a two-cell table with the extra HTML on the right. The rule
            // emitted inside the inner header is followed by a second rule here.
            StringBuilder Htmlcode = new StringBuilder("");
            Htmlcode.Append("<table width='100%'>");
            Htmlcode.Append("<tr>");

            Htmlcode.Append("<td>");
            Htmlcode.Append(CreateHTMLCodeRuntimePageHeader(runtimeField, runtimeVersion));
            Htmlcode.Append("</td><td>&nbsp;</td><td>");
            Htmlcode.Append(optionalHTML);
            Htmlcode.Append("</td></tr></table>");

            Htmlcode.Append("<hr color=#000099><BR>");
            return Htmlcode.ToString();
        }
    }
}
