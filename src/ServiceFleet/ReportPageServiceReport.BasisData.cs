/*
 * Builds the HTML for one block of a fleet service report: a grid with a row per parameter and a
 * column per vehicle, grouped under the section keys SR_Temps, SR_Braking, SR_LoadTrans,
 * SR_TimeGears, SR_Topo, SR_Engine and SR_Appl. The first vehicle's access flags decide which rows
 * exist. Each vehicle's pass fills its own column. HTMLWriter.Table then renders the grid under
 * the id TheBasisDataTab. An average column is added only outside interactive mode, and
 * interactive mode appends one script call per vehicle instead. Any exception is logged, shown in
 * a message box and replaced by an attention message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {

        /// <summary>
        /// Returns Base, a line break, the rendered table, any script snippets and three more
        /// breaks, or only Base plus a break when the table is switched off. ServiceFleetDataList
        /// must hold at least one entry, because element 0 is read before anything else.
        /// AverageData may be null; it is then ignored, and it is also ignored whenever
        /// MakeItInteractive is true. Vehicle i is rendered in column i + FirstDataRow, and its
        /// runtime data links use the 1-based number i + 1.
        /// </summary>
        private string GetHTMLCodeBasisData(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive, DIWAServiceReportData AverageData)
        {
            // Base is overwritten immediately below, and the catch block returns its own message
            // without using it.
            String Base = "";
            // The try covers the very first index into ServiceFleetDataList, so an empty list
            // raises ArgumentOutOfRangeException and a null list raises NullReferenceException.
            // Both end in the catch block below rather than in the caller.
            try
            {

                // This comment header is the prefix of both normal return paths, so it appears
                // even when the parameter table is switched off.
                Base = GetCommentHTMLString(rm.GetString("SR_Class"));

                {

                // Only element 0 is consulted here; the flags of the other vehicles never switch
                // the table on or off. When this is false, control falls through to the return
                // that yields only the header and a break.
                if (ServiceFleetDataList[0].SecurityShowSpecificParametersTable == true) 
                {
                    //Array that contains the table
                    HtmlTabField[,] RepTab = new HtmlTabField[30, 4 + ServiceFleetDataList.Count];

                    //calculate width of HTML Table cells for specific machines
                    Int32 CellWidth1 = 300;
                    // CellWidth1 is applied to column 0 and CellWidth2 to column 1 on almost every
                    // row. Vehicle columns and the average column never get an explicit width, so
                    // their width is left to HTMLWriter.Table and its formats.
                    Int32 CellWidth2 = 200;

                    // Collects one script tag per vehicle in interactive mode. Otherwise it is
                    // reset at the end of every pass, so it is appended to the output with nothing
                    // in it.
                    String s = "";

                    // Despite its name, FirstDataRow is a column index: the column of the first
                    // vehicle. With the default of 2 and a width of 4 + Count, the grid holds
                    // column 0 for names, column 1 for info text, vehicle columns 2 to Count+1, a
                    // trailing column at Count+2, and one last column at Count+3 that only the
                    // header row formats.
                    Int32 FirstDataRow = 2;

                    //are there some averagedata in here?
                    Boolean averageDataExist = false;
                    // The && order matters: the null check runs before DataIsValid is read, so a
                    // null AverageData never dereferences. Interactive mode excludes the average
                    // column outright, which later keeps the script's column number equal to i +
                    // 2.
                    if (MakeItInteractive == false && AverageData != null && AverageData.DataIsValid)
                    {
                        // Replaces the grid with one that is one column wider. With 3 vehicles
                        // this gives width 8: columns 0 and 1, column 2 for the average, vehicles
                        // in columns 3 to 5, the trailing column at 6 and the header-only column
                        // at 7.
                        RepTab = new HtmlTabField[30, 5 + ServiceFleetDataList.Count];

                        // Shifts every vehicle one column right so that column 2 is free for the
                        // average values.
                        FirstDataRow = 3;

                        // From here on, every write of average content into column 2 is gated by
                        // this flag and not by AverageData directly.
                        averageDataExist = true;
                    }

                    //set styles and values for the table
                    for (Int32 i = 0; i < ServiceFleetDataList.Count; i++)
                    {
                        //var for all rows:
                        int CurRow = 0;

                        // Each pass of the vehicle loop rebuilds the whole grid from row 0. Shared
                        // columns receive the same values again, and only column i + FirstDataRow
                        // carries vehicle-specific content. Every row check below reads element 0,
                        // not element i, so CurRow advances identically on each pass and each
                        // vehicle's values land on the same rows.
                        RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                        RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                        // Widths are set after the format is assigned, because assigning a format
                        // constant replaces the whole format, including any earlier width.
                        RepTab[CurRow, 0].format.width = CellWidth1;

                        RepTab[CurRow, 1].format = Constant.FormatHLegendBlueBright;
                        RepTab[CurRow, 1].format.width = CellWidth2;

                        // Styles this vehicle's header cell. Row 0 is the only row where the
                        // shared columns 0 and 1 use FormatHLegendBlueBright together with both
                        // widths.
                        RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                        // Count + FirstDataRow + 1 is the last index of the grid's second
                        // dimension in both layouts. For example, 2 vehicles without an average
                        // give width 6, and this writes column 5.
                        RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow + 1].format = Constant.FormatEmptyValue;

                        //if averagedata are selected, add the average column header:
                        if (averageDataExist)
                        {
                            RepTab[CurRow, 2].value = rm.GetString("SR_Average");
                            CreateToolTipHTMLCode(rm.GetString("SR_Average"), "");
                            // The average header uses FormatVLegendBright. The per-row section
                            // headers below use a separately named constant, FormatVLegendeBright.
                            RepTab[CurRow, 2].format = Constant.FormatVLegendBright;
                        }

                        // Column 0 holds row labels and column 1 the per-row info text from
                        // GetInfoText, and these two strings head them.
                        RepTab[CurRow, 0].value = rm.GetString("SR_Limits");
                        RepTab[CurRow, 1].value = rm.GetString("SR_Desc");
                        // TheDisplaynameInt is indexed by the vehicle's position, so it needs an
                        // entry for every list element; a missing one raises an exception that
                        // ends in the catch block. The hover text comes from objPageHeaderGen for
                        // the same vehicle.
                        RepTab[CurRow, i + FirstDataRow].value = CreateToolTipHTMLCode(TheDisplaynameInt[i], objPageHeaderGen.GetSignleReducedHeaderHTMLTab(ServiceFleetDataList[i]));
                        // The trailing column gets an empty value on every row, header and data
                        // alike, so each row has the same number of cells.
                        RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                        // Row 0 is always the header row; all section rows start at index 1.
                        CurRow = CurRow + 1;
                        #region SR_Temps

                        // The SR_Temps section appears if any of these four flags on element 0 is
                        // set. The TEcuMax and oil aging rows sit inside this block, so they are
                        // shown only when at least one of these four is permitted as well,
                        // whatever their own flags say.
                        if (ServiceFleetDataList[0].ServiceClassification.T100Value.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.TretValue.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.TsumpMax.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.TretMax.AccessPermitted)
                        {

                            // Section header rows style column 0 like the top header. Only this
                            // section gives column 1 FormatHLegendBlueBright; the other sections
                            // use FormatVLegendeBright there.
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            // The vehicle cell of a header row is styled as a legend cell and
                            // receives only a non-breaking space, so the section band runs across
                            // all vehicle columns.
                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;

                            // Column 0 of a section header carries the section title returned by
                            // rm.GetString for SR_Temps.
                            RepTab[CurRow, 0].value = rm.GetString("SR_Temps");
                            // "&nbsp;" keeps the empty cells of a section header from collapsing
                            // in the browser.
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            // With an average column, column 2 also takes the header band style,
                            // right-aligned to match the average values below it.
                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            // CurRow now points at the first parameter row of the section. Each
                            // parameter block below advances it only if its own flag on element 0
                            // is set.
                            CurRow = CurRow + 1;

                            // With every flag set on element 0, this row lands at index 2 of the
                            // grid.
                            if (ServiceFleetDataList[0].ServiceClassification.T100Value.AccessPermitted)
                            {
                                // The three "&nbsp" indent the parameter name under its section
                                // header.
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_T100Sump"), rm.GetString("SR_Temp100Desc"));
                                // The average T100 value uses the fixed FormatValueBright,
                                // right-aligned, rather than a state-based format like the later
                                // rows. "N1" uses the current culture, so 87.26 becomes "87.3" and
                                // 1234.56 becomes "1,234.6" under en-US.
                                if (averageDataExist && AverageData.ServiceClassification.T100Value.DataIsValid)
                                {
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.T100Value.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                    RepTab[CurRow, 2].format.align = Alignment.Right;
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        // When averages exist but this one is invalid, the average
                                        // cell shows "n.a." in the same style a valid value would
                                        // use.
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // The validity check uses vehicle i, while the existence of the
                                // row came from element 0, so a permitted row can still show
                                // "n.a." for some vehicles.
                                if (ServiceFleetDataList[i].ServiceClassification.T100Value.DataIsValid)
                                {
                                    // GetInfoText returns a whole HtmlTabField that replaces the
                                    // cell in column 1. Its format is overwritten again at the end
                                    // of this block, so mainly its value survives. Column 1 is
                                    // shared, so the text left after the loop comes from the last
                                    // vehicle in the list.
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.T100Value.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.T100Value.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.T100Value.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    Double Temperature = ServiceFleetDataList[i].ServiceClassification.T100Value.Value;
                                    // The link appears only when element 0 may see the runtime
                                    // data block. The page name uses i + 1, so the first vehicle
                                    // links to Vehicle1_ServiceReportRuntimeData.htm. Block 7 is
                                    // passed twice in the query, once with Name_ and once with
                                    // ID_, separated by a semicolon.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                    {
                                        // The jump marker is shown only when the global
                                        // TemperaturesSupervisorMode setting and this vehicle's
                                        // TJumpDetected are both true. A value of 112.4 then
                                        // renders as the SR_TJump text followed by " ( 112.4 ) ".
                                        if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && ServiceFleetDataList[i].ServiceClassification.T100Value.TJumpDetected)
                                        {
                                            // The whole text, jump marker and value, sits inside
                                            // the link, so the marker is clickable too.
                                            RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + rm.GetString("SR_TJump") + " ( " + ServiceFleetDataList[i].ServiceClassification.T100Value.Value.ToString("N1") + " ) </a>";
                                        }
                                        else
                                        {
                                            // The normal linked case: only the formatted value is
                                            // wrapped in the anchor.
                                            RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + ServiceFleetDataList[i].ServiceClassification.T100Value.Value.ToString("N1") + "</a>";
                                        }
                                    }
                                    else
                                    {
                                        // Same jump rule as in the linked branch. Without block
                                        // access, the text is written as plain cell content.
                                        if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && ServiceFleetDataList[i].ServiceClassification.T100Value.TJumpDetected)
                                        {
                                            RepTab[CurRow, i + FirstDataRow].value = rm.GetString("SR_TJump") + " ( " + ServiceFleetDataList[i].ServiceClassification.T100Value.Value.ToString("N1") + " ) ";
                                        }
                                        else
                                        {
                                            // Plain value with one decimal. No unit is appended
                                            // here; the unit goes to GetInfoText for column 1.
                                            RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.T100Value.Value.ToString("N1");
                                        }
                                    }
                                    // The vehicle cell's colour format comes from its ValueState
                                    // and vehicle i's own traffic-light flag. GetInfoText above
                                    // received element 0's flag instead, so the two can differ.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.T100Value.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Column 1 is cleared as well when vehicle i has no valid
                                    // data. Because column 1 is shared, the last vehicle's
                                    // validity decides what stays there.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    // "n.a." cells always use the neutral FormatValueBright,
                                    // whatever the ValueState holds.
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                // Keeps the trailing column present on this data row, matching the
                                // header rows.
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                // These closing format lines run after both branches, so they take
                                // precedence over any format that GetInfoText put into column 1.
                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                // Parameter rows switch column 1 to FormatVLegendeBright, unlike
                                // the top header row, which used FormatHLegendBlueBright.
                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                // Advancing only inside the permission check lets the next
                                // permitted parameter take this row when this one is hidden.
                                CurRow = CurRow + 1;
                            }

                            // With every flag set this row lands at index 3. From this row on, the
                            // average cell takes a state-based format instead of the fixed one
                            // used for T100.
                            if (ServiceFleetDataList[0].ServiceClassification.TretValue.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_TRet"), rm.GetString("SR_TRetDesc"));
                                if (averageDataExist && AverageData.ServiceClassification.TretValue.DataIsValid)
                                {
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TretValue.Value.ToString("N1");
                                    // The average cell's format mixes the average's own ValueState
                                    // with vehicle i's traffic-light flag. It is rewritten on
                                    // every pass, so the last vehicle's flag decides how the
                                    // average looks.
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TretValue.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        // The invalid average case keeps the right alignment that
                                        // the T100 row also uses, while a valid average here keeps
                                        // whatever alignment GetCellStateFormat returns.
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                if (ServiceFleetDataList[i].ServiceClassification.TretValue.DataIsValid)
                                {
                                    // For this row GetInfoText gets true as its fourth argument,
                                    // where the T100 row passed false.
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TretValue.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.TretValue.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.TretValue.ValueState,
                                        true,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    Double Temperature = ServiceFleetDataList[i].ServiceClassification.TretValue.Value;
                                    // Retarder oil rows link to block 8 and depend on
                                    // TemperatureClassRetarderOil. The transmission oil rows use
                                    // block 7 instead.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                    {
                                        // Only the T100 and Tret rows carry the jump marker; the
                                        // maximum rows below always show the bare value.
                                        if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && ServiceFleetDataList[i].ServiceClassification.TretValue.TJumpDetected)
                                        {
                                            // Same link layout as the T100 row, with block 8 in
                                            // both query parts.
                                            RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + rm.GetString("SR_TJump") + " ( " + ServiceFleetDataList[i].ServiceClassification.TretValue.Value.ToString("N1") + " ) </a>";
                                        }
                                        else
                                        {
                                            RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + ServiceFleetDataList[i].ServiceClassification.TretValue.Value.ToString("N1") + "</a>";
                                        }
                                    }
                                    else
                                    {
                                        if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && ServiceFleetDataList[i].ServiceClassification.TretValue.TJumpDetected)
                                        {
                                            RepTab[CurRow, i + FirstDataRow].value = rm.GetString("SR_TJump") + " ( " + ServiceFleetDataList[i].ServiceClassification.TretValue.Value.ToString("N1") + " ) ";
                                        }
                                        else
                                        {
                                            RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TretValue.Value.ToString("N1");
                                        }
                                    }
                                    // The vehicle cell format again follows vehicle i's own
                                    // traffic-light flag.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TretValue.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Both the shared info column and this vehicle's cell fall
                                    // back to "n.a." when the Tret value is invalid.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // With every flag set this row lands at index 4. The label's hover
                            // text is the string returned for SR_TempWarnS.
                            if (ServiceFleetDataList[0].ServiceClassification.TsumpMax.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxTSump"), rm.GetString("SR_TempWarnS"));
                                if (averageDataExist && AverageData.ServiceClassification.TsumpMax.DataIsValid)
                                {
                                    // The average maximum is printed like the other averages: one
                                    // decimal in the current culture.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TsumpMax.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TsumpMax.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // This row has no jump-marker branch, so only the link permission
                                // changes what the cell shows.
                                if (ServiceFleetDataList[i].ServiceClassification.TsumpMax.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TsumpMax.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.TsumpMax.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.TsumpMax.ValueState,
                                        true,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // This row shares block 7 and its permission flag with the
                                    // T100 row, so both link to the same runtime data section.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + ServiceFleetDataList[i].ServiceClassification.TsumpMax.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TsumpMax.Value.ToString("N1");
                                    }
                                    // The colour follows the maximum's own ValueState, independent
                                    // of the T100 row's state.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TsumpMax.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Invalid data leaves "n.a." in column 1 as well as in the
                                    // vehicle cell.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // With every flag set this row lands at index 5. It pairs with the
                            // TsumpMax row, but its link and permission come from the retarder oil
                            // block.
                            if (ServiceFleetDataList[0].ServiceClassification.TretMax.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxTRet"), rm.GetString("SR_TempWarnW"));
                                if (averageDataExist && AverageData.ServiceClassification.TretMax.DataIsValid)
                                {
                                    // The average maximum uses the average data's TretMax, not the
                                    // mean of the vehicle values shown in this pass.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TretMax.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TretMax.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Validity is checked per vehicle, so some vehicles can show
                                // numbers and others "n.a." on the same row.
                                if (ServiceFleetDataList[i].ServiceClassification.TretMax.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TretMax.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.TretMax.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.TretMax.ValueState,
                                        true,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // Retarder maximum values link to block 8, the same target as
                                    // the Tret row.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + ServiceFleetDataList[i].ServiceClassification.TretMax.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TretMax.Value.ToString("N1");
                                    }
                                    // State format for the vehicle's TretMax, with vehicle i's
                                    // traffic-light flag.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TretMax.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // With every flag set this row lands at index 6. TEcuMax is not part
                            // of the section check at the top, so this row depends on that check
                            // as well as on its own flag.
                            if (ServiceFleetDataList[0].ServiceClassification.TEcuMax.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxTEcu"), rm.GetString("SR_CondEcu"));
                                if (averageDataExist && AverageData.ServiceClassification.TEcuMax.DataIsValid)
                                {
                                    // Average ECU maximum with one decimal, styled from the
                                    // average's ValueState.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TEcuMax.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TEcuMax.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // The ECU row uses the same GetInfoText call pattern as the oil
                                // maxima, with true as its fourth argument.
                                if (ServiceFleetDataList[i].ServiceClassification.TEcuMax.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TEcuMax.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.TEcuMax.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.TEcuMax.ValueState,
                                        true,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // ECU maxima link to block 9 and require TemperatureClassECU
                                    // on element 0.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TemperatureClassECU.AccessPermitted)
                                    {
                                        // The anchor text is just the formatted value; the target
                                        // page again carries the 1-based vehicle number.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_9;ID_RuntimeData_Block_9'>" + ServiceFleetDataList[i].ServiceClassification.TEcuMax.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TEcuMax.Value.ToString("N1");
                                    }
                                    // The vehicle cell format is derived from the ECU maximum's
                                    // ValueState.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TEcuMax.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Invalid ECU data sets "n.a." in column 1 and in the vehicle
                                    // cell.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // The oil aging row is gated by the T100Value flag, not by any flag on
                            // OilAgingIndex, so it appears and disappears together with the T100
                            // row. With every flag set it lands at index 7.
                            if (ServiceFleetDataList[0].ServiceClassification.T100Value.AccessPermitted)
                            {
                                String Tip = rm.GetString("SR_OilAgingTT");
                                // The tip text uses "|*|" as a line-break marker; replacing it
                                // with "<br>" turns each marker into an HTML line break inside the
                                // tip.
                                Tip = Tip.Replace("|*|", "<br>");
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_OilAgingIndex"), Tip);
                                // Average validity is read from OilAgingIndex even though the
                                // row's existence came from T100Value.
                                if (averageDataExist && AverageData.ServiceClassification.OilAgingIndex.DataIsValid)
                                {
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.OilAgingIndex.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.OilAgingIndex.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Vehicle validity also comes from OilAgingIndex, so a permitted
                                // row can still show "n.a." per vehicle.
                                if (ServiceFleetDataList[i].ServiceClassification.OilAgingIndex.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.OilAgingIndex.Unit,
                                                                ServiceFleetDataList[i].ServiceClassification.OilAgingIndex.WarningLimit,
                                                                ServiceFleetDataList[i].ServiceClassification.OilAgingIndex.ValueState,
                                                                true,
                                                                ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // This is the only temperature-section value without a link
                                    // branch, so it never points at a runtime data page.
                                    RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.OilAgingIndex.Value.ToString("N1");
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.OilAgingIndex.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Missing aging data sets "n.a." in both the shared column 1
                                    // and this vehicle's cell.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                // After this row CurRow points at the first free row after the
                                // SR_Temps section, or stays at 1 when the whole section was
                                // skipped.
                                CurRow = CurRow + 1;

                            }
                        }
                        #endregion

                        #region SR_Braking

                        // The SR_Braking section appears if any of the three RB flags on element 0
                        // is set. With every flag set, its header lands at index 8 and its rows at
                        // 9 to 11.
                        if (ServiceFleetDataList[0].ServiceClassification.RB2500.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.RB3000.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.RB90n2.AccessPermitted)
                        {
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            // From this section on, header rows style column 1 with
                            // FormatVLegendeBright.
                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;

                            // Same header layout as SR_Temps: the title in column 0 and
                            // non-breaking spaces elsewhere, so the band is not collapsed.
                            RepTab[CurRow, 0].value = rm.GetString("SR_Braking");
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            // The average header cell is styled only when an average column
                            // exists; otherwise column 2 belongs to the first vehicle.
                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            CurRow = CurRow + 1;

                            // First braking row, at index 9 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.RB2500.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_RB25"), rm.GetString("SR_RB25Desc"));
                                if (averageDataExist && AverageData.ServiceClassification.RB2500.DataIsValid)
                                {
                                    // Average value with one decimal, coloured by the average's
                                    // state and vehicle i's traffic-light flag.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.RB2500.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.RB2500.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Vehicle i's RB2500 validity decides between a number and "n.a.".
                                if (ServiceFleetDataList[i].ServiceClassification.RB2500.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.RB2500.Unit,
                                       ServiceFleetDataList[i].ServiceClassification.RB2500.WarningLimit,
                                       ServiceFleetDataList[i].ServiceClassification.RB2500.ValueState,
                                       true,
                                       ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // All three braking rows link to block 5, gated by
                                    // RotationClassAtBrakingStart on element 0.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + ServiceFleetDataList[i].ServiceClassification.RB2500.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.RB2500.Value.ToString("N1");
                                    }
                                    // The colour for this vehicle cell comes from the RB2500
                                    // ValueState.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.RB2500.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Invalid braking data clears the shared column 1 to "n.a." as
                                    // well.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Second braking row, at index 10 with every flag set, or earlier when
                            // RB2500 is hidden.
                            if (ServiceFleetDataList[0].ServiceClassification.RB3000.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_RB30"), rm.GetString("SR_RB30Desc"));
                                if (averageDataExist && AverageData.ServiceClassification.RB3000.DataIsValid)
                                {
                                    // Average RB3000 printed with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.RB3000.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.RB3000.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Same GetInfoText pattern as RB2500, with true as the fourth
                                // argument and element 0's traffic-light flag.
                                if (ServiceFleetDataList[i].ServiceClassification.RB3000.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.RB3000.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.RB3000.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.RB3000.ValueState,
                                        true,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                    {
                                        // Shares block 5 with the other braking rows.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + ServiceFleetDataList[i].ServiceClassification.RB3000.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.RB3000.Value.ToString("N1");
                                    }
                                    // The state format follows vehicle i's RB3000 state and
                                    // traffic-light flag.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.RB3000.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Third braking row, at index 11 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.RB90n2.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_RB90"), rm.GetString("SR_RB90Desc"));
                                if (averageDataExist && AverageData.ServiceClassification.RB90n2.DataIsValid)
                                {
                                    // Average RB90n2 value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.RB90n2.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.RB90n2.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Validity per vehicle; the rows above and below are unaffected by
                                // this result.
                                if (ServiceFleetDataList[i].ServiceClassification.RB90n2.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.RB90n2.Unit,
                                                                ServiceFleetDataList[i].ServiceClassification.RB90n2.WarningLimit,
                                                                ServiceFleetDataList[i].ServiceClassification.RB90n2.ValueState,
                                                                true,
                                                                ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                    {
                                        // Block 5 again, behind the same permission flag as the
                                        // other two braking rows.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + ServiceFleetDataList[i].ServiceClassification.RB90n2.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.RB90n2.Value.ToString("N1");
                                    }
                                    // Vehicle cell format from the RB90n2 ValueState.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.RB90n2.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }
                        }
                        #endregion

                        #region SR_LoadTrans

                        if (ServiceFleetDataList[0].ServiceClassification.APPX.AccessPermitted)
                        {
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;

                            // Section title for the single-parameter load section.
                            RepTab[CurRow, 0].value = rm.GetString("SR_LoadTrans");
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            CurRow = CurRow + 1;

                            // This repeats the section condition, so for the current flags it
                            // never skips the row.
                            if (ServiceFleetDataList[0].ServiceClassification.APPX.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_Appx"), rm.GetString("SR_AppxDesc"));
                                if (averageDataExist && AverageData.ServiceClassification.APPX.DataIsValid)
                                {
                                    // Average APPX value with one decimal, in the current
                                    // culture's number format.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.APPX.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.APPX.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // GetInfoText receives false as its fourth argument here, like the
                                // T100 and LOR rows.
                                if (ServiceFleetDataList[i].ServiceClassification.APPX.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.APPX.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.APPX.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.APPX.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // APPX values link to block 11 and require
                                    // TimeSlicesDrivePedalPosition on element 0.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_11;ID_RuntimeData_Block_11'>" + ServiceFleetDataList[i].ServiceClassification.APPX.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.APPX.Value.ToString("N1");
                                    }
                                    // Vehicle cell colour from the APPX ValueState.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.APPX.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Invalid APPX data leaves "n.a." in both column 1 and the
                                    // vehicle cell.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }
                        }
                        #endregion

                        #region SR_TimeGears
                        // SORTclassification is part of this check but has no row in this section.
                        // If it is the only flag set, the section shows just its header, and the
                        // SORT value appears later under SR_Appl. With every flag set the header
                        // is at index 14.
                        if (ServiceFleetDataList[0].ServiceClassification.G4to3.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.SORTclassification.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.SpeedProfilRating.AccessPermitted)
                        {
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;

                            // Title for the SR_TimeGears section.
                            RepTab[CurRow, 0].value = rm.GetString("SR_TimeGears");
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            CurRow = CurRow + 1;

                            // G4to3 row, at index 15 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.G4to3.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_G43"), rm.GetString("SR_G43Desc"));
                                if (averageDataExist && AverageData.ServiceClassification.G4to3.DataIsValid)
                                {
                                    // Average G4to3 value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.G4to3.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.G4to3.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // GetInfoText for this row receives false as its fourth argument.
                                if (ServiceFleetDataList[i].ServiceClassification.G4to3.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.G4to3.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.G4to3.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.G4to3.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // Both rows of this section link to block 4, gated by
                                    // SpeedProfil on element 0.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + ServiceFleetDataList[i].ServiceClassification.G4to3.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.G4to3.Value.ToString("N1");
                                    }
                                    // Vehicle cell colour from the G4to3 ValueState.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.G4to3.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // SpeedProfilRating row, at index 16 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.SpeedProfilRating.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_V90"), rm.GetString("SR_V90Desc"));
                                if (averageDataExist && AverageData.ServiceClassification.SpeedProfilRating.DataIsValid)
                                {
                                    // The average cell prints SpeedProfilRating.Value, while
                                    // vehicle cells print a legend entry instead, so the two
                                    // columns come from different fields.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.SpeedProfilRating.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.SpeedProfilRating.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Validity is read from vehicle i's SpeedProfilRating before the
                                // legend lookup, so invalid data never reaches the indexer.
                                if (ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.Unit,
                                                                ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.WarningLimit,
                                                                ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.ValueState,
                                                                true,
                                                                ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                    {
                                        // The vehicle cell shows the FourthGearLegend entry at
                                        // index NinetyPercentValue with the text "km/h" removed,
                                        // so a legend entry of "60 km/h" would show as "60 ". The
                                        // index must lie inside the legend, or the lookup throws
                                        // and the whole table is replaced by the catch message.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.FourthGearLegend[ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.NinetyPercentValue].ToString().Replace("km/h", "") + "</a>";
                                    }
                                    else
                                    {
                                        // The same legend lookup and unit stripping without the
                                        // link.
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.FourthGearLegend[ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.NinetyPercentValue].ToString().Replace("km/h", "");
                                    }
                                    // The colour still follows the rating's ValueState, even
                                    // though the text shown is a legend entry.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.SpeedProfilRating.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                // This row sets no width on column 1; the width set on earlier
                                // rows stays as it was.
                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                CurRow = CurRow + 1;
                            }
                        }
                        #endregion

                        #region SR_Topo
                        // The SR_Topo section appears if any of the three topography flags is set.
                        // Rows are emitted in the order average, uphill, downhill, which differs
                        // from the order of this check. With every flag set the header is at index
                        // 17.
                        if (ServiceFleetDataList[0].ServiceClassification.TopographieAverage.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.TopographieMaxDownhill.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.TopographieMaxUphill.AccessPermitted)
                        {
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;

                            // Title for the SR_Topo section.
                            RepTab[CurRow, 0].value = rm.GetString("SR_Topo");
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            CurRow = CurRow + 1;

                            // Average topography row, at index 18 with every flag set. The same
                            // string, SR_AvgInclTT, is used for both label and tip.
                            if (ServiceFleetDataList[0].ServiceClassification.TopographieAverage.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_AvgInclTT"), rm.GetString("SR_AvgInclTT"));
                                if (averageDataExist && AverageData.ServiceClassification.TopographieAverage.DataIsValid)
                                {
                                    // The average cell here still uses vehicle i's traffic-light
                                    // flag, unlike the vehicle cells of this section.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TopographieAverage.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TopographieAverage.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                if (ServiceFleetDataList[i].ServiceClassification.TopographieAverage.DataIsValid)
                                {
                                    // Both trailing GetInfoText arguments are fixed to false for
                                    // the topography rows, so element 0's traffic-light flag plays
                                    // no part here.
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TopographieAverage.Unit,
                                       ServiceFleetDataList[i].ServiceClassification.TopographieAverage.WarningLimit,
                                       ServiceFleetDataList[i].ServiceClassification.TopographieAverage.ValueState,
                                       false, false);

                                    // Topography values link to block 17, gated by
                                    // FrequencyInN2classInTopographie.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + ServiceFleetDataList[i].ServiceClassification.TopographieAverage.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TopographieAverage.Value.ToString("N1");
                                    }
                                    // The vehicle cell passes false instead of the vehicle's
                                    // traffic-light flag, so the topography cells ignore that
                                    // flag.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TopographieAverage.ValueState, false);
                                }
                                else
                                {
                                    // Invalid topography data sets "n.a." in both column 1 and the
                                    // vehicle cell.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Maximum uphill row, at index 19 with every flag set. Uphill and
                            // downhill share the SR_TopoTT tip.
                            if (ServiceFleetDataList[0].ServiceClassification.TopographieMaxUphill.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxUphill"), rm.GetString("SR_TopoTT"));
                                if (averageDataExist && AverageData.ServiceClassification.TopographieMaxUphill.DataIsValid)
                                {
                                    // Average maximum uphill value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TopographieMaxUphill.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TopographieMaxUphill.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // GetInfoText again receives false for both trailing arguments.
                                if (ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.ValueState,
                                        false, false);

                                    // Same block 17 link as the average topography row.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.Value.ToString("N1");
                                    }
                                    // The state format ignores the vehicle's traffic-light flag,
                                    // as in the other topography rows.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TopographieMaxUphill.ValueState, false);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Maximum downhill row, at index 20 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.TopographieMaxDownhill.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxDown"), rm.GetString("SR_TopoTT"));
                                if (averageDataExist && AverageData.ServiceClassification.TopographieMaxDownhill.DataIsValid)
                                {
                                    // Average maximum downhill value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.TopographieMaxDownhill.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Vehicle i's downhill validity picks between a number and "n.a.".
                                if (ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.ValueState,
                                        false, false);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                    {
                                        // Block 17 link, shared by all three topography rows.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.Value.ToString("N1");
                                    }
                                    // Format from the downhill ValueState with the traffic-light
                                    // argument forced to false.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.TopographieMaxDownhill.ValueState, false);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }
                        }
                        #endregion

                        #region SR_Engine
                        // The SR_Engine section appears if LOR or any of the four LOR_G rows is
                        // permitted on element 0. With every flag set the header is at index 21
                        // and the LOR rows at 22 to 26.
                        if (ServiceFleetDataList[0].ServiceClassification.LOR.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.LOR_G1.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.LOR_G2.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.LOR_G3.AccessPermitted ||
                            ServiceFleetDataList[0].ServiceClassification.LOR_G4.AccessPermitted)
                        {
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;

                            // Title for the SR_Engine section.
                            RepTab[CurRow, 0].value = rm.GetString("SR_Engine");
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            CurRow = CurRow + 1;

                            //LOR Limits
                            string Limits = "  <br> <br> LOR classification limits: ";
                            // The limits text is built on every pass from element 0's settings
                            // only, so every vehicle's rows get the same limits. For SL1200 the
                            // text so far ends in "LOR classification limits: 1200 rpm".
                            switch (ServiceFleetDataList[0].ServiceClassification.LORCalcSpeedLimit)
                            {
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL600:
                                    Limits = Limits + "600 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL800:
                                    Limits = Limits + "800 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL1000:
                                    Limits = Limits + "1000 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL1200:
                                    Limits = Limits + "1200 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL1400:
                                    Limits = Limits + "1400 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL1600:
                                    Limits = Limits + "1600 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL1800:
                                    Limits = Limits + "1800 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL2000:
                                    Limits = Limits + "2000 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL2200:
                                    Limits = Limits + "2200 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL2400:
                                    Limits = Limits + "2400 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL2600:
                                    Limits = Limits + "2600 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL2800:
                                    Limits = Limits + "2800 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL3000:
                                    Limits = Limits + "3000 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL3200:
                                    Limits = Limits + "3200 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL3400:
                                    Limits = Limits + "3400 rpm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SLabove3400:
                                    // This case adds a leading space, so the text reads "limits:
                                    // above 3400 rpm" with two spaces after the colon.
                                    Limits = Limits + " above 3400 rpm";
                                    break;
                            }
                            // The separator is added even when the speed value matches no case,
                            // which leaves the text ending in " / " before the torque part.
                            Limits += " / ";
                            // The torque limit is appended the same way. SL1200 with TQ750 gives
                            // "LOR classification limits: 1200 rpm / 750 Nm". A value matching no
                            // case adds nothing, because the switch has no default.
                            switch (ServiceFleetDataList[0].ServiceClassification.LORCalcTorqueLimit)
                            {
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ0:
                                    Limits = Limits + "0 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1000:
                                    Limits = Limits + "1000 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1125:
                                    Limits = Limits + "1125 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ125:
                                    Limits = Limits + "125 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1250:
                                    Limits = Limits + "1250 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1375:
                                    Limits = Limits + "1375 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1500:
                                    Limits = Limits + "1500 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1625:
                                    Limits = Limits + "1625 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1750:
                                    Limits = Limits + "1750 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1875:
                                    Limits = Limits + "1875 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ250:
                                    Limits = Limits + "250 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ375:
                                    Limits = Limits + "375 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ500:
                                    Limits = Limits + "500 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ625:
                                    Limits = Limits + "625 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ750:
                                    Limits = Limits + "750 Nm";
                                    break;
                                case ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ875:
                                    Limits = Limits + "875 Nm";
                                    break;
                            }

                            // The plain LOR row, at index 22 with every flag set. Its label is the
                            // literal "LOR" rather than a string from rm, and its tip is the
                            // SR_LOR text followed by the limits.
                            if (ServiceFleetDataList[0].ServiceClassification.LOR.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + "LOR", rm.GetString("SR_LOR") + Limits);
                                if (averageDataExist && AverageData.ServiceClassification.LOR.DataIsValid)
                                {
                                    // Average LOR value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.LOR.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.LOR.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // GetInfoText for the LOR rows receives false as its fourth
                                // argument.
                                if (ServiceFleetDataList[i].ServiceClassification.LOR.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.LOR.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    // All LOR rows depend on TorquesAndSpeeds. The plain LOR row
                                    // links to block 1, while the four LOR_G rows use blocks 31 to
                                    // 34.
                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_1;ID_RuntimeData_Block_1'>" + ServiceFleetDataList[i].ServiceClassification.LOR.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.LOR.Value.ToString("N1");
                                    }
                                    // Vehicle cell colour from the LOR ValueState.
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.LOR.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    // Invalid LOR data leaves "n.a." in both column 1 and the
                                    // vehicle cell.
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // First LOR_G row, at index 23 with every flag set. It reuses the same
                            // tip and limits text as the plain LOR row.
                            if (ServiceFleetDataList[0].ServiceClassification.LOR_G1.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR1"), rm.GetString("SR_LOR") + Limits);
                                if (averageDataExist && AverageData.ServiceClassification.LOR_G1.DataIsValid)
                                {
                                    // Average LOR_G1 value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.LOR_G1.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.LOR_G1.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                // Validity of vehicle i's LOR_G1 decides between a number and
                                // "n.a.".
                                if (ServiceFleetDataList[i].ServiceClassification.LOR_G1.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.LOR_G1.Unit,
                                       ServiceFleetDataList[i].ServiceClassification.LOR_G1.WarningLimit,
                                       ServiceFleetDataList[i].ServiceClassification.LOR_G1.ValueState,
                                       false,
                                       ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                    {
                                        // LOR_G1 links to block 31.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_31;ID_RuntimeData_Block_31'>" + ServiceFleetDataList[i].ServiceClassification.LOR_G1.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.LOR_G1.Value.ToString("N1");
                                    }
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.LOR_G1.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Second LOR_G row, at index 24 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.LOR_G2.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR2"), rm.GetString("SR_LOR") + Limits);
                                if (averageDataExist && AverageData.ServiceClassification.LOR_G2.DataIsValid)
                                {
                                    // Average LOR_G2 value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.LOR_G2.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.LOR_G2.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                if (ServiceFleetDataList[i].ServiceClassification.LOR_G2.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.LOR_G2.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR_G2.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR_G2.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                    {
                                        // LOR_G2 links to block 32.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_32;ID_RuntimeData_Block_32'>" + ServiceFleetDataList[i].ServiceClassification.LOR_G2.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.LOR_G2.Value.ToString("N1");
                                    }
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.LOR_G2.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Third LOR_G row, at index 25 with every flag set.
                            if (ServiceFleetDataList[0].ServiceClassification.LOR_G3.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR3"), rm.GetString("SR_LOR") + Limits);
                                if (averageDataExist && AverageData.ServiceClassification.LOR_G3.DataIsValid)
                                {
                                    // Average LOR_G3 value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.LOR_G3.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.LOR_G3.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                if (ServiceFleetDataList[i].ServiceClassification.LOR_G3.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.LOR_G3.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR_G3.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR_G3.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                    {
                                        // LOR_G3 links to block 33.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_33;ID_RuntimeData_Block_33'>" + ServiceFleetDataList[i].ServiceClassification.LOR_G3.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.LOR_G3.Value.ToString("N1");
                                    }
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.LOR_G3.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                CurRow = CurRow + 1;
                            }

                            // Fourth LOR_G row, at index 26 with every flag set, which is the
                            // highest data index before SR_Appl.
                            if (ServiceFleetDataList[0].ServiceClassification.LOR_G4.AccessPermitted)
                            {
                                RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR4"), rm.GetString("SR_LOR") + Limits);
                                if (averageDataExist && AverageData.ServiceClassification.LOR_G4.DataIsValid)
                                {
                                    // Average LOR_G4 value with one decimal.
                                    RepTab[CurRow, 2].value = AverageData.ServiceClassification.LOR_G4.Value.ToString("N1");
                                    RepTab[CurRow, 2].format = GetCellStateFormat(AverageData.ServiceClassification.LOR_G4.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                    if (averageDataExist)
                                    {
                                        RepTab[CurRow, 2].value = "n.a.";
                                        RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                        RepTab[CurRow, 2].format.align = Alignment.Right;
                                    }
                                if (ServiceFleetDataList[i].ServiceClassification.LOR_G4.DataIsValid)
                                {
                                    RepTab[CurRow, 1] = GetInfoText(ServiceFleetDataList[i].ServiceClassification.LOR_G4.Unit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR_G4.WarningLimit,
                                        ServiceFleetDataList[i].ServiceClassification.LOR_G4.ValueState,
                                        false,
                                        ServiceFleetDataList[0].SecurityShowSpecificParametersTrafficLights);

                                    if (ServiceFleetDataList[0].ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                    {
                                        // LOR_G4 links to block 34.
                                        RepTab[CurRow, i + FirstDataRow].value = "<a href='Vehicle" + (i + 1).ToString() + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_34;ID_RuntimeData_Block_34'>" + ServiceFleetDataList[i].ServiceClassification.LOR_G4.Value.ToString("N1") + "</a>";
                                    }
                                    else
                                    {
                                        RepTab[CurRow, i + FirstDataRow].value = ServiceFleetDataList[i].ServiceClassification.LOR_G4.Value.ToString("N1");
                                    }
                                    RepTab[CurRow, i + FirstDataRow].format = GetCellStateFormat(ServiceFleetDataList[i].ServiceClassification.LOR_G4.ValueState, ServiceFleetDataList[i].SecurityShowSpecificParametersTrafficLights);
                                }
                                else
                                {
                                    RepTab[CurRow, 1].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                    RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                                }
                                RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                                RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 0].format.width = CellWidth1;

                                RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                                RepTab[CurRow, 1].format.width = CellWidth2;
                                // With every section present, CurRow is now 27, leaving rows 27
                                // and 28 for SR_Appl. At most 29 of the 30 rows are ever used.
                                CurRow = CurRow + 1;
                            }
                        }
                        #endregion

                        #region SR_Appl
                        // SR_Appl depends only on SORTclassification. Its value row has no flag
                        // check of its own beyond this one.
                        if (ServiceFleetDataList[0].ServiceClassification.SORTclassification.AccessPermitted)
                        {
                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            RepTab[CurRow, 1].format.width = CellWidth2;

                            RepTab[CurRow, i + FirstDataRow].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].format = Constant.FormatEmptyValue;
                            // The section title and the row label below both use the SR_Appl
                            // string.
                            RepTab[CurRow, 0].value = rm.GetString("SR_Appl");
                            RepTab[CurRow, 1].value = "&nbsp;";
                            RepTab[CurRow, 2].value = "&nbsp;";
                            RepTab[CurRow, i + FirstDataRow].value = "&nbsp;";
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            if (averageDataExist)
                            {
                                RepTab[CurRow, 2].value = "&nbsp;";
                                RepTab[CurRow, 2].format = Constant.FormatHLegendBlueBright;
                                RepTab[CurRow, 2].format.align = Alignment.Right;
                            }

                            // The value row goes directly below the header, at index 28 with every
                            // flag set.
                            CurRow = CurRow + 1;

                            RepTab[CurRow, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_Appl"), "");
                            // The average SORT cell shows text mapped from the cycle, not a
                            // number, and is not right-aligned.
                            if (averageDataExist && AverageData.ServiceClassification.SORTclassification.DataIsValid)
                            {
                                String Buffer = "";

                                // The statements are written on shared lines, but each if is a
                                // separate statement ending at its semicolon, not an else-if chain
                                // or a nested if. Since SortCycle holds one value, at most one of
                                // them assigns. A cycle matching none of the five leaves Buffer at
                                // its initial value.
                                if (AverageData.ServiceClassification.SORTclassification.SortCycle == SortZyklus.HeavyUrban)
                                    Buffer = rm.GetString("SR_HeavyUrban"); if (AverageData.ServiceClassification.SORTclassification.SortCycle == SortZyklus.LightUrban)
                                    Buffer = rm.GetString("SR_LightUrban"); if (AverageData.ServiceClassification.SORTclassification.SortCycle == SortZyklus.SubUrban)
                                        Buffer = rm.GetString("SR_SubUrban"); if (AverageData.ServiceClassification.SORTclassification.SortCycle == SortZyklus.InterCity)
                                            Buffer = rm.GetString("SR_InterCity"); if (AverageData.ServiceClassification.SORTclassification.SortCycle == SortZyklus.NoValue)
                                                Buffer = "n.a.";
                                // Buffer is already a string, so ToString returns the same text.
                                RepTab[CurRow, 2].value = Buffer.ToString();
                                RepTab[CurRow, 2].format = Constant.FormatValueBright;
                            }
                            else
                                if (averageDataExist)
                                {
                                    RepTab[CurRow, 2].value = "n.a.";
                                    RepTab[CurRow, 2].format = Constant.FormatValueBright;
                                }
                            // The vehicle SORT cell uses the same mapping as the average cell,
                            // applied to vehicle i's cycle.
                            if (ServiceFleetDataList[i].ServiceClassification.SORTclassification.DataIsValid)
                            {
                                String Buffer = "";

                                // Same independent if statements as the average mapping. Only the
                                // line whose SortCycle matches assigns Buffer.
                                if (ServiceFleetDataList[i].ServiceClassification.SORTclassification.SortCycle == SortZyklus.HeavyUrban)
                                    Buffer = rm.GetString("SR_HeavyUrban"); if (ServiceFleetDataList[i].ServiceClassification.SORTclassification.SortCycle == SortZyklus.LightUrban)
                                        Buffer = rm.GetString("SR_LightUrban"); if (ServiceFleetDataList[i].ServiceClassification.SORTclassification.SortCycle == SortZyklus.SubUrban)
                                            Buffer = rm.GetString("SR_SubUrban"); if (ServiceFleetDataList[i].ServiceClassification.SORTclassification.SortCycle == SortZyklus.InterCity)
                                                Buffer = rm.GetString("SR_InterCity"); if (ServiceFleetDataList[i].ServiceClassification.SORTclassification.SortCycle == SortZyklus.NoValue)
                                                    Buffer = "n.a.";

                                // SORT cells use the neutral FormatValueBright, not a state-based
                                // format.
                                RepTab[CurRow, i + FirstDataRow].value = Buffer.ToString();
                                RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                RepTab[CurRow, 1].value = "n.a.";
                                RepTab[CurRow, i + FirstDataRow].value = "n.a.";
                                RepTab[CurRow, i + FirstDataRow].format = Constant.FormatValueBright;
                            }
                            RepTab[CurRow, ServiceFleetDataList.Count + FirstDataRow].value = "";

                            // Column 1 of the SR_Appl row always ends as this non-breaking space,
                            // whichever branch ran above.
                            RepTab[CurRow, 1].value = "&nbsp";

                            RepTab[CurRow, 0].format = Constant.FormatHLegendBlueBright;
                            RepTab[CurRow, 0].format.width = CellWidth1;

                            RepTab[CurRow, 1].format = Constant.FormatVLegendeBright;
                            // CurRow is not advanced after this row, since nothing else is written
                            // in the pass.
                            RepTab[CurRow, 1].format.width = CellWidth2;
                        }
                        #endregion

                        //End
                        if (MakeItInteractive == true)
                        {
                            // Interactive mode never has an average column, so FirstDataRow is 2
                            // and i + 2 is this vehicle's column in the table. The element id is
                            // built from Workname, and 'TheBasisDataTab' must match the id given
                            // to HTMLWriter.Table below.
                            s += "<script type='text/javascript'> SetServiceFleetKeyDataTableStyle('TheBasisDataTab','Vehicle" + ServiceFleetDataList[i].Workname.ToString() + "SRid'," + (i + 2) + ");  </script>";

                        }
                        else
                            s = "";
                    }

                    String Interactive = "";
                    // Script tags follow the table, so by the time they run the table with this id
                    // is already in the page. Renaming the table id requires changing the script
                    // argument above as well.
                    return Base + "<br>" + VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(RepTab, "TheBasisDataTab") + s + "<br><br><br>" + Interactive;
                }
                     // Reached only when element 0 has the parameter table switched off; the
                     // caller then gets just the comment header and a break.
                     return Base + "<br>"; 
                }
                  
            }
            catch (Exception ex)
            {
                // The catch reports the same exception three ways: the debug output, a modal
                // message box and the logger. MessageBox.Show blocks until the user closes it, so
                // report generation waits on it.
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                MessageBox.Show("Exception! " + ex.Message.ToString());
                objLogger.Log(ex);

                // Instead of a partial table, the caller receives a message built from the SR_NA
                // string and the attention image, so the surrounding report can still be
                // assembled.
                return VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
            
        }



    }
}
