/*
 * Builds the stop-time report page and its donut chart, and writes the page to disk. CreatePage
 * makes the header, lets CreateStopContent fill the inherited strHTMLCodeContent field, then
 * passes that content to the inherited WriteHTMLPage. CreateStopContent picks runtime data field
 * 7, or else field 6, and falls back to a "not available" message. The chosen field goes through
 * CalculateStopTimeData into a 10x4 matrix of times and shares. CreateDIWAStopTimesTab lays that
 * matrix out as a 13x5 HTML table and calls CreateStopTimesDiagram, which saves a PNG into a
 * Stoptimes subfolder that the page links with a relative img tag.
 */
using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using System.Resources;
using VALLAREX.BasicApplicationLayer.Security;
using dotnetCHARTING.WinForms;



namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Generation of the stop time page (HTML). It creates the page and writes it in the filesystem.
    /// </summary>
    public class ReportPageStop : ReportPage 
    {
        /// <summary>
        /// Filename of the stop time diagram
        /// </summary>
        private string strFilenameDiagram = @"Stoptimes\StopTimes.png";

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="path">path without ending </param>
        public ReportPageStop(string path)
        {
            // The report folder is kept because the page file, the Stoptimes subfolder and the
            // diagram file are all built from it later.
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageStop);
        }

        /// <summary>
        /// It creates the page and write it in the filesystem.
        /// </summary>
        /// <param name="dataObject">the according data object</param>
        /// <returns>a result object with the result of page generation</returns>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // Any exception from the header, the content or the file write is logged and returned
            // as a PageIOError result instead of being rethrown. CreateStopContent catches its own
            // errors, so exceptions here come mainly from the header and the write step.
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(BasicApplicationLayer.Settings.ReportContentPages.PageStoptimes, dataObject);
                // The header goes into the inherited field strHTMLCodeHeader; it is not passed to
                // WriteHTMLPage here.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();                                                      // generate the header
                CreateStopContent(dataObject);															                   // generate the content
                // The third argument is an empty string and the fourth is the inherited header
                // script block, so this uses the four-argument overload.
                base.WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);                         // write the html file

                // On success only ResultIsValid is set; PageState and Message keep whatever
                // defaults ReportPageResult has.
                ReportPageResult objPageResult = new ReportPageResult();											 // generate a result object
                objPageResult.ResultIsValid = true;

                return objPageResult;
            }
            catch (System.Exception exception)
            {
                objLogger.Log(exception);

                // generate a result object
                ReportPageResult objReturn = new ReportPageResult();
                objReturn.PageState = ReportPageState.PageIOError;
                // The exception text goes to the caller, so it can show why the page failed.
                objReturn.Message = exception.Message.ToString();
                objReturn.ResultIsValid = false;

                return objReturn;
            }
        }

        /// <summary>
        /// It generates the content (html)
        /// </summary>
        /// <param name="dataObject">the according ecu file</param>
        private void CreateStopContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // Order of checks: invalid runtime data gives the attention image. Field 7 is
                // tried first, and field 6 only when 7 is absent. If field 7 exists but is
                // invalid, field 6 is not used, even if it is valid.
                if (dataObject.RuntimeData.DataIsValid)
                {
                    if (dataObject.RuntimeData.DataFields.ContainsKey(7))	// existence of the stop times - expanded version
                    {
                        if (dataObject.RuntimeData.DataFields[7].DataIsValid)
                        {
                            strHTMLCodeContent = CreateDIWAStopTimesTab(dataObject.RuntimeData.DataFields[7]);
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.AlignLeft).ToString();
                    }
                    else if (dataObject.RuntimeData.DataFields.ContainsKey(6))	    // existence of the stop times
                    {
                        if (dataObject.RuntimeData.DataFields[6].DataIsValid)
                        {
                            strHTMLCodeContent = CreateDIWAStopTimesTab(dataObject.RuntimeData.DataFields[6]);
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.AlignLeft).ToString();
                    }
                    else
                    {
                        // A missing stop-time field uses the info image. Invalid runtime data at
                        // the outer level uses the attention image instead.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.AlignLeft).ToString();
                    }
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.AlignLeft).ToString();   
                }
            }
            catch (System.Exception exception)
            {
                // An exception while building the table or the diagram still leaves usable
                // content, the attention message, so CreatePage goes on and writes the page.
                objLogger.Log(exception);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.AlignLeft).ToString();   
            }
        }

        /// <summary>
        /// It generate the html code and the diagram of the stop times
        /// </summary>
        /// <param name="StopTimesRawData">the according stop times raw data)</param>
        /// <returns>The according html code as string</returns>
        private string CreateDIWAStopTimesTab(RuntimeDataField StopTimesRawData)
        {
            // The table is indexed [column, row]. Column 0 holds row labels, 1–5 times, 6 is an
            // empty spacer, 7 repeats the row labels and 8–12 hold shares. Row 0 holds headers,
            // rows 1–3 the three categories and row 4 the totals.
            Int32 iNumOfColumn = 13;        // rows are the table (not the html rows!!!)
            Int32 iNumOfRows = 5;       // columns are the table (not the html columns!!!)

            // Cells are set through the array without being constructed first, so each element
            // must already exist as a value the indexer can write to.
            HtmlTabField[,] ttabefield = new HtmlTabField[iNumOfColumn, iNumOfRows];		// generate a result table

            double[,] dbStopTimestmp = CalculateStopTimeData(StopTimesRawData);  // calculate the according values


            #region init of the column and row names from the
            // In each inner step, later assignments override earlier ones. Label and total columns
            // get their formats first, then header row 0 and total row 4 override them, and
            // finally width 20 and the percent flag are set on the current cell.
            for (int i = 0; i < iNumOfRows; i++)
            {
                for (int j = 0; j < iNumOfColumn; j++)
                {
                    ttabefield[j, i].value = "&nbsp;";
                    ttabefield[j, i].format = Constant.FormatValueBright;
                    ttabefield[0, i].format = Constant.FormatHLegendBlueBright;
                    ttabefield[5, i].format = Constant.FormatVLegendeBright;
                    ttabefield[7, i].format = Constant.FormatHLegendBlueBright;
                    ttabefield[12, i].format = Constant.FormatVLegendeBright;
                    ttabefield[j, 0].format = Constant.FormatHLegendBlueUltraBright;
                    ttabefield[j, 4].format = Constant.FormatVLegendeBright;
                    ttabefield[j, i].format.width = 20;
                    ttabefield[j, i].format.prozent = true;
                }
                // This runs after the inner loop so that spacer column 6 ends up with the empty
                // format in every row.
                ttabefield[6, i].format = Constant.FormatEmptyValue;
            }
            // The loop's row-0 and row-4 overrides also hit these corner and label cells, so they
            // are reset to the header format here.
            ttabefield[0, 0].format = Constant.FormatHLegendBlueBright;
            ttabefield[7, 0].format = Constant.FormatHLegendBlueBright;
            ttabefield[6, 0].format = Constant.FormatEmptyValue;
            ttabefield[5, 0].format = Constant.FormatHLegendBlueBright;
            ttabefield[0, 4].format = Constant.FormatHLegendBlueBright;
            ttabefield[7, 4].format = Constant.FormatHLegendBlueBright;
            ttabefield[12, 0].format = Constant.FormatHLegendBlueBright;

            // Row labels go in column 0 and are copied to column 7, so the time half and the share
            // half of the table carry the same labels.
            ttabefield[0, 0].value = rm.GetString("Stop_VehicleStands");
            ttabefield[0, 1].value = rm.GetString("Stop_Between");
            ttabefield[0, 2].value = rm.GetString("Stop_Warmup");
            ttabefield[0, 3].value = rm.GetString("Stop_RunOut");
            ttabefield[0, 4].value = rm.GetString("Stop_Total");
            ttabefield[7, 0].value = ttabefield[0, 0].value;
            ttabefield[7, 1].value = ttabefield[0, 1].value;
            ttabefield[7, 2].value = ttabefield[0, 2].value;
            ttabefield[7, 3].value = ttabefield[0, 3].value;
            ttabefield[7, 4].value = ttabefield[0, 4].value;

            // Column headers go in columns 1–5 and are copied to 8–12. CreateStopTimesDiagram
            // later reads columns 1–4 of row 0 for slice names.
            ttabefield[1, 0].value = rm.GetString("Stop_Neutral");
            ttabefield[2, 0].value = rm.GetString("Stop_WithANS");
            ttabefield[3, 0].value = rm.GetString("Stop_NoANS");
            ttabefield[4, 0].value = rm.GetString("Stop_Unknown");
            ttabefield[5, 0].value = rm.GetString("Stop_Total");
            ttabefield[8, 0].value = ttabefield[1, 0].value;
            ttabefield[9, 0].value = ttabefield[2, 0].value;
            ttabefield[10, 0].value = ttabefield[3, 0].value;
            ttabefield[11, 0].value = ttabefield[4, 0].value;
            ttabefield[12, 0].value = ttabefield[5, 0].value;
            #endregion

            // ip moves matrix columns past the spacer. Time columns 0–4 go to table columns 1–5.
            // Share columns 5–9 get +2 and go to 8–12, so c=5 lands at 5+1+2=8.
            Int32 ip = 0;
            string sValueString = "";
            // r runs over the four matrix rows 0–3 and c over the ten matrix columns 0–9, filling
            // table rows 1–4.
            for (int r = 0; r < iNumOfRows - 1; r++) // rows beginning with 0
            {
                for (int c = 0; c < iNumOfColumn - 3; c++) // columns beginning with 0
                {
                    double dValue = dbStopTimestmp[c, r];	// save for the diagram
                    if (c >= 5)
                    {
                        // A share of 0.1234 becomes 12.34 and is shown as "12.34%". A comma
                        // decimal separator from the current culture is turned into a dot.
                        dValue = dValue * 100;
                        sValueString = Math.Round(dValue, 2).ToString() + "%";	// calculate the percentage
                        sValueString = sValueString.Replace(',', '.');
                        ip = 2;
                    }
                    else
                    {
                        ip = 0;
                        // Times are cast to long, so any fractional part is dropped before
                        // Converter.GetTimeString formats them.
                        sValueString = VALLAREX.BasicApplicationLayer.Converter.Converter.GetTimeString((long)dValue);
                    }

                    ttabefield[c + 1 + ip, r + 1].value = sValueString;
                }
            }


            // This must run after the labels are set, because the diagram takes its series names
            // from the table headers. Its return value is ignored.
            CreateStopTimesDiagram(dbStopTimestmp, ttabefield);


            string strCode = HTMLWriter.Table(ttabefield, 0, 0, 100, true).ToString();

            // add the diagram
            strCode = strCode + "<br><br><br><TH> <img src='" + strFilenameDiagram + "'  alt='timing' ></TH>";

            // The img src is the relative strFilenameDiagram, so it resolves only if the page sits
            // in strPathHTMLReport, where the diagram is saved.
            return strCode;
        }

        /// <summary>
        /// Calculation of the stop time data
        /// </summary>
        /// <param name="StopTimesRawData"></param>
        /// <returns>stop time matrix</returns>
        private double[,] CalculateStopTimeData(RuntimeDataField StopTimesRawData)
        {
            // Matrix layout [column, row]: columns 0–3 hold the four category times, 4 the row
            // sum, 5–8 the shares, and 9 the share of the row sum. Rows 0–2 are the three
            // categories and row 3 holds the column sums.
            double[,] dbStopTimesShow = new double[10, 4];

            // Field 7 reads Values[12..23, 0] and other fields read Values[16..27, 0], four
            // consecutive entries per row. Values must be long enough in its first dimension or
            // this throws, and the error is caught in CreateStopContent.
            if (StopTimesRawData.ID == 7) // expanded version
            {
                dbStopTimesShow[0, 0] = StopTimesRawData.Values[12, 0];
                dbStopTimesShow[1, 0] = StopTimesRawData.Values[13, 0];
                dbStopTimesShow[2, 0] = StopTimesRawData.Values[14, 0];
                dbStopTimesShow[3, 0] = StopTimesRawData.Values[15, 0];

                dbStopTimesShow[0, 1] = StopTimesRawData.Values[16, 0];
                dbStopTimesShow[1, 1] = StopTimesRawData.Values[17, 0];
                dbStopTimesShow[2, 1] = StopTimesRawData.Values[18, 0];
                dbStopTimesShow[3, 1] = StopTimesRawData.Values[19, 0];

                dbStopTimesShow[0, 2] = StopTimesRawData.Values[20, 0];
                dbStopTimesShow[1, 2] = StopTimesRawData.Values[21, 0];
                dbStopTimesShow[2, 2] = StopTimesRawData.Values[22, 0];
                dbStopTimesShow[3, 2] = StopTimesRawData.Values[23, 0];
            }
            else
            {
                dbStopTimesShow[0, 0] = StopTimesRawData.Values[16, 0];
                dbStopTimesShow[1, 0] = StopTimesRawData.Values[17, 0];
                dbStopTimesShow[2, 0] = StopTimesRawData.Values[18, 0];
                dbStopTimesShow[3, 0] = StopTimesRawData.Values[19, 0];

                dbStopTimesShow[0, 1] = StopTimesRawData.Values[20, 0];
                dbStopTimesShow[1, 1] = StopTimesRawData.Values[21, 0];
                dbStopTimesShow[2, 1] = StopTimesRawData.Values[22, 0];
                dbStopTimesShow[3, 1] = StopTimesRawData.Values[23, 0];

                dbStopTimesShow[0, 2] = StopTimesRawData.Values[24, 0];
                dbStopTimesShow[1, 2] = StopTimesRawData.Values[25, 0];
                dbStopTimesShow[2, 2] = StopTimesRawData.Values[26, 0];
                dbStopTimesShow[3, 2] = StopTimesRawData.Values[27, 0];
            }

            // Row sums: times 10, 20, 30 and 40 in row 0 give [4,0] = 100. [4,3] adds the three
            // row sums to form the grand total that every share divides by.
            dbStopTimesShow[4, 0] = dbStopTimesShow[0, 0] + dbStopTimesShow[1, 0] + dbStopTimesShow[2, 0] + dbStopTimesShow[3, 0]; // summenspalte
            dbStopTimesShow[4, 1] = dbStopTimesShow[0, 1] + dbStopTimesShow[1, 1] + dbStopTimesShow[2, 1] + dbStopTimesShow[3, 1];
            dbStopTimesShow[4, 2] = dbStopTimesShow[0, 2] + dbStopTimesShow[1, 2] + dbStopTimesShow[2, 2] + dbStopTimesShow[3, 2];
            dbStopTimesShow[4, 3] = dbStopTimesShow[4, 0] + dbStopTimesShow[4, 1] + dbStopTimesShow[4, 2];

            // Row 3 gets the column sums over the three categories.
            dbStopTimesShow[0, 3] = dbStopTimesShow[0, 0] + dbStopTimesShow[0, 1] + dbStopTimesShow[0, 2]; // zeilenspalte
            dbStopTimesShow[1, 3] = dbStopTimesShow[1, 0] + dbStopTimesShow[1, 1] + dbStopTimesShow[1, 2];
            dbStopTimesShow[2, 3] = dbStopTimesShow[2, 0] + dbStopTimesShow[2, 1] + dbStopTimesShow[2, 2];
            dbStopTimesShow[3, 3] = dbStopTimesShow[3, 0] + dbStopTimesShow[3, 1] + dbStopTimesShow[3, 2];

            // Each time is divided by the grand total. For example, 10 out of 100 gives 0.1, which
            // is shown as 10%. If all times are zero, the double division gives NaN rather than
            // throwing.
            dbStopTimesShow[5, 0] = dbStopTimesShow[0, 0] / dbStopTimesShow[4, 3];
            dbStopTimesShow[6, 0] = dbStopTimesShow[1, 0] / dbStopTimesShow[4, 3];
            dbStopTimesShow[7, 0] = dbStopTimesShow[2, 0] / dbStopTimesShow[4, 3];
            dbStopTimesShow[8, 0] = dbStopTimesShow[3, 0] / dbStopTimesShow[4, 3];
            dbStopTimesShow[5, 1] = dbStopTimesShow[0, 1] / dbStopTimesShow[4, 3];
            dbStopTimesShow[6, 1] = dbStopTimesShow[1, 1] / dbStopTimesShow[4, 3];
            dbStopTimesShow[7, 1] = dbStopTimesShow[2, 1] / dbStopTimesShow[4, 3];
            dbStopTimesShow[8, 1] = dbStopTimesShow[3, 1] / dbStopTimesShow[4, 3];
            dbStopTimesShow[5, 2] = dbStopTimesShow[0, 2] / dbStopTimesShow[4, 3];
            dbStopTimesShow[6, 2] = dbStopTimesShow[1, 2] / dbStopTimesShow[4, 3];
            dbStopTimesShow[7, 2] = dbStopTimesShow[2, 2] / dbStopTimesShow[4, 3];
            dbStopTimesShow[8, 2] = dbStopTimesShow[3, 2] / dbStopTimesShow[4, 3];

            dbStopTimesShow[5, 3] = dbStopTimesShow[0, 3] / dbStopTimesShow[4, 3]; // anteile zeilenspalte
            dbStopTimesShow[6, 3] = dbStopTimesShow[1, 3] / dbStopTimesShow[4, 3];
            dbStopTimesShow[7, 3] = dbStopTimesShow[2, 3] / dbStopTimesShow[4, 3];
            dbStopTimesShow[8, 3] = dbStopTimesShow[3, 3] / dbStopTimesShow[4, 3];

            dbStopTimesShow[9, 0] = dbStopTimesShow[4, 0] / dbStopTimesShow[4, 3]; // anteile summenspalte
            dbStopTimesShow[9, 1] = dbStopTimesShow[4, 1] / dbStopTimesShow[4, 3];
            dbStopTimesShow[9, 2] = dbStopTimesShow[4, 2] / dbStopTimesShow[4, 3];
            // The grand total's share is set directly to 1, so that cell shows 100% even when the
            // total is zero.
            dbStopTimesShow[9, 3] = 1;

            return dbStopTimesShow;
        }


        /// <summary>
        /// It creates the diagram and save it as png.
        /// </summary>
        /// <param name="StopTimesData">the data</param>
        /// <param name="StopTimesTab">the html table</param>
        /// <returns>always true</returns>
        private bool CreateStopTimesDiagram(double[,] StopTimesData, HtmlTabField[,] StopTimesTab)
        {
            dotnetCHARTING.WinForms.Chart objChart = null;
            objChart = new Chart();

            Int32 iWidth = 750; // diagram width
            Int32 iheight = 450; // diagram height

            SeriesCollection SC = new SeriesCollection();

            // create the Elements
            for (int i = 5; i < 9; i++)
            {
                // Only share columns 5–8 and rows 0–2 are charted, which gives at most twelve
                // slices. Totals are left out.
                for (int j = 0; j < 3; j++)
                {
                    Element e = new Element();
                    double dbv = 0;
                    e.Name = "";
                    // The share is rounded to a whole percent. Only values above zero become
                    // slices, so shares under 0.5% and NaN are dropped.
                    dbv = Math.Round(StopTimesData[i, j] * 100);
                    if (dbv > 0)
                    {
                        e.YValue = dbv;

                        Series s = new Series();
                        // The name is the table column header (matrix column i maps to table
                        // column i-4, so 5 gives 1) followed by the row label. Any ".." is
                        // replaced with a space.
                        s.Name = (StopTimesTab[i - 4, 0].value + StopTimesTab[0, j + 1].value).Replace("..", " ");
                        s.DefaultElement.Color = System.Drawing.Color.FromArgb(45, 66, 117);
                        ((Label)s.DefaultElement.SmartLabel).Text = "%name %value %";
                        s.Elements.Add(e);
                        SC.Add(s);

                        Element e2 = new Element();
                        // Each real slice is followed by a thin white 0.3 slice with no name,
                        // label or value, which draws a gap between slices.
                        e2.YValue = 0.3;

                        Series s2 = new Series();
                        s2.Name = "";
                        s2.DefaultElement.Color = System.Drawing.Color.FromArgb(255, 255, 255);
                        ((Label)s2.DefaultElement.SmartLabel).Text = "";
                        s2.DefaultElement.ShowValue = false;
                        s2.Elements.Add(e2);
                        SC.Add(s2);
                    }
                }
            }

            // now format the diagram
            objChart.PieLabelMode = PieLabelMode.Outside;
            objChart.DefaultSeries.DefaultElement.ShowValue = true;
            ((Label)objChart.DefaultElement.SmartLabel).AutoWrap = false;
            ((Box)objChart.LegendBox).Visible = false;
            // The donut type with hole size 86 draws the slices as a thin ring.
            objChart.Type = ChartType.Donut;
            objChart.DonutHoleSize = 86;

            // add the used series
            objChart.SeriesCollection.Add(SC);
            objChart.Size = new System.Drawing.Size(iWidth, iheight);


            // The Stoptimes folder must exist before saving. Directory.CreateDirectory does
            // nothing if the folder is already there.
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "Stoptimes"));

            // formatting diagram
            objChart = CreatDiagramFormating(objChart, StopTimesTab[0, 0].value);

            objChart.TempDirectory = Path.Combine(strPathHTMLReport, "Stoptimes");
            // This path is the report folder plus the same relative name used in the img tag, so
            // the saved file and the link match.
            objChart.FileName = Path.Combine(strPathHTMLReport, strFilenameDiagram);
            // The PNG is written here. Any IO error propagates to CreateStopContent's catch.
            objChart.FileManager.SaveImage();

            // The method has no failure return. Errors only surface as exceptions.
            return true;
        }

        /// <summary>
        /// It formats the diagram.
        /// </summary>
        /// <param name="Chart">the diagram reference</param>
        /// <param name="Title">the title(no function by now)</param>
        /// <returns>the diagram reference</returns>
        private Chart CreatDiagramFormating(Chart Chart, string Title)
        {

            // The Title parameter is not used. The title text is set to empty below.
            Chart.ShadingEffectMode = ShadingEffectMode.One;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;

            Chart.DefaultSeries.DefaultElement.Transparency = 0;

            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
            Chart.ChartArea.Background.Color = System.Drawing.Color.White;
            Chart.ChartArea.Line.Color = System.Drawing.Color.White;
            Chart.ChartArea.Shadow.Color = System.Drawing.Color.White;
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            // The title box is styled but has empty text, so no title is drawn.
            Chart.TitleBox.Label.Text = "";
            Chart.TitleBox.Label.Color = System.Drawing.Color.Black;
            Chart.TitleBox.Label.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Regular);
            Chart.TitleBox.Line.Color = System.Drawing.Color.White;
            Chart.TitleBox.Label.Shadow.Color = System.Drawing.Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = TitleBoxPosition.TopMiddle;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Background.Color = System.Drawing.Color.White;

            Chart.DefaultElement.SmartLabel.Color = System.Drawing.Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new System.Drawing.Font("Arial", 10f);
            Chart.LegendBox.Background.Color = System.Drawing.Color.White;
            Chart.LegendBox.CornerSize = 1;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = System.Drawing.Color.White;
            Chart.LegendBox.Position = LegendBoxPosition.BottomLeft;
            // This sets the same folder that CreateStopTimesDiagram assigns again after this
            // method returns.
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "Stoptimes");
            // PNG output matches the .png extension in strFilenameDiagram.
            Chart.FileManager.ImageFormat = ImageFormat.Png;

            Chart.Application = Constant.dotNetChartingLicense;

            // The same chart instance is returned, so the caller's reassignment keeps the same
            // object.
            return Chart;
        }
    }
}
