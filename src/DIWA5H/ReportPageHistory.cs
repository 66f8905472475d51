/*
 * Renders the history trace page of a DIWA5H ECU report as an HTML file. The constructor fixes the
 * output file, then CreatePage builds the page header, lets CreateHistoryContent fill
 * strHTMLCodeContent and writes the page. CreateHistoryContent turns the file's history entries
 * into an eight-column table sorted by event counter, with a caption row and a unit row on top.
 * When the data is invalid, unavailable or empty, it produces an info or attention message
 * instead. Dates, times and mileages carrying error or not-available sentinels are shown as
 * placeholder strings, and mileages follow the US or metric unit setting.
 */
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.ReportingFramework;
using System;
using System.Text;
using System.IO;


namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Page state lives in fields this class fills but does not declare: the constructor sets
    /// strFilenamePage, CreateHistoryContent sets strHTMLCodeContent, and CreatePage writes both
    /// out.
    /// </summary>
    public class ReportPageHistory : ReportPage
    {
        /// <summary>
        /// Returns a valid result once the file is written. Any exception from the header generator
        /// or the writer is logged and reported as PageIOError with its message. Errors inside
        /// content creation never reach this catch, because CreateHistoryContent handles them
        /// itself and leaves an error message as the content.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.HistoryTrace, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();          
                // Must run before WriteHTMLPage, since it sets the strHTMLCodeContent passed
                // there.
                CreateHistoryContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false };
            }
        }

        /// <summary>
        /// Sets strHTMLCodeContent to one of four results. Valid, available, non-empty data gives
        /// the table; valid and available but empty data gives a History_NoEntry info message;
        /// valid but unavailable data gives a History_NA info message. Anything else gives a
        /// History_Error attention message, which is also the fallback for any exception while
        /// building the table.
        /// </summary>
        private void CreateHistoryContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                if (dataObject.HistoryData.DataIsValid &&
                    dataObject.HistoryData.DataIsAvailable)
                {
                    if (dataObject.HistoryData.HistoryData.Count > 0)
                    {
                        // Sorts the ECU file's own list in place, so the caller's data object
                        // keeps ascending EventCounter order after the page is built.
                        dataObject.HistoryData.HistoryData.Sort((H1, H2) => H1.EventCounter.CompareTo(H2.EventCounter));

                        // Two rows sit above the entries, row 0 for captions and row 1 for units,
                        // so 3 entries give a 5 x 8 grid with entries in rows 2 to 4.
                        HtmlTabField[,] TempHTMLHistoryTab = new HtmlTabField[dataObject.HistoryData.HistoryData.Count + 2, 8];

                        TempHTMLHistoryTab[0, 0].value = rm.GetString("History_Number");
                        TempHTMLHistoryTab[0, 1].value = rm.GetString("Date");
                        TempHTMLHistoryTab[0, 2].value = rm.GetString("Time");
                        TempHTMLHistoryTab[0, 3].value = rm.GetString("ExpiredSystemTime");
                        TempHTMLHistoryTab[0, 4].value = rm.GetString("VehicleMileage");
                        TempHTMLHistoryTab[0, 5].value = rm.GetString("TransmissionMileage");
                        TempHTMLHistoryTab[0, 6].value = rm.GetString("Event");
                        TempHTMLHistoryTab[0, 7].value = rm.GetString("History_Info");
                        TempHTMLHistoryTab[1, 0].value = "";
                        // The unit row text is fixed here and not taken from resources, so it does
                        // not follow the display culture.
                        TempHTMLHistoryTab[1, 1].value = "dd.mm.yyyy";
                        TempHTMLHistoryTab[1, 2].value = "hh : mm : ss";
                        TempHTMLHistoryTab[1, 3].value = "hh : mm : ss";
                        // Both mileage columns follow the global unit setting, which is read again
                        // for each entry below to decide whether values are converted to miles.
                        if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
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

                        // Despite its name this is the row index: it starts at the first entry
                        // row, 2, and rises by one per entry in sorted order.
                        int colcounter = 2;
                        dataObject.HistoryData.HistoryData.ForEach((HistoryDataValue HistoryItem) =>
                        {
                            // Value cells take the bright value style and the first column the
                            // legend style; widths set here are later overwritten by the width
                            // loop after the table is filled, while alignments stay.
                            TempHTMLHistoryTab[colcounter, 1].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 2].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 3].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 4].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 5].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 6].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 7].format = Constant.FormatValueBright;
                            TempHTMLHistoryTab[colcounter, 0].format = Constant.FormatVLegendeBright;
                            TempHTMLHistoryTab[colcounter, 0].format.width = 50;
                            TempHTMLHistoryTab[colcounter, 0].format.align = Alignment.center;
                            TempHTMLHistoryTab[colcounter, 1].format.align = Alignment.right;
                            TempHTMLHistoryTab[colcounter, 2].format.align = Alignment.right;
                            TempHTMLHistoryTab[colcounter, 3].format.align = Alignment.right;
                            TempHTMLHistoryTab[colcounter, 4].format.align = Alignment.right;
                            TempHTMLHistoryTab[colcounter, 5].format.align = Alignment.right;
                            TempHTMLHistoryTab[colcounter, 6].format.align = Alignment.left;
                            TempHTMLHistoryTab[colcounter, 7].format.align = Alignment.left;

                            #region set values

                            // Resource key for the event text: EventID 0x1A2B formats as six
                            // upper-case hex digits, giving HE001A2B, and the looked-up text goes
                            // in column 6.
                            string eventNumberIdentifier = "HE" + HistoryItem.EventID.ToString("X6");
                            // Each placeholder stays when the matching value carries an error
                            // sentinel.
                            string dateString = "____-__-__";
                            string systemString = "__ : __ : __";
                            string expiredString = "__ : __ : __";
                            string mileageProductString = "------";
                            string mileageVehicleString = "------";

                            // The date is formatted under CommonFunctions.DateCulture, and the
                            // previous thread culture is restored straight after, so the time
                            // string on the next line still uses the thread's own culture.
                            if (HistoryItem.DateTime != Constants.DateTimeError)
                            {
                                System.Globalization.CultureInfo SaveCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);
                                dateString = HistoryItem.DateTime.ToShortDateString();
                                System.Threading.Thread.CurrentThread.CurrentCulture = SaveCulture;
                                systemString = HistoryItem.DateTime.ToLongTimeString();
                            }

                            // Only hours are checked against the error sentinel. Hours are
                            // unpadded and minutes and seconds take two digits, so 123 h 5 min 7 s
                            // becomes 123 : 05 : 07.
                            if (HistoryItem.SystemHours != Constants.i32Error)
                                expiredString = HistoryItem.SystemHours + " : " + HistoryItem.SystemMinutes.ToString("D2") + " : " + HistoryItem.SystemSeconds.ToString("D2");

                            // Converts to miles before the sentinel checks below, into locals so
                            // the history item keeps its km. The error value is passed to the
                            // converter as the error marker.
                            int mileageProduct = HistoryItem.MileageProduct;
                            int mileageVehicle = HistoryItem.MileageVehicle;
                            if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
                            {
                                // Not-available values skip conversion so their sentinel survives
                                // for the check below.
                                if (mileageProduct != Constants.i32NotAvailable)
                                    mileageProduct = (int)BasicApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(mileageProduct, Constants.i32Error);
                                if (mileageVehicle != Constants.i32NotAvailable)
                                    mileageVehicle = (int)BasicApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(mileageVehicle, Constants.i32Error);
                            }
                            // Either sentinel leaves the ------ placeholder; other values get
                            // thousands formatting from FormatToThousand.
                            if (mileageProduct != Constants.i32Error && mileageProduct != Constants.i32NotAvailable)
                                mileageProductString = BasicApplicationLayer.Converter.Converter.sFormat.FormatToThousand(mileageProduct);
                            if (mileageVehicle != Constants.i32Error && mileageVehicle != Constants.i32NotAvailable)
                                mileageVehicleString = BasicApplicationLayer.Converter.Converter.sFormat.FormatToThousand(mileageVehicle);

                            TempHTMLHistoryTab[colcounter, 0].value = HistoryItem.EventCounter.ToString();
                            TempHTMLHistoryTab[colcounter, 1].value = dateString;
                            TempHTMLHistoryTab[colcounter, 2].value = systemString;
                            TempHTMLHistoryTab[colcounter, 3].value = expiredString;
                            // Vehicle mileage goes under the VehicleMileage caption in column 4,
                            // and product mileage under TransmissionMileage in column 5.
                            TempHTMLHistoryTab[colcounter, 4].value = mileageVehicleString;
                            TempHTMLHistoryTab[colcounter, 5].value = mileageProductString;
                            TempHTMLHistoryTab[colcounter, 6].value = rm.GetString(eventNumberIdentifier);
                            TempHTMLHistoryTab[colcounter, 7].value = HistoryItem.EventInformation;

                            TempHTMLHistoryTab[colcounter, 0].format.width = 50;

                            #endregion

                            colcounter++;
                        });

                        // Caption and unit row styles are set after the loop. The unit row's last
                        // two cells are empty and use the empty-value style.
                        TempHTMLHistoryTab[0, 0].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 1].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 2].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 3].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 4].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 5].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 6].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[0, 7].format = Constant.FormatHLegendBlueBright;
                        TempHTMLHistoryTab[1, 0].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 1].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 2].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 3].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 4].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 5].format = Constant.FormatHLegendBlueUltraBright;
                        TempHTMLHistoryTab[1, 6].format = Constant.FormatEmptyValue;
                        TempHTMLHistoryTab[1, 7].format = Constant.FormatEmptyValue;
                        TempHTMLHistoryTab[0, 0].format.align = Alignment.center;
                        TempHTMLHistoryTab[0, 0].format.width = 50;
                        TempHTMLHistoryTab[1, 0].format.width = 50;

                        // Sets the final widths for every row, caption and unit rows included: 50
                        // for the counter column, 85 for the five date, time and mileage columns,
                        // and -1 for the event and info columns.
                        for (int i = 0; i < TempHTMLHistoryTab.GetLength(0); i++)
                        {
                            TempHTMLHistoryTab[i, 0].format.width = 50;
                            TempHTMLHistoryTab[i, 1].format.width = 85;
                            TempHTMLHistoryTab[i, 2].format.width = 85;
                            TempHTMLHistoryTab[i, 3].format.width = 85;
                            TempHTMLHistoryTab[i, 4].format.width = 85;
                            TempHTMLHistoryTab[i, 5].format.width = 85;
                            TempHTMLHistoryTab[i, 6].format.width = -1;
                            TempHTMLHistoryTab[i, 7].format.width = -1;
                        }

                        // Renders the filled grid with HTMLWriter.Table into the page content
                        // string.
                        strHTMLCodeContent = HTMLWriter.Table(TempHTMLHistoryTab, 0, 0, 100, true, 40, 1, 80, 5).ToString();
                    }
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_NoEntry"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
                else if (dataObject.HistoryData.DataIsValid &&
                         !dataObject.HistoryData.DataIsAvailable)
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                else
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_Error"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
            catch (Exception Ex)
            {
                // On any failure the table is dropped, so the page shows the same attention
                // message as for invalid data rather than a partial table.
                objLogger.Log(Ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("History_Error"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        /// <summary>
        /// Builds the target file path from the report folder and the history page file name;
        /// CreatePage writes to this path.
        /// </summary>
        public ReportPageHistory(string path)
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageHistoryTrace);
        }
    }
}
