/*
 * Builds the HTML pieces of a runtime dataset report page and writes the finished page to disk.
 * CreateHTMLCodeRuntimePageNavigation makes two navigation bars, one for the standard page and one
 * for the chart page, that link to the neighbouring dataset and group.
 * CreateHTMLCodeRuntimePageTable lays out the value table, with optional columns chosen by
 * settings and by the field's flags, and puts a comment box from
 * CreateHTMLCodeRuntimePageTableComment above it. CreateHTMLCodeRuntimeDiagramCharting collects
 * the chart images, and WriteRuntimePage wraps a given fragment in the page head and body. All of
 * them share strPathHTMLReport, the resource strings in rm, the language data in
 * xmlTextaccessBDaxels and objLogger, which the methods with a catch use to log failures before
 * returning an empty string or false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;

using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;


namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public partial class ReportPageRuntime : ReportPage
    {

        /// <summary>
        /// Create the navigation panel for the html report file. Exp. the figures Use in Runtme Datasets  file.
        /// Each time containing the actual selected with all 4 Links for to the other datasets.
        /// </summary>
        /// <param name="runtimeField">The datafield that what the dataset of which file to be created, the navigation should be made.</param>
        /// <param name="NaviList">The navigation list it containes the list of the a sorted dictionary by groups and the index the datasests for each group.</param>
        /// <returns>returns a sting array with the 2 different different kind of navigation panels.
        /// The 1. one is standart,  the 2. one is for the diagramm file  </returns>
        private string[] CreateHTMLCodeRuntimePageNavigation(RuntimeDataField runtimeField, Dictionary<int,List<RuntimePageInfo>> NaviList)
        {
            string PreviousGroupNavi = "";
            string PreviousKeyNavi = "";
            string NextGroupNavi = "";
            string NextKeyNavi = "";

            string PreviousGroupNaviCharting = "";
            string PreviousKeyNaviCharting = "";
            string NextGroupNaviCharting = "";
            string NextKeyNaviCharting = "";

            // Slot 0 holds the bar for the standard page and slot 1 the bar for the chart page; if
            // runtimeField.ID is found in no group, both slots stay null.
            string[] ReturnArray = new string[2];

            int PrevousGroup = 0;
            int PrevousField = 0;
            int NextGroup = 0;
            int NextField = 0;
            
            // GroupKeys copies the keys in the dictionary's enumeration order, which is the same
            // order the outer loop walks, so a group's position here decides which groups count as
            // previous and next.
            List<int> GroupKeys = new List<int>(NaviList.Keys);

            int IndexPrev = -1;
            int IndexNext = -1;

            int FieldCount = 0;
            int Indexered = 0;

            try
            {
                // Every group is visited, even after the field has been found; each group's
                // neighbours are worked out first so they are ready if the field belongs to it.
                foreach (int ActualGroupIndex in NaviList.Keys)
                {
                    // Position of the current group in GroupKeys; neighbours wrap around, so the
                    // first group's previous is the last group and the last group's next is the
                    // first.
                    int FirstIndex = GroupKeys.FindIndex(new Predicate<int>(delegate(int Entrie) { return Entrie == ActualGroupIndex; }));
                    if (FirstIndex == 0)
                    {
                        // With only one group, the lookup at FirstIndex + 1 is out of range and
                        // throws, and the catch then returns two empty strings.
                        IndexNext = GroupKeys[FirstIndex + 1];
                        IndexPrev = GroupKeys[GroupKeys.Count - 1];
                    }
                    else if (FirstIndex == (GroupKeys.Count - 1))
                    {
                        // Example with keys 1, 4, 7 in that order: for 7 the next group is 1 and
                        // the previous is 4; for 1 the previous group is 7 and the next is 4.
                        IndexNext = GroupKeys[0];
                        IndexPrev = GroupKeys[GroupKeys.Count - 2];
                    }
                    else
                    {
                        IndexNext = GroupKeys[FirstIndex + 1];
                        IndexPrev = GroupKeys[FirstIndex - 1];
                    }

                    FieldCount++;

                    // Indexered is the 1-based position of the entry being checked within the
                    // current group's list.
                    Indexered=0;
                    foreach (RuntimePageInfo listInfo in NaviList[ActualGroupIndex])
                    {
                        Indexered++;
                        if (listInfo.fieldKey == runtimeField.ID)
                        {
                            // The four cases choose the neighbouring field. At a group edge the
                            // step crosses into the previous group's last entry or the next
                            // group's first entry, and otherwise it stays in the same list. The
                            // group links always point to the first entry of the previous or next
                            // group.
                            if (NaviList[ActualGroupIndex].Count == 1)
                            {
                                PrevousGroup = NaviList[IndexPrev][0].fieldKey;
                                PrevousField = NaviList[IndexPrev][NaviList[IndexPrev].Count - 1].fieldKey;

                                NextGroup = NaviList[IndexNext][0].fieldKey;
                                NextField=NaviList[IndexNext][0].fieldKey;
                            }
                            else if (Indexered == 1)
                            {
                                // First of several entries: the previous key steps back to the
                                // last entry of the previous group, and the next key is the second
                                // entry of this group.
                                PrevousGroup = NaviList[IndexPrev][0].fieldKey;
                                PrevousField = NaviList[IndexPrev][NaviList[IndexPrev].Count - 1].fieldKey;

                                NextGroup = NaviList[IndexNext][0].fieldKey;
                                NextField = NaviList[ActualGroupIndex][1].fieldKey;
                            }
                            else if (Indexered == NaviList[ActualGroupIndex].Count)
                            {
                                // Last of several entries: the previous key is the second-to-last
                                // entry of this group, and the next key moves to the first entry
                                // of the next group.
                                PrevousGroup = NaviList[IndexPrev][0].fieldKey;
                                PrevousField = NaviList[ActualGroupIndex][NaviList[ActualGroupIndex].Count - 2].fieldKey;

                                NextGroup = NaviList[IndexNext][0].fieldKey;
                                NextField = NaviList[IndexNext][0].fieldKey;
                            }
                            else
                            {
                                // Middle entry: because Indexered is 1-based, Indexered - 2 and
                                // Indexered are the zero-based neighbours. For entries 0x10, 0x11,
                                // 0x12 and a match on 0x11 (Indexered 2), these are 0x10 and 0x12.
                                PrevousGroup = NaviList[IndexPrev][0].fieldKey;
                                PrevousField = NaviList[ActualGroupIndex][Indexered-2].fieldKey;

                                NextGroup = NaviList[IndexNext][0].fieldKey;
                                NextField = NaviList[ActualGroupIndex][Indexered].fieldKey;
                            }

                            // Targets are absolute paths in the report folder, named after the key
                            // as four hex digits, e.g. key 0x1A gives Runtime_ID_001A.htm.
                            PreviousGroupNavi = Path.Combine(strPathHTMLReport, "Runtime_ID_" + PrevousGroup.ToString("X4") + ".htm");
                            PreviousKeyNavi = Path.Combine(strPathHTMLReport, "Runtime_ID_" + PrevousField.ToString("X4") + ".htm");
                            NextGroupNavi = Path.Combine(strPathHTMLReport, "Runtime_ID_" + NextGroup.ToString("X4") + ".htm");
                            NextKeyNavi = Path.Combine(strPathHTMLReport, "Runtime_ID_" + NextField.ToString("X4") + ".htm");

                            // The chart variants add _Charting before the extension, so the chart
                            // page's bar links only to other chart pages.
                            PreviousGroupNaviCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + PrevousGroup.ToString("X4") + "_Charting.htm");
                            PreviousKeyNaviCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + PrevousField.ToString("X4") + "_Charting.htm");
                            NextGroupNaviCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + NextGroup.ToString("X4") + "_Charting.htm");
                            NextKeyNaviCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + NextField.ToString("X4") + "_Charting.htm");


                            // Button order in the bar: previous group, previous key, the
                            // Navigation caption, next key, next group; the button images are
                            // addressed relative to the page as ../images.
                            StringBuilder sb = new StringBuilder();
                            sb.Append("<table cellspacing='0' border='0px;'>");
                            sb.Append("<tr  height='22px'>");
                            sb.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + PreviousGroupNavi + " ' >");
                            sb.Append("<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + PreviousKeyNavi + " ' >");
                            sb.Append("<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + NextKeyNavi + " ' >");
                            sb.Append("<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sb.Append("<a href='File:///" + NextGroupNavi + " ' >");
                            sb.Append("<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");
                            sb.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");
                            sb.Append("</tr>");
                            sb.Append("</table>");

                            // Same markup as the standard bar; only the four link targets differ.
                            StringBuilder sbc = new StringBuilder();
                            sbc.Append("<table cellspacing='0' border='0px;'>");
                            sbc.Append("<tr  height='22px'>");
                            sbc.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");
                            sbc.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sbc.Append("<a href='File:///" + PreviousGroupNaviCharting + " ' >");
                            sbc.Append("<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");
                            sbc.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sbc.Append("<a href='File:///" + PreviousKeyNaviCharting + " ' >");
                            sbc.Append("<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");
                            sbc.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");
                            sbc.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sbc.Append("<a href='File:///" + NextKeyNaviCharting + " ' >");
                            sbc.Append("<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");
                            sbc.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            sbc.Append("<a href='File:///" + NextGroupNaviCharting + " ' >");
                            sbc.Append("<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");
                            sbc.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");
                            sbc.Append("</tr>");
                            sbc.Append("</table>");

                            
                            // Both slots are set inside the match, so the result comes from the
                            // entry equal to runtimeField.ID; if that ID occurred more than once,
                            // the last match would win.
                            ReturnArray[0] = sb.ToString();
                            ReturnArray[1] = sbc.ToString();
                        }


                    }

                }
            }
            catch (Exception exc)
            {
                // Any exception, including the out-of-range lookups described above, is logged,
                // and both bars become empty strings instead of null.
                this.objLogger.Log(exc);
                ReturnArray[0] = "";
                ReturnArray[1] = "";
            }

            return ReturnArray;
        }

        /// <summary>
        /// Create the table navigation panel for the html report file. Exp. the table Use in Runtme Datasets  file.
        /// </summary>
        /// <param name="runtimeField">The datafield that what the dataset of which file to be created, the navigation should be made.</param>
        /// <param name="collective">collective array, Three dimensions are transferred here double-dimensional with data.</param>
        /// <param name="IsX">If the X arrray should be converted to html code True false</param>
        /// <param name="IsY">If the Y arrray should be converted to html code True false</param>
        /// <param name="Legendarray">legend string array to for all X or Y arrays for put in the HTML Table</param>
        /// <param name="Unit">Measuredvates Unit, not used</param>
        /// <returns></returns>
        private string CreateHTMLCodeRuntimePageTable(RuntimeDataField runtimeField, long[,] collective, bool IsX, bool IsY, string[] Legendarray, string Unit)
        {
            // NumProp is the row count including the header row 0; it stays 0 unless exactly one
            // of IsX and IsY is true.
            int NumProp = 0;
            string HTML = "";
            // Placeholder of xNum + 1 rows by 9 columns. It is replaced below when exactly one
            // axis is selected; otherwise it is passed to the writer with no cells filled and XY
            // left at X.
            HtmlTabField[,] table = new HtmlTabField[runtimeField.xNum + 1, 9];

            string XY = "X";

            // ShowAbsolutAnt is read from RuntimeDataShowPercentAbs and gates the absolute column,
            // while ShowPercentAbs is read from RuntimeDataShowPercentRel and gates the relative
            // column.
            bool ShowValue = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueSum;
            bool ShowPercentSum = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentSum;
            bool ShowPercentAbs = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentRel;
            bool ShowAbsolutAnt = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentAbs;
            bool ShowRaw = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueRaw;

            // Columns 0 to 2 are fixed: running number, legend text and the count or time value.
            // Each optional column starts at index 3 and is pushed right by one for each enabled
            // column before it, in the order raw, absolute, relative, percent of total, field
            // total, bar. ColumProp ends as the total column count.
            int ColumProp = 3;
            int ColumEntry = 0;
            int ColumRaw = 1;
            int ColumEvents2 = 2;
            int ColumEvents2Prt1 = 3;
            int ColumPercent = 3;
            int ColumPercentSum = 3;
            int ColumComb = 3;
            int ColumBarDiap = 3;
            int ColumBar = 3;

            // Example: with only ShowRaw and a possible diagram, ColumPercent is 3, ColumBar is 4
            // and ColumProp is 5.
            if(ShowRaw)
            {
                ColumProp++;
                ColumEvents2Prt1++;
                ColumBar++;
                ColumPercentSum++;
                ColumComb++;
                ColumBarDiap++;
            }

            // Every optional column needs both its setting and the matching Tabel...Possible flag
            // of the field; the same pairs gate the cells and headers further down.
            if(ShowAbsolutAnt && runtimeField.TabelAbsPartPossible)
            {
                ColumProp++;            
                ColumBar++;
                ColumPercentSum++;
                ColumComb++;
                ColumBarDiap++;
            }

            if (ShowPercentAbs && runtimeField.TabelPercentagePossible)
            {
                ColumProp++;            
                ColumBar++;
                ColumComb++;
                ColumBarDiap++;
            }

            if (ShowPercentSum && runtimeField.TabelPercentageSumPossible)
            {
                ColumProp++;            
                ColumBar++;
                ColumBarDiap++;
            }

            if (ShowValue && runtimeField.TabelFieldSumPossible)
            {
                ColumProp++;
                ColumBar++;                
            }

            // The bar column has no setting of its own and depends only on TabelDiagramPossible.
            if (runtimeField.TabelDiagramPossible)
            {
                ColumProp++;
            }

            // Group 10 ignores the optional columns: it has 6 columns for rdZ fields, the three
            // extra ones holding times, and only the 3 fixed ones otherwise.
            if (runtimeField.Group == 10) // EGR
            {
                if (runtimeField.zTypes == RuntimeDataType.rdZ) ColumProp = 6; else ColumProp = 3;
            }            
 
            // The row count comes from xNum or yNum of the selected axis plus one header row; XY
            // later selects the matching legend and comment texts.
            if (IsX && !IsY)
            {
                NumProp = runtimeField.xNum + 1;
                table = new HtmlTabField[NumProp, ColumProp];
                XY = "X";
            }
            else if (IsY && !IsX)
            {
                NumProp = runtimeField.yNum + 1;
                table = new HtmlTabField[NumProp, ColumProp];
                XY = "Y";
            }
           

            // Table row i shows row i - 1 of collective and Legendarray, so both need at least
            // NumProp - 1 rows. Collective columns used here: 0 main value, 1 absolute share, 2
            // relative share, 3 percent of total, 4 field total.
            for (int i = 1; i < NumProp; i++)
            {
                table[i, ColumEntry].value = i.ToString();
                table[i, ColumRaw].value = Legendarray[i - 1];

                if (!(runtimeField.Group == 10)) // EGR
                {
                    
                    // rdX fields show counts with thousands formatting; other types treat the
                    // value as a duration and print it through GetTimeString. The field total
                    // column follows the same rule.
                    if (runtimeField.zTypes == RuntimeDataType.rdX)
                    {
                        table[i, ColumEvents2].value = Converter.sFormat.FormatToThousand(collective[i - 1, 0]); 
                    }
                    else
                    {
                        table[i, ColumEvents2].value = Converter.GetTimeString(collective[i - 1, 0]); 
                    }
                    // The raw column shows the unformatted number from collective column 0.
                    if (ShowRaw) table[i, ColumPercent].value = collective[i - 1, 0].ToString();
                    if (ShowAbsolutAnt && runtimeField.TabelAbsPartPossible) table[i, ColumEvents2Prt1].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 1]);
                    if (ShowPercentAbs && runtimeField.TabelPercentagePossible) table[i, ColumPercentSum].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 2]);
                    if (ShowPercentSum && runtimeField.TabelPercentageSumPossible) table[i, ColumComb].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 3]);
                    if (ShowValue && runtimeField.TabelFieldSumPossible)
                    {
                        if (runtimeField.zTypes == RuntimeDataType.rdX) table[i, ColumBarDiap].value = Converter.sFormat.FormatToThousand(collective[i - 1, 4]); else table[i, ColumBarDiap].value = Converter.GetTimeString(collective[i - 1, 4]);
                    }
                    // Bar width in pixels is twice collective column 2 divided by 1000 with
                    // integer division, e.g. 45,500 gives 45 and a width of 90.
                    if (runtimeField.TabelDiagramPossible) table[i, ColumBar].value = "<img src='../images/BarBlue.png' width='"+(2*(int)(collective[i - 1, 2] / 1000))+"' height='16' alt=''>";

                    // Row formatting: the number column gets the legend style at a fixed width of
                    // 25. Columns 1 up to ColumProp - 1 get the bright value style, right-aligned,
                    // and then the legend text, number and bar columns are set back to left.
                    table[i, ColumEntry].format = Constant.FormatVLegende;
                    table[i, ColumEntry].format.width = 25;
                    table[i, ColumEntry].format.prozent = false;

                    for (int j = 1; j < ColumProp; j++)
                    {
                        table[i, j].format = Constant.FormatValueBright;
                        table[i, j].format.align = Alignment.right;
                    }

                    table[i, ColumRaw].format.align = Alignment.left;
                    table[i, ColumEntry].format.align = Alignment.left;
                    if (runtimeField.TabelDiagramPossible) table[i, ColumBar].format.align = Alignment.left;
                    


                    // The header row is filled inside the row loop, so it is rewritten with the
                    // same values for each row and stays empty when there are no data rows.
                    table[0, ColumEntry].value = "N°";
                    // Legend and value headers come from the language data, keyed by the field ID
                    // as four hex digits and the axis letter, e.g. Id001A with LegendDescriptionX;
                    // the optional column headers come from the resource strings.
                    table[0, ColumRaw].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + XY, "???");
                    table[0, ColumEvents2].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");
                    
                    if (ShowRaw) table[0, ColumPercent].value = rm.GetString("RIO_Raw");
                    if (ShowAbsolutAnt && runtimeField.TabelAbsPartPossible) table[0, ColumEvents2Prt1].value = rm.GetString("RIO_Absolute");
                    if (ShowPercentAbs && runtimeField.TabelPercentagePossible) table[0, ColumPercentSum].value = rm.GetString("RIO_Relative");
                    if (ShowPercentSum && runtimeField.TabelPercentageSumPossible) table[0, ColumComb].value = rm.GetString("RIO_PercTotal");
                    if (ShowValue && runtimeField.TabelFieldSumPossible) table[0, ColumBarDiap].value = rm.GetString("RIO_FieldValueTotal");
                    if (runtimeField.TabelDiagramPossible) table[0, ColumBar].value = rm.GetString("RIO_Bar");


                    table[0, ColumEntry].format = Constant.FormatHLegendBlue;
                    table[0, ColumEntry].format.width = 25;
                    table[0, ColumEntry].format.prozent = false;

                    table[0, ColumRaw].format = Constant.FormatHLegendBlue;
                    table[0, ColumEvents2].format = Constant.FormatHLegendBlue;
                    
                    if (ShowRaw) table[0, ColumPercent].format = Constant.FormatHLegendBlue;
                    if (ShowAbsolutAnt && runtimeField.TabelAbsPartPossible) table[0, ColumEvents2Prt1].format = Constant.FormatHLegendBlue;
                    if (ShowPercentAbs && runtimeField.TabelPercentagePossible) table[0, ColumPercentSum].format = Constant.FormatHLegendBlue;
                    if (ShowPercentSum && runtimeField.TabelPercentageSumPossible) table[0, ColumComb].format = Constant.FormatHLegendBlue;
                    if (ShowValue && runtimeField.TabelFieldSumPossible) table[0, ColumBarDiap].format = Constant.FormatHLegendBlue;
                    if (runtimeField.TabelDiagramPossible) table[0, ColumBar].format = Constant.FormatHLegendBlue;
                }
                else // EGR
                {
                    // Group 10 rows: column 2 always holds a count, and for rdZ fields columns 3
                    // to 5 show times taken from collective columns 1 to 3.
                    table[i, 2].value = Converter.sFormat.FormatToThousand(collective[i - 1, 0]);
                    if (runtimeField.zTypes == RuntimeDataType.rdZ)
                    {
                        table[i, 3].value = Converter.GetTimeString(collective[i - 1, 1]);
                        table[i, 4].value = Converter.GetTimeString(collective[i - 1, 2]);
                        table[i, 5].value = Converter.GetTimeString(collective[i - 1, 3]);
                    }

                    table[i, ColumEntry].format = Constant.FormatVLegende;
                    table[i, ColumEntry].format.width = 25;
                    table[i, ColumEntry].format.prozent = false;

                    for (int j = 1; j < ColumProp; j++)
                    {
                        table[i, j].format = Constant.FormatValueBright;
                        table[i, j].format.align = Alignment.right;
                    }

                    table[i, ColumRaw].format.align = Alignment.left;
                    table[i, ColumEntry].format.align = Alignment.left;

                    table[0, ColumEntry].value = "N°";
                    table[0, ColumRaw].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + XY, "???");
                    table[0, ColumEvents2].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");

                    table[0, ColumEntry].format = Constant.FormatHLegendBlue;
                    table[0, ColumRaw].format = Constant.FormatHLegendBlue;
                    table[0, ColumEvents2].format = Constant.FormatHLegendBlue;

                    if (runtimeField.zTypes == RuntimeDataType.rdZ)
                    {
                        // For rdZ the header of column 2 is replaced with the activations text,
                        // overriding the cummulation legend set just before.
                        table[0, ColumEvents2].value = rm.GetString("BD_Activations");
                        table[0, 3].value = rm.GetString("BD_TimeActiveSignal");
                        table[0, 4].value = rm.GetString("BD_TimeSignalFalse");
                        table[0, 5].value = rm.GetString("BD_TimeSignalNA");

                        table[0, 3].format = Constant.FormatHLegendBlue;
                        table[0, 4].format = Constant.FormatHLegendBlue;
                        table[0, 5].format = Constant.FormatHLegendBlue;
                    }
                
                }
            }

            // The result is a line break, the comment box for the axis, a line break, the table
            // and a final line break.
            HTML += "<br>" + CreateHTMLCodeRuntimePageTableComment(runtimeField, XY);
            HTML += HTMLWriter.TagBR();
            HTML += HTMLWriter.Table(table, 0, 0, 100, true).ToString();
            HTML += HTMLWriter.TagBR();

            return HTML;
        }

        /// <summary>
        /// Creates a little Html table for the report runtme datasetfiles, wen there are datafield comments available.
        /// </summary>
        /// <param name="runtimeField">The datafield that what the dataset of which file to be created, the navigation should be made.</param>
        /// <param name="IdentifierXY">"X" or "Y", selects the comment of the X or Y legend.</param>        
        /// <returns></returns>
        private string CreateHTMLCodeRuntimePageTableComment(RuntimeDataField runtimeField, string IdentifierXY)
        {
            try
            {
                // The comment is looked up in the language data for the field ID and axis, e.g.
                // Id001A with CommentY. An empty text is replaced by the no-comment resource
                // string, and each '|' becomes a line break.
                string BD_Kommentar = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "Comment" + IdentifierXY, "???");
                if (BD_Kommentar == "") 
                    BD_Kommentar = rm.GetString("BD_NoComment");
                BD_Kommentar = BD_Kommentar.Replace("|", "<br>");

                // One row with two cells: an info icon at a fixed width of 30 and the comment text
                // with width -1. Both cells use HtmlTable3 and vertical centring.
                HtmlTabField[,] table = new HtmlTabField[1, 2];
                table[0, 0].value = "<img src='../images/infoinf.gif'>";
                table[0, 1].value = BD_Kommentar;
                table[0, 0].format.align = Alignment.left;
                table[0, 0].format.classe = HtmlStyle.HtmlTable3;
                table[0, 0].format.valign = Valignment.middle;                
                table[0, 0].format.width = 30;
                table[0, 0].format.prozent = false;
                table[0, 1].format.align = Alignment.left;
                table[0, 1].format.classe = HtmlStyle.HtmlTable3;
                table[0, 1].format.valign = Valignment.middle;
                table[0, 1].format.width = -1;
                table[0, 1].format.prozent = false;

                return HTMLWriter.Table(table, 0, 0, 100, true).ToString();
            }
            catch (Exception exc)
            {
                // On any failure the error is logged, and the page gets no comment box instead of
                // an exception.
                this.objLogger.Log(exc);
                return "";
            }
        }

        /// <summary>
        /// writes a html file of type RUNTIME PAGE
        /// </summary>
        /// <param name="filename">the full filename to work with</param>
        /// <param name="additionalHTMLCode">additional html code that is to be added onto the file, exp.for the case of the runtime data, it's the graph / the navigation panel /the table+comment</param>
        /// <returns>true or false, that in case of a failure</returns>
        private bool WriteRuntimePage(string filename, string additionalHTMLCode)
        {
            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                // FileMode.Create creates the file or truncates it, so the seek to the end stays
                // at position 0 and the page replaces any earlier content.
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.UTF8);
                sw.BaseStream.Seek(0, SeekOrigin.End);

                // The page consists of the doctype, the html and head tags, the title, the style
                // and script block from the resources, and then the body with the given fragment,
                // ending with the body end tag.
                sw.WriteLine(HTMLWriter.Doctype());
                sw.WriteLine(HTMLWriter.TagHtml());
                sw.WriteLine(HTMLWriter.TagHead());
                sw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
                sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet)); //script
                sw.WriteLine(HTMLWriter.TagHeadEnd());
                sw.WriteLine(HTMLWriter.TagBody());
                sw.WriteLine(HTMLWriter.Text(additionalHTMLCode));
                sw.WriteLine(HTMLWriter.TagBodyEnd());
                // Flush before returning true: only the FileStream is closed in finally, so the
                // writer's buffer must already have reached the stream.
                sw.Flush();

                return true;
            }

            catch (Exception e)
            {
                // Errors such as a missing folder or a locked file are logged and reported as
                // false; the stream is still closed in finally.
                this.objLogger.Log(e);
                return false;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Writes a valid html code string.with all written  diagramms and certainly one. Img writes the path to the image.
        /// </summary>
        /// <param name="Datafield">The datafield that what the dataset of which file to be created,</param>
        /// <param name="DataMatrix">The Matrix Data</param>
        /// <param name="Xcollect">The X Values</param>
        /// <param name="Ycollect">The Y Values</param>
        /// <param name="LegendarrayX">legend string array to for all available X arrays containing co9mments</param>
        /// <param name="LegendarrayY">legend string array to for all available Y arrays containing co9mments</param>
        /// <returns></returns>
        private string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY)
        {
            string PicHTMLString = "";
            string[] picturepath;

            // Makes sure the Runtime subfolder exists before the diagram writers are called; the
            // call does nothing if the folder is already there.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(strPathHTMLReport, "Runtime"));

            if (Datafield.Charting.Pie.IsPie)
            {
                // The base path uses the field ID in decimal, unlike the hex names of the page
                // files, e.g. ID 0x1A gives Runtime\DiagramPie_26. Pie charts use only the X
                // values and the X legends.
                picturepath = CreateDiagramPie(Path.Combine(strPathHTMLReport, "Runtime\\DiagramPie_" + Datafield.ID.ToString()), Datafield, Xcollect, LegendarrayX);

                if (picturepath != null)
                {
                    for (int i = 0; i < picturepath.Length; i++)
                    {
                        // Each returned path becomes an image tag followed by two line breaks; the
                        // path is inserted as the writer returned it.
                        PicHTMLString = PicHTMLString + "<img border='0' src='" + picturepath[i] + "'>";
                        PicHTMLString += "<br>";
                        PicHTMLString += "<br>";
                    }
                }
            }
            // Both chart kinds may be enabled, in which case the XY images follow the pie images.
            // The XY chart uses the data matrix with both legend arrays.
            if (Datafield.Charting.XY.IsXY)
            {
                picturepath = CreateDiagramXY(Path.Combine(strPathHTMLReport, "Runtime\\DiagramXY_" + Datafield.ID.ToString()), Datafield, DataMatrix, LegendarrayX, LegendarrayY);

                if (picturepath != null)
                {
                    for (int i = 0; i < picturepath.Length; i++)
                    {
                        PicHTMLString = PicHTMLString + "<img border='0' src='" + picturepath[i] + "'>";
                        PicHTMLString += "<br>";
                        PicHTMLString += "<br>";
                    }
                }
            }

            // Trim removes only surrounding whitespace, so the string is empty only when no chart
            // kind was enabled or the writers returned null or empty arrays.
            PicHTMLString = PicHTMLString.Trim();

            if (PicHTMLString == "")
            {
                // Without images, the no-diagram text is shown in the same icon-and-text box as
                // the comment table, with a line break in front.
                PicHTMLString = rm.GetString("BD_NoDiagram");
                HtmlTabField[,] tablecom = new HtmlTabField[1, 2];
                tablecom[0, 0].value = "<img src='../images/infoinf.gif'>";
                tablecom[0, 1].value = PicHTMLString;
                tablecom[0, 0].format.align = Alignment.left;
                tablecom[0, 0].format.classe = HtmlStyle.HtmlTable3;
                tablecom[0, 0].format.valign = Valignment.middle;
                tablecom[0, 0].format.width = 30;
                tablecom[0, 0].format.prozent = false;
                tablecom[0, 1].format.align = Alignment.left;
                tablecom[0, 1].format.classe = HtmlStyle.HtmlTable3;
                tablecom[0, 1].format.valign = Valignment.middle;
                tablecom[0, 1].format.width = -1;
                tablecom[0, 1].format.prozent = false;

                return "<br> " + HTMLWriter.Table(tablecom, 0, 0, 100, true).ToString();
            }
            return PicHTMLString;
            
        }


    }
}
