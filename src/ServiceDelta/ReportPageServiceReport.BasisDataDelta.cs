/*
 * Builds the HTML for the classification part of a page that compares two vehicle service reports,
 * A and B, with their delta report. The result is one table with a limit column, three value
 * columns and a tendency column. A single shared cursor fills a fixed 30 by 7 grid of cells row by
 * row. Report A's permission flags decide which sections and value rows appear, and report A also
 * supplies the links, the limit info and the traffic-light switch for all three value columns.
 * Each section header's row index is recorded together with a flag, and these become merge entries
 * that HTMLWriter.Table receives along with the grid. Without A's specific-parameters permission
 * only the heading is returned; any exception is logged, shown in a message box and replaced by an
 * attention message.
 */
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;

using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using System;

using ClassificationSpeedLOR = VALLAREX.BasicApplicationLayer.Settings.ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR;
using ClassificationTorqueLOR = VALLAREX.BasicApplicationLayer.Settings.ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR;


namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    /// <summary>
    ///     The page shows all service report data of two vehicles and of the service report delta.
    /// </summary>
    public partial class ReportPageServiceReport : ReportPage
    {
        #region Methods - HTML (Content)

        /// <summary>
        ///     Returns the the basic data of the service report delta data. The vehicle data has to be compatible.
        ///     The differences are displayed.
        /// </summary>
        /// <param name="VehilceA">First vehicle service data.</param>
        /// <param name="VehilceB">Second vehicle service data.</param>
        /// <param name="VehilceDelta">The differences between the first and the second vehicle service report data.</param>
        /// <returns>The html code of the basic service report data.</returns>
        private string GetHTMLCodeBasisDataDelta(DIWAServiceReportData VehilceA, DIWAServiceReportData VehilceB, DIWAServiceReportData VehilceDelta)
        {
            // Everything after this point runs inside this try, including reading the three
            // reports, the settings and the resource strings. If any step throws, the method
            // returns only the attention message from the catch, and nothing built so far, not
            // even the heading, reaches the page.
            try
            {
                // The heading is built before the permission check because both return paths start
                // with it, each followed by a line break.
                var html = GetCommentHTMLString(rm.GetString("SR_Class"));

                // Only report A's flag is read here. B and the delta report are used without any
                // permission check of their own anywhere in this method. If A is null, this access
                // throws and the catch produces the n.a. message.
                if (VehilceA.SecurityShowSpecificParametersTable)
                {
                    // The grid is 30 rows by 7 columns and must hold the most rows that can
                    // appear. That is 1 column header, 7 temperature rows, 4 braking, 2 load, 3
                    // gear-time, 4 topography, 6 engine, 2 application and 1 closing spacer, which
                    // makes exactly 30. Adding a row to any section without enlarging this array
                    // throws IndexOutOfRangeException, which the catch below turns into the n.a.
                    // message.
                    var tablehtml = new HtmlTabField[30, 7];
                    // Width used only for the closing spacer row at the end of the table.
                    int maxwithcell0 = 20;
                    // Column widths: widthcell1 for the label column, widthcell2 for the limit
                    // info, widthcell3 for each of the three value columns (A, B, delta) and
                    // widthcell4 for the tendency. Every data row sets them in the same way so
                    // that the columns line up.
                    int widthcell1 = 400;
                    // With these widths a full data row spans 400 + 200 + 3 × 300 + 200 = 1700
                    // width units over columns 0 to 5. Column 6 never gets a width from these
                    // variables.
                    int widthcell2 = 200;
                    int widthcell3 = 300;
                    int widthcell4 = 200;

                    // Each flag below records whether its section header row was written, and the
                    // matching row_ variable holds that header's row index. After the table is
                    // filled, the flags size the merge array and the row indexes say which rows
                    // get merged, so each flag must be set together with its row index.
                    bool isGenericDataValid = false;
                    // Running row cursor for the whole table, not only for temperatures. Every
                    // block writes at this index and then increments it, so the order of the
                    // blocks is the order of the rows on the page.
                    int row_Temperature_descr = 0;

                    // This pair belongs to the gear-time section. The flag is set, and the row
                    // index stored, where the G4to3, SORTclassification or SpeedProfilRating
                    // condition of A holds.
                    bool isOilTemperatureDataValid = false;
                    int row_OilTemp100 = 0;

                    // This pair records the braking section header, which is written when any of
                    // A's three RB values is permitted.
                    bool isRetarder2T105DataValid = false;
                    int row_OilTempRet105 = 0;

                    bool istMaxOilTempDataValid = false;
                    // row_OilTempMax holds the temperature section header and is paired with
                    // isGenericDataValid, not with the flag declared just above it. row_Appx is
                    // the index paired with istMaxOilTempDataValid.
                    int row_OilTempMax = 0;
                    int row_Appx = 0;

                    // These stay at false and 0 when neither the topography section nor the engine
                    // section is written, so no merge entry is counted for those two sections.
                    bool ismaxTOilretarderDataValid = false;
                    int row_OilTempMax_Ret = 0;

                    // This pair records the application header written for SORTclassification.
                    // Every row index here starts at 0, which is the column header row. An index
                    // is read only after its flag has been set, and by then it holds a real
                    // section header row.
                    bool isTemperatureMaxEvrelatedDataValid = false;
                    int row_OilTempMax_ECU = 0;

                    // Row 0 is the column header. Column 6 is an empty spacer column and is
                    // formatted empty on every row.
                    tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                    tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                    tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                    tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                    tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                    tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                    // Column 6 gets FormatEmptyValue in every row this method writes, whether
                    // column header, section header, data row or closing spacer.
                    tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                    // Column 6 is left out of the width assignments, in this header and in every
                    // row below.
                    tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                    tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                    tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                    tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                    tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                    tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                    // Column 0 of the header holds the SR_Limits text and column 1 the SR_Desc
                    // text. In the data rows below, column 0 holds the value label and column 1
                    // holds A's limit info.
                    tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_Limits");
                    tablehtml[row_Temperature_descr, 1].value = rm.GetString("SR_Desc");
                    // The header cells for A, B and delta show each report's Workname, with a
                    // reduced header of that report as tooltip.
                    tablehtml[row_Temperature_descr, 2].value = CreateToolTipHTMLCode(VehilceA.Workname, objPageHeaderGen.GetSignleReducedHeaderHTMLTab(VehilceA));
                    // Reading B's Workname dereferences B. A null B therefore ends in the catch
                    // here, before any value row is written.
                    tablehtml[row_Temperature_descr, 3].value = CreateToolTipHTMLCode(VehilceB.Workname, objPageHeaderGen.GetSignleReducedHeaderHTMLTab(VehilceB));
                    // The delta report gets its own Workname and reduced header. Its value cells
                    // later link to the Overview page instead of a numbered vehicle page.
                    tablehtml[row_Temperature_descr, 4].value = CreateToolTipHTMLCode(VehilceDelta.Workname, objPageHeaderGen.GetSignleReducedHeaderHTMLTab(VehilceDelta));
                    // A space is appended after the tendency header text.
                    tablehtml[row_Temperature_descr, 5].value = rm.GetString("SR_Tendency") + " ";
                    tablehtml[row_Temperature_descr, 6].value = "";
                    // After the column header the cursor stands at 1, so the first section header
                    // written below lands on row 1.
                    row_Temperature_descr++;

                    // The temperature section appears if vehicle A permits any of these four
                    // values. Each value row below is then gated again by its own AccessPermitted
                    // flag, always taken from vehicle A, so B and the delta never add or remove
                    // rows.
                    if (VehilceA.ServiceClassification.T100Value.AccessPermitted == true || VehilceA.ServiceClassification.TretValue.AccessPermitted == true || VehilceA.ServiceClassification.TsumpMax.AccessPermitted || VehilceA.ServiceClassification.TretMax.AccessPermitted)
                    {
                        // Marks this header row for merging over 6 cells in the merge list at the
                        // end.
                        isGenericDataValid = true;

                        // The index is taken before the header is filled and the cursor advanced.
                        // With only the column header above it this is row 1, and the first merge
                        // entry points here.
                        row_OilTempMax = row_Temperature_descr;
                        // Columns 0 to 5 of the section header all get the same blue legend
                        // format, so the merged title row has one uniform look.
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        tablehtml[row_Temperature_descr, 0].value = "";
                        // The temperature title goes into column 1 while column 0 stays empty.
                        // Every later section header writes its title into column 0 instead.
                        tablehtml[row_Temperature_descr, 1].value = rm.GetString("SR_Temps");
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 4].value = "";
                        tablehtml[row_Temperature_descr, 5].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";

                        // As in the column header, the widths come after the formats, the same
                        // order the data rows below use.
                        tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                        tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                        tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                        // Move past the section header. From here on, each value row writes
                        // columns 0 to 6 and then increments the cursor.
                        row_Temperature_descr++;
                        // The leading non-breaking spaces indent the value label under its section
                        // header.
                        tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_T100Sump"), rm.GetString("SR_Temp100Desc"));
                        // A false flag here skips the whole T100 row. It also skips the oil aging
                        // row further below, which is gated by this same T100 flag.
                        if (VehilceA.ServiceClassification.T100Value.AccessPermitted)
                        {
                            // A's validity decides only columns 1 and 2. The B, delta and tendency
                            // cells are decided by their own checks further down.
                            if (VehilceA.ServiceClassification.T100Value.DataIsValid == true)
                            {
                                // Column 1 shows the unit, warning limit and state of vehicle A
                                // only; B and the delta have no limit column of their own. If A's
                                // data is invalid, this column becomes n.a. even when B's data is
                                // valid.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.T100Value.Unit, VehilceA.ServiceClassification.T100Value.WarningLimit, VehilceA.ServiceClassification.T100Value.ValueState, false, VehilceA.SecurityShowSpecificParametersTrafficLights);


                                double valueA = VehilceA.ServiceClassification.T100Value.Value;
                                // The value becomes a link to the runtime-data page only when
                                // vehicle A permits the matching runtime block. The same flag of A
                                // decides the links for B's and the delta's cells as well.
                                if (VehilceA.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                {
                                    // With supervisor mode on and a temperature jump flagged, the
                                    // cell shows the jump text followed by the value in
                                    // parentheses, instead of the bare value.
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceA.ServiceClassification.T100Value.TJumpDetected)
                                    {
                                        // Vehicle pages are addressed by their column number:
                                        // Vehicle1 for A, Vehicle2 for B, and Overview for the
                                        // delta. The part after "?" names the runtime block both
                                        // as name and as ID.
                                        tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + rm.GetString("SR_TJump") + " ( " + VehilceA.ServiceClassification.T100Value.Value.ToString("N1") + " ) </a>";
                                    }
                                    else
                                    {
                                        // "N1" formats with one decimal place in the current
                                        // culture, e.g. 97.25 becomes "97.3".
                                        tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + VehilceA.ServiceClassification.T100Value.Value.ToString("N1") + "</a>";
                                    }
                                }
                                else
                                {
                                    // This branch makes the same choice between jump text and
                                    // plain value as the linked branch, but without the anchor.
                                    // For example, 97.25 with a flagged jump gives the SR_TJump
                                    // text followed by " ( 97.3 ) ", with a trailing space.
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceA.ServiceClassification.T100Value.TJumpDetected)
                                    {
                                        tablehtml[row_Temperature_descr, 2].value = rm.GetString("SR_TJump") + " ( " + VehilceA.ServiceClassification.T100Value.Value.ToString("N1") + " ) ";
                                    }
                                    else
                                    {
                                        // This is the plain one-decimal value with no markup; a
                                        // value of 0 shows as "0.0".
                                        tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.T100Value.Value.ToString("N1");
                                    }
                                }
                                // The cell colour follows the value's state. The traffic-light
                                // switch is always taken from vehicle A, even for the B and delta
                                // cells.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.T100Value.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // When A's value is invalid, its limit info is also replaced,
                                // because that info comes from A alone.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                // With A's data invalid, the value cell gets FormatValueBright
                                // instead of a state format from GetCellStateFormat, so it carries
                                // no state colour.
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's and the delta's validity are checked on their own, so each
                            // column can be n.a. independently of the others.
                            if (VehilceB.ServiceClassification.T100Value.DataIsValid == true)
                            {
                                double valueB = VehilceB.ServiceClassification.T100Value.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                {
                                    // The jump text in B's cell depends on B's own TJumpDetected.
                                    // B's column can therefore show the jump marker while A's cell
                                    // shows a plain value.
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceB.ServiceClassification.T100Value.TJumpDetected)
                                    {
                                        // "Vehicle" + 2 concatenates to
                                        // "Vehicle2_ServiceReportRuntimeData.htm", the runtime
                                        // page for report B, with the same block 7 reference as
                                        // A's link.
                                        tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + rm.GetString("SR_TJump") + " ( " + VehilceB.ServiceClassification.T100Value.Value.ToString("N1") + " ) </a>";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + VehilceB.ServiceClassification.T100Value.Value.ToString("N1") + "</a>";
                                    }
                                }
                                else
                                {
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceB.ServiceClassification.T100Value.TJumpDetected)
                                    {
                                        // Without a link, B's jump text has the same shape as A's:
                                        // the resource text, then the one-decimal value in
                                        // parentheses.
                                        tablehtml[row_Temperature_descr, 3].value = rm.GetString("SR_TJump") + " ( " + VehilceB.ServiceClassification.T100Value.Value.ToString("N1") + " ) ";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.T100Value.Value.ToString("N1");
                                    }
                                }
                                // B's colour comes from B's own ValueState.
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.T100Value.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // An invalid B changes only column 3. Column 1 keeps A's limit
                                // info, because that info was computed from A alone.
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta report is checked by its own DataIsValid, so its cell can
                            // hold a value while A or B shows n.a.
                            if (VehilceDelta.ServiceClassification.T100Value.DataIsValid == true)
                            {
                                double valueC = VehilceDelta.ServiceClassification.T100Value.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                {
                                    // The delta's own TJumpDetected decides whether column 4 shows
                                    // the jump text.
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceDelta.ServiceClassification.T100Value.TJumpDetected)
                                    {
                                        // The delta link goes to the Overview page rather than a
                                        // numbered vehicle page, with the same block 7 name and ID
                                        // in the query part.
                                        tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + rm.GetString("SR_TJump") + " ( " + VehilceDelta.ServiceClassification.T100Value.Value.ToString("N1") + " ) </a>";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + VehilceDelta.ServiceClassification.T100Value.Value.ToString("N1") + "</a>";
                                    }
                                }
                                else
                                {
                                    // In this unlinked branch the delta cell shows the jump text
                                    // with the value only in supervisor mode with a jump flagged.
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceDelta.ServiceClassification.T100Value.TJumpDetected)
                                    {
                                        tablehtml[row_Temperature_descr, 4].value = rm.GetString("SR_TJump") + " ( " + VehilceDelta.ServiceClassification.T100Value.Value.ToString("N1") + " ) ";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.T100Value.Value.ToString("N1");
                                    }
                                }

                                // The delta cell is coloured from the delta's own ValueState.
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.T100Value.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // An invalid delta also makes the tendency below n.a., because the
                                // tendency check requires the delta value to be valid.
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency needs both A's value and the delta value; B's value is
                            // not used. If either one is invalid, the tendency is n.a.
                            if ((VehilceA.ServiceClassification.T100Value.DataIsValid == true) && (VehilceDelta.ServiceClassification.T100Value.DataIsValid == true))
                            {
                                // The tendency is built from A's value and the delta value, not
                                // from A and B.
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.T100Value.Value, VehilceDelta.ServiceClassification.T100Value.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                // The n.a. tendency gets FormatValueBright here, which the row-end
                                // code then replaces with FormatVLegendeBright.
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            // Column 6 stays blank in every data row. It lies outside the merged
                            // range of columns 0 to 5.
                            tablehtml[row_Temperature_descr, 6].value = "";

                            // The row formats are set after the values. This overrides the state
                            // formats for column 1 and column 5 but keeps those of columns 2 to 4,
                            // which were set above. Moving these lines before the value code would
                            // change the colouring.
                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            // The width is set after the format is assigned, because assigning a
                            // format replaces the width that belongs to it.
                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor moves only inside the permitted branch, so a value that A
                            // does not permit leaves no empty row behind.
                            row_Temperature_descr++;
                        }

                        // The Tret row has the same layout as the T100 row but links to runtime
                        // block 8 and is gated by the retarder-oil runtime flag.
                        if (VehilceA.ServiceClassification.TretValue.AccessPermitted)
                        {
                            // Unlike the T100 label, the Tret label is written inside the
                            // permission check, so a skipped Tret row writes nothing at all.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_TRet"), rm.GetString("SR_TRetDesc"));

                            // Tret follows the same column rules as T100: A's validity decides
                            // columns 1 and 2, while B, the delta and the tendency are checked
                            // separately.
                            if (VehilceA.ServiceClassification.TretValue.DataIsValid == true)
                            {
                                // The fourth argument of GetInfoText is false only for T100, APPX
                                // and G4to3 in this method; all other rows pass true.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TretValue.Unit, VehilceA.ServiceClassification.TretValue.WarningLimit, VehilceA.ServiceClassification.TretValue.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);

                                double valueA = VehilceA.ServiceClassification.TretValue.Value;
                                // Tret cells link to runtime block 8 when A permits the
                                // retarder-oil temperature class.
                                if (VehilceA.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                {
                                    // Tret is the second and last row with supervisor-mode jump
                                    // text. The maximum and oil aging rows below never show it.
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceA.ServiceClassification.TretValue.TJumpDetected)
                                    {
                                        // For A this builds the link target
                                        // "Vehicle1_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8".
                                        tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + rm.GetString("SR_TJump") + " ( " + VehilceA.ServiceClassification.TretValue.Value.ToString("N1") + " ) </a>";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + VehilceA.ServiceClassification.TretValue.Value.ToString("N1") + "</a>";
                                    }
                                }
                                else
                                {
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceA.ServiceClassification.TretValue.TJumpDetected)
                                    {
                                        // This is the same jump text without a link: the SR_TJump
                                        // text, then the one-decimal value in parentheses.
                                        tablehtml[row_Temperature_descr, 2].value = rm.GetString("SR_TJump") + " ( " + VehilceA.ServiceClassification.TretValue.Value.ToString("N1") + " ) ";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TretValue.Value.ToString("N1");
                                    }
                                }
                                // The colour of A's value cell comes from A's ValueState and A's
                                // traffic-light switch.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TretValue.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // If A's Tret is invalid, both the limit info and A's value show
                                // n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's Tret cell uses B's own value, state and jump flag; only the link
                            // permission and the traffic-light switch come from A.
                            if (VehilceB.ServiceClassification.TretValue.DataIsValid == true)
                            {
                                double valueB = VehilceB.ServiceClassification.TretValue.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                {
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceB.ServiceClassification.TretValue.TJumpDetected)
                                    {
                                        // B's link carries the same block 8 reference, but on the
                                        // Vehicle2 page.
                                        tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + rm.GetString("SR_TJump") + " ( " + VehilceB.ServiceClassification.TretValue.Value.ToString("N1") + " ) </a>";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + VehilceB.ServiceClassification.TretValue.Value.ToString("N1") + "</a>";
                                    }
                                }
                                else
                                {
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceB.ServiceClassification.TretValue.TJumpDetected)
                                    {
                                        tablehtml[row_Temperature_descr, 3].value = rm.GetString("SR_TJump") + " ( " + VehilceB.ServiceClassification.TretValue.Value.ToString("N1") + " ) ";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TretValue.Value.ToString("N1");
                                    }
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TretValue.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // An invalid B Tret affects column 3 only.
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's Tret cell is independent of A's and B's validity.
                            if (VehilceDelta.ServiceClassification.TretValue.DataIsValid == true)
                            {
                                double valueC = VehilceDelta.ServiceClassification.TretValue.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                {
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceDelta.ServiceClassification.TretValue.TJumpDetected)
                                    {
                                        // The delta's jump link goes to the Overview page for
                                        // block 8.
                                        tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + rm.GetString("SR_TJump") + " ( " + VehilceDelta.ServiceClassification.TretValue.Value.ToString("N1") + " ) </a>";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + VehilceDelta.ServiceClassification.TretValue.Value.ToString("N1") + "</a>";
                                    }
                                }
                                else
                                {
                                    if (Settings.Instance.AllSettings.ReportingSets.TemperaturesSupervisorMode && VehilceDelta.ServiceClassification.TretValue.TJumpDetected)
                                    {
                                        tablehtml[row_Temperature_descr, 4].value = rm.GetString("SR_TJump") + " ( " + VehilceDelta.ServiceClassification.TretValue.Value.ToString("N1") + " ) ";
                                    }
                                    else
                                    {
                                        tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TretValue.Value.ToString("N1");
                                    }
                                }
                                // The delta's Tret colour follows its own state.
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TretValue.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency is computed only when both A's and the delta's Tret
                            // values are valid; B's validity plays no part.
                            if ((VehilceA.ServiceClassification.TretValue.DataIsValid == true) && (VehilceDelta.ServiceClassification.TretValue.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TretValue.Value, VehilceDelta.ServiceClassification.TretValue.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the Tret row only when that row was
                            // written.
                            row_Temperature_descr++;
                        }

                        // The maximum rows (sump, retarder, ECU) have no supervisor-mode jump
                        // text; they always show the plain value or a link.
                        if (VehilceA.ServiceClassification.TsumpMax.AccessPermitted)
                        {
                            // The maximum sump temperature label uses SR_MaxTSump, with
                            // SR_TempWarnS as its tooltip. It is written only when A permits the
                            // value.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxTSump"), rm.GetString("SR_TempWarnS"));
                            // A's validity for TsumpMax decides the limit info in column 1 and A's
                            // value in column 2.
                            if (VehilceA.ServiceClassification.TsumpMax.DataIsValid == true)
                            {
                                // The limit info passes true as the fourth argument, along with
                                // A's traffic-light switch.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TsumpMax.Unit, VehilceA.ServiceClassification.TsumpMax.WarningLimit, VehilceA.ServiceClassification.TsumpMax.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);

                                double valueA = VehilceA.ServiceClassification.TsumpMax.Value;
                                // TsumpMax links to block 7 under the transmission-oil flag, the
                                // same target as T100.
                                if (VehilceA.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                {
                                    // The link text is only the one-decimal value, without jump
                                    // text.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + VehilceA.ServiceClassification.TsumpMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TsumpMax.Value.ToString("N1");
                                }
                                // A's state colour for the maximum sump value.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TsumpMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // If A's data is invalid, the limit info and A's cell both show
                                // n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's TsumpMax is shown whenever B's data is valid, whatever A's
                            // validity. Only A's permission decides whether the row exists.
                            if (VehilceB.ServiceClassification.TsumpMax.DataIsValid == true)
                            {
                                double valueB = VehilceB.ServiceClassification.TsumpMax.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                {
                                    // B's link goes to the Vehicle2 page, block 7.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + VehilceB.ServiceClassification.TsumpMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TsumpMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TsumpMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's TsumpMax cell depends only on the delta's own validity.
                            if (VehilceDelta.ServiceClassification.TsumpMax.DataIsValid == true)
                            {
                                double valueC = VehilceDelta.ServiceClassification.TsumpMax.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassTransmissionOil.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 7.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_7;ID_RuntimeData_Block_7'>" + VehilceDelta.ServiceClassification.TsumpMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TsumpMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TsumpMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the maximum sump temperature needs valid A and
                            // delta values.
                            if ((VehilceA.ServiceClassification.TsumpMax.DataIsValid == true) && (VehilceDelta.ServiceClassification.TsumpMax.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TsumpMax.Value, VehilceDelta.ServiceClassification.TsumpMax.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the TsumpMax row.
                            row_Temperature_descr++;
                        }

                        if (VehilceA.ServiceClassification.TretMax.AccessPermitted)
                        {
                            // TretMax links to runtime block 8 like Tret; TsumpMax links to block
                            // 7 like T100.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxTRet"), rm.GetString("SR_TempWarnW"));

                            // A's validity for TretMax decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.TretMax.DataIsValid == true)
                            {
                                // The limit info for the retarder maximum uses A's unit, warning
                                // limit and state.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TretMax.Unit, VehilceA.ServiceClassification.TretMax.WarningLimit, VehilceA.ServiceClassification.TretMax.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);

                                double valueA = VehilceA.ServiceClassification.TretMax.Value;
                                // TretMax links to block 8 under the retarder-oil flag, the same
                                // as Tret.
                                if (VehilceA.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                {
                                    // A's link on the Vehicle1 page, block 8.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + VehilceA.ServiceClassification.TretMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TretMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TretMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's TretMax is checked independently of A.
                            if (VehilceB.ServiceClassification.TretMax.DataIsValid == true)
                            {
                                double valueB = VehilceB.ServiceClassification.TretMax.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 8.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + VehilceB.ServiceClassification.TretMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TretMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TretMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's TretMax is checked independently of A and B.
                            if (VehilceDelta.ServiceClassification.TretMax.DataIsValid == true)
                            {
                                double valueC = VehilceDelta.ServiceClassification.TretMax.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassRetarderOil.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 8.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_8;ID_RuntimeData_Block_8'>" + VehilceDelta.ServiceClassification.TretMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TretMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TretMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the retarder maximum needs valid A and delta
                            // values.
                            if ((VehilceA.ServiceClassification.TretMax.DataIsValid == true) && (VehilceDelta.ServiceClassification.TretMax.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TretMax.Value, VehilceDelta.ServiceClassification.TretMax.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the TretMax row.
                            row_Temperature_descr++;
                        }

                        // TEcuMax is not part of the section condition above. It shows only when
                        // one of the four values in that condition is also permitted, because
                        // otherwise the section header and this row are both skipped.
                        if (VehilceA.ServiceClassification.TEcuMax.AccessPermitted)
                        {
                            // The ECU maximum label uses SR_MaxTEcu, with SR_CondEcu as its
                            // tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxTEcu"), rm.GetString("SR_CondEcu"));
                            // A's validity for TEcuMax decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.TEcuMax.DataIsValid == true)
                            {
                                // The limit info for the ECU maximum passes true and A's
                                // traffic-light switch.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TEcuMax.Unit, VehilceA.ServiceClassification.TEcuMax.WarningLimit, VehilceA.ServiceClassification.TEcuMax.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);

                                double valueA = VehilceA.ServiceClassification.TEcuMax.Value;
                                // The ECU maximum links to runtime block 9. The link depends on
                                // A's ECU temperature class permission, which is separate from the
                                // two oil-temperature flags.
                                if (VehilceA.ServiceRuntimeData.TemperatureClassECU.AccessPermitted)
                                {
                                    // A's link on the Vehicle1 page, block 9.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_9;ID_RuntimeData_Block_9'>" + VehilceA.ServiceClassification.TEcuMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TEcuMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TEcuMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's TEcuMax is checked on its own.
                            if (VehilceB.ServiceClassification.TEcuMax.DataIsValid == true)
                            {
                                double valueB = VehilceB.ServiceClassification.TEcuMax.Value;
                                if (VehilceA.ServiceRuntimeData.TemperatureClassECU.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 9.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_9;ID_RuntimeData_Block_9'>" + VehilceB.ServiceClassification.TEcuMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TEcuMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TEcuMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's TEcuMax is checked on its own.
                            if (VehilceDelta.ServiceClassification.TEcuMax.DataIsValid == true)
                            {
                                double valueC = VehilceDelta.ServiceClassification.TEcuMax.Value;

                                if (VehilceA.ServiceRuntimeData.TemperatureClassECU.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 9.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_9;ID_RuntimeData_Block_9'>" + VehilceDelta.ServiceClassification.TEcuMax.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TEcuMax.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TEcuMax.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the ECU maximum needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.TEcuMax.DataIsValid == true) && (VehilceDelta.ServiceClassification.TEcuMax.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TEcuMax.Value, VehilceDelta.ServiceClassification.TEcuMax.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the TEcuMax row.
                            row_Temperature_descr++;
                        }

                        // Oilaging Index
                        if (VehilceA.ServiceClassification.T100Value.AccessPermitted)
                        {
                            // The oil aging tooltip is read once, edited, and then passed together
                            // with the SR_OilAgingIndex label.
                            String ttMessage = rm.GetString("SR_OilAgingTT");
                            // The resource text uses "|*|" as a line-break marker, which is turned
                            // into an HTML break for the tooltip.
                            ttMessage = ttMessage.Replace("|*|", "<br>");
                            // For example, a resource text of "a|*|b" becomes "a<br>b" in the
                            // tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_OilAgingIndex"), ttMessage);
                            // The row is gated by T100's permission, but validity is read from
                            // OilAgingIndex itself, for A here and for B and the delta below.
                            if (VehilceA.ServiceClassification.OilAgingIndex.DataIsValid == true)
                            {
                                // The limit info for oil aging passes true and A's traffic-light
                                // switch.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.OilAgingIndex.Unit, VehilceA.ServiceClassification.OilAgingIndex.WarningLimit, VehilceA.ServiceClassification.OilAgingIndex.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);
                                // The oil aging value is never linked and never gets jump text; it
                                // is always the plain one-decimal value.
                                tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.OilAgingIndex.Value.ToString("N1");
                                // A's state colour for oil aging.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.OilAgingIndex.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // If A's oil aging data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's oil aging value is shown unlinked when B's data is valid.
                            if (VehilceB.ServiceClassification.OilAgingIndex.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.OilAgingIndex.Value.ToString("N1");
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.OilAgingIndex.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's oil aging value is shown unlinked when the delta's data
                            // is valid.
                            if (VehilceDelta.ServiceClassification.OilAgingIndex.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.OilAgingIndex.Value.ToString("N1");
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.OilAgingIndex.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for oil aging needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.OilAgingIndex.DataIsValid == true) && (VehilceDelta.ServiceClassification.OilAgingIndex.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.OilAgingIndex.Value, VehilceDelta.ServiceClassification.OilAgingIndex.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // This closes the temperature section. With all six value rows
                            // present, the section occupies rows 1 to 7.
                            row_Temperature_descr++;
                        }
                    }

                    // Braking section. It is shown when vehicle A permits any of the three RB
                    // values.
                    if (VehilceA.ServiceClassification.RB2500.AccessPermitted == true || VehilceA.ServiceClassification.RB3000.AccessPermitted == true || (VehilceA.ServiceClassification.RB90n2).AccessPermitted == true)
                    {
                        // The flag is set together with row_OilTempRet105 on the next line, and
                        // the merge list later reads the two together.
                        isRetarder2T105DataValid = true;

                        // With the full temperature section above, the cursor is 8 here, so the
                        // braking header lands on row 8.
                        row_OilTempRet105 = row_Temperature_descr;
                        // This header sets formats only for columns 0 to 2 and 6, and values only
                        // for 0 to 3 and 6. The remaining cells keep whatever the array default
                        // holds, and the merge at the end spans columns 0 to 5 of this row.
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        // The braking title sits in column 0, like every section title after the
                        // temperature one.
                        tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_Braking");
                        tablehtml[row_Temperature_descr, 1].value = "";
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";
                        // The cursor advances past the braking header.
                        row_Temperature_descr++;

                        // Each braking row is gated by its own permission in A, while the section
                        // needs only one of the three to be permitted.
                        if (VehilceA.ServiceClassification.RB2500.AccessPermitted == true)
                        {
                            // All three braking rows link to runtime block 5 and depend on the
                            // RotationClassAtBrakingStart access flag.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_RB25"), rm.GetString("SR_RB25Desc"));
                            // A's RB2500 validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.RB2500.DataIsValid == true)
                            {
                                // The limit info for RB2500 passes true and A's traffic-light
                                // switch.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.RB2500.Unit, VehilceA.ServiceClassification.RB2500.WarningLimit, VehilceA.ServiceClassification.RB2500.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);
                                // Braking rows link to runtime block 5 when A permits the rotation
                                // class at braking start.
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    // A's RB2500 link on the Vehicle1 page, block 5.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceA.ServiceClassification.RB2500.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    // Besides rounding to one decimal, "N1" inserts the current
                                    // culture's group separators. For example, 1234.56 becomes
                                    // "1,234.6" under an English culture.
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.RB2500.Value.ToString("N1");
                                }
                                // A's state colour for RB2500.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.RB2500.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // If A's RB2500 data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's RB2500 is checked on its own.
                            if (VehilceB.ServiceClassification.RB2500.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 5.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceB.ServiceClassification.RB2500.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.RB2500.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.RB2500.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // An invalid B leaves columns 1, 2 and 4 unchanged.
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's RB2500 is checked on its own.
                            if (VehilceDelta.ServiceClassification.RB2500.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 5.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceDelta.ServiceClassification.RB2500.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.RB2500.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.RB2500.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for RB2500 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.RB2500.DataIsValid == true) && (VehilceDelta.ServiceClassification.RB2500.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.RB2500.Value, VehilceDelta.ServiceClassification.RB2500.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the RB2500 row.
                            row_Temperature_descr++;
                        }

                        // The RB3000 row has the same layout, link block and gating as RB2500.
                        if (VehilceA.ServiceClassification.RB3000.AccessPermitted)
                        {
                            // The RB3000 label uses SR_RB30, with SR_RB30Desc as its tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_RB30"), rm.GetString("SR_RB30Desc"));
                            // A's RB3000 validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.RB3000.DataIsValid == true)
                            {
                                // The limit info for RB3000 passes true.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.RB3000.Unit, VehilceA.ServiceClassification.RB3000.WarningLimit, VehilceA.ServiceClassification.RB3000.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);
                                // Block 5 again, under the braking-start rotation flag.
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceA.ServiceClassification.RB3000.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.RB3000.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.RB3000.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's RB3000 is checked on its own.
                            if (VehilceB.ServiceClassification.RB3000.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceB.ServiceClassification.RB3000.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.RB3000.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.RB3000.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's RB3000 is checked on its own.
                            if (VehilceDelta.ServiceClassification.RB3000.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceDelta.ServiceClassification.RB3000.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.RB3000.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.RB3000.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for RB3000 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.RB3000.DataIsValid == true) && (VehilceDelta.ServiceClassification.RB3000.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.RB3000.Value, VehilceDelta.ServiceClassification.RB3000.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the RB3000 row.
                            row_Temperature_descr++;
                        }

                        // RB90n2 is the third braking row, with the same block 5 link.
                        if ((VehilceA.ServiceClassification.RB90n2).AccessPermitted == true)
                        {
                            // The RB90n2 label uses SR_RB90, with SR_RB90Desc as its tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_RB90"), rm.GetString("SR_RB90Desc"));
                            // A's RB90n2 validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.RB90n2.DataIsValid == true)
                            {
                                // The limit info for RB90n2 passes true.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.RB90n2.Unit, VehilceA.ServiceClassification.RB90n2.WarningLimit, VehilceA.ServiceClassification.RB90n2.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);
                                // Block 5 link permission taken from A.
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceA.ServiceClassification.RB90n2.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.RB90n2.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.RB90n2.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's RB90n2 is checked on its own.
                            if (VehilceB.ServiceClassification.RB90n2.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceB.ServiceClassification.RB90n2.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.RB90n2.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.RB90n2.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's RB90n2 is checked on its own.
                            if (VehilceDelta.ServiceClassification.RB90n2.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.RotationClassAtBrakingStart.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_5;ID_RuntimeData_Block_5'>" + VehilceDelta.ServiceClassification.RB90n2.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.RB90n2.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.RB90n2.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for RB90n2 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.RB90n2.DataIsValid == true) && (VehilceDelta.ServiceClassification.RB90n2.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.RB90n2.Value, VehilceDelta.ServiceClassification.RB90n2.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // With all three rows present, the braking section spans four rows
                            // including its header, so rows 8 to 11 after a full temperature
                            // section.
                            row_Temperature_descr++;
                        }
                    }

                    // Load section with its single APPX row. The header flag and row index for
                    // this section are istMaxOilTempDataValid and row_Appx.
                    if (VehilceA.ServiceClassification.APPX.AccessPermitted)
                    {
                        // The load section has exactly one value row, so its header and the APPX
                        // row are always written together.
                        istMaxOilTempDataValid = true;
                        // For example, after a full temperature section (rows 1 to 7) and a full
                        // braking section (8 to 11), this header lands on row 12.
                        row_Appx = row_Temperature_descr;
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        tablehtml[row_Temperature_descr, 1].value = "";
                        // The load title goes into column 0; the empty column 1 is written just
                        // before it, which does not change the result.
                        tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_LoadTrans");
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 4].value = "";
                        tablehtml[row_Temperature_descr, 5].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";
                        // The cursor advances past the load header.
                        row_Temperature_descr++;

                        // The APPX label uses SR_Appx, with SR_AppxDesc as its tooltip.
                        tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_Appx"), rm.GetString("SR_AppxDesc"));
                        // A's APPX validity decides columns 1 and 2.
                        if (VehilceA.ServiceClassification.APPX.DataIsValid == true)
                        {
                            // The APPX limit info still receives A's traffic-light switch, unlike
                            // the topography and engine rows.
                            tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.APPX.Unit, VehilceA.ServiceClassification.APPX.WarningLimit, VehilceA.ServiceClassification.APPX.ValueState, false, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            // The APPX value links to runtime block 11 when the accelerator-pedal
                            // time slices are permitted.
                            if (VehilceA.ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted)
                            {
                                // A's APPX link on the Vehicle1 page, block 11.
                                tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_11;ID_RuntimeData_Block_11'>" + VehilceA.ServiceClassification.APPX.Value.ToString("N1") + "</a>";
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.APPX.Value.ToString("N1");
                            }
                            // A's state colour for APPX.
                            tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.APPX.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                        }
                        else
                        {
                            // If A's APPX data is invalid, columns 1 and 2 show n.a.
                            tablehtml[row_Temperature_descr, 1].value = "n.a.";
                            tablehtml[row_Temperature_descr, 2].value = "n.a.";
                            tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                        }

                        // B's APPX is checked on its own.
                        if (VehilceB.ServiceClassification.APPX.DataIsValid == true)
                        {
                            if (VehilceA.ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted)
                            {
                                // B's link on the Vehicle2 page, block 11.
                                tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_11;ID_RuntimeData_Block_11'>" + VehilceB.ServiceClassification.APPX.Value.ToString("N1") + "</a>";
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.APPX.Value.ToString("N1");
                            }
                            tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.APPX.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                        }
                        else
                        {
                            tablehtml[row_Temperature_descr, 3].value = "n.a.";
                            tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                        }

                        // The delta's APPX is checked on its own.
                        if (VehilceDelta.ServiceClassification.APPX.DataIsValid == true)
                        {
                            if (VehilceA.ServiceRuntimeData.TimeSlicesDrivePedalPosition.AccessPermitted)
                            {
                                // The delta link goes to the Overview page, block 11.
                                tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_11;ID_RuntimeData_Block_11'>" + VehilceDelta.ServiceClassification.APPX.Value.ToString("N1") + "</a>";
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.APPX.Value.ToString("N1");
                            }
                            tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.APPX.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                        }
                        else
                        {
                            tablehtml[row_Temperature_descr, 4].value = "n.a.";
                            tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                        }

                        // The tendency for APPX needs valid A and delta values.
                        if ((VehilceA.ServiceClassification.APPX.DataIsValid == true) && (VehilceDelta.ServiceClassification.APPX.DataIsValid == true))
                        {
                            tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.APPX.Value, VehilceDelta.ServiceClassification.APPX.Value);
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                        }
                        else
                        {
                            tablehtml[row_Temperature_descr, 5].value = "n.a.";
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                        }

                        tablehtml[row_Temperature_descr, 6].value = "";

                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                        tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                        tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                        tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                        // The cursor advances past the APPX row, which ends the load section.
                        row_Temperature_descr++;
                    }

                    // Gear-time section. The condition also includes SORTclassification, but only
                    // the G4to3 and SpeedProfilRating rows are written here; SORT gets its own
                    // section further below.
                    if (VehilceA.ServiceClassification.G4to3.AccessPermitted == true || VehilceA.ServiceClassification.SORTclassification.AccessPermitted == true || (VehilceA.ServiceClassification.SpeedProfilRating).AccessPermitted == true)
                    {
                        // The flag for the gear-time section. It is read together with
                        // row_OilTemp100 when the merge list is built.
                        isOilTemperatureDataValid = true;

                        // The index is stored before the cursor advances, so it is this section's
                        // header row.
                        row_OilTemp100 = row_Temperature_descr;
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        // The gear-time title is SR_TimeGears in column 0.
                        tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_TimeGears");
                        tablehtml[row_Temperature_descr, 1].value = "";
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 4].value = "";
                        tablehtml[row_Temperature_descr, 5].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";
                        // If SORTclassification is the only one of the three values A permits,
                        // this header stands with no value row below it, because only G4to3 and
                        // SpeedProfilRating write rows here.
                        row_Temperature_descr++;

                        // The G4to3 row is gated by its own permission.
                        if (VehilceA.ServiceClassification.G4to3.AccessPermitted)
                        {
                            // The G4to3 label uses SR_G43, with SR_G43Desc as its tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_G43"), rm.GetString("SR_G43Desc"));
                            // A's G4to3 validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.G4to3.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.G4to3.Unit, VehilceA.ServiceClassification.G4to3.WarningLimit, VehilceA.ServiceClassification.G4to3.ValueState, false, VehilceA.SecurityShowSpecificParametersTrafficLights);
                                // Both gear-time rows link to runtime block 4 when the speed
                                // profile is permitted.
                                if (VehilceA.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                {
                                    // A's G4to3 link on the Vehicle1 page, block 4.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + VehilceA.ServiceClassification.G4to3.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.G4to3.Value.ToString("N1");
                                }
                                // A's state colour for G4to3.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.G4to3.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // If A's G4to3 data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's G4to3 is checked on its own.
                            if (VehilceB.ServiceClassification.G4to3.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 4.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + VehilceB.ServiceClassification.G4to3.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.G4to3.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.G4to3.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's G4to3 is checked on its own.
                            if (VehilceDelta.ServiceClassification.G4to3.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 4.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + VehilceDelta.ServiceClassification.G4to3.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.G4to3.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.G4to3.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for G4to3 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.G4to3.DataIsValid == true) && (VehilceDelta.ServiceClassification.G4to3.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.G4to3.Value, VehilceDelta.ServiceClassification.G4to3.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the G4to3 row.
                            row_Temperature_descr++;
                        }

                        // The speed-profile rating row shows text looked up in a legend rather
                        // than a formatted number.
                        if ((VehilceA.ServiceClassification.SpeedProfilRating).AccessPermitted == true)
                        {
                            // The rating label uses SR_V90, with SR_V90Desc as its tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_V90"), rm.GetString("SR_V90Desc"));
                            // A's rating validity decides columns 1 and 2; the legend lookup runs
                            // only when the data is valid.
                            if (VehilceA.ServiceClassification.SpeedProfilRating.DataIsValid == true)
                            {
                                // The rating's limit info passes true and A's traffic-light
                                // switch.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.SpeedProfilRating.Unit, VehilceA.ServiceClassification.SpeedProfilRating.WarningLimit, VehilceA.ServiceClassification.SpeedProfilRating.ValueState, true, VehilceA.SecurityShowSpecificParametersTrafficLights);
                                // The rating links to block 4 under A's speed-profile permission,
                                // the same target as G4to3.
                                if (VehilceA.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                {
                                    // The cell text is the FourthGearLegend entry indexed by
                                    // NinetyPercentValue, with "km/h" removed because the unit is
                                    // already given in the limit column. The index must lie within
                                    // the legend, or the lookup throws and the catch returns the
                                    // n.a. message for the whole page.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + (VehilceA.ServiceClassification.SpeedProfilRating.FourthGearLegend[VehilceA.ServiceClassification.SpeedProfilRating.NinetyPercentValue]).ToString().Replace("km/h", "") + "</a>";
                                }
                                else
                                {
                                    // This is the unlinked form of the same lookup. For example, a
                                    // legend entry "60 km/h" would become "60 ", keeping the space
                                    // before the removed unit.
                                    tablehtml[row_Temperature_descr, 2].value = (VehilceA.ServiceClassification.SpeedProfilRating.FourthGearLegend[VehilceA.ServiceClassification.SpeedProfilRating.NinetyPercentValue]).ToString().Replace("km/h", "");
                                }
                                // A's state colour for the rating.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.SpeedProfilRating.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                // If A's rating data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's cell looks up B's own legend with B's own index, so that index
                            // must lie within B's legend.
                            if (VehilceB.ServiceClassification.SpeedProfilRating.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 4, with the unit
                                    // stripped from the legend text.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + (VehilceB.ServiceClassification.SpeedProfilRating.FourthGearLegend[VehilceB.ServiceClassification.SpeedProfilRating.NinetyPercentValue]).ToString().Replace("km/h", "") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = (VehilceB.ServiceClassification.SpeedProfilRating.FourthGearLegend[VehilceB.ServiceClassification.SpeedProfilRating.NinetyPercentValue]).ToString().Replace("km/h", "");
                                }
                                // B's state colour for the rating.
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.SpeedProfilRating.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta cell indexes the delta report's legend with the delta's
                            // own NinetyPercentValue.
                            if (VehilceDelta.ServiceClassification.SpeedProfilRating.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.SpeedProfil.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 4.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_4;ID_RuntimeData_Block_4'>" + (VehilceDelta.ServiceClassification.SpeedProfilRating.FourthGearLegend[VehilceDelta.ServiceClassification.SpeedProfilRating.NinetyPercentValue]).ToString().Replace("km/h", "") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = (VehilceDelta.ServiceClassification.SpeedProfilRating.FourthGearLegend[VehilceDelta.ServiceClassification.SpeedProfilRating.NinetyPercentValue]).ToString().Replace("km/h", "");
                                }
                                // The delta's state colour for the rating.
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.SpeedProfilRating.ValueState, VehilceA.SecurityShowSpecificParametersTrafficLights);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the rating needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.SpeedProfilRating.DataIsValid == true) && (VehilceDelta.ServiceClassification.SpeedProfilRating.DataIsValid == true))
                            {
                                // Unlike every other row, the tendency here compares the
                                // NinetyPercentValue indexes, not the displayed legend values.
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.SpeedProfilRating.NinetyPercentValue, VehilceDelta.ServiceClassification.SpeedProfilRating.NinetyPercentValue);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the rating row, which ends the gear-time
                            // section.
                            row_Temperature_descr++;
                        }
                    }

                    // Topography section. Its header index and flag are named after oil
                    // temperatures, but they hold the topography header.
                    if ((VehilceA.ServiceClassification.TopographieAverage.AccessPermitted == true) || (VehilceA.ServiceClassification.TopographieMaxDownhill.AccessPermitted == true || (VehilceA.ServiceClassification.TopographieMaxUphill).AccessPermitted == true))
                    {
                        // The flag for the topography header. The engine section below sets the
                        // same flag.
                        ismaxTOilretarderDataValid = true;

                        // Stored here, but overwritten by the engine header's row when the engine
                        // section follows.
                        row_OilTempMax_Ret = row_Temperature_descr;
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        // The topography title is SR_Topo in column 0.
                        tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_Topo");
                        tablehtml[row_Temperature_descr, 1].value = "";
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 4].value = "";
                        tablehtml[row_Temperature_descr, 5].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";
                        // The cursor advances past the topography header.
                        row_Temperature_descr++;

                        // The average inclination row is gated by its own permission.
                        if (VehilceA.ServiceClassification.TopographieAverage.AccessPermitted)
                        {
                            // The same resource string serves as both label and tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_AvgInclTT"), rm.GetString("SR_AvgInclTT"));
                            // A's validity for the average decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.TopographieAverage.DataIsValid == true)
                            {
                                // Topography and engine (LOR) rows pass false for the traffic
                                // lights in every call, so they are never traffic-light coloured,
                                // whatever vehicle A's setting.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TopographieAverage.Unit, VehilceA.ServiceClassification.TopographieAverage.WarningLimit, VehilceA.ServiceClassification.TopographieAverage.ValueState, false, false);
                                // All three topography rows link to runtime block 17.
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // A's link on the Vehicle1 page, block 17.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceA.ServiceClassification.TopographieAverage.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    // The unlinked average, rounded to one decimal.
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TopographieAverage.Value.ToString("N1");
                                }
                                // The colour follows the value's state, with the traffic-light
                                // switch forced off.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TopographieAverage.ValueState, false);
                            }
                            else
                            {
                                // If A's average data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's average is checked on its own.
                            if (VehilceB.ServiceClassification.TopographieAverage.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 17.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceB.ServiceClassification.TopographieAverage.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TopographieAverage.Value.ToString("N1");
                                }
                                // B's state colour, with traffic lights off.
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TopographieAverage.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's average is checked on its own.
                            if (VehilceDelta.ServiceClassification.TopographieAverage.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 17.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceDelta.ServiceClassification.TopographieAverage.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TopographieAverage.Value.ToString("N1");
                                }
                                // The delta's state colour, with traffic lights off.
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TopographieAverage.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the average needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.TopographieAverage.DataIsValid == true) && (VehilceDelta.ServiceClassification.TopographieAverage.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TopographieAverage.Value, VehilceDelta.ServiceClassification.TopographieAverage.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the average row.
                            row_Temperature_descr++;
                        }

                        // The maximum uphill row is gated by its own permission.
                        if (VehilceA.ServiceClassification.TopographieMaxUphill.AccessPermitted)
                        {
                            // The uphill and downhill rows share the tooltip SR_TopoTT.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxUphill"), rm.GetString("SR_TopoTT"));
                            // A's uphill validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.TopographieMaxUphill.DataIsValid == true)
                            {
                                // For the uphill row both trailing arguments of GetInfoText are
                                // false.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TopographieMaxUphill.Unit, VehilceA.ServiceClassification.TopographieMaxUphill.WarningLimit, VehilceA.ServiceClassification.TopographieMaxUphill.ValueState, false, false);
                                // Block 17 link permission taken from A.
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // A's uphill link on the Vehicle1 page, block 17.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceA.ServiceClassification.TopographieMaxUphill.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TopographieMaxUphill.Value.ToString("N1");
                                }
                                // A's uphill state colour, with traffic lights off.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TopographieMaxUphill.ValueState, false);
                            }
                            else
                            {
                                // If A's uphill data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's uphill value is checked on its own.
                            if (VehilceB.ServiceClassification.TopographieMaxUphill.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 17.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceB.ServiceClassification.TopographieMaxUphill.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TopographieMaxUphill.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TopographieMaxUphill.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's uphill value is checked on its own.
                            if (VehilceDelta.ServiceClassification.TopographieMaxUphill.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 17.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceDelta.ServiceClassification.TopographieMaxUphill.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TopographieMaxUphill.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TopographieMaxUphill.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the uphill maximum needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.TopographieMaxUphill.DataIsValid == true) && (VehilceDelta.ServiceClassification.TopographieMaxUphill.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TopographieMaxUphill.Value, VehilceDelta.ServiceClassification.TopographieMaxUphill.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the uphill row.
                            row_Temperature_descr++;
                        }

                        // The maximum downhill row comes after the uphill row, even though the
                        // section condition lists downhill first.
                        if (VehilceA.ServiceClassification.TopographieMaxDownhill.AccessPermitted)
                        {
                            // The downhill label uses SR_MaxDown, with the shared SR_TopoTT
                            // tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_MaxDown"), rm.GetString("SR_TopoTT"));
                            // A's downhill validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.TopographieMaxDownhill.DataIsValid == true)
                            {
                                // For the downhill row both trailing arguments of GetInfoText are
                                // false.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.TopographieMaxDownhill.Unit, VehilceA.ServiceClassification.TopographieMaxDownhill.WarningLimit, VehilceA.ServiceClassification.TopographieMaxDownhill.ValueState, false, false);
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // A's downhill link on the Vehicle1 page, block 17.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceA.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1");
                                }
                                // A's downhill state colour, with traffic lights off.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.TopographieMaxDownhill.ValueState, false);
                            }
                            else
                            {
                                // If A's downhill data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's downhill value is checked on its own.
                            if (VehilceB.ServiceClassification.TopographieMaxDownhill.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 17.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceB.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.TopographieMaxDownhill.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's downhill value is checked on its own.
                            if (VehilceDelta.ServiceClassification.TopographieMaxDownhill.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.FrequencyInN2classInTopographie.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 17.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_17;ID_RuntimeData_Block_17'>" + VehilceDelta.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.TopographieMaxDownhill.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.TopographieMaxDownhill.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for the downhill maximum needs valid A and delta
                            // values.
                            if ((VehilceA.ServiceClassification.TopographieMaxDownhill.DataIsValid == true) && (VehilceDelta.ServiceClassification.TopographieMaxDownhill.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.TopographieMaxDownhill.Value, VehilceDelta.ServiceClassification.TopographieMaxDownhill.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // With all three rows present, the topography section spans four rows.
                            row_Temperature_descr++;
                        }
                    }

                    // Engine section. It is shown when vehicle A permits LOR or any of the
                    // per-gear values LOR_G1 to LOR_G4.
                    if (VehilceA.ServiceClassification.LOR.AccessPermitted == true || VehilceA.ServiceClassification.LOR_G1.AccessPermitted == true || VehilceA.ServiceClassification.LOR_G2.AccessPermitted == true || VehilceA.ServiceClassification.LOR_G3.AccessPermitted == true || VehilceA.ServiceClassification.LOR_G4.AccessPermitted == true)
                    {
                        // This block assigns the same flag and row variable as the topography
                        // block. If both sections are present, only one merge entry is counted for
                        // the two of them, and it points at this engine header.
                        ismaxTOilretarderDataValid = true;

                        // If a topography header was written, its stored index is replaced here by
                        // the engine header's row.
                        row_OilTempMax_Ret = row_Temperature_descr;
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        // The engine title is SR_Engine in column 0.
                        tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_Engine");
                        tablehtml[row_Temperature_descr, 1].value = "";
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 4].value = "";
                        tablehtml[row_Temperature_descr, 5].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";
                        // With every earlier section full, the engine header lands on row 21:
                        // temperature 1 to 7, braking 8 to 11, load 12 to 13, gear-time 14 to 16
                        // and topography 17 to 20.
                        row_Temperature_descr++;



                        // This text is appended to every LOR tooltip as "speed limit / torque
                        // limit", e.g. "1400 rpm / 750 Nm". The leading breaks separate it from
                        // the description.
                        string lor_classification_limits = "  <br> <br> LOR classification limits: ";
                        // The speed part of the tooltip text comes from A's LORCalcSpeedLimit
                        // alone; B and the delta report do not affect it.
                        switch (VehilceA.ServiceClassification.LORCalcSpeedLimit)
                        {
                            // Each case appends its rpm figure as text; for example, RPM1000Limit
                            // adds "1000 rpm".
                            case ClassificationSpeedLOR.RPM600Limit:
                                lor_classification_limits += "600 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM800Limit:
                                lor_classification_limits += "800 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM1000Limit:
                                lor_classification_limits += "1000 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM1200Limit:
                                lor_classification_limits += "1200 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM1400Limit:
                                lor_classification_limits += "1400 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM1600Limit:
                                lor_classification_limits += "1600 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM1800Limit:
                                lor_classification_limits += "1800 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM2000Limit:
                                lor_classification_limits += "2000 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM2200Limit:
                                lor_classification_limits += "2200 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM2400Limit:
                                lor_classification_limits += "2400 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM2600Limit:
                                lor_classification_limits += "2600 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM2800Limit:
                                lor_classification_limits += "2800 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM3000Limit:
                                lor_classification_limits += "3000 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM3200Limit:
                                lor_classification_limits += "3200 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM3400Limit:
                                lor_classification_limits += "3400 rpm";
                                break;
                            case ClassificationSpeedLOR.RPM3600Limit:
                                // The highest speed class is shown as "above 3400 rpm", not as
                                // 3600.
                                lor_classification_limits += " above 3400 rpm";
                                break;
                            // An unmatched speed class adds nothing, which leaves the text as " /
                            // torque".
                            default:
                                break;
                        }
                        // The separator is added after whichever speed case applied. For example,
                        // RPM3600Limit with Nm1000LimitLOR gives "  <br> <br> LOR classification
                        // limits:  above 3400 rpm / 1000 Nm", with two spaces before "above".
                        lor_classification_limits += " / ";
                        // The torque cases are listed in text order, not numeric order. There is
                        // no default case, so an unmatched value ends the text after " / ".
                        switch (VehilceA.ServiceClassification.LORCalcTorqueLimit)
                        {
                            // The lowest torque case appends "0 Nm".
                            case ClassificationTorqueLOR.Nm0LimitLOR:
                                lor_classification_limits += "0 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1000LimitLOR:
                                lor_classification_limits += "1000 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1125LimitLOR:
                                lor_classification_limits += "1125 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm125LimitLOR:
                                lor_classification_limits += "125 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1250LimitLOR:
                                lor_classification_limits += "1250 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1375LimitLOR:
                                lor_classification_limits += "1375 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1500LimitLOR:
                                lor_classification_limits += "1500 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1625LimitLOR:
                                lor_classification_limits += "1625 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1750LimitLOR:
                                lor_classification_limits += "1750 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm1875LimitLOR:
                                lor_classification_limits += "1875 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm250LimitLOR:
                                lor_classification_limits += "250 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm375LimitLOR:
                                lor_classification_limits += "375 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm500LimitLOR:
                                lor_classification_limits += "500 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm625LimitLOR:
                                lor_classification_limits += "625 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm750LimitLOR:
                                lor_classification_limits += "750 Nm";
                                break;
                            case ClassificationTorqueLOR.Nm875LimitLOR:
                                lor_classification_limits += "875 Nm";
                                break;
                        }

                        // The overall LOR row is gated by its own permission.
                        if (VehilceA.ServiceClassification.LOR.AccessPermitted)
                        {
                            // The plain LOR label is literal text, not a resource string.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbspLOR", rm.GetString("SR_LOR") + lor_classification_limits);
                            // A's LOR validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.LOR.DataIsValid == true)
                            {
                                // The fourth argument is false here as well, as in every LOR row.
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.LOR.Unit, VehilceA.ServiceClassification.LOR.WarningLimit, VehilceA.ServiceClassification.LOR.ValueState, false, false);
                                // Overall LOR links to runtime block 1. The per-gear rows link to
                                // blocks 31 to 34 for gears 1 to 4, each gated by its own per-gear
                                // time-slice flag.
                                if (VehilceA.ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                {
                                    // A's LOR link on the Vehicle1 page, block 1, under the
                                    // torques-and-speeds permission.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_1;ID_RuntimeData_Block_1'>" + VehilceA.ServiceClassification.LOR.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.LOR.Value.ToString("N1");
                                }
                                // A's LOR state colour, with traffic lights off.
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.LOR.ValueState, false);
                            }
                            else
                            {
                                // If A's LOR data is invalid, columns 1 and 2 show n.a.
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's LOR is checked on its own.
                            if (VehilceB.ServiceClassification.LOR.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 1.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_1;ID_RuntimeData_Block_1'>" + VehilceB.ServiceClassification.LOR.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.LOR.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.LOR.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's LOR is checked on its own.
                            if (VehilceDelta.ServiceClassification.LOR.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TorquesAndSpeeds.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 1.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_1;ID_RuntimeData_Block_1'>" + VehilceDelta.ServiceClassification.LOR.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.LOR.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.LOR.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for LOR needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.LOR.DataIsValid == true) && (VehilceDelta.ServiceClassification.LOR.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.LOR.Value, VehilceDelta.ServiceClassification.LOR.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the overall LOR row.
                            row_Temperature_descr++;
                        }

                        // The first-gear LOR row is gated by its own permission.
                        if (VehilceA.ServiceClassification.LOR_G1.AccessPermitted)
                        {
                            // The label uses SR_LOR1; the tooltip is the same SR_LOR text plus
                            // limits as the overall row.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR1"), rm.GetString("SR_LOR") + lor_classification_limits);
                            // A's first-gear validity decides columns 1 and 2.
                            if (VehilceA.ServiceClassification.LOR_G1.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.LOR_G1.Unit, VehilceA.ServiceClassification.LOR_G1.WarningLimit, VehilceA.ServiceClassification.LOR_G1.ValueState, false, false);
                                // Gear 1 links to block 31, under A's first-gear time-slice
                                // permission.
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.AccessPermitted)
                                {
                                    // A's link on the Vehicle1 page, block 31.
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_31;ID_RuntimeData_Block_31'>" + VehilceA.ServiceClassification.LOR_G1.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.LOR_G1.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.LOR_G1.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's first-gear value is checked on its own.
                            if (VehilceB.ServiceClassification.LOR_G1.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.AccessPermitted)
                                {
                                    // B's link on the Vehicle2 page, block 31.
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_31;ID_RuntimeData_Block_31'>" + VehilceB.ServiceClassification.LOR_G1.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.LOR_G1.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.LOR_G1.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's first-gear value is checked on its own.
                            if (VehilceDelta.ServiceClassification.LOR_G1.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_1gear.AccessPermitted)
                                {
                                    // The delta link goes to the Overview page, block 31.
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_31;ID_RuntimeData_Block_31'>" + VehilceDelta.ServiceClassification.LOR_G1.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.LOR_G1.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.LOR_G1.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for gear 1 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.LOR_G1.DataIsValid == true) && (VehilceDelta.ServiceClassification.LOR_G1.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.LOR_G1.Value, VehilceDelta.ServiceClassification.LOR_G1.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // The cursor advances past the gear 1 row.
                            row_Temperature_descr++;
                        }

                        // The second-gear LOR row is gated by its own permission.
                        if (VehilceA.ServiceClassification.LOR_G2.AccessPermitted)
                        {
                            // The label uses SR_LOR2, with the shared LOR tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR2"), rm.GetString("SR_LOR") + lor_classification_limits);
                            if (VehilceA.ServiceClassification.LOR_G2.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.LOR_G2.Unit, VehilceA.ServiceClassification.LOR_G2.WarningLimit, VehilceA.ServiceClassification.LOR_G2.ValueState, false, false);
                                // Gear 2 links to block 32, under A's second-gear time-slice
                                // permission.
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_32;ID_RuntimeData_Block_32'>" + VehilceA.ServiceClassification.LOR_G2.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.LOR_G2.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.LOR_G2.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's second-gear value is checked on its own.
                            if (VehilceB.ServiceClassification.LOR_G2.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_32;ID_RuntimeData_Block_32'>" + VehilceB.ServiceClassification.LOR_G2.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.LOR_G2.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.LOR_G2.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's second-gear value is checked on its own.
                            if (VehilceDelta.ServiceClassification.LOR_G2.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_2gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_32;ID_RuntimeData_Block_32'>" + VehilceDelta.ServiceClassification.LOR_G2.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.LOR_G2.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.LOR_G2.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for gear 2 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.LOR_G2.DataIsValid == true) && (VehilceDelta.ServiceClassification.LOR_G2.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.LOR_G2.Value, VehilceDelta.ServiceClassification.LOR_G2.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            row_Temperature_descr++;
                        }

                        // The third-gear LOR row is gated by its own permission.
                        if (VehilceA.ServiceClassification.LOR_G3.AccessPermitted)
                        {
                            // The label uses SR_LOR3, with the shared LOR tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR3"), rm.GetString("SR_LOR") + lor_classification_limits);
                            if (VehilceA.ServiceClassification.LOR_G3.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.LOR_G3.Unit, VehilceA.ServiceClassification.LOR_G3.WarningLimit, VehilceA.ServiceClassification.LOR_G3.ValueState, false, false);
                                // Gear 3 links to block 33, under A's third-gear time-slice
                                // permission.
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_33;ID_RuntimeData_Block_33'>" + VehilceA.ServiceClassification.LOR_G3.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.LOR_G3.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.LOR_G3.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's third-gear value is checked on its own.
                            if (VehilceB.ServiceClassification.LOR_G3.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_33;ID_RuntimeData_Block_33'>" + VehilceB.ServiceClassification.LOR_G3.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.LOR_G3.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.LOR_G3.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's third-gear value is checked on its own.
                            if (VehilceDelta.ServiceClassification.LOR_G3.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_3gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_33;ID_RuntimeData_Block_33'>" + VehilceDelta.ServiceClassification.LOR_G3.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.LOR_G3.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.LOR_G3.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for gear 3 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.LOR_G3.DataIsValid == true) && (VehilceDelta.ServiceClassification.LOR_G3.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.LOR_G3.Value, VehilceDelta.ServiceClassification.LOR_G3.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            row_Temperature_descr++;
                        }

                        // The fourth-gear LOR row is gated by its own permission.
                        if (VehilceA.ServiceClassification.LOR_G4.AccessPermitted)
                        {
                            // The label uses SR_LOR4, with the shared LOR tooltip.
                            tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_LOR4"), rm.GetString("SR_LOR") + lor_classification_limits);
                            if (VehilceA.ServiceClassification.LOR_G4.DataIsValid == true)
                            {
                                tablehtml[row_Temperature_descr, 1] = GetInfoText(VehilceA.ServiceClassification.LOR_G4.Unit, VehilceA.ServiceClassification.LOR_G4.WarningLimit, VehilceA.ServiceClassification.LOR_G4.ValueState, false, false);
                                // Gear 4 links to block 34, under A's fourth-gear time-slice
                                // permission.
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 2].value = "<a href='Vehicle" + 1 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_34;ID_RuntimeData_Block_34'>" + VehilceA.ServiceClassification.LOR_G4.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 2].value = VehilceA.ServiceClassification.LOR_G4.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 2].format = GetCellStateFormat(VehilceA.ServiceClassification.LOR_G4.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 1].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].value = "n.a.";
                                tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                            }

                            // B's fourth-gear value is checked on its own.
                            if (VehilceB.ServiceClassification.LOR_G4.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 3].value = "<a href='Vehicle" + 2 + "_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_34;ID_RuntimeData_Block_34'>" + VehilceB.ServiceClassification.LOR_G4.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 3].value = VehilceB.ServiceClassification.LOR_G4.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 3].format = GetCellStateFormat(VehilceB.ServiceClassification.LOR_G4.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 3].value = "n.a.";
                                tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                            }

                            // The delta's fourth-gear value is checked on its own.
                            if (VehilceDelta.ServiceClassification.LOR_G4.DataIsValid == true)
                            {
                                if (VehilceA.ServiceRuntimeData.TimeSlicesM1n1Classes_4gear.AccessPermitted)
                                {
                                    tablehtml[row_Temperature_descr, 4].value = "<a href='Overview_ServiceReportRuntimeData.htm?Name_RuntimeData_Block_34;ID_RuntimeData_Block_34'>" + VehilceDelta.ServiceClassification.LOR_G4.Value.ToString("N1") + "</a>";
                                }
                                else
                                {
                                    tablehtml[row_Temperature_descr, 4].value = VehilceDelta.ServiceClassification.LOR_G4.Value.ToString("N1");
                                }
                                tablehtml[row_Temperature_descr, 4].format = GetCellStateFormat(VehilceDelta.ServiceClassification.LOR_G4.ValueState, false);
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 4].value = "n.a.";
                                tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                            }

                            // The tendency for gear 4 needs valid A and delta values.
                            if ((VehilceA.ServiceClassification.LOR_G4.DataIsValid == true) && (VehilceDelta.ServiceClassification.LOR_G4.DataIsValid == true))
                            {
                                tablehtml[row_Temperature_descr, 5].value = GetHTMLCodeDeltaTendenz(VehilceA.ServiceClassification.LOR_G4.Value, VehilceDelta.ServiceClassification.LOR_G4.Value);
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }
                            else
                            {
                                tablehtml[row_Temperature_descr, 5].value = "n.a.";
                                tablehtml[row_Temperature_descr, 5].format = Constant.FormatValueBright;
                            }

                            tablehtml[row_Temperature_descr, 6].value = "";

                            tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                            tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                            tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                            tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                            tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                            tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                            tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                            // With every section above fully present, the cursor reaches 27 here.
                            row_Temperature_descr++;
                        }
                    }

                    // Application section. It contains a single text row that shows the classified
                    // cycle and has no numeric value, no limit and no tendency.
                    if (VehilceA.ServiceClassification.SORTclassification.AccessPermitted)
                    {
                        // The flag for the application header.
                        isTemperatureMaxEvrelatedDataValid = true;

                        // This index is 27 when every section above is fully present.
                        row_OilTempMax_ECU = row_Temperature_descr;
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 2].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 3].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 4].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;
                        // SR_Appl serves as the section title.
                        tablehtml[row_Temperature_descr, 0].value = rm.GetString("SR_Appl");
                        tablehtml[row_Temperature_descr, 1].value = "";
                        tablehtml[row_Temperature_descr, 2].value = "";
                        tablehtml[row_Temperature_descr, 3].value = "";
                        tablehtml[row_Temperature_descr, 4].value = "";
                        tablehtml[row_Temperature_descr, 5].value = "";
                        tablehtml[row_Temperature_descr, 6].value = "";
                        row_Temperature_descr++;

                        // SR_Appl is used again as the row label and as its tooltip, so title,
                        // label and tooltip all show the same text.
                        tablehtml[row_Temperature_descr, 0].value = CreateToolTipHTMLCode("&nbsp &nbsp &nbsp" + rm.GetString("SR_Appl"), rm.GetString("SR_Appl"));

                        // Columns 1 and 5 hold a non-breaking space so the cells still render.
                        // Column 1 is overwritten with n.a. if A's data is invalid.
                        tablehtml[row_Temperature_descr, 1].value = "&nbsp";
                        tablehtml[row_Temperature_descr, 5].value = "&nbsp";

                        // A's validity decides column 2; if invalid, column 1 also shows n.a.
                        if (VehilceA.ServiceClassification.SORTclassification.DataIsValid == true)
                        {
                            // The cell starts empty; only a listed cycle replaces this default.
                            string tmpText = "";
                            // A cycle value not listed here leaves the cell empty. NoValue
                            // shows n.a.
                            if (VehilceA.ServiceClassification.SORTclassification.SortCycle == SortZyklus.HeavyUrban) tmpText = rm.GetString("SR_HeavyUrban");
                            if (VehilceA.ServiceClassification.SORTclassification.SortCycle == SortZyklus.LightUrban) tmpText = rm.GetString("SR_LightUrban");
                            if (VehilceA.ServiceClassification.SORTclassification.SortCycle == SortZyklus.SubUrban) tmpText = rm.GetString("SR_SubUrban");
                            if (VehilceA.ServiceClassification.SORTclassification.SortCycle == SortZyklus.InterCity) tmpText = rm.GetString("SR_InterCity");
                            if (VehilceA.ServiceClassification.SORTclassification.SortCycle == SortZyklus.NoValue) tmpText = "n.a.";

                            // tmpText.ToString() returns the same string, so the cell holds the
                            // resource text, "n.a." or an empty string.
                            tablehtml[row_Temperature_descr, 2].value = tmpText.ToString();
                            // Cycle cells never get a state colour.
                            tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                        }
                        else
                        {
                            // If A's classification is invalid, the "&nbsp" in column 1 is
                            // replaced by n.a.
                            tablehtml[row_Temperature_descr, 1].value = "n.a.";
                            tablehtml[row_Temperature_descr, 2].value = "n.a.";
                            tablehtml[row_Temperature_descr, 2].format = Constant.FormatValueBright;
                        }

                        // B's cycle goes through its own chain of comparisons; a value that
                        // matches none of them leaves the cell empty.
                        if (VehilceB.ServiceClassification.SORTclassification.DataIsValid == true)
                        {
                            string tmpText = "";
                            if (VehilceB.ServiceClassification.SORTclassification.SortCycle == SortZyklus.HeavyUrbanZyklus) tmpText = rm.GetString("SR_HeavyUrban");
                            if (VehilceB.ServiceClassification.SORTclassification.SortCycle == SortZyklus.LightUrbanZyklus) tmpText = rm.GetString("SR_LightUrban");
                            if (VehilceB.ServiceClassification.SORTclassification.SortCycle == SortZyklus.SubUrbanZyklus) tmpText = rm.GetString("SR_SubUrban");
                            if (VehilceB.ServiceClassification.SORTclassification.SortCycle == SortZyklus.InterCityZyklus) tmpText = rm.GetString("SR_InterCity");
                            if (VehilceB.ServiceClassification.SORTclassification.SortCycle == SortZyklus.UnknownZyklus) tmpText = "n.a.";

                            // B's cycle text.
                            tablehtml[row_Temperature_descr, 3].value = tmpText.ToString();
                            tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                        }
                        else
                        {
                            // An invalid B classification shows n.a. in column 3.
                            tablehtml[row_Temperature_descr, 3].value = "n.a.";
                            tablehtml[row_Temperature_descr, 3].format = Constant.FormatValueBright;
                        }

                        // The delta's cycle goes through the same chain of comparisons as B's.
                        if (VehilceDelta.ServiceClassification.SORTclassification.DataIsValid == true)
                        {
                            string tmpText = "";
                            if (VehilceDelta.ServiceClassification.SORTclassification.SortCycle == SortZyklus.HeavyUrbanZyklus) tmpText = rm.GetString("SR_HeavyUrban");
                            if (VehilceDelta.ServiceClassification.SORTclassification.SortCycle == SortZyklus.LightUrbanZyklus) tmpText = rm.GetString("SR_LightUrban");
                            if (VehilceDelta.ServiceClassification.SORTclassification.SortCycle == SortZyklus.SubUrbanZyklus) tmpText = rm.GetString("SR_SubUrban");
                            if (VehilceDelta.ServiceClassification.SORTclassification.SortCycle == SortZyklus.InterCityZyklus) tmpText = rm.GetString("SR_InterCity");
                            if (VehilceDelta.ServiceClassification.SORTclassification.SortCycle == SortZyklus.UnknownZyklus) tmpText = "n.a.";

                            // The delta's cycle text.
                            tablehtml[row_Temperature_descr, 4].value = tmpText.ToString();
                            tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                        }
                        else
                        {
                            // An invalid delta classification shows n.a. in column 4.
                            tablehtml[row_Temperature_descr, 4].value = "n.a.";
                            tablehtml[row_Temperature_descr, 4].format = Constant.FormatValueBright;
                        }

                        tablehtml[row_Temperature_descr, 6].value = "";

                        // Column 5 keeps its "&nbsp" value and only gets the legend format; the
                        // cycle row has no tendency.
                        tablehtml[row_Temperature_descr, 0].format = Constant.FormatHLegendBlueBright;
                        tablehtml[row_Temperature_descr, 1].format = Constant.FormatVLegendeBright;
                        tablehtml[row_Temperature_descr, 5].format = Constant.FormatVLegendeBright;
                        tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;

                        tablehtml[row_Temperature_descr, 0].format.width = widthcell1;
                        tablehtml[row_Temperature_descr, 1].format.width = widthcell2;
                        tablehtml[row_Temperature_descr, 2].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 3].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 4].format.width = widthcell3;
                        tablehtml[row_Temperature_descr, 5].format.width = widthcell4;

                        // After the application row the cursor is 29 when every section is
                        // present.
                        row_Temperature_descr++;
                    }

                    // Closing spacer row at the cursor. It uses the 30th and last slot when every
                    // section is present.
                    tablehtml[row_Temperature_descr, 0].value = "";
                    // Only columns 0 and 1 of the closing row receive values; columns 2 to 6
                    // receive formats only.
                    tablehtml[row_Temperature_descr, 1].value = "";
                    tablehtml[row_Temperature_descr, 1].value = "";

                    tablehtml[row_Temperature_descr, 0].format = Constant.FormatEmptyValue;
                    // Column 0 of the spacer row is narrowed to maxwithcell0, 20, instead of the
                    // 400 used by the data rows.
                    tablehtml[row_Temperature_descr, 0].format.width = maxwithcell0;
                    tablehtml[row_Temperature_descr, 1].format = Constant.FormatEmptyValue;
                    tablehtml[row_Temperature_descr, 2].format = Constant.FormatEmptyValue;
                    tablehtml[row_Temperature_descr, 3].format = Constant.FormatEmptyValue;
                    tablehtml[row_Temperature_descr, 4].format = Constant.FormatEmptyValue;
                    tablehtml[row_Temperature_descr, 5].format = Constant.FormatEmptyValue;
                    tablehtml[row_Temperature_descr, 6].format = Constant.FormatEmptyValue;


                    // One merge entry is needed for each distinct flag set above. The array length
                    // must equal the number of entries filled below, or the indexing fails.
                    int counter = 0;
                    // The count follows the same six flags that fill the entries below. Topography
                    // and engine share one flag, so the count is at most 6.
                    if (isGenericDataValid) counter = counter + 1;
                    if ((isRetarder2T105DataValid)) counter = counter + 1;
                    if (istMaxOilTempDataValid) counter = counter + 1;
                    if ((isOilTemperatureDataValid)) counter = counter + 1;
                    if ((ismaxTOilretarderDataValid)) counter = counter + 1;
                    if (isTemperatureMaxEvrelatedDataValid) counter = counter + 1;


                    // Example: A permits only T100 in the temperature section and RB2500 in
                    // braking, and nothing else. The rows are then 0 column header, 1 temperature
                    // header, 2 T100, 3 oil aging, 4 braking header, 5 RB2500 and 6 spacer. The
                    // counter is 2, and rowMerge holds rows 1 and 4.
                    HtmlTabMergeRow[] rowMerge = new HtmlTabMergeRow[counter];
                    // The write position in rowMerge advances once for each entry filled.
                    int i = 0;
                    // Entries are added in the same flag order as they are counted, so i ends
                    // equal to counter. Each entry merges columns 0 to 5 of a section header so
                    // that its title spans the table.
                    if (isGenericDataValid)
                    {
                        // The temperature header row starts the merge at column 0.
                        rowMerge[i].row = row_OilTempMax;
                        rowMerge[i].startpos = 0;
                        rowMerge[i].NumberOfCells = 6;
                        i = i + 1;
                    }

                    if ((isRetarder2T105DataValid))
                    {
                        // The braking header row.
                        rowMerge[i].row = row_OilTempRet105;
                        rowMerge[i].startpos = 0;
                        rowMerge[i].NumberOfCells = 6;
                        i = i + 1;
                    }

                    if (istMaxOilTempDataValid)
                    {
                        // The load header row.
                        rowMerge[i].row = row_Appx;
                        rowMerge[i].startpos = 0;
                        rowMerge[i].NumberOfCells = 6;
                        i = i + 1;
                    }

                    if ((isOilTemperatureDataValid))
                    {
                        // The gear-time header row.
                        rowMerge[i].row = row_OilTemp100;
                        rowMerge[i].startpos = 0;
                        rowMerge[i].NumberOfCells = 6;
                        i = i + 1;
                    }

                    if ((ismaxTOilretarderDataValid))
                    {
                        // The topography or engine header, whichever section was written last.
                        rowMerge[i].row = row_OilTempMax_Ret;
                        rowMerge[i].startpos = 0;
                        rowMerge[i].NumberOfCells = 6;
                        i = i + 1;
                    }

                    if (isTemperatureMaxEvrelatedDataValid)
                    {
                        // The application header row.
                        rowMerge[i].row = row_OilTempMax_ECU;
                        rowMerge[i].startpos = 0;
                        rowMerge[i].NumberOfCells = 6;
                        i = i + 1;
                    }

                    // The table is written with HTMLWriter.Table after the comment heading and a
                    // line break. The meanings of the numeric arguments belong to HTMLWriter.
                    return html + "<br>" + HTMLWriter.Table(tablehtml, 0, 0, 100, true, rowMerge).ToString();
                }
                else
                {
                    // Without the specific-parameters permission, only the heading and a line
                    // break are returned.
                    return html + "<br>";
                }
            }
            catch (Exception e)
            {
                // On any failure the exception is logged, its message and stack trace are shown in
                // a blocking message box, and the page section is replaced by an attention
                // message.
                objLogger.Log(e);
                // The message and the stack trace are joined with no separator between them.
                System.Windows.Forms.MessageBox.Show(e.Message.ToString() + e.StackTrace.ToString());
                // The attention message uses the SR_NA text, the attention image and the Heading2
                // style, and replaces both the heading and the table.
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Heading2).ToString();
            }
        }
        #endregion
    }
}
