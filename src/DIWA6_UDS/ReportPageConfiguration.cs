/*
 * Turns the sensor plate configuration read from a DIWA6 unit's SID data into an HTML page with
 * one five-column table. CreatePage first stores the header markup in strHTMLCodeHeader, then has
 * CreateConfigurationContent fill strHTMLCodeContent, and only then calls WriteHTMLPage on
 * strFilenamePage. These instance fields carry the state between steps, so the calls must run in
 * that order. The table is filled through SetRow and SetSwitchRow, which turn switch states and
 * slider values into text and cell formats. A missing or invalid configuration gives an info
 * notice instead of the table, not a failed page.
 */
using System;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.SPconfiguration;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Builds the configuration page of a DIWA6 unit: the inputs of the sensor plate (SP1 to SP6
    /// and the characteristics they switch) for each supply state V24, Open and GND, as the unit
    /// reports them in its SID data, and the supply state the plate was last in.
    /// </summary>
    public class ReportPageConfiguration : ReportPage
    {
        public ReportPageConfiguration(string path)
        {
            // With a null path the page path and file name are not set here, so they keep whatever
            // the base class provides.
            if (path != null)
            {
                strPathHTMLReport = path;
                // The page file always sits directly in the report folder given here, named by the
                // FilenamePageConfiguration resource.
                strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageConfiguration);
            }
        }

        /// <summary>
        /// Writes the page. Content problems end in a notice on the page; only header and write
        /// failures give a result with PageIOError.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // The header generator is given the Configuration page kind and the unit data, so
                // the header matches this page.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Configuration, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // This must run before the write, because it is the step that sets
                // strHTMLCodeContent. It catches its own exceptions, so a content failure still
                // reaches the write below.
                CreateConfigurationContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, string.Empty, JSEndCodeForHeader);

                // Only ResultIsValid is set, so PageState keeps whatever default ReportPageResult
                // gives it.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                // Any exception, including one thrown by the header generator, is reported as an
                // IO error.
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// Fills strHTMLCodeContent with the configuration table, with the IO_NA notice when the
        /// unit gave no usable SID data or sensor plate configuration, or with IO_Error on any
        /// exception.
        /// </summary>
        private void CreateConfigurationContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                DIWASPUDSconfigDP config = null;
                // The checks short-circuit from left to right. SIDData is tested for null before
                // the cast to ECUField that reads its own DataIsValid flag.
                if (dataObject.DataIsValid && dataObject.SIDData != null && ((ECUField)dataObject.SIDData).DataIsValid)
                {
                    DIWASPManager spManager = new DIWASPManager();
                    // The result can still be null or invalid, and the test below handles both
                    // cases.
                    config = spManager.GetSPConfigurationUDS(dataObject.SIDData);
                }

                // If either check fails, the IO_NA notice is shown instead of the table.
                if (config != null && config.DataIsValid)
                {
                    // Columns: label, V24, Open, GND, description.
                    HtmlTabField[,] table = new HtmlTabField[17, 5];

                    // Row layout of the 17 rows: 0 is the header, 1 to 6 are SP1 to SP6, 7 is the
                    // slider, 8 to 14 are the characteristics, 15 is a spacer, and 16 is the last
                    // supply state.
                    SetRow(table, 0, "&nbsp;", "V24", "Open", "GND", "&nbsp;", Constant.FormatHLegendBlueBright);

                    SetSwitchRow(table, 1, "SP1", config.ConfigurationV24.SP1, config.ConfigurationOpen.SP1, config.ConfigurationGND.SP1, rm.GetString("LID_SP1Desc"));
                    SetSwitchRow(table, 2, "SP2", config.ConfigurationV24.SP2, config.ConfigurationOpen.SP2, config.ConfigurationGND.SP2, rm.GetString("LID_SP2Desc"));
                    SetSwitchRow(table, 3, "SP3", config.ConfigurationV24.SP3, config.ConfigurationOpen.SP3, config.ConfigurationGND.SP3, rm.GetString("LID_SP3Desc"));
                    SetSwitchRow(table, 4, "SP4", config.ConfigurationV24.SP4, config.ConfigurationOpen.SP4, config.ConfigurationGND.SP4, rm.GetString("LID_SP4Desc"));
                    SetSwitchRow(table, 5, "SP5", config.ConfigurationV24.SP5, config.ConfigurationOpen.SP5, config.ConfigurationGND.SP5, rm.GetString("LID_SP5Desc"));
                    // SP6 is described with the SensoTop text, and its slider percentages follow
                    // in row 7.
                    SetSwitchRow(table, 6, "SP6", config.ConfigurationV24.SP6, config.ConfigurationOpen.SP6, config.ConfigurationGND.SP6, rm.GetString("LID_SensoTop"));

                    // Each supply state gets its own range check. For example, slider 40 with max
                    // 100 shows "40%", and slider -1 shows "n.a.".
                    SetRow(table, 7, "&nbsp;",
                           GetSliderText(config.ConfigurationV24.SensoTopSlider, config.ConfigurationV24.SensoTopSliderMax),
                           GetSliderText(config.ConfigurationOpen.SensoTopSlider, config.ConfigurationOpen.SensoTopSliderMax),
                           GetSliderText(config.ConfigurationGND.SensoTopSlider, config.ConfigurationGND.SensoTopSliderMax),
                           rm.GetString("LID_CharSensoTop"), Constant.FormatValueBright);

                    // Rows 8 to 14 have a blank label, so only the description column names the
                    // characteristic.
                    SetSwitchRow(table, 8, "&nbsp;", config.ConfigurationV24.CharacterActivatAsFix, config.ConfigurationOpen.CharacterActivatAsFix, config.ConfigurationGND.CharacterActivatAsFix, rm.GetString("LID_FixSp"));
                    SetSwitchRow(table, 9, "&nbsp;", config.ConfigurationV24.CharacterActivatKickdown, config.ConfigurationOpen.CharacterActivatKickdown, config.ConfigurationGND.CharacterActivatKickdown, rm.GetString("LID_KD"));
                    SetSwitchRow(table, 10, "&nbsp;", config.ConfigurationV24.CharacterActivatAltTorqueLimit, config.ConfigurationOpen.CharacterActivatAltTorqueLimit, config.ConfigurationGND.CharacterActivatAltTorqueLimit, rm.GetString("LID_Torque"));
                    SetSwitchRow(table, 11, "&nbsp;", config.ConfigurationV24.CharacterConsiderACClimit, config.ConfigurationOpen.CharacterConsiderACClimit, config.ConfigurationGND.CharacterConsiderACClimit, rm.GetString("LID_AccLim"));
                    SetSwitchRow(table, 12, "&nbsp;", config.ConfigurationV24.CharacterActivateAccelerationLimitAtKickdown, config.ConfigurationOpen.CharacterActivateAccelerationLimitAtKickdown, config.ConfigurationGND.CharacterActivateAccelerationLimitAtKickdown, rm.GetString("LID_AccLimKD"));
                    SetSwitchRow(table, 13, "&nbsp;", config.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear, config.ConfigurationOpen.CharacterDrivelineDisengageWhileBrakingInFirstGear, config.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear, rm.GetString("LID_Engine"));
                    SetSwitchRow(table, 14, "&nbsp;", config.ConfigurationV24.CharacterAccLimitOptimization, config.ConfigurationOpen.CharacterAccLimitOptimization, config.ConfigurationGND.CharacterAccLimitOptimization, rm.GetString("LID_OptAcc"));

                    // The empty row separates the switch table from the last-state marker row.
                    SetRow(table, 15, "&nbsp;", "&nbsp;", "&nbsp;", "&nbsp;", "&nbsp;", Constant.FormatEmptyValue);

                    // The supply state the plate was last in is marked in its own column.
                    SetRow(table, 16, "&nbsp;", "&nbsp;", "&nbsp;", "&nbsp;", rm.GetString("LID_LastSP"), Constant.FormatValueBright);
                    // Any position other than the three listed leaves all three cells blank, so no
                    // column is marked.
                    switch (config.SPPosition)
                    {
                        case DIWASPPosition.dwaspV24:
                            table[16, 1].value = "X";
                            table[16, 1].format = Constant.FormatValueYellow;
                            break;
                        case DIWASPPosition.dwaspOpen:
                            table[16, 2].value = "X";
                            table[16, 2].format = Constant.FormatValueYellow;
                            break;
                        case DIWASPPosition.dwaspGnd:
                            table[16, 3].value = "X";
                            table[16, 3].format = Constant.FormatValueYellow;
                            break;
                    }

                    // The intro paragraph with the LID_CurrentSP text is placed between two line
                    // breaks and the table.
                    StringBuilder content = new StringBuilder("");
                    content.Append(HTMLWriter.TagBR());
                    content.Append(HTMLWriter.TagBR());
                    content.Append(HTMLWriter.TagP(HtmlStyle.None));
                    content.Append(HTMLWriter.Text(rm.GetString("LID_CurrentSP")));
                    content.Append(HTMLWriter.TagPEnd());
                    content.Append(HTMLWriter.Table(table, 0, 0, 620, false).ToString());
                    // The whole content is replaced, not appended to.
                    strHTMLCodeContent = content.ToString();
                }
                else
                {
                    // The info image tells the reader that there is no data, as opposed to the
                    // attention image used for errors.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.None).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // After this notice CreatePage still writes the page and returns a valid result.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.None).ToString();
            }
        }

        /// <summary>Writes one row of five cells with the same format.</summary>
        private void SetRow(HtmlTabField[,] table, int row, string label, string v24, string open, string gnd, string description, HtmlTabFieldFormat format)
        {
            table[row, 0].value = label;
            table[row, 1].value = v24;
            table[row, 2].value = open;
            table[row, 3].value = gnd;
            table[row, 4].value = description;
            // Every column is first given the row format, then column 0 is switched to the
            // vertical legend format. This gives the label cell the legend format even in the
            // header row.
            for (int col = 0; col < table.GetLength(1); col++)
                table[row, col].format = format;
            table[row, 0].format = Constant.FormatVLegendeBright;
        }

        /// <summary>Writes a row of switch states; an active input is marked yellow.</summary>
        private void SetSwitchRow(HtmlTabField[,] table, int row, string label, DIWAECUSwitchStates v24, DIWAECUSwitchStates open, DIWAECUSwitchStates gnd, string description)
        {
            // SetRow must run first, because it sets every cell to FormatValueBright. The lines
            // below then override only the cells that are ON.
            SetRow(table, row, label, GetSwitchText(v24), GetSwitchText(open), GetSwitchText(gnd), description, Constant.FormatValueBright);
            if (v24 == DIWAECUSwitchStates.dwaswON) table[row, 1].format = Constant.FormatValueYellow;
            if (open == DIWAECUSwitchStates.dwaswON) table[row, 2].format = Constant.FormatValueYellow;
            if (gnd == DIWAECUSwitchStates.dwaswON) table[row, 3].format = Constant.FormatValueYellow;
        }

        /// <summary>ON and n.a. (invalid) as such; every other state shows as OFF.</summary>
        private string GetSwitchText(DIWAECUSwitchStates value)
        {
            // Every state that is neither ON nor Invalid shows as "OFF", including any state not
            // named here.
            if (value == DIWAECUSwitchStates.dwaswON) return "ON";
            else if (value == DIWAECUSwitchStates.dwaswInvalid) return "n.a.";
            else return "OFF";
        }

        /// <summary>The slider position in percent, or n.a. outside 0..max.</summary>
        private string GetSliderText(int value, int max)
        {
            // Both bounds are inclusive, so value 0 with max 0 gives "0%". If max is negative,
            // every value shows "n.a.".
            if ((value >= 0) && (value <= max))
                return value.ToString() + "%";
            else
                return "n.a.";
        }
    }
}
