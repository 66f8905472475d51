/*
 * Builds the HTML parts of a runtime-data report page for one field and writes finished pages to
 * disk. The parts are a navigation bar linking to neighbouring fields' pages, a value table with
 * configurable columns, a comment box, and chart images or a percentage grid. All methods share
 * strPathHTMLReport as the output folder, objLogger for exceptions, rm for localized strings, and
 * xmlTextaccessBDaxels for per-field texts keyed by "Id" plus the four-digit hex ID. The table
 * method calls the comment method itself. WriteRuntimePage wraps a given HTML string in a full
 * document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;

using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Converter;


namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    public partial class ReportPageRuntime : ReportPage                                                     
    {
        /// <summary>
        /// Builds the navigation bar for the field whose ID is runtimeField.ID. NaviList maps a
        /// group index to the ordered fields of that group. Groups are visited in dictionary key
        /// order, and the bar is built when the field is found. Returns two HTML tables: element 0
        /// links to the plain pages, element 1 to the "_Charting" pages. If the ID appears in no
        /// group, both elements stay null. On any exception, both become empty strings.
        /// </summary>
        private string[] CreateHTMLCodeRuntimePageNavigation(RuntimeDataField runtimeField, Dictionary<int, List<RuntimePageInfo>> NaviList)
        {
            string strLinkLastGroup = "";
            string strLinkLastKey = "";
            string strLinkNextKey = "";
            string strLinkNextGroup = "";
            
            string strLinkLastGroup_Charting = "";
            string strLinkLastKey_Charting = "";
            string strLinkNextKey_Charting = "";
            string strLinkNextGroup_Charting = "";
            
            // Index 0 holds the bar for the plain page, index 1 the bar for the charting page;
            // both start as null.
            string[] strNavigationCode = new string[2];
            
            int tmpLastGroupIndex;
            int tmpLastKeyIndex;
            int tmpNextGroupIndex;
            int tmpNextKeyIndex;

            // Copy of the keys in the same enumeration order as NaviList.Keys. A group's position
            // here matches its position in the loop, so its neighbours can be read by index.
            List<int> GroupIndexList = new List<int>(NaviList.Keys);
            int LastGroupIndex = -1;
            int NextGroupIndex = -1;

            int GroupNumber = 0;
            int KeyNumber = 0;

            int ActualGroupIndexListIndex;

            try
            {
                #region generate links
                // Neighbours are worked out for every group, even those that do not contain the
                // field.
                foreach (int ActualGroupIndex in NaviList.Keys)
                {
                    // Position of the current group within GroupIndexList, used to pick the
                    // previous and next group with wrap-around at both ends.
                    ActualGroupIndexListIndex = GroupIndexList.FindIndex(delegate(int Entrie) { return Entrie == ActualGroupIndex; });
                    // First group: the previous group wraps to the last one. With a single group,
                    // (0 + 1) % 1 is 0, so both neighbours are the group itself.
                    if (ActualGroupIndexListIndex == 0)
                    {
                        NextGroupIndex = GroupIndexList[(ActualGroupIndexListIndex + 1) % GroupIndexList.Count];
                        LastGroupIndex = GroupIndexList[GroupIndexList.Count - 1];
                    }
                    else if (ActualGroupIndexListIndex == GroupIndexList.Count - 1)
                    {
                        // Last group: the next group wraps to the first. With two groups, Count -
                        // 2 is 0, so both neighbours are the first group.
                        NextGroupIndex = GroupIndexList[0];
                        LastGroupIndex = GroupIndexList[GroupIndexList.Count - 2];
                    }
                    else
                    {
                        // Middle group: the plain neighbours on either side.
                        NextGroupIndex = GroupIndexList[ActualGroupIndexListIndex + 1];
                        LastGroupIndex = GroupIndexList[ActualGroupIndexListIndex - 1];
                    }

                    GroupNumber++;
                    // KeyNumber restarts for each group and is 1-based, so the current entry sits
                    // at list position KeyNumber - 1.
                    KeyNumber = 0;

                    // Scans the group's fields in list order.
                    foreach (RuntimePageInfo Entry in NaviList[ActualGroupIndex])
                    {
                        KeyNumber++;

                        // Only the entry matching the page's field builds the bar. If the same ID
                        // occurs more than once, the last match's links are kept.
                        if (Entry.fieldKey == runtimeField.ID)
                        {
                            //last key
                            if (NaviList[ActualGroupIndex].Count == 1)
                            {
                                // The group-jump links always point to the first field of the
                                // previous and next group. Here the field is alone in its group,
                                // so the key links also leave it: back to the last field of the
                                // previous group and forward to the first field of the next one.
                                tmpLastGroupIndex = NaviList[LastGroupIndex][0].fieldKey;
                                tmpLastKeyIndex = NaviList[LastGroupIndex][NaviList[LastGroupIndex].Count - 1].fieldKey;
                                tmpNextGroupIndex = NaviList[NextGroupIndex][0].fieldKey;
                                tmpNextKeyIndex = NaviList[NextGroupIndex][0].fieldKey;
                            }
                            else if (KeyNumber == 1)
                            {
                                // First field of a multi-field group: "previous key" falls back to
                                // the previous group's last field, and "next key" is the second
                                // field of this group.
                                tmpLastGroupIndex = NaviList[LastGroupIndex][0].fieldKey;
                                tmpLastKeyIndex = NaviList[LastGroupIndex][NaviList[LastGroupIndex].Count - 1].fieldKey;
                                tmpNextGroupIndex = NaviList[NextGroupIndex][0].fieldKey;
                                tmpNextKeyIndex = NaviList[ActualGroupIndex][1].fieldKey;
                            }
                            else if (KeyNumber == NaviList[ActualGroupIndex].Count)
                            {
                                // Last field of the group: "previous key" is the entry before it
                                // (Count - 2), and "next key" moves on to the first field of the
                                // next group.
                                tmpLastGroupIndex = NaviList[LastGroupIndex][0].fieldKey;
                                tmpLastKeyIndex = NaviList[ActualGroupIndex][NaviList[ActualGroupIndex].Count - 2].fieldKey;
                                tmpNextGroupIndex = NaviList[NextGroupIndex][0].fieldKey;
                                tmpNextKeyIndex = NaviList[NextGroupIndex][0].fieldKey;
                            }
                            else
                            {
                                // Middle field: KeyNumber is 1-based, so KeyNumber - 2 is the
                                // previous entry and KeyNumber the next. Example: in group [A, B,
                                // C], B has KeyNumber 2, which gives A at index 0 and C at index
                                // 2.
                                tmpLastGroupIndex = NaviList[LastGroupIndex][0].fieldKey;
                                tmpLastKeyIndex = NaviList[ActualGroupIndex][KeyNumber - 2].fieldKey;
                                tmpNextGroupIndex = NaviList[NextGroupIndex][0].fieldKey;
                                tmpNextKeyIndex = NaviList[ActualGroupIndex][KeyNumber].fieldKey;
                            }

                            // Page names use the field key as four hex digits, e.g. key 169 gives
                            // "Runtime_ID_00A9.htm" in the report folder. The "_Charting" names
                            // below differ only by their suffix.
                            strLinkLastGroup = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpLastGroupIndex.ToString("X4") + ".htm");
                            strLinkLastKey = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpLastKeyIndex.ToString("X4") + ".htm");
                            strLinkNextGroup = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpNextGroupIndex.ToString("X4") + ".htm");
                            strLinkNextKey = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpNextKeyIndex.ToString("X4") + ".htm");

                            strLinkLastGroup_Charting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpLastGroupIndex.ToString("X4") + "_Charting.htm");
                            strLinkLastKey_Charting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpLastKeyIndex.ToString("X4") + "_Charting.htm");
                            strLinkNextGroup_Charting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpNextGroupIndex.ToString("X4") + "_Charting.htm");
                            strLinkNextKey_Charting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + tmpNextKeyIndex.ToString("X4") + "_Charting.htm");

                            StringBuilder sb = new StringBuilder();

                            sb.Append("<table cellspacing='0' border='0px;'>");
                            sb.Append("<tr  height='22px'>");
                            sb.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + strLinkLastGroup + " ' >");
                            sb.Append("<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + strLinkLastKey + " ' >");
                            sb.Append("<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + strLinkNextKey + " ' >");
                            sb.Append("<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + strLinkNextGroup + " ' >");
                            sb.Append("<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");
                            sb.Append("</tr>");
                            sb.Append("</table>");

                            // Same bar, linking to the charting pages so that moving on from a
                            // chart page leads to other chart pages.
                            StringBuilder sb2 = new StringBuilder();

                            sb2.Append("<table cellspacing='0' border='0px;'>");
                            sb2.Append("<tr  height='22px'>");
                            sb2.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");
                            sb2.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb2.Append("<a href='File:///" + strLinkLastGroup_Charting + " ' >");
                            sb2.Append("<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");
                            sb2.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb2.Append("<a href='File:///" + strLinkLastKey_Charting + " ' >");
                            sb2.Append("<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");
                            sb2.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");
                            sb2.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb2.Append("<a href='File:///" + strLinkNextKey_Charting + " ' >");
                            sb2.Append("<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");
                            sb2.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb2.Append("<a href='File:///" + strLinkNextGroup_Charting + " ' >");
                            sb2.Append("<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");
                            sb2.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");
                            sb2.Append("</tr>");
                            sb2.Append("</table>");

                            strNavigationCode[0] = sb.ToString();
                            strNavigationCode[1] = sb2.ToString();

                        }
                    }
                }
                #endregion
            }
            catch (Exception subException)
            {
                // Any failure, such as reading [0] of an empty group list, is logged and yields
                // two empty strings.
                objLogger.Log(subException);

                strNavigationCode[0] = "";
                strNavigationCode[1] = "";
            }

            return strNavigationCode;
        }

        /// <summary>
        /// Overload that passes Color.Transparent, which selects the stock blue bar image for the
        /// diagram column.
        /// </summary>
        public string CreateHTMLCodeRuntimePageTable(RuntimeDataField runtimeField, long[,] collective, bool IsX, bool IsY, string[] Legendarray, string Unit)
        {
            return this.CreateHTMLCodeRuntimePageTable(runtimeField, collective, IsX, IsY, Legendarray, Unit, Color.Transparent);
        }

        /// <summary>
        /// Builds a table for one axis of the field. Row 0 holds the headers, and rows 1..n hold
        /// one entry per X or Y class, read from collective row i - 1. The column set depends on
        /// report settings and on what the field allows; group-10 fields use a fixed layout
        /// instead. The result is the comment box followed by the table.
        /// </summary>
        public string CreateHTMLCodeRuntimePageTable(RuntimeDataField runtimeField, long[,] collective, bool IsX, bool IsY, string[] Legendarray, string Unit, Color color)
        {
            int XYValueCount = 0;
            string strHTMLCode = "";

            // Initial size only; replaced below when exactly one of IsX and IsY is set.
            HtmlTabField[,] strTabActuallField = new HtmlTabField[runtimeField.xNum + 1, 9];

            string strModeIdentifier_caps = "X";

            // Report-wide switches for the optional columns. Each takes effect only together with
            // the matching Tabel...Possible flag of the field, except the raw column, which
            // depends on the setting alone.
            bool blShowValueSum = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueSum;
            bool blShowPercentSum = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentSum;
            bool blShowPercentRel = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentRel;
            bool blShowPercentAbs = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentAbs;
            bool blShowValueRaw = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueRaw;

            // Column indices: 0 number, 1 legend, 2 cumulated value. Optional columns start at 3
            // in the order raw, absolute part, relative, part of sum, field sum, bar. Each enabled
            // column shifts every later index by one and adds one to RV_Count. Example: raw and
            // relative on, bar possible, rest off gives raw 3, relative 4, bar 5 and RV_Count 6.
            // Indices of disabled columns are never written.
            int RV_Count = 3;

            int RV_Number = 0;
            int RV_Legend = 1;
            int RV_Cummulated = 2;
            int RV_Raw = 3;
            int RV_AbsPart = 3;
            int RV_Rel = 3; //Prozent
            int RV_PartSum = 3;
            int RV_FieldSum = 3;
            int RV_Diagramm = 3;
            
            if(blShowValueRaw)
            {
                RV_Count++; RV_AbsPart++; RV_Diagramm++; RV_FieldSum++; RV_Rel++; RV_PartSum++;
            }
            if(blShowPercentAbs && runtimeField.TabelAbsPartPossible) 
            {
                RV_Count++; RV_Diagramm++; RV_FieldSum++; RV_Rel++; RV_PartSum++;
            }
            if(blShowPercentRel && runtimeField.TabelPercentagePossible) 
            {
                RV_Count++; RV_Diagramm++; RV_FieldSum++; RV_PartSum++;
            }
            if(blShowPercentSum && runtimeField.TabelPercentageSumPossible)
            {
                RV_Count++; RV_Diagramm++; RV_FieldSum++;
            }
            if (blShowValueSum && runtimeField.TabelFieldSumPossible)
            {
                RV_Count++; RV_Diagramm++;
            }
            if (runtimeField.TabelDiagramPossible)
            {
                RV_Count++;
            }
            // Group-10 fields ignore the optional columns. X_Time fields get six columns (number,
            // legend, activations, three times); other types get three.
            if (runtimeField.Group == 10)
            {
                if (runtimeField.zTypes == RuntimeDataType.X_Time) RV_Count = 6; 
                else RV_Count = 3;
            }

            // When IsX and IsY are equal, XYValueCount stays 0, the loop below adds no rows, and
            // the initial array is rendered as is.
            if (IsX & !IsY)
            {
                XYValueCount = runtimeField.xNum + 1;
                strTabActuallField = new HtmlTabField[XYValueCount, RV_Count];
                strModeIdentifier_caps = "X";
            }

            else
                if (IsY & !IsX)
                {
                    XYValueCount = runtimeField.yNum + 1;
                    strTabActuallField = new HtmlTabField[XYValueCount, RV_Count];
                    strModeIdentifier_caps = "Y";
                }

            // Row 0 is the header, so data rows start at 1 and read collective and Legendarray at
            // i - 1.
            for (int i = 1; i < XYValueCount; i++)
            {
                #region GENERATE CONTENT
                // The shown row number is 1-based, matching i.
                strTabActuallField[i, RV_Number].value = i.ToString();
                strTabActuallField[i, RV_Legend].value = Legendarray[i - 1];

                //Wert Actuell
                if (runtimeField.Group != 10)
                {
                    // X_Decimal values are shown with thousands grouping; all other types are
                    // shown as a time string.
                    if (runtimeField.zTypes == RuntimeDataType.X_Decimal)
                    {
                        strTabActuallField[i, RV_Cummulated].value = Converter.sFormat.FormatToThousand(collective[i - 1, 0]);
                    }
                    else
                    {
                        strTabActuallField[i, RV_Cummulated].value = Converter.GetTimeString(collective[i - 1, 0]);
                    }

                    //AktuellMatrix im Rohformat
                    if (blShowValueRaw) strTabActuallField[i, RV_Raw].value = collective[i - 1, 0].ToString();
                    //AktuellMatrix Zeitanteil absolut
                    if (blShowPercentAbs && runtimeField.TabelAbsPartPossible) strTabActuallField[i, RV_AbsPart].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 1]);
                    //AktuellMatrix Zeitanteil relativ
                    if (blShowPercentRel && runtimeField.TabelPercentagePossible) strTabActuallField[i, RV_Rel].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 2]);
                    //AktuellMatrix Zeitanteil auf Feldsumme bezogen
                    if (blShowPercentSum && runtimeField.TabelPercentageSumPossible) strTabActuallField[i, RV_PartSum].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 3]);

                    //Summe aller X Werte des Feldes
                    if (blShowValueSum && runtimeField.TabelFieldSumPossible)
                    {
                        if (runtimeField.zTypes == RuntimeDataType.X_Decimal)
                            strTabActuallField[i, RV_FieldSum].value = Converter.sFormat.FormatToThousand(collective[i - 1, 4]);
                        else
                            strTabActuallField[i, RV_FieldSum].value = Converter.GetTimeString(collective[i - 1, 4]);
                    }

                    //Diagramm
                    if (runtimeField.TabelDiagramPossible) 
                    {
                        // Bar width is 2 px per full thousand of the relative value in collective
                        // column 2, using integer division. Example: 45999 gives 45 and a width of
                        // 90.
                        if(color == Color.Transparent)
                        {
                            strTabActuallField[i, RV_Diagramm].value = "<img src='../images/BarBlue.png' width='" + 2 * (int)(collective[i - 1, 2] / 1000) + "' height='16' alt=''>";
                        }
                        else 
                        {
                            // For a given colour, the bar is a solid rectangle image in an
                            // "Images" folder under the report path, created if missing. Its name
                            // joins the decimal R, G and B values, e.g. (255, 0, 0) gives
                            // "Rect25500.png". The file is created again for each row.
                            string _imagePath = Path.Combine(strPathHTMLReport, "Images");
                            if (!Directory.Exists(_imagePath)) Directory.CreateDirectory(_imagePath);

                            _imagePath = Path.Combine(_imagePath, "Rect" + color.R + color.G + color.B + ".png");

                            ReportPicture.CreateColorRectangle(color, _imagePath);
                            strTabActuallField[i, RV_Diagramm].value = "<img src='images/Rect" + color.R + color.G + color.B + ".png' width='" + 2 * (int)(collective[i - 1, 2] / 1000) + "' height='16' alt=''>";
                        }
                    }

                    
                    // Row formats: a narrow left-aligned number cell, right-aligned values, and a
                    // left-aligned legend and bar.
                    strTabActuallField[i, RV_Number].format = Constant.FormatVLegendeBright;
                    strTabActuallField[i, RV_Number].format.width = 25;
                    strTabActuallField[i, RV_Number].format.prozent = false;

                    // Starts at RV_Legend, so the legend cell also gets the value format before
                    // being switched to left alignment below.
                    for (int j = RV_Legend; j < RV_Count; j++)
                    {
                        strTabActuallField[i, j].format = Constant.FormatValueBright;
                        strTabActuallField[i, j].format.align = Alignment.Right;
                    }

                    strTabActuallField[i, RV_Legend].format.align = Alignment.Left;
                    strTabActuallField[i, RV_Number].format.align = Alignment.Left;

                    if (runtimeField.TabelDiagramPossible) strTabActuallField[i, RV_Diagramm].format.align = Alignment.Left;

                    // The header row is rewritten on every pass with the same content. The legend
                    // and cumulation captions come from the field's BDdata entry, keyed by its hex
                    // ID and the X or Y suffix.
                    strTabActuallField[0, RV_Number].value = "N°";
                    strTabActuallField[0, RV_Legend].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + strModeIdentifier_caps, "???");
                    strTabActuallField[0, RV_Cummulated].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");


                    // Headers for optional columns use the same conditions as their data cells, so
                    // only columns that are present get a label.
                    if (blShowValueRaw) strTabActuallField[0, RV_Raw].value = rm.GetString("RIO_Raw");
                    if (blShowPercentAbs && runtimeField.TabelAbsPartPossible) strTabActuallField[0, RV_AbsPart].value = rm.GetString("RIO_Absolute");
                    if (blShowPercentRel && runtimeField.TabelPercentagePossible) strTabActuallField[0, RV_Rel].value = rm.GetString("RIO_Relative");
                    if (blShowPercentSum && runtimeField.TabelPercentageSumPossible) strTabActuallField[0, RV_PartSum].value = rm.GetString("RIO_PercTotal");
                    if (blShowValueSum && runtimeField.TabelFieldSumPossible) strTabActuallField[0, RV_FieldSum].value = rm.GetString("RIO_FieldValueTotal");
                    if (runtimeField.TabelDiagramPossible) strTabActuallField[0, RV_Diagramm].value = rm.GetString("RIO_Bar");

                    strTabActuallField[0, RV_Number].format = Constant.FormatHLegendBlueBright;
                    strTabActuallField[0, RV_Number].format.width = 25;
                    strTabActuallField[0, RV_Number].format.prozent = false;

                    strTabActuallField[0, RV_Legend].format = Constant.FormatHLegendBlueBright;
                    strTabActuallField[0, RV_Cummulated].format = Constant.FormatHLegendBlueBright;
                    if(blShowValueRaw)  strTabActuallField[0, RV_Raw].format = Constant.FormatHLegendBlueBright;
                    if(blShowPercentAbs && runtimeField.TabelAbsPartPossible) strTabActuallField[0, RV_AbsPart].format = Constant.FormatHLegendBlueBright;
                    if(blShowPercentRel && runtimeField.TabelPercentagePossible) strTabActuallField[0, RV_Rel].format = Constant.FormatHLegendBlueBright;
                    if(blShowPercentSum && runtimeField.TabelPercentageSumPossible) strTabActuallField[0, RV_PartSum].format = Constant.FormatHLegendBlueBright;
                    if(blShowValueSum && runtimeField.TabelFieldSumPossible) strTabActuallField[0, RV_FieldSum].format = Constant.FormatHLegendBlueBright;
                    if (runtimeField.TabelDiagramPossible) strTabActuallField[0, RV_Diagramm].format = Constant.FormatHLegendBlueBright;
                }

                else//Wert State
                {
                    
                    // Group 10: column 2 shows collective column 0 as a count with thousands
                    // grouping. For X_Time fields, columns 3 to 5 show collective columns 1 to 3
                    // as times.
                    strTabActuallField[i, 2].value = Converter.sFormat.FormatToThousand(collective[i - 1, 0]);
                        
                    if (runtimeField.zTypes == RuntimeDataType.X_Time)
                    {
                        // Field 169 shows only its first time column; columns 4 and 5 stay blank.
                        if (runtimeField.ID == 169)
                        {
                            strTabActuallField[i, 3].value = Converter.GetTimeString(collective[i - 1, 1]);
                            strTabActuallField[i, 4].value = ""; 
                            Converter.GetTimeString(collective[i - 1, 1]);
                            strTabActuallField[i, 5].value = "";      
                        }
                        else
                        {
                            strTabActuallField[i, 3].value = Converter.GetTimeString(collective[i - 1, 1]);
                            strTabActuallField[i, 4].value = Converter.GetTimeString(collective[i - 1, 2]); 
                            strTabActuallField[i, 5].value = Converter.GetTimeString(collective[i - 1, 3]);     
                        }
                    }
                    
                    // Same row formatting as the other branch, over the fixed column count of
                    // group 10.
                    strTabActuallField[i, RV_Number].format = Constant.FormatVLegendeBright;
                    strTabActuallField[i, RV_Number].format.width = 25;
                    strTabActuallField[i, RV_Number].format.prozent = false;
                    for (int j = RV_Legend; j < RV_Count; j++)
                    {
                        strTabActuallField[i, j].format = Constant.FormatValueBright;
                        strTabActuallField[i, j].format.align = Alignment.Right;
                    }
                    strTabActuallField[i, RV_Legend].format.align = Alignment.Left;
                    strTabActuallField[i, RV_Number].format.align = Alignment.Left;

                    //// Add Column Headlines
                    strTabActuallField[0, RV_Number].value = "N°";
                    // Column 2 first gets the cumulation caption. For X_Time fields it is replaced
                    // below by the activations caption, so this order decides the final header.
                    strTabActuallField[0, RV_Legend].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + strModeIdentifier_caps, "???");
                    strTabActuallField[0, RV_Cummulated].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");
                    strTabActuallField[0, RV_Number].format = Constant.FormatHLegendBlueBright;
                    strTabActuallField[0, RV_Legend].format = Constant.FormatHLegendBlueBright;
                    strTabActuallField[0, RV_Cummulated].format = Constant.FormatHLegendBlueBright;

                    if (runtimeField.zTypes == RuntimeDataType.X_Time)
                    {
                        if (runtimeField.ID == 169)
                        {
                            strTabActuallField[0, 2].value = rm.GetString("BD_Activations");
                            strTabActuallField[0, 3].value = rm.GetString("BD_TimeSignalFalse");
                            strTabActuallField[0, 4].value = "";
                            strTabActuallField[0, 5].value = "";

                            // The blank header cells of field 169 get the empty-value format
                            // instead of the header style.
                            strTabActuallField[0, 3].format = Constant.FormatHLegendBlueBright;
                            strTabActuallField[0, 4].format = Constant.FormatEmptyValue;
                            strTabActuallField[0, 5].format = Constant.FormatEmptyValue;
                        }
                        
                        else
                        {
                            strTabActuallField[0, 2].value = rm.GetString("BD_Activations");
                            strTabActuallField[0, 3].value = rm.GetString("BD_TimeActiveSignal");
                            strTabActuallField[0, 4].value = rm.GetString("BD_TimeSignalFalse");
                            strTabActuallField[0, 5].value = rm.GetString("BD_TimeSignalNA");
                            strTabActuallField[0, 3].format = Constant.FormatHLegendBlueBright;
                            strTabActuallField[0, 4].format = Constant.FormatHLegendBlueBright;
                            strTabActuallField[0, 5].format = Constant.FormatHLegendBlueBright;
                        }
                    }
                }
                #endregion
            }

            // The comment box goes above the table; the X or Y identifier selects the matching
            // comment text.
            strHTMLCode += "<br>" + this.CreateHTMLCodeRuntimePageTableComment(runtimeField, strModeIdentifier_caps) + HTMLWriter.TagBR();
            strHTMLCode += HTMLWriter.Table(strTabActuallField, 0, 0, 100, true).ToString() + HTMLWriter.TagBR();

            return strHTMLCode;
        }

        /// <summary>
        /// Builds a two-cell box with an info icon and the field's comment text for axis
        /// IdentifierXY. An empty text is replaced by the localized "no comment" string, and each
        /// "|" in the text becomes a line break. Exceptions are logged and return an empty string.
        /// </summary>
        private string CreateHTMLCodeRuntimePageTableComment(RuntimeDataField runtimeField, string IdentifierXY)
        {
            try
            {
                string data;
                // The text is looked up under node "Id" plus the four hex digits of the ID, with
                // key "Comment" plus X or Y.
                data = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "Comment" + IdentifierXY, "???");
                if (data == "")
                {
                    data = rm.GetString("BD_NoComment");           //No description available
                }
                data = data.Replace("|", "<br>");
                // The icon cell is fixed at width 30; the text cell gets width -1.
                HtmlTabField[,] strTabLocation = new HtmlTabField[1, 2];
                strTabLocation[0, 0].value = "<img src='../images/infoinf.gif'>";
                strTabLocation[0, 1].value = data;
                strTabLocation[0, 0].format.align = Alignment.Left;
                strTabLocation[0, 0].format.classe = HtmlStyle.RuntimeReportValue;
                strTabLocation[0, 0].format.valign = Valignment.Middle;
                strTabLocation[0, 0].format.width = 30;
                strTabLocation[0, 0].format.prozent = false;
                strTabLocation[0, 1].format.align = Alignment.Left;
                strTabLocation[0, 1].format.classe = HtmlStyle.RuntimeReportValue;
                strTabLocation[0, 1].format.valign = Valignment.Middle;
                strTabLocation[0, 1].format.width = -1;
                strTabLocation[0, 1].format.prozent = false;

                return HTMLWriter.Table(strTabLocation, 0, 0, 100, true).ToString();
            }
            catch (Exception subException)
            {
                objLogger.Log(subException);
                return "";
            }
        }

        /// <summary>
        /// Writes a complete HTML document to filename: a head with title and the embedded style
        /// sheet, then a white body with additionalHTMLCode as content. Returns true on success, or
        /// false after logging any exception.
        /// </summary>
        private bool WriteRuntimePage(string filename, string additionalHTMLCode)
        {
            FileStream fileStream = null;
            StreamWriter streamWriter = null;

            try
            {
                // FileMode.Create truncates an existing file, so each call writes the page from
                // scratch.
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                streamWriter = new StreamWriter(fileStream, Encoding.UTF8);

                streamWriter.BaseStream.Seek(0, SeekOrigin.End);

                // Fixed order: document type, html, head with title and style sheet, body with
                // content, body end.
                streamWriter.WriteLine(HTMLWriter.Doctype());
                streamWriter.WriteLine(HTMLWriter.TagHtml());
                streamWriter.WriteLine(HTMLWriter.TagHead());
                streamWriter.WriteLine(HTMLWriter.TagTitle("Runtime Data Report"));
                streamWriter.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                streamWriter.WriteLine(HTMLWriter.TagHeadEnd());

                streamWriter.WriteLine(HTMLWriter.TagBody(Color.White, 0));

                //Inhalt schreiben
                streamWriter.WriteLine(HTMLWriter.Text(additionalHTMLCode));

                streamWriter.WriteLine(HTMLWriter.TagBodyEnd());

                // Flush is needed because only the FileStream is closed in finally. Closing it
                // does not empty the StreamWriter's buffer, so without this step the end of the
                // page could be lost.
                streamWriter.Flush();
            }
            catch (Exception subException)
            {
                objLogger.Log(subException);
                return false;
            }
            finally
            {
                // Closing the underlying stream releases the file handle on both the success and
                // the failure path.
                if (fileStream != null) fileStream.Close();
            }

            return true;
        }

        /// <summary>
        /// Overload chain: no file-name appendix here; the next overload adds no "no chart" flag
        /// and Color.Transparent.
        /// </summary>
        public string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY)
        {
            return this.CreateHTMLCodeRuntimeDiagramCharting(Datafield, DataMatrix, Xcollect, Ycollect, LegendarrayX, LegendarrayY, "");
        }

        public string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY, string _Filename_Appendix)
        {
            return this.CreateHTMLCodeRuntimeDiagramCharting(Datafield, DataMatrix, Xcollect, Ycollect, LegendarrayX, LegendarrayY, _Filename_Appendix, false, Color.Transparent);
        }

        /// <summary>
        /// Builds chart HTML for a field: pie and/or XY images, or, for IDs 551 to 555, a
        /// percentage grid in place of the charts. Returns "" when Datafield is null or its data is
        /// invalid. Returns an info box with the localized "no diagram" text when nothing was
        /// produced.
        /// </summary>
        public string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY, string _Filename_Appendix, bool CreateNoChartMessage, Color color) {
            string strHTMLCode = "";
            string[] tmpResult = null;
             
            // Chart files go to a "Runtime" subfolder of the report path; CreateDirectory does
            // nothing if the folder already exists.
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "Runtime"));
            if (Datafield != null)
            {
                // Invalid data yields an empty string without an info box.
                if (Datafield.DataIsValid)
                {
                    //****************** Kreisdiagramm generieren *******************
                    if (Datafield.Charting.Pie.IsPie)
                    {
                        // The pie needs the X collection and its legends; without them, the pie is
                        // skipped.
                        if ((Xcollect != null) && (LegendarrayX != null))
                        {

                            // The base name is "DiagramPie_" + appendix + decimal ID, e.g.
                            // appendix "A" and ID 42 give "Runtime\DiagramPie_A42".
                            // CreateDiagramPie returns image paths, each emitted as an img tag
                            // followed by two line breaks.
                            tmpResult = CreateDiagramPie(Path.Combine(strPathHTMLReport, "Runtime\\DiagramPie_" + _Filename_Appendix + Datafield.ID.ToString()), Datafield, Xcollect, LegendarrayX, color);
                            if (tmpResult != null)
                            {
                                for (int i = 0; i < tmpResult.Length; i++)
                                {
                                    strHTMLCode += "<img border='0' src='" + tmpResult[i] + "'>";
                                    strHTMLCode += "<br>";
                                    strHTMLCode += "<br>";
                                }
                            }
                        }
                    }


                    //****************** Koordinatendiagramm generieren *******************
                    if (Datafield.Charting.XY.IsXY)
                    {
                        // Only the two legends are checked here; DataMatrix is passed as given.
                        if ((LegendarrayX != null) && (LegendarrayY != null))
                        {
                            // The XY chart uses the full DataMatrix rather than Xcollect, and its
                            // images follow the pie images in the same string.
                            tmpResult = CreateDiagramXY(Path.Combine(strPathHTMLReport,"Runtime\\DiagramXY_" + _Filename_Appendix + Datafield.ID.ToString()), Datafield, DataMatrix, LegendarrayX, LegendarrayY);

                            if (tmpResult != null)
                            {
                                for (int i = 0; i < tmpResult.Length; i++)
                                {
                                    strHTMLCode += "<img border='0' src='" + tmpResult[i] + "'>";
                                    strHTMLCode += "<br>";
                                    strHTMLCode += "<br>";
                                }
                            }
                        }
                    }
                    strHTMLCode = strHTMLCode.Trim();


                    //Wenn es sich um ein Triple Feld handelt, so erstelle eine Tabelle statt eines Diagramms
                    if ((Datafield.ID <= 555) && (Datafield.ID >= 551))
                    {
                        // Grid layout: rows 0..yNum-1 hold the Y classes with the highest at the
                        // top, and row yNum holds the X legends. Column 0 holds the Y legends;
                        // columns 1..xNum hold the cells.
                        HtmlTabField[,] tmpHTMLField = new HtmlTabField[Datafield.yNum + 1, Datafield.xNum + 1];
                        // Zeilennamen
                        String strDescriptionX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "LabelFieldX", "?");
                        String strUnitX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "UnitX", "?");

                        String[] strColums = new String[strDescriptionX.Split(';').Length];
                        if (strDescriptionX != "?")
                        {
                            strColums = strDescriptionX.Split(';');
                            if (strColums.Length == Datafield.xNum)
                            {
                                //Einheiten den Spalten hinzufügen
                                strColums = RuntimeHelpers.FormatUnits(strColums, strUnitX);
                            }
                        }

                        //Spaltennamen
                        String strDescriptionY = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "LabelFieldY", "?");
                        String strUnitY = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "UnitY", "?");

                        String[] strRows = new String[strDescriptionX.Split(';').Length];
                        if (strDescriptionY != "?")
                        {
                            strRows = strDescriptionY.Split(';');
                            if (strRows.Length == Datafield.yNum)
                            {
                                //Einheiten den Spalten hinzufügen
                                strRows = RuntimeHelpers.FormatUnits(strRows, strUnitY);
                            }
                        }

                        //Spaltennamen eintragen
                        for (int k = 0; k < Datafield.xNum; k++)
                        {
                            // Column k + 1 is used because column 0 holds the Y legends.
                            tmpHTMLField[Datafield.yNum, k + 1].value = LegendarrayX[k];
                            tmpHTMLField[Datafield.yNum, k + 1].format = Constant.FormatHLegendBlueBright;
                        }

                        //Zeilennamen eintragen
                        for (int k = 0; k < Datafield.yNum; k++)
                        {
                            // Y legends are reversed: with yNum 3, row 0 gets LegendarrayY[2] and
                            // row 2 gets LegendarrayY[0].
                            tmpHTMLField[k, 0].value = LegendarrayY[Datafield.yNum - (1 + k)];
                            tmpHTMLField[k, 0].format = Constant.FormatHLegendBlueBright;
                            tmpHTMLField[k, 0].format.width = 20;
                        }

                        //Gesamtwert
                        double tmpGesamt = 0;
                        // Sum of all cells; Values is indexed [x, y].
                        for (int k = 0; k < Datafield.yNum; k++)
                        {
                            for (int l = 0; l < Datafield.xNum; l++)
                            {
                                tmpGesamt = tmpGesamt + Datafield.Values[l, k];
                            }
                        }

                        //Zelleninhalt eintragen
                        double tmpProzent;
                        for (int i = 0; i < Datafield.xNum; i++)
                        {
                            for (int j = 0; j < Datafield.yNum; j++)
                            {
                                // Each cell shows its share of the total in percent. A total of 0
                                // gives 0 everywhere instead of dividing by zero. Example: a value
                                // of 5 out of a total of 20 gives 25.
                                if (tmpGesamt == 0)
                                    tmpProzent = 0;
                                else
                                    tmpProzent = (Datafield.Values[i, j] * 100) / tmpGesamt;

                                // Zero shares leave the cell without a value and give it the
                                // empty-value format.
                                if (tmpProzent == 0)
                                {
                                    // Y class j goes to row yNum - (j + 1), so j = 0 lands on the
                                    // bottom data row, just above the X legend row.
                                    tmpHTMLField[Datafield.yNum - (j + 1), i + 1].format = Constant.FormatEmptyValue;
                                }
                                else
                                {
                                    tmpHTMLField[Datafield.yNum - (j + 1), i + 1].value = RuntimeHelpers.GetIntToProzent(tmpProzent);
                                    tmpHTMLField[Datafield.yNum - (j + 1), i + 1].format = Constant.FormatValueBright;
                                }
                            }
                        }

                        //Tabelle anstelle des Diagramms einfügen
                        strHTMLCode = HTMLWriter.Table(tmpHTMLField, 0, 0, 100, true).ToString();
                    }

                    // Reached when no chart type is set, no images were returned, or the required
                    // legends were missing; builds the info box.
                    if (strHTMLCode == "")
                    {
                        strHTMLCode = rm.GetString("BD_NoDiagram");

                        HtmlTabField[,] strTabLocation = new HtmlTabField[1, 2];
                        strTabLocation[0, 0].value = "<img src='../images/infoinf.gif'>";
                        strTabLocation[0, 1].value = strHTMLCode;
                        strTabLocation[0, 0].format.align = Alignment.Left;
                        strTabLocation[0, 0].format.classe = HtmlStyle.RuntimeReportValue;
                        strTabLocation[0, 0].format.valign = Valignment.Middle;
                        strTabLocation[0, 0].format.width = 30;
                        strTabLocation[0, 0].format.prozent = false;
                        strTabLocation[0, 1].format.align = Alignment.Left;
                        strTabLocation[0, 1].format.classe = HtmlStyle.RuntimeReportValue;
                        strTabLocation[0, 1].format.valign = Valignment.Middle;
                        strTabLocation[0, 1].format.width = -1;
                        strTabLocation[0, 1].format.prozent = false;

                        // With CreateNoChartMessage set, the literal "<rb>" is returned and the
                        // info box is discarded.
                        if (CreateNoChartMessage) return "<rb>";

                        // Otherwise the info box is returned with a leading line break.
                        return "<br> " + HTMLWriter.Table(strTabLocation, 0, 0, 100, true).ToString();
                    }
                }
            }

            return strHTMLCode;
        }
    }
}
