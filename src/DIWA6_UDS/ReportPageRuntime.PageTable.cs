/*
 * Builds the HTML fragments and files for runtime-data report pages. These are a navigation bar
 * linking to neighbouring runtime pages, a value table for one axis of a runtime field, an
 * explanatory comment box, blocks of chart images, and the writer that wraps any fragment into a
 * complete page file. Link targets and chart files are derived from the report folder
 * strPathHTMLReport and the field ID. Header and notice texts come from the resource strings in rm
 * and the per-field texts in xmlTextaccessBDaxels. WriteRuntimePage takes a finished fragment as
 * additionalHTMLCode and writes the head, shared style sheet and body around it. The navigation,
 * comment and page-writing methods log exceptions through objLogger and return an empty or false
 * result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Resources;
using System.Drawing;

using dotnetCHARTING.WinForms;

using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.Converter;

using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    public partial class ReportPageRuntime : ReportPage
    {
        
        /// <summary>
        /// Builds two navigation bars for the page of runtimeField. Element 0 links to the plain
        /// runtime pages and element 1 to their "_Charting" variants with the same targets.
        /// NaviList maps a group key to its ordered page entries, and neighbouring groups are found
        /// in the dictionary's key order, wrapping from the last group to the first. If no entry's
        /// fieldKey equals runtimeField.ID, both elements are left null.
        /// </summary>
        private string[] CreateHTMLCodeRuntimePageNavigation(RuntimeDataField runtimeField, Dictionary<int, List<RuntimePageInfo>> NaviList)
        {

            string filename_1 = "";
            string filename_2 = "";
            string filename_3 = "";
            string filename_4 = "";
            string listordercharting_1 = "";
            string listordercharting_2 = "";
            string listordercharting_3 = "";
            string listordercharting_4 = "";
            // A new string[2] holds null in both slots until the matching entry is found.
            string[] result = new string[2];

            int PRE_Key = 0;
            int RET_Key = 0;
            int PRE_Group = 0;
            int RET_Group = 0;


            // Takes a snapshot of the keys so a group's position and its neighbours can be looked
            // up by index; the foreach below walks the same key order.
            List<int> GroupList = new List<int>(NaviList.Keys);
            int PreIndex = -1;
            int ReaIndex = -1;
            int pageIndex = 0;
            int placeIndex = 0;
            #region Key-List-Navigation
            try
            {
                // Frame for the Key-List-Navigation
                foreach (int ActualGroupIndex in NaviList.Keys)
                {
                    // Position of the current group within GroupList.
                    int index = GroupList.FindIndex(delegate(int Entrie) { return Entrie == ActualGroupIndex; });

                    // Neighbour groups wrap around. For keys [3,5,8], group 3 gets previous 8 and
                    // next 5, and group 8 gets previous 5 and next 3. ReaIndex holds the next
                    // group's key and PreIndex the previous group's key; both are dictionary keys,
                    // not list positions.
                    if (index == 0)
                    {
                        ReaIndex = GroupList[index + 1];
                        PreIndex = GroupList[GroupList.Count - 1];
                    }
                    else if (index == GroupList.Count - 1)
                    {
                        ReaIndex = GroupList[0];
                        PreIndex = GroupList[GroupList.Count-2];
                    }
                    else
                    {
                        ReaIndex = GroupList[index + 1];
                        PreIndex = GroupList[index - 1];
                    }

                    pageIndex++;
                    placeIndex = 0;

                    // placeIndex counts entries from 1 so it can be compared directly with Count.
                    foreach (RuntimePageInfo item in NaviList[ActualGroupIndex])
                    {
                        placeIndex++;


                        // Only the entry for the page being built produces output, and its links
                        // are chosen by its position within its group.
                        if (item.fieldKey == runtimeField.ID)
                        {
                            // PRE_Key feeds the "Last Group" link (first page of the previous
                            // group) and RET_Key the "Last Key" link. RET_Group feeds the "Next
                            // Key" link and PRE_Group the "Next Group" link (first page of the
                            // next group). A lone entry steps back to the previous group's last
                            // page and forward to the next group's first page.
                            if (NaviList[ActualGroupIndex].Count == 1)
                            {

                                PRE_Key = NaviList[PreIndex][0].fieldKey;
                                RET_Key = NaviList[PreIndex][NaviList[PreIndex].Count - 1].fieldKey;

                                PRE_Group = NaviList[ReaIndex][0].fieldKey;
                                RET_Group = NaviList[ReaIndex][0].fieldKey;
                            }
                            else if (placeIndex == 1)
                            {
                                PRE_Key = NaviList[PreIndex][0].fieldKey;
                                RET_Key = NaviList[PreIndex][NaviList[PreIndex].Count - 1].fieldKey;

                                PRE_Group = NaviList[ReaIndex][0].fieldKey;
                                RET_Group = NaviList[ActualGroupIndex][1].fieldKey;
                            }
                            else if (placeIndex == NaviList[ActualGroupIndex].Count)
                            {
                                PRE_Key = NaviList[PreIndex][0].fieldKey;
                                RET_Key = NaviList[ActualGroupIndex][NaviList[ActualGroupIndex].Count-2].fieldKey;

                                PRE_Group = NaviList[ReaIndex][0].fieldKey;
                                RET_Group = NaviList[ReaIndex][0].fieldKey;
                            }
                            else
                            {
                                PRE_Key = NaviList[PreIndex][0].fieldKey;
                                RET_Key = NaviList[ActualGroupIndex][placeIndex - 2].fieldKey;

                                PRE_Group = NaviList[ReaIndex][0].fieldKey;
                                RET_Group = NaviList[ActualGroupIndex][placeIndex].fieldKey;

                            }

                            // Keys are formatted as four uppercase hex digits, so key 26 links to
                            // "Runtime_ID_001A.htm" in the report folder.
                            filename_1 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + PRE_Key.ToString("X4") + @".htm");
                            filename_2 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + RET_Key.ToString("X4") + @".htm");
                            filename_3 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + PRE_Group.ToString("X4") + @".htm");
                            filename_4 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + RET_Group.ToString("X4") + @".htm");

                            // The same four targets with the "_Charting" suffix, for the chart
                            // version of each page.
                            listordercharting_1 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + PRE_Key.ToString("X4") + @"_Charting.htm");
                            listordercharting_2 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + RET_Key.ToString("X4") + @"_Charting.htm");
                            listordercharting_3 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + PRE_Group.ToString("X4") + @"_Charting.htm");
                            listordercharting_4 = Path.Combine(strPathHTMLReport, @"Runtime_ID_" + RET_Group.ToString("X4") + @"_Charting.htm");

                            // Bar order is left cap, Last Group, Last Key, label, Next Key, Next
                            // Group, right cap. Images are resolved relative to the page under
                            // ../images.
                            StringBuilder listorder = new StringBuilder();

                            listorder.Append("<table cellspacing='0' border='0px;'>");
                            listorder.Append("<tr  height='22px'>");

                            listorder.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");

                            listorder.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorder.Append("<a href='File:///" + filename_1 + " ' >");
                            listorder.Append(@"<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");

                            listorder.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorder.Append("<a href='File:///" + filename_2 + " ' >");
                            listorder.Append(@"<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");

                            listorder.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");

                            listorder.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorder.Append("<a href='File:///" + filename_4 + " ' >");
                            listorder.Append(@"<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");
                            
                            listorder.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorder.Append("<a href='File:///" + filename_3 + " ' >");
                            listorder.Append(@"<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");

                            listorder.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");

                            listorder.Append("</tr>");
                            listorder.Append("</table>");

                            // Built cell by cell like the first bar, differing only in the link
                            // targets.
                            StringBuilder listorderChart = new StringBuilder();
                            listorderChart.Append("<table cellspacing='0' border='0px;'>");
                            listorderChart.Append("<tr  height='22px'>");

                            listorderChart.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");

                            listorderChart.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorderChart.Append("<a href='File:///" + listordercharting_1 + " ' >");
                            listorderChart.Append(@"<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");

                            listorderChart.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorderChart.Append("<a href='File:///" + listordercharting_2 + " ' >");
                            listorderChart.Append(@"<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");

                            listorderChart.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");

                            listorderChart.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorderChart.Append("<a href='File:///" + listordercharting_4 + " ' >");
                            listorderChart.Append(@"<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");

                            listorderChart.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            listorderChart.Append("<a href='File:///" + listordercharting_3 + " ' >");
                            listorderChart.Append(@"<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");

                            listorderChart.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");

                            listorderChart.Append("</tr>");
                            listorderChart.Append("</table>");


                            // If several entries match the ID, the last one processed overwrites
                            // the earlier result.
                            result[0] = listorder.ToString();
                            result[1] = listorderChart.ToString();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception while indexing groups or entries is logged, and both bars become
                // empty strings rather than partial HTML.
                this.objLogger.Log(ex);
                result[0] = "";
                result[1] = "";
            }
            #endregion




            return result;
        }

        /// <summary>
        /// Renders the value table for one axis of runtimeField. Row 0 holds the headers; rows 1
        /// and up each hold one axis class, taking its label from Legendarray[i-1] and its numbers
        /// from collective row i-1. Columns 0 to 2 (number, label, value) are fixed. Optional
        /// columns follow in the order raw, absolute share, relative share, percentage sum, value
        /// sum and bar, each present only when both its setting and the field's matching flag allow
        /// it. Returns the axis comment box followed by the table, framed by line breaks.
        /// </summary>
        public string CreateHTMLCodeRuntimePageTable(RuntimeDataField runtimeField, long[,] collective , bool IsX, bool IsY, string[] Legendarray, string Unit)
        {
            int max = 0;
            string Htmlcode = "";

            // Placeholder size, replaced below when exactly one of IsX and IsY is set. If both or
            // neither are set, max stays 0, no rows are filled, and this 9-column array is
            // rendered as it is.
            HtmlTabField[,] TabelArray = new HtmlTabField[runtimeField.xNum + 1, 9];
            string identifierXY = "X";

            #region Preset for Additional Table Values
            // Global report settings decide which optional columns may appear.
            bool ShowValueSum = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueSum;
            bool ShowPercentSum = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentSum;
            bool ShowPercentRel = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentRel;
            bool ShowPercentAbs = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentAbs;
            bool ShowValueRaw = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueRaw;


            // dim counts the columns, and each p-variable is a column index. All optional
            // positions start at 3, and every enabled column shifts the ones after it one place
            // right.
            int dim = 3; 
            int pIndex = 0;
            int pLegY = 1;
            int pValueTime = 2;

            int pValueRaw = 3;
            int pPercentAbs = 3;
            int pPercentPrt = 3;
            int pPercentSum = 3;
            int pValueSum = 3;
            int pBar = 3;

            // Trace: with only raw and relative share enabled plus a diagram, raw lands at 3,
            // relative share at 4, bar at 5, and dim ends at 6. pPercentAbs also becomes 4 but is
            // never written, because its column is off.
            if (ShowValueRaw)
            {
                dim++;
                pPercentAbs++;
                pValueSum++;
                pBar++;
                pPercentPrt++;
                pPercentSum++;
            }
            if (ShowPercentAbs && runtimeField.TabelAbsPartPossible)
            {
                dim++;
                pValueSum++;
                pBar++;
                pPercentPrt++;
                pPercentSum++;
            }
            if (ShowPercentRel && runtimeField.TabelPercentagePossible)
            {
                dim++;
                pValueSum++;
                pBar++;
                pPercentSum++;
            }
            if (ShowPercentSum && runtimeField.TabelPercentageSumPossible)
            {
                dim++;
                pValueSum++;
                pBar++;
            }
            if (ShowValueSum && runtimeField.TabelFieldSumPossible)
            {
                dim++;
                pBar++;
            }
            if (runtimeField.TabelDiagramPossible)
            {
                dim++;
            }

            // Group 10 overrides this with a fixed layout. Float data gets six columns (number,
            // label, activations and three signal times); any other type gets only the three fixed
            // columns.
            if (runtimeField.Group == 10)
            {
                if (runtimeField.zTypes == RuntimeDataType.Float)
                    dim = 6;
                else
                    dim = 3;
            }




            #endregion


            #region Values for the X-Y-Position
            // The row count is the number of axis classes plus one header row.
            if (IsX && !IsY)
            {
                max = runtimeField.xNum + 1;
                TabelArray = new HtmlTabField[max, dim];
                identifierXY = "X";
            }
            else if (IsY && !IsX)
            {
                max = runtimeField.yNum + 1;
                TabelArray = new HtmlTabField[max, dim];
                identifierXY = "Y";
            }
            #endregion



            // Rows start at 1 because row 0 is the header. collective needs at least max-1 rows
            // and enough columns for the enabled options, and Legendarray needs at least max-1
            // entries.
            for (int i = 1; i < max; i++)
            {

                // The number shown in column 0 is the 1-based row index.
                TabelArray[i, pIndex].value = i.ToString();
                TabelArray[i, pLegY].value = Legendarray[i - 1];

                // collective columns are read as 0 value, 1 absolute share, 2 relative share, 3
                // percentage sum and 4 value sum.
                if (!(runtimeField.Group == 10))
                {
                    // Integer fields are shown as counts with thousands formatting; every other
                    // type is rendered through GetTimeString.
                    if (runtimeField.zTypes == RuntimeDataType.Integer)
                    {
                        TabelArray[i, pValueTime].value = Converter.sFormat.FormatToThousand(collective[i - 1, 0]);
                    }
                    else
                    {
                        TabelArray[i, pValueTime].value = Converter.GetTimeString(collective[i - 1, 0]);
                    }


                    if (ShowValueRaw) TabelArray[i, pValueRaw].value = collective[i - 1, 0].ToString();

                    if (ShowPercentAbs && runtimeField.TabelAbsPartPossible) TabelArray[i, pPercentAbs].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 1]);

                    if (ShowPercentRel && runtimeField.TabelPercentagePossible) TabelArray[i, pPercentPrt].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 2]);

                    if (ShowPercentSum && runtimeField.TabelPercentageSumPossible) TabelArray[i, pPercentSum].value = RuntimeHelpers.GetIntToProzent(collective[i - 1, 3]);

                    if (ShowValueSum && runtimeField.TabelFieldSumPossible)
                    {
                        if (runtimeField.zTypes == RuntimeDataType.Integer)
                            TabelArray[i, pValueSum].value = Converter.sFormat.FormatToThousand(collective[i - 1, 4]);
                        else
                            TabelArray[i, pValueSum].value = Converter.GetTimeString(collective[i - 1, 4]);
                    }

                    // Bar width is 2 pixels per thousand units of the relative-share column, using
                    // integer division. For example, 50000 gives 50 and so 100 pixels, and any
                    // value below 1000 gives width 0.
                    if (runtimeField.TabelDiagramPossible) TabelArray[i, pBar].value = "<img src='../images/BarBlue.png' width='" + 2 * (int)(collective[i - 1, 2] / 1000) + "' height='16' alt=''>";

                    TabelArray[i, pIndex].format = Constant.FormatVLegendeBright;
                    TabelArray[i, pIndex].format.width = 25;
                    TabelArray[i, pIndex].format.prozent = false;


                    // Every column except the number starts as a right-aligned value cell; the
                    // label and number columns are then switched to left alignment.
                    for (int j = 1; j < dim; j++)
                    {
                        TabelArray[i, j].format = Constant.FormatValueBright;
                        TabelArray[i, j].format.align = Alignment.right;
                    }

                    TabelArray[i, pLegY].format.align = Alignment.left;
                    TabelArray[i, pIndex].format.align = Alignment.left;

                    if (runtimeField.TabelDiagramPossible) TabelArray[i, pBar].format.align = Alignment.left;


                    // The header row is written inside the loop and rewritten on each pass, so it
                    // is only filled when there is at least one data row.
                    TabelArray[0, pIndex].value = "N°";
                    // Header texts are looked up per field by its four-digit hex ID and the axis
                    // letter. For example, ID 26 on the X axis reads "LegendDescriptionX" under
                    // "Id001A".
                    TabelArray[0, pLegY].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + identifierXY, "???");
                    TabelArray[0, pValueTime].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");

                    // Optional column headers come from the resource strings and are written at
                    // the same positions as their values.
                    if (ShowValueRaw) TabelArray[0, pValueRaw].value = rm.GetString("RIO_Raw");

                    if (ShowPercentAbs && runtimeField.TabelAbsPartPossible) TabelArray[0, pPercentAbs].value = rm.GetString("RIO_Absolute");

                    if (ShowPercentRel && runtimeField.TabelPercentagePossible) TabelArray[0, pPercentPrt].value = rm.GetString("RIO_Relative");

                    if (ShowPercentSum && runtimeField.TabelPercentageSumPossible) TabelArray[0, pPercentSum].value = rm.GetString("RIO_PercTotal");

                    if (ShowValueSum && runtimeField.TabelFieldSumPossible) TabelArray[0, pValueSum].value = rm.GetString("RIO_FieldValueTotal");

                    if (runtimeField.TabelDiagramPossible) TabelArray[0, pBar].value = rm.GetString("RIO_Bar");

                    TabelArray[0, pIndex].format = Constant.FormatHLegendBlueBright;
                    TabelArray[0, pIndex].format.width = 25;
                    TabelArray[0, pIndex].format.prozent = false;

                    TabelArray[0, pLegY].format = Constant.FormatHLegendBlueBright;
                    TabelArray[0, pValueTime].format = Constant.FormatHLegendBlueBright;

                    if (ShowValueRaw) TabelArray[0, pValueRaw].format = Constant.FormatHLegendBlueBright;

                    if (ShowPercentAbs && runtimeField.TabelAbsPartPossible) TabelArray[0, pPercentAbs].format = Constant.FormatHLegendBlueBright;

                    if (ShowPercentRel && runtimeField.TabelPercentagePossible) TabelArray[0, pPercentPrt].format = Constant.FormatHLegendBlueBright;

                    if (ShowPercentSum && runtimeField.TabelPercentageSumPossible) TabelArray[0, pPercentSum].format = Constant.FormatHLegendBlueBright;

                    if (ShowValueSum && runtimeField.TabelFieldSumPossible) TabelArray[0, pValueSum].format = Constant.FormatHLegendBlueBright;

                    if (runtimeField.TabelDiagramPossible) TabelArray[0, pBar].format = Constant.FormatHLegendBlueBright;
                }
                else
                {
                    // Group 10 rows put the count in column 2. Float fields add three durations,
                    // taken from collective columns 1 to 3, in columns 3 to 5.
                    TabelArray[i, 2].value = Converter.sFormat.FormatToThousand(collective[i - 1, 0]);
                    if (runtimeField.zTypes == RuntimeDataType.Float)
                    {
                        TabelArray[i, 3].value = Converter.GetTimeString(collective[i - 1, 1]);
                        TabelArray[i, 4].value = Converter.GetTimeString(collective[i - 1, 2]);
                        TabelArray[i, 5].value = Converter.GetTimeString(collective[i - 1, 3]);

                    }

                    TabelArray[i, 0].format = Constant.FormatVLegendeBright;
                    TabelArray[i, 0].format.width = 25;
                    TabelArray[i, 0].format.prozent = false;

                    for (int j = 1; j < dim; j++)
                    {
                        TabelArray[i, j].format = Constant.FormatValueBright;
                        TabelArray[i, j].format.align = Alignment.right;
                    }

                    TabelArray[i, pLegY].format.align = Alignment.left;
                    TabelArray[i, pIndex].format.align = Alignment.left;

                    // For non-Float group 10 fields, column 2 keeps the "LegendCummulation"
                    // header. For Float fields it is overwritten by the activations header just
                    // below.
                    TabelArray[0, pIndex].value = "N°";
                    TabelArray[0, pLegY].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + identifierXY, "???");
                    TabelArray[0, pValueTime].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");

                    TabelArray[0, 0].format = Constant.FormatHLegendBlueBright;
                    TabelArray[0, 1].format = Constant.FormatHLegendBlueBright;
                    TabelArray[0, 2].format = Constant.FormatHLegendBlueBright;

                    if (runtimeField.zTypes == RuntimeDataType.Float)
                    {
                        TabelArray[0, 2].value = rm.GetString("BD_Activations");
                        TabelArray[0, 3].value = rm.GetString("BD_TimeActiveSignal");
                        TabelArray[0, 4].value = rm.GetString("BD_TimeSignalFalse");
                        TabelArray[0, 5].value = rm.GetString("BD_TimeSignalNA");
                        TabelArray[0, 3].format = Constant.FormatHLegendBlueBright;
                        TabelArray[0, 4].format = Constant.FormatHLegendBlueBright;
                        TabelArray[0, 5].format = Constant.FormatHLegendBlueBright;
                    }

                }
            }

            // The axis comment box is placed before the table.
            Htmlcode = Htmlcode + "<br>" + CreateHTMLCodeRuntimePageTableComment(runtimeField, identifierXY);

            Htmlcode += HTMLWriter.TagBR();
            Htmlcode += HTMLWriter.Table(TabelArray,0,0,100,true).ToString();
            Htmlcode += HTMLWriter.TagBR();

            return Htmlcode;
        }
        
        /// <summary>
        /// Returns the explanatory box shown above a runtime table. It contains the field's text
        /// for the given axis ("CommentX" or "CommentY") in a one-row table, with an info icon cell
        /// of width 30 and a text cell of width -1.
        /// </summary>
        private string CreateHTMLCodeRuntimePageTableComment(RuntimeDataField runtimeField, string IdentifierXY)
        {
            string Comment = "";
            try
            {
                Comment = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "Comment" + IdentifierXY, "???");

                // Only an exactly empty string switches to the generic no-comment text.
                if (Comment == "")
                {
                    Comment = rm.GetString("BD_NoComment");
                }

                // "|" marks line breaks in the stored text, so "Line1|Line2" becomes
                // "Line1<br>Line2".
                Comment = Comment.Replace("|", "<br>");

                HtmlTabField[,] comment = new HtmlTabField[1, 2];

                comment[0, 0].value = @"<img src='../images/infoinf.gif'>";
                comment[0, 1].value = Comment;

                comment[0, 0].format.align = Alignment.left;
                comment[0, 0].format.classe = HtmlStyle.tabelCommentCommentRDB;
                comment[0, 0].format.valign = Valignment.vcenter;
                comment[0, 0].format.width = 30;
                comment[0, 0].format.prozent = false;

                comment[0, 1].format.align = Alignment.left;
                comment[0, 1].format.classe = HtmlStyle.tabelCommentCommentRDB;
                comment[0, 1].format.valign = Valignment.vcenter;
                comment[0, 1].format.width = -1;
                comment[0, 1].format.prozent = false;

                return HTMLWriter.Table(comment, 0, 0, 100, true).ToString();

            }
            catch (Exception ex)
            {
                // On any failure the box is left out: the error is logged and an empty string is
                // returned.
                this.objLogger.Log(ex);
                return "";
            }
        }

       /// <summary>
       /// Writes one complete HTML page: the doctype, a head with the title and the shared style
       /// sheet, then a body holding additionalHTMLCode. Returns true on success; any exception is
       /// logged and reported as false.
       /// </summary>
       private Boolean WriteRuntimePage(string filename, string additionalHTMLCode)
        {
            FileStream s1 = null;
            StreamWriter Start_File = null;

            try
            {
                // FileMode.Create replaces any existing file, so the page is always written from
                // scratch and the seek to the end stays at position 0.
                s1 = new FileStream(filename, FileMode.Create, FileAccess.Write);
                Start_File = new StreamWriter(s1, Encoding.UTF8);
                Start_File.BaseStream.Seek(0, SeekOrigin.End);

                Start_File.WriteLine(HTMLWriter.Doctype());
                Start_File.WriteLine(HTMLWriter.TagHtml());
                Start_File.WriteLine(HTMLWriter.TagHead());
                Start_File.WriteLine(HTMLWriter.TagTitle("Runtime Data Report"));
                Start_File.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                Start_File.WriteLine(HTMLWriter.TagHeadEnd());
                Start_File.WriteLine(HTMLWriter.TagBody(Color.White, 0));

                Start_File.WriteLine(HTMLWriter.Text(additionalHTMLCode));

                Start_File.WriteLine(HTMLWriter.TagBodyEnd());

                // The finally block closes only the FileStream, which does not flush the
                // StreamWriter's buffer. This Flush is what actually puts the text into the file.
                Start_File.Flush();
 

                return true;
            }
            catch (Exception err)
            {
                this.objLogger.Log(err);
                return false;
            }
            finally
            {
                // The stream is closed on both success and failure, so the file handle is released
                // even after a logged exception.
                if (s1 != null)
                    s1.Close();
            }
        }


       /// <summary>
       /// Convenience overload with no file-name appendix, using the notice table when no chart
       /// exists.
       /// </summary>
       public string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY)
       {
           return CreateHTMLCodeRuntimeDiagramCharting(Datafield, DataMatrix, Xcollect, Ycollect, LegendarrayX, LegendarrayY, "");
       }

       /// <summary>
       /// Same as above but with an appendix; the notice table is still used when no chart exists.
       /// </summary>
       public string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY, string _Filename_Appendix)
       {
           return CreateHTMLCodeRuntimeDiagramCharting(Datafield, DataMatrix, Xcollect, Ycollect, LegendarrayX, LegendarrayY, _Filename_Appendix, false);
       }

       /// <summary>
       /// Generates the field's pie and XY diagrams under the "Runtime" subfolder of the report and
       /// returns one img tag per image, each followed by two breaks. When both flags are set, both
       /// kinds are emitted, pie first. With no image, it returns a notice box saying no diagram
       /// exists, or a short literal string if CreateNoChartMessage is set.
       /// </summary>
       public string CreateHTMLCodeRuntimeDiagramCharting(RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY, string _Filename_Appendix, bool CreateNoChartMessage)
       {
           string Htmlcode = "";
           string[] diagrampath = null;

           // CreateDirectory does nothing when the folder already exists, so repeated calls are
           // harmless.
           Directory.CreateDirectory(Path.Combine(strPathHTMLReport, @"Runtime"));

           if (Datafield.Charting.Pie.IsPie)
           {
               // The file base name uses the decimal ID, not hex: appendix "A_" and ID 26 give
               // "Runtime\DiagramPie_A_26". The returned paths go into the src attribute
               // unchanged.
               diagrampath = CreateDiagramPie(Path.Combine(strPathHTMLReport, @"Runtime\DiagramPie_" + _Filename_Appendix + Datafield.ID.ToString()), Datafield, Xcollect, LegendarrayX);
               if (diagrampath != null)
               {
                   for (int i = 0; i < diagrampath.Length; i++)
                   {
                       Htmlcode = Htmlcode + "<img border='0' src='" + diagrampath[i] + "'>";
                       Htmlcode += @"<br>";
                       Htmlcode += @"<br>";
                   }

               }
           }

           // The XY chart uses the full DataMatrix with both legends, whereas the pie uses only
           // Xcollect and the X legend.
           if (Datafield.Charting.XY.IsXY)
           {
               diagrampath = CreateDiagramXY(Path.Combine(strPathHTMLReport, @"Runtime\DiagramXY_" + _Filename_Appendix + Datafield.ID.ToString()), Datafield, DataMatrix, LegendarrayX, LegendarrayY);
               if (diagrampath != null)
               {
                   for (int i = 0; i < diagrampath.Length; i++)
                   {
                       Htmlcode = Htmlcode + "<img border='0' src='" + diagrampath[i] + "'>";
                       Htmlcode += @"<br>";
                       Htmlcode += @"<br>";
                   }
               }
           }

           // Trim removes only surrounding whitespace, so any non-empty result contains at least
           // one img tag.
           Htmlcode = Htmlcode.Trim();

           // An empty result means neither diagram type was enabled, or the creators returned null
           // or no paths.
           if (Htmlcode == "")
           {
               Htmlcode = rm.GetString("BD_NoDiagram");
               HtmlTabField[,] comment = new HtmlTabField[1, 2];

               comment[0, 0].value = @"<img src='../images/infoinf.gif'>";
               comment[0, 1].value = Htmlcode;

               comment[0, 0].format.align = Alignment.left;
               comment[0, 0].format.classe = HtmlStyle.tabelCommentCommentRDB;
               comment[0, 0].format.valign = Valignment.vcenter;
               comment[0, 0].format.width = 30;
               comment[0, 0].format.prozent = false;

               comment[0, 1].format.align = Alignment.left;
               comment[0, 1].format.classe = HtmlStyle.tabelCommentCommentRDB;
               comment[0, 1].format.valign = Valignment.vcenter;
               comment[0, 1].format.width = -1;
               comment[0, 1].format.prozent = false;
               
               // The notice table is built in both cases but returned only when
               // CreateNoChartMessage is false.
               if (CreateNoChartMessage)
                   return "<rb>";
               else
                   return "<br> " + HTMLWriter.Table(comment, 0, 0, 100, true).ToString();
           }
           else
               return Htmlcode;
       }

    }
}
