/*
 * Builds the HTML report page that lists the transmission history events held in an ECU file
 * object. CreatePage first gets the header HTML from a header generator, then calls
 * CreateHistoryContent, which leaves its HTML in the inherited strHTMLCodeContent field, and then
 * writes both to the file path fixed in the constructor. The content is either a table sorted by
 * event counter, with two header rows and one row per entry, or a message for no entries, data not
 * available, or invalid data. Failures while building content are logged and turned into an error
 * message so a page is still written, while failures elsewhere in CreatePage are returned as a
 * failed result.
 */
using System;
using System.Text;

using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using System.IO;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Page with transmission history event entries
    /// </summary>
    public class ReportPageHistory : ReportPage
    {
        #region Constructor/Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="path">Common path of report folder</param>
        public ReportPageHistory(string path)
        {
            // Set base path
            this.strPathHTMLReport = path;

            // Set filename
            this.strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageHistoryTrace);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Function to create the singular report pages
        /// </summary>
        /// <returns>Returns if create action was successfull</returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // CreateHistoryContent catches its own exceptions, so what reaches the catch below
            // comes mainly from building the header or from writing the page.
            try
            {
                // Setup Header Generator Object
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.History, dataObject);

                // Build Header
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                
                // Create Page Content
                this.CreateHistoryContent(dataObject);

                // write the page
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);

                // Only ResultIsValid is set here; PageState and Message keep whatever defaults
                // ReportPageResult gives them.
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                // The exception is logged before the result is built, so a caller that only checks
                // ResultIsValid still leaves a log entry behind.
                objLogger.Log(ex);
                // Any exception, including one thrown by the header generator, is reported as
                // PageIOError with the exception's message.
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false } ;
            }
        }

        
        /// <summary>
        /// Creates the content for this page as HTML code
        /// </summary>
        private void CreateHistoryContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // On any exception the table is dropped and replaced by the History_Error message, so
            // CreatePage still writes a page and reports success.
            try
            {
                // Check device response
                if (dataObject.HistoryData.DataIsValid && dataObject.HistoryData.DataIsAvailable)
                {
                    // Sort list by event counter
                    if (dataObject.HistoryData.HistoryData.Count > 0)
                    {
                        // Sorts the data object's own list in place by ascending EventCounter, so
                        // counters 5, 2, 9 become 2, 5, 9, and the caller sees the new order too.
                        // Entries with equal counters may end up in either order.
                        dataObject.HistoryData.HistoryData.Sort(
                            delegate(HistoryDataValue H1,HistoryDataValue H2) 
                            {
                                return H1.EventCounter.CompareTo(H2.EventCounter);
                            });

                        // Setup html table;
                        HtmlTabField[,] TempHTMLHistoryTab = new HtmlTabField[dataObject.HistoryData.HistoryData.Count + 2, 8];

                        // Header formatting
                        TempHTMLHistoryTab[0, 0].format = Constant.FormatHLegendBlueBright;
                        // Row 0 holds the column titles. The array has Count + 2 rows by 8
                        // columns, so 3 entries give a 5 x 8 table with the entries in rows 2 to
                        // 4.
                        TempHTMLHistoryTab[0, 1].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 2].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 3].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 4].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 5].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 6].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 7].format = Constant.FormatHLegendBlueBright;

                        // Sub Header formatting
                        TempHTMLHistoryTab[1, 0].format = Constant.FormatHLegendBlueUltraBright;
                        // Row 1 is the unit row. Columns 6 and 7 (event text and info) have no
                        // unit and use the empty-value format instead.
                        TempHTMLHistoryTab[1, 1].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 2].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 3].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 4].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 5].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 6].format = Constant.FormatEmptyValue;
                        TempHTMLHistoryTab[1, 7].format = Constant.FormatEmptyValue;

                        // Legend
                        TempHTMLHistoryTab[0, 0].value = rm.GetString("History_Number");
                        // Titles are read through rm by resource key, so they follow the report's
                        // language. The unit hints in row 1 are literal strings and are not
                        // translated.
                        TempHTMLHistoryTab[0, 1].value = rm.GetString("Date");
                        TempHTMLHistoryTab[0, 2].value = rm.GetString("Time");
                        TempHTMLHistoryTab[0, 3].value = rm.GetString("ExpiredSystemTime");
                        TempHTMLHistoryTab[0, 4].value = rm.GetString("VehicleMileage");
                        TempHTMLHistoryTab[0, 5].value = rm.GetString("TransmissionMileage");
                        TempHTMLHistoryTab[0, 6].value = rm.GetString("Event");
                        TempHTMLHistoryTab[0, 7].value = rm.GetString("History_Info");

                        // Column 0 of the unit row stays blank because the event number has no
                        // unit.
                        TempHTMLHistoryTab[1, 0].value = "";
                        TempHTMLHistoryTab[1, 1].value = "dd.mm.yyyy";
                        TempHTMLHistoryTab[1, 2].value = "hh : mm : ss";
                        TempHTMLHistoryTab[1, 3].value = "hh : mm : ss";
                     
                        // The same unit check is made again for each row below, so these unit
                        // labels always match how the mileage values are converted.
                        if (Settings.Instance.AllSettings.ApplicationSets.Unit == VALLAREX.BasicApplicationLayer.Units.US)
                        {
                            TempHTMLHistoryTab[1, 4].value = "mi";
                            TempHTMLHistoryTab[1, 5].value = "mi";
                        }
                        else
                        {
                            TempHTMLHistoryTab[1, 4].value = "km";
                            TempHTMLHistoryTab[1, 5].value = "km";
                        }

                        TempHTMLHistoryTab[1, 6].value = "";
                        TempHTMLHistoryTab[1, 7].value = "";

                        // Despite its name, colcounter indexes the first array dimension, which is
                        // the row. It starts at 2 because rows 0 and 1 are headers, so the third
                        // sorted entry lands in row 4.
                        int colcounter = 2;
                        
                        // The delegate captures colcounter and increments it once per item, so
                        // rows are filled in the sorted order.
                        dataObject.HistoryData.HistoryData.ForEach(delegate(HistoryDataValue HistoryItem)
                        {
                            // Set format for every single cell of this row
                            TempHTMLHistoryTab[colcounter, 1].format = Constant.FormatValueBright;
                            // Data cells in columns 1 to 7 use the value format.
                            TempHTMLHistoryTab[colcounter, 2].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 3].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 4].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 5].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 6].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 7].format = Constant.FormatValueBright;

                            // Column 0 gets the vertical legend format instead, which sets the
                            // event number apart from the data cells.
                            TempHTMLHistoryTab[colcounter, 0].format = Constant.FormatVLegendeBright;

                            // Data format variables
                            string msg = "HE";
                            // These placeholders are what the row shows when the item carries an
                            // error marker for the matching value.
                            string tdate = "____-__-__";
                            string ttime = "__ : __ : __";
                            string tstime = "__ : __ : __";
                            // The two mileage placeholders stay in place when a value is i32Error
                            // or i32NotAvailable.
                            string tovmileage = "------";
                            string toamileage = "------";

                            // Build Message ID
                            msg += HistoryItem.EventID.ToString("X6");

                            // Build Date and Time
                            if (HistoryItem.DateTime != Constants.DateTimeError)
                            {
                                // Backup culture
                                System.Globalization.CultureInfo tempCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                                // set date culture
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);
                                // The thread culture is switched only around this call, so the
                                // short date follows the short date pattern of
                                // CommonFunctions.DateCulture. Any other code reading
                                // CurrentCulture on this thread between the switch and the restore
                                // sees that culture.
                                tdate = HistoryItem.DateTime.ToShortDateString();

                                // restore culture
                                System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

                                // This runs after the culture is restored, so the time string uses
                                // the thread's original culture, not DateCulture.
                                ttime = HistoryItem.DateTime.ToLongTimeString();
                            }

                            // Build Expired System Time
                            if (HistoryItem.SystemHours != Constants.i32Error)
                            {
                                // Only SystemHours is checked for the error marker. Minutes and
                                // seconds are padded to two digits while hours are not, so 123 h 4
                                // min 5 s gives "123 : 04 : 05".
                                tstime = HistoryItem.SystemHours + " : " +
                                    HistoryItem.SystemMinutes.ToString("D2") + " : " +
                                    HistoryItem.SystemSeconds.ToString("D2");
                            }

                            //  Convert mileages to US units
                            int tovmileagevalue = HistoryItem.MileageProduct;
                            // tovmileagevalue takes MileageProduct and ends up in column 5
                            // (transmission mileage); toamileagevalue takes MileageVehicle and
                            // ends up in column 4 (vehicle mileage).
                            int toamileagevalue = HistoryItem.MileageVehicle;
                            if (Settings.Instance.AllSettings.ApplicationSets.Unit == VALLAREX.BasicApplicationLayer.Units.US)
                            {
                                // Converts into the locals, so the history item keeps its km. The
                                // error marker is passed along so that the check below still
                                // works on the converted value.
                                if (tovmileagevalue != Constants.i32NotAvailable)
                                    tovmileagevalue = (int)VALLAREX.BasicApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(
                                        tovmileagevalue, Constants.i32Error);
                                // i32NotAvailable is skipped so that marker reaches the check
                                // below unconverted. The cast to int drops any fraction of the
                                // converted value.
                                if (toamileagevalue != Constants.i32NotAvailable)
                                    toamileagevalue = (int)VALLAREX.BasicApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(
                                        toamileagevalue, Constants.i32Error);                                
                            }

                            //  Build Transmission Mileage
                            if ((tovmileagevalue != Constants.i32Error) && (tovmileagevalue != Constants.i32NotAvailable))
                            {
                                // FormatToThousand is reached only for real values; both markers
                                // leave the "------" placeholder.
                                tovmileage = VALLAREX.BasicApplicationLayer.Converter.Converter.sFormat.FormatToThousand(tovmileagevalue);
                            }

                            //  Build Vehicle Mileage
                            if ((toamileagevalue != Constants.i32Error) && (toamileagevalue != Constants.i32NotAvailable))
                            {
                                // Same rule as for the transmission mileage, applied to the
                                // vehicle mileage.
                                toamileage = VALLAREX.BasicApplicationLayer.Converter.Converter.sFormat.FormatToThousand(toamileagevalue);
                            }

                            // Column 0 shows EventCounter, the sort key, so the numbers run in
                            // ascending order down the table.
                            TempHTMLHistoryTab[colcounter, 0].value = HistoryItem.EventCounter.ToString();
                            TempHTMLHistoryTab[colcounter, 1].value = tdate;
                            TempHTMLHistoryTab[colcounter, 2].value = ttime;
                            TempHTMLHistoryTab[colcounter, 3].value = tstime;
                            TempHTMLHistoryTab[colcounter, 4].value = toamileage;
                            TempHTMLHistoryTab[colcounter, 5].value = tovmileage;
                            // The event text is read through rm using msg as the key. msg is "HE"
                            // plus the EventID as six uppercase hex digits, so EventID 419 gives
                            // "HE0001A3".
                            TempHTMLHistoryTab[colcounter, 6].value = rm.GetString(msg);
                            // EventInformation is shown exactly as the item holds it.
                            TempHTMLHistoryTab[colcounter, 7].value = HistoryItem.EventInformation;

                            // Moves on to the next row. After the last item, colcounter equals
                            // Count + 2, the row count.
                            colcounter++;
                        });

                        // Set column widths and alignment
                        for (int w = 0; w < TempHTMLHistoryTab.GetLength(0); w++)
                        {
                            // GetLength(0) is the row count, so widths and alignment are set for
                            // both header rows as well as every data row.
                            TempHTMLHistoryTab[w, 0].format.width = 50;
                            TempHTMLHistoryTab[w, 0].format.align = Alignment.center;
                            TempHTMLHistoryTab[w, 1].format.width = 85;
                            TempHTMLHistoryTab[w, 1].format.align = Alignment.center;                            
                            TempHTMLHistoryTab[w, 2].format.width = 100;
                            TempHTMLHistoryTab[w, 2].format.align = Alignment.center;
                            TempHTMLHistoryTab[w, 3].format.width = 130;
                            TempHTMLHistoryTab[w, 3].format.align = Alignment.center;
                            TempHTMLHistoryTab[w, 4].format.width = 85;
                            // The two mileage columns are right-aligned, unlike the centred
                            // number, date and time columns.
                            TempHTMLHistoryTab[w, 4].format.align = Alignment.right;
                            TempHTMLHistoryTab[w, 5].format.width = 85;
                            TempHTMLHistoryTab[w, 5].format.align = Alignment.right;
                            // The event and info columns get -1 rather than a fixed width like the
                            // other columns.
                            TempHTMLHistoryTab[w, 6].format.width = -1;
                            TempHTMLHistoryTab[w, 6].format.align = Alignment.left;
                            TempHTMLHistoryTab[w, 7].format.width = -1;
                            TempHTMLHistoryTab[w, 7].format.align = Alignment.left;
                        }

                        // Build HTML Table Control
                        this.strHTMLCodeContent = HTMLWriter.Table(TempHTMLHistoryTab, 0, 0, 100, true, 50, 1, 85, 5).ToString();
                    }
                    else
                    {
                        // Build info message
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Normal).ToString();
                    }
                }
                else if (dataObject.HistoryData.DataIsValid && (!dataObject.HistoryData.DataIsAvailable))
                {
                    // Build info message
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Normal).ToString();
                }
                else 
                {
                    // Build info message
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Normal).ToString();
                }
            }
            catch (Exception ex)
            {
                // Log Message
                this.objLogger.Log(ex);

                // Build info message
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Normal).ToString();
            }           
        }

        #endregion
    }
}
