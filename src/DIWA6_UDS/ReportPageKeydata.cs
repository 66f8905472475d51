/*
 * Builds the key-data evaluation HTML page of a report for one ECU file and writes it into the
 * report folder given to the constructor. CreatePage is the entry point. It renders the header
 * tab, lets CreateKeyDataContent fill the content field, then passes that content to WriteHTMLPage
 * and turns the outcome into a ReportPageResult. CreateKeyDataContent checks the runtime data and
 * derives the key figures through KeyFigureManager. Depending on their validity and on access to
 * the internal reporting service, it joins the tables from CreateKeyDataTab, CreateHeaderdataTab
 * and CreateKeyDataTabE200, or puts a localized message in their place. The steps share state
 * through instance fields (resource manager, file name, header and content HTML), so the content
 * must be built before the write call reads it.
 */
using System;
using System.IO;

using VALLAREX.BasicApplicationLayer;

using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;

using System.Text;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Creates the 'keydata evaluation' page 
    /// </summary>
    public class ReportPageKeydata : ReportPage
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public ReportPageKeydata(string path)
        {
            // All labels and messages on the page are looked up through this resource manager.
            // ResourceManager.GetString returns null rather than throwing when a key is missing
            // from the Reporter resources, so a renamed key yields a null text instead of an
            // exception.
            this.rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            // The folder is kept, and the page's full file name is derived from it once here with
            // Path.Combine. CreatePage later writes to strFilenamePage rather than rebuilding the
            // path.
            this.strPathHTMLReport = path;
            this.strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageKeyData);
         }
        
        /// <summary>
        /// Creates the 'keydata evaluation' page
        /// </summary>
        /// <param name="dataObject">report data</param>
        /// <returns>Successful or not</returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            // Exceptions from building the header or writing the file end in the catch below, so
            // the caller gets a result object instead of an exception. Failures inside the content
            // building are already handled by CreateKeyDataContent; they only show up as a message
            // on the page, not as a failed result.
            try
            {
                // The generator gets the Keydata page setting together with the ECU file, so the
                // header tab belongs to this page. It is created anew on each call. Header,
                // content and write then run in that order, because the write call receives the
                // content field as an argument and needs it filled first.
                objPageHeaderGen = new ReportPageHeaderGenerator(VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Keydata, dataObject);

                //Create the header tab
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                //Create the page content
                this.CreateKeyDataContent(dataObject);

                //Write the file to disk
                this.WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // Reaching here means the header, content and write calls all returned without an
                // exception. Only ResultIsValid is set on success; PageState and Message keep
                // whatever a new ReportPageResult starts with.
                ReportPageResult successResult = new ReportPageResult();
                successResult.ResultIsValid = true;

                return successResult;
            }
            catch (Exception ex)
            {
                // The exception is logged first and then reported as an I/O page failure whatever
                // its type. For example, an exception from the header generator is also marked
                // PageIOError.
                objLogger.Log(ex);

                // The failure result holds the exception text in Message and ResultIsValid false.
                // The success path sets only the flag.
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;

                return result;
            }
        }

        /// <summary>
        /// Creates the content of the 'keydata evaluation' page
        /// </summary>
        /// <param name="dataObject">report data</param>
        private void CreateKeyDataContent(UDS_DIWA6_ECUFile dataObject)
        {
            // The whole content build is guarded. Any exception from the validity checks, the key
            // figure calculation or one of the table builders is logged and replaced by the
            // ErrorStatusEvaluation message, so CreatePage still writes a page. Every branch, the
            // catch included, assigns strHTMLCodeContent, so no content from an earlier call on
            // this instance remains.
            try
            {
                // Both checks must pass: the runtime data seen as an ECUField, and its first data
                // field. The && stops at the first failed test, so DataFields[0] is read only when
                // the runtime data is valid. A failed cast or a missing first field throws and
                // lands in the catch below; a plain invalid flag leads to the InvalidRuntimeData
                // message.
                if (((ECUField)dataObject.RuntimeData).DataIsValid && dataObject.RuntimeData.DataFields[0].DataIsValid)
                {
                    //Create the key figure manager and the keydata contents from the ECUfile response
                    KeyFigureManager KFManager = new KeyFigureManager();
                    // The key figures are computed from the whole ECU file, not only from the
                    // first data field tested above. The manager lives only for this call.
                    DIWAKeyFigues DIWAKeyFigures = KFManager.GetDIWAKeyFigures(dataObject);

                    //Generate the html pages content from the given dataset
                    if (DIWAKeyFigures.DataIsValid && DIWAKeyFigures.E300keyData.DataIsValid)
                    {
                        // This block runs only when the key figure set and its E300 part are both
                        // valid. The E300 key data table comes first, then the E300 header
                        // parameter table, separated by two line breaks. Neither builder assigns
                        // MyKeyData, so passing by ref leaves the caller's variable as it was.
                        string strKeyDataTableTag = this.CreateKeyDataTab(ref DIWAKeyFigures);
                        string strH3DataTable = this.CreateHeaderdataTab(ref DIWAKeyFigures);
                        // Plain assignment here drops whatever the field held before; the E200
                        // part below only appends to it.
                        this.strHTMLCodeContent = strKeyDataTableTag + "<br><br>" + strH3DataTable;

                        //Only with access to the internal reporting service
                        if (DIWAKeyFigures.E200keyData.DataIsValid && 
                            this.objSecurityManager.AccessReportingService(ALADINReportingService.MENU_UDS_REPORT_DIWA6_INTERNAL))
                        {
                            // Reached only when the E200 figures are valid and the security
                            // manager grants the internal DIWA6 UDS report menu. E200 validity is
                            // tested first, so the access check is skipped when there is no valid
                            // E200 data. Without both, the page shows only the two E300 tables.
                            // The RIO_E200 notice uses the attention image and is placed before
                            // the E200 table.
                            String strAttention = HTMLWriter.CreateMessage(rm.GetString("RIO_E200"),
                                                                           ResourceReportFilenames.FilenameImageAttention,
                                                                           HtmlStyle.NothingSpecial).ToString();

                            // The E200 table uses the same 22 by 8 grid as the E300 table, so both
                            // render with the same rows and columns.
                            string strKeyDataTableTagE200 = this.CreateKeyDataTabE200(ref DIWAKeyFigures);

                            // Each appended part gets two line breaks in front of it. The final
                            // order is: E300 key data, header parameters, RIO_E200 notice, E200
                            // key data.
                            this.strHTMLCodeContent = this.strHTMLCodeContent + "<br><br>" + 
                                                                                strAttention + "<br><br>" +
                                                                                strKeyDataTableTagE200;
                        }
                    }
                    else
                    {
                        // Here the key figures or their E300 part are invalid. The content becomes
                        // only the InvalidRuntimeData message, with no partial tables, even if the
                        // E200 part alone were valid.
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"),
                                                                           ResourceReportFilenames.FilenameImageAttention,
                                                                           HtmlStyle.NothingSpecial).ToString();
                    }
                }
                else
                {
                    // Same InvalidRuntimeData message as above, here because the runtime data or
                    // its first data field carries an invalid flag. KeyFigureManager is not called
                    // at all in this case.
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), 
                                                                       ResourceReportFilenames.FilenameImageAttention, 
                                                                       HtmlStyle.NothingSpecial).ToString(); 
                }
            }
            catch(Exception ex)
            {
                 // The page gets ErrorStatusEvaluation rather than InvalidRuntimeData, which tells
                 // a failed evaluation apart from invalid input. If building this fallback message
                 // itself throws, the exception reaches the catch in CreatePage.
                 objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),
                                                                   ResourceReportFilenames.FilenameImageAttention,
                                                                   HtmlStyle.NothingSpecial).ToString();
            }
        }

        #region Create Code for inner structured KeyData
        /// <summary>
        /// Creates the main HTML Tab for the key data
        /// </summary>
        /// <param name="MyKeyData">Datasource which contains data for the Actual page</param>
        /// <returns>HTML Tab for key data page</returns>
        private string CreateKeyDataTab(ref DIWAKeyFigues MyKeyData)
        {
            // Row 0 holds the headings and rows 1 to 21 the figures. Columns 0 to 2 are label,
            // value and unit of the left block, column 3 is a narrow gap, and columns 5 to 7
            // repeat label, value and unit for the right block. Cells are written in place without
            // being created first; any cell not assigned keeps the array's default element.
            HtmlTabField[,] htmlFields = new HtmlTabField[22, 8];
            // One width shared by both unit columns, 2 and 7, in every row. Changing it here
            // resizes both columns together, for example 120 would widen all 44 unit cells.
            int unitWidth = 100;

            //Mehrzeilige Überschrift
            htmlFields[0, 0].format = Constant.FormatVLegendBright;
            // Heading row: columns 0 to 2 and 4 to 7 use the bright legend format, and the unit
            // headings get unitWidth. Column 3 keeps the FormatEmptyValue5 gap format in row 0 as
            // well; the same gap format is set on column 3 of every row, so the gap runs through
            // the whole table.
            htmlFields[0, 1].format = Constant.FormatVLegendBright;
            htmlFields[0, 2].format = Constant.FormatVLegendBright;
            htmlFields[0, 2].format.width = unitWidth;
            htmlFields[0, 3].format = Constant.FormatEmptyValue5;
            
            // Column 4 is formatted like a heading but never receives a value, neither here nor in
            // any body row.
            htmlFields[0, 4].format = Constant.FormatVLegendBright;
            htmlFields[0, 5].format = Constant.FormatVLegendBright;
            htmlFields[0, 6].format = Constant.FormatVLegendBright;
            htmlFields[0, 7].format = Constant.FormatVLegendBright;
            htmlFields[0, 7].format.width = unitWidth;

            //Contents

            htmlFields[0, 0].value = rm.GetString("RIO_Indice");
            // The three heading texts are looked up once; the right block copies them below
            // instead of calling GetString again.
            htmlFields[0, 1].value = rm.GetString("RIO_Value");
            htmlFields[0, 2].value = rm.GetString("RIO_Unit");

            // Copying keeps both blocks labelled alike. If a heading key is missing, both sides
            // get the same null value.
            htmlFields[0, 5].value = htmlFields[0, 0].value;
            htmlFields[0, 6].value = htmlFields[0, 1].value;
            htmlFields[0, 7].value = htmlFields[0, 2].value;
            
            // Werte für erste Spalte
            htmlFields[1, 0].value = rm.GetString("RIOKeyData1");// Betriebszeit
            // Each figure row follows one pattern: a RIOKeyData resource label in column 0, the
            // figure's FormatedValue in column 1 and its FormatedUnit in column 2, all from
            // E300keyData. Value cells are right-aligned, unit cells take unitWidth, and column 3
            // gets the gap format.
            htmlFields[1, 1].value = MyKeyData.E300keyData.TotalTime.FormatedValue; 
            htmlFields[1, 2].value = MyKeyData.E300keyData.TotalTime.FormatedUnit; 

            // Labels use FormatWhiteValueKD. Values and units both start from FormatValueBright250
            // and then differ only in alignment for the value and width for the unit.
            htmlFields[1, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[1, 1].format = Constant.FormatValueBright250;
            htmlFields[1, 1].format.align = Alignment.Right;
            htmlFields[1, 2].format = Constant.FormatValueBright250;
            htmlFields[1, 2].format.width = unitWidth;
            htmlFields[1, 3].format = Constant.FormatEmptyValue5;

            // Row 2 is a spacer: it receives formats only, so its cells show no text and just
            // separate total time from total mileage. Unlike the later left spacers, its value
            // cell is not right-aligned.
            htmlFields[2, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[2, 1].format = Constant.FormatValueBright250;
            htmlFields[2, 2].format = Constant.FormatValueBright250;
            htmlFields[2, 2].format.width = unitWidth;
            htmlFields[2, 3].format = Constant.FormatEmptyValue5;

            htmlFields[3, 0].value = rm.GetString("RIOKeyData2");// Gesamtfahrleistung
            htmlFields[3, 1].value = MyKeyData.E300keyData.TotalMileage.FormatedValue;
            htmlFields[3, 2].value = MyKeyData.E300keyData.TotalMileage.FormatedUnit;

            htmlFields[3, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[3, 1].format = Constant.FormatValueBright250;
            htmlFields[3, 1].format.align = Alignment.Right;
            htmlFields[3, 2].format = Constant.FormatValueBright250;
            htmlFields[3, 2].format.width = unitWidth;
            htmlFields[3, 3].format = Constant.FormatEmptyValue5;

            htmlFields[4, 0].value = rm.GetString("RIOKeyData3");// Anteil Fahrzeit Gang 1&R
            // Rows 4 to 7 hold the four gear figures, Mileage1Gear to Mileage4Gear, in gear order.
            htmlFields[4, 1].value = MyKeyData.E300keyData.Mileage1Gear.FormatedValue;
            htmlFields[4, 2].value = MyKeyData.E300keyData.Mileage1Gear.FormatedUnit;

            htmlFields[4, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[4, 1].format = Constant.FormatValueBright250;
            htmlFields[4, 1].format.align = Alignment.Right;
            htmlFields[4, 2].format = Constant.FormatValueBright250;
            htmlFields[4, 2].format.width = unitWidth;
            htmlFields[4, 3].format = Constant.FormatEmptyValue5;

            htmlFields[5, 0].value = rm.GetString("RIOKeyData4");// Anteil Fahrzeit Gang 2
            htmlFields[5, 1].value = MyKeyData.E300keyData.Mileage2Gear.FormatedValue;
            htmlFields[5, 2].value = MyKeyData.E300keyData.Mileage2Gear.FormatedUnit;

            htmlFields[5, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[5, 1].format = Constant.FormatValueBright250;
            htmlFields[5, 1].format.align = Alignment.Right;
            htmlFields[5, 2].format = Constant.FormatValueBright250;
            htmlFields[5, 2].format.width = unitWidth;
            htmlFields[5, 3].format = Constant.FormatEmptyValue5;


            htmlFields[6, 0].value = rm.GetString("RIOKeyData5");// Anteil Fahrzeit Gang 3
            htmlFields[6, 1].value = MyKeyData.E300keyData.Mileage3Gear.FormatedValue;
            htmlFields[6, 2].value = MyKeyData.E300keyData.Mileage3Gear.FormatedUnit;

            htmlFields[6, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[6, 1].format = Constant.FormatValueBright250;
            htmlFields[6, 1].format.align = Alignment.Right;
            htmlFields[6, 2].format = Constant.FormatValueBright250;
            htmlFields[6, 2].format.width = unitWidth;
            htmlFields[6, 3].format = Constant.FormatEmptyValue5;

            htmlFields[7, 0].value = rm.GetString("RIOKeyData6");// Anteil Fahrzeit Gang 4
            htmlFields[7, 1].value = MyKeyData.E300keyData.Mileage4Gear.FormatedValue;
            htmlFields[7, 2].value = MyKeyData.E300keyData.Mileage4Gear.FormatedUnit;

            htmlFields[7, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[7, 1].format = Constant.FormatValueBright250;
            htmlFields[7, 1].format.align = Alignment.Right;
            htmlFields[7, 2].format = Constant.FormatValueBright250;
            htmlFields[7, 2].format.width = unitWidth;
            htmlFields[7, 3].format = Constant.FormatEmptyValue5;
            //Leerzeile als Abstand
            htmlFields[8, 0].format = Constant.FormatWhiteValueKD;
            // The left block's other spacer rows are 8, 12, 17 and 20, each with formats but no
            // values. Putting a figure into one of them only needs its value cells, since the
            // formats are already set.
            htmlFields[8, 1].format = Constant.FormatValueBright250;
            htmlFields[8, 1].format.align = Alignment.Right;
            htmlFields[8, 2].format = Constant.FormatValueBright250;
            htmlFields[8, 2].format.width = unitWidth;
            htmlFields[8, 3].format = Constant.FormatEmptyValue5;

            htmlFields[9, 0].value = rm.GetString("RIOKeyData9");// Anzahl Stops pro km
            // Label key numbers do not follow row indexes. The left block uses RIOKeyData1 to 6
            // and 9 to 18; rows 9 to 11, for example, carry keys 9 to 11, while row 13 carries key
            // 12.
            htmlFields[9, 1].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedValue;
            htmlFields[9, 2].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedUnit;

            htmlFields[9, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[9, 1].format = Constant.FormatValueBright250;
            htmlFields[9, 1].format.align = Alignment.Right;
            htmlFields[9, 2].format = Constant.FormatValueBright250;
            htmlFields[9, 2].format.width = unitWidth;
            htmlFields[9, 3].format = Constant.FormatEmptyValue5;

            htmlFields[10, 0].value = rm.GetString("RIOKeyData10");// Anzahl Bremsungen pro km
            htmlFields[10, 1].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedValue;
            htmlFields[10, 2].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedUnit;

            htmlFields[10, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[10, 1].format = Constant.FormatValueBright250;
            htmlFields[10, 1].format.align = Alignment.Right;
            htmlFields[10, 2].format = Constant.FormatValueBright250;
            htmlFields[10, 2].format.width = unitWidth;
            htmlFields[10, 3].format = Constant.FormatEmptyValue5;

            htmlFields[11, 0].value = rm.GetString("RIOKeyData11");// Anzahl Schaltungen pro km
            htmlFields[11, 1].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedValue;
            htmlFields[11, 2].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedUnit;

            htmlFields[11, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[11, 1].format = Constant.FormatValueBright250;
            htmlFields[11, 1].format.align = Alignment.Right;
            htmlFields[11, 2].format = Constant.FormatValueBright250;
            htmlFields[11, 2].format.width = unitWidth;
            htmlFields[11, 3].format = Constant.FormatEmptyValue5;
            //Leerzeile als Abstand
            htmlFields[12, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[12, 1].format = Constant.FormatValueBright250;
            htmlFields[12, 1].format.align = Alignment.Right;
            htmlFields[12, 2].format = Constant.FormatValueBright250;
            htmlFields[12, 2].format.width = unitWidth;
            htmlFields[12, 3].format = Constant.FormatEmptyValue5;

            htmlFields[13, 0].value = rm.GetString("RIOKeyData12");// Verhältnis Fahrzeit / Stillstandszeit
            // Rows 13 to 16 show the four ratio figures from the E300 data. In the E200 table,
            // rows 14 to 16 show n.a. instead.
            htmlFields[13, 1].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedValue;
            htmlFields[13, 2].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedUnit;

            htmlFields[13, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[13, 1].format = Constant.FormatValueBright250;
            htmlFields[13, 1].format.align = Alignment.Right;
            htmlFields[13, 2].format = Constant.FormatValueBright250;
            htmlFields[13, 2].format.width = unitWidth;
            htmlFields[13, 3].format = Constant.FormatEmptyValue5;

            htmlFields[14, 0].value = rm.GetString("RIOKeyData13");// Verhältnis Stillstandszeit/Fahrzeit unter Last => Anz. Lastaufnahmen / km
            htmlFields[14, 1].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedValue;
            htmlFields[14, 2].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedUnit;

            htmlFields[14, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[14, 1].format = Constant.FormatValueBright250;
            htmlFields[14, 1].format.align = Alignment.Right;
            htmlFields[14, 2].format = Constant.FormatValueBright250;
            htmlFields[14, 2].format.width = unitWidth;
            htmlFields[14, 3].format = Constant.FormatEmptyValue5;

            htmlFields[15, 0].value = rm.GetString("RIOKeyData14");// Verhältnis Fahrzeit/Bremszeit
            htmlFields[15, 1].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedValue;
            htmlFields[15, 2].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedUnit;

            htmlFields[15, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[15, 1].format = Constant.FormatValueBright250;
            htmlFields[15, 1].format.align = Alignment.Right;
            htmlFields[15, 2].format = Constant.FormatValueBright250;
            htmlFields[15, 2].format.width = unitWidth;
            htmlFields[15, 3].format = Constant.FormatEmptyValue5;

            htmlFields[16, 0].value = rm.GetString("RIOKeyData15");// Verhältnis Fahrzeit/Segeltime
            htmlFields[16, 1].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedValue;
            htmlFields[16, 2].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedUnit;

            htmlFields[16, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[16, 1].format = Constant.FormatValueBright250;
            htmlFields[16, 1].format.align = Alignment.Right;
            htmlFields[16, 2].format = Constant.FormatValueBright250;
            htmlFields[16, 2].format.width = unitWidth;
            htmlFields[16, 3].format = Constant.FormatEmptyValue5;
            //Leerzeile als Abstand
            htmlFields[17, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[17, 1].format = Constant.FormatValueBright250;
            htmlFields[17, 1].format.align = Alignment.Right;
            htmlFields[17, 2].format = Constant.FormatValueBright250;
            htmlFields[17, 2].format.width = unitWidth;
            htmlFields[17, 3].format = Constant.FormatEmptyValue5;

            htmlFields[18, 0].value = rm.GetString("RIOKeyData16");// Mittlere Geschw. inkl. STillstandszeiten
            // Rows 18 and 19 hold the two average speeds, with and without stops, next to each
            // other.
            htmlFields[18, 1].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedValue;
            htmlFields[18, 2].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedUnit;

            htmlFields[18, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[18, 1].format = Constant.FormatValueBright250;
            htmlFields[18, 1].format.align = Alignment.Right;
            htmlFields[18, 2].format = Constant.FormatValueBright250;
            htmlFields[18, 2].format.width = unitWidth;
            htmlFields[18, 3].format = Constant.FormatEmptyValue5;

            htmlFields[19, 0].value = rm.GetString("RIOKeyData17");// Mittlere Geschw. ohne Stillstandszeiten
            htmlFields[19, 1].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedValue;
            htmlFields[19, 2].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedUnit;

            htmlFields[19, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[19, 1].format = Constant.FormatValueBright250;
            htmlFields[19, 1].format.align = Alignment.Right;
            htmlFields[19, 2].format = Constant.FormatValueBright250;
            htmlFields[19, 2].format.width = unitWidth;
            htmlFields[19, 3].format = Constant.FormatEmptyValue5;

            //Leerzeile als Abstand
            htmlFields[20, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[20, 1].format = Constant.FormatValueBright250;
            htmlFields[20, 1].format.align = Alignment.Right;
            htmlFields[20, 2].format = Constant.FormatValueBright250;
            htmlFields[20, 2].format.width = unitWidth;
            htmlFields[20, 3].format = Constant.FormatEmptyValue5;

            htmlFields[21, 0].value = rm.GetString("RIOKeyData18");// Durchschnittliche Getriebeöltemperatur
            // Row 21 is the last row of the grid. A left-block figure added below it needs a
            // larger first array dimension; otherwise the index throws IndexOutOfRangeException,
            // which CreateKeyDataContent turns into the error message.
            htmlFields[21, 1].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedValue;
            htmlFields[21, 2].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedUnit;

            htmlFields[21, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[21, 1].format = Constant.FormatValueBright250;
            htmlFields[21, 1].format.align = Alignment.Right;
            htmlFields[21, 2].format = Constant.FormatValueBright250;
            htmlFields[21, 2].format.width = unitWidth;
            htmlFields[21, 3].format = Constant.FormatEmptyValue5;

            // Werte für 2. Spalte
            htmlFields[1, 5].value = rm.GetString("RIOKeyData19");// Durchschnittliche Getriebeölrücklauftemperatur
            // The right block starts at row 1 with the same label, value and unit pattern in
            // columns 5 to 7. Its rows set no gap cell of their own, because column 3 of each row
            // is already formatted by the left block. Right-block labels use RIOKeyData19 to 23,
            // 26 to 31 and 34 to 37.
            htmlFields[1, 6].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedValue;
            htmlFields[1, 7].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedUnit;

            htmlFields[1, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[1, 6].format = Constant.FormatValueBright250;
            htmlFields[1, 6].format.align = Alignment.Right;
            htmlFields[1, 7].format = Constant.FormatValueBright250;
            htmlFields[1, 7].format.width = unitWidth;           

            // Row 2 is a spacer in the right block too, lining up with the left spacer in the same
            // row.
            htmlFields[2, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[2, 6].format = Constant.FormatValueBright250;
            htmlFields[2, 6].format.align = Alignment.Right;
            htmlFields[2, 7].format = Constant.FormatValueBright250;
            htmlFields[2, 7].format.width = unitWidth;
            

            htmlFields[3, 5].value = rm.GetString("RIOKeyData20");// Anzahl Gangabschaltungen
            // Rows 3 to 6 hold the total gear shift count followed by NumOfGearShifts1_2,
            // NumOfGearShifts2_3 and NumOfGearShifts3_4.
            htmlFields[3, 6].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedValue;
            htmlFields[3, 7].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedUnit;
            
            htmlFields[3, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[3, 6].format = Constant.FormatValueBright250;
            htmlFields[3, 6].format.align = Alignment.Right;
            htmlFields[3, 7].format = Constant.FormatValueBright250;
            htmlFields[3, 7].format.width = unitWidth;

            htmlFields[4, 5].value = rm.GetString("RIOKeyData21");// Anzahl Gangabschaltungen 1-R-3-2
            htmlFields[4, 6].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedValue;
            htmlFields[4, 7].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedUnit;
            
            htmlFields[4, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[4, 6].format = Constant.FormatValueBright250;
            htmlFields[4, 6].format.align = Alignment.Right;
            htmlFields[4, 7].format = Constant.FormatValueBright250;
            htmlFields[4, 7].format.width = unitWidth;

            htmlFields[5, 5].value = rm.GetString("RIOKeyData22");// Anzahl Gangabschaltungen 2-3
            htmlFields[5, 6].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedValue;
            htmlFields[5, 7].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedUnit;
            
            htmlFields[5, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[5, 6].format = Constant.FormatValueBright250;
            htmlFields[5, 6].format.align = Alignment.Right;
            htmlFields[5, 7].format = Constant.FormatValueBright250;
            htmlFields[5, 7].format.width = unitWidth;

            htmlFields[6, 5].value = rm.GetString("RIOKeyData23");// Anzahl Gangabschaltungen 3-4
            htmlFields[6, 6].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedValue;
            htmlFields[6, 7].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedUnit;

            htmlFields[6, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[6, 6].format = Constant.FormatValueBright250;
            htmlFields[6, 6].format.align = Alignment.Right;
            htmlFields[6, 7].format = Constant.FormatValueBright250;
            htmlFields[6, 7].format.width = unitWidth;

            // Row 7 on the right is empty while the left block shows Mileage4Gear there. The right
            // spacers are rows 2, 7, 9, 11, 16 and 20, different from the left ones, so figures
            // side by side in one row are unrelated.
            htmlFields[7, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[7, 6].format = Constant.FormatValueBright250;
            htmlFields[7, 6].format.align = Alignment.Right;
            htmlFields[7, 7].format = Constant.FormatValueBright250;
            htmlFields[7, 7].format.width = unitWidth;

            htmlFields[8, 5].value = rm.GetString("RIOKeyData26");// Anzahl Gangabschaltungen pro h
            // Gear shifts per hour sit on row 8, separated from the absolute counts by the spacer
            // in row 7.
            htmlFields[8, 6].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedValue;
            htmlFields[8, 7].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedUnit;

            htmlFields[8, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[8, 6].format = Constant.FormatValueBright250;
            htmlFields[8, 6].format.align = Alignment.Right;
            htmlFields[8, 7].format = Constant.FormatValueBright250;
            htmlFields[8, 7].format.width = unitWidth;

            htmlFields[9, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[9, 6].format = Constant.FormatValueBright250;
            htmlFields[9, 6].format.align = Alignment.Right;
            htmlFields[9, 7].format = Constant.FormatValueBright250;
            htmlFields[9, 7].format.width = unitWidth;

            htmlFields[10, 5].value = rm.GetString("RIOKeyData27");// Anteil Retarderbremsungen
            // The retarder braking share on row 10 has a spacer row directly above and below it.
            htmlFields[10, 6].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedValue;
            htmlFields[10, 7].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedUnit;
            
            htmlFields[10, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[10, 6].format = Constant.FormatValueBright250;
            htmlFields[10, 6].format.align = Alignment.Right;
            htmlFields[10, 7].format = Constant.FormatValueBright250;
            htmlFields[10, 7].format.width = unitWidth;
            //Leerzeile als Abstand
            htmlFields[11, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[11, 6].format = Constant.FormatValueBright250;
            htmlFields[11, 6].format.align = Alignment.Right;
            htmlFields[11, 7].format = Constant.FormatValueBright250;
            htmlFields[11, 7].format.width = unitWidth;
            
            htmlFields[12, 5].value = rm.GetString("RIOKeyData28");// Anteil Fahrzeit Gang 1
            // Rows 12 to 15 hold the four drive time shares, PartOfDriveTime1Gear to
            // PartOfDriveTime4Gear.
            htmlFields[12, 6].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedValue;
            htmlFields[12, 7].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedUnit;
            
            htmlFields[12, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[12, 6].format = Constant.FormatValueBright250;
            htmlFields[12, 6].format.align = Alignment.Right;
            htmlFields[12, 7].format = Constant.FormatValueBright250;
            htmlFields[12, 7].format.width = unitWidth;

            htmlFields[13, 5].value = rm.GetString("RIOKeyData29");// Anteil Fahrzeit Gang 2
            htmlFields[13, 6].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedValue;
            htmlFields[13, 7].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedUnit;

            htmlFields[13, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[13, 6].format = Constant.FormatValueBright250;
            htmlFields[13, 6].format.align = Alignment.Right;
            htmlFields[13, 7].format = Constant.FormatValueBright250;
            htmlFields[13, 7].format.width = unitWidth;

            htmlFields[14, 5].value = rm.GetString("RIOKeyData30");// Anteil Fahrzeit Gang 3
            htmlFields[14, 6].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedValue;
            htmlFields[14, 7].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedUnit;
            
            htmlFields[14, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[14, 6].format = Constant.FormatValueBright250;
            htmlFields[14, 6].format.align = Alignment.Right;
            htmlFields[14, 7].format = Constant.FormatValueBright250;
            htmlFields[14, 7].format.width = unitWidth;

            htmlFields[15, 5].value = rm.GetString("RIOKeyData31");// Anteil Fahrzeit Gang 4
            htmlFields[15, 6].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedValue;
            htmlFields[15, 7].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedUnit;
            
            htmlFields[15, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[15, 6].format = Constant.FormatValueBright250;
            htmlFields[15, 6].format.align = Alignment.Right;
            htmlFields[15, 7].format = Constant.FormatValueBright250;
            htmlFields[15, 7].format.width = unitWidth;
            //Leerzeile als Abstand
            htmlFields[16, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[16, 6].format = Constant.FormatValueBright250;
            htmlFields[16, 6].format.align = Alignment.Right;
            htmlFields[16, 7].format = Constant.FormatValueBright250;
            htmlFields[16, 7].format.width = unitWidth;
            
            htmlFields[17, 5].value = rm.GetString("RIOKeyData34");// Mittlere Geschw bei eingelegter Vorwärtsgang
            // Rows 17 to 19 hold the average speed with a forward gear engaged, the total fuel
            // consumption and the return oil aging index.
            htmlFields[17, 6].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedValue;
            htmlFields[17, 7].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;
            
            htmlFields[17, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[17, 6].format = Constant.FormatValueBright250;
            htmlFields[17, 6].format.align = Alignment.Right;
            htmlFields[17, 7].format = Constant.FormatValueBright250;
            htmlFields[17, 7].format.width = unitWidth;

            htmlFields[18, 5].value = rm.GetString("RIOKeyData35");// Gesamtkraftstoffverbrauch M13
            htmlFields[18, 6].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedValue;
            htmlFields[18, 7].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedUnit;
            
            htmlFields[18, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[18, 6].format = Constant.FormatValueBright250;
            htmlFields[18, 6].format.align = Alignment.Right;
            htmlFields[18, 7].format = Constant.FormatValueBright250;
            htmlFields[18, 7].format.width = unitWidth;

            htmlFields[19, 5].value = rm.GetString("RIOKeyData36");// Alterungsindex Rücklauföl
            htmlFields[19, 6].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedValue;
            htmlFields[19, 7].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedUnit;
            
            htmlFields[19, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[19, 6].format = Constant.FormatValueBright250;
            htmlFields[19, 6].format.align = Alignment.Right;
            htmlFields[19, 7].format = Constant.FormatValueBright250;
            htmlFields[19, 7].format.width = unitWidth;
            //Leerzeile als Abstand
            htmlFields[20, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[20, 6].format = Constant.FormatValueBright250;
            htmlFields[20, 6].format.align = Alignment.Right;
            htmlFields[20, 7].format = Constant.FormatValueBright250;
            htmlFields[20, 7].format.width = unitWidth;
            
            htmlFields[21, 5].value = rm.GetString("RIOKeyData37");// Blockierbremsungen
            // BlockedBrakePoint on row 21 is the last cell filled before the grid is rendered by
            // HTMLWriter.Table.
            htmlFields[21, 6].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedValue;
            htmlFields[21, 7].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedUnit;
            
            htmlFields[21, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[21, 6].format = Constant.FormatValueBright250;
            htmlFields[21, 6].format.align = Alignment.Right;
            htmlFields[21, 7].format = Constant.FormatValueBright250;
            htmlFields[21, 7].format.width = unitWidth;
            
            //return the generated html code
            return HTMLWriter.Table(htmlFields).ToString();
        }

        /// <summary>
        /// Creates the HTML code for the header data
        /// </summary>
        /// <param name="MyKeyData">Datasource which contains the header parameters</param>
        /// <returns>HTML Tab for the header data</returns>
        private string CreateHeaderdataTab(ref DIWAKeyFigues MyKeyData)
        {
            // A 12 by 3 grid: row 0 holds the three headings and rows 1 to 11 one header parameter
            // each, all from E300keyData. Column 1 shows the parameter's RawValue through its
            // ToString and column 2 its FormatedValue, so both forms appear side by side.
            HtmlTabField[,] htmlFields = new HtmlTabField[12, 3];

            //Mehrzeilige Überschrift
            htmlFields[0, 0].format = Constant.FormatVLegendBright;
            htmlFields[0, 1].format = Constant.FormatVLegendBright;
            htmlFields[0, 2].format = Constant.FormatVLegendBright;

            // The heading texts are header name, raw and formatted. Only these three cells get the
            // legend format; the loop below starts at row 1.
            htmlFields[0, 0].value = rm.GetString("RIO_Header");
            htmlFields[0, 1].value = rm.GetString("RIO_Raw");
            htmlFields[0, 2].value = rm.GetString("RIO_Formatted");

            htmlFields[1, 0].value = rm.GetString("RIO_Version");
            // Any exception raised while reading a parameter here propagates to
            // CreateKeyDataContent. Its catch then replaces the whole page content, including the
            // already built key data table, with the error message.
            htmlFields[1, 1].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.RawValue.ToString();
            htmlFields[1, 2].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.FormatedValue;

            htmlFields[2, 0].value = rm.GetString("RIO_StartAddress");//Start address
            htmlFields[2, 1].value = MyKeyData.E300keyData.HeaderParameterStartAddress.RawValue.ToString();
            htmlFields[2, 2].value = MyKeyData.E300keyData.HeaderParameterStartAddress.FormatedValue;

            htmlFields[3, 0].value = rm.GetString("RIO_CorrAxle");//Correction value 1/axle
            htmlFields[3, 1].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.RawValue.ToString();
            htmlFields[3, 2].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.FormatedValue;

            htmlFields[4, 0].value = rm.GetString("RIO_DynTyreRad");//Dynamic tyre radius
            htmlFields[4, 1].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.RawValue.ToString();
            htmlFields[4, 2].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.FormatedValue;

            htmlFields[5, 0].value = rm.GetString("RIO_CorrTransRatio");//Correction value 1/gear transmission
            htmlFields[5, 1].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.RawValue.ToString();
            htmlFields[5, 2].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.FormatedValue;

            htmlFields[6, 0].value = rm.GetString("RIO_NoCum");//No. of TimeSlices (Cumulative)
            // Rows 6 to 9 pair time slice counts with the reasons for no cumulation and no
            // consistence. Rows 10 and 11 hold the operation cycle counts, the hidden ones last.
            htmlFields[6, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.RawValue.ToString();
            htmlFields[6, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.FormatedValue;

            htmlFields[7, 0].value = rm.GetString("RIO_NoCumReasons");//No. of TimeSlices (No Cumulation Reason)
            htmlFields[7, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.RawValue.ToString();
            htmlFields[7, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.FormatedValue;

            htmlFields[8, 0].value = rm.GetString("RIO_Consistence");//No. of TimeSlices (ValidConsistence)
            htmlFields[8, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.RawValue.ToString();
            htmlFields[8, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.FormatedValue;

            htmlFields[9, 0].value = rm.GetString("RIO_NoConsReasons");//No. of TimeSlices (No Consistence Reason)
            htmlFields[9, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.RawValue.ToString();
            htmlFields[9, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.FormatedValue;

            htmlFields[10, 0].value = rm.GetString("RIO_OpCycles");//No. of Operational Cycles
            htmlFields[10, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.RawValue.ToString();
            htmlFields[10, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.FormatedValue;

            htmlFields[11, 0].value = rm.GetString("RIO_OpCyclesHidden");//No. of Operational Cycles Hidden
            htmlFields[11, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.RawValue.ToString();
            htmlFields[11, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.FormatedValue;


            // Formats rows 1 to 11 in one pass. The row is i + 1, so i = 0 formats row 1 and i =
            // 10 formats row 11, the last row of the 12-row grid. The bound 11 must grow with the
            // array if a parameter row is added, or the new row keeps the default format.
            for (int i = 0; i < 11; i++)
            {
                htmlFields[i + 1, 0].format = Constant.FormatWhiteValueKD;
                // Label cells take width -1 and the raw and formatted cells 25 each; all three set
                // prozent to true. Setting formats after the values is fine because each cell
                // holds format and value as separate members.
                htmlFields[i + 1, 0].format.width = -1;
                htmlFields[i + 1, 0].format.prozent = true;
                htmlFields[i + 1, 1].format = Constant.FormatValueBright250;
                htmlFields[i + 1, 1].format.width = 25;
                htmlFields[i + 1, 1].format.prozent = true;
                htmlFields[i + 1, 2].format = Constant.FormatValueBright250;
                htmlFields[i + 1, 2].format.width = 25;
                htmlFields[i + 1, 2].format.prozent = true;
            }

            // Unlike the key data tables, this one sets no alignment, so raw and formatted values
            // use whatever alignment their base formats carry.
            return HTMLWriter.Table(htmlFields).ToString();
        }

        /// <summary>
        /// Creates the main HTML Tab for the key data
        /// </summary>
        /// <param name="MyKeyData">Datasource which contains data for the Actual page</param>
        /// <returns>HTML Tab for key data page</returns>
        private string CreateKeyDataTabE200(ref DIWAKeyFigues MyKeyData)
        {
            // Same grid, headings and column roles as CreateKeyDataTab, but every figure comes
            // from E200keyData. Several cells that the E300 table fills with figures show a
            // literal n.a. with an empty unit here, and the right block from row 17 down holds
            // different content. Shared figures stay in the same grid positions as in the E300
            // table.
            HtmlTabField[,] htmlFields = new HtmlTabField[22, 8];
            // Shared width for unit columns 2 and 7, set independently of the E300 table's own
            // unitWidth.
            int unitWidth = 100;

            //Mehrzeilige Überschrift
            htmlFields[0, 0].format = Constant.FormatVLegendBright;
            // Headings are built exactly as in the E300 table, including the empty legend cell in
            // column 4 and the gap in column 3.
            htmlFields[0, 1].format = Constant.FormatVLegendBright;
            htmlFields[0, 2].format = Constant.FormatVLegendBright;
            htmlFields[0, 2].format.width = unitWidth;
            htmlFields[0, 3].format = Constant.FormatEmptyValue5;

            htmlFields[0, 4].format = Constant.FormatVLegendBright;
            htmlFields[0, 5].format = Constant.FormatVLegendBright;
            htmlFields[0, 6].format = Constant.FormatVLegendBright;
            htmlFields[0, 7].format = Constant.FormatVLegendBright;
            htmlFields[0, 7].format.width = unitWidth;

            //Contents

            htmlFields[0, 0].value = rm.GetString("RIO_Indice");
            // Heading texts are read once and copied to the right block, as in the E300 table.
            htmlFields[0, 1].value = rm.GetString("RIO_Value");
            htmlFields[0, 2].value = rm.GetString("RIO_Unit");

            htmlFields[0, 5].value = htmlFields[0, 0].value;
            htmlFields[0, 6].value = htmlFields[0, 1].value;
            htmlFields[0, 7].value = htmlFields[0, 2].value;

            // Werte für erste Spalte
            htmlFields[1, 0].value = rm.GetString("RIOKeyData1");// Betriebszeit gesamt
            // Left block rows 1 to 7 mirror the E300 table, reading TotalTime, TotalMileage and
            // the four gear mileages from the E200 data.
            htmlFields[1, 1].value = MyKeyData.E200keyData.TotalTime.FormatedValue;
            htmlFields[1, 2].value = MyKeyData.E200keyData.TotalTime.FormatedUnit;

            htmlFields[1, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[1, 1].format = Constant.FormatValueBright250;
            htmlFields[1, 1].format.align = Alignment.Right;
            htmlFields[1, 2].format = Constant.FormatValueBright250;
            htmlFields[1, 2].format.width = unitWidth;
            htmlFields[1, 3].format = Constant.FormatEmptyValue5;

            // Row 2 spacer with formats only; as in the E300 table, its value cell is not
            // right-aligned.
            htmlFields[2, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[2, 1].format = Constant.FormatValueBright250;
            htmlFields[2, 2].format = Constant.FormatValueBright250;
            htmlFields[2, 2].format.width = unitWidth;
            htmlFields[2, 3].format = Constant.FormatEmptyValue5;

            htmlFields[3, 0].value = rm.GetString("RIOKeyData2");// Gesamtfahrleistung
            htmlFields[3, 1].value = MyKeyData.E200keyData.TotalMileage.FormatedValue;
            htmlFields[3, 2].value = MyKeyData.E200keyData.TotalMileage.FormatedUnit;

            htmlFields[3, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[3, 1].format = Constant.FormatValueBright250;
            htmlFields[3, 1].format.align = Alignment.Right;
            htmlFields[3, 2].format = Constant.FormatValueBright250;
            htmlFields[3, 2].format.width = unitWidth;
            htmlFields[3, 3].format = Constant.FormatEmptyValue5;

            htmlFields[4, 0].value = rm.GetString("RIOKeyData3");// Anteil Fahrzeit Gang 1&R
            htmlFields[4, 1].value = MyKeyData.E200keyData.Mileage1Gear.FormatedValue;
            htmlFields[4, 2].value = MyKeyData.E200keyData.Mileage1Gear.FormatedUnit;

            htmlFields[4, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[4, 1].format = Constant.FormatValueBright250;
            htmlFields[4, 1].format.align = Alignment.Right;
            htmlFields[4, 2].format = Constant.FormatValueBright250;
            htmlFields[4, 2].format.width = unitWidth;
            htmlFields[4, 3].format = Constant.FormatEmptyValue5;

            htmlFields[5, 0].value = rm.GetString("RIOKeyData4");// Anteil Fahrzeit Gang 2
            htmlFields[5, 1].value = MyKeyData.E200keyData.Mileage2Gear.FormatedValue;
            htmlFields[5, 2].value = MyKeyData.E200keyData.Mileage2Gear.FormatedUnit;

            htmlFields[5, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[5, 1].format = Constant.FormatValueBright250;
            htmlFields[5, 1].format.align = Alignment.Right;
            htmlFields[5, 2].format = Constant.FormatValueBright250;
            htmlFields[5, 2].format.width = unitWidth;
            htmlFields[5, 3].format = Constant.FormatEmptyValue5;


            htmlFields[6, 0].value = rm.GetString("RIOKeyData5");// Anteil Fahrzeit Gang 3
            htmlFields[6, 1].value = MyKeyData.E200keyData.Mileage3Gear.FormatedValue;
            htmlFields[6, 2].value = MyKeyData.E200keyData.Mileage3Gear.FormatedUnit;

            htmlFields[6, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[6, 1].format = Constant.FormatValueBright250;
            htmlFields[6, 1].format.align = Alignment.Right;
            htmlFields[6, 2].format = Constant.FormatValueBright250;
            htmlFields[6, 2].format.width = unitWidth;
            htmlFields[6, 3].format = Constant.FormatEmptyValue5;

            htmlFields[7, 0].value = rm.GetString("RIOKeyData6");// Anteil Fahrzeit Gang 4
            htmlFields[7, 1].value = MyKeyData.E200keyData.Mileage4Gear.FormatedValue;
            htmlFields[7, 2].value = MyKeyData.E200keyData.Mileage4Gear.FormatedUnit;

            htmlFields[7, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[7, 1].format = Constant.FormatValueBright250;
            htmlFields[7, 1].format.align = Alignment.Right;
            htmlFields[7, 2].format = Constant.FormatValueBright250;
            htmlFields[7, 2].format.width = unitWidth;
            htmlFields[7, 3].format = Constant.FormatEmptyValue5;
            //Leerzeile als Abstand
            htmlFields[8, 0].format = Constant.FormatWhiteValueKD;
            // Spacer row 8 here has no right alignment on its value cell, unlike row 8 of the E300
            // table. The same holds for spacers 12 and 20, while spacer 17 keeps it; none of these
            // rows carries text.
            htmlFields[8, 1].format = Constant.FormatValueBright250;
            htmlFields[8, 2].format = Constant.FormatValueBright250;
            htmlFields[8, 2].format.width = unitWidth;
            htmlFields[8, 3].format = Constant.FormatEmptyValue5;


            htmlFields[9, 0].value = rm.GetString("RIOKeyData39");// Anzahl Stops pro km
            // Rows 9 and 10 use label keys RIOKeyData39 and RIOKeyData43, where the E300 table
            // uses RIOKeyData9 and RIOKeyData10. The same figure can therefore carry a different
            // label in this table, while row 11 keeps RIOKeyData11.
            htmlFields[9, 1].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedValue;
            htmlFields[9, 2].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedUnit;

            htmlFields[9, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[9, 1].format = Constant.FormatValueBright250;
            htmlFields[9, 1].format.align = Alignment.Right;
            htmlFields[9, 2].format = Constant.FormatValueBright250;
            htmlFields[9, 2].format.width = unitWidth;
            htmlFields[9, 3].format = Constant.FormatEmptyValue5;

            htmlFields[10, 0].value = rm.GetString("RIOKeyData43");// Anzahl Bremsungen pro km
            htmlFields[10, 1].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedValue;
            htmlFields[10, 2].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedUnit;

            htmlFields[10, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[10, 1].format = Constant.FormatValueBright250;
            htmlFields[10, 1].format.align = Alignment.Right;
            htmlFields[10, 2].format = Constant.FormatValueBright250;
            htmlFields[10, 2].format.width = unitWidth;
            htmlFields[10, 3].format = Constant.FormatEmptyValue5;

            htmlFields[11, 0].value = rm.GetString("RIOKeyData11");// Anzahl Schaltungen pro km
            htmlFields[11, 1].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedValue;
            htmlFields[11, 2].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedUnit;

            htmlFields[11, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[11, 1].format = Constant.FormatValueBright250;
            htmlFields[11, 1].format.align = Alignment.Right;
            htmlFields[11, 2].format = Constant.FormatValueBright250;
            htmlFields[11, 2].format.width = unitWidth;
            htmlFields[11, 3].format = Constant.FormatEmptyValue5;
            //Leerzeile als Abstand
            htmlFields[12, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[12, 1].format = Constant.FormatValueBright250;
            htmlFields[12, 2].format = Constant.FormatValueBright250;
            htmlFields[12, 2].format.width = unitWidth;
            htmlFields[12, 3].format = Constant.FormatEmptyValue5;


            htmlFields[13, 0].value = rm.GetString("RIOKeyData12");// Verhältnis Fahrzeit / Stillstandszeit
            // Row 13 still shows a figure from the E200 data; rows 14 to 16 below read no E200
            // data at all.
            htmlFields[13, 1].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedValue;
            htmlFields[13, 2].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedUnit;

            htmlFields[13, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[13, 1].format = Constant.FormatValueBright250;
            htmlFields[13, 1].format.align = Alignment.Right;
            htmlFields[13, 2].format = Constant.FormatValueBright250;
            htmlFields[13, 2].format.width = unitWidth;
            htmlFields[13, 3].format = Constant.FormatEmptyValue5;

            htmlFields[14, 0].value = rm.GetString("RIOKeyData13");// Verhältnis Fahrzeit/Last[s]: n.a.
            // n.a. is fixed, untranslated text rather than a resource string. The unit cell is set
            // to an empty string instead of being left unassigned.
            htmlFields[14, 1].value = "n.a."; //not available
            htmlFields[14, 2].value = "";

            htmlFields[14, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[14, 1].format = Constant.FormatValueBright250;
            htmlFields[14, 1].format.align = Alignment.Right;
            htmlFields[14, 2].format = Constant.FormatValueBright250;
            htmlFields[14, 2].format.width = unitWidth;
            htmlFields[14, 3].format = Constant.FormatEmptyValue5;

            htmlFields[15, 0].value = rm.GetString("RIOKeyData14");// Verhältnis Fahrzeit/Bremszeit
            // Same n.a. placeholder for the brake time ratio. The label still comes from the
            // resources, so the row keeps its caption.
            htmlFields[15, 1].value = "n.a.";
            htmlFields[15, 2].value = "";

            htmlFields[15, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[15, 1].format = Constant.FormatValueBright250;
            htmlFields[15, 1].format.align = Alignment.Right;
            htmlFields[15, 2].format = Constant.FormatValueBright250;
            htmlFields[15, 2].format.width = unitWidth;
            htmlFields[15, 3].format = Constant.FormatEmptyValue5;

            htmlFields[16, 0].value = rm.GetString("RIOKeyData15");// Verhältnis Fahrzeit/Segeltime
            // Third placeholder row; together, rows 14 to 16 replace all three E300 ratios that
            // follow row 13.
            htmlFields[16, 1].value = "n.a.";
            htmlFields[16, 2].value = "";

            htmlFields[16, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[16, 1].format = Constant.FormatValueBright250;
            htmlFields[16, 1].format.align = Alignment.Right;
            htmlFields[16, 2].format = Constant.FormatValueBright250;
            htmlFields[16, 2].format.width = unitWidth;
            htmlFields[16, 3].format = Constant.FormatEmptyValue5;
            //Leerzeile als Abstand
            htmlFields[17, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[17, 1].format = Constant.FormatValueBright250;
            htmlFields[17, 1].format.align = Alignment.Right;
            htmlFields[17, 2].format = Constant.FormatValueBright250;
            htmlFields[17, 2].format.width = unitWidth;
            htmlFields[17, 3].format = Constant.FormatEmptyValue5;

            htmlFields[18, 0].value = rm.GetString("RIOKeyData16");// Mittlere Geschw. inkl. Stillstandszeiten
            // The average speeds and, in row 21, the average transmission oil temperature are read
            // from the E200 data at the same rows as in the E300 table.
            htmlFields[18, 1].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedValue;
            htmlFields[18, 2].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedUnit;

            htmlFields[18, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[18, 1].format = Constant.FormatValueBright250;
            htmlFields[18, 1].format.align = Alignment.Right;
            htmlFields[18, 2].format = Constant.FormatValueBright250;
            htmlFields[18, 2].format.width = unitWidth;
            htmlFields[18, 3].format = Constant.FormatEmptyValue5;

            htmlFields[19, 0].value = rm.GetString("RIOKeyData17");// Mittlere Geschw. ohne Stillstandszeiten
            htmlFields[19, 1].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedValue;
            htmlFields[19, 2].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedUnit;

            htmlFields[19, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[19, 1].format = Constant.FormatValueBright250;
            htmlFields[19, 1].format.align = Alignment.Right;
            htmlFields[19, 2].format = Constant.FormatValueBright250;
            htmlFields[19, 2].format.width = unitWidth;
            htmlFields[19, 3].format = Constant.FormatEmptyValue5;

            //Leerzeile als Abstand
            htmlFields[20, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[20, 1].format = Constant.FormatValueBright250;
            htmlFields[20, 2].format = Constant.FormatValueBright250;
            htmlFields[20, 2].format.width = unitWidth;
            htmlFields[20, 3].format = Constant.FormatEmptyValue5;

            htmlFields[21, 0].value = rm.GetString("RIOKeyData18");// Durchschnittliche Getriebeöltemperatur
            htmlFields[21, 1].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedValue;
            htmlFields[21, 2].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedUnit;

            htmlFields[21, 0].format = Constant.FormatWhiteValueKD;
            htmlFields[21, 1].format = Constant.FormatValueBright250;
            htmlFields[21, 1].format.align = Alignment.Right;
            htmlFields[21, 2].format = Constant.FormatValueBright250;
            htmlFields[21, 2].format.width = unitWidth;
            htmlFields[21, 3].format = Constant.FormatEmptyValue5;

            // Werte für 2. Spalte
            htmlFields[1, 5].value = rm.GetString("RIOKeyData19");// Durchschnittliche Getriebeölrücklauftemperatur
            // The return oil temperature in row 1 of the right block is a placeholder here, while
            // the E300 table reads AverageTemperatureRetOil.
            htmlFields[1, 6].value = "n.a.";
            htmlFields[1, 7].value = "";

            htmlFields[1, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[1, 6].format = Constant.FormatValueBright250;
            htmlFields[1, 6].format.align = Alignment.Right;
            htmlFields[1, 7].format = Constant.FormatValueBright250;
            htmlFields[1, 7].format.width = unitWidth;

            htmlFields[2, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[2, 6].format = Constant.FormatValueBright250;
            htmlFields[2, 6].format.align = Alignment.Right;
            htmlFields[2, 7].format = Constant.FormatValueBright250;
            htmlFields[2, 7].format.width = unitWidth;


            htmlFields[3, 5].value = rm.GetString("RIOKeyData20");// Anzahl Gangabschaltungen
            // Rows 3 to 6 read the gear shift counts from the E200 data, in the same rows as the
            // E300 table.
            htmlFields[3, 6].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedValue;
            htmlFields[3, 7].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedUnit;

            htmlFields[3, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[3, 6].format = Constant.FormatValueBright250;
            htmlFields[3, 6].format.align = Alignment.Right;
            htmlFields[3, 7].format = Constant.FormatValueBright250;
            htmlFields[3, 7].format.width = unitWidth;

            htmlFields[4, 5].value = rm.GetString("RIOKeyData21");// Anzahl Gangabschaltungen 1-R-3-2
            htmlFields[4, 6].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedValue;
            htmlFields[4, 7].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedUnit;

            htmlFields[4, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[4, 6].format = Constant.FormatValueBright250;
            htmlFields[4, 6].format.align = Alignment.Right;
            htmlFields[4, 7].format = Constant.FormatValueBright250;
            htmlFields[4, 7].format.width = unitWidth;

            htmlFields[5, 5].value = rm.GetString("RIOKeyData22");// Anzahl Gangabschaltungen 2-3
            htmlFields[5, 6].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedValue;
            htmlFields[5, 7].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedUnit;

            htmlFields[5, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[5, 6].format = Constant.FormatValueBright250;
            htmlFields[5, 6].format.align = Alignment.Right;
            htmlFields[5, 7].format = Constant.FormatValueBright250;
            htmlFields[5, 7].format.width = unitWidth;

            htmlFields[6, 5].value = rm.GetString("RIOKeyData23");// Anzahl Gangabschaltungen 3-4
            htmlFields[6, 6].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedValue;
            htmlFields[6, 7].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedUnit;

            htmlFields[6, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[6, 6].format = Constant.FormatValueBright250;
            htmlFields[6, 6].format.align = Alignment.Right;
            htmlFields[6, 7].format = Constant.FormatValueBright250;
            htmlFields[6, 7].format.width = unitWidth;
       
            htmlFields[7, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[7, 6].format = Constant.FormatValueBright250;
            htmlFields[7, 6].format.align = Alignment.Right;
            htmlFields[7, 7].format = Constant.FormatValueBright250;
            htmlFields[7, 7].format.width = unitWidth;

            htmlFields[8, 5].value = rm.GetString("RIOKeyData26");// Anzahl Gangabschaltungen pro h
            // Gear shifts per hour stay on row 8, as in the E300 table.
            htmlFields[8, 6].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedValue;
            htmlFields[8, 7].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedUnit;

            htmlFields[8, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[8, 6].format = Constant.FormatValueBright250;
            htmlFields[8, 6].format.align = Alignment.Right;
            htmlFields[8, 7].format = Constant.FormatValueBright250;
            htmlFields[8, 7].format.width = unitWidth;

            htmlFields[9, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[9, 6].format = Constant.FormatValueBright250;
            htmlFields[9, 6].format.align = Alignment.Right;
            htmlFields[9, 7].format = Constant.FormatValueBright250;
            htmlFields[9, 7].format.width = unitWidth;

            htmlFields[10, 5].value = rm.GetString("RIOKeyData27");// Anteil Retarderbremsungen
            // The retarder braking share on row 10 is another n.a. placeholder with an empty unit.
            htmlFields[10, 6].value = "n.a.";
            htmlFields[10, 7].value = "";

            htmlFields[10, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[10, 6].format = Constant.FormatValueBright250;
            htmlFields[10, 6].format.align = Alignment.Right;
            htmlFields[10, 7].format = Constant.FormatValueBright250;
            htmlFields[10, 7].format.width = unitWidth;
            //Leerzeile als Abstand
            htmlFields[11, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[11, 6].format = Constant.FormatValueBright250;
            htmlFields[11, 6].format.align = Alignment.Right;
            htmlFields[11, 7].format = Constant.FormatValueBright250;
            htmlFields[11, 7].format.width = unitWidth;

            htmlFields[12, 5].value = rm.GetString("RIOKeyData28");// Anteil Fahrzeit Gang 1
            // Rows 12 to 15 read the four drive time shares from the E200 data.
            htmlFields[12, 6].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedValue;
            htmlFields[12, 7].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedUnit;

            htmlFields[12, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[12, 6].format = Constant.FormatValueBright250;
            htmlFields[12, 6].format.align = Alignment.Right;
            htmlFields[12, 7].format = Constant.FormatValueBright250;
            htmlFields[12, 7].format.width = unitWidth;
        
            htmlFields[13, 5].value = rm.GetString("RIOKeyData29");// Anteil Fahrzeit Gang 2
            htmlFields[13, 6].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedValue;
            htmlFields[13, 7].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedUnit;

            htmlFields[13, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[13, 6].format = Constant.FormatValueBright250;
            htmlFields[13, 6].format.align = Alignment.Right;
            htmlFields[13, 7].format = Constant.FormatValueBright250;
            htmlFields[13, 7].format.width = unitWidth;

            htmlFields[14, 5].value = rm.GetString("RIOKeyData30");// Anteil Fahrzeit Gang 3
            htmlFields[14, 6].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedValue;
            htmlFields[14, 7].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedUnit;

            htmlFields[14, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[14, 6].format = Constant.FormatValueBright250;
            htmlFields[14, 6].format.align = Alignment.Right;
            htmlFields[14, 7].format = Constant.FormatValueBright250;
            htmlFields[14, 7].format.width = unitWidth;

            htmlFields[15, 5].value = rm.GetString("RIOKeyData31");// Anteil Fahrzeit Gang 4
            htmlFields[15, 6].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedValue;
            htmlFields[15, 7].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedUnit;

            htmlFields[15, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[15, 6].format = Constant.FormatValueBright250;
            htmlFields[15, 6].format.align = Alignment.Right;
            htmlFields[15, 7].format = Constant.FormatValueBright250;
            htmlFields[15, 7].format.width = unitWidth;
            //Leerzeile als Abstand
            htmlFields[16, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[16, 6].format = Constant.FormatValueBright250;
            htmlFields[16, 6].format.align = Alignment.Right;
            htmlFields[16, 7].format = Constant.FormatValueBright250;
            htmlFields[16, 7].format.width = unitWidth;

            htmlFields[17, 5].value = rm.GetString("RIOKeyData40");// Recognized tire circumference of front axle
            // From row 17 on the right, the content differs from the E300 table. Row 17 shows
            // HeaderParameterDynamicTireRadius under label RIOKeyData40 with the literal unit mm;
            // row 18 shows HeaderParameterAxisCorrectionValue under RIOKeyData41 with the literal
            // unit *1000. Both units are fixed text, not the parameter's FormatedUnit.
            htmlFields[17, 6].value = MyKeyData.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue;
            htmlFields[17, 7].value = "mm";

            htmlFields[17, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[17, 6].format = Constant.FormatValueBright250;
            htmlFields[17, 6].format.align = Alignment.Right;
            htmlFields[17, 7].format = Constant.FormatValueBright250;
            htmlFields[17, 7].format.width = unitWidth;

            htmlFields[18, 5].value = rm.GetString("RIOKeyData41");// gear ratio pow 2
            htmlFields[18, 6].value = MyKeyData.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
            htmlFields[18, 7].value = "*1000";

            htmlFields[18, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[18, 6].format = Constant.FormatValueBright250;
            htmlFields[18, 6].format.align = Alignment.Right;
            htmlFields[18, 7].format = Constant.FormatValueBright250;
            htmlFields[18, 7].format.width = unitWidth;

            // Rows 19 and 21 on the right are emptied explicitly with empty strings. They still
            // get the full formats, so the right block keeps the same shape as in the E300 table.
            htmlFields[19, 5].value = "";
            htmlFields[19, 6].value = "";
            htmlFields[19, 7].value = "";

            htmlFields[19, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[19, 6].format = Constant.FormatValueBright250;
            htmlFields[19, 6].format.align = Alignment.Right;
            htmlFields[19, 7].format = Constant.FormatValueBright250;
            htmlFields[19, 7].format.width = unitWidth;
            //Leerzeile als Abstand
            htmlFields[20, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[20, 6].format = Constant.FormatValueBright250;
            htmlFields[20, 6].format.align = Alignment.Right;
            htmlFields[20, 7].format = Constant.FormatValueBright250;
            htmlFields[20, 7].format.width = unitWidth;

            htmlFields[21, 5].value = "";
            htmlFields[21, 6].value = "";
            htmlFields[21, 7].value = "";

            htmlFields[21, 5].format = Constant.FormatWhiteValueKD;
            htmlFields[21, 6].format = Constant.FormatValueBright250;
            htmlFields[21, 6].format.align = Alignment.Right;
            htmlFields[21, 7].format = Constant.FormatValueBright250;
            htmlFields[21, 7].format.width = unitWidth;

            // The rendered grid goes back to CreateKeyDataContent, which appends it after the
            // RIO_E200 notice.
            return HTMLWriter.Table(htmlFields).ToString();
        }
        
        #endregion
    }
}
