/*
 * Builds the LID report page as one HTML file: a tab control, a status banner and a table showing
 * the sensor plate configuration decoded from the ECU file's SID data. CreatePage is the entry
 * point. It builds the header through ReportPageHeaderGenerator, lets CreateLIDContent fill the
 * inherited strHTMLCodeContent, and only then writes the page to the file name fixed in the
 * constructor. CreateLIDContent hands the table to CreateSPconfigContent, which asks DIWASPManager
 * to decode the SID data and lays out one row per plate or feature and one column per
 * configuration (V24, Open, GND). The bullet helpers and FormatSensoTopSlider turn single values
 * into image tags or percentage text for the cells. Errors while building content become a message
 * inside the page, while errors in header creation or writing come back as a PageIOError result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.SPconfiguration;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS {
    /// <summary>
    /// This class create the LID page depending on the content to be display.
    /// </summary>
    public class ReportPageLID : ReportPage {

        /// <summary>
        /// Html page filenames of subsection of the LID page filename - SPConfig. 
        /// </summary>
        string strFilenameSPConfig;

        /// <summary>
        /// This method initializes the object.
        /// </summary>
        /// <param name="path">Path where the HTML page will be save.</param> 
        public ReportPageLID(string path) {
            // The report path must be stored before the next line, because that line combines it
            // with the page file name.
            this.strPathHTMLReport = path;
            // The page file name is the same resource name that CreateLIDContent later uses as the
            // link of its single tab, so that tab points back to this page.
            strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageLID0B);

        }

        /// <summary>
        /// This method create a HTML page with the data of the ECUFile.
        /// </summary>
        /// <param name="dataObject">DiagnosticData of the processed ECUFile</param>
        /// <returns>Status of the page generation</returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject) {
            // CreateLIDContent catches its own exceptions, so this catch mostly sees failures from
            // header generation and from WriteHTMLPage.
            try {
                objPageHeaderGen =
                    new ReportPageHeaderGenerator(BasicApplicationLayer.Settings.ReportContentPages.LID, dataObject);
                // Header generation runs before content creation, so a header failure skips all
                // content work and goes straight to the PageIOError result.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // This must run before WriteHTMLPage because it is what sets strHTMLCodeContent,
                // which is passed on the next line.
                CreateLIDContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                // On success only ResultIsValid is set, and PageState keeps whatever default
                // ReportPageResult gives it.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex) {
                // The exception is logged first, and its message is also copied into the result
                // for the caller.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// This method fills strHTMLCodeContent with HTML-Code
        /// </summary>
        /// <param name="dataObject">DiagnosticData of the processed ECUFile</param>
        private void CreateLIDContent(UDS_DIWA6_ECUFile dataObject) {

            // Any exception thrown while building the tabs or the table, including one from the SP
            // configuration decoder, is caught below and replaces the whole content with an error
            // message.
            try {
                // Check if SID data is valid
                if (((ECUField)dataObject.SIDData).DataIsValid && dataObject.SIDData.SIDValues.Count > 0) {
                    string strGeneratedContent = "";

                    // First Tab - Sensorplate configuration
                    strFilenameSPConfig = ResourceReportFilenames.FilenamePageLID0B;
                    // Exactly one tab is built, labelled from the resources and linked to the LID
                    // page's own file name.
                    HTMLTabPage objHTMLTabPage = new HTMLTabPage();
                    objHTMLTabPage.Name = rm.GetString("LID_SP");
                    objHTMLTabPage.Link = strFilenameSPConfig;
                    List<HTMLTabPage> objHTMLTabPageList = new List<HTMLTabPage>();
                    // The tab is marked current before rendering, so the tab control shows it as
                    // the active tab.
                    objHTMLTabPage.Current = true;
                    objHTMLTabPageList.Add(objHTMLTabPage);

                    // The tab control markup starts the content string, and the configuration
                    // table is appended after it.
                    strGeneratedContent = HTMLWriter.TabControl(objHTMLTabPageList).ToString();
                    objHTMLTabPageList.Clear();
                    objHTMLTabPage.Current = false;
                    objHTMLTabPageList.Add(objHTMLTabPage);

                    // The SP table follows the tab markup, so the tabs always render above the
                    // table on this page.
                    strGeneratedContent += CreateSPconfigContent(dataObject);

                    // Write content
                    strHTMLCodeContent = strGeneratedContent;
                }
                else {
                    // The page still gets written in this case, with only a centered attention
                    // message and no tab control.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("LID_ValuesNA"),
                                        ResourceReportFilenames.FilenameImageAttention, HtmlStyle.center).ToString(); 
                }
            }
            catch (Exception ex) {
                this.objLogger.Log(ex);
                // A failure leaves a readable page with a generic evaluation error instead of a
                // partial table.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),
                                      ResourceReportFilenames.FilenameImageAttention, HtmlStyle.center).ToString();
            }
        }


        /// <summary>
        /// This method fills SPconfig page with Sensorplate configuration
        /// </summary>
        /// <param name="dataObject">DiagnosticData of the processed ECUFile</param>
        private string CreateSPconfigContent(UDS_DIWA6_ECUFile dataObject) {

            // Each branch below replaces this initial value before the method returns.
            string strReportCode = "???";

            // The validity of the SID data is checked again here, and each outcome below returns
            // its own block of HTML.
            if (((ECUField)dataObject.SIDData).DataIsValid) {
                DIWASPManager objSPManager = new DIWASPManager();

                // The manager decodes the raw SID data into V24, Open and GND configurations plus
                // the last sensor plate position. Any exception it throws leaves this method and
                // reaches the catch in CreateLIDContent.
                DIWASPUDSconfigDP objConfig = objSPManager.GetSPConfigurationUDS(dataObject.SIDData);

                // A decoder result marked invalid gives the 'not available' banner instead of the
                // table.
                if (objConfig.DataIsValid) {

                    // Columns are 0 for the row label, 1 for V24, 2 for Open, 3 for GND and 4 for
                    // the description text. Rows 1 to 15 hold plates and features, and row 16
                    // holds the column captions.
                    HtmlTabField[,] Content = new HtmlTabField[22, 5];

                    // A one-row, two-cell banner, an icon and a text, is rendered above the table.
                    HtmlTabField[,] objData = new HtmlTabField[1, 2];
                    // HtmlTabField elements are written straight into a fresh array, which works
                    // only because they are value types. A reference type would leave every
                    // element null here.
                    objData[0, 0].value = "<img src='../images/infoinf.gif'>";
                    objData[0, 1].value = rm.GetString("LID_CurrentSP");
                    objData[0, 0].format.align = Alignment.left;
                    objData[0, 0].format.classe = HtmlStyle.info;
                    objData[0, 0].format.valign = Valignment.middle;
                    // The icon cell is given a width of 30 with prozent false, while the text cell
                    // below gets -1.
                    objData[0, 0].format.width = 30;
                    objData[0, 0].format.prozent = false;
                    objData[0, 1].format.align = Alignment.left;
                    objData[0, 1].format.classe = HtmlStyle.info;
                    objData[0, 1].format.valign = Valignment.middle;
                    objData[0, 1].format.width = -1;
                    objData[0, 1].format.prozent = false;
                    // The banner starts the returned string, and the configuration table is
                    // appended to it further down.
                    strReportCode = HTMLWriter.Table(objData, 0, 0, 100, true).ToString();

                    //Table Head
                    Content[0, 0].value = "&nbsp;";
                    Content[0, 1].value = "&nbsp;";
                    Content[0, 2].value = "&nbsp;";
                    Content[0, 3].value = "&nbsp;";
                    Content[0, 4].value = "&nbsp;";
                    Content[0, 0].format = Constant.FormatEmptyValue;
                    Content[0, 1].format = Constant.FormatEmptyValue;
                    Content[0, 2].format = Constant.FormatEmptyValue;
                    Content[0, 3].format = Constant.FormatEmptyValue;
                    Content[0, 4].format = Constant.FormatEmptyValue;

                    //SP1
                    Content[1, 0].value = "SP1";
                    // For each plate, columns 1 to 3 show the switch state from the V24, Open and
                    // GND configuration in that order, and every row below keeps this same column
                    // order.
                    Content[1, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.SP1);
                    Content[1, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.SP1);
                    Content[1, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.SP1);
                    Content[1, 4].value = rm.GetString("LID_SP1Desc");
                    Content[1, 0].format = Constant.FormatEmptyValue;
                    Content[1, 1].format = Constant.FormatEmptyValue;
                    Content[1, 2].format = Constant.FormatEmptyValue;
                    Content[1, 3].format = Constant.FormatEmptyValue;
                    Content[1, 4].format = Constant.FormatEmptyValue;

                    //SP2
                    Content[2, 0].value = "SP2";
                    Content[2, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.SP2);
                    Content[2, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.SP2);
                    Content[2, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.SP2);
                    Content[2, 4].value = rm.GetString("LID_SP2Desc");
                    Content[2, 0].format = Constant.FormatEmptyValue;
                    Content[2, 1].format = Constant.FormatEmptyValue;
                    Content[2, 2].format = Constant.FormatEmptyValue;
                    Content[2, 3].format = Constant.FormatEmptyValue;
                    Content[2, 4].format = Constant.FormatEmptyValue;

                    //SP3
                    Content[3, 0].value = "SP3";
                    Content[3, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.SP3);
                    Content[3, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.SP3);
                    Content[3, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.SP3);
                    Content[3, 4].value = rm.GetString("LID_SP3Desc");
                    Content[3, 0].format = Constant.FormatEmptyValue;
                    Content[3, 1].format = Constant.FormatEmptyValue;
                    Content[3, 2].format = Constant.FormatEmptyValue;
                    Content[3, 3].format = Constant.FormatEmptyValue;
                    Content[3, 4].format = Constant.FormatEmptyValue;

                    //SP4
                    Content[4, 0].value = "SP4";
                    Content[4, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.SP4);
                    Content[4, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.SP4);
                    Content[4, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.SP4);
                    Content[4, 4].value = rm.GetString("LID_SP4Desc");
                    Content[4, 0].format = Constant.FormatEmptyValue;
                    Content[4, 1].format = Constant.FormatEmptyValue;
                    Content[4, 2].format = Constant.FormatEmptyValue;
                    Content[4, 3].format = Constant.FormatEmptyValue;
                    Content[4, 4].format = Constant.FormatEmptyValue;

                    //SP5
                    Content[5, 0].value = "SP5";
                    Content[5, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.SP5);
                    Content[5, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.SP5);
                    Content[5, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.SP5);
                    Content[5, 4].value = rm.GetString("LID_SP5Desc");
                    Content[5, 0].format = Constant.FormatEmptyValue;
                    Content[5, 1].format = Constant.FormatEmptyValue;
                    Content[5, 2].format = Constant.FormatEmptyValue;
                    Content[5, 3].format = Constant.FormatEmptyValue;
                    Content[5, 4].format = Constant.FormatEmptyValue;

                    //SP6 front
                    Content[6, 0].value = "SP6";
                    Content[6, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.SP6);
                    Content[6, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.SP6);
                    Content[6, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.SP6);
                    Content[6, 4].value = rm.GetString("LID_SensoTop");
                    Content[6, 0].format = Constant.FormatEmptyValue;
                    Content[6, 1].format = Constant.FormatEmptyValue;
                    Content[6, 2].format = Constant.FormatEmptyValue;
                    Content[6, 3].format = Constant.FormatEmptyValue;
                    Content[6, 4].format = Constant.FormatEmptyValue;

                    //SP6 back
                    Content[7, 0].value = "&nbsp;";
                    // Each configuration's slider is shown as a percentage or as "n.a." when it is
                    // out of range. For example, a value of 7 with a maximum of 100 gives "07%".
                    Content[7, 1].value = FormatSensoTopSlider(objConfig.ConfigurationV24.SensoTopSlider,
                                                                objConfig.ConfigurationV24.SensoTopSliderMax);
                    Content[7, 2].value = FormatSensoTopSlider(objConfig.ConfigurationOpen.SensoTopSlider,
                                                                objConfig.ConfigurationOpen.SensoTopSliderMax);
                    Content[7, 3].value = FormatSensoTopSlider(objConfig.ConfigurationGND.SensoTopSlider,
                                                                objConfig.ConfigurationGND.SensoTopSliderMax);
                    // The description shows only the GND configuration's maximum. For example, a
                    // maximum of 80 appends "(80%)" to the resource text.
                    Content[7, 4].value = rm.GetString("LID_CharSensoTop") + "(" + objConfig.ConfigurationGND.SensoTopSliderMax + "%)";
                    Content[7, 0].format = Constant.FormatEmptyValue;
                    Content[7, 1].format = Constant.FormatEmptyValue;
                    Content[7, 2].format = Constant.FormatEmptyValue;
                    Content[7, 3].format = Constant.FormatEmptyValue;
                    Content[7, 4].format = Constant.FormatEmptyValue;

                    //Fix
                    Content[8, 0].value = "&nbsp;";
                    // Rows 8 to 14 repeat the same pattern for feature flags. Each flag is read
                    // from the V24, Open and GND configuration in turn and drawn as a bullet.
                    Content[8, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterActivatAsFix);
                    Content[8, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterActivatAsFix);
                    Content[8, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterActivatAsFix);
                    Content[8, 4].value = rm.GetString("LID_FixSp");
                    Content[8, 0].format = Constant.FormatEmptyValue;
                    Content[8, 1].format = Constant.FormatEmptyValue;
                    Content[8, 2].format = Constant.FormatEmptyValue;
                    Content[8, 3].format = Constant.FormatEmptyValue;
                    Content[8, 4].format = Constant.FormatEmptyValue;

                    //Kickdown
                    Content[9, 0].value = "&nbsp;";
                    Content[9, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterActivatKickdown);
                    Content[9, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterActivatKickdown);
                    Content[9, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterActivatKickdown);
                    Content[9, 4].value = rm.GetString("LID_KD");
                    Content[9, 0].format = Constant.FormatEmptyValue;
                    Content[9, 1].format = Constant.FormatEmptyValue;
                    Content[9, 2].format = Constant.FormatEmptyValue;
                    Content[9, 3].format = Constant.FormatEmptyValue;
                    Content[9, 4].format = Constant.FormatEmptyValue;

                    //AlternativeTorqueLimit
                    Content[10, 0].value = "&nbsp;";
                    Content[10, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterActivatAltTorqueLimit);
                    Content[10, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterActivatAltTorqueLimit);
                    Content[10, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterActivatAltTorqueLimit);
                    Content[10, 4].value = rm.GetString("LID_Torque");
                    Content[10, 0].format = Constant.FormatEmptyValue;
                    Content[10, 1].format = Constant.FormatEmptyValue;
                    Content[10, 2].format = Constant.FormatEmptyValue;
                    Content[10, 3].format = Constant.FormatEmptyValue;
                    Content[10, 4].format = Constant.FormatEmptyValue;

                    //AccelerationModel
                    Content[11, 0].value = "&nbsp;";
                    Content[11, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterConsiderACClimit);
                    Content[11, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterConsiderACClimit);
                    Content[11, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterConsiderACClimit);
                    Content[11, 4].value = rm.GetString("LID_AccLim");
                    Content[11, 0].format = Constant.FormatEmptyValue;
                    Content[11, 1].format = Constant.FormatEmptyValue;
                    Content[11, 2].format = Constant.FormatEmptyValue;
                    Content[11, 3].format = Constant.FormatEmptyValue;
                    Content[11, 4].format = Constant.FormatEmptyValue;

                    //AccelerationModelKickdown
                    Content[12, 0].value = "&nbsp;";
                    Content[12, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterActivateAccelerationLimitAtKickdown);
                    Content[12, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterActivateAccelerationLimitAtKickdown);
                    Content[12, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterActivateAccelerationLimitAtKickdown);
                    Content[12, 4].value = rm.GetString("LID_AccLimKD");
                    Content[12, 0].format = Constant.FormatEmptyValue;
                    Content[12, 1].format = Constant.FormatEmptyValue;
                    Content[12, 2].format = Constant.FormatEmptyValue;
                    Content[12, 3].format = Constant.FormatEmptyValue;
                    Content[12, 4].format = Constant.FormatEmptyValue;

                    //DrivelineTPM
                    Content[13, 0].value = "&nbsp;";
                    Content[13, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    Content[13, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    Content[13, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    Content[13, 4].value = rm.GetString("LID_Engine");
                    Content[13, 0].format = Constant.FormatEmptyValue;
                    Content[13, 1].format = Constant.FormatEmptyValue;
                    Content[13, 2].format = Constant.FormatEmptyValue;
                    Content[13, 3].format = Constant.FormatEmptyValue;
                    Content[13, 4].format = Constant.FormatEmptyValue;

                    //AccelerationLimitOptimization
                    Content[14, 0].value = "&nbsp;";
                    Content[14, 1].value = GetBulletSPImage(objConfig.ConfigurationV24.CharacterAccLimitOptimization);
                    Content[14, 2].value = GetBulletSPImage(objConfig.ConfigurationOpen.CharacterAccLimitOptimization);
                    Content[14, 3].value = GetBulletSPImage(objConfig.ConfigurationGND.CharacterAccLimitOptimization);
                    Content[14, 4].value = rm.GetString("LID_OptAcc");
                    Content[14, 0].format = Constant.FormatEmptyValue;
                    Content[14, 1].format = Constant.FormatEmptyValue;
                    Content[14, 2].format = Constant.FormatEmptyValue;
                    Content[14, 3].format = Constant.FormatEmptyValue;
                    Content[14, 4].format = Constant.FormatEmptyValue;

                    //Last SP-Position
                    Content[15, 0].value = "&nbsp;";
                    // All three cells start hollow, and the switch below fills at most one of
                    // them, so this row must be set before that switch runs.
                    Content[15, 1].value = GetEmptyBullet();
                    Content[15, 2].value = GetEmptyBullet();
                    Content[15, 3].value = GetEmptyBullet();
                    Content[15, 4].value = rm.GetString("LID_LastSP");
                    Content[15, 0].format = Constant.FormatEmptyValue;
                    Content[15, 1].format = Constant.FormatEmptyValue;
                    Content[15, 2].format = Constant.FormatEmptyValue;
                    Content[15, 3].format = Constant.FormatEmptyValue;
                    Content[15, 4].format = Constant.FormatEmptyValue;

                    //Configuration
                    Content[16, 0].value = "&nbsp;";
                    // These literal captions label columns 1 to 3. They must stay in the same
                    // order as the configurations read into those columns above.
                    Content[16, 1].value = "V24";
                    Content[16, 2].value = "Open";
                    Content[16, 3].value = "GND";
                    Content[16, 4].value = "&nbsp;";
                    //Style
                    Content[16, 0].format = Constant.FormatEmptyValue;
                    Content[16, 1].format = Constant.FormatEmptyValue;
                    Content[16, 2].format = Constant.FormatEmptyValue;
                    Content[16, 3].format = Constant.FormatEmptyValue;
                    Content[16, 4].format = Constant.FormatEmptyValue;

                    // Set last SP-Position
                    switch (objConfig.SPPosition) {
                        case DIWASPPosition.dwaspGnd:
                            Content[15, 3].value = GetFilledBullet();
                            break;
                        case DIWASPPosition.dwaspOpen:
                            Content[15, 2].value = GetFilledBullet();
                            break;
                        case DIWASPPosition.dwaspV24:
                            Content[15, 1].value = GetFilledBullet();
                            break;
                    }

                    //Write table with content
                    strReportCode += HTMLWriter.Table(Content, 0, 0, 560, false).ToString();
                    // The whole block is framed by one line break before it and three after it,
                    // the same framing each branch uses.
                    strReportCode = "<br>" + strReportCode + "<br><br><br>";
                }
                else {
                    // The decoder returned an invalid configuration, so only the 'SP not
                    // available' banner is produced and the table is skipped.
                    HtmlTabField[,] objData = new HtmlTabField[1, 2];
                    // Here the icon source is a relative path, while the branch below builds a
                    // file URL from strPathHTMLImages.
                    objData[0, 0].value = "<img src='../images/infoinf.gif'>";
                    objData[0, 1].value = rm.GetString("LID_SpNA");
                    objData[0, 0].format.align = Alignment.left;
                    objData[0, 0].format.classe = HtmlStyle.info;
                    objData[0, 0].format.valign = Valignment.middle;
                    objData[0, 0].format.width = 30;
                    objData[0, 0].format.prozent = false;
                    objData[0, 1].format.align = Alignment.left;
                    objData[0, 1].format.classe = HtmlStyle.info;
                    objData[0, 1].format.valign = Valignment.middle;
                    objData[0, 1].format.width = -1;
                    objData[0, 1].format.prozent = false;
                    strReportCode = HTMLWriter.Table(objData, 0, 0, 100, true).ToString();
                    strReportCode = "<br>" + strReportCode + "<br><br><br>";
                }

            }
            else {
                // The SID data itself is invalid, so the same 'SP not available' banner is built,
                // with its icon taken from the image folder as a file URL.
                HtmlTabField[,] objData = new HtmlTabField[1, 2];
                objData[0, 0].value = "<img src='File:///" + Path.Combine(strPathHTMLImages, "infoinf.gif") + "' alt='comment' > ";
                objData[0, 1].value = rm.GetString("LID_SpNA");
                objData[0, 0].format.align = Alignment.left;
                objData[0, 0].format.classe = HtmlStyle.info;
                objData[0, 0].format.valign = Valignment.middle;
                objData[0, 0].format.width = 30;
                objData[0, 0].format.prozent = false;
                objData[0, 1].format.align = Alignment.left;
                objData[0, 1].format.classe = HtmlStyle.info;
                objData[0, 1].format.valign = Valignment.middle;
                objData[0, 1].format.width = -1;
                objData[0, 1].format.prozent = false;
                strReportCode = HTMLWriter.Table(objData, 0, 0, 100, true).ToString();
                strReportCode = "<br>" + strReportCode + "<br><br><br>";
            }
            // The returned HTML is appended by CreateLIDContent after the tab control markup.
            return strReportCode;
        }

        /// <summary>
        /// This method creates an HTML-Code to display the bullet as image.
        /// </summary>
        /// <param name="value">value determines wheter bullet is ON or False</param>
        /// <returns></returns>
        private string GetBulletSPImage(DIWAECUSwitchStates value) {

            // All three image tags are built on every call, even though only one of them is
            // returned.
            string strBulletFilled = "BulletFilled.gif";
            string strBulletHollow = "BulletHollow.gif";
            string strBulletFalse = "BulletFalse.gif";

            strBulletFilled = Path.Combine(this.strPathHTMLImages, strBulletFilled);
            strBulletHollow = Path.Combine(this.strPathHTMLImages, strBulletHollow);
            strBulletFalse = Path.Combine(this.strPathHTMLImages, strBulletFalse);
            // Each tag points at an absolute file URL under strPathHTMLImages, and its alt text
            // names the state.
            strBulletFilled = "<img src='File:///" + strBulletFilled + "' alt='ON' >";
            strBulletHollow = "<img src='File:///" + strBulletHollow + "' alt='OFF' >";
            strBulletFalse = "<img src='File:///" + strBulletFalse + "' alt='n.a.' >";

            // ON gives the filled bullet and Invalid gives the 'n.a.' image. Every other switch
            // state falls through to the hollow bullet.
            if (value == DIWAECUSwitchStates.dwaswON) return strBulletFilled; 
            else if (value == DIWAECUSwitchStates.dwaswInvalid) return strBulletFalse; 
            else return strBulletHollow;
        }


        /// <summary>
        /// This method creates an HTML-Code to display a hollow bullet as image.
        /// </summary>
        /// <returns></returns>
        private string GetEmptyBullet() {

            // This builds the same hollow-bullet tag that GetBulletSPImage returns for states
            // other than ON and Invalid. It seeds every cell of the last-position row.
            string strBulletHollow = "BulletHollow.gif";
            strBulletHollow = Path.Combine(strPathHTMLImages, strBulletHollow);
            strBulletHollow = "<img src='File:///" + strBulletHollow + "' alt='OFF' >";

            return strBulletHollow;
        }

        /// <summary>
        /// This method creates an HTML-Code to display a filled bullet as image.
        /// </summary>
        /// <returns></returns>
        private string GetFilledBullet() {

            // This builds the same filled-bullet tag that GetBulletSPImage returns for ON. The
            // switch on SPPosition uses it to mark the last position.
            string strBulletFilled = "BulletFilled.gif";
            strBulletFilled = Path.Combine(strPathHTMLImages, strBulletFilled);
            strBulletFilled = "<img src='File:///" + strBulletFilled + "' alt='ON' >";
            return strBulletFilled;
        }

        /// <summary>
        /// The value is shown only when it lies between 0 and max inclusive. For example, 7 with
        /// max 100 gives "07%", 100 gives "100%", and -1 or 101 gives "n.a.". A negative max turns
        /// every value into "n.a.".
        /// </summary>
        private string FormatSensoTopSlider( int value, int max) {
            
            if( (value >=0) && ( value <= max) ) {
                // The "D2" format only pads to at least two digits, so single digits get a leading
                // zero and larger numbers stay whole.
                return value.ToString("D2") + "%";
            }
            else
                return "n.a.";
          
        }

    }
}
