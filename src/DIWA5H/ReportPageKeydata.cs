/*
 * Builds the key-data page of an HTML report from a KWP_DIWA5H_ECUFile and writes it to a file
 * under the working path given at construction. CreatePage first builds the page header, then
 * CreateKeyDataContent checks the runtime data and asks a KeyFigureManager for key figures
 * computed from data fields 0 and 7. The body is then assembled from up to three HTML tables
 * separated by line breaks: the E300 key figures, their header parameters and, when allowed, the
 * E200 key figures preceded by a warning message. The body travels between the methods through the
 * inherited strHTMLCodeContent field, so content creation has to finish before WriteHTMLPage is
 * called. Failures are logged and either replace the body with a localized message or are reported
 * to the caller through a ReportPageResult.
 */
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using System.IO;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.RuntimeData;
using System;
using VALLAREX.Localization;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Class to create report page for key data
    /// </summary>
    public class ReportPageKeydata : ReportPage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">
        /// Working path
        /// </param>
        public ReportPageKeydata(string path)
        {
            // The resource manager supplies the localized text for most headings, row labels and
            // messages on this page through rm.GetString. A few cells in the E200 table use fixed
            // literals instead and therefore appear untranslated.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            // The working path is kept only to build the file name on the next line.
            strPathHTMLReport = path;
            // The target file name is fixed when the instance is created, so every CreatePage call
            // on this instance writes to the same file name inside the working path.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageKeyData);
        }

        /// <summary>
        /// HTML report page creation routine. The function will look for a ECU data object based in the device type and create a HTML
        /// page from it.
        /// </summary>
        /// <param name="dataObject">
        /// Object containing ECU data
        /// </param>
        /// <returns>
        /// Information about the process
        /// </returns>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            // Only failures that escape CreateKeyDataContent reach the catch below. That method
            // handles its own exceptions, so in practice these come from the header generator,
            // from WriteHTMLPage, or from the message creation inside that method's own catch.
            try
            {
                // The header generator receives the KeyData page identifier and the same data
                // object as the body. Its HTML tab is stored in the inherited strHTMLCodeHeader
                // field rather than passed to WriteHTMLPage, so it must be set before the write.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.KeyData, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // This call has to come before WriteHTMLPage because it is the only place in this
                // class that sets strHTMLCodeContent. Invalid data or a failed evaluation leaves a
                // message as the body instead of throwing, so the page is written in those cases
                // too.
                CreateKeyDataContent(dataObject);

                // The page is written with the body built above, an empty string as the third
                // argument, and the inherited JSEndCodeForHeader as the last argument.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // On success only ResultIsValid is set, and PageState and Message keep whatever
                // defaults ReportPageResult gives them. The result is valid even when the body is
                // just the invalid-data or evaluation-error message, because those cases never
                // raise an exception here.
                ReportPageResult myResult = new ReportPageResult();
                myResult.ResultIsValid = true;
                return myResult;
            }
            catch (Exception e)
            {
                // Inform logger
                objLogger.Log(e);

                // The failure result is always marked PageIOError, whatever kind of exception
                // occurred. It carries the exception text as its message and ResultIsValid false,
                // so the caller receives a result object rather than the exception itself.
                ReportPageResult myResult = new ReportPageResult();
                myResult.PageState = ReportPageState.PageIOError;
                myResult.Message = e.Message.ToString();
                myResult.ResultIsValid = false;
                return myResult;
            }
        }

        /// <summary>
        /// Create the page content according to the DIWA type
        /// </summary>
        /// <param name="dataObject">
        /// Object containing ECU data
        /// </param>
        private void CreateKeyDataContent(KWP_DIWA5H_ECUFile dataObject)
        {
            // The whole evaluation runs inside one try block so that any failure, including an
            // index into DataFields that is out of range, ends with a message in
            // strHTMLCodeContent rather than an exception for CreatePage.
            try
            {
                // The && short-circuits, so DataFields[0] is read only when the runtime data as a
                // whole is valid. DataFields[7] is used next without its own validity check. If
                // DataFields has fewer than eight entries, that index throws and the catch below
                // shows the ErrorStatusEvaluation message.
                if ((dataObject.RuntimeData.DataIsValid) && (dataObject.RuntimeData.DataFields[0].DataIsValid))
                {
                    //Creation of Key-Data
                    KeyFigureManager myFigureManager = new KeyFigureManager();
                    // The key figures are computed from data fields 0 and 7 with ProjectTyp.DIWA.
                    // The result holds two separate sets, E300keyData and E200keyData, each with
                    // its own DataIsValid flag.
                    VALLAREX.DiagnosticLayer.RuntimeData.DIWAKeyFigues myKeyData = myFigureManager.GetDIWAKeyFigures(dataObject.RuntimeData.DataFields[0], dataObject.RuntimeData.DataFields[7], ProjectTyp.DIWA);

                    // Both the overall result and the E300 set must be valid before any table is
                    // built. The E300 set alone feeds the first two tables, and without it the
                    // page shows the InvalidRuntimeData message from the else branch.
                    if (myKeyData.DataIsValid && myKeyData.E300keyData.DataIsValid)
                    {
                        // Both table builders take the key figures by ref but only read from them.
                        string strKD = CreateKeyDataTab(ref myKeyData);
                        string strHD = CreateHeaderdataTab(ref myKeyData);
                        // The body becomes the key-data table, two line breaks, then the
                        // header-parameter table. For example, with table texts A and B the body
                        // is A + "<br><br>" + B.
                        strHTMLCodeContent = strKD + "<br><br>" + strHD;

                        // The E200 section needs both a valid E200 set and permission from the
                        // security manager for the KeyDataTrafoE200 reporting service. If either
                        // is missing, the page simply ends after the header-parameter table with
                        // no note about the omitted part.
                        if ((myKeyData.E200keyData.DataIsValid) && (objSecurityManager.AccessReportingService(ALADINReportingService.KeyDataTrafoE200)))
                        {
                            // The warning is a standard message built from the localized RIO_E200
                            // text and the attention image. It is converted to a string so it can
                            // be concatenated between the header-parameter table and the E200
                            // table.
                            string strWarning = HTMLWriter.CreateMessage(rm.GetString("RIO_E200"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.StandardMessage).ToString();
                            string strE200 = CreateKeyDataTabE200(ref myKeyData);
                            // Appending keeps the two E300 tables already in the body. The final
                            // order is key data, header data, warning, E200 table, each pair
                            // separated by two line breaks.
                            strHTMLCodeContent = strHTMLCodeContent + "<br><br>" + strWarning + "<br><br>" + strE200;
                        }
                    }
                    else
                    {
                        // This branch covers key figures that came back invalid, or an invalid
                        // E300 set, even though the raw runtime data passed the first check. It
                        // uses the same message text as the outer else, so the page cannot show
                        // which of the two cases happened.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.StandardMessage).ToString();
                    }
                }
                else
                {
                    // This branch is reached when the runtime data or its first data field is
                    // flagged invalid. In that case no key figures are computed at all.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.StandardMessage).ToString();
                }
            }
            catch (Exception e)
            {
                // Inform logger
                objLogger.Log(e);

                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.StandardMessage).ToString();
            }
        }

        /// <summary>
        /// Creation of the HTML code table fpr keydata
        /// </summary>
        /// <param name="MyKeyData">
        /// Calculated key figures
        /// </param>
        /// <returns></returns>
        private string CreateKeyDataTab(ref DIWAKeyFigues MyKeyData)
        {
            // The grid is 22 rows by 8 columns. Row 0 holds headings and rows 1 to 21 hold
            // entries. Columns 0 to 2 are the left block (label, value, unit), column 3 is a
            // spacer, column 4 is formatted only in the heading row, and columns 5 to 7 are the
            // right block. The cells are filled in place without being created first, which works
            // only because HtmlTabField is a value type; with a reference type every cell would
            // start out null.
            HtmlTabField[,] Data = new HtmlTabField[22, 8];

            // This width is applied to both unit columns, 2 and 7, in every row including the
            // heading row, so the two blocks line up.
            int Width = 100;

            //headline
            Data[0, 0].format = Constant.FormatVLegendBright;
            // The heading cells all share the legend format. The width override on the next lines
            // applies only to the cells above the unit columns.
            Data[0, 1].format = Constant.FormatVLegendBright;
            Data[0, 2].format = Constant.FormatVLegendBright;
            Data[0, 2].format.width = Width;
            // Column 3 receives FormatEmptyValue5 in every row from 0 to 21 and never a value. It
            // forms the gap between the left and right blocks.
            Data[0, 3].format = Constant.FormatEmptyValue5;

            // Column 4 gets the legend format only in the heading row and never a value. In rows 1
            // to 21 its cells keep their default contents.
            Data[0, 4].format = Constant.FormatVLegendBright;
            Data[0, 5].format = Constant.FormatVLegendBright;
            Data[0, 6].format = Constant.FormatVLegendBright;
            Data[0, 7].format = Constant.FormatVLegendBright;
            Data[0, 7].format.width = Width;

            // Only these three heading texts are looked up. The right block copies them below
            // instead of reading the resources again.
            Data[0, 0].value = rm.GetString("RIO_Indice");
            Data[0, 1].value = rm.GetString("RIO_Value");
            Data[0, 2].value = rm.GetString("RIO_Unit");

            // Copying the left headings gives columns 5 to 7 the same localized titles as columns
            // 0 to 2. Column 4 stays untitled, so each block reads label, value, unit.
            Data[0, 5].value = Data[0, 0].value;
            Data[0, 6].value = Data[0, 1].value;
            Data[0, 7].value = Data[0, 2].value;

            //1
            Data[1, 0].value = rm.GetString("RIOKeyData1");
            // Each entry shows the figure's FormatedValue in the value column and its FormatedUnit
            // in the unit column. The same pattern repeats for every filled row of both blocks,
            // taking the label from a numbered RIOKeyData resource.
            Data[1, 1].value = MyKeyData.E300keyData.TotalTime.FormatedValue;
            Data[1, 2].value = MyKeyData.E300keyData.TotalTime.FormatedUnit;

            Data[1, 0].format = Constant.FormatWhiteValueKD;
            Data[1, 1].format = Constant.FormatValueBright250;
            // Values are right-aligned so numbers line up under each other. Labels and units keep
            // the alignment from their base formats.
            Data[1, 1].format.align = Alignment.Right;
            Data[1, 2].format = Constant.FormatValueBright250;
            Data[1, 2].format.width = Width;
            Data[1, 3].format = Constant.FormatEmptyValue5;

            //2
            Data[2, 0].format = Constant.FormatWhiteValueKD;
            // Row 2 receives formatting but no text, so it shows as an empty line between entries.
            // Rows 8, 12, 17 and 20 of the left block serve the same purpose and divide the
            // entries into groups.
            Data[2, 1].format = Constant.FormatValueBright250;
            Data[2, 2].format = Constant.FormatValueBright250;
            Data[2, 2].format.width = Width;
            Data[2, 3].format = Constant.FormatEmptyValue5;

            //3
            Data[3, 0].value = rm.GetString("RIOKeyData2");
            // Row 3 repeats the entry pattern of row 1 with the total-mileage figure.
            Data[3, 1].value = MyKeyData.E300keyData.TotalMileage.FormatedValue;
            Data[3, 2].value = MyKeyData.E300keyData.TotalMileage.FormatedUnit;

            Data[3, 0].format = Constant.FormatWhiteValueKD;
            Data[3, 1].format = Constant.FormatValueBright250;
            Data[3, 1].format.align = Alignment.Right;
            Data[3, 2].format = Constant.FormatValueBright250;
            Data[3, 2].format.width = Width;
            Data[3, 3].format = Constant.FormatEmptyValue5;

            //4
            Data[4, 0].value = rm.GetString("RIOKeyData3");
            // Rows 4 to 7 carry the mileage per gear from first to fourth, one gear per row, in
            // gear order.
            Data[4, 1].value = MyKeyData.E300keyData.Mileage1Gear.FormatedValue;
            Data[4, 2].value = MyKeyData.E300keyData.Mileage1Gear.FormatedUnit;

            Data[4, 0].format = Constant.FormatWhiteValueKD;
            Data[4, 1].format = Constant.FormatValueBright250;
            Data[4, 1].format.align = Alignment.Right;
            Data[4, 2].format = Constant.FormatValueBright250;
            Data[4, 2].format.width = Width;
            Data[4, 3].format = Constant.FormatEmptyValue5;

            //5
            Data[5, 0].value = rm.GetString("RIOKeyData4");
            Data[5, 1].value = MyKeyData.E300keyData.Mileage2Gear.FormatedValue;
            Data[5, 2].value = MyKeyData.E300keyData.Mileage2Gear.FormatedUnit;

            Data[5, 0].format = Constant.FormatWhiteValueKD;
            Data[5, 1].format = Constant.FormatValueBright250;
            Data[5, 1].format.align = Alignment.Right;
            Data[5, 2].format = Constant.FormatValueBright250;
            Data[5, 2].format.width = Width;
            Data[5, 3].format = Constant.FormatEmptyValue5;

            //6
            Data[6, 0].value = rm.GetString("RIOKeyData5");
            Data[6, 1].value = MyKeyData.E300keyData.Mileage3Gear.FormatedValue;
            Data[6, 2].value = MyKeyData.E300keyData.Mileage3Gear.FormatedUnit;

            Data[6, 0].format = Constant.FormatWhiteValueKD;
            Data[6, 1].format = Constant.FormatValueBright250;
            Data[6, 1].format.align = Alignment.Right;
            Data[6, 2].format = Constant.FormatValueBright250;
            Data[6, 2].format.width = Width;
            Data[6, 3].format = Constant.FormatEmptyValue5;

            //7
            Data[7, 0].value = rm.GetString("RIOKeyData6");
            Data[7, 1].value = MyKeyData.E300keyData.Mileage4Gear.FormatedValue;
            Data[7, 2].value = MyKeyData.E300keyData.Mileage4Gear.FormatedUnit;

            Data[7, 0].format = Constant.FormatWhiteValueKD;
            Data[7, 1].format = Constant.FormatValueBright250;
            Data[7, 1].format.align = Alignment.Right;
            Data[7, 2].format = Constant.FormatValueBright250;
            Data[7, 2].format.width = Width;
            Data[7, 3].format = Constant.FormatEmptyValue5;

            //8
            Data[8, 0].format = Constant.FormatWhiteValueKD;
            Data[8, 1].format = Constant.FormatValueBright250;
            Data[8, 1].format.align = Alignment.Right;
            Data[8, 2].format = Constant.FormatValueBright250;
            Data[8, 2].format.width = Width;
            Data[8, 3].format = Constant.FormatEmptyValue5;

            //9
            Data[9, 0].value = rm.GetString("RIOKeyData9");
            // Rows 9 to 11 hold the per-kilometre counts, in this order: stops, brakings and
            // shiftings.
            Data[9, 1].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedValue;
            Data[9, 2].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedUnit;

            Data[9, 0].format = Constant.FormatWhiteValueKD;
            Data[9, 1].format = Constant.FormatValueBright250;
            Data[9, 1].format.align = Alignment.Right;
            Data[9, 2].format = Constant.FormatValueBright250;
            Data[9, 2].format.width = Width;
            Data[9, 3].format = Constant.FormatEmptyValue5;

            //10
            Data[10, 0].value = rm.GetString("RIOKeyData10");
            Data[10, 1].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedValue;
            Data[10, 2].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedUnit;

            Data[10, 0].format = Constant.FormatWhiteValueKD;
            Data[10, 1].format = Constant.FormatValueBright250;
            Data[10, 1].format.align = Alignment.Right;
            Data[10, 2].format = Constant.FormatValueBright250;
            Data[10, 2].format.width = Width;
            Data[10, 3].format = Constant.FormatEmptyValue5;

            //11
            Data[11, 0].value = rm.GetString("RIOKeyData11");
            Data[11, 1].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedValue;
            Data[11, 2].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedUnit;

            Data[11, 0].format = Constant.FormatWhiteValueKD;
            Data[11, 1].format = Constant.FormatValueBright250;
            Data[11, 1].format.align = Alignment.Right;
            Data[11, 2].format = Constant.FormatValueBright250;
            Data[11, 2].format.width = Width;
            Data[11, 3].format = Constant.FormatEmptyValue5;

            //12
            Data[12, 0].format = Constant.FormatWhiteValueKD;
            Data[12, 1].format = Constant.FormatValueBright250;
            Data[12, 1].format.align = Alignment.Right;
            Data[12, 2].format = Constant.FormatValueBright250;
            Data[12, 2].format.width = Width;
            Data[12, 3].format = Constant.FormatEmptyValue5;

            //13
            Data[13, 0].value = rm.GetString("RIOKeyData12");
            // Rows 13 to 16 hold the four time ratios. This is the only group in this table where
            // all four appear; the E200 table shows three of them as n.a.
            Data[13, 1].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedValue;
            Data[13, 2].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedUnit;

            Data[13, 0].format = Constant.FormatWhiteValueKD;
            Data[13, 1].format = Constant.FormatValueBright250;
            Data[13, 1].format.align = Alignment.Right;
            Data[13, 2].format = Constant.FormatValueBright250;
            Data[13, 2].format.width = Width;
            Data[13, 3].format = Constant.FormatEmptyValue5;

            //14
            Data[14, 0].value = rm.GetString("RIOKeyData13");
            Data[14, 1].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedValue;
            Data[14, 2].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedUnit;

            Data[14, 0].format = Constant.FormatWhiteValueKD;
            Data[14, 1].format = Constant.FormatValueBright250;
            Data[14, 1].format.align = Alignment.Right;
            Data[14, 2].format = Constant.FormatValueBright250;
            Data[14, 2].format.width = Width;
            Data[14, 3].format = Constant.FormatEmptyValue5;

            //15
            Data[15, 0].value = rm.GetString("RIOKeyData14");
            Data[15, 1].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedValue;
            Data[15, 2].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedUnit;

            Data[15, 0].format = Constant.FormatWhiteValueKD;
            Data[15, 1].format = Constant.FormatValueBright250;
            Data[15, 1].format.align = Alignment.Right;
            Data[15, 2].format = Constant.FormatValueBright250;
            Data[15, 2].format.width = Width;
            Data[15, 3].format = Constant.FormatEmptyValue5;

            //16
            Data[16, 0].value = rm.GetString("RIOKeyData15");
            Data[16, 1].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedValue;
            Data[16, 2].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedUnit;

            Data[16, 0].format = Constant.FormatWhiteValueKD;
            Data[16, 1].format = Constant.FormatValueBright250;
            Data[16, 1].format.align = Alignment.Right;
            Data[16, 2].format = Constant.FormatValueBright250;
            Data[16, 2].format.width = Width;
            Data[16, 3].format = Constant.FormatEmptyValue5;

            //17
            Data[17, 0].format = Constant.FormatWhiteValueKD;
            Data[17, 1].format = Constant.FormatValueBright250;
            Data[17, 1].format.align = Alignment.Right;
            Data[17, 2].format = Constant.FormatValueBright250;
            Data[17, 2].format.width = Width;
            Data[17, 3].format = Constant.FormatEmptyValue5;

            //18
            Data[18, 0].value = rm.GetString("RIOKeyData16");
            // Rows 18 and 19 hold the two average speeds, with stops and without stops.
            Data[18, 1].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedValue;
            Data[18, 2].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedUnit;

            Data[18, 0].format = Constant.FormatWhiteValueKD;
            Data[18, 1].format = Constant.FormatValueBright250;
            Data[18, 1].format.align = Alignment.Right;
            Data[18, 2].format = Constant.FormatValueBright250;
            Data[18, 2].format.width = Width;
            Data[18, 3].format = Constant.FormatEmptyValue5;

            //19
            Data[19, 0].value = rm.GetString("RIOKeyData17");
            Data[19, 1].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedValue;
            Data[19, 2].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedUnit;

            Data[19, 0].format = Constant.FormatWhiteValueKD;
            Data[19, 1].format = Constant.FormatValueBright250;
            Data[19, 1].format.align = Alignment.Right;
            Data[19, 2].format = Constant.FormatValueBright250;
            Data[19, 2].format.width = Width;
            Data[19, 3].format = Constant.FormatEmptyValue5;

            //20
            Data[20, 0].format = Constant.FormatWhiteValueKD;
            Data[20, 1].format = Constant.FormatValueBright250;
            Data[20, 1].format.align = Alignment.Right;
            Data[20, 2].format = Constant.FormatValueBright250;
            Data[20, 2].format.width = Width;
            Data[20, 3].format = Constant.FormatEmptyValue5;

            //21
            Data[21, 0].value = rm.GetString("RIOKeyData18");
            // Row 21 is the last index of the 22-row grid and ends the left block with the average
            // transmission oil temperature.
            Data[21, 1].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedValue;
            Data[21, 2].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedUnit;

            Data[21, 0].format = Constant.FormatWhiteValueKD;
            Data[21, 1].format = Constant.FormatValueBright250;
            Data[21, 1].format.align = Alignment.Right;
            Data[21, 2].format = Constant.FormatValueBright250;
            Data[21, 2].format.width = Width;
            Data[21, 3].format = Constant.FormatEmptyValue5;

            //19
            Data[1, 5].value = rm.GetString("RIOKeyData19");
            // The right block starts again at row 1 and fills columns 5 to 7. The numbers in the
            // running comments count entries and no longer match the row index, so the comment
            // "19" marks row 1. Column 3 is not formatted again here because the left block
            // already set it for every row.
            Data[1, 6].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedValue;
            Data[1, 7].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedUnit;

            Data[1, 5].format = Constant.FormatWhiteValueKD;
            Data[1, 6].format = Constant.FormatValueBright250;
            Data[1, 6].format.align = Alignment.Right;
            Data[1, 7].format = Constant.FormatValueBright250;
            Data[1, 7].format.width = Width;

            //20
            Data[2, 5].format = Constant.FormatWhiteValueKD;
            // Row 2 of the right block is an empty spacer, and it lines up with the empty row 2 on
            // the left.
            Data[2, 6].format = Constant.FormatValueBright250;
            Data[2, 6].format.align = Alignment.Right;
            Data[2, 7].format = Constant.FormatValueBright250;
            Data[2, 7].format.width = Width;

            //21
            Data[3, 5].value = rm.GetString("RIOKeyData20");
            // Rows 3 to 6 of the right block hold the total number of gear shifts followed by the
            // shifts 1-2, 2-3 and 3-4.
            Data[3, 6].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedValue;
            Data[3, 7].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedUnit;

            Data[3, 5].format = Constant.FormatWhiteValueKD;
            Data[3, 6].format = Constant.FormatValueBright250;
            Data[3, 6].format.align = Alignment.Right;
            Data[3, 7].format = Constant.FormatValueBright250;
            Data[3, 7].format.width = Width;

            //22
            Data[4, 5].value = rm.GetString("RIOKeyData21");
            Data[4, 6].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedValue;
            Data[4, 7].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedUnit;

            Data[4, 5].format = Constant.FormatWhiteValueKD;
            Data[4, 6].format = Constant.FormatValueBright250;
            Data[4, 6].format.align = Alignment.Right;
            Data[4, 7].format = Constant.FormatValueBright250;
            Data[4, 7].format.width = Width;

            //23
            Data[5, 5].value = rm.GetString("RIOKeyData22");
            Data[5, 6].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedValue;
            Data[5, 7].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedUnit;

            Data[5, 5].format = Constant.FormatWhiteValueKD;
            Data[5, 6].format = Constant.FormatValueBright250;
            Data[5, 6].format.align = Alignment.Right;
            Data[5, 7].format = Constant.FormatValueBright250;
            Data[5, 7].format.width = Width;

            //24
            Data[6, 5].value = rm.GetString("RIOKeyData23");
            Data[6, 6].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedValue;
            Data[6, 7].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedUnit;

            Data[6, 5].format = Constant.FormatWhiteValueKD;
            Data[6, 6].format = Constant.FormatValueBright250;
            Data[6, 6].format.align = Alignment.Right;
            Data[6, 7].format = Constant.FormatValueBright250;
            Data[6, 7].format.width = Width;

            //25
            Data[7, 5].format = Constant.FormatWhiteValueKD;
            Data[7, 6].format = Constant.FormatValueBright250;
            Data[7, 6].format.align = Alignment.Right;
            Data[7, 7].format = Constant.FormatValueBright250;
            Data[7, 7].format.width = Width;

            //26
            Data[8, 5].value = rm.GetString("RIOKeyData26");
            // Row 8 holds the gear shifts per hour, framed by the empty rows 7 and 9.
            Data[8, 6].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedValue;
            Data[8, 7].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedUnit;

            Data[8, 5].format = Constant.FormatWhiteValueKD;
            Data[8, 6].format = Constant.FormatValueBright250;
            Data[8, 6].format.align = Alignment.Right;
            Data[8, 7].format = Constant.FormatValueBright250;
            Data[8, 7].format.width = Width;

            //27
            Data[9, 5].format = Constant.FormatWhiteValueKD;
            Data[9, 6].format = Constant.FormatValueBright250;
            Data[9, 6].format.align = Alignment.Right;
            Data[9, 7].format = Constant.FormatValueBright250;
            Data[9, 7].format.width = Width;

            //28
            Data[10, 5].value = rm.GetString("RIOKeyData27");
            // Row 10 holds the share of retarder braking. The E200 table shows this cell as n.a.
            Data[10, 6].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedValue;
            Data[10, 7].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedUnit;

            Data[10, 5].format = Constant.FormatWhiteValueKD;
            Data[10, 6].format = Constant.FormatValueBright250;
            Data[10, 6].format.align = Alignment.Right;
            Data[10, 7].format = Constant.FormatValueBright250;
            Data[10, 7].format.width = Width;

            //29
            Data[11, 5].format = Constant.FormatWhiteValueKD;
            Data[11, 6].format = Constant.FormatValueBright250;
            Data[11, 6].format.align = Alignment.Right;
            Data[11, 7].format = Constant.FormatValueBright250;
            Data[11, 7].format.width = Width;

            //30
            Data[12, 5].value = rm.GetString("RIOKeyData28");
            // Rows 12 to 15 hold the share of drive time in gears one to four. They mirror the
            // mileage-per-gear rows of the left block.
            Data[12, 6].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedValue;
            Data[12, 7].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedUnit;

            Data[12, 5].format = Constant.FormatWhiteValueKD;
            Data[12, 6].format = Constant.FormatValueBright250;
            Data[12, 6].format.align = Alignment.Right;
            Data[12, 7].format = Constant.FormatValueBright250;
            Data[12, 7].format.width = Width;

            //31
            Data[13, 5].value = rm.GetString("RIOKeyData29");
            Data[13, 6].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedValue;
            Data[13, 7].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedUnit;

            Data[13, 5].format = Constant.FormatWhiteValueKD;
            Data[13, 6].format = Constant.FormatValueBright250;
            Data[13, 6].format.align = Alignment.Right;
            Data[13, 7].format = Constant.FormatValueBright250;
            Data[13, 7].format.width = Width;

            //32
            Data[14, 5].value = rm.GetString("RIOKeyData30");
            Data[14, 6].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedValue;
            Data[14, 7].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedUnit;

            Data[14, 5].format = Constant.FormatWhiteValueKD;
            Data[14, 6].format = Constant.FormatValueBright250;
            Data[14, 6].format.align = Alignment.Right;
            Data[14, 7].format = Constant.FormatValueBright250;
            Data[14, 7].format.width = Width;

            //33
            Data[15, 5].value = rm.GetString("RIOKeyData31");
            Data[15, 6].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedValue;
            Data[15, 7].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedUnit;

            Data[15, 5].format = Constant.FormatWhiteValueKD;
            Data[15, 6].format = Constant.FormatValueBright250;
            Data[15, 6].format.align = Alignment.Right;
            Data[15, 7].format = Constant.FormatValueBright250;
            Data[15, 7].format.width = Width;

            //34
            Data[16, 5].format = Constant.FormatWhiteValueKD;
            Data[16, 6].format = Constant.FormatValueBright250;
            Data[16, 6].format.align = Alignment.Right;
            Data[16, 7].format = Constant.FormatValueBright250;
            Data[16, 7].format.width = Width;

            //35
            Data[17, 5].value = rm.GetString("RIOKeyData34");
            // Rows 17 to 19 hold the average speed with forward gear engaged, the total fuel
            // consumption and the retarder oil aging index.
            Data[17, 6].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedValue;
            Data[17, 7].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;

            Data[17, 5].format = Constant.FormatWhiteValueKD;
            Data[17, 6].format = Constant.FormatValueBright250;
            Data[17, 6].format.align = Alignment.Right;
            Data[17, 7].format = Constant.FormatValueBright250;
            Data[17, 7].format.width = Width;

            //36
            Data[18, 5].value = rm.GetString("RIOKeyData35");
            Data[18, 6].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedValue;
            Data[18, 7].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedUnit;

            Data[18, 5].format = Constant.FormatWhiteValueKD;
            Data[18, 6].format = Constant.FormatValueBright250;
            Data[18, 6].format.align = Alignment.Right;
            Data[18, 7].format = Constant.FormatValueBright250;
            Data[18, 7].format.width = Width;

            //37
            Data[19, 5].value = rm.GetString("RIOKeyData36");
            Data[19, 6].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedValue;
            Data[19, 7].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedUnit;

            Data[19, 5].format = Constant.FormatWhiteValueKD;
            Data[19, 6].format = Constant.FormatValueBright250;
            Data[19, 6].format.align = Alignment.Right;
            Data[19, 7].format = Constant.FormatValueBright250;
            Data[19, 7].format.width = Width;

            //38
            Data[20, 5].format = Constant.FormatWhiteValueKD;
            Data[20, 6].format = Constant.FormatValueBright250;
            Data[20, 6].format.align = Alignment.Right;
            Data[20, 7].format = Constant.FormatValueBright250;
            Data[20, 7].format.width = Width;

            //39
            Data[21, 5].value = rm.GetString("RIOKeyData37");
            // Row 21 is the last entry of the right block. Both blocks therefore end on the same
            // row, and the grid has no unused trailing rows.
            Data[21, 6].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedValue;
            Data[21, 7].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedUnit;

            Data[21, 5].format = Constant.FormatWhiteValueKD;
            Data[21, 6].format = Constant.FormatValueBright250;
            Data[21, 6].format.align = Alignment.Right;
            Data[21, 7].format = Constant.FormatValueBright250;
            Data[21, 7].format.width = Width;

            // HTMLWriter.Table turns the filled grid into markup, and its string form becomes this
            // part of the page body.
            return HTMLWriter.Table(Data, 0, 0, 100, true).ToString();
        }

        /// <summary>
        /// Creation of the HTML code table for header date keydata 
        /// </summary>
        /// <param name="MyKeyData">
        /// Calculated key figures
        /// </param>
        /// <returns>
        /// Page part
        /// </returns>
        private string CreateHeaderdataTab(ref DIWAKeyFigues MyKeyData)
        {
            // The grid is 12 rows by 3 columns. Row 0 holds the headings Header, Raw and
            // Formatted, and rows 1 to 11 each hold one header parameter of the E300 set, with its
            // label, raw value and formatted value.
            HtmlTabField[,] Data = new HtmlTabField[12, 3];

            //headline
            Data[0, 0].format = Constant.FormatVLegendBright;
            // The heading row is formatted here on its own because the loop below starts at row 1.
            Data[0, 1].format = Constant.FormatVLegendBright;
            Data[0, 2].format = Constant.FormatVLegendBright;
            Data[0, 0].value = rm.GetString("RIO_Header");
            Data[0, 1].value = rm.GetString("RIO_Raw");
            Data[0, 2].value = rm.GetString("RIO_Formatted");

            //1
            Data[1, 0].value = rm.GetString("RIO_Version");
            // The raw column shows the default string form of RawValue, and the formatted column
            // shows FormatedValue. This puts the stored and the converted reading of each
            // parameter side by side.
            Data[1, 1].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.RawValue.ToString();
            Data[1, 2].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.FormatedValue;
            //2
            Data[2, 0].value = rm.GetString("RIO_StartAddress");
            // Rows 2 to 11 repeat the same three-cell pattern, and each row reads a different
            // HeaderParameter property of E300keyData.
            Data[2, 1].value = MyKeyData.E300keyData.HeaderParameterStartAddress.RawValue.ToString();
            Data[2, 2].value = MyKeyData.E300keyData.HeaderParameterStartAddress.FormatedValue;
            //3
            Data[3, 0].value = rm.GetString("RIO_CorrAxle");
            Data[3, 1].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.RawValue.ToString();
            Data[3, 2].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
            //4
            Data[4, 0].value = rm.GetString("RIO_DynTyreRad");
            Data[4, 1].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.RawValue.ToString();
            Data[4, 2].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.FormatedValue;
            //5
            Data[5, 0].value = rm.GetString("RIO_CorrTransRatio");
            Data[5, 1].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.RawValue.ToString();
            Data[5, 2].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.FormatedValue;
            //6
            Data[6, 0].value = rm.GetString("RIO_NoCum");
            Data[6, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.RawValue.ToString();
            Data[6, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.FormatedValue;
            //7
            Data[7, 0].value = rm.GetString("RIO_NoCumReasons");
            Data[7, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.RawValue.ToString();
            Data[7, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.FormatedValue;
            //8
            Data[8, 0].value = rm.GetString("RIO_Consistence");
            Data[8, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.RawValue.ToString();
            Data[8, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.FormatedValue;
            //9
            Data[9, 0].value = rm.GetString("RIO_NoConsReasons");
            Data[9, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.RawValue.ToString();
            Data[9, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.FormatedValue;
            //10
            Data[10, 0].value = rm.GetString("RIO_OpCycles");
            Data[10, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.RawValue.ToString();
            Data[10, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.FormatedValue;
            //11
            Data[11, 0].value = rm.GetString("RIO_OpCyclesHidden");
            Data[11, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.RawValue.ToString();
            Data[11, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.FormatedValue;

            // The loop formats rows 1 to 11: i runs from 0 to 10 and writes row i+1, so i=10
            // reaches row 11, the last index of the 12-row grid. Adding a parameter row means
            // raising the array size and this bound together. A row index of 12 would throw
            // IndexOutOfRangeException, which CreateKeyDataContent catches and turns into the
            // evaluation-error message.
            for (int i = 0; i < 11; i++)
            {
                Data[i + 1, 0].format = Constant.FormatWhiteValueKD;
                // The label column gets width -1 while the two value columns get 25. All three
                // cells also set prozent, which the shown code applies to every data row of this
                // table.
                Data[i + 1, 0].format.width = -1;
                Data[i + 1, 0].format.prozent = true;

                Data[i + 1, 1].format = Constant.FormatValueBright250;
                Data[i + 1, 1].format.width = 25;
                Data[i + 1, 1].format.prozent = true;

                Data[i + 1, 2].format = Constant.FormatValueBright250;
                Data[i + 1, 2].format.width = 25;
                Data[i + 1, 2].format.prozent = true;

            }

            // This uses the same Table call as the key-data table, and its result is placed after
            // that table with two line breaks in between.
            return HTMLWriter.Table(Data, 0, 0, 100, true).ToString();
        }

        /// <summary>
        /// Creation of the HTML code - host key data from CAN data
        /// </summary>
        /// <param name="MyKeyData">
        /// Calculated key figures
        /// </param>
        /// <returns>
        /// Page part
        /// </returns>
        private string CreateKeyDataTabE200(ref DIWAKeyFigues MyKeyData)
        {
            // This method builds the same 22 by 8 grid with the same headings, spacer column and
            // row positions as CreateKeyDataTab, but fills it from E200keyData. Some cells are
            // replaced with fixed text or with header parameters. The two tables appear on the
            // same page, so changing the layout in only one of them makes them stop matching.
            HtmlTabField[,] Data = new HtmlTabField[22, 8];

            int Width = 100;

            //headline
            Data[0, 0].format = Constant.FormatVLegendBright;
            Data[0, 1].format = Constant.FormatVLegendBright;
            Data[0, 2].format = Constant.FormatVLegendBright;
            Data[0, 2].format.width = Width;
            Data[0, 3].format = Constant.FormatEmptyValue5;

            Data[0, 4].format = Constant.FormatVLegendBright;
            Data[0, 5].format = Constant.FormatVLegendBright;
            Data[0, 6].format = Constant.FormatVLegendBright;
            Data[0, 7].format = Constant.FormatVLegendBright;
            Data[0, 7].format.width = Width;

            Data[0, 0].value = rm.GetString("RIO_Indice");
            Data[0, 1].value = rm.GetString("RIO_Value");
            Data[0, 2].value = rm.GetString("RIO_Unit");

            Data[0, 5].value = Data[0, 0].value;
            Data[0, 6].value = Data[0, 1].value;
            Data[0, 7].value = Data[0, 2].value;

            //1
            Data[1, 0].value = rm.GetString("RIOKeyData1");
            // The E200 set supplies the same property names as the E300 set in every row that is
            // read from data.
            Data[1, 1].value = MyKeyData.E200keyData.TotalTime.FormatedValue;
            Data[1, 2].value = MyKeyData.E200keyData.TotalTime.FormatedUnit;

            Data[1, 0].format = Constant.FormatWhiteValueKD;
            Data[1, 1].format = Constant.FormatValueBright250;
            Data[1, 1].format.align = Alignment.Right;
            Data[1, 2].format = Constant.FormatValueBright250;
            Data[1, 2].format.width = Width;
            Data[1, 3].format = Constant.FormatEmptyValue5;

            //2
            Data[2, 0].format = Constant.FormatWhiteValueKD;
            // In this table the empty spacer rows 2, 8, 12 and 20 of the left block get no right
            // alignment on column 1. Row 17 does, and since these rows carry no text the setting
            // has no content to act on.
            Data[2, 1].format = Constant.FormatValueBright250;
            Data[2, 2].format = Constant.FormatValueBright250;
            Data[2, 2].format.width = Width;
            Data[2, 3].format = Constant.FormatEmptyValue5;

            //3

            Data[3, 0].value = rm.GetString("RIOKeyData2");
            // Rows 3 to 7 repeat the E300 pattern with the total mileage and the mileage per gear
            // from the E200 set.
            Data[3, 1].value = MyKeyData.E200keyData.TotalMileage.FormatedValue;
            Data[3, 2].value = MyKeyData.E200keyData.TotalMileage.FormatedUnit;

            Data[3, 0].format = Constant.FormatWhiteValueKD;
            Data[3, 1].format = Constant.FormatValueBright250;
            Data[3, 1].format.align = Alignment.Right;
            Data[3, 2].format = Constant.FormatValueBright250;
            Data[3, 2].format.width = Width;
            Data[3, 3].format = Constant.FormatEmptyValue5;

            //4
            Data[4, 0].value = rm.GetString("RIOKeyData3");
            Data[4, 1].value = MyKeyData.E200keyData.Mileage1Gear.FormatedValue;
            Data[4, 2].value = MyKeyData.E200keyData.Mileage1Gear.FormatedUnit;

            Data[4, 0].format = Constant.FormatWhiteValueKD;
            Data[4, 1].format = Constant.FormatValueBright250;
            Data[4, 1].format.align = Alignment.Right;
            Data[4, 2].format = Constant.FormatValueBright250;
            Data[4, 2].format.width = Width;
            Data[4, 3].format = Constant.FormatEmptyValue5;

            //5
            Data[5, 0].value = rm.GetString("RIOKeyData4");
            Data[5, 1].value = MyKeyData.E200keyData.Mileage2Gear.FormatedValue;
            Data[5, 2].value = MyKeyData.E200keyData.Mileage2Gear.FormatedUnit;

            Data[5, 0].format = Constant.FormatWhiteValueKD;
            Data[5, 1].format = Constant.FormatValueBright250;
            Data[5, 1].format.align = Alignment.Right;
            Data[5, 2].format = Constant.FormatValueBright250;
            Data[5, 2].format.width = Width;
            Data[5, 3].format = Constant.FormatEmptyValue5;

            //6
            Data[6, 0].value = rm.GetString("RIOKeyData5");
            Data[6, 1].value = MyKeyData.E200keyData.Mileage3Gear.FormatedValue;
            Data[6, 2].value = MyKeyData.E200keyData.Mileage3Gear.FormatedUnit;

            Data[6, 0].format = Constant.FormatWhiteValueKD;
            Data[6, 1].format = Constant.FormatValueBright250;
            Data[6, 1].format.align = Alignment.Right;
            Data[6, 2].format = Constant.FormatValueBright250;
            Data[6, 2].format.width = Width;
            Data[6, 3].format = Constant.FormatEmptyValue5;

            //7
            Data[7, 0].value = rm.GetString("RIOKeyData6");
            Data[7, 1].value = MyKeyData.E200keyData.Mileage4Gear.FormatedValue;
            Data[7, 2].value = MyKeyData.E200keyData.Mileage4Gear.FormatedUnit;

            Data[7, 0].format = Constant.FormatWhiteValueKD;
            Data[7, 1].format = Constant.FormatValueBright250;
            Data[7, 1].format.align = Alignment.Right;
            Data[7, 2].format = Constant.FormatValueBright250;
            Data[7, 2].format.width = Width;
            Data[7, 3].format = Constant.FormatEmptyValue5;

            //8
            Data[8, 0].format = Constant.FormatWhiteValueKD;
            Data[8, 1].format = Constant.FormatValueBright250;
            Data[8, 2].format = Constant.FormatValueBright250;
            Data[8, 2].format.width = Width;
            Data[8, 3].format = Constant.FormatEmptyValue5;

            //9
            Data[9, 0].value = rm.GetString("RIOKeyData39");
            // Rows 9 and 10 use the label keys RIOKeyData39 and RIOKeyData43 instead of the 9 and
            // 10 used in the E300 table. The figures come from the same NumOfStopsPerKm and
            // NumOfBrakingsPerKm properties.
            Data[9, 1].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedValue;
            Data[9, 2].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedUnit;

            Data[9, 0].format = Constant.FormatWhiteValueKD;
            Data[9, 1].format = Constant.FormatValueBright250;
            Data[9, 1].format.align = Alignment.Right;
            Data[9, 2].format = Constant.FormatValueBright250;
            Data[9, 2].format.width = Width;
            Data[9, 3].format = Constant.FormatEmptyValue5;

            //10
            Data[10, 0].value = rm.GetString("RIOKeyData43");
            Data[10, 1].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedValue;
            Data[10, 2].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedUnit;

            Data[10, 0].format = Constant.FormatWhiteValueKD;
            Data[10, 1].format = Constant.FormatValueBright250;
            Data[10, 1].format.align = Alignment.Right;
            Data[10, 2].format = Constant.FormatValueBright250;
            Data[10, 2].format.width = Width;
            Data[10, 3].format = Constant.FormatEmptyValue5;

            //11
            Data[11, 0].value = rm.GetString("RIOKeyData11");
            // Row 11 keeps the same label key as the E300 table for shiftings per kilometre.
            Data[11, 1].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedValue;
            Data[11, 2].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedUnit;

            Data[11, 0].format = Constant.FormatWhiteValueKD;
            Data[11, 1].format = Constant.FormatValueBright250;
            Data[11, 1].format.align = Alignment.Right;
            Data[11, 2].format = Constant.FormatValueBright250;
            Data[11, 2].format.width = Width;
            Data[11, 3].format = Constant.FormatEmptyValue5;

            //12
            Data[12, 0].format = Constant.FormatWhiteValueKD;
            Data[12, 1].format = Constant.FormatValueBright250;
            Data[12, 2].format = Constant.FormatValueBright250;
            Data[12, 2].format.width = Width;
            Data[12, 3].format = Constant.FormatEmptyValue5;

            //13
            Data[13, 0].value = rm.GetString("RIOKeyData12");
            // Of the four time ratios, only the drive-to-standstill ratio in row 13 is read from
            // E200 data.
            Data[13, 1].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedValue;
            Data[13, 2].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedUnit;

            Data[13, 0].format = Constant.FormatWhiteValueKD;
            Data[13, 1].format = Constant.FormatValueBright250;
            Data[13, 1].format.align = Alignment.Right;
            Data[13, 2].format = Constant.FormatValueBright250;
            Data[13, 2].format.width = Width;
            Data[13, 3].format = Constant.FormatEmptyValue5;

            //14
            Data[14, 0].value = rm.GetString("RIOKeyData13");
            // Rows 14 to 16 show the fixed text n.a. with an empty unit instead of a figure. This
            // text is a literal, not a localized resource string.
            Data[14, 1].value = "n.a.";
            Data[14, 2].value = "";

            Data[14, 0].format = Constant.FormatWhiteValueKD;
            Data[14, 1].format = Constant.FormatValueBright250;
            Data[14, 1].format.align = Alignment.Right;
            Data[14, 2].format = Constant.FormatValueBright250;
            Data[14, 2].format.width = Width;
            Data[14, 3].format = Constant.FormatEmptyValue5;

            //15
            Data[15, 0].value = rm.GetString("RIOKeyData14");
            Data[15, 1].value = "n.a.";
            Data[15, 2].value = "";

            Data[15, 0].format = Constant.FormatWhiteValueKD;
            Data[15, 1].format = Constant.FormatValueBright250;
            Data[15, 1].format.align = Alignment.Right;
            Data[15, 2].format = Constant.FormatValueBright250;
            Data[15, 2].format.width = Width;
            Data[15, 3].format = Constant.FormatEmptyValue5;

            //16
            Data[16, 0].value = rm.GetString("RIOKeyData15");
            Data[16, 1].value = "n.a.";
            Data[16, 2].value = "";

            Data[16, 0].format = Constant.FormatWhiteValueKD;
            Data[16, 1].format = Constant.FormatValueBright250;
            Data[16, 1].format.align = Alignment.Right;
            Data[16, 2].format = Constant.FormatValueBright250;
            Data[16, 2].format.width = Width;
            Data[16, 3].format = Constant.FormatEmptyValue5;

            //17
            Data[17, 0].format = Constant.FormatWhiteValueKD;
            Data[17, 1].format = Constant.FormatValueBright250;
            Data[17, 1].format.align = Alignment.Right;
            Data[17, 2].format = Constant.FormatValueBright250;
            Data[17, 2].format.width = Width;
            Data[17, 3].format = Constant.FormatEmptyValue5;

            //18
            Data[18, 0].value = rm.GetString("RIOKeyData16");
            // Rows 18, 19 and 21 take the average speeds and the transmission oil temperature from
            // the E200 set, in the same rows as the E300 table.
            Data[18, 1].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedValue;
            Data[18, 2].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedUnit;

            Data[18, 0].format = Constant.FormatWhiteValueKD;
            Data[18, 1].format = Constant.FormatValueBright250;
            Data[18, 1].format.align = Alignment.Right;
            Data[18, 2].format = Constant.FormatValueBright250;
            Data[18, 2].format.width = Width;
            Data[18, 3].format = Constant.FormatEmptyValue5;

            //19
            Data[19, 0].value = rm.GetString("RIOKeyData17");
            Data[19, 1].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedValue;
            Data[19, 2].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedUnit;

            Data[19, 0].format = Constant.FormatWhiteValueKD;
            Data[19, 1].format = Constant.FormatValueBright250;
            Data[19, 1].format.align = Alignment.Right;
            Data[19, 2].format = Constant.FormatValueBright250;
            Data[19, 2].format.width = Width;
            Data[19, 3].format = Constant.FormatEmptyValue5;

            //20
            Data[20, 0].format = Constant.FormatWhiteValueKD;
            Data[20, 1].format = Constant.FormatValueBright250;
            Data[20, 2].format = Constant.FormatValueBright250;
            Data[20, 2].format.width = Width;
            Data[20, 3].format = Constant.FormatEmptyValue5;

            //21
            Data[21, 0].value = rm.GetString("RIOKeyData18");
            Data[21, 1].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedValue;
            Data[21, 2].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedUnit;

            Data[21, 0].format = Constant.FormatWhiteValueKD;
            Data[21, 1].format = Constant.FormatValueBright250;
            Data[21, 1].format.align = Alignment.Right;
            Data[21, 2].format = Constant.FormatValueBright250;
            Data[21, 2].format.width = Width;
            Data[21, 3].format = Constant.FormatEmptyValue5;

            //19
            Data[1, 5].value = rm.GetString("RIOKeyData19");
            // The retarder oil temperature entry in row 1 of the right block keeps its label but
            // shows n.a. with an empty unit.
            Data[1, 6].value = "n.a.";
            Data[1, 7].value = "";

            Data[1, 5].format = Constant.FormatWhiteValueKD;
            Data[1, 6].format = Constant.FormatValueBright250;
            Data[1, 6].format.align = Alignment.Right;
            Data[1, 7].format = Constant.FormatValueBright250;
            Data[1, 7].format.width = Width;

            //20
            Data[2, 5].format = Constant.FormatWhiteValueKD;
            Data[2, 6].format = Constant.FormatValueBright250;
            Data[2, 6].format.align = Alignment.Right;
            Data[2, 7].format = Constant.FormatValueBright250;
            Data[2, 7].format.width = Width;

            //21
            Data[3, 5].value = rm.GetString("RIOKeyData20");
            // The gear shift counts in rows 3 to 6 and the shifts per hour in row 8 are read from
            // the E200 set, in the same positions as the E300 table.
            Data[3, 6].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedValue;
            Data[3, 7].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedUnit;

            Data[3, 5].format = Constant.FormatWhiteValueKD;
            Data[3, 6].format = Constant.FormatValueBright250;
            Data[3, 6].format.align = Alignment.Right;
            Data[3, 7].format = Constant.FormatValueBright250;
            Data[3, 7].format.width = Width;

            //22
            Data[4, 5].value = rm.GetString("RIOKeyData21");
            Data[4, 6].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedValue;
            Data[4, 7].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedUnit;

            Data[4, 5].format = Constant.FormatWhiteValueKD;
            Data[4, 6].format = Constant.FormatValueBright250;
            Data[4, 6].format.align = Alignment.Right;
            Data[4, 7].format = Constant.FormatValueBright250;
            Data[4, 7].format.width = Width;

            //23
            Data[5, 5].value = rm.GetString("RIOKeyData22");
            Data[5, 6].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedValue;
            Data[5, 7].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedUnit;

            Data[5, 5].format = Constant.FormatWhiteValueKD;
            Data[5, 6].format = Constant.FormatValueBright250;
            Data[5, 6].format.align = Alignment.Right;
            Data[5, 7].format = Constant.FormatValueBright250;
            Data[5, 7].format.width = Width;

            //24
            Data[6, 5].value = rm.GetString("RIOKeyData23");
            Data[6, 6].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedValue;
            Data[6, 7].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedUnit;

            Data[6, 5].format = Constant.FormatWhiteValueKD;
            Data[6, 6].format = Constant.FormatValueBright250;
            Data[6, 6].format.align = Alignment.Right;
            Data[6, 7].format = Constant.FormatValueBright250;
            Data[6, 7].format.width = Width;

            //25
            Data[7, 5].format = Constant.FormatWhiteValueKD;
            Data[7, 6].format = Constant.FormatValueBright250;
            Data[7, 6].format.align = Alignment.Right;
            Data[7, 7].format = Constant.FormatValueBright250;
            Data[7, 7].format.width = Width;

            //26
            Data[8, 5].value = rm.GetString("RIOKeyData26");
            Data[8, 6].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedValue;
            Data[8, 7].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedUnit;

            Data[8, 5].format = Constant.FormatWhiteValueKD;
            Data[8, 6].format = Constant.FormatValueBright250;
            Data[8, 6].format.align = Alignment.Right;
            Data[8, 7].format = Constant.FormatValueBright250;
            Data[8, 7].format.width = Width;

            //27
            Data[9, 5].format = Constant.FormatWhiteValueKD;
            Data[9, 6].format = Constant.FormatValueBright250;
            Data[9, 6].format.align = Alignment.Right;
            Data[9, 7].format = Constant.FormatValueBright250;
            Data[9, 7].format.width = Width;

            //28
            Data[10, 5].value = rm.GetString("RIOKeyData27");
            // The retarder braking entry in row 10 keeps its label but shows n.a. with an empty
            // unit.
            Data[10, 6].value = "n.a.";
            Data[10, 7].value = "";

            Data[10, 5].format = Constant.FormatWhiteValueKD;
            Data[10, 6].format = Constant.FormatValueBright250;
            Data[10, 6].format.align = Alignment.Right;
            Data[10, 7].format = Constant.FormatValueBright250;
            Data[10, 7].format.width = Width;

            //29
            Data[11, 5].format = Constant.FormatWhiteValueKD;
            Data[11, 6].format = Constant.FormatValueBright250;
            Data[11, 6].format.align = Alignment.Right;
            Data[11, 7].format = Constant.FormatValueBright250;
            Data[11, 7].format.width = Width;

            //30
            Data[12, 5].value = rm.GetString("RIOKeyData28");
            // The drive time shares for gears one to four in rows 12 to 15 come from the E200 set,
            // in the same positions as the E300 table.
            Data[12, 6].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedValue;
            Data[12, 7].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedUnit;

            Data[12, 5].format = Constant.FormatWhiteValueKD;
            Data[12, 6].format = Constant.FormatValueBright250;
            Data[12, 6].format.align = Alignment.Right;
            Data[12, 7].format = Constant.FormatValueBright250;
            Data[12, 7].format.width = Width;

            //31
            Data[13, 5].value = rm.GetString("RIOKeyData29");
            Data[13, 6].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedValue;
            Data[13, 7].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedUnit;

            Data[13, 5].format = Constant.FormatWhiteValueKD;
            Data[13, 6].format = Constant.FormatValueBright250;
            Data[13, 6].format.align = Alignment.Right;
            Data[13, 7].format = Constant.FormatValueBright250;
            Data[13, 7].format.width = Width;

            //32
            Data[14, 5].value = rm.GetString("RIOKeyData30");
            Data[14, 6].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedValue;
            Data[14, 7].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedUnit;

            Data[14, 5].format = Constant.FormatWhiteValueKD;
            Data[14, 6].format = Constant.FormatValueBright250;
            Data[14, 6].format.align = Alignment.Right;
            Data[14, 7].format = Constant.FormatValueBright250;
            Data[14, 7].format.width = Width;

            //33
            Data[15, 5].value = rm.GetString("RIOKeyData31");
            Data[15, 6].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedValue;
            Data[15, 7].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedUnit;

            Data[15, 5].format = Constant.FormatWhiteValueKD;
            Data[15, 6].format = Constant.FormatValueBright250;
            Data[15, 6].format.align = Alignment.Right;
            Data[15, 7].format = Constant.FormatValueBright250;
            Data[15, 7].format.width = Width;

            //34
            Data[16, 5].format = Constant.FormatWhiteValueKD;
            Data[16, 6].format = Constant.FormatValueBright250;
            Data[16, 6].format.align = Alignment.Right;
            Data[16, 7].format = Constant.FormatValueBright250;
            Data[16, 7].format.width = Width;

            //35
            Data[17, 5].value = rm.GetString("RIOKeyData40");
            // Rows 17 and 18 show two header parameters of the E200 set where the E300 table has
            // average speed and fuel consumption. Their units are fixed literals, mm and *1000,
            // rather than FormatedUnit values.
            Data[17, 6].value = MyKeyData.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue;
            Data[17, 7].value = "mm";

            Data[17, 5].format = Constant.FormatWhiteValueKD;
            Data[17, 6].format = Constant.FormatValueBright250;
            Data[17, 6].format.align = Alignment.Right;
            Data[17, 7].format = Constant.FormatValueBright250;
            Data[17, 7].format.width = Width;

            //36
            Data[18, 5].value = rm.GetString("RIOKeyData41");
            Data[18, 6].value = MyKeyData.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
            Data[18, 7].value = "*1000";

            Data[18, 5].format = Constant.FormatWhiteValueKD;
            Data[18, 6].format = Constant.FormatValueBright250;
            Data[18, 6].format.align = Alignment.Right;
            Data[18, 7].format = Constant.FormatValueBright250;
            Data[18, 7].format.width = Width;

            //37
            Data[19, 5].value = "";
            Data[19, 6].value = "";
            Data[19, 7].value = "";

            Data[19, 5].format = Constant.FormatWhiteValueKD;
            Data[19, 6].format = Constant.FormatValueBright250;
            Data[19, 6].format.align = Alignment.Right;
            Data[19, 7].format = Constant.FormatValueBright250;
            Data[19, 7].format.width = Width;

            //38
            Data[20, 5].format = Constant.FormatWhiteValueKD;
            Data[20, 6].format = Constant.FormatValueBright250;
            Data[20, 6].format.align = Alignment.Right;
            Data[20, 7].format = Constant.FormatValueBright250;
            Data[20, 7].format.width = Width;

            //39
            Data[21, 5].value = "";
            Data[21, 6].value = "";
            Data[21, 7].value = "";

            Data[21, 5].format = Constant.FormatWhiteValueKD;
            Data[21, 6].format = Constant.FormatValueBright250;
            Data[21, 6].format.align = Alignment.Right;
            Data[21, 7].format = Constant.FormatValueBright250;
            Data[21, 7].format.width = Width;

            // The E200 table is rendered with the same Table call as the E300 tables, and it is
            // appended after the warning message in CreateKeyDataContent.
            return HTMLWriter.Table(Data, 0, 0, 100, true).ToString();
        }
    }
}
