/*
 * Builds the key-data HTML page for a KWP_DIWA5_ECUFile. The constructor loads the Reporter
 * translation resources and fixes the output path, and CreatePage then generates the header tabs,
 * fills the content and writes the page. CreateKeyDataContent checks the runtime data, asks a
 * KeyFigureManager for the DIWAKeyFigues and joins up to three HTML tables with line breaks. Each
 * table method fills an HtmlTabField grid cell by cell with a localized label, a value, a unit and
 * a per-cell format, then renders it through HTMLWriter.Table. State is shared through inherited
 * fields such as rm, strHTMLCodeContent and objLogger, so the constructor must run before
 * CreatePage, and CreateKeyDataContent must finish before WriteHTMLPage reads the content.
 */
using System;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.Localization;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Declares no fields of its own: rm, strPathHTMLReport, strFilenamePage, strHTMLCodeContent,
    /// strHTMLCodeHeader, objPageHeaderGen, objLogger, objSecurityManager and JSEndCodeForHeader
    /// are all inherited from ReportPage. Every normal return of CreateKeyDataContent reassigns
    /// strHTMLCodeContent, so content from an earlier CreatePage call on the same instance does not
    /// reach a later page.
    /// </summary>
    public class ReportPageKeydata : ReportPage
    {
        // Konstructor
        public ReportPageKeydata(string path)
            {
            // The base name must match the embedded Reporter resources, which are searched in the
            // assembly that contains the Reporter type. Every label and message on this page is
            // looked up through rm. Once the resource set is found, ResourceManager.GetString
            // returns null for a key it does not contain instead of throwing.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(Localization.Resources.Reporter).Assembly); // load translation from Ressources
            // Kept as the folder that the page file name is joined to on the next line.
            strPathHTMLReport = path; //Speicherort
            // Path.Combine puts the fixed key-data file name under the report folder. With a
            // folder "Out" the result is "Out", a directory separator, then the file name. A null
            // path makes Path.Combine throw ArgumentNullException here, before any page can be
            // built.
            strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageKeyData);	// legt den Pfad für die Seite fest
        }		
        
        // Bildet die Hauptmethode der Klasse
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // Runs the page steps in a fixed order: header tabs, content, file write.
            // CreateKeyDataContent handles its own exceptions, so only failures from the header
            // generator, the write or the result objects reach the catch below. A page whose
            // tables could not be built is still written with an error message in place of the
            // tables and reported with ResultIsValid = true.
            try
            {		
                // The generator receives ReportContentPages.KeyData and the same data object that
                // the tables are built from. It is stored in the inherited objPageHeaderGen field
                // and is replaced on every call.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.KeyData, dataObject);
                // The header tab HTML is kept in strHTMLCodeHeader. The write below is passed the
                // content field, an empty string and JSEndCodeForHeader.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();	//Generate the header tabs then content

                // Must run before the write, because WriteHTMLPage is handed strHTMLCodeContent,
                // which is filled here.
                CreateKeyDataContent(dataObject);

                // Writes to the path fixed in the constructor. Any exception from the write lands
                // in the catch below.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                // On success only ResultIsValid is set; PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                // Logging happens before the failure result is built, so the full exception is
                // recorded even though only its message text is returned.
                objLogger.Log(ex);
                // Every exception caught here is reported as PageIOError, whether it came from the
                // header generator or from the write. Message carries the exception's message
                // text.
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false };
            }
        }

        /// <summary>
        /// Writes exactly one outcome into strHTMLCodeContent. It writes the tables when the
        /// runtime data and the E300 key figures are valid. It writes the InvalidRuntimeData
        /// message when either check fails. It writes the ErrorStatusEvaluation message when
        /// anything in the try block throws. Exceptions from the checks and the table builders are
        /// not passed on, so CreatePage goes on to write whatever this method left in the field.
        /// </summary>
        private void CreateKeyDataContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // The && short-circuits, so DataFields[0] is read only when the runtime data as a
                // whole is valid. Only the first data field is checked, and any exception raised
                // while reading it is handled by the catch below.
                if (dataObject.RuntimeData.DataIsValid && dataObject.RuntimeData.DataFields[0].DataIsValid)//check runtimedata
                {
                        // A new manager is created for each page build.
                        KeyFigureManager MyKeyFigureManager = new KeyFigureManager();
                        // The manager receives the whole ECU file, not just the runtime data
                        // checked above. Its result feeds all three tables.
                        DIWAKeyFigues MyKeyDataFigures = MyKeyFigureManager.GetDIWAKeyFigures(dataObject);

                        // The E300 figures are required. Without them no table is written at all,
                        // not even the header table, and the page shows the same
                        // InvalidRuntimeData message as for invalid runtime data.
                        if (MyKeyDataFigures.DataIsValid && MyKeyDataFigures.E300keyData.DataIsValid)
                        {
                            // The key figures are passed by ref, but none of the three table
                            // builders reassigns or changes them; they only read values out of
                            // them.
                            string TabKeyData = CreateKeyDataTab(ref MyKeyDataFigures);
                            // The header table reads only E300keyData header parameters, even when
                            // E200 data is also present.
                            string TabHeaderData = CreateHeaderdataTab(ref MyKeyDataFigures);
                            // Two HTML line breaks separate the tables. This assignment replaces
                            // any content from an earlier call.
                            strHTMLCodeContent = TabKeyData + "<br><br>" + TabHeaderData;

                            // The E200 table needs valid E200 figures and access to the
                            // RIO_E400ECUDataExtraction reporting service. Because of the &&, the
                            // security manager is asked only when the E200 data is valid. If
                            // either condition fails, the page shows just the E300 and header
                            // tables, with no message about the missing part.
                            if (MyKeyDataFigures.E200keyData.DataIsValid &&
                            objSecurityManager.AccessReportingService(BasicApplicationLayer.Security.ALADINReportingService.RIO_E400ECUDataExtraction ))
                            {
                                // The attention message uses the RIO_E200 resource text and the
                                // same attention image and style as the error messages in this
                                // method.
                                string strHTMLAttention = HTMLWriter.CreateMessage(rm.GetString("RIO_E200"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.NoStyle).ToString();
                                // Built only after the access check has passed.
                                string TabKeyDataE200 = CreateKeyDataTabE200(ref MyKeyDataFigures);
                                // Appends to the content built above rather than replacing it. The
                                // final order is: E300 table, header table, attention message,
                                // E200 table, with two line breaks between each pair.
                                strHTMLCodeContent = strHTMLCodeContent + "<br><br>" + strHTMLAttention + "<br><br>" + TabKeyDataE200;
                            }
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.NoStyle).ToString();
                    }
                else
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.NoStyle).ToString();
            }
            catch (Exception ex)
            {
                // The cause is logged here because the page itself only shows a generic message.
                objLogger.Log(ex);
                // Replaces any partly built content. If the failure happened while building the
                // E200 part, the E300 and header tables already stored above are discarded as
                // well.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.NoStyle).ToString();
            }
        }

        /// <summary>
        /// Lays out the E300 key figures in a 22 by 8 grid, with row 0 for titles and rows 1 to 21
        /// for data. Columns 0 to 2 form the left block (label, value, unit), column 3 carries the
        /// narrow empty format between the blocks, and columns 5 to 7 form the right block with the
        /// same three roles. Rows that get formats but no values leave gaps between groups of
        /// figures. Label cells take localized strings by key; value and unit cells take
        /// FormatedValue and FormatedUnit of one E300 figure each.
        /// </summary>
        private string CreateKeyDataTab(ref DIWAKeyFigues MyKeyData)
        {
            // Both dimensions are fixed. Every index written below must stay within rows 0 to 21
            // and columns 0 to 7; otherwise an IndexOutOfRangeException ends the method, and
            // CreateKeyDataContent shows the error message instead of any table.
            HtmlTabField[,] keyData = new HtmlTabField[22,8];
            // Width applied to the unit columns, 2 and 7, in the title row and in every data row,
            // so both blocks end in columns of the same width.
            int width = 100;
            // Create table titel
            keyData[0, 0].format = Constant.FormatVLegendBright;
            // Title row: columns 0 to 2 and 4 to 7 use the legend format, and column 3 uses the
            // narrow empty format that separates the blocks. Column 4 receives a legend format but
            // no text.
            keyData[0, 1].format = Constant.FormatVLegendBright;
            keyData[0, 2].format = Constant.FormatVLegendBright;
            keyData[0, 2].format.width = width;
            // The spacer format in column 3 is repeated in every left-hand data row below, so it
            // runs down the whole table.
            keyData[0, 3].format = Constant.FormatEmptyValue5;
            keyData[0, 4].format = Constant.FormatVLegendBright;
            keyData[0, 5].format = Constant.FormatVLegendBright;
            keyData[0, 6].format = Constant.FormatVLegendBright;
            keyData[0, 7].format = Constant.FormatVLegendBright;
            keyData[0, 7].format.width = width;
            // The three title texts are looked up once and copied to columns 5 to 7 below.
            // Changing a title key here changes the headings of both blocks.
            keyData[0, 0].value = rm.GetString("RIO_Indice");
            keyData[0, 1].value = rm.GetString("RIO_Value");
            keyData[0, 2].value = rm.GetString("RIO_Unit");
            keyData[0, 5].value = keyData[0, 0].value;
            keyData[0, 6].value = keyData[0, 1].value;
            keyData[0, 7].value = keyData[0, 2].value;

            // Create keydatavalues
            keyData[1, 0].value = rm.GetString("RIOKeyData1");
            // Each data row follows the same pattern. Column 0 holds the label from the resources.
            // Column 1 holds FormatedValue, right aligned. Column 2 holds FormatedUnit at width
            // 100. Column 3 holds the spacer format. Adding a figure means repeating all of these
            // assignments in a free row.
            keyData[1, 1].value = MyKeyData.E300keyData.TotalTime.FormatedValue;
            keyData[1, 2].value = MyKeyData.E300keyData.TotalTime.FormatedUnit;
            keyData[1, 0].format = Constant.FormatWhiteValueKD;
            keyData[1, 1].format = Constant.FormatValueBright250;
            // Alignment is set after the base format is assigned. Assigning the format again
            // afterwards would replace the whole format and lose the alignment.
            keyData[1, 1].format.align = Alignment.right;
            keyData[1, 2].format = Constant.FormatValueBright250;
            keyData[1, 2].format.width = width;
            keyData[1, 3].format = Constant.FormatEmptyValue5;

            // Gap row: formats only, with no label, value or unit, between the TotalTime row and
            // TotalMileage in row 3.
            keyData[2, 0].format = Constant.FormatWhiteValueKD;
            keyData[2, 1].format = Constant.FormatValueBright250;
            keyData[2, 2].format = Constant.FormatValueBright250;
            keyData[2, 2].format.width = width;
            keyData[2, 3].format = Constant.FormatEmptyValue5;

            keyData[3, 0].value = rm.GetString("RIOKeyData2");
            // TotalMileage sits in row 3, after the gap row, and not in row 2.
            keyData[3, 1].value = MyKeyData.E300keyData.TotalMileage.FormatedValue;
            keyData[3, 2].value = MyKeyData.E300keyData.TotalMileage.FormatedUnit;
            keyData[3, 0].format = Constant.FormatWhiteValueKD;
            keyData[3, 1].format = Constant.FormatValueBright250;
            keyData[3, 1].format.align = Alignment.right;
            keyData[3, 2].format = Constant.FormatValueBright250;
            keyData[3, 2].format.width = width;
            keyData[3, 3].format = Constant.FormatEmptyValue5;

            keyData[4, 0].value = rm.GetString("RIOKeyData3");
            // Rows 4 to 7 hold Mileage1Gear to Mileage4Gear in gear order, each with the label key
            // that follows on from the previous row.
            keyData[4, 1].value = MyKeyData.E300keyData.Mileage1Gear.FormatedValue;
            keyData[4, 2].value = MyKeyData.E300keyData.Mileage1Gear.FormatedUnit;
            keyData[4, 0].format = Constant.FormatWhiteValueKD;
            keyData[4, 1].format = Constant.FormatValueBright250;
            keyData[4, 1].format.align = Alignment.right;
            keyData[4, 2].format = Constant.FormatValueBright250;
            keyData[4, 2].format.width = width;
            keyData[4, 3].format = Constant.FormatEmptyValue5;

            keyData[5, 0].value = rm.GetString("RIOKeyData4");
            // Same row pattern as row 4; only the row index, label key and figure change.
            keyData[5, 1].value = MyKeyData.E300keyData.Mileage2Gear.FormatedValue;
            keyData[5, 2].value = MyKeyData.E300keyData.Mileage2Gear.FormatedUnit;
            keyData[5, 0].format = Constant.FormatWhiteValueKD;
            keyData[5, 1].format = Constant.FormatValueBright250;
            keyData[5, 1].format.align = Alignment.right;
            keyData[5, 2].format = Constant.FormatValueBright250;
            keyData[5, 2].format.width = width;
            keyData[5, 3].format = Constant.FormatEmptyValue5;

            keyData[6, 0].value = rm.GetString("RIOKeyData5");
            keyData[6, 1].value = MyKeyData.E300keyData.Mileage3Gear.FormatedValue;
            keyData[6, 2].value = MyKeyData.E300keyData.Mileage3Gear.FormatedUnit;
            keyData[6, 0].format = Constant.FormatWhiteValueKD;
            keyData[6, 1].format = Constant.FormatValueBright250;
            keyData[6, 1].format.align = Alignment.right;
            keyData[6, 2].format = Constant.FormatValueBright250;
            keyData[6, 2].format.width = width;
            keyData[6, 3].format = Constant.FormatEmptyValue5;

            keyData[7, 0].value = rm.GetString("RIOKeyData6");
            keyData[7, 1].value = MyKeyData.E300keyData.Mileage4Gear.FormatedValue;
            keyData[7, 2].value = MyKeyData.E300keyData.Mileage4Gear.FormatedUnit;
            keyData[7, 0].format = Constant.FormatWhiteValueKD;
            keyData[7, 1].format = Constant.FormatValueBright250;
            keyData[7, 1].format.align = Alignment.right;
            keyData[7, 2].format = Constant.FormatValueBright250;
            keyData[7, 2].format.width = width;
            keyData[7, 3].format = Constant.FormatEmptyValue5;

            // Gap row 8 comes before the three PerKm counts in rows 9 to 11.
            keyData[8, 0].format = Constant.FormatWhiteValueKD;
            keyData[8, 1].format = Constant.FormatValueBright250;
            keyData[8, 1].format.align = Alignment.right;
            keyData[8, 2].format = Constant.FormatValueBright250;
            keyData[8, 2].format.width = width;
            keyData[8, 3].format = Constant.FormatEmptyValue5;

            keyData[9, 0].value = rm.GetString("RIOKeyData9");
            // NumOfStopsPerKm uses the RIOKeyData9 label here. The E200 table shows the same
            // figure under a different key.
            keyData[9, 1].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedValue;
            keyData[9, 2].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedUnit;
            keyData[9, 0].format = Constant.FormatWhiteValueKD;
            keyData[9, 1].format = Constant.FormatValueBright250;
            keyData[9, 1].format.align = Alignment.right;
            keyData[9, 2].format = Constant.FormatValueBright250;
            keyData[9, 2].format.width = width;
            keyData[9, 3].format = Constant.FormatEmptyValue5;

            keyData[10, 0].value = rm.GetString("RIOKeyData10");
            // NumOfBrakingsPerKm uses the RIOKeyData10 label, which differs from the E200 table as
            // well.
            keyData[10, 1].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedValue;
            keyData[10, 2].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedUnit;
            keyData[10, 0].format = Constant.FormatWhiteValueKD;
            keyData[10, 1].format = Constant.FormatValueBright250;
            keyData[10, 1].format.align = Alignment.right;
            keyData[10, 2].format = Constant.FormatValueBright250;
            keyData[10, 2].format.width = width;
            keyData[10, 3].format = Constant.FormatEmptyValue5;

            keyData[11, 0].value = rm.GetString("RIOKeyData11");
            keyData[11, 1].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedValue;
            keyData[11, 2].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedUnit;
            keyData[11, 0].format = Constant.FormatWhiteValueKD;
            keyData[11, 1].format = Constant.FormatValueBright250;
            keyData[11, 1].format.align = Alignment.right;
            keyData[11, 2].format = Constant.FormatValueBright250;
            keyData[11, 2].format.width = width;
            keyData[11, 3].format = Constant.FormatEmptyValue5;

            // Gap row before the four ratio figures in rows 13 to 16.
            keyData[12, 0].format = Constant.FormatWhiteValueKD;
            keyData[12, 1].format = Constant.FormatValueBright250;
            keyData[12, 1].format.align = Alignment.right;
            keyData[12, 2].format = Constant.FormatValueBright250;
            keyData[12, 2].format.width = width;
            keyData[12, 3].format = Constant.FormatEmptyValue5;

            keyData[13, 0].value = rm.GetString("RIOKeyData12");
            // Rows 13 to 16 hold RatioDriveToStandstillTime, RatioLoadTimeToDriveTime,
            // RatioBrakeTimeToDriveTime and RatioCruiseTimeToDriveTime. Of these, only the first
            // is read from the data in the E200 table.
            keyData[13, 1].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedValue;
            keyData[13, 2].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedUnit;
            keyData[13, 0].format = Constant.FormatWhiteValueKD;
            keyData[13, 1].format = Constant.FormatValueBright250;
            keyData[13, 1].format.align = Alignment.right;
            keyData[13, 2].format = Constant.FormatValueBright250;
            keyData[13, 2].format.width = width;
            keyData[13, 3].format = Constant.FormatEmptyValue5;

            keyData[14, 0].value = rm.GetString("RIOKeyData13");
            keyData[14, 1].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedValue;
            keyData[14, 2].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedUnit;
            keyData[14, 0].format = Constant.FormatWhiteValueKD;
            keyData[14, 1].format = Constant.FormatValueBright250;
            keyData[14, 1].format.align = Alignment.right;
            keyData[14, 2].format = Constant.FormatValueBright250;
            keyData[14, 2].format.width = width;
            keyData[14, 3].format = Constant.FormatEmptyValue5;

            keyData[15, 0].value = rm.GetString("RIOKeyData14");
            keyData[15, 1].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedValue;
            keyData[15, 2].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedUnit;
            keyData[15, 0].format = Constant.FormatWhiteValueKD;
            keyData[15, 1].format = Constant.FormatValueBright250;
            keyData[15, 1].format.align = Alignment.right;
            keyData[15, 2].format = Constant.FormatValueBright250;
            keyData[15, 2].format.width = width;
            keyData[15, 3].format = Constant.FormatEmptyValue5;

            keyData[16, 0].value = rm.GetString("RIOKeyData15");
            keyData[16, 1].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedValue;
            keyData[16, 2].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedUnit;
            keyData[16, 0].format = Constant.FormatWhiteValueKD;
            keyData[16, 1].format = Constant.FormatValueBright250;
            keyData[16, 1].format.align = Alignment.right;
            keyData[16, 2].format = Constant.FormatValueBright250;
            keyData[16, 2].format.width = width;
            keyData[16, 3].format = Constant.FormatEmptyValue5;

            // Gap row before AverageSpeedWithStops and AverageSpeedWithoutStops in rows 18 and 19.
            keyData[17, 0].format = Constant.FormatWhiteValueKD;
            keyData[17, 1].format = Constant.FormatValueBright250;
            keyData[17, 1].format.align = Alignment.right;
            keyData[17, 2].format = Constant.FormatValueBright250;
            keyData[17, 2].format.width = width;
            keyData[17, 3].format = Constant.FormatEmptyValue5;

            keyData[18, 0].value = rm.GetString("RIOKeyData16");
            keyData[18, 1].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedValue;
            keyData[18, 2].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedUnit;
            keyData[18, 0].format = Constant.FormatWhiteValueKD;
            keyData[18, 1].format = Constant.FormatValueBright250;
            keyData[18, 1].format.align = Alignment.right;
            keyData[18, 2].format = Constant.FormatValueBright250;
            keyData[18, 2].format.width = width;
            keyData[18, 3].format = Constant.FormatEmptyValue5;

            keyData[19, 0].value = rm.GetString("RIOKeyData17");
            keyData[19, 1].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedValue;
            keyData[19, 2].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedUnit;
            keyData[19, 0].format = Constant.FormatWhiteValueKD;
            keyData[19, 1].format = Constant.FormatValueBright250;
            keyData[19, 1].format.align = Alignment.right;
            keyData[19, 2].format = Constant.FormatValueBright250;
            keyData[19, 2].format.width = width;
            keyData[19, 3].format = Constant.FormatEmptyValue5;

            // Gap row before the last left-hand figure.
            keyData[20, 0].format = Constant.FormatWhiteValueKD;
            keyData[20, 1].format = Constant.FormatValueBright250;
            keyData[20, 1].format.align = Alignment.right;
            keyData[20, 2].format = Constant.FormatValueBright250;
            keyData[20, 2].format.width = width;
            keyData[20, 3].format = Constant.FormatEmptyValue5;

            keyData[21, 0].value = rm.GetString("RIOKeyData18");
            // Row 21 is the highest row index the 22-row grid allows, so
            // AverageTemperatureTransOil closes the left block.
            keyData[21, 1].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedValue;
            keyData[21, 2].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedUnit;
            keyData[21, 0].format = Constant.FormatWhiteValueKD;
            keyData[21, 1].format = Constant.FormatValueBright250;
            keyData[21, 1].format.align = Alignment.right;
            keyData[21, 2].format = Constant.FormatValueBright250;
            keyData[21, 2].format.width = width;
            keyData[21, 3].format = Constant.FormatEmptyValue5;

            // The right block starts again at row 1 and shares each row with the left block. It
            // writes only columns 5 to 7 and sets no spacer of its own, because the left-hand
            // assignments already set column 3 in every data row.
            keyData[1, 5].value = rm.GetString("RIOKeyData19");
            keyData[1, 6].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedValue;
            // Unit cells on the right get the same width of 100 as those on the left.
            keyData[1, 7].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedUnit;
            keyData[1, 5].format = Constant.FormatWhiteValueKD;
            keyData[1, 6].format = Constant.FormatValueBright250;
            keyData[1, 6].format.align = Alignment.right;
            keyData[1, 7].format = Constant.FormatValueBright250;
            keyData[1, 7].format.width = width;

            // Right-hand gap row, level with the left-hand gap in row 2.
            keyData[2, 5].format = Constant.FormatWhiteValueKD;
            keyData[2, 6].format = Constant.FormatValueBright250;
            keyData[2, 6].format.align = Alignment.right;
            keyData[2, 7].format = Constant.FormatValueBright250;
            keyData[2, 7].format.width = width;

            keyData[3, 5].value = rm.GetString("RIOKeyData20");
            // Rows 3 to 6 on the right hold NumOfGearShifts followed by NumOfGearShifts1_2,
            // NumOfGearShifts2_3 and NumOfGearShifts3_4.
            keyData[3, 6].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedValue;
            keyData[3, 7].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedUnit;
            keyData[3, 5].format = Constant.FormatWhiteValueKD;
            keyData[3, 6].format = Constant.FormatValueBright250;
            keyData[3, 6].format.align = Alignment.right;
            keyData[3, 7].format = Constant.FormatValueBright250;
            keyData[3, 7].format.width = width;

            keyData[4, 5].value = rm.GetString("RIOKeyData21");
            keyData[4, 6].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedValue;
            keyData[4, 7].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedUnit;
            keyData[4, 5].format = Constant.FormatWhiteValueKD;
            keyData[4, 6].format = Constant.FormatValueBright250;
            keyData[4, 6].format.align = Alignment.right;
            keyData[4, 7].format = Constant.FormatValueBright250;
            keyData[4, 7].format.width = width;

            keyData[5, 5].value = rm.GetString("RIOKeyData22");
            keyData[5, 6].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedValue;
            keyData[5, 7].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedUnit;
            keyData[5, 5].format = Constant.FormatWhiteValueKD;
            keyData[5, 6].format = Constant.FormatValueBright250;
            keyData[5, 6].format.align = Alignment.right;
            keyData[5, 7].format = Constant.FormatValueBright250;
            keyData[5, 7].format.width = width;

            keyData[6, 5].value = rm.GetString("RIOKeyData23");
            keyData[6, 6].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedValue;
            keyData[6, 7].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedUnit;
            keyData[6, 5].format = Constant.FormatWhiteValueKD;
            keyData[6, 6].format = Constant.FormatValueBright250;
            keyData[6, 6].format.align = Alignment.right;
            keyData[6, 7].format = Constant.FormatValueBright250;
            keyData[6, 7].format.width = width;

            // Right-hand gap row. Row 7 on the left holds Mileage4Gear, so the gaps in the two
            // blocks are not always level.
            keyData[7, 5].format = Constant.FormatWhiteValueKD;
            keyData[7, 6].format = Constant.FormatValueBright250;
            keyData[7, 6].format.align = Alignment.right;
            keyData[7, 7].format = Constant.FormatValueBright250;
            keyData[7, 7].format.width = width;

            keyData[8, 5].value = rm.GetString("RIOKeyData26");
            // NumOfGearShiftsPerHour on the right sits next to the left-hand gap row 8.
            keyData[8, 6].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedValue;
            keyData[8, 7].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedUnit;
            keyData[8, 5].format = Constant.FormatWhiteValueKD;
            keyData[8, 6].format = Constant.FormatValueBright250;
            keyData[8, 6].format.align = Alignment.right;
            keyData[8, 7].format = Constant.FormatValueBright250;
            keyData[8, 7].format.width = width;

            // Rows 9 and 11 on the right are gaps around PartOfRetarderBraking in row 10.
            keyData[9, 5].format = Constant.FormatWhiteValueKD;
            keyData[9, 6].format = Constant.FormatValueBright250;
            keyData[9, 6].format.align = Alignment.right;
            keyData[9, 7].format = Constant.FormatValueBright250;
            keyData[9, 7].format.width = width;

            keyData[10, 5].value = rm.GetString("RIOKeyData27");
            keyData[10, 6].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedValue;
            keyData[10, 7].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedUnit;
            keyData[10, 5].format = Constant.FormatWhiteValueKD;
            keyData[10, 6].format = Constant.FormatValueBright250;
            keyData[10, 6].format.align = Alignment.right;
            keyData[10, 7].format = Constant.FormatValueBright250;
            keyData[10, 7].format.width = width;

            keyData[11, 5].format = Constant.FormatWhiteValueKD;
            keyData[11, 6].format = Constant.FormatValueBright250;
            keyData[11, 6].format.align = Alignment.right;
            keyData[11, 7].format = Constant.FormatValueBright250;
            keyData[11, 7].format.width = width;

            keyData[12, 5].value = rm.GetString("RIOKeyData28");
            // Rows 12 to 15 on the right hold PartOfDriveTime1Gear to PartOfDriveTime4Gear in gear
            // order.
            keyData[12, 6].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedValue;
            keyData[12, 7].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedUnit;
            keyData[12, 5].format = Constant.FormatWhiteValueKD;
            keyData[12, 6].format = Constant.FormatValueBright250;
            keyData[12, 6].format.align = Alignment.right;
            keyData[12, 7].format = Constant.FormatValueBright250;
            keyData[12, 7].format.width = width;

            keyData[13, 5].value = rm.GetString("RIOKeyData29");
            keyData[13, 6].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedValue;
            keyData[13, 7].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedUnit;
            keyData[13, 5].format = Constant.FormatWhiteValueKD;
            keyData[13, 6].format = Constant.FormatValueBright250;
            keyData[13, 6].format.align = Alignment.right;
            keyData[13, 7].format = Constant.FormatValueBright250;
            keyData[13, 7].format.width = width;

            keyData[14, 5].value = rm.GetString("RIOKeyData30");
            keyData[14, 6].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedValue;
            keyData[14, 7].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedUnit;
            keyData[14, 5].format = Constant.FormatWhiteValueKD;
            keyData[14, 6].format = Constant.FormatValueBright250;
            keyData[14, 6].format.align = Alignment.right;
            keyData[14, 7].format = Constant.FormatValueBright250;
            keyData[14, 7].format.width = width;

            keyData[15, 5].value = rm.GetString("RIOKeyData31");
            keyData[15, 6].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedValue;
            keyData[15, 7].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedUnit;
            keyData[15, 5].format = Constant.FormatWhiteValueKD;
            keyData[15, 6].format = Constant.FormatValueBright250;
            keyData[15, 6].format.align = Alignment.right;
            keyData[15, 7].format = Constant.FormatValueBright250;
            keyData[15, 7].format.width = width;

            // Gap row 16 on the right, level with the last ratio row on the left.
            keyData[16, 5].format = Constant.FormatWhiteValueKD;
            keyData[16, 6].format = Constant.FormatValueBright250;
            keyData[16, 6].format.align = Alignment.right;
            keyData[16, 7].format = Constant.FormatValueBright250;
            keyData[16, 7].format.width = width;

            keyData[17, 5].value = rm.GetString("RIOKeyData34");
            // Rows 17 to 19 and row 21 on the right hold AverageSpeedForwardEngaged,
            // TotalFuelConsumption, RetOilAgingIndex and BlockedBrakePoint. The E200 table does
            // not read any of these four; it fills these positions differently.
            keyData[17, 6].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedValue;
            keyData[17, 7].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;
            keyData[17, 5].format = Constant.FormatWhiteValueKD;
            keyData[17, 6].format = Constant.FormatValueBright250;
            keyData[17, 6].format.align = Alignment.right;
            keyData[17, 7].format = Constant.FormatValueBright250;
            keyData[17, 7].format.width = width;

            keyData[18, 5].value = rm.GetString("RIOKeyData35");
            keyData[18, 6].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedValue;
            keyData[18, 7].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedUnit;
            keyData[18, 5].format = Constant.FormatWhiteValueKD;
            keyData[18, 6].format = Constant.FormatValueBright250;
            keyData[18, 6].format.align = Alignment.right;
            keyData[18, 7].format = Constant.FormatValueBright250;
            keyData[18, 7].format.width = width;

            keyData[19, 5].value = rm.GetString("RIOKeyData36");
            keyData[19, 6].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedValue;
            keyData[19, 7].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedUnit;
            keyData[19, 5].format = Constant.FormatWhiteValueKD;
            keyData[19, 6].format = Constant.FormatValueBright250;
            keyData[19, 6].format.align = Alignment.right;
            keyData[19, 7].format = Constant.FormatValueBright250;
            keyData[19, 7].format.width = width;

            // Gap row 20 on the right, level with the left-hand gap in row 20.
            keyData[20, 5].format = Constant.FormatWhiteValueKD;
            keyData[20, 6].format = Constant.FormatValueBright250;
            keyData[20, 6].format.align = Alignment.right;
            keyData[20, 7].format = Constant.FormatValueBright250;
            keyData[20, 7].format.width = width;

            keyData[21, 5].value = rm.GetString("RIOKeyData37");
            // Like row 21 on the left, this is the last row the grid allows.
            keyData[21, 6].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedValue;
            keyData[21, 7].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedUnit;
            keyData[21, 5].format = Constant.FormatWhiteValueKD;
            keyData[21, 6].format = Constant.FormatValueBright250;
            keyData[21, 6].format.align = Alignment.right;
            keyData[21, 7].format = Constant.FormatValueBright250;
            keyData[21, 7].format.width = width;


            // Renders the grid with the same arguments as the other two tables. It returns the
            // HTML as a string so that CreateKeyDataContent can join the tables with line breaks.
            return HTMLWriter.Table(keyData, 0, 0, 100, true).ToString();
        }

        /// <summary>
        /// Builds the 12 by 3 header-parameter table: a title row, then eleven rows. Each of those
        /// rows shows a localized label, the RawValue converted with ToString, and the
        /// FormatedValue of one E300 header parameter. Values are written first and all formats
        /// afterwards in one loop, unlike the key-figure tables, which set both row by row.
        /// </summary>
        private string CreateHeaderdataTab(ref DIWAKeyFigues MyKeyData)
        {
            // Row count is 1 title row plus 11 parameters. The loop bound below depends on this
            // count.
            HtmlTabField[,] keyData = new HtmlTabField[12, 3];

            // Create table titel
            keyData[0, 0].format = Constant.FormatVLegendBright;
            // The title row uses the legend format in all three columns. The loop below starts at
            // row 1 and leaves it untouched.
            keyData[0, 1].format = Constant.FormatVLegendBright;
            keyData[0, 2].format = Constant.FormatVLegendBright;
            // Column titles for the label, raw and formatted columns, all looked up through rm.
            keyData[0, 0].value = rm.GetString("RIO_Header");
            keyData[0, 1].value = rm.GetString("RIO_Raw");
            keyData[0, 2].value = rm.GetString("RIO_Formatted");

            // Create data values
            keyData[1, 0].value = rm.GetString("RIO_Version");
            // Column 1 holds the raw value turned into text with ToString; column 2 holds the
            // already formatted string. Any exception while reading a parameter reaches
            // CreateKeyDataContent's catch and replaces the whole page content with the error
            // message.
            keyData[1, 1].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.RawValue.ToString();
            keyData[1, 2].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.FormatedValue;

            keyData[2, 0].value = rm.GetString("RIO_StartAddress");
            // Same three-cell pattern for every parameter row: label key, raw value, formatted
            // value.
            keyData[2, 1].value = MyKeyData.E300keyData.HeaderParameterStartAddress.RawValue.ToString();
            keyData[2, 2].value = MyKeyData.E300keyData.HeaderParameterStartAddress.FormatedValue;

            keyData[3, 0].value = rm.GetString("RIO_CorrAxle");
            keyData[3, 1].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.RawValue.ToString();
            keyData[3, 2].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.FormatedValue;

            keyData[4, 0].value = rm.GetString("RIO_DynTyreRad");
            keyData[4, 1].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.RawValue.ToString();
            keyData[4, 2].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.FormatedValue;

            keyData[5, 0].value = rm.GetString("RIO_CorrTransRatio");
            keyData[5, 1].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.RawValue.ToString();
            keyData[5, 2].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.FormatedValue;

            keyData[6, 0].value = rm.GetString("RIO_NoCum");
            // Rows 6 to 9 pair a count of time slices with the recorded reasons, first for no
            // cumulation and then for consistence.
            keyData[6, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.RawValue.ToString();
            keyData[6, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.FormatedValue;

            keyData[7, 0].value = rm.GetString("RIO_NoCumReasons");
            keyData[7, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.RawValue.ToString();
            keyData[7, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.FormatedValue;

            keyData[8, 0].value = rm.GetString("RIO_Consistence");
            keyData[8, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.RawValue.ToString();
            keyData[8, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.FormatedValue;

            keyData[9, 0].value = rm.GetString("RIO_NoConsReasons");
            keyData[9, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.RawValue.ToString();
            keyData[9, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.FormatedValue;
            
            keyData[10, 0].value = rm.GetString("RIO_OpCycles");
            keyData[10, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.RawValue.ToString();
            keyData[10, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.FormatedValue;
            
            // Row 11 is the last data row and the highest index the 12-row grid allows.
            keyData[11, 0].value = rm.GetString("RIO_OpCyclesHidden");
            keyData[11, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.RawValue.ToString();
            keyData[11, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.FormatedValue;

            //Fill attributes
            for (int i = 0; i < 11; i++)
            {
                // The loop runs i from 0 to 10 and writes row i + 1, so i = 0 formats row 1 and i
                // = 10 formats row 11. Adding a parameter needs both a larger grid and a larger
                // bound; otherwise the new row stays unformatted or the index goes past the grid.
                keyData[i + 1, 0].format = Constant.FormatWhiteValueKD;
                // The label column gets width -1, while both value columns get 25. prozent is set
                // on all three cells of every data row.
                keyData[i + 1, 0].format.width = -1;
                keyData[i + 1, 0].format.prozent = true;
                keyData[i + 1, 1].format = Constant.FormatValueBright250;
                keyData[i + 1, 1].format.width = 25;
                keyData[i + 1, 1].format.prozent = true;
                keyData[i + 1, 2].format = Constant.FormatValueBright250;
                keyData[i + 1, 2].format.width = 25;
                keyData[i + 1, 2].format.prozent = true;
            }

            // Same rendering call as the key-figure tables. The result goes between the E300 table
            // and any E200 part.
            return HTMLWriter.Table(keyData, 0, 0, 100, true).ToString();
        }

        // Zusätzliche Tabelle für interne Auswertungsstelle:

        private string CreateKeyDataTabE200(ref DIWAKeyFigues MyKeyData)
        {
            // Builds the E200 key-figure table on the same 22 by 8 grid as the E300 table, with
            // the same titles, block layout and nearly the same formats. Values come from
            // E200keyData. Five figures that the E300 table reads from its data are filled here
            // with the literal text "n.a." and an empty unit. The right block ends differently: it
            // shows two header parameters with fixed unit texts and leaves rows 19 and 21 as empty
            // strings.
            HtmlTabField[,] keyData = new HtmlTabField[22, 8];
            int width = 100;
            // Create table titel
            keyData[0, 0].format = Constant.FormatVLegendBright;
            // Title row identical to the E300 table, including the titles copied to the right
            // block.
            keyData[0, 1].format = Constant.FormatVLegendBright;
            keyData[0, 2].format = Constant.FormatVLegendBright;
            keyData[0, 2].format.width = width;
            keyData[0, 3].format = Constant.FormatEmptyValue5;
            keyData[0, 4].format = Constant.FormatVLegendBright;
            keyData[0, 5].format = Constant.FormatVLegendBright;
            keyData[0, 6].format = Constant.FormatVLegendBright;
            keyData[0, 7].format = Constant.FormatVLegendBright;
            keyData[0, 7].format.width = width;
            keyData[0, 0].value = rm.GetString("RIO_Indice");
            keyData[0, 1].value = rm.GetString("RIO_Value");
            keyData[0, 2].value = rm.GetString("RIO_Unit");
            keyData[0, 5].value = keyData[0, 0].value;
            keyData[0, 6].value = keyData[0, 1].value;
            keyData[0, 7].value = keyData[0, 2].value;

            // Create keydatavalues
            keyData[1, 0].value = rm.GetString("RIOKeyData1");
            // The left block follows the E300 pattern with E200 values in rows 1, 3 to 7, 11, 13,
            // 18, 19 and 21.
            keyData[1, 1].value = MyKeyData.E200keyData.TotalTime.FormatedValue;
            keyData[1, 2].value = MyKeyData.E200keyData.TotalTime.FormatedUnit;
            keyData[1, 0].format = Constant.FormatWhiteValueKD;
            keyData[1, 1].format = Constant.FormatValueBright250;
            keyData[1, 1].format.align = Alignment.right;
            keyData[1, 2].format = Constant.FormatValueBright250;
            keyData[1, 2].format.width = width;
            keyData[1, 3].format = Constant.FormatEmptyValue5;
            // Gap row 2, as in the E300 table. The right alignment is not set here either.
            keyData[2, 0].format = Constant.FormatWhiteValueKD;
            keyData[2, 1].format = Constant.FormatValueBright250;
            keyData[2, 2].format = Constant.FormatValueBright250;
            keyData[2, 2].format.width = width;
            keyData[2, 3].format = Constant.FormatEmptyValue5;
            keyData[3, 0].value = rm.GetString("RIOKeyData2");
            keyData[3, 1].value = MyKeyData.E200keyData.TotalMileage.FormatedValue;
            keyData[3, 2].value = MyKeyData.E200keyData.TotalMileage.FormatedUnit;
            keyData[3, 0].format = Constant.FormatWhiteValueKD;
            keyData[3, 1].format = Constant.FormatValueBright250;
            keyData[3, 1].format.align = Alignment.right;
            keyData[3, 2].format = Constant.FormatValueBright250;
            keyData[3, 2].format.width = width;
            keyData[3, 3].format = Constant.FormatEmptyValue5;

            keyData[4, 0].value = rm.GetString("RIOKeyData3");
            // Mileage1Gear to Mileage4Gear in rows 4 to 7, as in the E300 table.
            keyData[4, 1].value = MyKeyData.E200keyData.Mileage1Gear.FormatedValue;
            keyData[4, 2].value = MyKeyData.E200keyData.Mileage1Gear.FormatedUnit;
            keyData[4, 0].format = Constant.FormatWhiteValueKD;
            keyData[4, 1].format = Constant.FormatValueBright250;
            keyData[4, 1].format.align = Alignment.right;
            keyData[4, 2].format = Constant.FormatValueBright250;
            keyData[4, 2].format.width = width;
            keyData[4, 3].format = Constant.FormatEmptyValue5;

            keyData[5, 0].value = rm.GetString("RIOKeyData4");
            keyData[5, 1].value = MyKeyData.E200keyData.Mileage2Gear.FormatedValue;
            keyData[5, 2].value = MyKeyData.E200keyData.Mileage2Gear.FormatedUnit;
            keyData[5, 0].format = Constant.FormatWhiteValueKD;
            keyData[5, 1].format = Constant.FormatValueBright250;
            keyData[5, 1].format.align = Alignment.right;
            keyData[5, 2].format = Constant.FormatValueBright250;
            keyData[5, 2].format.width = width;
            keyData[5, 3].format = Constant.FormatEmptyValue5;

            keyData[6, 0].value = rm.GetString("RIOKeyData5");
            keyData[6, 1].value = MyKeyData.E200keyData.Mileage3Gear.FormatedValue;
            keyData[6, 2].value = MyKeyData.E200keyData.Mileage3Gear.FormatedUnit;
            keyData[6, 0].format = Constant.FormatWhiteValueKD;
            keyData[6, 1].format = Constant.FormatValueBright250;
            keyData[6, 1].format.align = Alignment.right;
            keyData[6, 2].format = Constant.FormatValueBright250;
            keyData[6, 2].format.width = width;
            keyData[6, 3].format = Constant.FormatEmptyValue5;

            keyData[7, 0].value = rm.GetString("RIOKeyData6");
            keyData[7, 1].value = MyKeyData.E200keyData.Mileage4Gear.FormatedValue;
            keyData[7, 2].value = MyKeyData.E200keyData.Mileage4Gear.FormatedUnit;
            keyData[7, 0].format = Constant.FormatWhiteValueKD;
            keyData[7, 1].format = Constant.FormatValueBright250;
            keyData[7, 1].format.align = Alignment.right;
            keyData[7, 2].format = Constant.FormatValueBright250;
            keyData[7, 2].format.width = width;
            keyData[7, 3].format = Constant.FormatEmptyValue5;

            // Gap row 8. Unlike the E300 table, no right alignment is set on its value cell; the
            // same applies to the gap rows 12 and 20.
            keyData[8, 0].format = Constant.FormatWhiteValueKD;
            keyData[8, 1].format = Constant.FormatValueBright250;
            keyData[8, 2].format = Constant.FormatValueBright250;
            keyData[8, 2].format.width = width;
            keyData[8, 3].format = Constant.FormatEmptyValue5;

            // Same figure as row 9 of the E300 table, but labelled with RIOKeyData39 instead of
            // RIOKeyData9. Row 10 likewise uses RIOKeyData43 instead of RIOKeyData10.
            keyData[9, 0].value = rm.GetString("RIOKeyData39");
            keyData[9, 1].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedValue;
            keyData[9, 2].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedUnit;
            keyData[9, 0].format = Constant.FormatWhiteValueKD;
            keyData[9, 1].format = Constant.FormatValueBright250;
            keyData[9, 1].format.align = Alignment.right;
            keyData[9, 2].format = Constant.FormatValueBright250;
            keyData[9, 2].format.width = width;
            keyData[9, 3].format = Constant.FormatEmptyValue5;

            keyData[10, 0].value = rm.GetString("RIOKeyData43");
            keyData[10, 1].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedValue;
            keyData[10, 2].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedUnit;
            keyData[10, 0].format = Constant.FormatWhiteValueKD;
            keyData[10, 1].format = Constant.FormatValueBright250;
            keyData[10, 1].format.align = Alignment.right;
            keyData[10, 2].format = Constant.FormatValueBright250;
            keyData[10, 2].format.width = width;
            keyData[10, 3].format = Constant.FormatEmptyValue5;

            keyData[11, 0].value = rm.GetString("RIOKeyData11");
            // NumOfShiftingsPerKm keeps the same label key as in the E300 table.
            keyData[11, 1].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedValue;
            keyData[11, 2].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedUnit;
            keyData[11, 0].format = Constant.FormatWhiteValueKD;
            keyData[11, 1].format = Constant.FormatValueBright250;
            keyData[11, 1].format.align = Alignment.right;
            keyData[11, 2].format = Constant.FormatValueBright250;
            keyData[11, 2].format.width = width;
            keyData[11, 3].format = Constant.FormatEmptyValue5;

            keyData[12, 0].format = Constant.FormatWhiteValueKD;
            keyData[12, 1].format = Constant.FormatValueBright250;
            keyData[12, 2].format = Constant.FormatValueBright250;
            keyData[12, 2].format.width = width;
            keyData[12, 3].format = Constant.FormatEmptyValue5;

            keyData[13, 0].value = rm.GetString("RIOKeyData12");
            // RatioDriveToStandstillTime is the only ratio figure in this table that is read from
            // E200keyData.
            keyData[13, 1].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedValue;
            keyData[13, 2].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedUnit;
            keyData[13, 0].format = Constant.FormatWhiteValueKD;
            keyData[13, 1].format = Constant.FormatValueBright250;
            keyData[13, 1].format.align = Alignment.right;
            keyData[13, 2].format = Constant.FormatValueBright250;
            keyData[13, 2].format.width = width;
            keyData[13, 3].format = Constant.FormatEmptyValue5;

            keyData[14, 0].value = rm.GetString("RIOKeyData13");
            // RatioLoadTimeToDriveTime is not read from E200keyData. The value cell shows the
            // fixed text "n.a." and the unit cell an empty string.
            keyData[14, 1].value = "n.a.";
            keyData[14, 2].value = "";
            keyData[14, 0].format = Constant.FormatWhiteValueKD;
            keyData[14, 1].format = Constant.FormatValueBright250;
            keyData[14, 1].format.align = Alignment.right;
            keyData[14, 2].format = Constant.FormatValueBright250;
            keyData[14, 2].format.width = width;
            keyData[14, 3].format = Constant.FormatEmptyValue5;

            keyData[15, 0].value = rm.GetString("RIOKeyData14");
            // RatioBrakeTimeToDriveTime is also shown as "n.a." with no unit.
            keyData[15, 1].value = "n.a.";
            keyData[15, 2].value = "";
            keyData[15, 0].format = Constant.FormatWhiteValueKD;
            keyData[15, 1].format = Constant.FormatValueBright250;
            keyData[15, 1].format.align = Alignment.right;
            keyData[15, 2].format = Constant.FormatValueBright250;
            keyData[15, 2].format.width = width;
            keyData[15, 3].format = Constant.FormatEmptyValue5;

            keyData[16, 0].value = rm.GetString("RIOKeyData15");
            // RatioCruiseTimeToDriveTime is also shown as "n.a." with no unit.
            keyData[16, 1].value = "n.a.";
            keyData[16, 2].value = "";
            keyData[16, 0].format = Constant.FormatWhiteValueKD;
            keyData[16, 1].format = Constant.FormatValueBright250;
            keyData[16, 1].format.align = Alignment.right;
            keyData[16, 2].format = Constant.FormatValueBright250;
            keyData[16, 2].format.width = width;
            keyData[16, 3].format = Constant.FormatEmptyValue5;

            keyData[17, 0].format = Constant.FormatWhiteValueKD;
            keyData[17, 1].format = Constant.FormatValueBright250;
            keyData[17, 1].format.align = Alignment.right;
            keyData[17, 2].format = Constant.FormatValueBright250;
            keyData[17, 2].format.width = width;
            keyData[17, 3].format = Constant.FormatEmptyValue5;

            keyData[18, 0].value = rm.GetString("RIOKeyData16");
            // The two average speeds and AverageTemperatureTransOil in row 21 come from
            // E200keyData, as in the E300 table.
            keyData[18, 1].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedValue;
            keyData[18, 2].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedUnit;
            keyData[18, 0].format = Constant.FormatWhiteValueKD;
            keyData[18, 1].format = Constant.FormatValueBright250;
            keyData[18, 1].format.align = Alignment.right;
            keyData[18, 2].format = Constant.FormatValueBright250;
            keyData[18, 2].format.width = width;
            keyData[18, 3].format = Constant.FormatEmptyValue5;

            keyData[19, 0].value = rm.GetString("RIOKeyData17");
            keyData[19, 1].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedValue;
            keyData[19, 2].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedUnit;
            keyData[19, 0].format = Constant.FormatWhiteValueKD;
            keyData[19, 1].format = Constant.FormatValueBright250;
            keyData[19, 1].format.align = Alignment.right;
            keyData[19, 2].format = Constant.FormatValueBright250;
            keyData[19, 2].format.width = width;
            keyData[19, 3].format = Constant.FormatEmptyValue5;

            keyData[20, 0].format = Constant.FormatWhiteValueKD;
            keyData[20, 1].format = Constant.FormatValueBright250;
            keyData[20, 2].format = Constant.FormatValueBright250;
            keyData[20, 2].format.width = width;
            keyData[20, 3].format = Constant.FormatEmptyValue5;

            keyData[21, 0].value = rm.GetString("RIOKeyData18");
            keyData[21, 1].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedValue;
            keyData[21, 2].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedUnit;
            keyData[21, 0].format = Constant.FormatWhiteValueKD;
            keyData[21, 1].format = Constant.FormatValueBright250;
            keyData[21, 1].format.align = Alignment.right;
            keyData[21, 2].format = Constant.FormatValueBright250;
            keyData[21, 2].format.width = width;
            keyData[21, 3].format = Constant.FormatEmptyValue5;

            keyData[1, 5].value = rm.GetString("RIOKeyData19");
            // AverageTemperatureRetOil is shown as "n.a." here, while the E300 table reads it from
            // the data.
            keyData[1, 6].value = "n.a.";
            keyData[1, 7].value = "";
            keyData[1, 5].format = Constant.FormatWhiteValueKD;
            keyData[1, 6].format = Constant.FormatValueBright250;
            keyData[1, 6].format.align = Alignment.right;
            keyData[1, 7].format = Constant.FormatValueBright250;
            keyData[1, 7].format.width = width;
            keyData[2, 5].format = Constant.FormatWhiteValueKD;
            keyData[2, 6].format = Constant.FormatValueBright250;
            keyData[2, 6].format.align = Alignment.right;
            keyData[2, 7].format = Constant.FormatValueBright250;
            keyData[2, 7].format.width = width;

            keyData[3, 5].value = rm.GetString("RIOKeyData20");
            // The gear-shift counts in rows 3 to 6 and the per-hour count in row 8 come from
            // E200keyData, exactly as in the E300 table.
            keyData[3, 6].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedValue;
            keyData[3, 7].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedUnit;
            keyData[3, 5].format = Constant.FormatWhiteValueKD;
            keyData[3, 6].format = Constant.FormatValueBright250;
            keyData[3, 6].format.align = Alignment.right;
            keyData[3, 7].format = Constant.FormatValueBright250;
            keyData[3, 7].format.width = width;

            keyData[4, 5].value = rm.GetString("RIOKeyData21");
            keyData[4, 6].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedValue;
            keyData[4, 7].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedUnit;
            keyData[4, 5].format = Constant.FormatWhiteValueKD;
            keyData[4, 6].format = Constant.FormatValueBright250;
            keyData[4, 6].format.align = Alignment.right;
            keyData[4, 7].format = Constant.FormatValueBright250;
            keyData[4, 7].format.width = width;

            keyData[5, 5].value = rm.GetString("RIOKeyData22");
            keyData[5, 6].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedValue;
            keyData[5, 7].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedUnit;
            keyData[5, 5].format = Constant.FormatWhiteValueKD;
            keyData[5, 6].format = Constant.FormatValueBright250;
            keyData[5, 6].format.align = Alignment.right;
            keyData[5, 7].format = Constant.FormatValueBright250;
            keyData[5, 7].format.width = width;

            keyData[6, 5].value = rm.GetString("RIOKeyData23");
            keyData[6, 6].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedValue;
            keyData[6, 7].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedUnit;
            keyData[6, 5].format = Constant.FormatWhiteValueKD;
            keyData[6, 6].format = Constant.FormatValueBright250;
            keyData[6, 6].format.align = Alignment.right;
            keyData[6, 7].format = Constant.FormatValueBright250;
            keyData[6, 7].format.width = width;

            keyData[7, 5].format = Constant.FormatWhiteValueKD;
            keyData[7, 6].format = Constant.FormatValueBright250;
            keyData[7, 6].format.align = Alignment.right;
            keyData[7, 7].format = Constant.FormatValueBright250;
            keyData[7, 7].format.width = width;

            keyData[8, 5].value = rm.GetString("RIOKeyData26");
            // NumOfGearShiftsPerHour uses the same label key as in the E300 table.
            keyData[8, 6].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedValue;
            keyData[8, 7].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedUnit;
            keyData[8, 5].format = Constant.FormatWhiteValueKD;
            keyData[8, 6].format = Constant.FormatValueBright250;
            keyData[8, 6].format.align = Alignment.right;
            keyData[8, 7].format = Constant.FormatValueBright250;
            keyData[8, 7].format.width = width;

            keyData[9, 5].format = Constant.FormatWhiteValueKD;
            keyData[9, 6].format = Constant.FormatValueBright250;
            keyData[9, 6].format.align = Alignment.right;
            keyData[9, 7].format = Constant.FormatValueBright250;
            keyData[9, 7].format.width = width;

            keyData[10, 5].value = rm.GetString("RIOKeyData27");
            // PartOfRetarderBraking is not read for E200; the fixed text "n.a." is shown instead.
            keyData[10, 6].value = "n.a.";
            keyData[10, 7].value = "";
            keyData[10, 5].format = Constant.FormatWhiteValueKD;
            keyData[10, 6].format = Constant.FormatValueBright250;
            keyData[10, 6].format.align = Alignment.right;
            keyData[10, 7].format = Constant.FormatValueBright250;
            keyData[10, 7].format.width = width;

            keyData[11, 5].format = Constant.FormatWhiteValueKD;
            keyData[11, 6].format = Constant.FormatValueBright250;
            keyData[11, 6].format.align = Alignment.right;
            keyData[11, 7].format = Constant.FormatValueBright250;
            keyData[11, 7].format.width = width;

            keyData[12, 5].value = rm.GetString("RIOKeyData28");
            // PartOfDriveTime1Gear to PartOfDriveTime4Gear fill rows 12 to 15, as in the E300
            // table.
            keyData[12, 6].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedValue;
            keyData[12, 7].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedUnit;
            keyData[12, 5].format = Constant.FormatWhiteValueKD;
            keyData[12, 6].format = Constant.FormatValueBright250;
            keyData[12, 6].format.align = Alignment.right;
            keyData[12, 7].format = Constant.FormatValueBright250;
            keyData[12, 7].format.width = width;

            keyData[13, 5].value = rm.GetString("RIOKeyData29");
            keyData[13, 6].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedValue;
            keyData[13, 7].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedUnit;
            keyData[13, 5].format = Constant.FormatWhiteValueKD;
            keyData[13, 6].format = Constant.FormatValueBright250;
            keyData[13, 6].format.align = Alignment.right;
            keyData[13, 7].format = Constant.FormatValueBright250;
            keyData[13, 7].format.width = width;

            keyData[14, 5].value = rm.GetString("RIOKeyData30");
            keyData[14, 6].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedValue;
            keyData[14, 7].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedUnit;
            keyData[14, 5].format = Constant.FormatWhiteValueKD;
            keyData[14, 6].format = Constant.FormatValueBright250;
            keyData[14, 6].format.align = Alignment.right;
            keyData[14, 7].format = Constant.FormatValueBright250;
            keyData[14, 7].format.width = width;

            keyData[15, 5].value = rm.GetString("RIOKeyData31");
            keyData[15, 6].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedValue;
            keyData[15, 7].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedUnit;
            keyData[15, 5].format = Constant.FormatWhiteValueKD;
            keyData[15, 6].format = Constant.FormatValueBright250;
            keyData[15, 6].format.align = Alignment.right;
            keyData[15, 7].format = Constant.FormatValueBright250;
            keyData[15, 7].format.width = width;

            keyData[16, 5].format = Constant.FormatWhiteValueKD;
            keyData[16, 6].format = Constant.FormatValueBright250;
            keyData[16, 6].format.align = Alignment.right;
            keyData[16, 7].format = Constant.FormatValueBright250;
            keyData[16, 7].format.width = width;

            keyData[17, 5].value = rm.GetString("RIOKeyData40");
            // Row 17 on the right shows the E200 HeaderParameterDynamicTireRadius. The E300 table
            // has AverageSpeedForwardEngaged at this position.
            keyData[17, 6].value = MyKeyData.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue;
            // The unit is the fixed text "mm", not taken from the figure's FormatedUnit.
            keyData[17, 7].value = "mm";
            keyData[17, 5].format = Constant.FormatWhiteValueKD;
            keyData[17, 6].format = Constant.FormatValueBright250;
            keyData[17, 6].format.align = Alignment.right;
            keyData[17, 7].format = Constant.FormatValueBright250;
            keyData[17, 7].format.width = width;

            keyData[18, 5].value = rm.GetString("RIOKeyData41");
            // Row 18 on the right shows the E200 HeaderParameterAxisCorrectionValue. The E300
            // table has TotalFuelConsumption at this position.
            keyData[18, 6].value = MyKeyData.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
            // Fixed unit text "*1000", again not taken from the data.
            keyData[18, 7].value = "*1000";
            keyData[18, 5].format = Constant.FormatWhiteValueKD;
            keyData[18, 6].format = Constant.FormatValueBright250;
            keyData[18, 6].format.align = Alignment.right;
            keyData[18, 7].format = Constant.FormatValueBright250;
            keyData[18, 7].format.width = width;

            // Rows 19 and 21 on the right are given empty strings but keep the data-row formats of
            // the other right-hand cells.
            keyData[19, 5].value = "";
            keyData[19, 6].value = "";
            keyData[19, 7].value = "";
            keyData[19, 5].format = Constant.FormatWhiteValueKD;
            keyData[19, 6].format = Constant.FormatValueBright250;
            keyData[19, 6].format.align = Alignment.right;
            keyData[19, 7].format = Constant.FormatValueBright250;
            keyData[19, 7].format.width = width;

            // Gap row 20 on the right, formatted like the other right-hand gap rows.
            keyData[20, 5].format = Constant.FormatWhiteValueKD;
            keyData[20, 6].format = Constant.FormatValueBright250;
            keyData[20, 6].format.align = Alignment.right;
            keyData[20, 7].format = Constant.FormatValueBright250;
            keyData[20, 7].format.width = width;

            keyData[21, 5].value = "";
            keyData[21, 6].value = "";
            keyData[21, 7].value = "";
            keyData[21, 5].format = Constant.FormatWhiteValueKD;
            keyData[21, 6].format = Constant.FormatValueBright250;
            keyData[21, 6].format.align = Alignment.right;
            keyData[21, 7].format = Constant.FormatValueBright250;
            keyData[21, 7].format.width = width;

            // Rendered with the same arguments as the E300 table. CreateKeyDataContent appends it
            // only when the E200 data is valid and access to the extraction service is granted.
            return HTMLWriter.Table(keyData, 0, 0, 100, true).ToString();
        }


    }
}
