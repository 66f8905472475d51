/*
 * Builds the LID report as two linked HTML pages from a KWP_DIWA5H_ECUFile: a main page with the
 * SP switch matrix, and a second page with the oil level trend table and two line charts saved as
 * PNG images. CreatePage first asks ReportPageHeaderGenerator for the header, then calls
 * CreateLIDContent. That method writes the oil level page itself and leaves the main page body in
 * the inherited strHTMLCodeContent, which CreatePage then writes to strFilenamePage. Both pages
 * start with the same two-tab control and differ only in which tab is marked current. Errors
 * inside content building become an on-page message, while errors in header generation or the
 * final write turn into a PageIOError result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.ReportingFramework.Pages;
using System.Diagnostics;

using dotnetCHARTING.WinForms;
using System.Drawing;



namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// class represents the LID report page
    /// </summary>
    public class ReportPageLID : ReportPage
    {
        /// <summary>
        /// Relative file name of the oil level page. It is reset on every CreateLIDContent call and
        /// is used twice: as the link of the oil tab, and, joined with strPathHTMLReport, as the
        /// target that WriteHTMLPage writes.
        /// </summary>
        string strFilenameOilLevel;

        /// <summary>
        /// Link target of the SP tab. It is set to the same
        /// ResourceReportFilenames.FilenamePageLID0B that the constructor joins into
        /// strFilenamePage, so the tab points back at the main page that CreatePage writes.
        /// </summary>
        string strFilenameSPConfig;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        public ReportPageLID(string path)
        {
            // The report folder is stored first because the main page path, the oil page path, the
            // chart image folder and the chart temp directory are all built from it.
            strPathHTMLReport = path;
            // This full path is where CreatePage writes the main page, and it is the only page
            // whose name is fixed at construction.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageLID0B);
        }

        /// <summary>
        /// Create the html output containing the LID report
        /// </summary>
        /// <param name="dataObject"></param>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            // The whole page build is wrapped here, but CreateLIDContent catches its own
            // exceptions. This handler therefore mainly sees failures from the header generator or
            // from writing the main page.
            try
            {
                // The header is generated before the content. Its tab HTML is kept in
                // strHTMLCodeHeader, and JSEndCodeForHeader is passed to both page writes.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.LID,dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // This must run before WriteHTMLPage below, because it is the call that fills
                // strHTMLCodeContent. It also writes the oil level page as a side effect, so that
                // page is on disk before the main page is written.
                CreateLIDContent(dataObject);
                
                //Print html page
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                // A successful result only sets ResultIsValid. PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                // The exception is logged and turned into a result instead of being rethrown, so
                // callers must check ResultIsValid and PageState rather than catch.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// Fills strHTMLCodeContent for the main page and writes the oil level page when SID data
        /// is present. When it is not, or when any step throws, the main page gets a single
        /// attention message instead, and no exception leaves this method.
        /// </summary>
        private void CreateLIDContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                // Both conditions are needed. Valid SID data with an empty SIDValues list still
                // takes the else branch and shows the LID_ValuesNA message, and in that case no
                // oil level page is written at all.
                if (dataObject.SIDData.DataIsValid && dataObject.SIDData.SIDValues.Count > 0)
                {
                    string strTabCodeOilLevelfile = "";
                    string strTabCode = "";
                    strFilenameSPConfig = ResourceReportFilenames.FilenamePageLID0B;
                    strFilenameOilLevel = "LID_OilLevel.htm";

                    // The same two HTMLTabPage objects serve both pages. Only their Current flag
                    // is changed between the two TabControl renderings.
                    HTMLTabPage TabSPConfig = new HTMLTabPage();
                    TabSPConfig.Name = rm.GetString("LID_SP");
                    TabSPConfig.Link = strFilenameSPConfig;
                    HTMLTabPage TabOilTrend = new HTMLTabPage();
                    TabOilTrend.Name = rm.GetString("LID_Oil");
                    TabOilTrend.Link = strFilenameOilLevel;
                    List<HTMLTabPage> TabList = new List<HTMLTabPage>();

                    TabSPConfig.Current = true;
                    TabOilTrend.Current = false;
                    TabList.Add(TabSPConfig);
                    TabList.Add(TabOilTrend);
                    strTabCode = HTMLWriter.TabControl(TabList).ToString();
                    // Clearing before re-adding keeps the second control at exactly two tabs.
                    // Without it the list would hold four entries and the oil page would show
                    // duplicate tabs.
                    TabList.Clear();

                    TabSPConfig.Current = false;
                    TabOilTrend.Current = true;
                    TabList.Add(TabSPConfig);
                    TabList.Add(TabOilTrend);
                    strTabCodeOilLevelfile = HTMLWriter.TabControl(TabList).ToString();

                    // Each page body is its tab control followed by its own content fragment. The
                    // SP matrix goes to the main page and the oil trend goes to the second page.
                    strTabCode = strTabCode + CreateSPconfigContent(dataObject);
                    strTabCodeOilLevelfile = strTabCodeOilLevelfile + CreateOilTrendContent(dataObject);
                    // The oil level page is written here, inside this method, while the main page
                    // content is only stored. CreatePage writes the main page later.
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, strFilenameOilLevel), strTabCodeOilLevelfile, "", JSEndCodeForHeader);       

                    // Assigning only at the end means a failure anywhere above leaves
                    // strHTMLCodeContent to be set by the catch block, not half-built.
                    strHTMLCodeContent = strTabCode;
                }
                else
                {
                    // The no-data message replaces the whole main page body. No tabs are rendered
                    // in this case.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("LID_ValuesNA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Text).ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception goes both to the debug output and to the inherited logger. The
                // page then shows a generic evaluation error rather than the exception text.
                Debug.WriteLine("Exception: " + ex.Message);
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Text).ToString();
            }

        }

        /// <summary>
        /// Returns the oil tab body, which is either an info table followed by two chart images or,
        /// when the trend is not usable, a single info row. The charts are saved to disk as a side
        /// effect before their img tags are added.
        /// </summary>
        private string CreateOilTrendContent(KWP_DIWA5H_ECUFile dataObject)
        {
            // Both branches below overwrite this initial value, so it never reaches the page.
            string strHTMLContent = "???";

            // The trend is drawn only when it is both valid and available. If either flag is
            // false, the else branch shows LID_SpNA.
            if (dataObject.SIDData.OelLevelTrend.DataIsValid && dataObject.SIDData.OelLevelTrend.DataIsAvailable) 
            {

                // The table has three rows of two cells. Row 0 is the info icon with the
                // trend-memory text, row 1 is a spacer, and row 2 carries the last measured value.
                // In every row the first column is 30 wide and the second has width -1.
                HtmlTabField[,] fields = new HtmlTabField[3, 2];
                fields[0, 0].value = "<img src='../images/infoinf.gif'>";
                fields[0, 1].value = rm.GetString("Oil_TrendMem");
                fields[1, 0].value = " &nbsp; ";
                fields[1, 0].value = " &nbsp; ";
                fields[2, 0].value = "";
                fields[2, 1].value = rm.GetString("Oil_LastValue");

                // The last value is printed only when it lies strictly between -254 and 254. For
                // example, 42 becomes "Oil_LastValue &nbsp; 42  mm", while 254 or -254 gets the
                // Oil_Invalid text appended instead.
                if (dataObject.SIDData.OelLevelTrend.LastValue < 254 && dataObject.SIDData.OelLevelTrend.LastValue > -254)
                    fields[2, 1].value = fields[2, 1].value + " &nbsp; " + dataObject.SIDData.OelLevelTrend.LastValue.ToString() + "  mm";
                else
                    fields[2, 1].value = fields[2, 1].value + "  " + rm.GetString("Oil_Invalid");

                fields[0, 0].format.align = Alignment.left;
                fields[0, 0].format.classe = HtmlStyle.tableClass;
                fields[0, 0].format.valign = Valignment.middle;
                fields[0, 0].format.width = 30;
                fields[0, 0].format.prozent = false;
                fields[0, 1].format.align = Alignment.left;
                fields[0, 1].format.classe = HtmlStyle.tableClass;
                fields[0, 1].format.valign = Valignment.middle;
                fields[0, 1].format.width = -1;
                fields[0, 1].format.prozent = false;

                fields[1, 0].format.align = Alignment.left;
                fields[1, 0].format.classe = HtmlStyle.tableClass;
                fields[1, 0].format.valign = Valignment.middle;
                fields[1, 0].format.width = 30;
                fields[1, 0].format.prozent = false;
                fields[1, 1].format.align = Alignment.left;
                fields[1, 1].format.classe = HtmlStyle.tableClass;
                fields[1, 1].format.valign = Valignment.middle;
                fields[1, 1].format.width = -1;
                fields[1, 1].format.prozent = false;

                fields[2, 0].format.align = Alignment.left;
                fields[2, 0].format.classe = HtmlStyle.tableClass;
                fields[2, 0].format.valign = Valignment.middle;
                fields[2, 0].format.width = 30;
                fields[2, 0].format.prozent = false;
                fields[2, 1].format.align = Alignment.left;
                fields[2, 1].format.classe = HtmlStyle.tableClass;
                fields[2, 1].format.valign = Valignment.middle;
                fields[2, 1].format.width = -1;
                fields[2, 1].format.prozent = false;


                // The table is rendered to a string right away and wrapped in line breaks. The
                // chart image tags are appended after it further down.
                strHTMLContent = HTMLWriter.Table(fields, 0, 0, 100, true).ToString();
                strHTMLContent = "<br>" + strHTMLContent + "<br><br><br>";
                ////////////////////////////////////////////////
                //Create Diagram
                Chart Oilchart = null;
                // Two separate Chart instances are used because each is saved to its own PNG with
                // its own axis ranges.
                Chart Oilchart2 = null;

                Oilchart = new Chart();
                Oilchart2 = new Chart();

                #region diagram 100 fifo

                // Both charts get the same Application value before any series are attached or
                // images saved.
                Oilchart.Application = Constant.dotNetChartingLicense.ToString();
                Oilchart2.Application = Constant.dotNetChartingLicense.ToString();

                HtmlTabField[,] oilfileds = new HtmlTabField[17, 5];
                // One width and height apply to both charts. They take effect when Size is set on
                // each chart after its series are added.
                int width = 600;
                int height =450;
                 // The upper and lower reference lines share one color. Trend points drawn in
                 // NAColor are white, which matches the white chart area background set in
                 // CreatDiagramFormating.
                 Color UpperLevelColor = new Color();
                 Color LowerLevelColor = new Color();
                  UpperLevelColor = Color.Red;
                  LowerLevelColor =Color.Red;
                Color NAColor =  Color.White;
                Color TrendElementColor = new Color();
               TrendElementColor = Color.Blue;

                // The folder must exist before SaveImage writes into it. CreatDiagramFormating
                // also points each chart's TempDirectory at this same folder.
                Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "LID_Measurement"));
                string strImageFilenamePic = Path.Combine(strPathHTMLReport, @"LID_Measurement\oillevel100.png");
                string strImageFilenamePic2 = Path.Combine(strPathHTMLReport, @"LID_Measurement\oillevel20.png");

                // Each chart gets one trend series plus optional upper and lower reference series.
                // Each reference series repeats the same Y value at every X, so it draws as a flat
                // line.
                SeriesCollection scCol = new SeriesCollection();
                Series UpperLevelGridLine = new Series();
                Series LowerLevelGridLine = new Series();
                Series TrendSeries = new Series();
                // Reads Fifo100 at indices 0 to 99. Each index becomes both the X value and one
                // point in each of the three series.
                for (int i = 0; i < 100; i++)
                {
                    Element fifo = new Element();
                    Element Upperleveladc = new Element();
                    Element Lowerleveladc = new Element();

                    fifo.Name = "";
                    // Each raw FIFO entry is used directly as the Y value in millimetres, which is
                    // the label set on the Y axis later.
                    fifo.YValue = dataObject.SIDData.OelLevelTrend.Fifo100[i];
                    fifo.XValue = i;
                    fifo.Color = TrendElementColor;
                    //if invalid, mark as not available
                    if (fifo.YValue >= 254)
                    {
                        // Entries of 254 or more are not dropped. They are plotted at Y 75 in
                        // NAColor, which keeps all 100 X positions filled. For example, an entry
                        // of 255 appears as a white point at 75.
                        fifo.YValue = 75;
                        fifo.Color = NAColor;
                    }
                    TrendSeries.Elements.Add(fifo);

                    // The limits do not change with i, so every point of a reference series
                    // carries the same UpperLevel or LowerLevel value.
                    Upperleveladc.YValue = dataObject.SIDData.OelLevelTrend.UpperLevel;
                    Upperleveladc.XValue = i;
                    Upperleveladc.Color = UpperLevelColor;

                    Lowerleveladc.YValue = dataObject.SIDData.OelLevelTrend.LowerLevel;
                    Lowerleveladc.XValue = i;
                    Lowerleveladc.Color = LowerLevelColor;

                    UpperLevelGridLine.Elements.Add(Upperleveladc);
                    LowerLevelGridLine.Elements.Add(Lowerleveladc);
                }
                // The trend series is always added. Both reference lines are added only when
                // UpperLevel lies strictly between 0 and 254, so for example an UpperLevel of 0 or
                // 254 leaves only the trend line on the chart.
                scCol.Add(TrendSeries);
                //don't draw gridlines if sensor signal is invalid above YThreshold
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                {
                    scCol.Add(UpperLevelGridLine);
                }
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                {
                    scCol.Add(LowerLevelGridLine);
                }

                #endregion

                #region diagram 20 fifo

                // The variables are reassigned to new Series objects. The series already placed in
                // scCol stay with the first chart and are not shared with the second.
                SeriesCollection scCol2 = new SeriesCollection();
                UpperLevelGridLine = new Series();
                LowerLevelGridLine = new Series();
                TrendSeries = new Series();
                // Same construction as the 100-point chart, but it reads Fifo20 at indices 0 to
                // 19.
                for (int i = 0; i < 20; i++)
                {
                    Element fifo = new Element();
                    Element Upperleveladc = new Element();
                    Element Lowerleveladc = new Element();

                    fifo.Name = "";
                    fifo.YValue = dataObject.SIDData.OelLevelTrend.Fifo20[i];
                    fifo.XValue = i;
                    fifo.Color = TrendElementColor;
                    //if invalid, mark as not available
                    if (fifo.YValue >= 254)
                    {
                        // As in the first chart, an invalid entry of 254 or more is plotted as a
                        // white point at 75 rather than removed.
                        fifo.YValue = 75;
                        fifo.Color = NAColor;
                    }
                    TrendSeries.Elements.Add(fifo);

                    Upperleveladc.YValue = dataObject.SIDData.OelLevelTrend.UpperLevel;
                    Upperleveladc.XValue = i;
                    Upperleveladc.Color = UpperLevelColor;

                    Lowerleveladc.YValue = dataObject.SIDData.OelLevelTrend.LowerLevel;
                    Lowerleveladc.XValue = i;
                    Lowerleveladc.Color = LowerLevelColor;

                    UpperLevelGridLine.Elements.Add(Upperleveladc);
                    LowerLevelGridLine.Elements.Add(Lowerleveladc);
                }
                // Same rule as the first chart: both reference lines depend on UpperLevel being
                // strictly between 0 and 254.
                scCol2.Add(TrendSeries);
                //don't draw gridlines if sensor signal is invalid above YThreshold
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                {
                    scCol2.Add(UpperLevelGridLine);
                }
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                {
                    scCol2.Add(LowerLevelGridLine);
                }

                #endregion
                // The shared styling is applied first. The lines after it override some of those
                // settings, such as the legend visibility and the element transparency of 0, so
                // this call must stay before them.
                Oilchart = CreatDiagramFormating(Oilchart, rm.GetString("Oil_Fifo100"));

                ((Box)Oilchart.LegendBox).Visible = false;
                // The chart is switched to unclustered line series without markers, so each series
                // renders as a plain line over its X values.
                Oilchart.XAxis.ClusterColumns = false;
                Oilchart.DefaultSeries.DefaultElement.Transparency = 20;
                Oilchart.DefaultElement.Marker.Visible = false;
                Oilchart.DefaultSeries.Type = SeriesType.Line;

                // The whole collection is added at once, so the chart holds the trend series and
                // zero or two reference series, depending on the UpperLevel check.
                Oilchart.SeriesCollection.Add(scCol);
                Oilchart.Size = new Size(width, height);


                // The second chart follows the same order: shared styling first, then the
                // chart-specific overrides.
                Oilchart2 = CreatDiagramFormating(Oilchart2, rm.GetString("Oil_Fifo20"));

                ((Box)Oilchart2.LegendBox).Visible = false;
                Oilchart2.XAxis.ClusterColumns = false;
                Oilchart2.DefaultSeries.DefaultElement.Transparency = 20;
                Oilchart2.DefaultElement.Marker.Visible = false;
                Oilchart2.DefaultSeries.Type = SeriesType.Line;

                Oilchart2.SeriesCollection.Add(scCol2);
                Oilchart2.Size = new Size(width, height);

                //Save the diagrams as images
                Oilchart.YAxis.Interval = 10;
                // The Y axis tops out at 150 mm with steps of 10. The X axis runs to 100 with a
                // tick every 20, which matches the 100 FIFO entries.
                Oilchart.YAxis.ScaleRange.ValueHigh = 150;
                Oilchart.XAxis.Interval = 20;
                Oilchart.XAxis.ScaleRange.ValueHigh = 100;
                Oilchart.YAxis.Label.Text = "mm";
                Oilchart.FileManager.ImageFormat = ImageFormat.Png;
                Oilchart.FileName = strImageFilenamePic;
                // The image is written to strImageFilenamePic as a PNG at this point. If writing
                // fails, the exception reaches CreateLIDContent's catch and neither the oil page
                // nor the SP matrix is shown.
                Oilchart.FileManager.SaveImage();

                // The second chart uses the same Y range, but its X axis runs to 20 with a tick
                // every 2, which matches the 20 FIFO entries.
                Oilchart2.YAxis.Interval = 10;
                Oilchart2.YAxis.ScaleRange.ValueHigh = 150;
                Oilchart2.XAxis.Interval = 2;
                Oilchart2.XAxis.ScaleRange.ValueHigh = 20;
                Oilchart2.YAxis.Label.Text = "mm";
                Oilchart2.FileManager.ImageFormat = ImageFormat.Png;
                Oilchart2.FileName = strImageFilenamePic2;
                Oilchart2.FileManager.SaveImage();

                // The img tags point at the absolute file paths that were just saved, so the page
                // depends on those files staying where they were written.
                strHTMLContent = strHTMLContent + "<br> <img alt='Fifo100' src='" + strImageFilenamePic + "' ><br>";
                strHTMLContent = strHTMLContent + "<br> <img alt='Fifo20'  src='" + strImageFilenamePic2 + "' ><br>";
            }
            else
            {
                // A single info row shown when the trend is not valid or not available. It uses
                // the same LID_SpNA text and icon as the SP table's fallback.
                HtmlTabField[,] fields = new HtmlTabField[1, 2];
                fields[0, 0].value = "<img src='../images/infoinf.gif'>";
                fields[0, 1].value = rm.GetString("LID_SpNA");
                fields[0, 0].format.align = Alignment.left;
                fields[0, 0].format.classe = HtmlStyle.tableClass;
                fields[0, 0].format.valign = Valignment.middle;
                fields[0, 0].format.width = 30;
                fields[0, 0].format.prozent = false;
                fields[0, 1].format.align = Alignment.left;
                fields[0, 1].format.classe = HtmlStyle.tableClass;
                fields[0, 1].format.valign = Valignment.middle;
                fields[0, 1].format.width = -1;
                fields[0, 1].format.prozent = false;
                // The fallback row gets the same table call and the same surrounding line breaks
                // as the trend table, so both cases keep the same spacing on the page.
                strHTMLContent = HTMLWriter.Table(fields, 0, 0, 100, true).ToString();
                strHTMLContent = "<br>" + strHTMLContent + "<br><br><br>";
            }
            return strHTMLContent;
        }

        /// <summary>
        /// Applies the shared look to a chart and returns the same instance it received, so the
        /// reassignments at the call sites leave the object unchanged. The caller still sets
        /// series, size, axes and the file name afterwards.
        /// </summary>
        private Chart CreatDiagramFormating(Chart Chart, String Title)
        {

            // Shading and 3D are turned off, and element transparency starts at 0. Callers
            // override the transparency to 20 after this call.
            Chart.ShadingEffectMode = ShadingEffectMode.One;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;

               // CHART AREA
               Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
               // Only the bottom corners of the chart area are set here. The title box squares its
               // top corners further down.
               Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
               Chart.ChartArea.Background.Color = Color.White;

               Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

               //// TITLE

               Chart.TitleBox.Label.Text = Title;
               // The title takes the text passed in, which is a localized FIFO name, in 10 point
               // bold Arial on a white full-width background.
               Chart.TitleBox.Label.Color = Color.FromArgb(45, 66, 117);
               Chart.TitleBox.Label.Font = new Font("Arial", 10, FontStyle.Bold);
                Chart.TitleBox.InteriorLine.Color = Color.White;
                Chart.TitleBox.Label.Shadow.Color = Color.FromArgb(0, 0, 0, 0);
                Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
                Chart.TitleBox.Position = TitleBoxPosition.FullWidth;
                Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
                Chart.TitleBox.CornerTopRight = BoxCorner.Square;
                Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
                Chart.TitleBox.Background.Color = Color.White;
                Chart.DefaultElement.SmartLabel.Color = Color.Black;
                Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);


                /////// LEGEND
                Chart.LegendBox.Background.Color = Color.White;
                // The legend is fully styled here even though both callers hide it afterwards, so
                // these settings only show if the caller leaves the legend visible.
                Chart.LegendBox.CornerSize = 5;
                Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
                Chart.LegendBox.CornerTopRight = BoxCorner.Square;
                Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
                Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
                Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255,5,255);
                Chart.LegendBox.Position = LegendBoxPosition.BottomRight;
                Chart.LegendBox.DefaultEntry.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Chart.LegendBox.Shadow.Visible = false;
                /////////////

                //// CHART AREA BACKGROUND
               Chart.ChartArea.Background.Bevel = false;
               // The chart area is a flat color fill with no bevel, matching the white background
               // set above.
               Chart.ChartArea.Background.Mode = BackgroundMode.Color;
                /////

               Chart.TempDirectory = Path.Combine(strPathHTMLReport, "LID_Measurement");
               // Intermediate files go to LID_Measurement, the folder that CreateOilTrendContent
               // creates before any image is saved.
               Chart.FileManager.ImageFormat = ImageFormat.Png;

                // Returning the argument lets callers write the call as an assignment. It is the
                // same object, now modified.
                return Chart;
        }

        /// <summary>
        /// Write the html code containing the SPconfiguration table
        /// </summary>
        /// <param name="dataObject"></param>
        private string CreateSPconfigContent(KWP_DIWA5H_ECUFile dataObject)
        {
            // Each path below overwrites this initial value, so the method always returns rendered
            // HTML.
            string strHTMLContent = "???";
            int i;

            //Create a SP manager-object and analyze the SP 
            if (dataObject.SIDData.DataIsValid)
            {

                // DIWASPManager derives the SP configuration from the SID data. The matrix below
                // is drawn only when that result reports DataIsValid.
                DIWASPManager objSPManager = new DIWASPManager();
                DIWASPConfiguration objCurrentSP = objSPManager.GetDIWASPConfiguration(dataObject.SIDData);

                // When the derived configuration is not valid, the else branch shows the LID_SpNA
                // info row instead of the matrix.
                if (objCurrentSP.DataIsValid)
                {

                    //Create the html output for the SP switchmatrix
                    HtmlTabField[,] fields = new HtmlTabField[21, 5];

                    //Create the html table headline
                    HtmlTabField[,] fieldsTitle = new HtmlTabField[1, 2];
                    fieldsTitle[0, 0].value = "<img src='../images/infoinf.gif'>";
                    fieldsTitle[0, 1].value = rm.GetString("LID_CurrentSP");
                    fieldsTitle[0, 0].format.align = Alignment.left;
                    fieldsTitle[0, 0].format.classe = HtmlStyle.tableClass;
                    fieldsTitle[0, 0].format.valign = Valignment.middle;
                    fieldsTitle[0, 0].format.width = 30;
                    fieldsTitle[0, 0].format.prozent = false;
                    fieldsTitle[0, 1].format.align = Alignment.left;
                    fieldsTitle[0, 1].format.classe = HtmlStyle.tableClass;
                    fieldsTitle[0, 1].format.valign = Valignment.middle;
                    fieldsTitle[0, 1].format.width = -1;
                    fieldsTitle[0, 1].format.prozent = false;

                    // This assignment replaces the initial value. The matrix is added to it with
                    // += so the title stays first.
                    strHTMLContent = HTMLWriter.Table(fieldsTitle, 0, 0, 100, true).ToString();

                    //Create the head of the SP switch matrix table, the value of the LastSP must therefore be marked with a bullet depending on the hardware position
                    fields[0, 0].value = "&nbsp;";
                    // Row 0 is an all-blank spacer above the matrix. Every cell in the matrix uses
                    // Constant.FormatEmptyValue as its format.
                    fields[0, 1].value = "&nbsp;";
                    fields[0, 2].value = "&nbsp;";
                    fields[0, 3].value = "&nbsp;";
                    fields[0, 4].value = "&nbsp;";
                    // Each cell's format is assigned whole from Constant.FormatEmptyValue rather
                    // than set field by field, as the info tables do.
                    fields[0, 0].format = Constant.FormatEmptyValue;
                    fields[0, 1].format = Constant.FormatEmptyValue;
                    fields[0, 2].format = Constant.FormatEmptyValue;
                    fields[0, 3].format = Constant.FormatEmptyValue;
                    fields[0, 4].format = Constant.FormatEmptyValue;


                    fields[1, 0].value = "SP1";
                    // Columns 1, 2 and 3 always hold the V24, OPEN and GND configurations in that
                    // order. This matches the footer labels in row 16 and the column choice in the
                    // switch below.
                    fields[1, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.SP1);
                    fields[1, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.SP1);
                    fields[1, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.SP1);
                    fields[1, 4].value = rm.GetString("LID_SP1Desc");
                    fields[1, 0].format = Constant.FormatEmptyValue;
                    fields[1, 1].format = Constant.FormatEmptyValue;
                    fields[1, 2].format = Constant.FormatEmptyValue;
                    fields[1, 3].format = Constant.FormatEmptyValue;
                    fields[1, 4].format = Constant.FormatEmptyValue;
                    fields[2, 0].value = "SP2";
                    fields[2, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.SP2);
                    fields[2, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.SP2);
                    fields[2, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.SP2);
                    fields[2, 4].value = rm.GetString("LID_SP2Desc");
                    fields[2, 0].format = Constant.FormatEmptyValue;
                    fields[2, 1].format = Constant.FormatEmptyValue;
                    fields[2, 2].format = Constant.FormatEmptyValue;
                    fields[2, 3].format = Constant.FormatEmptyValue;
                    fields[2, 4].format = Constant.FormatEmptyValue;
                    fields[3, 0].value = "SP3";
                    fields[3, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.SP3);
                    fields[3, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.SP3);
                    fields[3, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.SP3);
                    fields[3, 4].value = rm.GetString("LID_SP3Desc");
                    fields[3, 0].format = Constant.FormatEmptyValue;
                    fields[3, 1].format = Constant.FormatEmptyValue;
                    fields[3, 2].format = Constant.FormatEmptyValue;
                    fields[3, 3].format = Constant.FormatEmptyValue;
                    fields[3, 4].format = Constant.FormatEmptyValue;
                    fields[4, 0].value = "SP4";
                    fields[4, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.SP4);
                    fields[4, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.SP4);
                    fields[4, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.SP4);
                    fields[4, 4].value = rm.GetString("LID_SP4Desc");
                    fields[4, 0].format = Constant.FormatEmptyValue;
                    fields[4, 1].format = Constant.FormatEmptyValue;
                    fields[4, 2].format = Constant.FormatEmptyValue;
                    fields[4, 3].format = Constant.FormatEmptyValue;
                    fields[4, 4].format = Constant.FormatEmptyValue;
                    fields[5, 0].value = "SP5";
                    fields[5, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.SP5);
                    fields[5, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.SP5);
                    fields[5, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.SP5);
                    fields[5, 4].value = rm.GetString("LID_SP5Desc");
                    fields[5, 0].format = Constant.FormatEmptyValue;
                    fields[5, 1].format = Constant.FormatEmptyValue;
                    fields[5, 2].format = Constant.FormatEmptyValue;
                    fields[5, 3].format = Constant.FormatEmptyValue;
                    fields[5, 4].format = Constant.FormatEmptyValue;
                    fields[6, 0].value = "SP6";
                    fields[6, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.SP6);
                    fields[6, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.SP6);
                    fields[6, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.SP6);
                    fields[6, 4].value = rm.GetString("LID_SensoTop");
                    fields[6, 0].format = Constant.FormatEmptyValue;
                    fields[6, 1].format = Constant.FormatEmptyValue;
                    fields[6, 2].format = Constant.FormatEmptyValue;
                    fields[6, 3].format = Constant.FormatEmptyValue;
                    fields[6, 4].format = Constant.FormatEmptyValue;
                    fields[7, 0].value = "&nbsp;";
                    // Row 7 shows each configuration's slider as a percentage, or "n.a." when it
                    // falls outside 0 to 100.
                    fields[7, 1].value = FormatSensoTopSlider(objCurrentSP.ConfigurationV24.SensoTopSlider);
                    fields[7, 2].value = FormatSensoTopSlider(objCurrentSP.ConfigurationOPEN.SensoTopSlider);
                    fields[7, 3].value = FormatSensoTopSlider(objCurrentSP.ConfigurationGND.SensoTopSlider);
                    // The description cell shows only the GND configuration's SensoTopSliderMax in
                    // brackets after the text, for example "(80%)" when that value is 80.
                    fields[7, 4].value = rm.GetString("LID_CharSensoTop") + "(" + objCurrentSP.ConfigurationGND.SensoTopSliderMax + "%)";
                    fields[7, 0].format = Constant.FormatEmptyValue;
                    fields[7, 1].format = Constant.FormatEmptyValue;
                    fields[7, 2].format = Constant.FormatEmptyValue;
                    fields[7, 3].format = Constant.FormatEmptyValue;
                    fields[7, 4].format = Constant.FormatEmptyValue;
                    fields[8, 0].value = "&nbsp;";
                    // Rows 8 to 14 each show one per-configuration switch as a bullet: filled for
                    // ON, a separate image for NotAvailable, and hollow for anything else.
                    fields[8, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterActivatAsFix);
                    fields[8, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterActivatAsFix);
                    fields[8, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterActivatAsFix);
                    fields[8, 4].value = rm.GetString("LID_FixSp");
                    fields[8, 0].format = Constant.FormatEmptyValue;
                    fields[8, 1].format = Constant.FormatEmptyValue;
                    fields[8, 2].format = Constant.FormatEmptyValue;
                    fields[8, 3].format = Constant.FormatEmptyValue;
                    fields[8, 4].format = Constant.FormatEmptyValue;
                    fields[9, 0].value = "&nbsp;";
                    fields[9, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterActivatKickdown);
                    fields[9, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterActivatKickdown);
                    fields[9, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterActivatKickdown);
                    fields[9, 4].value = rm.GetString("LID_KD");
                    fields[9, 0].format = Constant.FormatEmptyValue;
                    fields[9, 1].format = Constant.FormatEmptyValue;
                    fields[9, 2].format = Constant.FormatEmptyValue;
                    fields[9, 3].format = Constant.FormatEmptyValue;
                    fields[9, 4].format = Constant.FormatEmptyValue;
                    fields[10, 0].value = "&nbsp;";
                    fields[10, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterActivatAltTorqueLimit);
                    fields[10, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterActivatAltTorqueLimit);
                    fields[10, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterActivatAltTorqueLimit);
                    fields[10, 4].value = rm.GetString("LID_Torque");
                    fields[10, 0].format = Constant.FormatEmptyValue;
                    fields[10, 1].format = Constant.FormatEmptyValue;
                    fields[10, 2].format = Constant.FormatEmptyValue;
                    fields[10, 3].format = Constant.FormatEmptyValue;
                    fields[10, 4].format = Constant.FormatEmptyValue;
                    fields[11, 0].value = "&nbsp;";
                    fields[11, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterConsiderACClimit);
                    fields[11, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterConsiderACClimit);
                    fields[11, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterConsiderACClimit);
                    fields[11, 4].value = rm.GetString("LID_AccLim");
                    fields[11, 0].format = Constant.FormatEmptyValue;
                    fields[11, 1].format = Constant.FormatEmptyValue;
                    fields[11, 2].format = Constant.FormatEmptyValue;
                    fields[11, 3].format = Constant.FormatEmptyValue;
                    fields[11, 4].format = Constant.FormatEmptyValue;
                    fields[12, 0].value = "&nbsp;";
                    fields[12, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterActivateAccelerationLimitAtKickdown);
                    fields[12, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterActivateAccelerationLimitAtKickdown);
                    fields[12, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterActivateAccelerationLimitAtKickdown);
                    fields[12, 4].value = rm.GetString("LID_AccLimKD");
                    fields[12, 0].format = Constant.FormatEmptyValue;
                    fields[12, 1].format = Constant.FormatEmptyValue;
                    fields[12, 2].format = Constant.FormatEmptyValue;
                    fields[12, 3].format = Constant.FormatEmptyValue;
                    fields[12, 4].format = Constant.FormatEmptyValue;
                    fields[13, 0].value = "&nbsp;";
                    fields[13, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    fields[13, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    fields[13, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    fields[13, 4].value = rm.GetString("LID_Engine");
                    fields[13, 0].format = Constant.FormatEmptyValue;
                    fields[13, 1].format = Constant.FormatEmptyValue;
                    fields[13, 2].format = Constant.FormatEmptyValue;
                    fields[13, 3].format = Constant.FormatEmptyValue;
                    fields[13, 4].format = Constant.FormatEmptyValue;
                    fields[14, 0].value = "&nbsp;";
                    fields[14, 1].value = GetBulletSPImage(objCurrentSP.ConfigurationV24.CharacterAccLimitOptimization);
                    fields[14, 2].value = GetBulletSPImage(objCurrentSP.ConfigurationOPEN.CharacterAccLimitOptimization);
                    fields[14, 3].value = GetBulletSPImage(objCurrentSP.ConfigurationGND.CharacterAccLimitOptimization);
                    fields[14, 4].value = rm.GetString("LID_OptAcc");
                    fields[14, 0].format = Constant.FormatEmptyValue;
                    fields[14, 1].format = Constant.FormatEmptyValue;
                    fields[14, 2].format = Constant.FormatEmptyValue;
                    fields[14, 3].format = Constant.FormatEmptyValue;
                    fields[14, 4].format = Constant.FormatEmptyValue;
                    fields[15, 0].value = "&nbsp;";
                    // Row 15 starts as three hollow bullets. The switch below fills exactly one of
                    // them when the SP position is known.
                    fields[15, 1].value = GetEmptyBullet();
                    fields[15, 2].value = GetEmptyBullet();
                    fields[15, 3].value = GetEmptyBullet();
                    fields[15, 4].value = rm.GetString("LID_LastSP");
                    fields[15, 0].format = Constant.FormatEmptyValue;
                    fields[15, 1].format = Constant.FormatEmptyValue;
                    fields[15, 2].format = Constant.FormatEmptyValue;
                    fields[15, 3].format = Constant.FormatEmptyValue;
                    fields[15, 4].format = Constant.FormatEmptyValue;
                    fields[16, 0].value = "&nbsp;";
                    // Row 16 is a footer that labels columns 1 to 3, so the labels sit under the
                    // matrix rather than above it.
                    fields[16, 1].value = "V24";
                    fields[16, 2].value = "Open";
                    fields[16, 3].value = "GND";
                    fields[16, 4].value = "&nbsp;";
                    fields[16, 0].format = Constant.FormatEmptyValue;
                    fields[16, 1].format = Constant.FormatEmptyValue;
                    fields[16, 2].format = Constant.FormatEmptyValue;
                    fields[16, 3].format = Constant.FormatEmptyValue;
                    fields[16, 4].format = Constant.FormatEmptyValue;

                    // The current hardware position picks which column of row 15 gets the filled
                    // bullet. For example, SPOpen fills fields[15, 2], the Open column. Any other
                    // value keeps all three hollow.
                    switch (objCurrentSP.SPPosition)
                    {
                        case DIWASPPosition.SPV24: fields[15, 1].value = GetFilledBullet(); break;
                        case DIWASPPosition.SPOpen: fields[15, 2].value = GetFilledBullet(); break;
                        case DIWASPPosition.SPGND: fields[15, 3].value = GetFilledBullet(); break;
                        default: break;
                    }

                    // The matrix table is rendered with different arguments from the info tables,
                    // which all pass 100 and true.
                    strHTMLContent += HTMLWriter.Table(fields, 0, 0, 560, false).ToString();
                    // The break markup wraps the title and matrix together.
                    strHTMLContent = "<br>" + strHTMLContent + "<br><br><br>";
                }
                else
                {
                    // Same single info row as the oil fallback, with a relative icon path.
                    HtmlTabField[,] fields = new HtmlTabField[1, 2];
                    fields[0, 0].value = "<img src='../images/infoinf.gif'>";
                    fields[0, 1].value = rm.GetString("LID_SpNA");
                    fields[0, 0].format.align = Alignment.left;
                    fields[0, 0].format.classe = HtmlStyle.tableClass;
                    fields[0, 0].format.valign = Valignment.middle;
                    fields[0, 0].format.width = 30;
                    fields[0, 0].format.prozent = false;
                    fields[0, 1].format.align = Alignment.left;
                    fields[0, 1].format.classe = HtmlStyle.tableClass;
                    fields[0, 1].format.valign = Valignment.middle;
                    fields[0, 1].format.width = -1;
                    fields[0, 1].format.prozent = false;
                    strHTMLContent = HTMLWriter.Table(fields, 0, 0, 100, true).ToString();
                    strHTMLContent = "<br>" + strHTMLContent + "<br><br><br>";
                }

            }
            else
            {
                HtmlTabField[,] fields = new HtmlTabField[1, 2];
                fields[0, 0].value = "<img src='File:///" + Path.Combine(strPathHTMLImages, "infoinf.gif") + "' alt='comment' > ";
                fields[0, 1].value = rm.GetString("LID_SpNA");
                fields[0, 0].format.align = Alignment.left;
                fields[0, 0].format.classe = HtmlStyle.tableClass;
                fields[0, 0].format.valign = Valignment.middle;
                fields[0, 0].format.width = 30;
                fields[0, 0].format.prozent = false;
                fields[0, 1].format.align = Alignment.left;
                fields[0, 1].format.classe = HtmlStyle.tableClass;
                fields[0, 1].format.valign = Valignment.middle;
                fields[0, 1].format.width = -1;
                fields[0, 1].format.prozent = false;

                strHTMLContent = HTMLWriter.Table(fields, 0, 0, 100, true).ToString();
                strHTMLContent = "<br>" + strHTMLContent + "<br><br><br>";
            }


            return strHTMLContent;
        }

        /// <summary>
        /// Depending on the value, create the html code to make a bullet
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetBulletSPImage(DIWAECUSwitchStates value)
        {
            string imageFilenameA = "BulletFilled.gif";
            string imageFilenameB = "BulletHollow.gif";
            string imageFilenameC = "BulletFalse.gif";

            imageFilenameA = Path.Combine(strPathHTMLImages, imageFilenameA);
            imageFilenameB = Path.Combine(strPathHTMLImages, imageFilenameB);
            imageFilenameC = Path.Combine(strPathHTMLImages, imageFilenameC);

            // The alt text of each tag matches its meaning: ON, OFF and n.a.
            imageFilenameA = "<img src='File:///" + imageFilenameA + "' alt='ON' >";
            imageFilenameB = "<img src='File:///" + imageFilenameB + "' alt='OFF' >";
            imageFilenameC = "<img src='File:///" + imageFilenameC + "' alt='n.a.' >";

            // Only ON and NotAvailable are tested. Every other switch state gets the hollow OFF
            // bullet.
            if (value == DIWAECUSwitchStates.ON) return imageFilenameA;
            else if (value == DIWAECUSwitchStates.NotAvailable) return imageFilenameC;
            else return imageFilenameB;
        }

        /// <summary>
        /// Create the html code for an empty bullet
        /// </summary>
        /// <returns></returns>
        private string GetEmptyBullet()
        {

            // Produces the same tag that GetBulletSPImage returns for a switch that is neither ON
            // nor NotAvailable.
            string imageFilenameB = "BulletHollow.gif";
            imageFilenameB = Path.Combine(strPathHTMLImages, imageFilenameB);
            imageFilenameB = "<img src='File:///" + imageFilenameB + "' alt='OFF' >";
            return imageFilenameB;
        }

         /// <summary>
        /// Create the html code for an filled bullet
        /// </summary>
        /// <returns></returns>
        private string GetFilledBullet()
        {
            // Produces the same tag that GetBulletSPImage returns for ON. It is used to mark the
            // current SP position in row 15.
            string imageFilenameA = "BulletFilled.gif";
            imageFilenameA = Path.Combine(strPathHTMLImages, imageFilenameA);
            imageFilenameA = "<img src='File:///" + imageFilenameA + "' alt='ON' >";
            return imageFilenameA;
        }

        /// <summary>
        /// Depending on the value, create the html code for the sensotop value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string FormatSensoTopSlider(int value)
        {
            // Only 0 to 100 inclusive is shown as a percentage. Values such as -1 or 101 are shown
            // as "n.a.".
            if (value >= 0 && value <= 100)
            {
                // The "D2" format pads to at least two digits, so 5 becomes "05%", 42 stays "42%"
                // and 100 becomes "100%".
                return value.ToString("D2") + "%";
            }
            else return "n.a.";
        }
    }

}
