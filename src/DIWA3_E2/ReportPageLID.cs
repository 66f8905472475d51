/*
 * Builds an HTML report page showing which switching programs and the kickdown character are set
 * in the ON and OFF configurations of an ECU file's measurement window. CreatePage asks the header
 * generator for the header HTML, then CreateLIDContent fills the inherited field
 * strHTMLCodeContent with either the configuration tables or a message, and finally the page is
 * written to the file path fixed in the constructor. The content passes between methods through
 * inherited fields rather than return values, so CreateLIDContent must run before WriteHTMLPage.
 * The bullet helpers turn switch states into image tags that point at files under
 * strPathHTMLImages.
 */
using System;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.SPconfiguration;


namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{

    // DIWA3 ECU 200
    public class ReportPageLID : ReportPage
    {

        /// <summary>
        /// Takes the report directory and derives this page's file name from it once, so every
        /// later write goes to the same file.
        /// </summary>
        public ReportPageLID(string path)
        {
            strPathHTMLReport = path;
            // For example, a path of C:\rep gives C:\rep joined with the LID page file name from
            // the resources.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageLID0B);
        }

        //*** creates report containing the switching program configuration (if valid):
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // Any exception raised while building the header or writing the file is logged and
            // becomes an invalid result. CreateLIDContent catches its own errors, so it never
            // reaches this handler.
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.LID, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                CreateLIDContent(dataObject);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // PageIOError is reported for every caught exception, and the exception text is
                // passed on as the message.
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false };
            }

        }

        /// <summary>
        /// Puts the SP tables into strHTMLCodeContent only when the ECU file, its SP configuration
        /// and the measurement window all report valid data. Otherwise it stores a "values not
        /// available" message, so the page is always written with some content.
        /// </summary>
        private void CreateLIDContent(VALLAREX.DiagnosticLayer.ECUFile.KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                // The type test is false for a null argument, so null leads to the message branch.
                // The casts make DataIsValid resolve to the member as declared on ECUField. A null
                // SPConfiguration or MeasurementWindow throws and is handled by the catch below.
                if (dataObject is KWP_DIWA3_E200_ECUFile && ((ECUField)dataObject).DataIsValid &&
                    ((ECUField)dataObject.SPConfiguration).DataIsValid &&
                    dataObject.SPConfiguration.MeasurementWindow.DataIsValid)
                {
                    strHTMLCodeContent = CreateSPConfigPage(dataObject);

                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("LID_ValuesNA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.tableClassLightGrayTransparent).ToString();
                }

            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // A failure while building the tables still leaves usable content: an
                // evaluation-error message replaces the tables instead of the exception being
                // passed up.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.tableClassLightGrayTransparent).ToString();
            }
        }

        /// <summary>
        /// Returns two tables joined together. The first is a one-row headline with an icon and a
        /// title. The second is a 10 by 4 grid with the columns label, ON bullet, OFF bullet and
        /// description. Its rows are a spacer (0), SP1 to SP5 (1 to 5), a spacer (6), kickdown (7),
        /// last PU switch position (8) and the ON/OFF column captions (9).
        /// </summary>
        private string CreateSPConfigPage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            string strTmpHTMLCode = "";

            // headline
            VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabField[,] tableElem = new VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabField[1, 2];
            tableElem[0, 0].value = "<img src='../images/infoinf.gif'>";
            tableElem[0, 1].value = rm.GetString("LID_CurrSP");
            tableElem[0, 0].format.align = Alignment.left;
            tableElem[0, 0].format.classe = HtmlStyle.bodyTableRow;
            tableElem[0, 0].format.valign = Valignment.top;
            tableElem[0, 0].format.width = 30;
            tableElem[0, 0].format.prozent = false;
            tableElem[0, 1].format.align = Alignment.left;
            tableElem[0, 1].format.classe = HtmlStyle.bodyTableRow;
            tableElem[0, 1].format.valign = Valignment.top;
            tableElem[0, 1].format.width = -1;
            tableElem[0, 1].format.prozent = false;
            strTmpHTMLCode = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(tableElem, 0, 0, 100, true).ToString();

            // ecu-table
            tableElem = new VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabField[10, 4];
            // Row 0 is blank and only adds space above the SP rows.
            tableElem[0, 0].value = "&nbsp;";
            tableElem[0, 1].value = "&nbsp;";
            tableElem[0, 2].value = "&nbsp;";

            tableElem[0, 3].value = "&nbsp;";
            tableElem[0, 0].format = Constant.FormatEmptyValue;
            tableElem[0, 1].format = Constant.FormatEmptyValue;
            tableElem[0, 2].format = Constant.FormatEmptyValue;
            tableElem[0, 3].format = Constant.FormatEmptyValue;

            // Each SP row shows the state from ConfigurationON in column 1 and from
            // ConfigurationOFF in column 2, so both configurations can be compared side by side.
            tableElem[1, 0].value = "SP1";
            tableElem[1, 1].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationON.SP1);
            tableElem[1, 2].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationOFF.SP1);
            tableElem[1, 3].value = rm.GetString("LID_SP1Desc");
            tableElem[1, 0].format = Constant.FormatEmptyValue;
            tableElem[1, 1].format = Constant.FormatEmptyValue;
            tableElem[1, 2].format = Constant.FormatEmptyValue;
            tableElem[1, 3].format = Constant.FormatEmptyValue;
            // A fixed switching program gets a marker appended to its label, for example "SP1"
            // becomes "SP1 (FIXSP) ".
            if (dataObject.SPConfiguration.MeasurementWindow.SP1isFIX) tableElem[1, 0].value += " (FIXSP) ";

            tableElem[2, 0].value = "SP2";
            tableElem[2, 1].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationON.SP2);
            tableElem[2, 2].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationOFF.SP2);
            tableElem[2, 3].value = rm.GetString("LID_SP2Desc");
            tableElem[2, 0].format = Constant.FormatEmptyValue;
            tableElem[2, 1].format = Constant.FormatEmptyValue;
            tableElem[2, 2].format = Constant.FormatEmptyValue;
            tableElem[2, 3].format = Constant.FormatEmptyValue;
            if (dataObject.SPConfiguration.MeasurementWindow.SP2isFIX) tableElem[2, 0].value += " (FIXSP) ";

            tableElem[3, 0].value = "SP3";
            tableElem[3, 1].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationON.SP3);
            tableElem[3, 2].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationOFF.SP3);
            tableElem[3, 3].value = rm.GetString("LID_SP3Desc");
            tableElem[3, 0].format = Constant.FormatEmptyValue;
            tableElem[3, 1].format = Constant.FormatEmptyValue;
            tableElem[3, 2].format = Constant.FormatEmptyValue;
            tableElem[3, 3].format = Constant.FormatEmptyValue;
            if (dataObject.SPConfiguration.MeasurementWindow.SP3isFIX) tableElem[3, 0].value += " (FIXSP) ";

            tableElem[4, 0].value = "SP4";
            tableElem[4, 1].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationON.SP4);
            tableElem[4, 2].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationOFF.SP4);
            tableElem[4, 3].value = rm.GetString("LID_SP4Desc");
            tableElem[4, 0].format = Constant.FormatEmptyValue;
            tableElem[4, 1].format = Constant.FormatEmptyValue;
            tableElem[4, 2].format = Constant.FormatEmptyValue;
            tableElem[4, 3].format = Constant.FormatEmptyValue;
            if (dataObject.SPConfiguration.MeasurementWindow.SP4isFIX) tableElem[4, 0].value += " (FIXSP) ";

            tableElem[5, 0].value = "SP5";
            tableElem[5, 1].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationON.SP5);
            tableElem[5, 2].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationOFF.SP5);
            tableElem[5, 3].value = rm.GetString("LID_SP5Desc");
            tableElem[5, 0].format = Constant.FormatEmptyValue;
            tableElem[5, 1].format = Constant.FormatEmptyValue;
            tableElem[5, 2].format = Constant.FormatEmptyValue;
            tableElem[5, 3].format = Constant.FormatEmptyValue;
            if (dataObject.SPConfiguration.MeasurementWindow.SP5isFIX) tableElem[5, 0].value += " (FIXSP) ";

            tableElem[6, 0].value = "&nbsp;";
            tableElem[6, 1].value = "&nbsp;";
            tableElem[6, 2].value = "&nbsp;";
            tableElem[6, 3].value = "&nbsp;";
            tableElem[6, 0].format = Constant.FormatEmptyValue;
            tableElem[6, 1].format = Constant.FormatEmptyValue;
            tableElem[6, 2].format = Constant.FormatEmptyValue;
            tableElem[6, 3].format = Constant.FormatEmptyValue;

            tableElem[7, 0].value = "&nbsp;";
            // The kickdown row uses the same bullet mapping as the SP rows but has no label in
            // column 0.
            tableElem[7, 1].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationON.CharacterActivatKickdown);
            tableElem[7, 2].value = GetBulletSPImage(dataObject.SPConfiguration.MeasurementWindow.ConfigurationOFF.CharacterActivatKickdown);
            tableElem[7, 3].value = rm.GetString("LID_KD");
            tableElem[7, 0].format = Constant.FormatEmptyValue;
            tableElem[7, 1].format = Constant.FormatEmptyValue;
            tableElem[7, 2].format = Constant.FormatEmptyValue;
            tableElem[7, 3].format = Constant.FormatEmptyValue;

            tableElem[8, 0].value = "&nbsp;";
            // Both cells start out hollow, and the switch further down fills in at most one of
            // them.
            tableElem[8, 1].value = GetEmptyBullet();
            tableElem[8, 2].value = GetEmptyBullet();
            tableElem[8, 3].value = rm.GetString("LID_LastPU");
            tableElem[8, 0].format = Constant.FormatEmptyValue;
            tableElem[8, 1].format = Constant.FormatEmptyValue;
            tableElem[8, 2].format = Constant.FormatEmptyValue;
            tableElem[8, 3].format = Constant.FormatEmptyValue;
            tableElem[8, 3].format = Constant.FormatEmptyValue;

            tableElem[9, 0].value = "&nbsp;";
            // The captions sit in the last row, so they label the bullet columns from below the
            // grid.
            tableElem[9, 1].value = "ON";
            tableElem[9, 2].value = "OFF";
            tableElem[9, 3].value = "&nbsp;";
            tableElem[9, 0].format = Constant.FormatEmptyValue;
            tableElem[9, 1].format = Constant.FormatEmptyValue;
            tableElem[9, 2].format = Constant.FormatEmptyValue;
            tableElem[9, 3].format = Constant.FormatEmptyValue;

            // last position/tacho test switch position
            switch (dataObject.SPConfiguration.MeasurementWindow.PUSwitchState)
            {
                // State on fills the ON cell and state off fills the OFF cell. Any other value
                // leaves both cells hollow, because the default branch assigns the same hollow
                // bullets that row 8 already holds.
                case PUSwitchPositions.on:
                    tableElem[8, 1].value = GetFilledBullet();
                    break;
                case PUSwitchPositions.off:
                    tableElem[8, 2].value = GetFilledBullet();
                    break;
                default:
                    tableElem[8, 1].value = GetEmptyBullet();
                    tableElem[8, 2].value = GetEmptyBullet();
                    break;
            }


            // The grid is appended after the headline HTML, so the headline comes first on the
            // page.
            strTmpHTMLCode += VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(tableElem, 0, 0, 560, false).ToString();

            // Line breaks are added before and after the tables to separate them from the rest of
            // the page.
            return "<br>" + strTmpHTMLCode + "<br><br><br>";
        }

        /// <summary>
        /// Maps a switch state to an image tag: on gives the filled bullet (alt ON), invalid gives
        /// the false bullet (alt n.a.), and every other value gives the hollow bullet (alt OFF).
        /// All three tags are built on each call, but only one is returned.
        /// </summary>
        private string GetBulletSPImage(DIWAECUSwitchStates value)
        {
            string bulletFilledImage = "BulletFilled.gif";
            string bulletHollowImage = "BulletHollow.gif";
            string bulletFalseImage = "BulletFalse.gif";

            bulletFilledImage = Path.Combine(strPathHTMLImages, bulletFilledImage);
            bulletHollowImage = Path.Combine(strPathHTMLImages, bulletHollowImage);
            bulletFalseImage = Path.Combine(strPathHTMLImages, bulletFalseImage);

            bulletFilledImage = "<img src='File:///" + bulletFilledImage + "' alt='ON' >";
            bulletHollowImage = "<img src='File:///" + bulletHollowImage + "' alt='OFF' >";
            bulletFalseImage = "<img src='File:///" + bulletFalseImage + "' alt='n.a.' >";

            if (value == DIWAECUSwitchStates.on) return bulletFilledImage;
            else if (value == DIWAECUSwitchStates.invalid) return bulletFalseImage;
            else return bulletHollowImage;

        }

        /// <summary>
        /// Produces the same tag as the hollow case of GetBulletSPImage, so the image names and alt
        /// texts in the two places must be changed together.
        /// </summary>
        private string GetEmptyBullet()
        {
            string bulImg = "BulletHollow.gif";
            bulImg = Path.Combine(strPathHTMLImages, bulImg);
            bulImg = "<img src='File:///" + bulImg + "' alt='OFF' >";

            return bulImg;
        }

        /// <summary>
        /// Produces the same tag as the on case of GetBulletSPImage. Row 8 uses it to mark the last
        /// PU switch position.
        /// </summary>
        private string GetFilledBullet()
        {
            string bulImg = "BulletFilled.gif";
            bulImg = Path.Combine(strPathHTMLImages, bulImg);
            bulImg = "<img src='File:///" + bulImg + "' alt='ON' >";

            return bulImg;
        }
    }


}
