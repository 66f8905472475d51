/*
 * Builds the HTML page that compares a first and a second drive and their delta.
 * CreateDrivingAnalysisPage prepares the image folder and the series colors. It then has
 * DIWADrivingReportManager turn the four ECU objects and the cost parameters into report data, and
 * writes the page from CreateContent. CreateContent renders a key-figure table, a savings table
 * when savings exist, and five collapsible runtime-data blocks. Each block's charts come from
 * GetRuntimeFieldFleetHTMLString, which saves PNG files into ImagesPath and colors series through
 * TheColorDictinary, so both fields must be set before CreateContent runs. Chart bin labels pass
 * through FormatUnits, which rewrites them as metric or imperial text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.ComponentModel;            //Event arg  
using System.Windows.Forms;             //Message
using dotnetCHARTING.WinForms;

//Project References
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;
using static VALLAREX.DiagnosticLayer.ECUFile.ECUFileData.ECUFileDataUpload;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.DrivingAnalysing;



namespace VALLAREX.ReportingFramework.Pages.DrivingAnalysis
{
    /// <summary>
    /// Report page for the driving comparison. It relies on inherited state that is read but not
    /// declared here: strPathHTMLReport, strFilenamePage, the HTML code strings, objPageHeaderGen,
    /// objLogger and strPathHTMLImages. CreateDrivingAnalysisPage is the single entry point; every
    /// other member is reached from it.
    /// </summary>
    public class ReportPageDrivingReport : ReportPage
    {

        #region Members
        /// <summary>
        /// Starts as a bare folder name. CreateDrivingAnalysisPage replaces it with that name
        /// combined with the report path, and both chart sections write their PNG files into the
        /// resulting folder.
        /// </summary>
        private String ImagesPath = "DrivingGraphs";
        /// <summary>
        /// Key1 and Key2 identify the two drives in three places: the color dictionary, the
        /// per-block runtime dictionaries, and the chart series names. Because series names show up
        /// as legend text, the charts are labelled "First" and "Second". Key3 has only a color
        /// entry.
        /// </summary>
        private string Key1 = "First";
        private string Key2 = "Second";
        private string Key3 = "Delta";
        /// <summary>
        /// Filled fresh on each page build. The chart loops look up series colors here by drive
        /// key; a key with no entry leaves the chart library's default color on that series.
        /// </summary>
        private Dictionary<string, System.Drawing.Color> TheColorDictinary; 
        /// <summary>
        /// Chosen once per instance by language. It supplies block headings, axis legends, bin
        /// labels and bin units, all looked up under a "BDdata" node by an "Id"+hex key.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the report folder that all later paths are built under. The description language
        /// is read only here, so changing the setting later does not switch the XML used by an
        /// existing instance.
        /// </summary>
        public ReportPageDrivingReport(String path)
        {
            strPathHTMLReport = path;

            
            string Langauge = Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();

            // Exact, case-sensitive comparison: only "de" selects the German runtime XML, and
            // every other language value falls back to the English file.
            if (Langauge == "de")
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            else
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);

        }

        #endregion

        #region Create Page

        /// <summary>
        /// The steps run in a fixed order. First the page file name and image folder are set up,
        /// then the series colors, then the report data is gathered, then the HTML is built and
        /// written, and finally 100% progress is reported. The ECU objects and the money and
        /// mileage parameters are passed unchanged to the report manager. On success the result is
        /// only flagged valid; no page state or message is set.
        /// </summary>
        public ReportPageResult CreateDrivingAnalysisPage(ECU ecuA, ECU ecuB, ECU ecuC, ECU ecuD, double fuelConsuptionDrive1, double fuelConsuptionDrive2, double costsPerLiter, double yearlyMileage, double currencyFactor, string currencyUnit, BackgroundWorker worker)
        {

            // Any exception from folder creation, data gathering, HTML writing or the progress
            // report lands in the catch below. That turns it into a PageIOError result instead of
            // letting it reach the background worker.
            try
            {
                ////Get Page Header
                objPageHeaderGen = new ReportPageHeaderGenerator();

                ////Page file Name
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageDrivingAnalysisData);

                //create Image directory
                ImagesPath = Path.Combine(strPathHTMLReport, ImagesPath);
                // Directory.CreateDirectory does nothing if the folder already exists. It must run
                // before CreateContent, because the chart code saves PNG files into this folder
                // without creating it.
                Directory.CreateDirectory(ImagesPath);


                // Recreated on every call. Adding the same keys a second time to an existing
                // dictionary would throw on the duplicate key.
                TheColorDictinary = new Dictionary<string, Color>();
                // With 3 requested colors, GetFullColorArray sets j = 1 and i = 0, then g =
                // (3-1-0)/2 = 1 and e = 1. The result is one dark color, then one well-known
                // color, then one RGB color, in that order.
                Color[] Colors = GetFullColorArray(3);
                // Index order is not key order. First gets the dark color, Delta gets the second
                // entry and Second gets the third. Reordering these lines changes which drive gets
                // which color in every chart.
                this.TheColorDictinary.Add(Key1, Colors[0]);   //first
                this.TheColorDictinary.Add(Key3, Colors[1]);   //delta
                this.TheColorDictinary.Add(Key2, Colors[2]);   //second

                // The manager receives all inputs unchanged, and the returned object drives both
                // the content and the header. Its DataIsValid flag decides in CreateContent
                // between the full page and a no-data message.
                DIWADrivingReportManager objDrivingReportManager = new DIWADrivingReportManager();
                DIWADrivingReportData DrivingReportData = objDrivingReportManager.GetDrivingReportData(ecuA, ecuB, ecuC, ecuD, fuelConsuptionDrive1, fuelConsuptionDrive2, costsPerLiter, yearlyMileage, currencyFactor, currencyUnit);

                // CreateContent catches its own exceptions and returns a no-data message box
                // instead. A failure there therefore still produces a written page, not a
                // PageIOError result.
                strHTMLCodeContent = this.CreateContent(DrivingReportData);
                strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab(DrivingReportData);
                

                //Writes page source code
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                //Updates Form
                worker.ReportProgress(100);

                // The page has been written by the time this result is built.
                ReportPageResult Result = new ReportPageResult();
                Result.ResultIsValid = true;
                return Result;

            }
            catch (Exception ex)
            {
                // The exception is logged first. The result then carries PageIOError and the
                // exception text; the page may or may not have been written, depending on which
                // step threw.
                this.objLogger.Log(ex);
                ReportPageResult Result = new ReportPageResult();
                Result.PageState = ReportPageState.PageIOError;
                Result.Message = ex.Message.ToString();
                Result.ResultIsValid = false;
                return Result;
            }

        }

        #endregion

        #region Private Methods
        /// <summary>
        /// html code content for current page
        /// </summary>
        /// <returns></returns>
        private string CreateContent(DIWADrivingReportData data)
        {

            // Any exception that the inner per-block try blocks do not catch, for example a null
            // drive or key-data object, ends in the bare catch at the end. That catch returns the
            // same no-data message as invalid data does.
            try
            {
                // When the report data is invalid as a whole, nothing is rendered except the
                // no-data message with the attention image.
                if (data.DataIsValid)
                {
                    string BodyGeneralHTML = "";
                    string BodyDetailedHTML = "";
                    string BodySavingsHTML = "";

                    //Path to HTML images
                    String newPathHTMLImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");

                    #region /// Defining the <div> Blocks

                    //<div> style block must be inverted !!!
                    String imageCloseHeading = Path.Combine(newPathHTMLImages, ResourceReportFilenames.FilenameCloseHeaderIcon);
                    // Icon paths point into the shared Images folder under the reports path, not
                    // into the page's own DrivingGraphs folder.
                    String imageOpenHeading = Path.Combine(newPathHTMLImages, ResourceReportFilenames.FilenameOpenHeaderIcon);
                    #endregion

                    #region /// KeyData
                    // 14 rows by 5 columns. Column 0 is the row label, 1 the first drive, 2 the
                    // second drive, 3 the delta and 4 the trend image. Row 0 is the heading row;
                    // rows 1 to 13 are the key figures in the order they are filled below.
                    HtmlTabField[,] Table = new HtmlTabField[14, 5];

                    //stationary heading
                    Table[0, 0].value = "";
                    // Heading texts come from resource keys; the top-left cell stays empty above
                    // the label column.
                    Table[0, 1].value = rm.GetString("DrvRep_First");
                    Table[0, 2].value = rm.GetString("DrvRep_Second");
                    Table[0, 3].value = rm.GetString("DrvRep_Delta");                    
                    Table[0, 4].value = rm.GetString("DrvRep_Tend");                    


                    // The heading row and column 0 of each later row use the legend format, while
                    // value cells use FormatValueBright.
                    Table[0, 0].format = Constant.FormatHLegendBlueBright;
                    Table[0, 1].format = Constant.FormatHLegendBlueBright;
                    Table[0, 2].format = Constant.FormatHLegendBlueBright;
                    Table[0, 3].format = Constant.FormatHLegendBlueBright;
                    Table[0, 4].format = Constant.FormatHLegendBlueBright;


                    //stationary time
                    Table[1, 0].value = rm.GetString("DrvRep_DriveTime");

                    #region                     

                    // A value cell needs two flags: the drive's key data and the single figure
                    // must both be valid. The cell then shows the formatted value directly
                    // followed by its formatted unit, with no separator. Otherwise it shows
                    // "n.a.".
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.TotalTime.DataIsValid)
                        Table[1, 1].value = data.FirstDrive.KeyData.TotalTime.FormatedValue + data.FirstDrive.KeyData.TotalTime.FormatedUnit;
                    else
                        Table[1, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.TotalTime.DataIsValid)
                        Table[1, 2].value = data.SecondDrive.KeyData.TotalTime.FormatedValue + data.SecondDrive.KeyData.TotalTime.FormatedUnit;
                    else
                        Table[1, 2].value = "n.a.";

                    // The delta column shows the delta drive's formatted text. The trend column is
                    // computed from its ScaledValue, so it reflects the unrounded number rather
                    // than the displayed text.
                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.TotalTime.DataIsValid)
                    {
                        Table[1, 3].value = data.DeltaDrive.KeyData.TotalTime.FormatedValue + data.DeltaDrive.KeyData.TotalTime.FormatedUnit;
                        // The sign of the delta, rounded to one decimal, picks the up, down or
                        // stable image.
                        Table[1, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.TotalTime.ScaledValue);
                    }
                    else
                    {
                        // When the delta figure is missing, both the delta cell and the trend cell
                        // show "n.a.".
                        Table[1, 3].value = "n.a.";
                        Table[1, 4].value = "n.a.";
                    }
                    #endregion

                    // These formats are set whether or not the values above were available.
                    Table[1, 0].format = Constant.FormatHLegendBlueBright;
                    Table[1, 1].format = Constant.FormatValueBright;
                    Table[1, 2].format = Constant.FormatValueBright;
                    Table[1, 3].format = Constant.FormatValueBright;
                    Table[1, 4].format = Constant.FormatValueBright;

                    //totalmileage
                    Table[2, 0].value = rm.GetString("DrvRep_Miles");
                    #region                     
                    // Mileage follows the same first/second/delta pattern as the drive-time row.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.TotalMileage.DataIsValid)
                        Table[2, 1].value = data.FirstDrive.KeyData.TotalMileage.FormatedValue + data.FirstDrive.KeyData.TotalMileage.FormatedUnit;
                    else
                        Table[2, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.TotalMileage.DataIsValid)
                        Table[2, 2].value = data.SecondDrive.KeyData.TotalMileage.FormatedValue + data.SecondDrive.KeyData.TotalMileage.FormatedUnit;
                    else
                        Table[2, 2].value = "n.a.";

                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.TotalMileage.DataIsValid)
                    {
                        Table[2, 3].value = data.DeltaDrive.KeyData.TotalMileage.FormatedValue + data.DeltaDrive.KeyData.TotalMileage.FormatedUnit;
                        Table[2, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.TotalMileage.ScaledValue);
                    }
                    else
                    {
                        Table[2, 3].value = "n.a.";
                        Table[2, 4].value = "n.a.";
                    }
                    #endregion

                    Table[2, 0].format = Constant.FormatHLegendBlueBright;
                    Table[2, 1].format = Constant.FormatValueBright;
                    Table[2, 2].format = Constant.FormatValueBright;
                    Table[2, 3].format = Constant.FormatValueBright;
                    Table[2, 4].format = Constant.FormatValueBright;


                    //averagespeed
                    Table[3, 0].value = rm.GetString("DrvRep_AvgSpeed");
                    #region                     
                    // The speed row uses the average that includes stops.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.AverageSpeedWithStops.DataIsValid)
                        Table[3, 1].value = data.FirstDrive.KeyData.AverageSpeedWithStops.FormatedValue + data.FirstDrive.KeyData.AverageSpeedWithStops.FormatedUnit;
                    else
                        Table[3, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.AverageSpeedWithStops.DataIsValid)
                        Table[3, 2].value = data.SecondDrive.KeyData.AverageSpeedWithStops.FormatedValue + data.SecondDrive.KeyData.AverageSpeedWithStops.FormatedUnit;
                    else
                        Table[3, 2].value = "n.a.";

                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.AverageSpeedWithStops.DataIsValid)
                    {
                        Table[3, 3].value = data.DeltaDrive.KeyData.AverageSpeedWithStops.FormatedValue + data.DeltaDrive.KeyData.AverageSpeedWithStops.FormatedUnit;
                        Table[3, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.AverageSpeedWithStops.ScaledValue);
                    }
                    else
                    {
                        Table[3, 3].value = "n.a.";
                        Table[3, 4].value = "n.a.";
                    }
                    #endregion

                    Table[3, 0].format = Constant.FormatHLegendBlueBright;
                    Table[3, 1].format = Constant.FormatValueBright;
                    Table[3, 2].format = Constant.FormatValueBright;
                    Table[3, 3].format = Constant.FormatValueBright;
                    Table[3, 4].format = Constant.FormatValueBright;

                    //stops per km
                    Table[4, 0].value = rm.GetString("DrvRep_Stops");
                    #region                     
                    // Stops per kilometre and the absolute number of stops in the next row are two
                    // separate figures, each with its own validity flag.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.NumOfStopsPerKm.DataIsValid)
                        Table[4, 1].value = data.FirstDrive.KeyData.NumOfStopsPerKm.FormatedValue + data.FirstDrive.KeyData.NumOfStopsPerKm.FormatedUnit;
                    else
                        Table[4, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.NumOfStopsPerKm.DataIsValid)
                        Table[4, 2].value = data.SecondDrive.KeyData.NumOfStopsPerKm.FormatedValue + data.SecondDrive.KeyData.NumOfStopsPerKm.FormatedUnit;
                    else
                        Table[4, 2].value = "n.a.";

                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.NumOfStopsPerKm.DataIsValid)
                    {
                        Table[4, 3].value = data.DeltaDrive.KeyData.NumOfStopsPerKm.FormatedValue + data.DeltaDrive.KeyData.NumOfStopsPerKm.FormatedUnit;
                        Table[4, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.NumOfStopsPerKm.ScaledValue);
                    }
                    else
                    {
                        Table[4, 3].value = "n.a.";
                        Table[4, 4].value = "n.a.";
                    }
                    #endregion

                    Table[4, 0].format = Constant.FormatHLegendBlueBright;
                    Table[4, 1].format = Constant.FormatValueBright;
                    Table[4, 2].format = Constant.FormatValueBright;
                    Table[4, 3].format = Constant.FormatValueBright;
                    Table[4, 4].format = Constant.FormatValueBright;

                    //no. of stops
                    Table[5, 0].value = rm.GetString("DrvRep_NrStops");
                    #region                     
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.NumberOfStops.DataIsValid)
                        Table[5, 1].value = data.FirstDrive.KeyData.NumberOfStops.FormatedValue + data.FirstDrive.KeyData.NumberOfStops.FormatedUnit;
                    else
                        Table[5, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.NumberOfStops.DataIsValid)
                        Table[5, 2].value = data.SecondDrive.KeyData.NumberOfStops.FormatedValue + data.SecondDrive.KeyData.NumberOfStops.FormatedUnit;
                    else
                        Table[5, 2].value = "n.a.";

                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.NumberOfStops.DataIsValid)
                    {
                        Table[5, 3].value = data.DeltaDrive.KeyData.NumberOfStops.FormatedValue + data.DeltaDrive.KeyData.NumberOfStops.FormatedUnit;
                        Table[5, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.NumberOfStops.ScaledValue);
                    }
                    else
                    {
                        Table[5, 3].value = "n.a.";
                        Table[5, 4].value = "n.a.";
                    }
                    #endregion

                    Table[5, 0].format = Constant.FormatHLegendBlueBright;
                    Table[5, 1].format = Constant.FormatValueBright;
                    Table[5, 2].format = Constant.FormatValueBright;
                    Table[5, 3].format = Constant.FormatValueBright;
                    Table[5, 4].format = Constant.FormatValueBright;

                    //drive standstill ratio
                    Table[6, 0].value = rm.GetString("DrvRep_Ratio");
                    #region                     
                    // The ratio rows print whatever value and unit text the figure object formats;
                    // no scaling happens here.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.RatioDriveToStandstillTime.DataIsValid)
                        Table[6, 1].value = data.FirstDrive.KeyData.RatioDriveToStandstillTime.FormatedValue + data.FirstDrive.KeyData.RatioDriveToStandstillTime.FormatedUnit;
                    else
                        Table[6, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.RatioDriveToStandstillTime.DataIsValid)
                        Table[6, 2].value = data.SecondDrive.KeyData.RatioDriveToStandstillTime.FormatedValue + data.SecondDrive.KeyData.RatioDriveToStandstillTime.FormatedUnit;
                    else
                        Table[6, 2].value = "n.a.";

                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.RatioDriveToStandstillTime.DataIsValid)
                    {
                        Table[6, 3].value = data.DeltaDrive.KeyData.RatioDriveToStandstillTime.FormatedValue + data.DeltaDrive.KeyData.RatioDriveToStandstillTime.FormatedUnit;
                        Table[6, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.RatioDriveToStandstillTime.ScaledValue);
                    }
                    else
                    {
                        Table[6, 3].value = "n.a.";
                        Table[6, 4].value = "n.a.";
                    }
                    #endregion

                    Table[6, 0].format = Constant.FormatHLegendBlueBright;
                    Table[6, 1].format = Constant.FormatValueBright;
                    Table[6, 2].format = Constant.FormatValueBright;
                    Table[6, 3].format = Constant.FormatValueBright;
                    Table[6, 4].format = Constant.FormatValueBright;

                    //drive rolling ratio
                    Table[7, 0].value = rm.GetString("DrvRep_Rolling");
                    #region                     
                    // The rolling row reads the cruise-to-drive-time ratio.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.RatioCruiseTimeToDriveTime.DataIsValid)
                        Table[7, 1].value = data.FirstDrive.KeyData.RatioCruiseTimeToDriveTime.FormatedValue + data.FirstDrive.KeyData.RatioCruiseTimeToDriveTime.FormatedUnit;
                    else
                        Table[7, 1].value = "n.a.";

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.RatioCruiseTimeToDriveTime.DataIsValid)
                        Table[7, 2].value = data.SecondDrive.KeyData.RatioCruiseTimeToDriveTime.FormatedValue + data.SecondDrive.KeyData.RatioCruiseTimeToDriveTime.FormatedUnit;
                    else
                        Table[7, 2].value = "n.a.";

                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.RatioCruiseTimeToDriveTime.DataIsValid)
                    {
                        Table[7, 3].value = data.DeltaDrive.KeyData.RatioCruiseTimeToDriveTime.FormatedValue + data.DeltaDrive.KeyData.RatioCruiseTimeToDriveTime.FormatedUnit;
                        Table[7, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.RatioCruiseTimeToDriveTime.ScaledValue);
                    }
                    else
                    {
                        Table[7, 3].value = "n.a.";
                        Table[7, 4].value = "n.a.";
                    }
                    #endregion

                    Table[7, 0].format = Constant.FormatHLegendBlueBright;
                    Table[7, 1].format = Constant.FormatValueBright;
                    Table[7, 2].format = Constant.FormatValueBright;
                    Table[7, 3].format = Constant.FormatValueBright;
                    Table[7, 4].format = Constant.FormatValueBright;

                    //fuel
                    Table[8, 0].value = rm.GetString("DrvRep_Fuel") + " EU";
                    // Each fuel figure takes two rows. Row 8 shows litres per 100 km as delivered,
                    // and row 9 derives US miles per gallon from the same scaled value.
                    Table[9, 0].value = rm.GetString("DrvRep_Fuel") + " US";
                    #region                     
                    // Row 9 for a drive is filled only when row 8 could be filled. Both cells fall
                    // back to "n.a." together.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        // The figure's own unit text is followed by a fixed "  l/100km" suffix.
                        Table[8, 1].value = data.FirstDrive.KeyData.FuelConsumptiomPer_100km.FormatedValue + data.FirstDrive.KeyData.FuelConsumptiomPer_100km.FormatedUnit + "  l/100km";

                        try
                        {
                            // Converts l/100km to mpg (US) as 235 divided by the scaled value. For
                            // 30 l/100km: 235 / 30 = 7.833, and ToString(".#") gives "7.8".
                            // Because ".#" has no leading zero placeholder, a result below 1
                            // prints as ".5". Any exception is logged and only this mpg cell shows
                            // "n.a.".
                            Table[9, 1].value = ((235 / data.FirstDrive.KeyData.FuelConsumptiomPer_100km.ScaledValue)).ToString(".#") + "  mpg (US)";
                        }
                        catch (Exception ex)
                        {
                            this.objLogger.Log(ex);
                            Table[9, 1].value = "n.a.";
                        }

                    }
                    else
                    {
                        Table[8, 1].value = "n.a.";
                        Table[9, 1].value = "n.a.";
                    }

                    // Same two-row handling for the second drive.
                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        Table[8, 2].value = data.SecondDrive.KeyData.FuelConsumptiomPer_100km.FormatedValue + data.SecondDrive.KeyData.FuelConsumptiomPer_100km.FormatedUnit + "  l/100km"; ;


                        try
                        {
                            Table[9, 2].value = ((235 / data.SecondDrive.KeyData.FuelConsumptiomPer_100km.ScaledValue)).ToString(".#") + "  mpg (US)";
                        }
                        catch (Exception ex)
                        {
                            this.objLogger.Log(ex);
                            Table[9, 2].value = "n.a.";
                        }
                    }
                    else
                    {
                        Table[8, 2].value = "n.a.";
                        Table[9, 2].value = "n.a.";
                    }

                    // Row 8 delta and trend come from the delta drive. Row 9 needs only the delta
                    // drive's validity to be attempted, yet its values come from the first and
                    // second drives.
                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.FuelConsumptiomPer_100km.DataIsValid)
                    {
                        Table[8, 3].value = data.DeltaDrive.KeyData.FuelConsumptiomPer_100km.FormatedValue + data.DeltaDrive.KeyData.FuelConsumptiomPer_100km.FormatedUnit + "  l/100km";
                        Table[8, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.FuelConsumptiomPer_100km.ScaledValue);


                        try
                        {
                            // The mpg delta is second minus first, each converted separately. For
                            // 30 and 28 l/100km: 235/28 − 235/30 = 8.393 − 7.833 = 0.560, shown as
                            // ".6" with an up trend. It is not the conversion of the delta drive's
                            // l/100km value.
                            double difference =
                                (235 / data.SecondDrive.KeyData.FuelConsumptiomPer_100km.ScaledValue) - (235 / data.FirstDrive.KeyData.FuelConsumptiomPer_100km.ScaledValue);

                            Table[9, 3].value =  difference.ToString(".#") + "  mpg (US)";
                            Table[9, 4].value = GetHTMLCodeDeltaTendenz(difference);
                        }
                        catch (Exception ex)
                        {
                            this.objLogger.Log(ex);
                            Table[9, 3].value = "n.a.";
                            Table[9, 4].value = "n.a.";
                        }
                    }
                    else
                    {
                        // With no delta fuel figure, all four delta and trend cells of both fuel
                        // rows show "n.a.".
                        Table[8, 3].value = "n.a.";
                        Table[8, 4].value = "n.a.";
                        Table[9, 3].value = "n.a.";
                        Table[9, 4].value = "n.a.";
                    }
                    #endregion

                    Table[8, 0].format = Constant.FormatHLegendBlueBright;
                    Table[8, 1].format = Constant.FormatValueBright;
                    Table[8, 2].format = Constant.FormatValueBright;
                    Table[8, 3].format = Constant.FormatValueBright;
                    Table[8, 4].format = Constant.FormatValueBright;
                    Table[9, 0].format = Constant.FormatHLegendBlueBright;
                    Table[9, 1].format = Constant.FormatValueBright;
                    Table[9, 2].format = Constant.FormatValueBright;
                    Table[9, 3].format = Constant.FormatValueBright;
                    Table[9, 4].format = Constant.FormatValueBright;

                    //fuel user data
                    Table[10, 0].value = rm.GetString("DrvRep_FuelMeasure") + " EU" ;
                    Table[11, 0].value = rm.GetString("DrvRep_FuelMeasure") + " US";
                    #region
                    // Rows 10 and 11 repeat the fuel logic, but use the consumption entered as
                    // user data instead of the measured figure.
                    if (data.FirstDrive.KeyData.DataIsValid && data.FirstDrive.KeyData.FuelConsumptiomPer_100kmUserData.DataIsValid)
                    {
                        Table[10, 1].value = data.FirstDrive.KeyData.FuelConsumptiomPer_100kmUserData.FormatedValue + data.FirstDrive.KeyData.FuelConsumptiomPer_100kmUserData.FormatedUnit + "  l/100km";

                        try
                        {


                            // Same 235 / value conversion as row 9. For 25 l/100km: 235 / 25 =
                            // 9.4, shown as "9.4  mpg (US)".
                            Table[11, 1].value = (235 / data.FirstDrive.KeyData.FuelConsumptiomPer_100kmUserData.ScaledValue).ToString(".#") + "  mpg (US)";


                        }
                        catch (Exception ex)
                        {
                            this.objLogger.Log(ex);
                            Table[11, 1].value = "n.a.";
                        }
                    }
                    else
                    {
                        Table[10, 1].value = "n.a.";
                        Table[11, 1].value = "n.a.";
                    }

                    if (data.SecondDrive.KeyData.DataIsValid && data.SecondDrive.KeyData.FuelConsumptiomPer_100kmUserData.DataIsValid)
                    {
                        Table[10, 2].value = data.SecondDrive.KeyData.FuelConsumptiomPer_100kmUserData.FormatedValue + data.SecondDrive.KeyData.FuelConsumptiomPer_100kmUserData.FormatedUnit + "  l/100km";


                        try
                        {

                            Table[11, 2].value = ((235 / data.SecondDrive.KeyData.FuelConsumptiomPer_100kmUserData.ScaledValue)).ToString(".#") + "  mpg (US)";


                        }
                        catch (Exception ex)
                        {
                            this.objLogger.Log(ex);
                            Table[11, 2].value = "n.a.";
                        }
                    }
                    else
                    {
                        Table[10, 2].value = "n.a.";
                        Table[11, 2].value = "n.a.";
                    }

                    // The user-data delta follows the same rule as the measured one: gated by the
                    // delta drive, computed from the first and second drives.
                    if (data.DeltaDrive.KeyData.DataIsValid && data.DeltaDrive.KeyData.FuelConsumptiomPer_100kmUserData.DataIsValid)
                    {
                        Table[10, 3].value = data.DeltaDrive.KeyData.FuelConsumptiomPer_100kmUserData.FormatedValue + data.DeltaDrive.KeyData.FuelConsumptiomPer_100kmUserData.FormatedUnit + "  l/100km";
                        Table[10, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.KeyData.FuelConsumptiomPer_100kmUserData.ScaledValue);


                        try
                        {
                            // Second minus first in mpg. For 25 and 20 l/100km: 11.75 − 9.4 =
                            // 2.35, shown as "2.4" with an up trend.
                            double difference =
                                (235 / data.SecondDrive.KeyData.FuelConsumptiomPer_100kmUserData.ScaledValue) - (235 / data.FirstDrive.KeyData.FuelConsumptiomPer_100kmUserData.ScaledValue);

                            Table[11, 3].value = difference.ToString(".#") + "  mpg (US)";
                            Table[11, 4].value = GetHTMLCodeDeltaTendenz(difference);
                        }
                        catch (Exception ex)
                        {
                            this.objLogger.Log(ex);
                            Table[11, 3].value = "n.a.";
                            Table[11, 4].value = "n.a.";
                        }
                    }
                    else
                    {
                        Table[10, 3].value = "n.a.";
                        Table[10, 4].value = "n.a.";
                        Table[11, 3].value = "n.a.";
                        Table[11, 4].value = "n.a.";
                    }
                    #endregion

                    Table[10, 0].format = Constant.FormatHLegendBlueBright;
                    Table[10, 1].format = Constant.FormatValueBright;
                    Table[10, 2].format = Constant.FormatValueBright;
                    Table[10, 3].format = Constant.FormatValueBright;
                    Table[10, 4].format = Constant.FormatValueBright;
                    Table[11, 0].format = Constant.FormatHLegendBlueBright;
                    Table[11, 1].format = Constant.FormatValueBright;
                    Table[11, 2].format = Constant.FormatValueBright;
                    Table[11, 3].format = Constant.FormatValueBright;
                    Table[11, 4].format = Constant.FormatValueBright;

                    //appx
                    Table[12, 0].value = rm.GetString("DrvRep_Appx");
                    #region                     
                    // This row depends only on APPXValue.DataIsValid, not on the key-data flag.
                    // The raw Value is formatted with one decimal, so 3.14 shows as "3.1".
                    if (data.FirstDrive.APPXValue.DataIsValid)
                        Table[12, 1].value = data.FirstDrive.APPXValue.Value.ToString("0.0");
                    else
                        Table[12, 1].value = "n.a.";

                    if (data.SecondDrive.APPXValue.DataIsValid)
                        Table[12, 2].value = data.SecondDrive.APPXValue.Value.ToString("0.0");
                    else
                        Table[12, 2].value = "n.a.";

                    if (data.DeltaDrive.APPXValue.DataIsValid)
                    {
                        Table[12, 3].value = data.DeltaDrive.APPXValue.Value.ToString("0.0");
                        Table[12, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.APPXValue.Value);
                    }
                    else
                    {
                        Table[12, 3].value = "n.a.";
                        Table[12, 4].value = "n.a.";
                    }
                    #endregion

                    Table[12, 0].format = Constant.FormatHLegendBlueBright;
                    Table[12, 1].format = Constant.FormatValueBright;
                    Table[12, 2].format = Constant.FormatValueBright;
                    Table[12, 3].format = Constant.FormatValueBright;
                    Table[12, 4].format = Constant.FormatValueBright;

                    //profitable factor
                    Table[13, 0].value = rm.GetString("DrvRep_Profit");
                    #region                     


                    // Profitable factors have no validity flag. Availability is decided by
                    // comparison with the Constants.dNotAvailable sentinel, and available values
                    // show two decimals, e.g. 1.234 → "1.23".
                    if (data.FirstDrive.ProfitableFactor != Constants.dNotAvailable)
                        Table[13, 1].value = data.FirstDrive.ProfitableFactor.ToString("0.00");
                    else
                        Table[13, 1].value = "n.a.";


                    if (data.SecondDrive.ProfitableFactor != Constants.dNotAvailable)
                        Table[13, 2].value = data.SecondDrive.ProfitableFactor.ToString("0.00");
                    else
                        Table[13, 2].value = "n.a.";


                    // The trend for the delta drive uses the unrounded factor.
                    if (data.DeltaDrive.ProfitableFactor != Constants.dNotAvailable)
                    {
                        Table[13, 3].value = data.DeltaDrive.ProfitableFactor.ToString("0.00");
                        Table[13, 4].value = GetHTMLCodeDeltaTendenz(data.DeltaDrive.ProfitableFactor);

                    }
                    else
                    {
                        Table[13, 3].value = "n.a.";
                        Table[13, 4].value = "n.a.";
                    }
                    #endregion

                    Table[13, 0].format = Constant.FormatHLegendBlueBright;
                    Table[13, 1].format = Constant.FormatValueBright;
                    Table[13, 2].format = Constant.FormatValueBright;
                    Table[13, 3].format = Constant.FormatValueBright;
                    Table[13, 4].format = Constant.FormatValueBright;


                    //9.3 Saving
                    HtmlTabField[,] CalculatedSavingsArray = new HtmlTabField[2, 3];

                    //calculated savings
                    CalculatedSavingsArray[0, 0].value = rm.GetString("DrvRep_Saving");
                    // Savings table: row 0 holds the savings from the default assumption, row 1
                    // the savings from the user-entered fuel data. Column 1 holds the amount text
                    // and column 2 stays empty.
                    CalculatedSavingsArray[0, 1].value = "";
                    CalculatedSavingsArray[0, 2].value = "";
                    CalculatedSavingsArray[0, 0].format = Constant.FormatSingleLegendBlue;
                    CalculatedSavingsArray[0, 1].format = Constant.FormatSingleLegendBlue;
                    CalculatedSavingsArray[0, 2].format = Constant.FormatSingleLegendBlue;

                    //calculated savings user data
                    CalculatedSavingsArray[1, 0].value = rm.GetString("DrvRep_SavingMeas");
                    // Cell [1, 1] gets its value only further down, in the user-data branch or in
                    // the blanking branch.
                    CalculatedSavingsArray[1, 2].value = "";
                    CalculatedSavingsArray[1, 0].format = Constant.FormatSingleLegendBlue;
                    CalculatedSavingsArray[1, 1].format = Constant.FormatSingleLegendBlue;
                    CalculatedSavingsArray[1, 2].format = Constant.FormatSingleLegendBlue;


                    //default assumption




                    if (data.CalculatedSavingsPerYear != Constants.dNotAvailable)
                    {
                        // The amount is truncated to int, made positive, and formatted with "0,0"
                        // under the el-GR culture, whose group separator is a period. Examples:
                        // −1234.7 → −1234 → "1.234 €", and 5 → "05 €", because the pattern demands
                        // at least two digits.
                        CalculatedSavingsArray[0, 1].value = Math.Abs((int)data.CalculatedSavingsPerYear).ToString(@"0,0", System.Globalization.CultureInfo.CreateSpecificCulture(
                           "el-GR")) + " €";
                    }
                    else
                    {
                        // The euro sign is kept even when no amount is available.
                        CalculatedSavingsArray[0, 1].value = "n.a. €";
                    }

                    if (data.CalculatedSavingsPerYearSecondCurrency != Constants.dNotAvailable)
                    {
                        // When a second-currency amount exists, it is appended after " / " with
                        // the same formatting and the currency unit from the data. This happens
                        // even if the euro part shows "n.a. €".
                        CalculatedSavingsArray[0, 1].value = CalculatedSavingsArray[0, 1].value + " / " + Math.Abs((int)data.CalculatedSavingsPerYearSecondCurrency).ToString(@"0,0", System.Globalization.CultureInfo.CreateSpecificCulture(
                         "el-GR")) + " " + data.SecondCurrencyUnit;
                    }


                    //user assumption




                    if (data.CalculatedSavingsPerYearUserData != Constants.dNotAvailable)
                    {
                        // Same truncate, absolute value and el-GR formatting for the user-data
                        // savings.
                        CalculatedSavingsArray[1, 1].value = Math.Abs((int)data.CalculatedSavingsPerYearUserData).ToString(@"0,0", System.Globalization.CultureInfo.CreateSpecificCulture(
                          "el-GR")) + " €";
                    }
                    else
                    {
                        // Without user-data savings, the label and the amount of row 1 are
                        // blanked, so that row renders empty.
                        CalculatedSavingsArray[1, 0].value = "";
                        CalculatedSavingsArray[1, 1].value = "";

                    }

                    if (data.CalculatedSavingsPerYearUserDataSecondCurrency != Constants.dNotAvailable)
                    {
                        // The second-currency user amount is appended to whatever [1, 1] holds at
                        // this point. If the euro part was blanked above, the cell starts with " /
                        // ".
                        CalculatedSavingsArray[1, 1].value = CalculatedSavingsArray[1, 1].value + " / " + Math.Abs((int)data.CalculatedSavingsPerYearUserDataSecondCurrency).ToString(@"0,0", System.Globalization.CultureInfo.CreateSpecificCulture(
                          "el-GR")) + " " + data.SecondCurrencyUnit;
                    }

                    // The savings table and its separator line are emitted only when at least one
                    // of the two euro savings is available. Otherwise BodySavingsHTML stays empty.
                    if ((data.CalculatedSavingsPerYear != Constants.dNotAvailable)||data.CalculatedSavingsPerYearUserData != Constants.dNotAvailable)
                    {      
                        // Uses the same HTMLWriter.Table arguments as the key-figure table, so
                        // both tables share one layout. The break, rule and break after it
                        // separate the savings table from the key figures.
                        BodySavingsHTML = HTMLWriter.Table(CalculatedSavingsArray, 0, 0, 90, true, 40, 1, 80, 5).ToString() + "<br><hr color=#000099><br> ";
                    }

                    // complete keydata to html string
                    BodyGeneralHTML = HTMLWriter.Table(Table, 0, 0, 90, true, 40, 1, 80, 5).ToString();


                    #endregion


                    #region Create RuntimeData block : <div><table>
                    //TimeSlicesDrivePedalPosition  
                    try
                    {
                        // Each runtime-data block follows one pattern. It builds a collapsible
                        // div, collects the valid field of each drive under its key, renders the
                        // charts, and appends the div to the detailed section. Each block has its
                        // own try, so a failing block is logged and left out without affecting the
                        // others.
                        HTMLDivBlock RuntimeDataBlock = new HTMLDivBlock();
                        // BasicID and Name carry the block index 0 to 4, which keeps the divs
                        // distinct on the page.
                        RuntimeDataBlock.BasicID = "RuntimeData_Block_0";
                        RuntimeDataBlock.Name = "Name_RuntimeData_Block_0";
                        // Every block starts collapsed.
                        RuntimeDataBlock.IsOpen = false;
                        // The heading is the "L" text of the field's ID formatted as four
                        // upper-case hex digits. For example, ID 5 gives the key "Id0005". A
                        // missing node yields "?" as heading text.
                        RuntimeDataBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + data.FirstDrive.RuntimeData.TimeSlicesDrivePedalPosition.ID.ToString("X4"), "L", "?");
                        RuntimeDataBlock.FilenameIconClose = imageOpenHeading;
                        RuntimeDataBlock.FilenameIconOpen = imageCloseHeading;
                        // Keys are Key1 and Key2, so the dictionary holds zero, one or two fields.
                        // The number of entries later decides whether the chart legend is shown.
                        Dictionary<string, RuntimeDataField> runtimeData = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType cummulationTyp = RuntimeDataType.AbsoluteTimeValue;
                        string idString = "";
                        // The first drive's field is added only when both its runtime data and the
                        // field itself are valid. The second drive follows the same rule below.
                        if (data.FirstDrive.RuntimeData.DataIsValid)
                        {

                            if (data.FirstDrive.RuntimeData.TimeSlicesDrivePedalPosition.DataIsValid)
                                runtimeData.Add(Key1, data.FirstDrive.RuntimeData.TimeSlicesDrivePedalPosition);
                        }
                        if (data.SecondDrive.RuntimeData.DataIsValid)
                        {

                            if (data.SecondDrive.RuntimeData.TimeSlicesDrivePedalPosition.DataIsValid)
                                runtimeData.Add(Key2, data.SecondDrive.RuntimeData.TimeSlicesDrivePedalPosition);

                        }
                        // The cumulation type and the ID are read from the first drive even when
                        // only the second drive contributed. A missing first-drive field therefore
                        // throws here and drops the whole block.
                        cummulationTyp = data.FirstDrive.RuntimeData.TimeSlicesDrivePedalPosition.zTypes;
                        idString = data.FirstDrive.RuntimeData.TimeSlicesDrivePedalPosition.ID.ToString("X4");
                        string runtimeDatafleet = "";
                        // With no valid field from either drive, no chart is made, and the block
                        // holds only the trailing break.
                        if (runtimeData.Count > 0)
                            runtimeDatafleet = GetRuntimeFieldFleetHTMLString(runtimeData, "Id" + idString, cummulationTyp);
                        RuntimeDataBlock.HTMLContent = runtimeDatafleet + @"<br>";

                        // Blocks are appended in the order they are built, each preceded by a
                        // break.
                        BodyDetailedHTML = BodyDetailedHTML + "<br>" + HTMLWriter.DivBlockTableStyle(RuntimeDataBlock).ToString();
                    }
                    catch (Exception ex)
                    {
                        // Only this block is lost; the rest of the page still builds.
                        this.objLogger.Log(ex);
                    }




                    //TimeSlicesBrakePedalPositions  
                    try
                    {

                        // Brake pedal block, index 1. It works exactly like the accelerator block
                        // above, reading TimeSlicesBrakePedalPositions from both drives.
                        HTMLDivBlock RuntimeDataBlock = new HTMLDivBlock();
                        RuntimeDataBlock.BasicID = "RuntimeData_Block_1";
                        RuntimeDataBlock.Name = "Name_RuntimeData_Block_1";
                        RuntimeDataBlock.IsOpen = false;
                        // A heading lookup that throws here ends this block in its catch before
                        // any chart is drawn.
                        RuntimeDataBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + data.FirstDrive.RuntimeData.TimeSlicesBrakePedalPositions.ID.ToString("X4"), "L", "?");
                        RuntimeDataBlock.FilenameIconClose = imageOpenHeading;
                        RuntimeDataBlock.FilenameIconOpen = imageCloseHeading;
                        Dictionary<string, RuntimeDataField> runtimeData = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType cummulationTyp = RuntimeDataType.AbsoluteTimeValue;
                        string idString = "";
                        if (data.FirstDrive.RuntimeData.DataIsValid)
                        {

                            if (data.FirstDrive.RuntimeData.TimeSlicesBrakePedalPositions.DataIsValid)
                                runtimeData.Add(Key1, data.FirstDrive.RuntimeData.TimeSlicesBrakePedalPositions);
                        }
                        if (data.SecondDrive.RuntimeData.DataIsValid)
                        {

                            if (data.SecondDrive.RuntimeData.TimeSlicesBrakePedalPositions.DataIsValid)
                                runtimeData.Add(Key2, data.SecondDrive.RuntimeData.TimeSlicesBrakePedalPositions);

                        }
                        // Type and ID again come from the first drive alone.
                        cummulationTyp = data.FirstDrive.RuntimeData.TimeSlicesBrakePedalPositions.zTypes;
                        idString = data.FirstDrive.RuntimeData.TimeSlicesBrakePedalPositions.ID.ToString("X4");
                        string runtimeDatafleet = "";
                        if (runtimeData.Count > 0)
                            runtimeDatafleet = GetRuntimeFieldFleetHTMLString(runtimeData, "Id" + idString, cummulationTyp);
                        RuntimeDataBlock.HTMLContent = runtimeDatafleet + @"<br>";

                        BodyDetailedHTML = BodyDetailedHTML + "<br>" + HTMLWriter.DivBlockTableStyle(RuntimeDataBlock).ToString();
                    }
                    catch (Exception ex)
                    {
                        this.objLogger.Log(ex);
                    }

                    //TimeSlicesBrakeHandLeaverPositions  
                    try
                    {

                        // Hand-lever block, index 2, built from TimeSlicesBrakeHandLeaverPositions
                        // with the same collection rules.
                        HTMLDivBlock RuntimeDataBlock = new HTMLDivBlock();
                        RuntimeDataBlock.BasicID = "RuntimeData_Block_2";
                        RuntimeDataBlock.Name = "Name_RuntimeData_Block_2";
                        RuntimeDataBlock.IsOpen = false;
                        RuntimeDataBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + data.FirstDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions.ID.ToString("X4"), "L", "?");
                        RuntimeDataBlock.FilenameIconClose = imageOpenHeading;
                        RuntimeDataBlock.FilenameIconOpen = imageCloseHeading;
                        Dictionary<string, RuntimeDataField> runtimeData = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType cummulationTyp = RuntimeDataType.AbsoluteTimeValue;
                        string idString = "";
                        if (data.FirstDrive.RuntimeData.DataIsValid)
                        {

                            if (data.FirstDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions.DataIsValid)
                                runtimeData.Add(Key1, data.FirstDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions);
                        }
                        if (data.SecondDrive.RuntimeData.DataIsValid)
                        {

                            if (data.SecondDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions.DataIsValid)
                                runtimeData.Add(Key2, data.SecondDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions);

                        }
                        // The chart file names are built from this hex ID. A block whose ID
                        // matches another block's would overwrite that block's PNG files.
                        cummulationTyp = data.FirstDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions.zTypes;
                        idString = data.FirstDrive.RuntimeData.TimeSlicesBrakeHandLeaverPositions.ID.ToString("X4");
                        string runtimeDatafleet = "";
                        if (runtimeData.Count > 0)
                            runtimeDatafleet = GetRuntimeFieldFleetHTMLString(runtimeData, "Id" + idString, cummulationTyp);
                        RuntimeDataBlock.HTMLContent = runtimeDatafleet + @"<br>";

                        BodyDetailedHTML = BodyDetailedHTML + "<br>" + HTMLWriter.DivBlockTableStyle(RuntimeDataBlock).ToString();
                    }
                    catch (Exception ex)
                    {
                        this.objLogger.Log(ex);
                    }


                    //FrequencyOfM2overN2DuringBraking  
                    try
                    {

                        // Block index 3 charts FrequencyOfM2overN2DuringBraking of both drives.
                        HTMLDivBlock RuntimeDataBlock = new HTMLDivBlock();
                        RuntimeDataBlock.BasicID = "RuntimeData_Block_3";
                        RuntimeDataBlock.Name = "Name_RuntimeData_Block_3";
                        RuntimeDataBlock.IsOpen = false;
                        RuntimeDataBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + data.FirstDrive.RuntimeData.FrequencyOfM2overN2DuringBraking.ID.ToString("X4"), "L", "?");
                        RuntimeDataBlock.FilenameIconClose = imageOpenHeading;
                        RuntimeDataBlock.FilenameIconOpen = imageCloseHeading;
                        Dictionary<string, RuntimeDataField> runtimeData = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType cummulationTyp = RuntimeDataType.AbsoluteTimeValue;
                        string idString = "";
                        if (data.FirstDrive.RuntimeData.DataIsValid)
                        {

                            if (data.FirstDrive.RuntimeData.FrequencyOfM2overN2DuringBraking.DataIsValid)
                                runtimeData.Add(Key1, data.FirstDrive.RuntimeData.FrequencyOfM2overN2DuringBraking);
                        }
                        if (data.SecondDrive.RuntimeData.DataIsValid)
                        {

                            if (data.SecondDrive.RuntimeData.FrequencyOfM2overN2DuringBraking.DataIsValid)
                                runtimeData.Add(Key2, data.SecondDrive.RuntimeData.FrequencyOfM2overN2DuringBraking);

                        }
                        // The cumulation type is passed on, but the chart method does not branch
                        // on it.
                        cummulationTyp = data.FirstDrive.RuntimeData.FrequencyOfM2overN2DuringBraking.zTypes;
                        idString = data.FirstDrive.RuntimeData.FrequencyOfM2overN2DuringBraking.ID.ToString("X4");
                        string runtimeDatafleet = "";
                        if (runtimeData.Count > 0)
                            runtimeDatafleet = GetRuntimeFieldFleetHTMLString(runtimeData, "Id" + idString, cummulationTyp);
                        RuntimeDataBlock.HTMLContent = runtimeDatafleet + @"<br>";

                        BodyDetailedHTML = BodyDetailedHTML + "<br>" + HTMLWriter.DivBlockTableStyle(RuntimeDataBlock).ToString();
                    }
                    catch (Exception ex)
                    {
                        this.objLogger.Log(ex);
                    }


                    //SpeedProfil  
                    try
                    {

                        // Block index 4 charts the speed profile. Its ID also chooses the chart
                        // size through the per-ID settings in GetRuntimeFieldFleetHTMLString.
                        HTMLDivBlock RuntimeDataBlock = new HTMLDivBlock();
                        RuntimeDataBlock.BasicID = "RuntimeData_Block_4";
                        RuntimeDataBlock.Name = "Name_RuntimeData_Block_4";
                        RuntimeDataBlock.IsOpen = false;
                        RuntimeDataBlock.TextHeaderLinkZeile = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + data.FirstDrive.RuntimeData.SpeedProfil.ID.ToString("X4"), "L", "?");
                        RuntimeDataBlock.FilenameIconClose = imageOpenHeading;
                        RuntimeDataBlock.FilenameIconOpen = imageCloseHeading;
                        Dictionary<string, RuntimeDataField> runtimeData = new Dictionary<string, RuntimeDataField>();
                        RuntimeDataType cummulationTyp = RuntimeDataType.AbsoluteTimeValue;
                        string idString = "";
                        if (data.FirstDrive.RuntimeData.DataIsValid)
                        {

                            if (data.FirstDrive.RuntimeData.SpeedProfil.DataIsValid)
                                runtimeData.Add(Key1, data.FirstDrive.RuntimeData.SpeedProfil);
                        }
                        if (data.SecondDrive.RuntimeData.DataIsValid)
                        {

                            if (data.SecondDrive.RuntimeData.SpeedProfil.DataIsValid)
                                runtimeData.Add(Key2, data.SecondDrive.RuntimeData.SpeedProfil);

                        }
                        cummulationTyp = data.FirstDrive.RuntimeData.SpeedProfil.zTypes;
                        idString = data.FirstDrive.RuntimeData.SpeedProfil.ID.ToString("X4");
                        string runtimeDatafleet = "";
                        if (runtimeData.Count > 0)
                            runtimeDatafleet = GetRuntimeFieldFleetHTMLString(runtimeData, "Id" + idString, cummulationTyp);
                        RuntimeDataBlock.HTMLContent = runtimeDatafleet + @"<br>";

                        // The last block closes the detailed section that CreateContent returns.
                        BodyDetailedHTML = BodyDetailedHTML + "<br>" + HTMLWriter.DivBlockTableStyle(RuntimeDataBlock).ToString();
                    }
                    catch (Exception ex)
                    {
                        this.objLogger.Log(ex);
                    }

                    #endregion

                    // The page body runs in a fixed order: the savings table (possibly empty),
                    // then the key-figure table, a break, and the five runtime-data blocks.
                    return BodySavingsHTML + BodyGeneralHTML + "<br>" + BodyDetailedHTML;

                }
                else//No Data Information Box
                {
                    // The no-data box is used both for invalid report data and, in the catch
                    // below, for any exception that escapes the inner handlers.
                    return HTMLWriter.CreateMessage(rm.GetString("DrvRep_NoData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.FitInPage).ToString();
                }
            }
            catch
            {
                return HTMLWriter.CreateMessage(rm.GetString("DrvRep_NoData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.FitInPage).ToString();
            }
        }


        /// <summary>
        /// Maps a delta to a trend image: after rounding to one decimal, a positive value means up,
        /// a negative value means down, and zero means stable. For example, 0.06 → 0.1 → up, −0.2 →
        /// down, and 0.04 → 0.0 → stable.
        /// </summary>
        private string GetHTMLCodeDeltaTendenz(double Value)
        {
            // The three image tags are built on every call. Each points with a file URI at a GIF
            // in the inherited image folder, and each is followed by its English word.
            string HTMLImageAxis = "<img src='File:///" + Path.Combine(this.strPathHTMLImages, "TrendStabil.gif") + "' alt='stable'> stable";
            string HTMLImageDown = "<img src='File:///" + Path.Combine(this.strPathHTMLImages, "TrendAb.gif") + "' alt='down'> down";
            string HTMLImageUp = "<img src='File:///" + Path.Combine(this.strPathHTMLImages, "TrendAuf.gif") + "' alt='up'> up";

            if (Math.Round(Value, 1) > 0)
                return HTMLImageUp;

            if (Math.Round(Value, 1) < 0)
                return HTMLImageDown;

            return HTMLImageAxis;
        }

        /// <summary>
        /// Renders up to two bar charts for one runtime field and returns their image tags. One
        /// chart comes from the X collections and one from the Y collections of the drives in
        /// RuntimeData. The PNG files are named by IDstring and saved under ImagesPath. An empty
        /// string comes back when neither kind of collection exists.
        /// </summary>
        private String GetRuntimeFieldFleetHTMLString(Dictionary<string, RuntimeDataField> RuntimeData,string IDstring, RuntimeDataType CummulationTyp)
        {
            string HTMLCreateGraph = "";
            string HTMLCreateGraphTwo = "";

            // Both dictionaries are keyed by drive key ("First" or "Second"). Each holds the
            // collected rows for its axis, so a drive can appear in one chart and not in the
            // other.
            Dictionary<string, long[,]> DataArrayX = new Dictionary<string, long[,]>();
            Dictionary<string, long[,]> DataArrayY = new Dictionary<string, long[,]>();
            string[] formatXYUnits=null, formatYUnits = null;
            string unitX =""; string unitY="";
            // Keys come in insertion order, so the first drive is visited before the second.
            foreach (string k in RuntimeData.Keys)
            {
                RuntimeDataField field = RuntimeData[k];
                long[,] dataArrayX = null;
                long[,] dataArrayY= null;
                string labelXYField = "";
                string[] tempXYUnits = null;
                string labelXYUnit = "";
                string[] tempUnits = null;
                string[] tempYUnits = null;
                // X data is taken when the field collects X, or when it belongs to group 10
                // regardless of its X flag.
                if (field.XCollect == 1 || field.Group == 10)
                {
                    dataArrayX = RuntimeHelpers.GetXcollect(field);
                    // The bin labels and their unit come from the XML under the field's own hex
                    // ID. "?" marks a missing entry.
                    labelXYField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + field.ID.ToString("X4"), "LabelFieldX", "?");
                    labelXYUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + field.ID.ToString("X4"), "UnitX", "?");
                    unitX = labelXYUnit;
                    //get units in strings and format
                    if (labelXYField != "?")
                    {
                        // Labels are separated by ';'. The first allocation is replaced straight
                        // away by the array from Split.
                        tempXYUnits = new string[labelXYField.Split(';').Length];
                        tempXYUnits = labelXYField.Split(';');
                        //count should be same as numbers from dataarray
                        if (tempXYUnits.Length == field.xNum)
                        {

                            // FormatUnits rewrites the elements of the split array in place and
                            // returns that same array, or the array unchanged when the unit is not
                            // one it handles.
                            tempXYUnits = FormatUnits(tempXYUnits, labelXYUnit);

                            tempUnits = tempXYUnits;
                        }
                    }
                }
                // Y data is taken only when the field collects Y; group 10 has no effect on this
                // axis.
                if (field.YCollect == 1)
                {
                    dataArrayY = RuntimeHelpers.GetYcollect(field);
                    // labelXYField and labelXYUnit are reused for the Y lookup. The X values
                    // stored in tempUnits are not affected.
                    labelXYField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + field.ID.ToString("X4"), "LabelFieldY", "?");
                    labelXYUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + field.ID.ToString("X4"), "UnitY", "?");
                    unitY = labelXYUnit;
                    //get units in strings and format
                    if (labelXYField != "?")
                    {
                        tempXYUnits = new string[labelXYField.Split(';').Length];
                        tempXYUnits = labelXYField.Split(';');
                        //count should be same as numbers from dataarray
                        if (tempXYUnits.Length == field.yNum)
                        {

                            // Accepted only when the Y label count equals yNum, in the same way as
                            // for X.
                            tempXYUnits = FormatUnits(tempXYUnits, labelXYUnit);

                            tempYUnits = tempXYUnits;
                        }
                    }
                }
                // A drive is added to a chart's dictionary only when that axis produced data. The
                // number of series per chart can therefore differ from RuntimeData.Count.
                if (dataArrayX != null)
                    DataArrayX.Add(k, dataArrayX);
                if (dataArrayY != null)
                    DataArrayY.Add(k, dataArrayY);
                // Overwritten on every loop pass, so the labels from the last drive are used for
                // all series; a null here makes the chart loop name elements by their index.
                formatXYUnits = tempUnits;
                formatYUnits = tempYUnits;
            }


            #region Graph 1
            // Graph 1 is drawn only if at least one drive produced X data.
            if (DataArrayX.Count > 0)
            {
                // The default size is 800×800. The ID checks below override it for specific
                // fields, and IDs not listed keep the default bar chart.
                int width=800, height=800;
                // The general look is a bar series with no transparency, lines of width 3 and no
                // markers. This chart holds one series per drive.
                Chart ch = new Chart();
                ch.Application = Constant.dotNetChartingLicense.ToString();
                ch.DefaultSeries.Type = SeriesType.Bar;
                ch.DefaultSeries.DefaultElement.Transparency = 0;
                ch.DefaultSeries.Line.Width = 3;
                ch.DefaultElement.Marker.Visible = false;

                //Settings for special diagrams
                if (IDstring == "Id0004")//Speed (km/h)
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0005")//Accelerator position [%]
                {
                    width = 800;
                    height = 600;
                }
                // This ID switches to a combo chart with area-line series but keeps the 800×800
                // default size.
                if (IDstring == "Id0007")//Total engine torque [Nm]
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                }
                if(IDstring == "Id0025")//Gearbox output rotational [rpm]
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0030")//Electronical retarder relative power [%] 
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0031")//Distribution of electronic retarder power [%]
                {
                    width = 800;
                    height = 600;
                }
                // This ID gets an area-line combo in graph 1. Graph 2 is never drawn for it.
                if (IDstring == "Id0032")//Distribution of electronic retarder power in Nm [Nm]
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0040")//Clutch pack (KWF) [%]
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0041")//Clutch pack (LU) [%]
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0047")//ASC QM Drivetrain operation modes [%]
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id0050")//Oil temperature [°C]
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                    width = 800;
                    height = 600;
                }
                // This ID changes the series type only, so it too keeps 800×800.
                if (IDstring == "Id0071")//Torque converter state [%]
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                }
                if(IDstring == "Id00F5")//Gradient count [#]
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id01F4")//Acceleration count [#]
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id01F6")//Lateral acceleration count [#]
                {
                    width = 800;
                    height = 600;
                }
                // The largest chart, 1000×1000, with area-line series.
                if (IDstring == "Id00A2")//Distribution on CoG
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                    width = 1000;
                    height = 1000;
                }
                // A wide 1200×500 chart with area-line series.
                if (IDstring == "Id00A4")//Balance
                {
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                    width = 1200;
                    height = 500;
                }

                //Save Graph to file
                string filenameFormat = Path.Combine(this.ImagesPath, "Image_X" + (IDstring.ToString()) + ".png");

                //create seriescollection to add the graphes
                SeriesCollection scollect = new SeriesCollection();

                // Each drive becomes one series, named by its key. That key is what the legend
                // shows and what selects the series color.
                foreach (string k in DataArrayX.Keys)
                {
                    long[,] dataArrayX = DataArrayX[k];
                    //add elements (points) in serie
                    Series serieColor = new Series();
                    Series serieColorPalette = new Series();
                    Series serieNameAndValue = new Series();


                    serieColor.Name = k;
                    serieColor.DefaultElement.Transparency = 0;

                    // One bar per data row. Only column 1 of each row is read, as the value;
                    // column 0 is not used here.
                    for (int i = 0; i < dataArrayX.GetLength(0); i++)
                    {
                        Element e = new Element();
                        // The raw value is divided by 1000 and rounded to one decimal. For
                        // example, 45678 → 45.678 → 45.7.
                        double dValue = System.Convert.ToDouble(dataArrayX[i, 1]) / 1000;
                        dValue = Math.Round(dValue, 1);
                        // Values at or above 99.98 are shown as 100 and negatives as 0, which
                        // keeps the bars within 0–100 on the percent axis. For example, 99990 →
                        // 99.99 → 100.0 → 100.
                        if (dValue >= 99.98)
                            dValue = 100;
                        if (dValue < 0)
                            dValue = 0;
                        // Uses one label per data row; missing labels fall back to the row
                        // index.
                        e.Name = (formatXYUnits != null && i < formatXYUnits.Length) ? formatXYUnits[i] : i.ToString();
                        e.YValue = (dValue);
                        // The row index is the X value, so the bars of both drives line up by bin.
                        e.XValue = i;
                        serieColor.Elements.Add(e);
                    }
                    serieColor.DefaultElement.Transparency = 0;

                    // Series without an entry in the color dictionary keep the chart's default
                    // colors.
                    if (this.TheColorDictinary.ContainsKey(k))
                    {
                        serieColor.DefaultElement.Color = this.TheColorDictinary[k];
                    }

                    //add serie to chart
                    scollect.Add(serieColor);
                }


                // Formatting runs after the per-ID choices. Every property it also sets, such as
                // the shading effect mode, legend visibility and title text, takes its value from
                // here. The method returns the same chart instance.
                ch = CreatDiagramFormating(ch, IDstring);
                ch.SeriesCollection.Add(scollect);
                // The legend text is looked up with IDstring as given, which already carries the
                // "Id" prefix. A missing entry shows "???", and " / %" is appended in every case.
                ch.ChartArea.YAxis.Label.Text = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", IDstring, "LegendCummulation", "???") + " / %";
                ch.Width = width;
                ch.Height = height;
                ch.FileManager.ImageFormat = ImageFormat.PNG;
                ch.FileName = filenameFormat;
                ch.TitleBox.Visible = false;
           
                // The legend is hidden when only one drive was passed in. This has to come after
                // CreatDiagramFormating, which turns the legend on.
                if (RuntimeData.Count == 1)
                {
                    ch.LegendBox.Visible = false;
                }
                // The file is saved under "Image_X" plus the ID. Building the same ID again, for
                // example on a second report run into the same folder, overwrites the earlier PNG.
                ch.FileManager.SaveImage();


                // The page references the saved PNG by an absolute file URI.
                HTMLCreateGraph = "<img src='File:///" + filenameFormat + "'>" + "<br>";
            }
            #endregion 
            #region Graph 2

            //check for dataarray. graph is not created if dataarray is null
            if (DataArrayY.Count > 0 && IDstring != "Id0032")
            {

                // Graph 2 uses the Y collections. The condition above skips it for "Id0032" even
                // when Y data exists. Sizes default to 800×800 as in graph 1.
                int width = 800, height = 800;
                Chart ch = new Chart();
                ch.Application = Constant.dotNetChartingLicense.ToString();
                ch.DefaultSeries.Type = SeriesType.Bar;
                ch.DefaultSeries.DefaultElement.Transparency = 0;
                ch.DefaultSeries.Line.Width = 3;
                ch.DefaultElement.Marker.Visible = false;

                //Settings for special graphs
                if (IDstring == "Id0025")//Gearbox output rotational [rpm]
                {
                    // Gearbox output rotation gets an area-line combo at 800×500 in this chart.
                    ch.Type = ChartType.Combo;
                    ch.ShadingEffectMode = ShadingEffectMode.One;
                    ch.DefaultSeries.Type = SeriesType.AreaLine;
                    width = 800;
                    height = 500;
                }
                if (IDstring == "Id0031")//Distribution of electronic retarder power [%]
                {
                    width = 800;
                    height = 600;
                }
                if (IDstring == "Id01F6")//Lateral acceleration [m/s²]
                {
                    width = 800;
                    height = 600;
                }

                //Save Graph to file
                string filenameFormat = Path.Combine(this.ImagesPath, "Image_Y" + (IDstring.ToString()) + ".png");

                //create seriescollection to add the graphes
                SeriesCollection scollect = new SeriesCollection();
                // Series are built exactly as in graph 1: one per drive, named and colored by its
                // key.
                foreach (string k in DataArrayY.Keys)
                {
                    long[,] dataArrayY = DataArrayY[k];

                    //add elements (points) in serie
                    Series serieColor = new Series();
                    Series serieColorPalette = new Series();
                    Series serieNameAndValue = new Series();

                    serieColor.Name = k;
                    serieColor.DefaultElement.Transparency = 0;
                    for (int i = 0; i < dataArrayY.GetLength(0); i++)
                    {
                        Element e = new Element();
                        // Same scaling and clamping as graph 1. For example, −500 → −0.5 → 0, and
                        // 120000 → 120 → 100.
                        double dValue = System.Convert.ToDouble(dataArrayY[i, 1]) / 1000;
                        dValue = Math.Round(dValue, 1);
                        if (dValue >= 99.98)
                            dValue = 100;
                        if (dValue < 0)
                            dValue = 0;
                        // Y bars use the Y labels of the last drive visited, with the row index as
                        // fallback.
                        e.Name = (formatYUnits != null && i < formatYUnits.Length) ? formatYUnits[i] : i.ToString();
                        e.YValue = (dValue);
                        e.XValue = i;
                        serieColor.Elements.Add(e);
                    }

                    serieColor.DefaultElement.Transparency = 0;


                    // The color lookup works the same as for graph 1.
                    if (this.TheColorDictinary.ContainsKey(k))
                    {
                        serieColor.DefaultElement.Color = this.TheColorDictinary[k];
                    }


                    //add serie to chart
                    scollect.Add(serieColor);
                }


                // Formatting again runs after the per-ID settings. The title box is hidden below,
                // so the ID set as title text is not shown.
                ch = CreatDiagramFormating(ch, IDstring);

                ch.SeriesCollection.Add(scollect);
                
                ch.ChartArea.YAxis.Label.Text = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", IDstring, "LegendCummulation", "???") + " / %";
                ch.Width = width;
                ch.Height = height;
                //enable legend box only if there are more than 1 dataset
                if (RuntimeData.Count == 1)
                {
                    // This must follow the formatting call, which makes the legend visible.
                    ch.LegendBox.Visible = false;
                }
                ch.TitleBox.Visible = false;
                ch.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.PNG;
                ch.FileName = filenameFormat;
                // Saved as "Image_Y" plus the ID. An X and a Y chart for the same field therefore
                // never share a file.
                ch.FileManager.SaveImage();


               
                HTMLCreateGraphTwo = "<img src='File:///" + filenameFormat + "'>" + "<br>";
            }
            #endregion

            // Empty when neither chart was drawn. Otherwise the X chart comes first and the Y
            // chart second, each followed by a break.
            return HTMLCreateGraph + HTMLCreateGraphTwo;
        }

        /// <summary>
        /// Applies the shared look to a chart and returns the same instance: flat 2D shading,
        /// transparent backgrounds, a square-cornered dark blue title with Title as its text, and a
        /// white legend box at the bottom left. Callers set size, file name and legend or title
        /// visibility after this call, because those settings would otherwise be overwritten here.
        /// </summary>
        private Chart CreatDiagramFormating(Chart Chart, string Title)
        {
            //Set General format
            Chart.ShadingEffectMode = ShadingEffectMode.Zero;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;

            Chart.BackColor = Color.Transparent;
            Chart.Background.Color = Color.Transparent;
            Chart.ChartArea.Background.Color = Color.Transparent;
            Chart.ChartAreaLayout.Mode = ChartAreaLayoutMode.Maximum;

            // The chart area's colors are cleared before the series are added by the caller.
            Chart.ChartArea.ClearColors();
            Chart.ChartArea.ClearColors();
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            //Set Title format
            Chart.TitleBox.Label.Text = Title;
            // Title styling takes effect only where callers keep the title box visible; both
            // charts in this page hide it.
            Chart.TitleBox.Label.Color = System.Drawing.Color.White;
            Chart.TitleBox.Label.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            Chart.TitleBox.Label.Shadow.Color = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.Zero;
            Chart.TitleBox.Label.Shadow.Depth = 0;
            Chart.TitleBox.Position = TitleBoxPosition.FullTopPadding;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.Zero;
            Chart.TitleBox.Background.Color = System.Drawing.Color.FromArgb(255, 45, 66, 117);

            //Set Axis format
            Chart.DefaultElement.SmartLabel.Color = System.Drawing.Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new System.Drawing.Font("Arial", 10);

            //Set Legendbox format
            Chart.LegendBox.Background.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            Chart.LegendBox.CornerSize = 0;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = System.Drawing.Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.BottomLeft; ;
            // The legend is switched on here for every chart. Callers hide it afterwards for
            // single-drive charts.
            Chart.LegendBox.Visible = true;

            //Set Legend Entry
            Chart.LegendBox.DefaultEntry.ShapeType = ShapeType.Silhouette_Man;
            // These defaults apply to every legend entry of the chart.
            Chart.LegendBox.DefaultEntry.Marker.Type = ElementMarkerType.Star;
            Chart.LegendBox.DefaultEntry.SeriesType = SeriesType.AreaLine;
            Chart.LegendBox.DefaultEntry.Value = "";

            //Set output files
            Chart.TempDirectory = Path.Combine(strPathHTMLReport,"DrivingGraphs");
            Chart.FileManager.ImageFormat = ImageFormat.PNG;

            return Chart;
        }
        /// <summary>
        /// generate a color range
        /// </summary>
        /// <param name="NrofColors">number of colors you want to build</param>
        /// <returns></returns>

        public Color[] GetFullColorArray(int NrofColors)
        {
            // Splits NrofColors across four color groups. One RGB color is used from 3 colors
            // upward, and one rainbow color from 4 upward. The rest is split between dark and
            // well-known colors, with dark taking the larger half.
            int i = 0;
            int j = 0;
            if (NrofColors >= 3)
                j = 1;
            if (NrofColors >= 4)
                i = 1;
        
            // Example for 5 colors: j = 1, i = 1, g = (5−1−1)/2 = 1, e = 5−1−1−1 = 2. The result
            // is two dark, one well-known, one RGB and one rainbow color. For 2 colors: g = 1, e =
            // 1, and no RGB or rainbow color.
            int g = (NrofColors - j - i) / 2;
            int e = NrofColors - j - i - g;

            // Each group gets its own array; a group with a count of zero produces an empty array.
            Color[] TestaFarb = new Color[e];
            Color[] TestbFarb = new Color[g];
            Color[] TestcFarb = new Color[j];
            Color[] TestdFarb = new Color[i];

            // Each color is requested with its 1-based position and the size of its group.
            for (int count = 1; count <= e; count++)
            {
                TestaFarb[count - 1] = Colors.GetColor(1, e, count, RuntimeChartingColorGroups.DarkColors);
            }
            for (int count = 1; count <= g; count++)
            {
                TestbFarb[count - 1] = Colors.GetColor(1, g, count, RuntimeChartingColorGroups.WellKnownColors);
            }
            for (int count = 1; count <= j; count++)
            {
                TestcFarb[count - 1] = Colors.GetColor(1, j, count, RuntimeChartingColorGroups.RGBColors);
            }

            for (int count = 1; count <= i; count++)
            {
                TestdFarb[count - 1] = Colors.GetColor(1, i, count, RuntimeChartingColorGroups.RainbowColors);
            }


            // Groups are copied into the result back to back: dark colors first, then well-known,
            // RGB and rainbow. This position order is what the color dictionary relies on.
            Color[] colors = new Color[NrofColors];

            for (int i2 = 0; i2 < TestaFarb.GetLength(0); i2++)
            {
                colors[i2] = TestaFarb[i2];
            }
            for (int i2 = 0; i2 < TestbFarb.GetLength(0); i2++)
            {
                colors[TestaFarb.GetLength(0) + i2] = TestbFarb[i2];
            }
            for (int i2 = 0; i2 < TestcFarb.GetLength(0); i2++)
            {
                colors[TestaFarb.GetLength(0) + TestbFarb.GetLength(0) + i2] = TestcFarb[i2];
            }
            for (int i2 = 0; i2 < TestdFarb.GetLength(0); i2++)
            {
                colors[TestaFarb.GetLength(0) + TestbFarb.GetLength(0) + TestcFarb.GetLength(0) + i2] = TestdFarb[i2];
            }

            return colors;
        }
        /// <summary>
        /// Dispatches on the exact unit string from the XML. Units not listed here return the
        /// labels unchanged. Any exception from a formatter is logged and the array is returned as
        /// it is at that moment. Because the formatters work in place, entries before the failing
        /// one keep their new text.
        /// </summary>
        public string[] FormatUnits(string[] strarray, string Unit)
        {
            try
            {
                switch (Unit)
                {
                    case "Nm":
                        return FormatUnitsForce(strarray);
                    case "U/min":
                        return FormatUnitsRotation(strarray);
                    case "km/h":
                        return FormatUnitsSpeed(strarray);
                    case "°C":
                        return FormatUnitsTemp(strarray);
                    case "m":
                        return FormatUnitsLengthM(strarray);
                    case "mm":
                        return FormatUnitsLengthMM(strarray);
                    case "V":
                        return FormatUnitsVoltage(strarray);
                    case "sec":
                        return FormatUnitsTime(strarray);
                    case "kW":
                        return FormatUnitsPower(strarray);
                    case "bar":
                        return FormatUnitsPressure(strarray);
                }
                return strarray;
            }
            catch (Exception ex)
            {
                // The labels that reach the chart may therefore be partly formatted.
                this.objLogger.Log(ex);
                return strarray;
            }

            
        }

        /// <summary>
        /// Turns torque bin labels into display text. The first label is treated as an open lower
        /// bin, the last as an open upper bin, and all others as ranges. Bounds are parsed only to
        /// convert them to lbf ft when the imperial setting is active. For example, " [10,20]"
        /// becomes " 10 - 20  Nm" in metric and "7-15 lbf ft" in imperial, since 10×0.7376 = 7.4 →
        /// 7 and 20×0.7376 = 14.75 → 15.
        /// </summary>
        private string[] FormatUnitsForce(string[] strarray)
        {
            double fvalue, svalue;
            string[] strval = new string[2];
            for (int i = 0; i < strarray.Length; i++)
            {
                // −999 marks a bound that is not parsed. A bound that really parses to −999 is
                // treated the same way as an absent one.
                fvalue = -999;
                svalue = -999;
               
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');
                strval = strarray[i].Split(',');

                // For the first bin only the upper bound is parsed. For example, "[#END,10]" gives
                // 10, and its "#END" becomes "< ".
                if (i == 0)
                {
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    // For the last bin only the lower bound is parsed. For example, "[90,#END]"
                    // gives 90, and its "#END" becomes "> ".
                    fvalue = Convert.ToDouble(strval[0]);
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    // Middle bins parse both bounds and show them as "a - b". A middle label with
                    // no comma throws, and the catch in FormatUnits stops the loop there.
                    fvalue = Convert.ToDouble(strval[0]);
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace(",", " - ");
                }

                // In imperial mode the label text built above is discarded and rebuilt from the
                // converted bounds. Convert.ToInt32 rounds to the nearest integer, with ties going
                // to the even number.
                if (
                    Settings.Instance.AllSettings.ApplicationSets.Unit ==
                    Units.ImperialUnit)
                {
                    if (fvalue != -999)
                        fvalue = fvalue * 0.7375621;
                    if (svalue != -999)
                        svalue = svalue * 0.7375621;
                    // The first bin becomes "< 7 lbf ft" for an upper bound of 10 Nm, and the last
                    // bin becomes "66 > lbf ft" for a lower bound of 90 Nm.
                    if (fvalue == -999)
                        strarray[i] = "< " + Convert.ToInt32(svalue).ToString() + " lbf ft";
                    else if (svalue == -999)
                    {
                        strarray[i] = Convert.ToInt32(fvalue).ToString() + " > lbf ft";
                    }
                    else
                        strarray[i] = Convert.ToInt32(fvalue).ToString() + "-" + Convert.ToInt32(svalue).ToString() + " lbf ft";
                }
                else
                {
                    // In metric mode the cleaned label keeps its text and gets " Nm" appended.
                    strarray[i] = strarray[i] + " Nm";
                }

            }
            return strarray;
        }

        /// <summary>
        /// Rotation labels are only cleaned and suffixed, never converted. In imperial mode the
        /// suffix reads "rpm" instead of "U/min", while the numbers stay the same.
        /// </summary>
        private string[] FormatUnitsRotation(string[] strarray)
        {
            for (int i = 0; i < strarray.Length; i++)
            {
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');
   
                if (i == 0)
                {
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    // Unlike the other formatters, middle labels here also have "#END" replaced,
                    // with "> ".
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " - ");
                }

                if (Settings.Instance.AllSettings.ApplicationSets.Unit ==
                    Units.ImperialUnit)
                {
                    strarray[i] = strarray[i] + " rpm";
                }
                else
                {
                    strarray[i] = strarray[i] + " U/min";
                }
            }
            return strarray;

        }

        /// <summary>
        /// Speed labels follow the torque layout. Imperial bounds are multiplied by 0.6215 and
        /// printed with one decimal. For example, "[#END,20]" becomes "&lt; 12.4 mph", and
        /// "[20,40]" becomes "12.4-24.9 mph".
        /// </summary>
        private string[] FormatUnitsSpeed(string[] strarray)
        {
            double fvalue, svalue;
            string[] strval = new string[2];
            for (int i = 0; i < strarray.Length; i++)
            {
                fvalue = -999;
                svalue = -999;
               
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                strval = strarray[i].Split(',');

                if (i == 0)
                {
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace(",", " - ");
                }
                if (
                    Settings.Instance.AllSettings.ApplicationSets.Unit ==
                    Units.ImperialUnit)
                {
                    // Only parsed bounds are converted. The −999 markers decide which of the three
                    // text shapes below is used.
                    if (fvalue != -999)
                        fvalue = fvalue * 0.6215;
                    if (svalue != -999)
                        svalue = svalue * 0.6215;
                    if (fvalue == -999)
                        strarray[i] = "< " + svalue.ToString("0.0") + " mph";
                    else if (svalue == -999)
                    {
                        strarray[i] = fvalue.ToString("0.0") + " > mph";
                    }
                    else
                        strarray[i] = fvalue.ToString("0.0") + "-" + svalue.ToString("0.0") + " mph";
                }
                else
                {
                    // The metric suffix is " kmh", without a slash.
                    strarray[i] = strarray[i] + " kmh";
                }
            }
            return strarray;
        }
        /// <summary>
        /// Temperature labels convert to Fahrenheit as value×1.8+32 and are rounded to whole
        /// degrees. For example, "[60,80]" becomes "140-176 °F", and "[#END,0]" becomes "&lt; 32
        /// °F".
        /// </summary>
        private string[] FormatUnitsTemp(string[] strarray)
        {
            double fvalue, svalue;
            string[] strval = new string[2];
            for (int i = 0; i < strarray.Length; i++)
            {
                fvalue = -999;
                svalue = -999;

                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');
                strval = strarray[i].Split(',');

                if (i == 0)
                {
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace(",", " - ");
                }

                if (
                    Settings.Instance.AllSettings.ApplicationSets.Unit ==
                    Units.ImperialUnit)
                {
                    // The conversion adds the 32 offset, so an imperial bound of 0 °C prints as 32
                    // °F.
                    if (fvalue != -999)
                        fvalue = ((fvalue * 1.8) + 32);
                    if (svalue != -999)
                        svalue = ((svalue * 1.8) + 32);
                    if (fvalue == -999)
                        strarray[i] = "< " + Convert.ToInt32(svalue).ToString() + " °F";
                    else if (svalue == -999)
                    {
                        strarray[i] = Convert.ToInt32(fvalue).ToString() + " > °F";
                    }

                    else
                        strarray[i] = Convert.ToInt32(fvalue).ToString() + "-" + Convert.ToInt32(svalue).ToString() + " °F";

                }
                else
                {
                    strarray[i] = strarray[i] + " °C";
                }
            }
            return strarray;
        }
        /// <summary>
        /// Metre labels are converted to inches in imperial mode (×39.37, whole numbers). For
        /// example, "[1,2]" becomes "39-79 in.", since 78.74 rounds to 79.
        /// </summary>
        private string[] FormatUnitsLengthM(string[] strarray)
        {
            double fvalue, svalue;
            string[] strval = new string[2];
            for (int i = 0; i < strarray.Length; i++)
            {
                fvalue = -999;
                svalue = -999;
                
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                strval = strarray[i].Split(',');

                if (i == 0)
                {
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace(",", " - ");
                }

                if (
                    Settings.Instance.AllSettings.ApplicationSets.Unit ==
                    Units.ImperialUnit)
                {
                    if (fvalue != -999)
                        fvalue = (fvalue * 39.37);
                    if (svalue != -999)
                        svalue = (svalue * 39.37);
                    if (fvalue == -999)
                        strarray[i] = "< " + Convert.ToInt32(svalue).ToString() + " in.";
                    else if (svalue == -999)
                    {
                        strarray[i] = Convert.ToInt32(fvalue).ToString() + " > in.";
                    }
                    else
                        strarray[i] = Convert.ToInt32(fvalue).ToString() + "-" + Convert.ToInt32(svalue).ToString() + " in.";

                }
                else
                {
                    strarray[i] = strarray[i] + " m";
                }
            }
            return strarray;
        }

        /// <summary>
        /// Millimetre labels are converted to inches with two decimals. For example, "[#END,10]"
        /// becomes "&lt; 0.39 in.", and "[10,20]" becomes "0.39-0.79 in.".
        /// </summary>
        private string[] FormatUnitsLengthMM(string[] strarray)
        {
            double fvalue, svalue;
            string[] strval = new string[2];
            for (int i = 0; i < strarray.Length; i++)
            {
                fvalue = -999;
                svalue = -999;

               
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                strval = strarray[i].Split(',');

                if (i == 0)
                {
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    fvalue = Convert.ToDouble(strval[0]);
                    svalue = Convert.ToDouble(strval[1]);
                    strarray[i] = strarray[i].Replace(",", " - ");
                }

                if (
                    Settings.Instance.AllSettings.ApplicationSets.Unit ==
                    Units.ImperialUnit)
                {
                    if (fvalue != -999)
                        fvalue = (fvalue * 0.03937);
                    if (svalue != -999)
                        svalue = (svalue * 0.03937);
                    if (fvalue == -999)
                        strarray[i] = "< " + svalue.ToString("0.00") + " in.";
                    else if (svalue == -999)
                    {
                        strarray[i] = fvalue.ToString("0.00") + " > in.";
                    }
                    else
                        strarray[i] = fvalue.ToString("0.00") + "-" + svalue.ToString("0.00") + " in.";
                }
                else
                {
                    strarray[i] = strarray[i] + " mm";
                }
            }
            return strarray;
        }
        /// <summary>
        /// Voltage, pressure, power and time labels are cleaned in the same three-way layout and
        /// get a fixed unit suffix. No bound is parsed, so malformed numbers cannot throw in these
        /// formatters.
        /// </summary>
        private string[] FormatUnitsVoltage(string[] strarray)
        {
            for (int i = 0; i < strarray.Length; i++)
            {
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                if (i == 0)
                {
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    strarray[i] = strarray[i].Replace(",", " - ");
                }
                strarray[i] = strarray[i] + " V";
            }
            return strarray;
        }
        /// <summary>
        /// The bar suffix is appended whatever the unit setting is.
        /// </summary>
        private string[] FormatUnitsPressure(string[] strarray)
        {
            for (int i = 0; i < strarray.Length; i++)
            {
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                if (i == 0)
                {
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    strarray[i] = strarray[i].Replace(",", " - ");
                }
                strarray[i] = strarray[i] + " bar";
            }
            return strarray;
        }
        /// <summary>
        /// Power labels stay in kW in imperial mode as well.
        /// </summary>
        private string[] FormatUnitsPower(string[] strarray)
        {
            for (int i = 0; i < strarray.Length; i++)
            {
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                if (i == 0)
                {
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    strarray[i] = strarray[i].Replace(",", " - ");
                }
                strarray[i] = strarray[i] + " kW";
            }
            return strarray;
        }
        /// <summary>
        /// Time bins keep "sec" as their suffix in every mode.
        /// </summary>
        private string[] FormatUnitsTime(string[] strarray)
        {
            for (int i = 0; i < strarray.Length; i++)
            {
                strarray[i] = strarray[i].Replace('[', ' ');
                strarray[i] = strarray[i].Replace(']', ' ');

                if (i == 0)
                {
                    strarray[i] = strarray[i].Replace("#END", "< ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else if (i == (strarray.Length - 1))
                {
                    strarray[i] = strarray[i].Replace("#END", "> ");
                    strarray[i] = strarray[i].Replace(",", " ");
                }
                else
                {
                    strarray[i] = strarray[i].Replace(",", " - ");
                }
                strarray[i] = strarray[i] + " sec";
            }
            return strarray;
        }

        /// <summary>
        /// Formats a per-mille-scaled integer as a percent with two decimals, clamped to 0–100. The
        /// Replace turns a culture's decimal comma into a point. For example, 12345 → 12.345 →
        /// 12.35 → "12.35 %", and 99990 → 99.99 → "100.00 %".
        /// </summary>
        private string GetIntToProzent(int value)
        {
            string result = "";
            double temp = System.Convert.ToDouble(value) / 1000;
            temp = Math.Round(temp, 2);
            if (temp >= 99.98)
                temp = 100;
            if (temp < 0)
                temp = 0;
            result = temp.ToString("0.00") + " %";
            return result.Replace(',','.');
        }
        #endregion

    }
}
