/*
 * Builds the stop-times report page from the ECU file's runtime data. CreatePage generates the
 * header, lets CreateStopContent fill strHTMLCodeContent and writes the page through the base
 * class. CreateStopContent picks runtime field 7, or else field 6. CalculateStopTimeData turns
 * that field's raw counters into a 10×4 grid of times, totals and shares. CreateDIWAStopTimesTab
 * lays the grid out as an HTML table and has CreateStopTimesDiagram save the shares as a donut
 * chart PNG, which the table HTML then references.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;

using dotnetCHARTING.WinForms;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    using System.Resources;

    public class ReportPageStop : ReportPage
    {
        #region Member Variables
        /// <summary>
        /// Path of the chart image relative to the report folder. It is used both to save the image
        /// and as the img src in the page, so the two match only through this one field.
        /// </summary>
        private String strFilenameDiagram = "Stoptimes\\StopTimes.png";
        #endregion

        #region Constructor - Destructor
        /// <summary>
        /// strPathHTMLReport and strFilenamePage are inherited fields; the diagram code also relies
        /// on strPathHTMLReport being set here.
        /// </summary>
        public ReportPageStop(String path)
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport , ResourceReportFilenames.FilenamePageStop);
        }
        #endregion

        #region Public Methodes
        /// <summary>
        /// Returns a valid result once the page file is written. Errors while building the content
        /// are caught inside CreateStopContent and turned into a message. Only header or write
        /// errors reach the catch here, and they give a PageIOError result.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Stoptimes, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                CreateStopContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                ReportPageResult objResult = new ReportPageResult();
                objResult.ResultIsValid = true;
                return objResult;
            }
            catch (Exception objException)
            {
                objLogger.Log(objException);
                ReportPageResult objResult = new ReportPageResult();
                objResult.PageState = ReportPageState.PageIOError;
                objResult.Message = objException.Message.ToString();
                objResult.ResultIsValid = false;
                return objResult;
            }  

        }

        #endregion

        #region Private  Methodes
        /// <summary>
        /// Sets strHTMLCodeContent to either the stop-times table or a "not available" message. A
        /// missing or invalid field shows the info image. Invalid runtime data, or an exception,
        /// shows the attention image.
        /// </summary>
        private void CreateStopContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                if (dataObject.RuntimeData.DataIsValid)
                {
                    // Field 7 is checked first, so field 6 is used only when 7 is absent. A field
                    // 7 that is present but invalid gives the message without falling back to 6.
                    if (dataObject.RuntimeData.DataFields.ContainsKey(7))
                    {
                        if (dataObject.RuntimeData.DataFields[7].DataIsValid)
                        {
                            strHTMLCodeContent = CreateDIWAStopTimesTab(dataObject.RuntimeData.DataFields[7]);
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Automatic).ToString();
                    }
                    else if (dataObject.RuntimeData.DataFields.ContainsKey(6))
                    {
                        if (dataObject.RuntimeData.DataFields[6].DataIsValid)
                        {
                            strHTMLCodeContent = CreateDIWAStopTimesTab(dataObject.RuntimeData.DataFields[6]);
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Automatic).ToString();
                    }
                    else
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Automatic).ToString();
                    }
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Automatic).ToString();
                }

            }
            catch (Exception objException)
            {
                // Any error while reading the field, building the table or saving the chart is
                // logged and replaced by the message, so CreatePage still writes a page.
                objLogger.Log(objException);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Automatic).ToString();                
            }
        }   
        #endregion


        #region Private Stoptimes
        /// <summary>
        /// Builds a table of 13 columns by 5 rows, indexed [column, row]. Columns 0–5 hold times:
        /// row labels, four categories and a total. Column 6 is a blank spacer. Columns 7–12 repeat
        /// the labels and show shares of the grand total. Row 0 holds headers, rows 1–3 the three
        /// stop kinds and row 4 the totals.
        /// </summary>
        private String CreateDIWAStopTimesTab(RuntimeDataField StopTimesRawData)
        {
            int iRows = 5, iColumns = 13;
            HtmlTabField[,] objStopTimesTab = new HtmlTabField[iColumns, iRows];
            // Grid indexed [value column, row]: columns 0–4 are times and 5–9 are shares (see
            // CalculateStopTimeData).
            double[,] dStopTimesData = CalculateStopTimeData(StopTimesRawData);
            String result = "";
            int I_Offset = 0;
            double d_value;
            string s_value;

            // Within each inner pass, later assignments override earlier ones. Label columns 0, 5,
            // 7 and 12 get their format first, then rows 0 and 4 override whole rows, so the row
            // styles win at the crossings until the assignments after the loop restore the corner
            // cells.
            for (int r = 0; r < iRows; r++)
            {
                for (int c = 0; c < iColumns; c++)
                {
                    objStopTimesTab[c, r].value = "&nbsp;";
                    objStopTimesTab[c, r].format = Constant.FormatValueBright;
                    objStopTimesTab[0, r].format = Constant.FormatHLegendBlueBright;
                    objStopTimesTab[5, r].format = Constant.FormatVLegendeBright;
                    objStopTimesTab[7, r].format = Constant.FormatHLegendBlueBright;
                    objStopTimesTab[12, r].format = Constant.FormatVLegendeBright;
                    objStopTimesTab[c, 0].format = Constant.FormatHLegendBlueUltraBright;
                    objStopTimesTab[c, 4].format = Constant.FormatVLegendeBright;
                    objStopTimesTab[c, r].format.width = 20;
                    objStopTimesTab[c, r].format.prozent = true;
                }
                // Set after the inner loop so nothing overrides the spacer column between the time
                // half and the share half.
                objStopTimesTab[6, r].format = Constant.FormatEmptyValue;
            }

            objStopTimesTab[0, 0].format = Constant.FormatHLegendBlueBright;
            objStopTimesTab[7, 0].format = Constant.FormatHLegendBlueBright;
            objStopTimesTab[6, 0].format = Constant.FormatEmptyValue;
            objStopTimesTab[5, 0].format = Constant.FormatHLegendBlueBright;
            objStopTimesTab[0, 4].format = Constant.FormatHLegendBlueBright;
            objStopTimesTab[7, 4].format = Constant.FormatHLegendBlueBright;
            objStopTimesTab[12, 0].format = Constant.FormatHLegendBlueBright;

            // Row labels for the left half; the right half copies them so both halves show the
            // same labels.
            objStopTimesTab[0, 0].value = rm.GetString("Stop_VehicleStands");
            objStopTimesTab[0, 1].value = rm.GetString("Stop_Between");
            objStopTimesTab[0, 2].value = rm.GetString("Stop_Warmup");
            objStopTimesTab[0, 3].value = rm.GetString("Stop_RunOut");
            objStopTimesTab[0, 4].value = rm.GetString("Stop_Total");
            objStopTimesTab[7, 0].value = objStopTimesTab[0, 0].value;
            objStopTimesTab[7, 1].value = objStopTimesTab[0, 1].value;
            objStopTimesTab[7, 2].value = objStopTimesTab[0, 2].value;
            objStopTimesTab[7, 3].value = objStopTimesTab[0, 3].value;
            objStopTimesTab[7, 4].value = objStopTimesTab[0, 4].value;
            objStopTimesTab[1, 0].value = rm.GetString("Stop_Neutral");
            objStopTimesTab[2, 0].value = rm.GetString("Stop_WithANS");
            objStopTimesTab[3, 0].value = rm.GetString("Stop_NoANS");
            objStopTimesTab[4, 0].value = rm.GetString("Stop_Unknown");
            objStopTimesTab[5, 0].value = rm.GetString("Stop_Total");
            objStopTimesTab[8, 0].value = objStopTimesTab[1, 0].value;
            objStopTimesTab[9, 0].value = objStopTimesTab[2, 0].value;
            objStopTimesTab[10, 0].value = objStopTimesTab[3, 0].value;
            objStopTimesTab[11, 0].value = objStopTimesTab[4, 0].value;
            objStopTimesTab[12, 0].value = objStopTimesTab[5, 0].value;

            I_Offset = 0;

            s_value="";


            // Copies the 10×4 data grid into table rows 1–4. Time columns c 0–4 go to table
            // columns 1–5. Share columns c 5–9 are shifted two extra places, to table columns
            // 8–12, skipping the spacer and the repeated labels in columns 6 and 7.
            for (int r = 0; r < iRows - 1; r++)
            {
                for (int c = 0; c < iColumns - 3; c++)
                {
                    d_value = dStopTimesData[c, r];
                    // Example: a share of 0.3 is multiplied to 30 and shown as "30%"; the time
                    // branch below formats the raw number with Converter.GetTimeString instead.
                    if (c >= 5)
                    {
                        d_value=d_value*100;
                        s_value = (System.Math.Round(d_value, 2)).ToString() + "%";
                        // ToString follows the current culture, so a comma decimal such as "12,5%"
                        // is turned into "12.5%".
                        s_value = s_value.Replace(',', '.');
                        I_Offset = 2;
                    }
                    else
                    {
                        I_Offset = 0;
                        // The cast to long drops any fractional part before formatting.
                        s_value = Converter.GetTimeString((long)d_value);
                    }
                    // Example: c = 5, r = 0 (first share, first stop row) lands in column 5 + 1 +
                    // 2 = 8, row 1.
                    objStopTimesTab[c + 1 + I_Offset, r + 1].value = s_value;
                }
            }
            //Diagramm
            CreateStopTimesDiagram(dStopTimesData, objStopTimesTab);
            // The chart image was already written by the call above, so the image the next line
            // references exists when the page is written.
            result = HTMLWriter.Table(objStopTimesTab, 0, 0, 100, true).ToString();            
                result += "<br><br><br><TH> <img src='"+strFilenameDiagram+"'  alt='timing' ></TH>";
            return result;
        }

        /// <summary>
        /// Reads twelve raw counters into a 10×4 grid indexed [column, row]. Columns 0–3 are the
        /// four categories, 4 is their sum, 5–8 are each category's share of the grand total and 9
        /// is each row total's share. Rows 0–2 are the three stop kinds and row 3 is their sum.
        /// </summary>
        private double[,] CalculateStopTimeData(RuntimeDataField StopTimesRawData)
        {
            double[,] fresult;
            fresult = new double[10, 4];

            // Field 7 stores the twelve counters at value indices 12–23; any other field, in
            // practice field 6 from CreateStopContent, stores them at 16–27.
            if (StopTimesRawData.ID == 7)
            {
                fresult[0, 0] = StopTimesRawData.Values[12, 0]; // Stop ; AN-; CBullet
                fresult[1, 0] = StopTimesRawData.Values[13, 0]; // no Stop ; AN-
                fresult[2, 0] = StopTimesRawData.Values[14, 0]; // Stop ; AN+
                fresult[3, 0] = StopTimesRawData.Values[15, 0]; // no Stop ; AN+
                fresult[0, 1] = StopTimesRawData.Values[16, 0];
                fresult[1, 1] = StopTimesRawData.Values[17, 0];
                fresult[2, 1] = StopTimesRawData.Values[18, 0];
                fresult[3, 1] = StopTimesRawData.Values[19, 0];
                fresult[0, 2] = StopTimesRawData.Values[20, 0];
                fresult[1, 2] = StopTimesRawData.Values[21, 0];
                fresult[2, 2] = StopTimesRawData.Values[22, 0];
                fresult[3, 2] = StopTimesRawData.Values[23, 0];
            }
            else
            {
                fresult[0, 0] = StopTimesRawData.Values[16, 0];  // Stop ; AN-; CBullet
                fresult[1, 0] = StopTimesRawData.Values[17, 0];  // no Stop ; AN-
                fresult[2, 0] = StopTimesRawData.Values[18, 0];  // Stop ; AN+
                fresult[3, 0] = StopTimesRawData.Values[19, 0];  // no Stop ; AN+
                fresult[0, 1] = StopTimesRawData.Values[20, 0];
                fresult[1, 1] = StopTimesRawData.Values[21, 0];
                fresult[2, 1] = StopTimesRawData.Values[22, 0];
                fresult[3, 1] = StopTimesRawData.Values[23, 0];
                fresult[0, 2] = StopTimesRawData.Values[24, 0];
                fresult[1, 2] = StopTimesRawData.Values[25, 0];
                fresult[2, 2] = StopTimesRawData.Values[26, 0];
                fresult[3, 2] = StopTimesRawData.Values[27, 0];
            }
            // Row totals across the four categories.
            fresult[4, 0] = fresult[0, 0] + fresult[1, 0] + fresult[2, 0] + fresult[3, 0];
            fresult[4, 1] = fresult[0, 1] + fresult[1, 1] + fresult[2, 1] + fresult[3, 1];
            fresult[4, 2] = fresult[0, 2] + fresult[1, 2] + fresult[2, 2] + fresult[3, 2];

            // Grand total, the divisor for every share below.
            fresult[4, 3] = fresult[4, 0] + fresult[4, 1] + fresult[4, 2];

            // Column totals across the three stop rows.
            fresult[0, 3] = fresult[0, 0] + fresult[0, 1] + fresult[0, 2];
            fresult[1, 3] = fresult[1, 0] + fresult[1, 1] + fresult[1, 2];
            fresult[2, 3] = fresult[2, 0] + fresult[2, 1] + fresult[2, 2];
            fresult[3, 3] = fresult[3, 0] + fresult[3, 1] + fresult[3, 2];

            // Example: counters 30, 10, 0 and 60 in row 0 with zeros elsewhere give a grand total
            // of 100 and shares of 0.3, 0.1, 0 and 0.6. If every counter is zero, these double
            // divisions give NaN.
            fresult[5, 0] = fresult[0, 0] / fresult[4, 3];
            fresult[6, 0] = fresult[1, 0] / fresult[4, 3];
            fresult[7, 0] = fresult[2, 0] / fresult[4, 3];
            fresult[8, 0] = fresult[3, 0] / fresult[4, 3];

            fresult[5, 1] = fresult[0, 1] / fresult[4, 3];
            fresult[6, 1] = fresult[1, 1] / fresult[4, 3];
            fresult[7, 1] = fresult[2, 1] / fresult[4, 3];
            fresult[8, 1] = fresult[3, 1] / fresult[4, 3];

            fresult[5, 2] = fresult[0, 2] / fresult[4, 3];
            fresult[6, 2] = fresult[1, 2] / fresult[4, 3];
            fresult[7, 2] = fresult[2, 2] / fresult[4, 3];
            fresult[8, 2] = fresult[3, 2] / fresult[4, 3];

            fresult[5, 3] = fresult[0, 3] / fresult[4, 3];
            fresult[6, 3] = fresult[1, 3] / fresult[4, 3];
            fresult[7, 3] = fresult[2, 3] / fresult[4, 3];
            fresult[8, 3] = fresult[3, 3] / fresult[4, 3];

            fresult[9, 0] = fresult[4, 0] / fresult[4, 3];
            fresult[9, 1] = fresult[4, 1] / fresult[4, 3];
            fresult[9, 2] = fresult[4, 2] / fresult[4, 3];
            // The share of the grand total in itself is set to 1 directly, not computed.
            fresult[9, 3] = 1;

            return fresult;
        }
        #endregion

        #region Diagram methodes

        /// <summary>
        /// Draws the twelve category-by-row shares (grid columns 5–8, rows 0–2) as one donut chart
        /// and saves it as a PNG below the report path; totals are not drawn. It returns true
        /// whenever it finishes; any failure surfaces as an exception, which CreateStopContent
        /// catches.
        /// </summary>
        private Boolean CreateStopTimesDiagram(Double[,] StopTimesData, HtmlTabField[,] StopTimesTab)
        {
            dotnetCHARTING.WinForms.Chart objChart2 = null;

            objChart2 = new dotnetCHARTING.WinForms.Chart();

            int chartWidth = 750;
            int chartHeight = 450;

            dotnetCHARTING.WinForms.SeriesCollection scol = new dotnetCHARTING.WinForms.SeriesCollection();

            // r walks grid columns 5–8 and c walks rows 0–2. A slice therefore takes its category
            // name from table header column r − 4 (1–4) and its row name from table row c + 1
            // (1–3).
            for (int r = 5; r < 9; r++)
            {
                for (int c = 0; c < 3; c++)
                {
                    Element e1 = new Element();
                    Double d_value = 0;
                    e1.Name = "";
                    // Converted to a whole percent: 0.3 becomes 30. Shares below 0.5% round to 0,
                    // and a NaN share fails the test below, so neither one gets a slice.
                    d_value = Math.Round(StopTimesData[r, c] * 100);
                    if (d_value > 0)
                    {
                        e1.YValue = d_value;

                        Series s1 = new Series();
                        // The label is the category header followed by the row label, with any
                        // ".." in the joined text replaced by a space.
                        s1.Name = (StopTimesTab[r-4, 0].value + StopTimesTab[0,c+1].value).Replace("..", " ");
                        s1.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                        s1.DefaultElement.SmartLabel.Text = "%name %value %";
                        s1.Elements.Add(e1);
                        scol.Add(s1);

                        // A white, unlabelled 0.3 slice follows each real slice and shows as a gap
                        // between neighbouring slices.
                        e1 = new Element();
                        e1.YValue = 0.3;

                        s1 = new Series();
                        s1.Name = "";
                        s1.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                        s1.DefaultElement.SmartLabel.Text = "";
                        s1.DefaultElement.ShowValue = false;
                        s1.Elements.Add(e1);                        
                        scol.Add(s1);                        
                    }
                }
            }

            // A pie chart type with a hole size of 86 gives a donut. Labels sit outside the ring,
            // and the legend is hidden because each slice carries its own name.
            objChart2.PieLabelMode = PieLabelMode.Outside;
            objChart2.DefaultSeries.DefaultElement.ShowValue = true;
            objChart2.DefaultElement.SmartLabel.AutoWrap = false;
            objChart2.LegendBox.Visible = false;
            objChart2.Type = ChartType.Pies;
            objChart2.DonutHoleSize = 86;
            objChart2.SeriesCollection.Add(scol);
            objChart2.Size = new System.Drawing.Size(chartWidth, chartHeight);

            // The Stoptimes folder must exist before the chart saves its image and temporary files
            // there.
            System.IO.Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "Stoptimes"));
            objChart2 = CreatDiagramFormating(objChart2, (StopTimesTab[0,0].value));
            objChart2.TempDirectory = Path.Combine(strPathHTMLReport, "Stoptimes");
            objChart2.FileName = Path.Combine(strPathHTMLReport, strFilenameDiagram);            
            objChart2.FileManager.SaveImage();
            return true;
        }

        /// <summary>
        /// Applies the shared look to the given chart and returns the same instance: flat shading,
        /// white backgrounds, square corners and Arial 10 labels. It also sets the PNG image format
        /// and the licence value.
        /// </summary>
        private dotnetCHARTING.WinForms.Chart CreatDiagramFormating(dotnetCHARTING.WinForms.Chart Chart, String Title)
        {

            Chart.ShadingEffectMode = ShadingEffectMode.One;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.CornerBottomRight = BoxCorner.SquareCorner;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.SquareCorner;

            Chart.ChartArea.Background.Color = Color.White;
            Chart.ChartArea.Line.Color = Color.White;
            Chart.ChartArea.Shadow.Color = Color.White;
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            Chart.TitleBox.Label.Text = "";
            Chart.TitleBox.Label.Color = Color.Black;
            Chart.TitleBox.Label.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);
            Chart.TitleBox.Line.Color = Color.White;
            Chart.TitleBox.Label.Shadow.Color = Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = dotnetCHARTING.WinForms.TitleBoxPosition.FullWithLegend;
            Chart.TitleBox.CornerTopLeft = dotnetCHARTING.WinForms.BoxCorner.SquareCorner;
            Chart.TitleBox.CornerTopRight = dotnetCHARTING.WinForms.BoxCorner.SquareCorner;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Background.Color = Color.White;

            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new System.Drawing.Font("Arial", 10);
            Chart.LegendBox.Background.Color = Color.White;
            Chart.LegendBox.CornerSize = 1;
            Chart.LegendBox.CornerTopLeft = BoxCorner.SquareCorner;
            Chart.LegendBox.CornerTopRight = BoxCorner.SquareCorner;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.SquareCorner;
            Chart.LegendBox.CornerBottomRight = BoxCorner.SquareCorner;
            Chart.LegendBox.HeaderBackground.Color = Color.White;
            Chart.LegendBox.Position = dotnetCHARTING.WinForms.LegendBoxPosition.BottomMiddleHorizontal;
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "Stoptimes");
            // PNG output matches the .png extension in strFilenameDiagram, which the page's img
            // tag points at.
            Chart.FileManager.ImageFormat = ImageFormat.Png;
            Chart.Application = Constant.dotNetChartingLicense;
            return Chart;
        }
        #endregion
    }
}
