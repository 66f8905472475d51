/*
 * Builds the stop-times report page. It takes the stop-time runtime field from an ECU file and
 * turns its twelve raw values into a matrix of totals and shares. It renders that matrix as a
 * two-part HTML table plus a donut chart saved as a PNG, then writes the page through the
 * inherited WriteHTMLPage. CreatePage runs the steps in order: header HTML first, then content,
 * then the file write. CreateDIWAStopTimesTab computes the matrix once and passes both the matrix
 * and its label grid to CreateStopTimesDiagram, so the chart names come from the table's header
 * cells. Content failures are logged and replaced by a message, so they do not stop the page
 * write.
 */
using System;
using System.IO;
using System.Drawing;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

using dotnetCHARTING.WinForms;
using System.Runtime;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Fills the inherited fields strPathHTMLReport, strFilenamePage, strHTMLCodeHeader and
    /// strHTMLCodeContent. CreatePage passes the content string explicitly to WriteHTMLPage.
    /// </summary>
    public class ReportPageStop : ReportPage
    {
        /// <summary>
        /// Relative to strPathHTMLReport. The same string is combined with the report path to save
        /// the PNG, and it is used unchanged as the img src in the page HTML. Its folder part must
        /// therefore match the Stoptimes directory that CreateStopTimesDiagram creates.
        /// </summary>
        string strFilenameDiagram = "Stoptimes\\StopTimes.png";

        /// <summary>
        /// The given folder is the root for both the page file and the Stoptimes image subfolder.
        /// </summary>
        public ReportPageStop(string path)
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageStop);
        }


        /// <summary>
        /// The main function to create the report page and save it as a html file.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // create the header
                objPageHeaderGen = new ReportPageHeaderGenerator(BasicApplicationLayer.Settings.ReportContentPages.Stop, dataObject);
                // Kept in the inherited field strHTMLCodeHeader and not passed to the
                // WriteHTMLPage call below.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // create the stop content
                CreateStopContent(dataObject);

                // create the page.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // prepare the results of the process 
                ReportPageResult result = new ReportPageResult();
                // Set once the write call returns without throwing. On this path PageState and
                // Message are left unset.
                result.ResultIsValid = true;
                return result;
            }
            catch (System.Exception e)
            {
                // Errors from the header generator or the page write arrive here and are reported
                // as PageIOError with the exception text. Errors while building the content are
                // caught inside CreateStopContent first.
                objLogger.Log(e);
                ReportPageResult RPResult = new ReportPageResult();
                RPResult.PageState = ReportPageState.PageIOError;
                RPResult.Message = e.Message.ToString();
                RPResult.ResultIsValid = false;
                return RPResult;
            }


        }


        /// <summary>
        /// Get all important data for the stop content
        /// </summary>
        /// <param name="dataObject"></param>
        private void CreateStopContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Every branch, including the catch, assigns strHTMLCodeContent. The result is the
            // table, an info-icon message when the stop field is missing or invalid, or an
            // attention-icon message when the runtime data is invalid or something throws.
            try
            {
                // check if data object is valid
                if (dataObject.RuntimeData.DataIsValid)
                {

                    // Field 7 takes priority. A field 7 that is present but invalid yields the
                    // message even when a valid field 6 exists, because the else-if branch is then
                    // never reached.
                    if (dataObject.RuntimeData.DataFields.ContainsKey(7))
                    {
                        // check if specific data field is valid
                        if (dataObject.RuntimeData.DataFields[7].DataIsValid)
                        {
                            // The whole field is passed, not just its values, because
                            // CalculateStopTimeData picks its raw indexes from the field's ID.
                            strHTMLCodeContent = CreateDIWAStopTimesTab(dataObject.RuntimeData.DataFields[7]);
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.CenteredBlue).ToString();
                    }
                    else if (dataObject.RuntimeData.DataFields.ContainsKey(6))
                    {
                        // check if specific data field is valid
                        if (dataObject.RuntimeData.DataFields[6].DataIsValid)
                        {
                            strHTMLCodeContent = CreateDIWAStopTimesTab(dataObject.RuntimeData.DataFields[6]);
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.CenteredBlue).ToString();
                    }

                    else
                    {
                        // error: nothing is there
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.CenteredBlue).ToString();
                    }
                }
                else
                {
                    // The attention icon, rather than the info icon used above, marks invalid
                    // runtime data as different from a merely absent stop field.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.CenteredBlue).ToString();
                }
            }
            catch (Exception e) // unexpected exception appeared
            {
                // Exceptions from the calculation, the table builder, or chart rendering and
                // saving end up here. A failed chart therefore replaces the whole table with this
                // message.
                objLogger.Log(e);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Stop_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.CenteredBlue).ToString();
            }

        }


        /// <summary>
        /// Builds a 13x5 grid indexed [column, row]. Columns 0 to 5 form the time table (labels,
        /// four categories, total), column 6 is an empty spacer, and columns 7 to 12 repeat that
        /// layout for shares of the grand total. Row 0 holds headers, rows 1 to 3 hold the three
        /// stop phases, and row 4 holds totals.
        /// </summary>
        private string CreateDIWAStopTimesTab(RuntimeDataField StopTimesRawData)
        {

            // line is the size of the grid's first index, the columns. rows is the size of the
            // second index.
            int line = 13;
            int rows = 5;
            HtmlTabField[,] fields = new HtmlTabField[line, rows];

            double[,] StopTimesData;
            // The matrix is indexed [column, row] like the grid, offset by one. StopTimeData[c, r]
            // lands in grid row r+1, column c+1 for times or c+3 for shares.
            StopTimesData = CalculateStopTimeData(StopTimesRawData);

            // Make everything empty:
            for (int r = 0; r < rows; r++)
            {
                //Making tabel fields
                for (int i = 0; i < line; i++)
                {
                    // Once labels and values are filled in, only spacer column 6 keeps this
                    // placeholder.
                    fields[i, r].value = "&nbsp;";
                    fields[i, r].format = Constant.FormatValueBright;


                    // The inner loop reapplies these legend formats to whole columns and rows on
                    // every pass, so a cell's final format is whichever assignment came last. For
                    // example, fields[6, 0] is set back to the header-row format whenever i is 6
                    // in the passes for rows 1 to 4.
                    fields[0, r].format = Constant.FormatHLegendBlueBright;  //      Standzeiten (s/%)
                    fields[5, r].format = Constant.FormatVLegendeBright;     //      Gesamt

                    fields[7, r].format = Constant.FormatHLegendBlueBright;  //      Standzeiten (s/%)
                    fields[12, r].format = Constant.FormatVLegendeBright;     //      Gesamt

                    fields[i, 0].format = Constant.FormatHLegendBlueUltraBright;
                    fields[i, 4].format = Constant.FormatVLegendeBright;      //       Gesamt;


                    fields[i, r].format.width = 20;
                    fields[i, r].format.prozent = true;

                }
                // Runs after each row's inner loop, so the spacer ends up in rows 1 to 4. Row 0 is
                // overwritten again by later passes and is reset after the loop.
                fields[6, r].format = Constant.FormatEmptyValue;

            }


            // Sets the corner and Total header cells of both tables to the blue header format,
            // overriding whatever format the loop left there.
            fields[0, 0].format = Constant.FormatHLegendBlueBright;
            fields[7, 0].format = Constant.FormatHLegendBlueBright;
            fields[6, 0].format = Constant.FormatEmptyValue;
            fields[5, 0].format = Constant.FormatHLegendBlueBright;
            fields[0, 4].format = Constant.FormatHLegendBlueBright;
            fields[7, 4].format = Constant.FormatHLegendBlueBright;
            fields[12, 0].format = Constant.FormatHLegendBlueBright;

            //Text / Überschriften
            fields[0, 0].value = rm.GetString("Stop_VehicleStands");
            // Row labels for matrix rows 0 to 2, plus the totals row that matrix row 3 fills. The
            // text of fields[0, 0] is also handed to the chart formatting.
            fields[0, 1].value = rm.GetString("Stop_Between");
            fields[0, 2].value = rm.GetString("Stop_Warmup");
            fields[0, 3].value = rm.GetString("Stop_RunOut");
            fields[0, 4].value = rm.GetString("Stop_Total");

            // The share table on the right reuses the same labels, so columns 7 to 12 mirror
            // columns 0 to 5.
            fields[7, 0].value = fields[0, 0].value;
            fields[7, 1].value = fields[0, 1].value;
            fields[7, 2].value = fields[0, 2].value;
            fields[7, 3].value = fields[0, 3].value;
            fields[7, 4].value = fields[0, 4].value;

            // Headers for matrix categories 0 to 3 and their total. The diagram builds its series
            // names from these header cells.
            fields[1, 0].value = rm.GetString("Stop_Neutral");
            fields[2, 0].value = rm.GetString("Stop_WithANS");
            fields[3, 0].value = rm.GetString("Stop_NoANS");
            fields[4, 0].value = rm.GetString("Stop_Unknown");
            fields[5, 0].value = rm.GetString("Stop_Total");

            fields[8, 0].value = fields[1, 0].value;
            fields[9, 0].value = fields[2, 0].value;
            fields[10, 0].value = fields[3, 0].value;
            fields[11, 0].value = fields[4, 0].value;
            fields[12, 0].value = fields[5, 0].value;


            // Werte und Prozent-Werte       
            int plus_byte = 0;
            // plus_byte moves share entries two extra columns right, past spacer column 6 and
            // label column 7. Matrix column 5 goes to grid column 8, and column 9 goes to grid
            // column 12.
            string value = "";
            // The bounds rows-1 and line-3 give the matrix size: 4 rows and 10 columns.
            for (int r = 0; r < rows - 1; r++)
            {
                for (int l = 0; l < line - 3; l++)
                {
                    double temp = StopTimesData[l, r];
                    // Matrix columns 5 to 9 hold fractions of the grand total. Columns 0 to 4 hold
                    // raw times.
                    if (l >= 5)
                    {
                        // Example: 0.123456 becomes 12.3456 and rounds to 12.35. Under a culture
                        // with a comma separator it prints as "12,35%", which the replace turns
                        // into "12.35%".
                        temp *= 100;
                        value = System.Math.Round(temp, 2).ToString() + "%";
                        value = value.Replace(',', '.');
                        plus_byte = 2;
                    }
                    else
                    {

                        plus_byte = 0;
                        // The cast drops any fractional part before formatting, so 59.9 becomes
                        // 59.
                        value = Converter.GetTimeString((long)temp);
                    }

                    // Examples: l = 2, r = 0 writes grid column 3, row 1. l = 6, r = 3 writes grid
                    // column 9, row 4.
                    fields[l + 1 + plus_byte, r + 1].value = value;

                }
            }





            // Runs before the table HTML is built and its bool result is ignored. Any exception
            // skips the table and reaches the catch in CreateStopContent.
            CreateStopTimesDiagram(StopTimesData, fields);

            string returntext = HTMLWriter.Table(fields, 0, 0, 100, true).ToString();

            // Bild anhängen !!
            returntext += "<br><br><br>" + "<TH> <img src='" + strFilenameDiagram + "'  alt='timing' ></TH>";


            return returntext;
        }


        /// <summary>
        /// This function calculates the stop times percentage withouh writing it into the database
        /// </summary>
        /// <returns></returns>
        private double[,] CalculateStopTimeData(RuntimeDataField StopTimesRawData)
        {
            // First: get all the stop time data:
            double[,] StopTimeData = new double[10, 4];

            // Field ID 7 holds its twelve values at raw indexes 12 to 23. Any other ID, which the
            // caller passes only for field 6, uses 16 to 27. Each run of four consecutive values
            // becomes the four categories of one matrix row; for ID 7, Values[16..19, 0] fill row
            // 1.
            if (StopTimesRawData.ID == 7)
            {
                StopTimeData[0, 0] = StopTimesRawData.Values[12, 0];
                StopTimeData[1, 0] = StopTimesRawData.Values[13, 0];
                StopTimeData[2, 0] = StopTimesRawData.Values[14, 0];
                StopTimeData[3, 0] = StopTimesRawData.Values[15, 0];

                StopTimeData[0, 1] = StopTimesRawData.Values[16, 0];
                StopTimeData[1, 1] = StopTimesRawData.Values[17, 0];
                StopTimeData[2, 1] = StopTimesRawData.Values[18, 0];
                StopTimeData[3, 1] = StopTimesRawData.Values[19, 0];

                StopTimeData[0, 2] = StopTimesRawData.Values[20, 0];
                StopTimeData[1, 2] = StopTimesRawData.Values[21, 0];
                StopTimeData[2, 2] = StopTimesRawData.Values[22, 0];
                StopTimeData[3, 2] = StopTimesRawData.Values[23, 0];
            }
            else
            {
                StopTimeData[0, 0] = StopTimesRawData.Values[16, 0];
                StopTimeData[1, 0] = StopTimesRawData.Values[17, 0];
                StopTimeData[2, 0] = StopTimesRawData.Values[18, 0];
                StopTimeData[3, 0] = StopTimesRawData.Values[19, 0];

                StopTimeData[0, 1] = StopTimesRawData.Values[20, 0];
                StopTimeData[1, 1] = StopTimesRawData.Values[21, 0];
                StopTimeData[2, 1] = StopTimesRawData.Values[22, 0];
                StopTimeData[3, 1] = StopTimesRawData.Values[23, 0];

                StopTimeData[0, 2] = StopTimesRawData.Values[24, 0];
                StopTimeData[1, 2] = StopTimesRawData.Values[25, 0];
                StopTimeData[2, 2] = StopTimesRawData.Values[26, 0];
                StopTimeData[3, 2] = StopTimesRawData.Values[27, 0];
            }

            // Calc sums per column
            StopTimeData[4, 0] = StopTimeData[0, 0] + StopTimeData[1, 0] + StopTimeData[2, 0] + StopTimeData[3, 0];
            // [4, r] totals the four categories of row r. [4, 3] is the grand total of all twelve
            // values, and every share below divides by it.
            StopTimeData[4, 1] = StopTimeData[0, 1] + StopTimeData[1, 1] + StopTimeData[2, 1] + StopTimeData[3, 1];
            StopTimeData[4, 2] = StopTimeData[0, 2] + StopTimeData[1, 2] + StopTimeData[2, 2] + StopTimeData[3, 2];
            StopTimeData[4, 3] = StopTimeData[4, 0] + StopTimeData[4, 1] + StopTimeData[4, 2];


            // Calc sums per row
            StopTimeData[0, 3] = StopTimeData[0, 0] + StopTimeData[0, 1] + StopTimeData[0, 2];
            // [c, 3] adds the three rows of category c, forming the totals row of the table.
            StopTimeData[1, 3] = StopTimeData[1, 0] + StopTimeData[1, 1] + StopTimeData[1, 2];
            StopTimeData[2, 3] = StopTimeData[2, 0] + StopTimeData[2, 1] + StopTimeData[2, 2];
            StopTimeData[3, 3] = StopTimeData[3, 0] + StopTimeData[3, 1] + StopTimeData[3, 2];


            // Calc percentages per column (0,1,2) - sort by Row
            StopTimeData[5, 0] = StopTimeData[0, 0] / StopTimeData[4, 3]; // Vehicle is not moving 	S7.24
            // Each share is a fraction of the grand total, not of its own row. Example: with a
            // grand total of 400 and 50 in [1, 0], [6, 0] is 0.125 and displays as 12.5%. If all
            // values are 0, each division is 0/0, which yields NaN rather than throwing.
            StopTimeData[6, 0] = StopTimeData[1, 0] / StopTimeData[4, 3]; // Between 								S7.25
            StopTimeData[7, 0] = StopTimeData[2, 0] / StopTimeData[4, 3]; // Engine Warm-up							S7.26
            StopTimeData[8, 0] = StopTimeData[3, 0] / StopTimeData[4, 3]; // Engine run-out							S7.27

            StopTimeData[5, 1] = StopTimeData[0, 1] / StopTimeData[4, 3]; // Vehicle is not moving 					S7.28
            StopTimeData[6, 1] = StopTimeData[1, 1] / StopTimeData[4, 3]; // Between 								S7.29
            StopTimeData[7, 1] = StopTimeData[2, 1] / StopTimeData[4, 3]; // Engine Warm-up							S7.30
            StopTimeData[8, 1] = StopTimeData[3, 1] / StopTimeData[4, 3]; // Engine run-out							S7.31;

            StopTimeData[5, 2] = StopTimeData[0, 2] / StopTimeData[4, 3]; // Vehicle is not moving 					S8.12
            StopTimeData[6, 2] = StopTimeData[1, 2] / StopTimeData[4, 3]; // Between 								S8.13
            StopTimeData[7, 2] = StopTimeData[2, 2] / StopTimeData[4, 3]; // Engine Warm-up							S8.14
            StopTimeData[8, 2] = StopTimeData[3, 2] / StopTimeData[4, 3]; // Engine run-out							S8.15;

            StopTimeData[5, 3] = StopTimeData[0, 3] / StopTimeData[4, 3]; // Vehicle is not moving 					S8.16
            StopTimeData[6, 3] = StopTimeData[1, 3] / StopTimeData[4, 3]; // Between 								S8.17
            StopTimeData[7, 3] = StopTimeData[2, 3] / StopTimeData[4, 3]; // Engine Warm-up							S8.18
            StopTimeData[8, 3] = StopTimeData[3, 3] / StopTimeData[4, 3]; // Engine run-out							S8.19;


            // New: Calc percentages per column: Total - Total
            StopTimeData[9, 0] = StopTimeData[4, 0] / StopTimeData[4, 3]; // Total gesamt :) 						S7.32
            StopTimeData[9, 1] = StopTimeData[4, 1] / StopTimeData[4, 3]; // Total gesamt :) 						S8.20
            StopTimeData[9, 2] = StopTimeData[4, 2] / StopTimeData[4, 3]; // Total gesamt :) 						S7.21
            // Set directly to 1, so the bottom-right share cell always shows 100%.
            StopTimeData[9, 3] = 1; // Total gesamt :) 						S7.33

            return StopTimeData;
        }



        /// <summary>
        /// Creates the diagram of the stop times and saves it as an image.
        /// </summary>
        /// <param name="StopTimesData"></param>
        /// <param name="StopTimesTab"></param>
        /// <returns></returns>
        private bool CreateStopTimesDiagram(double[,] StopTimesData, HtmlTabField[,] StopTimesTab)
        {
            // Charts each category/phase share that rounds to at least 1 percent and saves the
            // chart as a PNG under the report's Stoptimes folder. The method returns true on every
            // path that completes.
            dotnetCHARTING.WinForms.Chart Diagram = new dotnetCHARTING.WinForms.Chart();

            // Pixel size, applied to the chart below through Diagram.Size.
            int width_diagram = 750;
            int height_diagram = 450;


            dotnetCHARTING.WinForms.SeriesCollection SC = new dotnetCHARTING.WinForms.SeriesCollection();



            // kat covers matrix columns 5 to 8 (the category shares) and i covers rows 0 to 2. The
            // totals column 9 and totals row 3 are not charted.
            for (int kat = 5; kat < 9; kat++)
            {
                for (int i = 0; i < 3; i++)
                {
                    Element ele = new Element();
                    double temp = 0;
                    ele.Name = "";

                    // Rounded to whole percent using Math.Round's default round-half-to-even.
                    // 0.125 becomes 12.5, then 12; 0.004 becomes 0.4, then 0. Zero and negative
                    // results are skipped.
                    temp = System.Math.Round(StopTimesData[kat, i] * 100);

                    if (temp > 0)
                    {
                        ele.YValue = temp;

                        dotnetCHARTING.WinForms.Series serie = new dotnetCHARTING.WinForms.Series();

                        // kat - 4 maps matrix columns 5 to 8 back to grid header columns 1 to 4,
                        // and i + 1 maps to row labels 1 to 3. Each name is the category header
                        // followed by the phase label, with any ".." turned into a space.
                        serie.Name = (StopTimesTab[kat - 4, 0].value + StopTimesTab[0, i + 1].value).Replace("..", " ");
                        serie.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                        serie.DefaultElement.SmartLabel.Text = "%name %value %";
                        serie.Elements.Add(ele);
                        SC.Add(serie);


                        // Each charted share is followed by a white series of value 0.3 with no
                        // label or value shown. These extra series add 0.3 each to the chart's
                        // total.
                        ele = new Element();
                        ele.YValue = 0.3;

                        serie = new dotnetCHARTING.WinForms.Series();
                        serie.Name = "";
                        serie.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                        serie.DefaultElement.SmartLabel.Text = "";
                        serie.DefaultElement.ShowValue = false;

                        serie.Elements.Add(ele);
                        SC.Add(serie);
                    }

                }
            }

            // With labels outside the ring and the legend hidden, each series is identified only
            // by its SmartLabel text of name and value.
            Diagram.PieLabelMode = dotnetCHARTING.WinForms.PieLabelMode.Outside;
            Diagram.DefaultSeries.DefaultElement.ShowValue = true;
            Diagram.DefaultElement.SmartLabel.AutoWrap = false;
            Diagram.LegendBox.Visible = false;
            Diagram.Type = dotnetCHARTING.WinForms.ChartType.Donut;
            Diagram.DonutHoleSize = 86;
            Diagram.SeriesCollection.Add(SC);

            Diagram.Size = new System.Drawing.Size(width_diagram, height_diagram);
            // The folder has to exist before the image is saved. CreateDirectory does nothing if
            // it already exists.
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "Stoptimes"));

            Diagram = CreatDiagramFormating(Diagram, StopTimesTab[0, 0].value);
            Diagram.TempDirectory = Path.Combine(strPathHTMLReport, "Stoptimes");
            // The full path is built from the same relative name that the page's img tag uses.
            Diagram.FileName = Path.Combine(strPathHTMLReport, strFilenameDiagram);
            // Saved before CreateDIWAStopTimesTab returns, and so before CreatePage writes the
            // page that references the image.
            Diagram.FileManager.SaveImage();
            return true;
        }


        /// <summary>
        /// Applies white backgrounds, rounded corners, flat 2D shading, Arial 10 labels, PNG
        /// output, the Stoptimes temp folder and the Application value from Constant. Returns the
        /// same chart instance it was given.
        /// </summary>
        private dotnetCHARTING.WinForms.Chart CreatDiagramFormating(dotnetCHARTING.WinForms.Chart Chart, string Title)
        {
            Chart.ShadingEffectMode = dotnetCHARTING.WinForms.ShadingEffectMode.Sharp;
            Chart.ShadingEffect = false;

            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.CornerBottomRight = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.ChartArea.CornerBottomLeft = dotnetCHARTING.WinForms.BoxCorner.Rounded;

            Chart.ChartArea.Background.Color = System.Drawing.Color.White;
            Chart.ChartArea.Line.Color = System.Drawing.Color.White;
            Chart.ChartArea.Shadow.Color = System.Drawing.Color.White;

            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            Chart.TitleBox.Label.Text = "";

            Chart.TitleBox.Label.Color = System.Drawing.Color.Black;
            Chart.TitleBox.Label.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);
            Chart.TitleBox.Line.Color = System.Drawing.Color.White;
            Chart.TitleBox.Label.Shadow.Color = System.Drawing.Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = dotnetCHARTING.WinForms.ShadingEffectMode.Sharp;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = dotnetCHARTING.WinForms.TitleBoxPosition.FullTop;
            Chart.TitleBox.CornerTopLeft = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.TitleBox.CornerTopRight = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.TitleBox.Background.ShadingEffectMode = dotnetCHARTING.WinForms.ShadingEffectMode.Sharp;
            Chart.TitleBox.Background.Color = System.Drawing.Color.White;

            Chart.DefaultElement.SmartLabel.Color = System.Drawing.Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);

            Chart.LegendBox.Background.Color = System.Drawing.Color.White;
            Chart.LegendBox.CornerSize = 1;
            Chart.LegendBox.CornerTopLeft = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.LegendBox.CornerTopRight = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.LegendBox.CornerBottomLeft = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.LegendBox.CornerBottomRight = dotnetCHARTING.WinForms.BoxCorner.Rounded;
            Chart.LegendBox.HeaderBackground.Color = System.Drawing.Color.White;
            Chart.LegendBox.Position = dotnetCHARTING.WinForms.LegendBoxPosition.FullRight;

            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "Stoptimes"); ;
            Chart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
            Chart.Application = Constant.dotNetChartingLicense;
            return Chart;
        }


    }
}
