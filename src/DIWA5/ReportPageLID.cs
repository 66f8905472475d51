/*
 * Builds two linked HTML report pages from one diagnostic data object. The main page holds a
 * switch-position configuration table and the second page holds an oil-level trend table plus two
 * PNG line charts. CreatePage first renders the header, then calls CreateLIDContent, which writes
 * the oil-level page to disk itself and leaves the configuration markup in the inherited
 * strHTMLCodeContent field. CreatePage then writes that field as the main page. Both pages share a
 * tab bar whose links are the two file names, so each page can reach the other. The report folder
 * set in the constructor is the base for every file written, including the chart images.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.IO;
    
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.SPconfiguration;
    using VALLAREX.BasicApplicationLayer.Settings;

    using VALLAREX.ReportingFramework.Pages;

    using dotnetCHARTING.WinForms;
    using System.Drawing.Imaging;


    /// <summary>
    /// Derives from ReportPage and relies on its inherited fields (strPathHTMLReport,
    /// strFilenamePage, strHTMLCodeContent, strPathHTMLImages) and its WriteHTMLPage helper. The
    /// constructor must run first so that every later path has a base folder.
    /// </summary>
    public class ReportPageLID: ReportPage
    {
        /// <summary>
        /// Name of the second page, relative to the report folder. It is set in CreateLIDContent
        /// and used both as a tab link and as the file name the oil page is written under, so the
        /// link and the file always agree.
        /// </summary>
        private string strFilenameOilLevel;
        /// <summary>
        /// Set in CreateLIDContent to the same resource name the constructor uses for
        /// strFilenamePage, so the configuration tab links back to the main page that CreatePage
        /// writes.
        /// </summary>
        private string strFilenameSPConfig;

        /// <summary>
        /// Create Report Page
        /// </summary>
        /// <param name="path"></param>
        public ReportPageLID(string path)
        {
            // Stored before anything else because every output path below, including the chart
            // images and their folder, is combined with this folder.
            strPathHTMLReport = path;
            // The main page's full path, which CreatePage passes to WriteHTMLPage once the content
            // has been built.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageLID0B);
        }

        /// <summary>
        /// Create Report Page
        /// </summary>
        /// <param name="DataObject"></param>
        /// <returns></returns>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // Only failures in header generation, result construction or the final write reach the
            // catch below, because CreateLIDContent catches its own exceptions and turns them into
            // an on-page message.
            try
            {
                // The header generator is kept in an inherited field, and its tab HTML is stored
                // in strHTMLCodeHeader before the content is built.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.LID, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // Must run before the write on the next line, because it fills strHTMLCodeContent.
                // When the data is usable, it has also already written the oil-level page by the
                // time it returns.
                CreateLIDContent(dataObject);
                // Writes the main page with empty text for the third argument and the inherited
                // JSEndCodeForHeader as the fourth, the same arguments CreateLIDContent uses for
                // the oil page.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                // A success result sets only ResultIsValid, so PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                ReportPageResult rp = new ReportPageResult();
                rp.ResultIsValid = true;
                return rp;
            }
            catch (Exception exp)
            {
                // The exception is logged and then reported through the result, so the caller gets
                // a value instead of an exception.
                objLogger.Log(exp);
                ReportPageResult rp = new ReportPageResult();
                // PageIOError is reported for any exception type caught here, not only for file
                // errors, and the exception text is copied into Message.
                rp.PageState = ReportPageState.PageIOError;
                rp.Message = exp.Message.ToString();
                rp.ResultIsValid = false;
                return rp;
            }
        }

        /// <summary>
        /// Create the Page content
        /// </summary>
        private void CreateLIDContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // Both pages are produced only when the SID data is flagged valid and holds at
                // least one value. Otherwise the main page gets a single message and no oil page
                // is written. A null SIDData throws here and ends in the catch below.
                if(dataObject.SIDData.DataIsValid && dataObject.SIDData.SIDValues.Count>0)
                {
                    // OLC collects the oil page markup and SPC the configuration page markup. Each
                    // starts with its own tab bar.
                    string OLC = "";
                    string SPC = "";
                    strFilenameSPConfig = ResourceReportFilenames.FilenamePageLID0B;
                    strFilenameOilLevel = "LID_OilLevel.htm";

                    // The same two tab objects are used for both tab bars. Only their Current flag
                    // changes between the two renderings.
                    HTMLTabPage SP = new HTMLTabPage();
                    SP.Name = rm.GetString("LID_SP");
                    SP.Link = strFilenameSPConfig;

                    HTMLTabPage OL = new HTMLTabPage();
                    OL.Name = rm.GetString("LID_Oil");
                    OL.Link = strFilenameOilLevel;


                    // The list is filled, rendered, cleared and refilled in the same SP-then-OL
                    // order, so both pages show the tabs in the same order and differ only in
                    // which tab is marked current.
                    List<HTMLTabPage> HTMLTabPages = new List<HTMLTabPage>();
                    
                    // The configuration tab is marked current for the first rendering, which
                    // becomes the main page's tab bar.
                    SP.Current = true;
                    OL.Current = false;
                    HTMLTabPages.Add(SP);
                    HTMLTabPages.Add(OL);

                    SPC = HTMLWriter.TabControl(HTMLTabPages).ToString();
                    HTMLTabPages.Clear();

                    // The flags are swapped so that the second rendering marks the oil tab as
                    // current for the oil page.
                    SP.Current = false;
                    OL.Current = true;
                    HTMLTabPages.Add(SP);
                    HTMLTabPages.Add(OL);

                    // The list is not cleared after this second rendering, but nothing uses it
                    // afterwards.
                    OLC = HTMLWriter.TabControl(HTMLTabPages).ToString();

                    // Each page's body is appended after its own tab bar. Both content builders
                    // return complete HTML strings, either a table or a not-available message.
                    SPC = SPC + CreateSPconfigContent(dataObject); 
                    OLC = OLC + CreateOilTrendContent(dataObject);
                    
                    // The oil page is written directly here under the report folder. CreatePage
                    // never writes it, so a failure in CreateOilTrendContent above means this file
                    // is not written at all.
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, strFilenameOilLevel), OLC, "", JSEndCodeForHeader);
                    // Only the configuration markup goes into the shared field, and CreatePage
                    // writes it as the main page.
                    strHTMLCodeContent = SPC;
                    
                }
                else
                {
                    // No tabs are built in this case, so the main page shows only this message and
                    // carries no link to the oil page.
                    HTMLString htmlStr = HTMLWriter.CreateMessage(rm.GetString("LID_ValuesNA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.DEFAULT);
                    strHTMLCodeContent = htmlStr.ToString();
                }
            }
            catch (Exception exp)
            {
                // Any exception while building either page, such as a trend array shorter than the
                // loop bounds, ends here. The main page content is then replaced by a generic
                // error message.
                objLogger.Log(exp);
                HTMLString htmlStr = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),ResourceReportFilenames.FilenameImageAttention, HtmlStyle.DEFAULT);
                strHTMLCodeContent = htmlStr.ToString();

            }
        }

        /// <summary>
        /// Generate the Oil Trend Information content
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        private string CreateOilTrendContent(KWP_DIWA5_ECUFile dataObject)
        {
            // Both branches below overwrite this placeholder before it is returned.
            string strHTMLTable = "???";
            // The trend table and charts need both flags to be set. Otherwise the else branch
            // returns a one-row not-available message.
            if (dataObject.SIDData.OelLevelTrend.DataIsValid && dataObject.SIDData.OelLevelTrend.DataIsAvailable)
            {
                // The table has three rows: an info icon with explanatory text, a spacer row, and
                // a last-value row with an empty first cell.
                int rows = 3;
                int cols = 2;

                //--------------------HTML Table
                HtmlTabField[,] strTableInformation = new HtmlTabField[rows, cols];
                strTableInformation[0, 0].value = "<img src='../images/infoinf.gif'>";
                strTableInformation[0, 1].value = rm.GetString("Oil_TrendMem");
                strTableInformation[1, 0].value = " &nbsp; ";
                strTableInformation[1, 0].value = " &nbsp; ";

                strTableInformation[2, 0].value = "";
                // The last-value label gets either the number with an mm suffix or an invalid
                // marker appended.
                strTableInformation[2, 1].value = rm.GetString("Oil_LastValue");
                // Only values strictly between -254 and 254 are printed. For example, 42 produces
                // the label, a non-breaking space, then "42  mm", while 254 or -300 produce the
                // label followed by the Oil_Invalid text.
                if (dataObject.SIDData.OelLevelTrend.LastValue < 254 && dataObject.SIDData.OelLevelTrend.LastValue > -254)
                    strTableInformation[2, 1].value = strTableInformation[2, 1].value + " &nbsp; "+dataObject.SIDData.OelLevelTrend.LastValue.ToString()+"  mm";
                else
                    strTableInformation[2, 1].value = strTableInformation[2, 1].value + "  " + rm.GetString("Oil_Invalid");


                // Every cell in the table gets the same left and top alignment with no style
                // class. Only the width differs by column.
                strTableInformation[0, 0].format.align = Alignment.LEFT;
                strTableInformation[0, 0].format.classe = HtmlStyle.NONE;
                strTableInformation[0, 0].format.valign = Valignment.TOP;
                // The first column is a fixed 30 with prozent false, which leaves room for the
                // icon.
                strTableInformation[0, 0].format.width = 30;
                strTableInformation[0, 0].format.prozent = false;

                strTableInformation[0, 1].format.align = Alignment.LEFT;
                strTableInformation[0, 1].format.classe = HtmlStyle.NONE;
                strTableInformation[0, 1].format.valign = Valignment.TOP;
                // The text column is given -1 where the icon column gets 30. The same pairing is
                // repeated in every two-column table in this class.
                strTableInformation[0, 1].format.width = -1;
                strTableInformation[0, 1].format.prozent = false;

                strTableInformation[1, 0].format.align = Alignment.LEFT;
                strTableInformation[1, 0].format.classe = HtmlStyle.NONE;
                strTableInformation[1, 0].format.valign = Valignment.TOP;
                strTableInformation[1, 0].format.width = 30;
                strTableInformation[1, 0].format.prozent = false;

                strTableInformation[1, 1].format.align = Alignment.LEFT;
                strTableInformation[1, 1].format.classe = HtmlStyle.NONE;
                strTableInformation[1, 1].format.valign = Valignment.TOP;
                strTableInformation[1, 1].format.width = -1;
                strTableInformation[1, 1].format.prozent = false;

                strTableInformation[2, 0].format.align = Alignment.LEFT;
                strTableInformation[2, 0].format.classe = HtmlStyle.NONE;
                strTableInformation[2, 0].format.valign = Valignment.TOP;
                strTableInformation[2, 0].format.width = 30;
                strTableInformation[2, 0].format.prozent = false;

                strTableInformation[2, 1].format.align = Alignment.LEFT;
                strTableInformation[2, 1].format.classe = HtmlStyle.NONE;
                strTableInformation[2, 1].format.valign = Valignment.TOP;
                strTableInformation[2, 1].format.width = -1;
                strTableInformation[2, 1].format.prozent = false;

                // The table is rendered with the same argument set used for the other two-column
                // tables here: 0, 0, 100 and true.
                strHTMLTable = HTMLWriter.Table(strTableInformation, 0, 0, 100, true).ToString();
                strHTMLTable = "<br>" + strHTMLTable + "<br><br><br>";
                //-------------------End HTML

                //--------------------- Chart 1 and 2
                dotnetCHARTING.WinForms.Chart dotChart = null;
                dotnetCHARTING.WinForms.Chart dotChart20 = null;

                // Two independent chart objects are built, one for the 100-entry history and one
                // for the 20-entry history. Each is saved to its own PNG file.
                dotChart = new dotnetCHARTING.WinForms.Chart();
                dotChart20 = new dotnetCHARTING.WinForms.Chart();
      
                dotChart.Application = Constant.dotNetChartingLicense.ToString();
                dotChart20.Application = Constant.dotNetChartingLicense.ToString();

                
                HtmlTabField[,] strFELInformation = new HtmlTabField[17, 5];
                int width = 600;
                int height = 450;

                // Trend fifo 100
                System.Drawing.Color UpperLevelColor = Color.Red; //   
                System.Drawing.Color LowerLevelColor = Color.Red;
                System.Drawing.Color ErrorLevelColor = Color.White;
                System.Drawing.Color TrendColor = Color.Blue;

                // The image folder is created before any chart is saved into it.
                // Directory.CreateDirectory does nothing if the folder already exists, so repeated
                // runs are fine.
                Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "LID_Measurement"));
                // The image paths are absolute, built from the report folder, and the same strings
                // are later placed in the img src attributes.
                string chart100 = Path.Combine(strPathHTMLReport, "LID_Measurement\\oillevel100.png");
                string chart20 = Path.Combine(strPathHTMLReport, "LID_Measurement\\oillevel20.png");
                string chart50 = Path.Combine(strPathHTMLReport, "LID_Measurement\\oillevel50.png");

                // Each chart gets one collection. It holds the trend series and, depending on
                // UpperLevel, two constant-level series.
                dotnetCHARTING.WinForms.SeriesCollection TheSeriesCollection100 = new SeriesCollection();

                // q holds the trend points, while s1 and s2 hold the upper and lower level lines.
                // All three get one element per x index.
                dotnetCHARTING.WinForms.Series q = new dotnetCHARTING.WinForms.Series();
                

                dotnetCHARTING.WinForms.Series s1 = new dotnetCHARTING.WinForms.Series();
                dotnetCHARTING.WinForms.Series s2 = new dotnetCHARTING.WinForms.Series();

                // Fifo100 must hold at least 100 entries, because a shorter array throws
                // IndexOutOfRangeException, which the catch in CreateLIDContent turns into the
                // error message.
                for (int i = 0; i < 100; i++)
                {
                    Element p = new Element();
                    Element e1 = new Element();
                    Element e2 = new Element();

                    p.Name = "";
                    p.YValue = dataObject.SIDData.OelLevelTrend.Fifo100[i];
                    p.XValue = i;
                    p.Color = TrendColor;
                    
                    // Samples of 254 or more are not plotted at their value. They are moved to 75
                    // and coloured white, the same colour as the chart area background set in
                    // CreatDiagramFormating. For example, Fifo100[7] = 255 is drawn as a white
                    // point at y = 75.
                    if (p.YValue >= 254)
                    {
                        p.YValue = 75;
                        p.Color = ErrorLevelColor;
                        //hide the series
                    }

                    // Every sample is added, including the recoloured ones, so the x positions 0
                    // to 99 stay continuous.
                    q.Elements.Add(p);

                    // The upper and lower values are repeated at every x, which draws flat
                    // horizontal lines across the whole chart.
                    e1.YValue = dataObject.SIDData.OelLevelTrend.UpperLevel;
                    e1.XValue = i;
                    e1.Color = UpperLevelColor;

                    e2.YValue = dataObject.SIDData.OelLevelTrend.LowerLevel;
                    e2.XValue = i;
                    e2.Color = LowerLevelColor;

                    s1.Elements.Add(e1);
                    s2.Elements.Add(e2);
                }
                TheSeriesCollection100.Add(q);
                // The level lines are attached only when UpperLevel is strictly between 0 and 254.
                // For example, UpperLevel 0 or 254 leaves the chart with only the trend line.
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                    TheSeriesCollection100.Add(s1);
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                    TheSeriesCollection100.Add(s2);

                //--------- Trend chart 2
                dotnetCHARTING.WinForms.SeriesCollection TheSeriesCollection20 = new SeriesCollection();

                // The 20-entry chart is built the same way as the 100-entry one and follows the
                // same out-of-range and level-line rules.
                dotnetCHARTING.WinForms.Series q20 = new dotnetCHARTING.WinForms.Series();

                dotnetCHARTING.WinForms.Series s120 = new dotnetCHARTING.WinForms.Series();
                dotnetCHARTING.WinForms.Series s220 = new dotnetCHARTING.WinForms.Series();

                // Fifo20 must hold at least 20 entries, or the exception ends in
                // CreateLIDContent's catch.
                for (int i = 0; i < 20; i++)
                {
                    Element p = new Element();
                    Element e10 = new Element();
                    Element e20 = new Element();

                    p.Name = "";
                    p.YValue = dataObject.SIDData.OelLevelTrend.Fifo20[i];
                    p.XValue = i;
                    p.Color = TrendColor;

                    // Out-of-range samples get the same substitute value and white colour as in
                    // the 100-entry chart.
                    if (p.YValue >= 254)
                    {
                        p.YValue = 75;
                        p.Color = ErrorLevelColor;
                        //hide the series
                    }

                    q20.Elements.Add(p);

                    e10.YValue = dataObject.SIDData.OelLevelTrend.UpperLevel;
                    e10.XValue = i;
                    e10.Color = UpperLevelColor;

                    e20.YValue = dataObject.SIDData.OelLevelTrend.LowerLevel;
                    e20.XValue = i;
                    e20.Color = LowerLevelColor;

                    s120.Elements.Add(e10);
                    s220.Elements.Add(e20);
                }
                TheSeriesCollection20.Add(q20);
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                    TheSeriesCollection20.Add(s120);
                if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                    TheSeriesCollection20.Add(s220);
                //------------ End trend data 20


                //------------- Trend Data 50
                dotnetCHARTING.WinForms.SeriesCollection TheSeriesCollection50 = new SeriesCollection();

                // The 50-entry series are built only when the extended-range flag is set and the
                // array is not null. The null check keeps the loop from throwing when the flag is
                // set but the data is missing.
                if (dataObject.SIDData.OelLevelTrend.ExtendedDataRange == true && dataObject.SIDData.OelLevelTrend.Fifo50_EXT != null)
                {
                    dotnetCHARTING.WinForms.Series q50 = new dotnetCHARTING.WinForms.Series();
                    dotnetCHARTING.WinForms.Series s150 = new dotnetCHARTING.WinForms.Series();
                    dotnetCHARTING.WinForms.Series s250 = new dotnetCHARTING.WinForms.Series();

                    // Fifo50_EXT must hold at least 50 entries for this loop to complete.
                    for (int i = 0; i < 50; i++)
                    {
                        Element p = new Element();
                        Element e10 = new Element();
                        Element e20 = new Element();

                        p.Name = "";
                        p.YValue = dataObject.SIDData.OelLevelTrend.Fifo50_EXT[i];
                        p.XValue = i;
                        p.Color = TrendColor;

                        // The same substitution for values of 254 and above is applied here.
                        if (p.YValue >= 254)
                        {
                            p.YValue = 75;
                            p.Color = ErrorLevelColor;
                            //hide the series
                        }

                        q50.Elements.Add(p);

                        e10.YValue = dataObject.SIDData.OelLevelTrend.UpperLevel;
                        e10.XValue = i;
                        e10.Color = UpperLevelColor;

                        e20.YValue = dataObject.SIDData.OelLevelTrend.LowerLevel;
                        e20.XValue = i;
                        e20.Color = LowerLevelColor;

                        s150.Elements.Add(e10);
                        s250.Elements.Add(e20);
                    }
                    TheSeriesCollection50.Add(q50);
                    if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                        TheSeriesCollection50.Add(s150);
                    if (dataObject.SIDData.OelLevelTrend.UpperLevel < 254 && dataObject.SIDData.OelLevelTrend.UpperLevel > 0)
                        TheSeriesCollection50.Add(s250);
                }

                //------------ Chart Formating 1
                dotChart=CreatDiagramFormating(dotChart, rm.GetString("Oil_Fifo100"));
                // Per-chart settings come after CreatDiagramFormating, so they override its
                // defaults. For example, the transparency of 20 set on the next line replaces the
                // 0 set in the helper.
                dotChart.LegendBox.Visible = false;
                dotChart.XAxis.ClusterColumns = false;
                // This line runs after the helper has set the same property to 0, so 20 is the
                // value actually used.
                dotChart.DefaultSeries.DefaultElement.Transparency = 20;
                dotChart.DefaultElement.Marker.Visible = false;
                dotChart.DefaultSeries.Type = SeriesType.Line;
                // The series are attached only after the default series type is set to Line, so
                // the trend and level series all draw as lines.
                dotChart.SeriesCollection.Add(TheSeriesCollection100);
                // Both charts use the same 600 by 450 size, so the two images line up on the page.
                dotChart.Size = new System.Drawing.Size(width, height);


                //------------ Chart Formating 2
                dotChart20 = CreatDiagramFormating(dotChart20, rm.GetString("Oil_Fifo20"));
                dotChart20.LegendBox.Visible = false;
                dotChart20.XAxis.ClusterColumns = false;
                dotChart20.DefaultSeries.DefaultElement.Transparency = 20;
                dotChart20.DefaultElement.Marker.Visible = false;
                dotChart20.DefaultSeries.Type = SeriesType.Line;
                dotChart20.SeriesCollection.Add(TheSeriesCollection20);
                dotChart20.Size = new System.Drawing.Size(width, height);

                //-------------- Chart scaling 1
                dotChart.YAxis.Interval = 10;
                dotChart.YAxis.ScaleRange.ValueHigh = 150;
                // An x interval of 20 over a range ending at 100 gives labels at 0, 20, 40, 60, 80
                // and 100 for the 100-entry history.
                dotChart.XAxis.Interval = 20;
				dotChart.XAxis.ScaleRange.ValueHigh = 100;
                dotChart.YAxis.Label.Text = "mm";
                dotChart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
                dotChart.FileName = chart100;
                // The image is saved here, after all scaling is set, so the file reflects the
                // final axis settings.
                dotChart.FileManager.SaveImage();
                //--------------- End Scaling 1

                //-------------- Chart scaling 2
                dotChart20.YAxis.Interval = 10;
                dotChart20.YAxis.ScaleRange.ValueHigh = 150;
                // An x interval of 2 over a range ending at 20 gives eleven labels, 0 to 20, for
                // the 20-entry history.
                dotChart20.XAxis.Interval = 2;
                dotChart20.XAxis.ScaleRange.ValueHigh = 20;
                dotChart20.YAxis.Label.Text = "mm";
                dotChart20.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
                dotChart20.FileName = chart20;
                dotChart20.FileManager.SaveImage();
                //--------------- End Scaling 2

                //--------------- stich together
                strHTMLTable = strHTMLTable +"<br> <img alt='Fifo100' src='"+ chart100 +"' ><br>"; 
                strHTMLTable = strHTMLTable + "<br> <img alt='Fifo20'  src='" + chart20 + "' ><br>";
                //--------------End stich together

            }
            else
            {
                // The not-available case returns a one-row table with the info icon and the
                // LID_ValuesNA text, laid out like the rows in the valid branch.
                int rows = 1;
                int cols = 2;

                //--------------------
                HtmlTabField[,] strTableInformation = new HtmlTabField[rows, cols];
                strTableInformation[0, 0].value = "<img src='../images/infoinf.gif'>";
                strTableInformation[0, 1].value = rm.GetString("LID_ValuesNA");

                strTableInformation[0, 0].format.align = Alignment.LEFT;
                strTableInformation[0, 0].format.classe = HtmlStyle.NONE;
                strTableInformation[0, 0].format.valign = Valignment.TOP;
                strTableInformation[0, 0].format.width = 30;
                strTableInformation[0, 0].format.prozent = false;

                strTableInformation[0, 1].format.align = Alignment.LEFT;
                strTableInformation[0, 1].format.classe = HtmlStyle.NONE;
                strTableInformation[0, 1].format.valign = Valignment.TOP;
                strTableInformation[0, 1].format.width = -1;
                strTableInformation[0, 1].format.prozent = false;

                // This uses the same rendering arguments and line breaks as the valid branch, so
                // both cases occupy the page the same way.
                strHTMLTable = HTMLWriter.Table(strTableInformation, 0, 0, 100, true).ToString();
                strHTMLTable = "<br>" + strHTMLTable + "<br><br><br>";
            }

            return strHTMLTable;
        }

        /// <summary>
        /// Creates the chart diagram formating for oil trend
        /// </summary>
        private dotnetCHARTING.WinForms.Chart CreatDiagramFormating(dotnetCHARTING.WinForms.Chart Chart, string Title)
        {
            //Global
            Chart.ShadingEffectMode = ShadingEffectMode.One;
            // Shading and 3D are switched off, which gives flat rendering on every chart passed
            // through here.
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            // The later per-chart assignment of 20 replaces this transparency value.
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
            // The white chart area is what makes the white substitute points for out-of-range
            // samples blend into the background.
            Chart.ChartArea.Background.Color = Color.White;
            // default series and elements
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;
            // The title comes from the caller, so one helper serves both the 100-entry and the
            // 20-entry chart.
            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = System.Drawing.Color.FromArgb(45, 66, 117);
            Chart.TitleBox.Label.Font = new Font("Arial", 10, FontStyle.Bold);
            Chart.TitleBox.InteriorLine.Color = System.Drawing.Color.White;
            Chart.TitleBox.Label.Shadow.Color = System.Drawing.Color.FromArgb(0,0,0,0);
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Position = TitleBoxPosition.FullWithin;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Background.Color = System.Drawing.Color.White;
            Chart.DefaultElement.SmartLabel.Color = System.Drawing.Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);
            Chart.LegendBox.Background.Color = System.Drawing.Color.White;
            Chart.LegendBox.CornerSize = 5;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.BottomLeft;
            Chart.LegendBox.DefaultEntry.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Chart.LegendBox.Shadow.Visible = false;
            Chart.ChartArea.Background.Bevel = false;
            Chart.ChartArea.Background.Mode = BackgroundMode.PatternFill;
            // The temporary directory is the same LID_Measurement folder that
            // CreateOilTrendContent creates before saving. This method must therefore run after
            // that folder exists or before any save.
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "LID_Measurement");
            Chart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;

            // The same chart instance is returned after being changed in place. The caller's
            // reassignment keeps the same object.
            return Chart;
        }


        /// <summary>
        /// Generate the SP content
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        private string CreateSPconfigContent(KWP_DIWA5_ECUFile dataObject)
        {
            // Every path below overwrites this placeholder before it is returned.
            string strHTMLTable = "???";

            // Only DataIsValid is checked here, because CreateLIDContent already required a
            // non-empty value list before calling.
            if (dataObject.SIDData.DataIsValid)
            {
                //---------Create SP Configuration list
                DIWASPManager objSPMan = new DIWASPManager();
                // The switch-position configuration is derived from the SID data. Its own
                // DataIsValid flag decides between the full table and a not-available message.
                DIWASPConfiguration objCurConf =objSPMan.GetDIWASPConfiguration(dataObject.SIDData);
                //------------------------------------
           
                if (objCurConf.DataIsValid)
                {
                    // The five columns are: row label, V24, Open, GND and description. This order
                    // matches the footer labels in row 16.
                    int rows = 22;
                    int cols = 5;

                    //--------------------
                    HtmlTabField[,] strTableInformation = new HtmlTabField[rows, cols];

                    // Header information
                    HtmlTabField[,] strEL2 = new HtmlTabField[1, 2];
                    strEL2[0, 0].value = "<img src='../images/infoinf.gif'>";
                    strEL2[0, 1].value = rm.GetString("LID_CurrentSP");

                    strEL2[0, 0].format.align = Alignment.LEFT;
                    strEL2[0, 0].format.classe = HtmlStyle.NONE;
                    strEL2[0, 0].format.valign = Valignment.TOP;
                    strEL2[0, 0].format.width = 30;
                    strEL2[0, 0].format.prozent = false;

                    strEL2[0, 1].format.align = Alignment.LEFT;
                    strEL2[0, 1].format.classe = HtmlStyle.NONE;
                    strEL2[0, 1].format.valign = Valignment.TOP;
                    strEL2[0, 1].format.width = -1;
                    strEL2[0, 1].format.prozent = false;

                    strHTMLTable = HTMLWriter.Table(strEL2, 0, 0, 100, true).ToString();

                    // Column headings
                    strTableInformation[0, 0].value = "&nbsp;" ;
                    // Row 0 is a blank spacer row of non-breaking spaces.
                    strTableInformation[0, 1].value = "&nbsp;";
                    strTableInformation[0, 2].value = "&nbsp;";
                    strTableInformation[0, 3].value = "&nbsp;";
                    strTableInformation[0, 4].value = "&nbsp;";

                    // Every cell of the main table gets the shared Constant.FormatEmptyValue
                    // format, not the per-cell alignment used in the two-column tables.
                    strTableInformation[0, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[0, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[0, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[0, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[0, 4].format = Constant.FormatEmptyValue;

                    // Rows 1 to 6 each show one SP entry as three bullets, one for each of the
                    // V24, OPEN and GND configurations, followed by a localised description.
                    strTableInformation[1, 0].value = "SP1";
                    strTableInformation[1, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.SP1);
                    strTableInformation[1, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.SP1);
                    strTableInformation[1, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.SP1);
                    strTableInformation[1, 4].value = rm.GetString("LID_SP1Desc");

                    strTableInformation[1, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[1, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[1, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[1, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[1, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[2, 0].value = "SP2";
                    strTableInformation[2, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.SP2);
                    strTableInformation[2, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.SP2);
                    strTableInformation[2, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.SP2);
                    strTableInformation[2, 4].value = rm.GetString("LID_SP2Desc");

                    strTableInformation[2, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[2, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[2, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[2, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[2, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[3, 0].value = "SP3";
                    strTableInformation[3, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.SP3);
                    strTableInformation[3, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.SP3);
                    strTableInformation[3, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.SP3);
                    strTableInformation[3, 4].value = rm.GetString("LID_SP3Desc");
                    
                    strTableInformation[3, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[3, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[3, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[3, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[3, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[4, 0].value = "SP4";
                    strTableInformation[4, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.SP4);
                    strTableInformation[4, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.SP4);
                    strTableInformation[4, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.SP4);
                    strTableInformation[4, 4].value = rm.GetString("LID_SP4Desc");
                    
                    strTableInformation[4, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[4, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[4, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[4, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[4, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[5, 0].value = "SP5";
                    strTableInformation[5, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.SP5);
                    strTableInformation[5, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.SP5);
                    strTableInformation[5, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.SP5);
                    strTableInformation[5, 4].value = rm.GetString("LID_SP5Desc");
                    
                    strTableInformation[5, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[5, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[5, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[5, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[5, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[6, 0].value = "SP6";
                    strTableInformation[6, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.SP6);
                    strTableInformation[6, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.SP6);
                    strTableInformation[6, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.SP6);
                    strTableInformation[6, 4].value = rm.GetString("LID_SensoTop");
                    
                    strTableInformation[6, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[6, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[6, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[6, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[6, 4].format = Constant.FormatEmptyValue;


                    strTableInformation[7, 0].value =  "&nbsp;";
                    // Row 7 shows each configuration's slider value checked against that
                    // configuration's own maximum, so an out-of-range value becomes n.a. in that
                    // column only.
                    strTableInformation[7, 1].value = FormatSensoTopSlider(objCurConf.ConfigurationV24.SensoTopSlider,objCurConf.ConfigurationV24.SensoTopSliderMax);
                    strTableInformation[7, 2].value = FormatSensoTopSlider(objCurConf.ConfigurationOPEN.SensoTopSlider, objCurConf.ConfigurationOPEN.SensoTopSliderMax);
                    strTableInformation[7, 3].value = FormatSensoTopSlider(objCurConf.ConfigurationGND.SensoTopSlider,objCurConf.ConfigurationGND.SensoTopSliderMax);
                    // The description's percentage comes from the GND configuration's maximum
                    // alone. For example, a GND maximum of 80 appends "(80%)" even if the V24 or
                    // OPEN maximums differ.
                    strTableInformation[7, 4].value = rm.GetString("LID_CharSensoTop")+"(" + objCurConf.ConfigurationGND.SensoTopSliderMax + "%)";

                    strTableInformation[7, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[7, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[7, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[7, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[7, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[8, 0].value = "&nbsp;";
                    // Rows 8 to 14 repeat the bullet pattern for per-configuration feature flags,
                    // each with its own localised description.
                    strTableInformation[8, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterActivatAsFix);
                    strTableInformation[8, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterActivatAsFix);
                    strTableInformation[8, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterActivatAsFix);
                    strTableInformation[8, 4].value = rm.GetString("LID_FixSp");

                    strTableInformation[8, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[8, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[8, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[8, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[8, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[9, 0].value = "&nbsp;";
                    strTableInformation[9, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterActivatKickdown);
                    strTableInformation[9, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterActivatKickdown);
                    strTableInformation[9, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterActivatKickdown);
                    strTableInformation[9, 4].value = rm.GetString("LID_KD");

                    strTableInformation[9, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[9, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[9, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[9, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[9, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[10, 0].value = "&nbsp;";
                    strTableInformation[10, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterActivatAltTorqueLimit);
                    strTableInformation[10, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterActivatAltTorqueLimit);
                    strTableInformation[10, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterActivatAltTorqueLimit);
                    strTableInformation[10, 4].value = rm.GetString("LID_Torque");

                    strTableInformation[10, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[10, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[10, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[10, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[10, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[11, 0].value = "&nbsp;";
                    strTableInformation[11, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterConsiderACClimit);
                    strTableInformation[11, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterConsiderACClimit);
                    strTableInformation[11, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterConsiderACClimit);
                    strTableInformation[11, 4].value = rm.GetString("LID_AccLim");

                    strTableInformation[11, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[11, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[11, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[11, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[11, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[12, 0].value = "&nbsp;";
                    strTableInformation[12, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterActivateAccelerationLimitAtKickdown);
                    strTableInformation[12, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterActivateAccelerationLimitAtKickdown);
                    strTableInformation[12, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterActivateAccelerationLimitAtKickdown);
                    strTableInformation[12, 4].value = rm.GetString("LID_AccLimKD");

                    strTableInformation[12, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[12, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[12, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[12, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[12, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[13, 0].value = "&nbsp;";
                    strTableInformation[13, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    strTableInformation[13, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    strTableInformation[13, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear);
                    strTableInformation[13, 4].value = rm.GetString("LID_Engine");

                    strTableInformation[13, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[13, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[13, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[13, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[13, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[14, 0].value = "&nbsp;";
                    strTableInformation[14, 1].value = GetBulletSPImage(objCurConf.ConfigurationV24.CharacterAccLimitOptimization);
                    strTableInformation[14, 2].value = GetBulletSPImage(objCurConf.ConfigurationOPEN.CharacterAccLimitOptimization);
                    strTableInformation[14, 3].value = GetBulletSPImage(objCurConf.ConfigurationGND.CharacterAccLimitOptimization);
                    strTableInformation[14, 4].value = rm.GetString("LID_OptAcc");

                    strTableInformation[14, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[14, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[14, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[14, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[14, 4].format = Constant.FormatEmptyValue;

                    strTableInformation[15, 0].value = "&nbsp;";
                    strTableInformation[15, 1].value = GetEmptyBullet();
                    strTableInformation[15, 2].value = GetEmptyBullet();
                    strTableInformation[15, 3].value = GetEmptyBullet();
                    strTableInformation[15, 4].value = rm.GetString("LID_LastSP");
                    
                    strTableInformation[15, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[15, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[15, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[15, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[15, 4].format = Constant.FormatEmptyValue;

                    // Row 16 labels the bullet columns at the bottom of the table. Its order, V24,
                    // Open then GND, matches columns 1 to 3.
                    strTableInformation[16, 0].value ="&nbsp;";
                    strTableInformation[16, 1].value = "V24";
                    strTableInformation[16, 2].value = "Open";
                    strTableInformation[16, 3].value = "GND";
                    strTableInformation[16, 4].value = "&nbsp;";

                    strTableInformation[16, 0].format = Constant.FormatEmptyValue;
                    strTableInformation[16, 1].format = Constant.FormatEmptyValue;
                    strTableInformation[16, 2].format = Constant.FormatEmptyValue;
                    strTableInformation[16, 3].format = Constant.FormatEmptyValue;
                    strTableInformation[16, 4].format = Constant.FormatEmptyValue;

                    // The last-known position fills the bullet in its column: GND in column 3,
                    // OPEN in column 2, V24 in column 1. Any other enum value matches no case and
                    // leaves all three hollow.
                    switch (objCurConf.SPPosition)
                    {
                        case DIWASPPosition.GND:
                            strTableInformation[15, 3].value = GetFilledBullet();
                            break;
                        case DIWASPPosition.OPEN:
                            strTableInformation[15, 2].value = GetFilledBullet();
                            break;
                        case DIWASPPosition.V24:
                            strTableInformation[15, 1].value = GetFilledBullet();
                            break;
                    }

                    // The main table is rendered with 560 and false where the two-column tables
                    // use 100 and true, and it is appended to the intro table.
                    strHTMLTable = strHTMLTable+HTMLWriter.Table(strTableInformation, 0, 0,560,false).ToString();
                    // The leading line break is added in front of the combined intro and main
                    // tables, not between them.
                    strHTMLTable = "<br>"+strHTMLTable + "<br><br><br>";
                }
                else
                {
                    // When the derived configuration is invalid, only a one-row LID_SpNA message
                    // is shown, using the relative icon path.
                    int rows = 1;
                    int cols = 2;

                    //--------------------
                    HtmlTabField[,] strTableInformation = new HtmlTabField[rows, cols];
                    strTableInformation[0, 0].value = "<img src='../images/infoinf.gif'>";
                    strTableInformation[0, 1].value = rm.GetString("LID_SpNA");

                    strTableInformation[0, 0].format.align = Alignment.LEFT;
                    strTableInformation[0, 0].format.classe = HtmlStyle.NONE;
                    strTableInformation[0, 0].format.valign = Valignment.TOP;
                    strTableInformation[0, 0].format.width = 30;
                    strTableInformation[0, 0].format.prozent = false;

                    strTableInformation[0, 1].format.align = Alignment.LEFT;
                    strTableInformation[0, 1].format.classe = HtmlStyle.NONE;
                    strTableInformation[0, 1].format.valign = Valignment.TOP;
                    strTableInformation[0, 1].format.width = -1;
                    strTableInformation[0, 1].format.prozent = false;

                    strHTMLTable = HTMLWriter.Table(strTableInformation, 0, 0, 100, true).ToString();
                    strHTMLTable = "<br>" + strHTMLTable + "<br><br><br>";
                }
            }
            else
            {
                int rows = 1;
                int cols = 2;

                //--------------------
                HtmlTabField[,] strTableInformation = new HtmlTabField[rows, cols];
                strTableInformation[0, 0].value = "<img src='File:///" + Path.Combine(strPathHTMLImages, "infoinf.gif") + "' alt='comment' > ";
                strTableInformation[0, 1].value = rm.GetString("LID_SpNA");

                strTableInformation[0, 0].format.align = Alignment.LEFT;
                strTableInformation[0, 0].format.classe = HtmlStyle.NONE;
                strTableInformation[0, 0].format.valign = Valignment.TOP;
                strTableInformation[0, 0].format.width = 30;
                strTableInformation[0, 0].format.prozent = false;

                strTableInformation[0, 1].format.align = Alignment.LEFT;
                strTableInformation[0, 1].format.classe = HtmlStyle.NONE;
                strTableInformation[0, 1].format.valign = Valignment.TOP;
                strTableInformation[0, 1].format.width = -1;
                strTableInformation[0, 1].format.prozent = false;

                strHTMLTable = HTMLWriter.Table(strTableInformation, 0, 0, 100, true).ToString();
                strHTMLTable = "<br>" + strHTMLTable + "<br><br><br>";
            }
        
            return strHTMLTable;

        }

        /// <summary>
        /// Returns an html string of a bullet: filled when ON, a marker when not available, hollow otherwise
        /// </summary>
        /// <param name="value">switch state of the ECU</param>
        /// <returns>HTML string</returns>
        private string GetBulletSPImage(DIWAECUSwitchStates value)
        {
            // The three image tags are built on every call, and only the one picked by the state
            // check is returned.
            string StrHTMLf = "BulletFilled.gif";
            string StrHTMLh = "BulletHollow.gif";
            string StrHTML = "BulletFalse.gif";

            // Each image is resolved against strPathHTMLImages, so the markup points at absolute
            // files rather than paths relative to the page.
            StrHTMLf = Path.Combine(strPathHTMLImages, StrHTMLf);
            StrHTMLh = Path.Combine(strPathHTMLImages, StrHTMLh);
            StrHTML = Path.Combine(strPathHTMLImages, StrHTML);

            // The alt texts ON, OFF and n.a. are what is shown if the image files are missing.
            StrHTMLf = "<img src='File:///"+StrHTMLf+"' alt='ON' >";
            StrHTMLh = "<img src='File:///" + StrHTMLh + "' alt='OFF' >";
            StrHTML = "<img src='File:///" + StrHTML+ "' alt='n.a.' >";

            // SW_ON gives the filled bullet and SW_NOT_AVAILABLE gives the BulletFalse image.
            // Every other state falls through to the hollow bullet.
            if (value == DIWAECUSwitchStates.SW_ON)
                return StrHTMLf;            
            else if(value ==DIWAECUSwitchStates.SW_NOT_AVAILABLE)
                return StrHTML;
            else
                return StrHTMLh;
              
        }

        /// <summary>
        /// Returns an html string of an empty bullet
        /// </summary>
        /// <returns>HTML string</returns>
        private string GetEmptyBullet()
        {
            // Produces the same markup as the hollow case in GetBulletSPImage, so a change to one
            // should be made in both.
            string StrHTMLh = "BulletHollow.gif";

            StrHTMLh = Path.Combine(strPathHTMLImages, StrHTMLh);
            StrHTMLh = "<img src='File:///" + StrHTMLh + "' alt='OFF' >";

            return StrHTMLh;

        }

        /// <summary>
        /// Returns an html string of an filled bullet
        /// </summary>
        /// <returns>HTML string</returns>
        private string GetFilledBullet()
        {
            // Produces the same markup as the ON case in GetBulletSPImage, so the filled position
            // bullet in row 15 looks like a switched-on bullet.
            string StrHTMLf = "BulletFilled.gif";

            StrHTMLf = Path.Combine(strPathHTMLImages, StrHTMLf);
            StrHTMLf = "<img src='File:///" + StrHTMLf + "' alt='ON' >";

            return StrHTMLf;

        }

        /// <summary>
        /// Formats the sensotop slider value to a two digit integer string in a per cent indicating string
        /// </summary>
        /// <param name="value">the sensotop slider value</param>
        /// <returns>HTML string</returns>
        private string FormatSensoTopSlider(int value,int max)
        {
            // The range is inclusive at both ends. For example, with a max of 100, the values 0
            // and 100 are shown, while -1 and 101 give n.a. A negative max turns every value into
            // n.a.
            if (value >= 0 && value <= max)
            {
                // D2 pads to at least two digits without truncating. For example, 5 becomes "05%",
                // 42 becomes "42%" and 100 becomes "100%".
                return value.ToString("D2") + "%";            
            }
            else
                return "n.a.";
        }

        
    }
}
