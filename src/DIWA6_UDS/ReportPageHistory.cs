/*
 * Builds the history trace page of an HTML report from a UDS DIWA6 ECU file. CreatePage first
 * builds the tab header through ReportPageHeaderGenerator, then has CreateHistoryContent fill the
 * inherited strHTMLCodeContent field, and finally writes that content to the file path fixed in
 * the constructor. CreateHistoryContent sorts the history entries by event counter and lays them
 * out as a table with two header rows. When the list is empty, the data is unavailable or invalid,
 * or building fails, it puts a message into the content instead. Errors while building content
 * still produce a page, while errors in header generation or writing come back as an invalid
 * result.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.ReportingFramework.Pages;


namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Report page for the history trace; path fields, logger, resource lookup and the HTML content
    /// fields come from the ReportPage base.
    /// </summary>
    public class ReportPageHistory : ReportPage
    {
        /// <summary>
        /// The constructor only stores the report directory and the full target filename, so it
        /// must run before CreatePage, which writes to strFilenamePage.
        /// </summary>
        public ReportPageHistory(String path) 
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageHistoryTrace);
        }

        /// <summary>
        /// The order is header, then content, then write, because WriteHTMLPage reads
        /// strHTMLCodeContent, which CreateHistoryContent sets as a side effect rather than
        /// returning it.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.HistoryTrace, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                CreateHistoryContent(dataObject);

                // Content building catches its own exceptions, so the page is written even when
                // the history could not be rendered.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "",JSEndCodeForHeader);

                ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.ResultIsValid = true;
                return objPageResult;
            }
            catch (Exception ioe)
            {
                // Any exception from header generation or the file write is logged and becomes a
                // result with PageIOError, the exception text and ResultIsValid false; the caller
                // never sees the exception itself.
                objLogger.Log(ioe);
                ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.PageState = ReportPageState.PageIOError;
                objPageResult.Message = ioe.Message.ToString();
                objPageResult.ResultIsValid = false;
                return objPageResult;
            }
        }

        /// <summary>
        /// Picks one of four outputs: a table for valid, available and non-empty data; an info
        /// message for an empty list; an info message for valid but unavailable data; and an
        /// attention message for anything else or for an exception.
        /// </summary>
        private void CreateHistoryContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                if (((ECUField)dataObject.HistoryData).DataIsValid && dataObject.HistoryData.DataIsAvailable)
                {
                    if (dataObject.HistoryData.HistoryData.Count > 0)
                    {
                        // Sorts the list on the data object in place, ascending by EventCounter,
                        // so anything reading HistoryData afterwards sees this order too;
                        // List.Sort is not stable, so entries with equal counters may swap.
                        dataObject.HistoryData.HistoryData.Sort( delegate(HistoryDataValue H1, HistoryDataValue H2) 
                            {return H1.EventCounter.CompareTo(H2.EventCounter);});

                        string TempString;
                        // Two extra rows hold captions and units above the entries, for example 3
                        // entries give 5 rows (0 captions, 1 units, 2 to 4 data) across 8 columns.
                        HtmlTabField[,] TempHTMLHistoryTab = new HtmlTabField[dataObject.HistoryData.HistoryData.Count + 2, 8];

                        TempHTMLHistoryTab[0, 0].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 1].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 2].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 3].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 4].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 5].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 6].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 7].format = Constant.FormatHLegendBlueBright;
                        // Only the first six unit cells get the legend format, since Event and
                        // Info have no unit and use the empty-value format.
                        TempHTMLHistoryTab[1, 0].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 1].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 2].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 3].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 4].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 5].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 6].format = Constant.FormatEmptyValue;
                        TempHTMLHistoryTab[1, 7].format = Constant.FormatEmptyValue;

                        TempHTMLHistoryTab[0, 0].value = rm.GetString("History_Number");
                        TempHTMLHistoryTab[0, 1].value = rm.GetString("Date");
                        TempHTMLHistoryTab[0, 2].value = rm.GetString("Time");
                        TempHTMLHistoryTab[0, 3].value = rm.GetString("ExpiredSystemTime");
                        TempHTMLHistoryTab[0, 4].value = rm.GetString("VehicleMileage");
                        TempHTMLHistoryTab[0, 5].value = rm.GetString("TransmissionMileage");
                        TempHTMLHistoryTab[0, 6].value = rm.GetString("Event");
                        TempHTMLHistoryTab[0, 7].value = rm.GetString("History_Info");

                        TempHTMLHistoryTab[1, 0].value = "";
                        TempHTMLHistoryTab[1, 1].value = "dd.mm.yyyy";
                        TempHTMLHistoryTab[1, 2].value = "hh : mm : ss";
                        TempHTMLHistoryTab[1, 3].value = "hh : mm : ss";
                        
                        // The unit row follows the same application setting that later decides
                        // whether mileages are converted, so labels and values stay consistent.
                        if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.ClassicUS)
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
                        // Despite its name this indexes rows; it starts at 2 to skip the caption
                        // and unit rows and advances once per entry.
                        int colcounter = 2; 
                        dataObject.HistoryData.HistoryData.ForEach(delegate(HistoryDataValue HistoryItem)
                        {
                            TempHTMLHistoryTab[colcounter, 1].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 2].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 3].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 4].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 5].format = Constant.FormatValueBright; 
                            TempHTMLHistoryTab[colcounter, 6].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 7].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 0].format = Constant.FormatVLegendeBright;

                            // The event text resource key is "HE" plus the EventID as six
                            // upper-case hex digits, for example EventID 26 gives "HE00001A".
                            TempString = "HE" + HistoryItem.EventID.ToString("X6");
                            // These placeholders remain in the table whenever the matching value
                            // carries an error or not-available marker.
                            string histdate = "____-__-__";
                            string histtime = "__ : __ : __";
                            string systime = "__ : __ : __";
                            string vehiclemileage = "------";
                            string transmissionmileage = "------";

                            if(HistoryItem.DateTime != Constants.DateTimeError)
                            {
                                // The culture is switched only around the short date so the date
                                // follows CommonFunctions.DateCulture, then it is restored; the
                                // time string below uses the thread's own culture.
                                CultureInfo OriginalCulture = Thread.CurrentThread.CurrentCulture;
                                Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);
                                histdate = HistoryItem.DateTime.ToShortDateString();
                                Thread.CurrentThread.CurrentCulture = OriginalCulture;

                                histtime = HistoryItem.DateTime.ToLongTimeString();
                            }
                            
                            // Only the hours are checked against the error marker; hours are not
                            // padded while minutes and seconds are, for example 5 h 7 min 9 s
                            // gives "5 : 07 : 09".
                            if (HistoryItem.SystemHours != Constants.i32Error)
                                systime = HistoryItem.SystemHours + " : " + HistoryItem.SystemMinutes.ToString("D2") + " : " + 
                                HistoryItem.SystemSeconds.ToString("D2");
                            int productmileagevalue = HistoryItem.MileageProduct;
                            int vehiclemileagevalue = HistoryItem.MileageVehicle;
                            if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.ClassicUS)
                            {
                                // The conversion goes into the locals, so the mileage fields of
                                // the item itself keep their km.
                                if (productmileagevalue != Constants.i32NotAvailable)
                                    productmileagevalue = (int)Converter.UnitTransformations.MileageSI2US(productmileagevalue, Constants.i32Error);
                                if (vehiclemileagevalue != Constants.i32NotAvailable)
                                    vehiclemileagevalue = (int)Converter.UnitTransformations.MileageSI2US(vehiclemileagevalue, Constants.i32Error);
                            }
                            // After any conversion, a value equal to either the error or the
                            // not-available marker keeps its dashes; otherwise it is formatted
                            // with thousands grouping.
                            if (productmileagevalue != Constants.i32Error && productmileagevalue != Constants.i32NotAvailable)
                                transmissionmileage = Converter.sFormat.FormatToThousand(productmileagevalue);
                            if (vehiclemileagevalue != Constants.i32Error && vehiclemileagevalue != Constants.i32NotAvailable)
                                vehiclemileage = Converter.sFormat.FormatToThousand(vehiclemileagevalue);
                            // Column 0 shows the sort key, so the numbers ascend down the table.
                            TempHTMLHistoryTab[colcounter, 0].value = HistoryItem.EventCounter.ToString();
                            TempHTMLHistoryTab[colcounter, 1].value = histdate;
                            TempHTMLHistoryTab[colcounter, 2].value = histtime;
                            TempHTMLHistoryTab[colcounter, 3].value = systime;
                            TempHTMLHistoryTab[colcounter, 4].value = vehiclemileage;
                            TempHTMLHistoryTab[colcounter, 5].value = transmissionmileage;
                            TempHTMLHistoryTab[colcounter, 6].value = rm.GetString(TempString);
                            TempHTMLHistoryTab[colcounter, 7].value = HistoryItem.EventInformation;
                            colcounter++;
                        });

                        // Runs over every row including both header rows and sets width and
                        // alignment on the formats assigned above; mileage columns are
                        // right-aligned, and the two text columns get width -1 instead of a fixed
                        // width.
                        for (int rowIndex = 0; rowIndex < TempHTMLHistoryTab.GetLength(0); rowIndex++)
                        {
                            TempHTMLHistoryTab[rowIndex, 0].format.width = 50;
                            TempHTMLHistoryTab[rowIndex, 0].format.align = Alignment.Center;
                            TempHTMLHistoryTab[rowIndex, 1].format.width = 85;
                            TempHTMLHistoryTab[rowIndex, 1].format.align = Alignment.Center;
                            TempHTMLHistoryTab[rowIndex, 2].format.width = 100;
                            TempHTMLHistoryTab[rowIndex, 2].format.align = Alignment.Center;
                            TempHTMLHistoryTab[rowIndex, 3].format.width = 130;
                            TempHTMLHistoryTab[rowIndex, 3].format.align = Alignment.Center;
                            TempHTMLHistoryTab[rowIndex, 4].format.width = 85;
                            TempHTMLHistoryTab[rowIndex, 4].format.align = Alignment.Right;
                            TempHTMLHistoryTab[rowIndex, 5].format.width = 85;
                            TempHTMLHistoryTab[rowIndex, 5].format.align = Alignment.Right;
                            TempHTMLHistoryTab[rowIndex, 6].format.width = -1;
                            TempHTMLHistoryTab[rowIndex, 6].format.align = Alignment.Left;
                            TempHTMLHistoryTab[rowIndex, 7].format.width = -1;
                            TempHTMLHistoryTab[rowIndex, 7].format.align = Alignment.Left;
                        }
                        strHTMLCodeContent = HTMLWriter.Table(TempHTMLHistoryTab,0,0,100,true,50,1,85,5).ToString();
                    }
                    else
                    {
                        // The data is valid and available but has no entries.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_NoEntry"), ResourceReportFilenames.FilenameImageInfo,
                            HtmlStyle.Normal).ToString();
                    }
                }
                else if (((ECUField)dataObject.HistoryData).DataIsValid && !dataObject.HistoryData.DataIsAvailable)
                {
                    // Valid but not available is reported as an info message, not as an error.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_NA"), ResourceReportFilenames.FilenameImageInfo,
                        HtmlStyle.Normal).ToString();
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_Error"), ResourceReportFilenames.FilenameImageAttention,
                            HtmlStyle.Normal).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the table, including a resource or formatting error,
                // is logged and replaced by the same error message used for invalid data, so
                // strHTMLCodeContent is always set on return.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_Error"), ResourceReportFilenames.FilenameImageAttention,
                            HtmlStyle.Normal).ToString();
            }
        }
    }
}
