/*
 * Builds one HTML report page for a KWP DIWA3 E310 ECU file that shows its SP configuration as a
 * grid of bullet images. The constructor fixes the output file name under the given report folder.
 * CreatePage then generates the tab header, fills strHTMLCodeContent through CreateLIDContent and
 * CreateSPconfigContent, and passes both to WriteHTMLPage. CreateSPconfigContent asks
 * DIWASPManager to turn the SID data into a configuration with V24, Open and GND variants, and
 * each variant becomes one column of the grid. Failures are logged and turned into a message block
 * or a failed ReportPageResult instead of being rethrown.
 */
using System;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.SPconfiguration;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Creates the LID page of DIWA3 specific pages based on E310.
    /// </summary>
    public class ReportPageLID : ReportPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportPageLID"/> class.
        /// </summary>
        /// <param name="path">HTML path.</param>
        public ReportPageLID(string path)
        {
            // Both fields are inherited from ReportPage. The page file name is fixed here, so
            // CreatePage always writes to the same file inside the folder given by path, and a
            // second call overwrites the first result.
            strPathHTMLReport = path;
            // Path.Combine joins the folder and the resource file name, adding a separator only if
            // the folder does not already end with one.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageLID0B);
        }

        /// <summary>
        /// Creates the page with values.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Anything thrown while building the header or writing the file ends up in the catch
            // below, so callers get a result object instead of an exception. Content errors rarely
            // get this far because CreateLIDContent catches its own exceptions.
            try
            {
                // The header is built first and kept in strHTMLCodeHeader; it is generated from
                // the same data object for the DIWA E310 page entry in the report content
                // settings.
                objPageHeaderGen = new ReportPageHeaderGenerator(VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.DIWA_E310_PAGE_E, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // This call has no return value; it leaves its HTML in the inherited
                // strHTMLCodeContent field, which the next line reads. That is why the two calls
                // must stay in this order.
                CreateLIDContent(dataObject);
                // The page body and the header script are passed in, with an empty string for the
                // third argument, whose meaning is defined in ReportPage.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // On success only ResultIsValid is set. PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                ReportPageResult retPageResult = new ReportPageResult();
                retPageResult.ResultIsValid = true;
                return retPageResult;
            }
            catch (Exception ex)
            {
                // The exception is logged before the result is built, so the log keeps the full
                // exception while the caller gets only its message text.
                objLogger.Log(ex);
                ReportPageResult retPageResult = new ReportPageResult();
                // Every failure in this method is reported as PageIOError, whether it came from
                // the header, the content or the file write.
                retPageResult.PageState = ReportPageState.PageIOError;
                retPageResult.Message = ex.Message.ToString();
                retPageResult.ResultIsValid = false;

                return retPageResult;
            }
        }

        #region Subfunctions
        /// <summary>
        /// Creates the LID Content.
        /// </summary>
        /// <param name="dataObject">The ECU File.</param>
        private void CreateLIDContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // The cast to ECUField is needed to read DataIsValid from SIDData. The page body
                // is built only when the data is flagged valid and holds at least one SID value.
                // An empty SIDValues list gets the "values not available" message even if
                // DataIsValid is true.
                if (((ECUField)dataObject.SIDData).DataIsValid && dataObject.SIDData.SIDValues.Count > 0)
                {
                    string outValue = "";
                    // The configuration HTML is appended to an empty string, so strHTMLCodeContent
                    // ends up holding exactly what CreateSPconfigContent returns.
                    outValue += CreateSPconfigContent(dataObject);

                    strHTMLCodeContent = outValue;
                }
                else
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("LID_ValuesNA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Standard).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Any exception thrown while the SP grid is being built replaces the whole body
                // with the evaluation-error message. The page is still written afterwards, so
                // CreatePage reports success in this case.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Standard).ToString();
            }
        }

        /// <summary>
        /// Returns the HTML for the SP section. The result has one of three forms: the full grid
        /// when both the SID data and the derived configuration are valid, otherwise a one-row "SP
        /// not available" notice. Every form is wrapped in a leading line break and three trailing
        /// line breaks.
        /// </summary>
        private string CreateSPconfigContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            string outValue = "???";

            if (((ECUField)dataObject.SIDData).DataIsValid)
            {
                // A new manager is created on each call. The configuration is derived from SIDData
                // alone, and the rest of the method reads only that result.
                DIWASPManager mngSP = new DIWASPManager();
                DIWASPConfiguration cfgSP = mngSP.GetDIWASPConfiguration(dataObject.SIDData);

                // A configuration that DIWASPManager marks invalid falls back to the notice in the
                // else branch. This happens even though the SID data itself passed the outer
                // check.
                if (cfgSP.DataIsValid)
                {
                    // The grid has 21 rows and 5 columns: name, V24, Open, GND and description.
                    // Only rows 0 to 16 are filled below. Rows 17 to 20 keep their default field
                    // values and are still passed to HTMLWriter.Table.
                    HtmlTabField[,] objHTMLTabCaption = new HtmlTabField[21, 5];

                    // A one-row, two-cell caption with an info icon next to the "current SP" text.
                    // Its HTML is placed above the grid.
                    HtmlTabField[,] snr_caption = new HtmlTabField[1, 2];

                    snr_caption[0, 0].value = "<img src='../images/infoinf.gif'>";
                    snr_caption[0, 1].value = rm.GetString("LID_CurrentSP");
                    snr_caption[0, 0].format.align = Alignment.Left;
                    snr_caption[0, 0].format.classe = HtmlStyle.FieldsEcuInfo;
                    snr_caption[0, 0].format.valign = Valignment.Middle;
                    snr_caption[0, 0].format.width = 30;
                    snr_caption[0, 0].format.prozent = false;
                    snr_caption[0, 1].format.align = Alignment.Left;
                    snr_caption[0, 1].format.classe = HtmlStyle.FieldsEcuInfo;
                    snr_caption[0, 1].format.valign = Valignment.Middle;
                    // A width of -1 is passed for the text cell while the icon cell gets a fixed
                    // 30. How -1 is rendered is decided by HTMLWriter.
                    snr_caption[0, 1].format.width = -1;
                    snr_caption[0, 1].format.prozent = false;
                    // This assignment replaces the initial placeholder text; the grid HTML is
                    // appended to it further down.
                    outValue = HTMLWriter.Table(snr_caption, 0, 0, 100, true).ToString();

                    // Row 0 is a blank spacer of non-breaking spaces above the SP rows. All cells
                    // in this grid share Constant.FormatEmptyValue as their format.
                    objHTMLTabCaption[0, 0].value = "&nbsp;";
                    objHTMLTabCaption[0, 1].value = "&nbsp;";
                    objHTMLTabCaption[0, 2].value = "&nbsp;";
                    objHTMLTabCaption[0, 3].value = "&nbsp;";
                    objHTMLTabCaption[0, 4].value = "&nbsp;";
                    objHTMLTabCaption[0, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[0, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[0, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[0, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[0, 4].format = Constant.FormatEmptyValue;

                    // Rows 1 to 6 each show one switch, SP1 to SP6, read from all three
                    // configuration variants. Row 6 uses the SensoTop text as its description
                    // instead of an SP description.
                    objHTMLTabCaption[1, 0].value = "SP1";
                    // Column 1 always comes from ConfigurationV24, column 2 from ConfigurationOPEN
                    // and column 3 from ConfigurationGND. This matches the labels set in row 16.
                    objHTMLTabCaption[1, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.SP1);
                    objHTMLTabCaption[1, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.SP1);
                    objHTMLTabCaption[1, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.SP1);
                    // Descriptions are looked up in the resource manager by key, so the text
                    // follows the current resource culture.
                    objHTMLTabCaption[1, 4].value = rm.GetString("LID_SP1Desc");
                    objHTMLTabCaption[1, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[1, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[1, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[1, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[1, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[2, 0].value = "SP2";
                    objHTMLTabCaption[2, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.SP2);
                    objHTMLTabCaption[2, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.SP2);
                    objHTMLTabCaption[2, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.SP2);
                    objHTMLTabCaption[2, 4].value = rm.GetString("LID_SP2Desc");
                    objHTMLTabCaption[2, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[2, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[2, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[2, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[2, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[3, 0].value = "SP3";
                    objHTMLTabCaption[3, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.SP3);
                    objHTMLTabCaption[3, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.SP3);
                    objHTMLTabCaption[3, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.SP3);
                    objHTMLTabCaption[3, 4].value = rm.GetString("LID_SP3Desc");
                    objHTMLTabCaption[3, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[3, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[3, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[3, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[3, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[4, 0].value = "SP4";
                    objHTMLTabCaption[4, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.SP4);
                    objHTMLTabCaption[4, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.SP4);
                    objHTMLTabCaption[4, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.SP4);
                    objHTMLTabCaption[4, 4].value = rm.GetString("LID_SP4Desc");
                    objHTMLTabCaption[4, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[4, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[4, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[4, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[4, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[5, 0].value = "SP5";
                    objHTMLTabCaption[5, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.SP5);
                    objHTMLTabCaption[5, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.SP5);
                    objHTMLTabCaption[5, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.SP5);
                    objHTMLTabCaption[5, 4].value = rm.GetString("LID_SP5Desc");
                    objHTMLTabCaption[5, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[5, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[5, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[5, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[5, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[6, 0].value = "SP6";
                    objHTMLTabCaption[6, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.SP6);
                    objHTMLTabCaption[6, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.SP6);
                    objHTMLTabCaption[6, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.SP6);
                    objHTMLTabCaption[6, 4].value = rm.GetString("LID_SensoTop");
                    objHTMLTabCaption[6, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[6, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[6, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[6, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[6, 4].format = Constant.FormatEmptyValue;

                    // Row 7 shows the SensoTop slider of each variant as a percentage, or "n.a."
                    // when the value lies outside the range checked by FormatSensoTopSlider.
                    objHTMLTabCaption[7, 0].value = "&nbsp;";
                    objHTMLTabCaption[7, 1].value = FormatSensoTopSlider(cfgSP.ConfigurationV24.SensoTopSlider, cfgSP.ConfigurationV24.SensoTopSliderMax);
                    objHTMLTabCaption[7, 2].value = FormatSensoTopSlider(cfgSP.ConfigurationOPEN.SensoTopSlider, cfgSP.ConfigurationOPEN.SensoTopSliderMax);
                    objHTMLTabCaption[7, 3].value = FormatSensoTopSlider(cfgSP.ConfigurationGND.SensoTopSlider, cfgSP.ConfigurationGND.SensoTopSliderMax);
                    // The description appends the maximum of the GND configuration in brackets.
                    // With a text "X" and a maximum of 100 the cell reads "X(100%)".
                    objHTMLTabCaption[7, 4].value = rm.GetString("LID_CharSensoTop") + "(" + cfgSP.ConfigurationGND.SensoTopSliderMax + "%)";
                    objHTMLTabCaption[7, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[7, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[7, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[7, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[7, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[8, 0].value = "&nbsp;";
                    // Rows 8 to 14 show the on, off or n.a. state of one characteristic flag per
                    // row, with each variant in the same column as above.
                    objHTMLTabCaption[8, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterActivatAsFix);
                    objHTMLTabCaption[8, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterActivatAsFix);
                    objHTMLTabCaption[8, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterActivatAsFix);
                    objHTMLTabCaption[8, 4].value = rm.GetString("LID_FixSp");
                    objHTMLTabCaption[8, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[8, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[8, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[8, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[8, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[9, 0].value = "&nbsp;";
                    objHTMLTabCaption[9, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterActivatKickdown);
                    objHTMLTabCaption[9, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterActivatKickdown);
                    objHTMLTabCaption[9, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterActivatKickdown);
                    objHTMLTabCaption[9, 4].value = rm.GetString("LID_KD");
                    objHTMLTabCaption[9, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[9, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[9, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[9, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[9, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[10, 0].value = "&nbsp;";
                    objHTMLTabCaption[10, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterActivatAltTorqueLimit);
                    objHTMLTabCaption[10, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterActivatAltTorqueLimit);
                    objHTMLTabCaption[10, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterActivatAltTorqueLimit);
                    objHTMLTabCaption[10, 4].value = rm.GetString("LID_Torque");
                    objHTMLTabCaption[10, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[10, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[10, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[10, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[10, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[11, 0].value = "&nbsp;";
                    objHTMLTabCaption[11, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterConsiderACClimit);
                    objHTMLTabCaption[11, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterConsiderACClimit);
                    objHTMLTabCaption[11, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterConsiderACClimit);
                    objHTMLTabCaption[11, 4].value = rm.GetString("LID_AccLim");
                    objHTMLTabCaption[11, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[11, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[11, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[11, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[11, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[12, 0].value = "&nbsp;";
                    objHTMLTabCaption[12, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterActivateAccelerationLimitAtKickdown);
                    objHTMLTabCaption[12, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterActivateAccelerationLimitAtKickdown);
                    objHTMLTabCaption[12, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterActivateAccelerationLimitAtKickdown);
                    objHTMLTabCaption[12, 4].value = rm.GetString("LID_AccLimKD");
                    objHTMLTabCaption[12, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[12, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[12, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[12, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[12, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[13, 0].value = "&nbsp;";
                    objHTMLTabCaption[13, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    objHTMLTabCaption[13, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    objHTMLTabCaption[13, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    objHTMLTabCaption[13, 4].value = rm.GetString("LID_Engine");
                    objHTMLTabCaption[13, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[13, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[13, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[13, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[13, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[14, 0].value = "&nbsp;";
                    objHTMLTabCaption[14, 1].value = GetBulletSPImage(cfgSP.ConfigurationV24.CharacterAccLimitOptimization);
                    objHTMLTabCaption[14, 2].value = GetBulletSPImage(cfgSP.ConfigurationOPEN.CharacterAccLimitOptimization);
                    objHTMLTabCaption[14, 3].value = GetBulletSPImage(cfgSP.ConfigurationGND.CharacterAccLimitOptimization);
                    objHTMLTabCaption[14, 4].value = rm.GetString("LID_OptAcc");
                    objHTMLTabCaption[14, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[14, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[14, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[14, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[14, 4].format = Constant.FormatEmptyValue;

                    objHTMLTabCaption[15, 0].value = "&nbsp;";
                    // Row 15 starts with three hollow bullets. The switch below fills in at most
                    // one of them to mark the current SP position.
                    objHTMLTabCaption[15, 1].value = GetEmptyBullet();
                    objHTMLTabCaption[15, 2].value = GetEmptyBullet();
                    objHTMLTabCaption[15, 3].value = GetEmptyBullet();
                    objHTMLTabCaption[15, 4].value = rm.GetString("LID_LastSP");
                    objHTMLTabCaption[15, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[15, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[15, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[15, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[15, 4].format = Constant.FormatEmptyValue;

                    // Row 16 is the label row at the bottom of the grid. It names the three
                    // variant columns and leaves the name and description cells blank.
                    objHTMLTabCaption[16, 0].value = "&nbsp;";
                    objHTMLTabCaption[16, 1].value = "V24";
                    objHTMLTabCaption[16, 2].value = "Open";
                    objHTMLTabCaption[16, 3].value = "GND";
                    objHTMLTabCaption[16, 4].value = "&nbsp;";
                    objHTMLTabCaption[16, 0].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[16, 1].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[16, 2].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[16, 3].format = Constant.FormatEmptyValue;
                    objHTMLTabCaption[16, 4].format = Constant.FormatEmptyValue;

                    // A position of Open, GND or V24 replaces the hollow bullet in the matching
                    // column of row 15 with a filled one. Any other position leaves all three
                    // bullets hollow.
                    switch (cfgSP.SPPosition)
                    {
                        case DIWASPPosition.Open:
                            objHTMLTabCaption[15, 2].value = GetFilledBullet();
                            break;
                        case DIWASPPosition.GND:
                            objHTMLTabCaption[15, 3].value = GetFilledBullet();
                            break;
                        case DIWASPPosition.V24:
                            objHTMLTabCaption[15, 1].value = GetFilledBullet();
                            break;
                    }

                    // The grid is written with a fixed width of 560, while the caption table above
                    // uses 100 with true as the last argument. The exact meaning of these
                    // arguments belongs to HTMLWriter.Table.
                    outValue += HTMLWriter.Table(objHTMLTabCaption, 0, 0, 560, false).ToString();

                    // The leading and trailing line breaks are added after the caption and grid
                    // are joined, so they surround both.
                    outValue = "<br>" + outValue + "<br><br><br>";
                }
                else
                {
                    // This notice is used when the configuration cannot be derived. It is built
                    // from the same fields as the caption above but with the "SP not available"
                    // text.
                    HtmlTabField[,] snr_caption = new HtmlTabField[1, 2];

                    snr_caption[0, 0].value = "<img src='../images/infoinf.gif'>";
                    snr_caption[0, 1].value = rm.GetString("LID_SpNA");
                    snr_caption[0, 0].format.align = Alignment.Left;
                    snr_caption[0, 0].format.classe = HtmlStyle.FieldsEcuInfo;
                    snr_caption[0, 0].format.valign = Valignment.Middle;
                    snr_caption[0, 0].format.width = 30;
                    snr_caption[0, 0].format.prozent = false;
                    snr_caption[0, 1].format.align = Alignment.Left;
                    snr_caption[0, 1].format.classe = HtmlStyle.FieldsEcuInfo;
                    snr_caption[0, 1].format.valign = Valignment.Middle;
                    snr_caption[0, 1].format.width = -1;
                    snr_caption[0, 1].format.prozent = false;

                    outValue = HTMLWriter.Table(snr_caption, 0, 0, 100, true).ToString();
                    outValue = "<br>" + outValue + "<br><br><br>";
                }
            }
            else
            {
                HtmlTabField[,] snr_caption = new HtmlTabField[1, 2];

                // Path.Combine inserts the platform separator, so on Windows the resulting src
                // mixes a forward-slash scheme prefix with backslash path separators.
                snr_caption[0, 0].value = "<img src='File:///" + Path.Combine(strPathHTMLImages, "infoinf.gif") + "' alt='comment' > ";
                snr_caption[0, 1].value = rm.GetString("LID_SpNA");
                snr_caption[0, 0].format.align = Alignment.Left;
                snr_caption[0, 0].format.classe = HtmlStyle.FieldsEcuInfo;
                snr_caption[0, 0].format.valign = Valignment.Middle;
                snr_caption[0, 0].format.width = 30;
                snr_caption[0, 0].format.prozent = false;
                snr_caption[0, 1].format.align = Alignment.Left;
                snr_caption[0, 1].format.classe = HtmlStyle.FieldsEcuInfo;
                snr_caption[0, 1].format.valign = Valignment.Middle;
                snr_caption[0, 1].format.width = -1;
                snr_caption[0, 1].format.prozent = false;

                outValue = HTMLWriter.Table(snr_caption, 0, 0, 100, true).ToString();
                outValue = "<br>" + outValue + "<br><br><br>";
            }

            // Each branch above overwrites the initial placeholder, so the returned string is
            // always one of the three forms built above.
            return outValue;
        }
        /// <summary>
        /// Maps a switch state to an image tag. On gives the filled bullet, NA gives the false
        /// bullet, and every other state gives the hollow bullet. All three tags are built on each
        /// call, even though only one is returned.
        /// </summary>
        private string GetBulletSPImage(DIWAECUSwitchStates value)
        {
            string picfile_on = "BulletFilled.gif";
            string picfile_off = "BulletHollow.gif";
            string picfile_na = "BulletFalse.gif";
            picfile_on = Path.Combine(strPathHTMLImages, picfile_on);
            picfile_off = Path.Combine(strPathHTMLImages, picfile_off);
            picfile_na = Path.Combine(strPathHTMLImages, picfile_na);

            picfile_on = "<img src='File:///" + picfile_on + "' alt='ON' >";
            picfile_off = "<img src='File:///" + picfile_off + "' alt='OFF' >";
            picfile_na = "<img src='File:///" + picfile_na + "' alt='n.a.' >";

            // NA is checked explicitly, so a new enum member that is neither On nor NA is shown as
            // OFF.
            if (value == DIWAECUSwitchStates.On)
                return picfile_on;
            else if (value == DIWAECUSwitchStates.NA)
                return picfile_na;
            else
                return picfile_off;
        }
        /// <summary>
        /// Returns the same hollow-bullet tag that GetBulletSPImage uses for the off state. It is
        /// used to pre-fill row 15.
        /// </summary>
        private string GetEmptyBullet()
        {
            string picfile_off = "BulletHollow.gif";
            picfile_off = Path.Combine(strPathHTMLImages, picfile_off);
            picfile_off = "<img src='File:///" + picfile_off + "' alt='OFF' >";
            return picfile_off;
        }
        /// <summary>
        /// Returns the filled-bullet tag with alt text ON, the same tag GetBulletSPImage uses for
        /// On. The variable name says off, but the file and the alt text are those of the filled
        /// bullet.
        /// </summary>
        private string GetFilledBullet()
        {
            string picfile_off = "BulletFilled.gif";
            picfile_off = Path.Combine(strPathHTMLImages, picfile_off);
            picfile_off = "<img src='File:///" + picfile_off + "' alt='ON' >";
            return picfile_off;
        }
        /// <summary>
        /// Formats a slider value as a percentage with at least two digits, or "n.a." when it lies
        /// outside 0 to max inclusive. With max 100: 7 gives "07%", 100 gives "100%", and both -1
        /// and 120 give "n.a.". A negative max turns every value into "n.a.".
        /// </summary>
        private string FormatSensoTopSlider(int value, int max)
        {
            // Both bounds are inclusive, so 0 prints as "00%" and a value equal to max is still
            // shown.
            if (value >= 0 && value <= max)
                return value.ToString("D2") + "%";
            else
                return "n.a.";
        }
        #endregion Subfunctions
    }
}
