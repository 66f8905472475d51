/*
 * Builds the stop times report page for a DIWA5H ECU file. It picks the stop time runtime data
 * field, turns its raw values into a table of times and percentage shares, renders a donut chart
 * of the shares as a PNG, and writes the page through the base class. CreatePage drives the steps
 * in order: header HTML, then content HTML, then the file write. The share matrix is computed once
 * in CalculateStopTimeData and read by both the table and the chart. The chart takes its segment
 * names from the already labelled table, so the table must be labelled before the chart is drawn.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    using System;
    using System.Text;
    using System.Resources;
    using System.IO;
    using System.Drawing;
    //---------------------------------
    using VALLAREX.BasicApplicationLayer;
    using VALLAREX.BasicApplicationLayer.Converter;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Security;
    using VALLAREX.BasicApplicationLayer.Settings;
    //--------------------------------
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
    //--------------------------------
    using VALLAREX.ReportingFramework.Pages;
    using VALLAREX.ReportingFramework.Pages.DIWA5;
    //-----------------------------
    using dotnetCHARTING.WinForms;
    using VALLAREX.Localization.Resources;

    public class ReportPageStop : ReportPage
    {

        #region init private members


        /// <summary>
        /// Diagram path relative to the report folder. It is combined with strPathHTMLReport as the
        /// save target and used verbatim as the img src, so the image resolves only when the page
        /// file sits directly in strPathHTMLReport.
        /// </summary>
        private string strFilenameDiagram = "Stoptimes\\StopTimes.png";

        #endregion
        #region constructor
        /// <summary>
        /// path is the report output folder; the page file name comes from ResourceReportFilenames.
        /// </summary>
        public ReportPageStop(string path)
        {

            this.strPathHTMLReport = path;
            this.strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageStop);

        }
        #endregion
        #region member functions
        /// <summary>
        /// Fills the base-class header and content fields before writing, because WriteHTMLPage
        /// reads them. The empty string is the head script block, and JSEndCodeForHeader is placed
        /// after the body. Write errors are logged inside WriteHTMLPage and do not reach the catch
        /// here, so the result can report valid even when no file was produced.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                this.objPageHeaderGen = new ReportPageHeaderGenerator(
                     ReportContentPages.Stop,
                     dataObject);
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
                this.CreateStopContent(dataObject);
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                // Any exception that reaches this point is reported as PageIOError, carrying the
                // exception message.
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }
        /// <summary>
        /// Sets strHTMLCodeContent to either the stop times table with its diagram or a localized
        /// not-available message. Exceptions raised while building the table are logged and turned
        /// into that message with the attention image.
        /// </summary>
        private void CreateStopContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                if (dataObject.RuntimeData.DataIsValid)
                {
                    // Field 7 is preferred over field 6. When field 7 exists but is invalid, the
                    // message is shown and field 6 is not tried.
                    if (dataObject.RuntimeData.DataFields.ContainsKey(7))
                    {
                        if (dataObject.RuntimeData.DataFields[7].DataIsValid)
                        {
                            this.strHTMLCodeContent = this.CreateDIWAStopTimesTab(
                                dataObject.RuntimeData.DataFields[7]);
                        }
                        else
                        {
                            // Info image: the runtime data is valid, but the stop field is invalid
                            // or absent.
                            this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Stop_NA"),
                                                                               ResourceReportFilenames.FilenameImageInfo,
                                                                               HtmlStyle.Low).ToString();
                        }
                    }
                    else if (dataObject.RuntimeData.DataFields.ContainsKey(6))
                    {
                        if (dataObject.RuntimeData.DataFields[6].DataIsValid)
                        {
                            this.strHTMLCodeContent = this.CreateDIWAStopTimesTab(
                                dataObject.RuntimeData.DataFields[6]);

                        }
                        else
                        {
                            this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Stop_NA"),
                                                                               ResourceReportFilenames.FilenameImageInfo,
                                                                               HtmlStyle.Low).ToString();
                        }
                    }
                    else
                    {
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Stop_NA"),
                                                                               ResourceReportFilenames.FilenameImageInfo,
                                                                               HtmlStyle.Low).ToString();
                    }
                }
                else
                {
                    // Attention image: the runtime data as a whole is invalid.
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Stop_NA"),
                                                                               ResourceReportFilenames.FilenameImageAttention,
                                                                               HtmlStyle.Low).ToString();
                }

            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Stop_NA"),
                                                                               ResourceReportFilenames.FilenameImageAttention,
                                                                               HtmlStyle.Low).ToString();
            }


        }
        /// <summary>
        /// Builds a 13-column by 5-row table indexed [column, row]. Columns 0 and 7 hold the row
        /// labels. Columns 1 to 5 hold the times per category plus their total, column 6 is an
        /// empty spacer, and columns 8 to 12 hold the matching shares. Row 0 is the heading row and
        /// row 4 holds the totals. The method then renders the diagram and appends an img tag for
        /// it below the table.
        /// </summary>
        private string CreateDIWAStopTimesTab(RuntimeDataField StopTimesRawData)
        {
            int nCols = 13;
            int nRows = 5;
            HtmlTabField[,] StopTimesTab = new HtmlTabField[nCols, nRows];
            double[,] StopTimesData;
            StopTimesData = CalculateStopTimeData(StopTimesRawData);


            // Format pass. Later assignments replace earlier ones on the same cell, so each cell's
            // final format depends on this order; the title block after the loop then sets the
            // heading cells explicitly.
            for (int j = 0; j < nRows; j++)
            {
                for (int i = 0; i < nCols; i++)
                {
                    StopTimesTab[i, j].value = "&nbsp;";
                    StopTimesTab[i, j].format = Constant.FormatValueBright;
                    StopTimesTab[0, j].format = Constant.FormatHLegendBlueBright;
                    StopTimesTab[5, j].format = Constant.FormatVLegendeBright;
                    StopTimesTab[7, j].format = Constant.FormatHLegendBlueBright;
                    StopTimesTab[12, j].format = Constant.FormatVLegendeBright;
                    StopTimesTab[i, 0].format = Constant.FormatHLegendBlueUltraBright;
                    StopTimesTab[i, 4].format = Constant.FormatVLegendeBright;
                    StopTimesTab[i, j].format.width = 20;
                    StopTimesTab[i, j].format.prozent = true;
                }
                // Set after the inner loop, so spacer column 6 ends with the empty format in every
                // row.
                StopTimesTab[6, j].format = Constant.FormatEmptyValue;
            }

            // Titel
            StopTimesTab[0, 0].format = Constant.FormatHLegendBlueBright;
            StopTimesTab[7, 0].format = Constant.FormatHLegendBlueBright;
            StopTimesTab[6, 0].format = Constant.FormatEmptyValue;
            StopTimesTab[5, 0].format = Constant.FormatHLegendBlueBright;
            StopTimesTab[0, 4].format = Constant.FormatHLegendBlueBright;
            StopTimesTab[7, 4].format = Constant.FormatHLegendBlueBright;
            StopTimesTab[12, 0].format = Constant.FormatHLegendBlueBright;

            // Row labels for the time half; the last one labels the totals row.
            StopTimesTab[0, 0].value = this.rm.GetString("Stop_VehicleStands");
            StopTimesTab[0, 1].value = this.rm.GetString("Stop_Between");
            StopTimesTab[0, 2].value = this.rm.GetString("Stop_Warmup");
            StopTimesTab[0, 3].value = this.rm.GetString("Stop_RunOut");
            StopTimesTab[0, 4].value = this.rm.GetString("Stop_Total");

            // Copies the row labels into column 7, so the percentage half repeats them.
            StopTimesTab[7, 0].value = StopTimesTab[0, 0].value;
            StopTimesTab[7, 1].value = StopTimesTab[0, 1].value;
            StopTimesTab[7, 2].value = StopTimesTab[0, 2].value;
            StopTimesTab[7, 3].value = StopTimesTab[0, 3].value;
            StopTimesTab[7, 4].value = StopTimesTab[0, 4].value;

            // Category headings; column 5 labels the total across categories.
            StopTimesTab[1, 0].value = this.rm.GetString("Stop_Neutral");
            StopTimesTab[2, 0].value = this.rm.GetString("Stop_WithANS");
            StopTimesTab[3, 0].value = this.rm.GetString("Stop_NoANS");
            StopTimesTab[4, 0].value = this.rm.GetString("Stop_Unknown");
            StopTimesTab[5, 0].value = this.rm.GetString("Stop_Total");

            // Copies the headings into columns 8 to 12 for the percentage half.
            StopTimesTab[8, 0].value = StopTimesTab[1, 0].value;
            StopTimesTab[9, 0].value = StopTimesTab[2, 0].value;
            StopTimesTab[10, 0].value = StopTimesTab[3, 0].value;
            StopTimesTab[11, 0].value = StopTimesTab[4, 0].value;
            StopTimesTab[12, 0].value = StopTimesTab[5, 0].value;

            int offset = 0;
            string strValue = "";
            // Daten
            for (int j = 0; j < nRows - 1; j++)
            {
                // Covers data rows 0 to 3 and matrix columns 0 to 9. Matrix columns 0 to 4 (times)
                // land in table columns 1 to 5. Columns 5 to 9 (shares) get offset 2 and land in
                // columns 8 to 12, skipping the spacer and the second label column. For example,
                // matrix [6,2] goes to table [9,3].
                for (int i = 0; i < nCols - 3; i++)
                {
                    double Value = StopTimesData[i, j];
                    if (i < 5)
                    {
                        offset = 0;
                        // The long cast drops any fractional part before the time is formatted.
                        strValue = Converter.GetTimeString((long)Value);
                    }
                    else
                    {
                        // Shares are fractions, so 0.125 becomes 12.5, which is then rounded to
                        // two decimals. ToString follows the current culture, and the replace
                        // turns a decimal comma into a point, giving "12.5%".
                        Value *= 100;
                        strValue = Math.Round(Value, 2).ToString() + "%";
                        strValue = strValue.Replace(',', '.');
                        offset = 2;
                    }
                    StopTimesTab[i + offset + 1, j + 1].value = strValue;
                }
            }

            // Must run after the labels are set, because series names are read from the table.
            this.CreateStopTimesDiagram(StopTimesData, StopTimesTab);

            string strHTML = HTMLWriter.Table(StopTimesTab, 0, 0, 100, true).ToString();
            // The relative diagram path becomes the img src, placed after three line breaks below
            // the table.
            strHTML = strHTML + "<br><br><br><TH> <img src='" +
                this.strFilenameDiagram + "'  alt='timing' ></TH>";
            return strHTML;
        }
        /// <summary>
        /// Returns a 10-by-4 matrix indexed [category, row]. Categories 0 to 3 match table headings
        /// 1 to 4, category 4 is their sum, and 5 to 9 are categories 0 to 4 divided by the grand
        /// total. Rows 0 to 2 are the data rows and row 3 is their sum. Only Values[n,0] of the raw
        /// field is read.
        /// </summary>
        private double[,] CalculateStopTimeData(RuntimeDataField StopTimesRawData)
        {
            double[,] Result = new double[10, 4];

            // Field ID 7 keeps its twelve values at indices 12 to 23, and any other field at 16 to
            // 27. In both cases each run of four consecutive values is one row across categories 0
            // to 3.
            if (StopTimesRawData.ID == 7)
            {
                Result[0, 0] = StopTimesRawData.Values[12, 0];
                Result[1, 0] = StopTimesRawData.Values[13, 0];
                Result[2, 0] = StopTimesRawData.Values[14, 0];
                Result[3, 0] = StopTimesRawData.Values[15, 0];

                Result[0, 1] = StopTimesRawData.Values[16, 0];
                Result[1, 1] = StopTimesRawData.Values[17, 0];
                Result[2, 1] = StopTimesRawData.Values[18, 0];
                Result[3, 1] = StopTimesRawData.Values[19, 0];

                Result[0, 2] = StopTimesRawData.Values[20, 0];
                Result[1, 2] = StopTimesRawData.Values[21, 0];
                Result[2, 2] = StopTimesRawData.Values[22, 0];
                Result[3, 2] = StopTimesRawData.Values[23, 0];
            }
            else
            {
                Result[0, 0] = StopTimesRawData.Values[16, 0];
                Result[1, 0] = StopTimesRawData.Values[17, 0];
                Result[2, 0] = StopTimesRawData.Values[18, 0];
                Result[3, 0] = StopTimesRawData.Values[19, 0];

                Result[0, 1] = StopTimesRawData.Values[20, 0];
                Result[1, 1] = StopTimesRawData.Values[21, 0];
                Result[2, 1] = StopTimesRawData.Values[22, 0];
                Result[3, 1] = StopTimesRawData.Values[23, 0];

                Result[0, 2] = StopTimesRawData.Values[24, 0];
                Result[1, 2] = StopTimesRawData.Values[25, 0];
                Result[2, 2] = StopTimesRawData.Values[26, 0];
                Result[3, 2] = StopTimesRawData.Values[27, 0];

            }

            // Sums across categories per row, then the grand total in [4,3]. For example, row
            // values 10, 20, 30 and 40 give [4,0] = 100.
            Result[4, 0] = Result[0, 0] + Result[1, 0] + Result[2, 0] + Result[3, 0];
            Result[4, 1] = Result[0, 1] + Result[1, 1] + Result[2, 1] + Result[3, 1];
            Result[4, 2] = Result[0, 2] + Result[1, 2] + Result[2, 2] + Result[3, 2];
            Result[4, 3] = Result[4, 0] + Result[4, 1] + Result[4, 2];

            // Sums down rows 0 to 2 per category, into row 3.
            Result[0, 3] = Result[0, 0] + Result[0, 1] + Result[0, 2];
            Result[1, 3] = Result[1, 0] + Result[1, 1] + Result[1, 2];
            Result[2, 3] = Result[2, 0] + Result[2, 1] + Result[2, 2];
            Result[3, 3] = Result[3, 0] + Result[3, 1] + Result[3, 2];



            // Every share divides by the grand total [4,3], not by the row total, so the twelve
            // shares of rows 0 to 2 add up to 1. With a grand total of 400, a value of 100 gives
            // 0.25. The division is in double, so a grand total of zero yields NaN rather than an
            // exception.
            Result[5, 0] = Result[0, 0] / Result[4, 3];
            Result[6, 0] = Result[1, 0] / Result[4, 3];
            Result[7, 0] = Result[2, 0] / Result[4, 3];
            Result[8, 0] = Result[3, 0] / Result[4, 3];

            Result[5, 1] = Result[0, 1] / Result[4, 3];
            Result[6, 1] = Result[1, 1] / Result[4, 3];
            Result[7, 1] = Result[2, 1] / Result[4, 3];
            Result[8, 1] = Result[3, 1] / Result[4, 3];

            Result[5, 2] = Result[0, 2] / Result[4, 3];
            Result[6, 2] = Result[1, 2] / Result[4, 3];
            Result[7, 2] = Result[2, 2] / Result[4, 3];
            Result[8, 2] = Result[3, 2] / Result[4, 3];

            Result[5, 3] = Result[0, 3] / Result[4, 3];
            Result[6, 3] = Result[1, 3] / Result[4, 3];
            Result[7, 3] = Result[2, 3] / Result[4, 3];
            Result[8, 3] = Result[3, 3] / Result[4, 3];

            Result[9, 0] = Result[4, 0] / Result[4, 3];
            Result[9, 1] = Result[4, 1] / Result[4, 3];
            Result[9, 2] = Result[4, 2] / Result[4, 3];
            // Grand total over itself, set directly to 1 (100 %).
            Result[9, 3] = 1;



            return Result;
        }
        /// <summary>
        /// Draws a donut with one segment per category and data row, using shares 5 to 8 over rows
        /// 0 to 2 with totals excluded. It saves the chart as a PNG under the Stoptimes folder and
        /// returns true when it completes.
        /// </summary>
        private bool CreateStopTimesDiagram(double[,] StopTimesData, HtmlTabField[,] StopTimesTab)
        {

            Chart chart = null;
            chart = new Chart();
            int width = 750;
            int height = 450;

            SeriesCollection seriesCol = new SeriesCollection();
            for (int i = 5; i < 9; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Element element = new Element();
                    double y = 0;
                    element.Name = "";
                    // Share in whole percent. For example, 0.004 rounds to 0 and gets no segment,
                    // even though the table shows 0.4%.
                    y = Math.Round(StopTimesData[i, j] * 100);


                    if (y > 0.0)
                    {
                        element.YValue = y;
                        Series series = new Series();
                        // Joins the category heading (table column i-4, so 1 to 4) with the row
                        // label (table row j+1), then turns any ".." in the result into a space.
                        series.Name = (StopTimesTab[i - 4, 0].value + StopTimesTab[0, j + 1].value).Replace("..", " ");
                        series.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                        // The label text holds the series name, then its value, then a percent
                        // sign.
                        series.DefaultElement.SmartLabel.Text = "%name %value %";
                        series.Elements.Add(element);
                        seriesCol.Add(series);

                        // A white 0.3 segment follows each real segment as a gap between
                        // neighbours, with no name, label or value shown.
                        element = new Element();
                        element.YValue = 0.3;
                        series = new Series();
                        series.Name = "";
                        series.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                        series.DefaultElement.SmartLabel.Text = "";
                        series.DefaultElement.ShowValue = false;
                        series.Elements.Add(element);
                        seriesCol.Add(series);
                    }
                }
            }

            chart.PieLabelMode = PieLabelMode.Outside;
            chart.DefaultSeries.DefaultElement.ShowValue = true;
            chart.DefaultElement.SmartLabel.AutoWrap = false;
            chart.LegendBox.Visible = false;
            chart.Type = ChartType.Donut;
            // Large hole size, so the donut is drawn as a thin ring.
            chart.DonutHoleSize = 86;
            chart.SeriesCollection.Add(seriesCol);
            chart.Size = new System.Drawing.Size(width, height);
            // Creates the Stoptimes folder under the report path if it is absent, so saving the
            // image does not fail on a missing directory.
            Directory.CreateDirectory(Path.Combine(this.strPathHTMLReport, "Stoptimes"));

            chart = this.CreatDiagramFormating(chart, StopTimesTab[0, 0].value);
            // Das temporary Verzeichnis vergeben.
            chart.TempDirectory = Path.Combine(this.strPathHTMLReport, "Stoptimes");
            // Filenamen im temporary Verzeichnis vergeben.
            chart.FileName = Path.Combine(this.strPathHTMLReport, this.strFilenameDiagram);

            // Writes the image to FileName in the PNG format set by CreatDiagramFormating.
            chart.FileManager.SaveImage();

            return true;
        }
        /// <summary>
        /// Applies flat 2D styling, a white background, square corners and Arial 10 labels. It
        /// clears the title text, sets PNG output, the temp folder and the license value, and
        /// returns the same chart instance.
        /// </summary>
        private Chart CreatDiagramFormating(Chart Chart, string Title)
        {
            // Shading
            Chart.ShadingEffectMode = ShadingEffectMode.None;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;

            // Transparency
            Chart.DefaultSeries.DefaultElement.Transparency = 0;

            // Background Formating
            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
            Chart.ChartArea.Background.Color = Color.White;
            Chart.ChartArea.Line.Color = Color.White;
            Chart.ChartArea.Shadow.Color = Color.White;

            // Abstand Balken
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;


            // Title Formatting
            Chart.TitleBox.Label.Text = "";
            Chart.TitleBox.Label.Color = Color.Black;
            Chart.TitleBox.Label.Font = new Font("Arial", 10F, FontStyle.Regular);
            Chart.TitleBox.Line.Color = Color.White;
            Chart.TitleBox.Label.Shadow.Color = Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.None;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = TitleBoxPosition.Full;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.None;
            Chart.TitleBox.Background.Color = Color.White;
            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10F);


            ((Box)Chart.LegendBox).Background.Color = Color.White;
            ((Box)Chart.LegendBox).CornerSize = 1;
            ((Box)Chart.LegendBox).CornerTopLeft = BoxCorner.Square;
            ((Box)Chart.LegendBox).CornerTopRight = BoxCorner.Square;
            ((Box)Chart.LegendBox).CornerBottomLeft = BoxCorner.Square;
            ((Box)Chart.LegendBox).CornerBottomRight = BoxCorner.Square;
            ((Box)Chart.LegendBox).HeaderBackground.Color = Color.White;
            ((Box)Chart.LegendBox).Position = LegendBoxPosition.Right;

            // Das temporary Verzeichnis vergeben.
            Chart.TempDirectory = Path.Combine(this.strPathHTMLReport, "Stoptimes");
            // Das Format vergeben.
            Chart.FileManager.ImageFormat = ImageFormat.PNG;
            // License value for the charting library, taken from Constant; it is set before the
            // image is saved.
            Chart.Application = Constant.dotNetChartingLicense;

            return Chart;
        }

        #endregion
    }
}
