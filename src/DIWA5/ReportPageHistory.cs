/*
 * Builds the history trace page of an HTML report from a KWP_DIWA5_ECUFile. CreatePage gets the
 * page header from ReportPageHeaderGenerator, lets CreateHistoryContent fill strHTMLCodeContent,
 * then writes the page to the file named in the constructor and returns a ReportPageResult.
 * CreateHistoryContent sorts the history entries by event counter and lays them out as an
 * eight-column table: a caption row, a unit row, then one row per entry. When there are no
 * entries, or the data is not available or not valid, it writes a message instead. Dates use a
 * fixed culture, mileages follow the unit setting, and missing values become placeholder strings.
 */
using System;
using System.Text;

using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Converter;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Page type for the history trace; the HTML strings, logger, resource lookup rm and the
    /// writing of the file come from ReportPage.
    /// </summary>
    public class ReportPageHistory : ReportPage
    {
        /// <summary>
        /// Only the target folder is taken here; the page is built later, when CreatePage is
        /// called.
        /// </summary>
        public ReportPageHistory(string path)
            : base()
        {
            this.strPathHTMLReport = path;
            // The file name is fixed, so every instance made with the same folder writes to the
            // same file.
            this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageHistoryTrace);
        }

        /// <summary>
        /// The header HTML must exist before WriteHTMLPage runs, so this order matters.
        /// CreateHistoryContent catches its own exceptions and always leaves a message, so only
        /// faults in header creation or file writing reach the catch here.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.ContentHistoryTrace, dataObject);
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
                this.CreateHistoryContent(dataObject);
                // The content string filled by CreateHistoryContent is written together with the
                // header script code; the empty string is passed as the third argument.
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);

                // On success only ResultIsValid is set; PageState and Message keep whatever
                // ReportPageResult starts with.
                ReportPageResult DataResult = new ReportPageResult();
                DataResult.ResultIsValid = true;
                return DataResult;
            }
            catch (Exception e)
            {
                this.objLogger.Log(e);

                ReportPageResult DataResult = new ReportPageResult();
                // Every exception is reported as PageIOError, whatever its real cause.
                DataResult.PageState = ReportPageState.PageIOError;
                DataResult.Message = e.Message.ToString();
                DataResult.ResultIsValid = false;
                return DataResult;
            }
        }

        /// <summary>
        /// Puts either a table or a message into strHTMLCodeContent. The three messages map as
        /// follows: valid and available but empty gives History_NoEntry, valid but not available
        /// gives History_NA, and not valid gives History_Error.
        /// </summary>
        private void CreateHistoryContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // The cast to ECUField means the DataIsValid of that type is the one read here.
                if (((ECUField)dataObject.HistoryData).DataIsValid && dataObject.HistoryData.DataIsAvailable)
                {
                    // An empty list would give a table with only the caption and unit rows, so it
                    // is shown as a message instead.
                    if (dataObject.HistoryData.HistoryData.Count > 0)
                    {
                        //Vorsortieren aller Elemente
                        dataObject.HistoryData.HistoryData.Sort(delegate (HistoryDataValue H1,
                                                                                              HistoryDataValue H2)
                        {
                            // Sorts the data object's own list in place, ascending by
                            // EventCounter, so later readers of the same object also see this
                            // order.
                            return H1.EventCounter.CompareTo(H2.EventCounter);
                        });

                        //Zusätzlich 2 für die Legendenzeile
                        HtmlTabField[,] TempHTMLHistoryTab = new HtmlTabField[dataObject.HistoryData.HistoryData.Count + 2, 8];

                        // Row 0 holds the column captions and row 1 the units; entries start at
                        // row 2.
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
                        // The Event and Info columns have no unit, so their unit cells get the
                        // empty-value format.
                        TempHTMLHistoryTab[1, 6].format = Constant.FormatEmptyValue;
                        TempHTMLHistoryTab[1, 7].format = Constant.FormatEmptyValue;


                        //Kopfzeile

                        TempHTMLHistoryTab[0, 0].value = this.rm.GetString("History_Number");


                        // The captions are read through rm by key, so their text follows the
                        // loaded resources.
                        TempHTMLHistoryTab[0, 1].value = this.rm.GetString("Date");

                        TempHTMLHistoryTab[0, 2].value = this.rm.GetString("Time");

                        TempHTMLHistoryTab[0, 3].value = this.rm.GetString("ExpiredSystemTime");

                        TempHTMLHistoryTab[0, 4].value = this.rm.GetString("VehicleMileage");
                        TempHTMLHistoryTab[0, 5].value = this.rm.GetString("TransmissionMileage");
                        TempHTMLHistoryTab[0, 6].value = this.rm.GetString("Event");
                        TempHTMLHistoryTab[0, 7].value = this.rm.GetString("History_Info");


                        //Einheitenzeile
                        TempHTMLHistoryTab[1, 0].value = "";

                        // These strings are fixed unit hints and are not translated.
                        TempHTMLHistoryTab[1, 1].value = "dd.mm.yyyy";

                        TempHTMLHistoryTab[1, 2].value = "hh : mm : ss";

                        TempHTMLHistoryTab[1, 3].value = "hh : mm : ss";

                        // The unit row must match the conversion done for each entry further down,
                        // which reads the same setting.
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

                        // In spite of its name, colcounter is the row index; it starts at 2, below
                        // the caption and unit rows, and goes up by one per entry.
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

                            	
                            // Column 0 of each entry row uses the vertical legend format, so the
                            // event counter stands out like a caption.
                            TempHTMLHistoryTab[colcounter, 0].format = Constant.FormatVLegendeBright;

                            //Write Startvalues
                            String EventID = "HE" + HistoryItem.EventID.ToString("X6");

                            // These placeholders stay in place whenever the matching value carries
                            // an error marker.
                            String strDate = "____-__-__";
                            String strTime = "__ : __ : __";
                            String strExpTime = "__ : __ : __";
                            String strMileageProduct = "------";
                            String strMileageVehicle = "------";

                            //Startwerte füllen_____________________________________

                            //Systemzeit
                            if (HistoryItem.DateTime != Constants.DateTimeError)
                            {
                                // The current culture is saved and switched so that only the date
                                // takes CommonFunctions.DateCulture.
                                System.Globalization.CultureInfo DefaultCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);
                                strDate = HistoryItem.DateTime.ToShortDateString();
                                System.Threading.Thread.CurrentThread.CurrentCulture = DefaultCulture;
                                // The culture has already been restored, so the time is formatted
                                // with the thread's own culture.
                                strTime = HistoryItem.DateTime.ToLongTimeString();
                            }

                            //Expired Time
                            if (HistoryItem.SystemHours != Constants.i32Error)
                            {
                                // Hours are not padded, but minutes and seconds have two digits:
                                // 1234 h, 5 min and 7 s give "1234 : 05 : 07".
                                strExpTime = HistoryItem.SystemHours + " : " +
                                             HistoryItem.SystemMinutes.ToString("D2") + " : " +
                                             HistoryItem.SystemSeconds.ToString("D2");
                            }
                            // The mileages are converted into locals, so the history list in the
                            // data object keeps its km and a second page from the same data shows
                            // the same miles. The i32Error value is handed to the converter so it
                            // can pass error markers through, and the checks below then still
                            // catch them.
                            int iMileageProduct = HistoryItem.MileageProduct;
                            int iMileageVehicle = HistoryItem.MileageVehicle;
                            if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
                            {
                                // A not-available value is left as it is; any other value goes
                                // through the converter, and the (int) cast drops any fractional
                                // part of the result.
                                iMileageProduct = (iMileageProduct == Constants.i32NotAvailable) ? iMileageProduct : (int) BasicApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(iMileageProduct, Constants.i32Error);
                                iMileageVehicle = (iMileageVehicle == Constants.i32NotAvailable) ? iMileageVehicle : (int)BasicApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(iMileageVehicle, Constants.i32Error);
                            }

                            // Both error and not-available values keep the "------" placeholder;
                            // only real values are formatted.
                            if ((iMileageProduct != Constants.i32Error) &&
                                (iMileageProduct != Constants.i32NotAvailable))
                            {
                                strMileageProduct = BasicApplicationLayer.Converter.Converter.sFormat.FormatToThousand(iMileageProduct);
                            }

                            if ((iMileageVehicle != Constants.i32Error) &&
                                (iMileageVehicle != Constants.i32NotAvailable))
                            {
                                strMileageVehicle = BasicApplicationLayer.Converter.Converter.sFormat.FormatToThousand(iMileageVehicle);
                            }

                            //Zeile Ausfüllen_______________________________________________

                            TempHTMLHistoryTab[colcounter, 0].value = HistoryItem.EventCounter.ToString();

                            TempHTMLHistoryTab[colcounter, 1].value = strDate;

                            TempHTMLHistoryTab[colcounter, 2].value = strTime;

                            TempHTMLHistoryTab[colcounter, 3].value = strExpTime;

                            // Column 4 is captioned as vehicle mileage and column 5 as
                            // transmission mileage, so the vehicle value goes before the product
                            // value.
                            TempHTMLHistoryTab[colcounter, 4].value = strMileageVehicle;

                            TempHTMLHistoryTab[colcounter, 5].value = strMileageProduct;

                            // The event text is looked up in the resources under "HE" plus the
                            // event ID as six hex digits, so ID 0x1A looks up "HE00001A".
                            TempHTMLHistoryTab[colcounter, 6].value = rm.GetString(EventID);

                            // EventInformation is put in the cell as it is, with no placeholder
                            // for missing text.
                            TempHTMLHistoryTab[colcounter, 7].value = HistoryItem.EventInformation;
                          
                            colcounter++;
                        });

                        // This runs after every format has been assigned, so these widths and
                        // alignments are the final values; moved before the assignments above,
                        // they would be overwritten.
                        for (int y = 0; y < TempHTMLHistoryTab.GetLength(0); y++)
                        {
                            TempHTMLHistoryTab[y, 0].format.width = 50;
                            TempHTMLHistoryTab[y, 0].format.align = Alignment.Center;
                            TempHTMLHistoryTab[y, 1].format.width = 85;
                            TempHTMLHistoryTab[y, 1].format.align = Alignment.Center;
                            TempHTMLHistoryTab[y, 2].format.width = 100;
                            TempHTMLHistoryTab[y, 2].format.align = Alignment.Center;
                            TempHTMLHistoryTab[y, 3].format.width = 130;
                            TempHTMLHistoryTab[y, 3].format.align = Alignment.Center;
                            TempHTMLHistoryTab[y, 4].format.width = 85;
                            // The two mileage columns are right-aligned so the digits of numbers
                            // with different lengths line up.
                            TempHTMLHistoryTab[y, 4].format.align = Alignment.Right;
                            TempHTMLHistoryTab[y, 5].format.width = 85;
                            TempHTMLHistoryTab[y, 5].format.align = Alignment.Right;
                            // The two text columns get width -1, unlike the fixed pixel widths of
                            // the other columns.
                            TempHTMLHistoryTab[y, 6].format.width = -1;
                            TempHTMLHistoryTab[y, 6].format.align = Alignment.Left;
                            TempHTMLHistoryTab[y, 7].format.width = -1;
                            TempHTMLHistoryTab[y, 7].format.align = Alignment.Left;
                        }

                        this.strHTMLCodeContent = HTMLWriter.Table(TempHTMLHistoryTab,
                                                                   0, 0, 100,
                                                                   true, 50, 1, 85, 5).ToString();

                    }
                    else
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("History_NoEntry"),
                                                                                  ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                }
                else
                {
                    // This branch is reached when the data is not valid, or is valid but not
                    // available; DataIsValid is read again here to tell the two apart.
                    if (((ECUField)dataObject.HistoryData).DataIsValid && !dataObject.HistoryData.DataIsAvailable)
                    {
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("History_NA"),
                                                                                 ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                    }
                    else
                    {
                        // Invalid data gets the attention image, while the two cases above use the
                        // info image.
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("History_Error"),
                                                                                 ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
                    }

                }
            }
            catch (Exception e)
            {
                // Any fault while building the table is logged, and the page still gets the error
                // message, so CreatePage can go on and write the file.
                this.objLogger.Log(e);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("History_Error"),
                                                                         ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
            }
        }
    }
}
