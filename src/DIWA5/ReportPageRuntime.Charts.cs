/*
 * Renders runtime data fields of a report page as PNG chart images with dotnetCHARTING and returns
 * the paths of the images written. The pie routine draws a donut of rounded values, one slice per
 * element, or, when the field's pie settings cumulate groups, a donut with one slice per
 * configured index range plus a pie of the grouped elements. The XY routine reads a matrix indexed
 * [x, y] and draws line charts in either direction, coloring series by configured index groups.
 * Both pass their charts to a shared formatting method, save them through the file manager and
 * dispose them in finally; on any exception they log it and return null.
 */
using System;
using VALLAREX.ReportingFramework;
using VALLAREX.BasicApplicationLayer;
using System.IO;
using System.Windows.Forms;
using VALLAREX.Localization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using System.Drawing;
using VALLAREX.BasicApplicationLayer.IO.XML;


using System.Drawing.Printing;




using dotnetCHARTING.WinForms;
using VALLAREX.BasicApplicationLayer.IO.HTML;



namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Writes Filename + "_Main.png" and, in cumulative mode, also Filename + "_Seco.png". It
        /// returns those paths in that order, or null after logging an exception. Values come from
        /// column 1 of Xcollect. Legendarray must hold at least Datafield.xNum names. A color of
        /// Color.Transparent selects the fixed fallback color.
        /// </summary>
        private string[] CreateDiagramPie(string Filename, RuntimeDataField Datafield, Int64[,] Xcollect, string[] Legendarray, Color color)
        {
            string[] FileArrayName = null;

            // Title and group legend text are looked up by the field ID as four hex digits, so ID
            // 26 gives the key "Id001A". A missing node yields "???".
            string Title = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id"+Datafield.ID.ToString("X4"), "L", "???");
            // When present, this node holds one legend name per pie group, separated by
            // semicolons.
            string strLegendValuesCummulation = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "LegendDiagramCummulation", "???");
            
            Chart DiagrammMainGroup = null;
            Chart DiagrammSecoGroup = null;
            try
            {
                DiagrammMainGroup = new Chart();
                DiagrammSecoGroup = new Chart();

                string pathMainGroup = Filename + "_Main.png";
                string pathSecoGroup = Filename + "_Seco.png";
                // Removes images left from an earlier run so a failed save cannot leave a stale
                // image under the returned path. File.Delete does not throw when the file is
                // absent.
                System.IO.File.Delete(pathMainGroup);
                System.IO.File.Delete(pathSecoGroup);

                int xNum = Datafield.xNum;
                // Each Pie entry is an index range (start, end) over the x elements with a display
                // name. It is used only in cumulative mode and for the legend override below.
                int GroupCount = Datafield.Charting.Pie.Pie.Length;
                int firstpie = 0;
                bool CummulativeGroup = Datafield.Charting.Pie.CummulateGroups;
                bool ShowLable = Datafield.Charting.Pie.ShowLable;
                bool LableValue = Datafield.Charting.Pie.ValueLable;
                bool FullColor = Datafield.Charting.Pie.FullColor;

                int heightMain = Datafield.Charting.Pie.heightMain;
                int widthMain = Datafield.Charting.Pie.widthMain;
                int heightSeco = Datafield.Charting.Pie.heightSeco;
                int widthSeco = Datafield.Charting.Pie.widthSeco;


                #region Data
                SeriesCollection scMainGroup = new SeriesCollection();
                Series GroupSeriesMain;
                SeriesCollection scSecoGroup = new SeriesCollection();
                Series GroupSeriesSeco;

                #region PieLegendValues
                // Group names are overridden only if the text exists and its part count equals the
                // number of groups. For example, "A;B;C" renames three groups, but is ignored if
                // there are four.
                if (strLegendValuesCummulation != "???")
                {
                    string[] LegendValuesCummulation = new string[strLegendValuesCummulation.Split(';').Length];
                    LegendValuesCummulation = strLegendValuesCummulation.Split(';');
                    if (LegendValuesCummulation.Length == GroupCount)
                    {
                        for (int i = 0; i < GroupCount; i++)
                        {
                            Datafield.Charting.Pie.Pie[i].Name = LegendValuesCummulation[i];
                        }
                    }
                }
                #endregion

                // Non-cumulative mode: each nonzero element becomes its own single-element series
                // in the main donut. The second chart is built but never saved, so only one path
                // is returned.
                if (!CummulativeGroup)
                {
                    /////diagramm for each element
                    FileArrayName = new string[1];
                    FileArrayName[0] = pathMainGroup;

                    // Each series takes its legend name from Legendarray, so index x must be valid
                    // there for every x below xNum.
                    for (int x = 0; x < xNum; x++)
                    {
                        GroupSeriesMain = new Series();
                        GroupSeriesMain.Name = Legendarray[x];

                        Element actElement = new Element();
                        // Raw values are divided by 1000 and rounded with Math.Round's default
                        // to-even rule. For example, 2500 gives 2 and 3500 gives 4.
                        actElement.YValue = Math.Round(Xcollect[x,1] / 1000d);
                        // Elements that round to zero get neither a slice nor a separator. This
                        // includes raw values up to 500.
                        if (actElement.YValue != 0)
                        {
                            GroupSeriesMain.Elements.Add(actElement);
                            if (color != Color.Transparent)
                                GroupSeriesMain.DefaultElement.Color = color;
                            else
                                GroupSeriesMain.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                            scMainGroup.Add(GroupSeriesMain);

                            // A small white slice of 0.3 with no name and no label follows every
                            // real slice. On the white chart background it shows as a gap between
                            // donut segments.
                            actElement = new Element();
                            actElement.YValue = 0.3;
                            GroupSeriesMain = new Series();
                            GroupSeriesMain.Name = "";
                            GroupSeriesMain.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                            GroupSeriesMain.DefaultElement.SmartLabel.Text = "";
                            GroupSeriesMain.DefaultElement.ShowValue = false;
                            GroupSeriesMain.Elements.Add(actElement);
                            scMainGroup.Add(GroupSeriesMain);
                        }
                    }
                    // With labels on, slices are labelled outside the ring and the legend is
                    // hidden. The optional template shows each slice's name and value.
                    if (ShowLable)
                    {
                        if (LableValue)
                            DiagrammMainGroup.DefaultElement.SmartLabel.Text = "%name  %value %";

                        DiagrammMainGroup.PieLabelMode = PieLabelMode.Outside;
                        DiagrammMainGroup.DefaultSeries.DefaultElement.ShowValue = true;
                        DiagrammMainGroup.DefaultElement.SmartLabel.AutoWrap = true;

                        DiagrammMainGroup.LegendBox.Visible = false;
                    }
                    else
                        DiagrammMainGroup.DefaultSeries.DefaultElement.ShowValue = false;

                    DiagrammMainGroup.SeriesCollection.Add(scMainGroup);

                    // A hole size of 86 leaves a thin ring. Size, formatting and saving happen
                    // after both branches, at the end of the try block.
                    DiagrammMainGroup.Type = ChartType.Donut;
                    DiagrammMainGroup.DonutHoleSize = 86;
                }
                else
                {
                    /////diagram cumulated per group
                    FileArrayName = new string[2];
                    // Cumulative mode: the main donut gets one slice per group and the second pie
                    // gets the individual elements of all groups. The returned order is main, then
                    // second.
                    FileArrayName[0] = pathMainGroup;
                    FileArrayName[1] = pathSecoGroup;

                    // GroupSeriesMain and GroupSeriesSeco collect the elements of the current
                    // group. Both are replaced by fresh series whenever a group is closed.
                    GroupSeriesMain = new Series();
                    GroupSeriesSeco = new Series();

                    // The element objects are recreated only after an in-group step. An element
                    // outside every group has its fields overwritten on the next pass and is never
                    // added.
                    Element actElementMain = new Element();
                    Element actElementSeco = new Element();
                    for (int x = 0; x < xNum; x++)
                    {
                        actElementMain.Name = Legendarray[x];
                        actElementMain.YValue = Math.Round(Xcollect[x,1] / 1000d);
                        if (color != Color.Transparent)
                            actElementMain.Color = color;
                        else
                            actElementMain.Color = Color.FromArgb(45, 66, 117);

                        actElementSeco.Name = Legendarray[x];
                        actElementSeco.YValue = Math.Round(Xcollect[x,1] / 1000d);
                        if (color != Color.Transparent)
                            actElementSeco.Color = color;
                        else
                            actElementSeco.Color = Color.FromArgb(45, 66, 117);

                        // Groups are consumed in array order through firstpie, which advances only
                        // when x equals the current group's end. Indices before a group's start or
                        // between groups are skipped. A group whose end is never reached below
                        // xNum is never added, and neither are the groups after it. The firstpie <
                        // GroupCount guard stops indexing past the last group.
                        if (firstpie < GroupCount && x >= Datafield.Charting.Pie.Pie[firstpie].start && x <= Datafield.Charting.Pie.Pie[firstpie].end)
                        {
                            if (actElementMain.YValue != 0)
                            {
                                GroupSeriesMain.Elements.Add(actElementMain);
                                GroupSeriesSeco.Elements.Add(actElementSeco);

                                Element ActElem = new Element();
                                ActElem.YValue = 0.3;
                                ActElem.Color = Color.White;
                                ActElem.Name = "";
                                ActElem.ShowValue = false;
                                GroupSeriesSeco.Elements.Add(ActElem);
                                
                                
                            }
                            // Fresh elements are needed because the ones just added now belong to
                            // the series. Reusing them would change values already in the chart.
                            actElementMain = new Element();
                            actElementSeco = new Element();
                            // Closing a group adds its collected elements to the main donut as one
                            // named series. Its slice size is therefore the sum of the group's
                            // rounded values. For example, rounded values 2, 0 and 5 in one range
                            // give one slice of 7.
                            if (x == Datafield.Charting.Pie.Pie[firstpie].end)
                            {
                                if (color != Color.Transparent)
                                    GroupSeriesMain.DefaultElement.Color = color;
                                else
                                    GroupSeriesMain.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                                GroupSeriesMain.Name = Datafield.Charting.Pie.Pie[firstpie].Name;
                                scMainGroup.Add(GroupSeriesMain);
                                

                                // This is the same 0.3 white separator as in the non-cumulative
                                // branch, here placed between group slices of the main donut.
                                Element ActElem = new Element();
                                ActElem.YValue = 0.3;
                                Series s = new Series();
                                s.Name = "";
                                s.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                                s.DefaultElement.SmartLabel.Text = "";
                                s.DefaultElement.ShowValue = false;
                                s.Elements.Add(ActElem);
                                scMainGroup.Add(s);

                                // The second pie gets the same group name on a series holding the
                                // group's nonzero elements. Each element is followed by its own
                                // white 0.3 separator, added above.
                                GroupSeriesSeco.Name = Datafield.Charting.Pie.Pie[firstpie].Name;
                                scSecoGroup.Add(GroupSeriesSeco);
                                
                                firstpie++;

                                GroupSeriesMain = new Series();
                                GroupSeriesSeco = new Series();
                            }   
                        }
                    }
                    // Both charts get outside labels and hidden legends when labels are on. Word
                    // wrapping is enabled only for the main donut.
                    if (ShowLable)
                    {
                        if (LableValue)
                        {
                            DiagrammSecoGroup.DefaultElement.SmartLabel.Text = "%name %value %";
                            DiagrammMainGroup.DefaultElement.SmartLabel.Text = "%name %value %";
                        }

                        DiagrammMainGroup.PieLabelMode = PieLabelMode.Outside;
                        DiagrammMainGroup.DefaultSeries.DefaultElement.ShowValue = true;
                        DiagrammMainGroup.DefaultElement.SmartLabel.AutoWrap = true;

                        DiagrammMainGroup.LegendBox.Visible = false;


                        DiagrammSecoGroup.PieLabelMode = PieLabelMode.Outside;
                        DiagrammSecoGroup.DefaultSeries.DefaultElement.ShowValue = true;
                        DiagrammSecoGroup.DefaultElement.SmartLabel.AutoWrap = false;

                        DiagrammSecoGroup.LegendBox.Visible = false;
                    }
                    else
                    {
                        DiagrammMainGroup.DefaultSeries.DefaultElement.ShowValue = false;
                        DiagrammSecoGroup.DefaultSeries.DefaultElement.ShowValue = false;
                    }
                    DiagrammMainGroup.Type = ChartType.Donut;
                    DiagrammMainGroup.DonutHoleSize = 86;
                    DiagrammMainGroup.SeriesCollection.Add(scMainGroup);

                    // The second chart is a plain pie, so DonutHoleSize has no visible effect on
                    // it. Both FullColor branches add the same collection.
                    DiagrammSecoGroup.Type = ChartType.Pie;
                    DiagrammSecoGroup.DonutHoleSize = 86;
                    if (FullColor)
                        DiagrammSecoGroup.SeriesCollection.Add(scSecoGroup);
                    else
                        DiagrammSecoGroup.SeriesCollection.Add(scSecoGroup);
                    // The second chart is sized, formatted and saved here. The main chart follows
                    // the same steps after the region, which both modes share.
                    DiagrammSecoGroup.Size = new Size(widthSeco, heightSeco);
                    DiagrammSecoGroup = CreatDiagramFormating(DiagrammSecoGroup, Title);
                    DiagrammSecoGroup.FileName = pathSecoGroup;
                    DiagrammSecoGroup.FileManager.SaveImage();
                }
                #endregion

                DiagrammMainGroup.Size = new Size(widthMain, heightMain);
                DiagrammMainGroup = CreatDiagramFormating(DiagrammMainGroup, Title);
                DiagrammMainGroup.FileName = pathMainGroup;
                DiagrammMainGroup.FileManager.SaveImage(); 
                
                // In non-cumulative mode this holds only the main path. In cumulative mode it
                // holds main, then second.
                return FileArrayName;
            }
            catch (Exception Exc)
            {
                // Any failure, including a bad group index or a short legend array, is logged and
                // turns into a null result rather than a partial path list.
                objLogger.Log(Exc);
                return null;
            }
            finally
            {
                // Both charts were created at the start of the try block, so each is disposed
                // whichever mode ran.
                DiagrammMainGroup.Dispose();
                DiagrammSecoGroup.Dispose();
            }
        }

        /// <summary>
        /// DataMatrix is indexed [x, y] with at least xNum by yNum entries. The Y chart draws one
        /// line per y across all x, and the X chart draws one line per x across all y. Each is
        /// written only if MakeY or MakeX is set. The result lists PathY before PathX. It is null
        /// when the input checks fail, when neither flag is set, or after a logged exception.
        /// </summary>
        private string[] CreateDiagramXY(string Filename, RuntimeDataField Datafield, Int64[,] DataMatrix, string[] LegendarrayX, string[] LegendarrayY)
        {
            string[] FileArrayName = null;
            Chart MyChart1 = new Chart();
            Chart MyChart2 = new Chart();

            try
            {
                // Invalid data, an empty matrix, or missing or empty legend arrays skip all
                // drawing, so the method returns null without writing files.
                if (Datafield.DataIsValid && (DataMatrix.Length > 0) && (LegendarrayX != null) && (LegendarrayX.Length > 0) && (LegendarrayY != null) && (LegendarrayY.Length > 0))
                {
                    string Title = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id"+Datafield.ID.ToString("X4"), "L", "???");
                    
                    string PathX = Filename + "_X.png";
                    string PathY = Filename + "_Y.png";
                    System.IO.File.Delete(PathX);
                    System.IO.File.Delete(PathY);

                    int xNum = Datafield.xNum;
                    int yNum = Datafield.yNum;
                    int xGroupCount = Datafield.Charting.XY.Xgroup.Length;
                    int yGroupCount = Datafield.Charting.XY.Ygroup.Length;

                    int widthX = Datafield.Charting.XY.widthX;
                    int widthY = Datafield.Charting.XY.widthY;
                    int heightX = Datafield.Charting.XY.heightX;
                    int heightY = Datafield.Charting.XY.heightY;
                    // actgroup is reset before each section and walks the group array the same way
                    // the pie groups are walked. It advances when the index equals the current
                    // group's end.
                    int actgroup = 0;
                    
                    // col keeps the color of the last group entered. Rows after a group's end that
                    // belong to no group reuse that color, and rows before the first group use
                    // Blue_All.
                    RuntimeChartingColorGroups col = RuntimeChartingColorGroups.Blue_All;
                    Color WhiteRow = Color.FromArgb(255, 255, 255);

                    #region section Y(x)
                    // Y section: the first file in the result when enabled.
                    if (Datafield.Charting.XY.MakeY)
                    {
                        FileArrayName = new string[1];
                        FileArrayName[0] = PathY;

                        SeriesCollection scY = new SeriesCollection();
                        Series[] yseries = new Series[yNum + 1];

                        actgroup = 0;
                        int colgroupY = 0;
                        // The per-x column totals for the Sum line start at 1, not 0. For example,
                        // two rows with values 3 and 4 at one x give a Sum point of 8. Values are
                        // truncated to int as they are added.
                        int[,] sum = new int[1, xNum];
                        for (int xx = 0; xx < xNum; xx++) sum[0, xx] = 1;

                        for (int y = 0; y < yNum; y++)
                        {
                            Series ys = new Series();
                            ys.Name = LegendarrayY[y];

                            // Rows inside the current group take its color and record the group
                            // index. colgroupY keeps the last group index for rows outside any
                            // group.
                            if (actgroup < yGroupCount && y >= Datafield.Charting.XY.Ygroup[actgroup].start && y <= Datafield.Charting.XY.Ygroup[actgroup].end)
                            {
                                col = Datafield.Charting.XY.Ygroup[actgroup].color;
                                colgroupY = actgroup;
                                if (y == Datafield.Charting.XY.Ygroup[actgroup].end)
                                    actgroup++;
                            }

                            // With FullColorY set, no color is assigned and the chart's own series
                            // colors apply. Otherwise MajorColorY gives every row of a group the
                            // group color. The alternative derives each row's shade from the group
                            // bounds, the row index and the group color.
                            if (!Datafield.Charting.XY.FullColorY)
                            {
                                if (Datafield.Charting.XY.MajorColorY)
                                    ys.DefaultElement.Color = Colors.GetColor(col);
                                else
                                    ys.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Ygroup[colgroupY].start, Datafield.Charting.XY.Ygroup[colgroupY].end, y, col);
                            }

                            for (int x = 0; x < xNum; x++)
                            {
                                Element e = new Element();
                                e.Name = LegendarrayX[x];
                                e.YValue = DataMatrix[x, y];
                                ys.Elements.Add(e);
                                // The running totals feed the Sum line, which is built after all
                                // rows are read.
                                sum[0, x] += (int)e.YValue;
                            }
                            yseries[y] = ys;
                        }

                        // The gray Sum series is added to the collection before the row series, so
                        // it is the first entry in the chart.
                        Series ysum = new Series();
                        ysum.Name = "Sum";
                        for (int x = 0; x < xNum; x++)
                        {
                            Element e = new Element();
                            e.YValue = sum[0, x];
                            e.Name = LegendarrayX[x];
                            ysum.Elements.Add(e);
                        }
                        ysum.DefaultElement.Color = Color.Gray;
                        scY.Add(ysum);

                        for (int y = 0; y < yNum; y++)
                        {
                            scY.Add(yseries[y]);
                        }

                        // Formatting sets element transparency to 0. The transparency of 20 set
                        // after it must therefore follow the formatting call, or it would be
                        // reset.
                        MyChart2 = CreatDiagramFormating(MyChart2, Title);
                        MyChart2.XAxis.ClusterColumns = false;
                        // The default series type is Line and markers are hidden, so every row and
                        // the Sum appear as plain lines. ClusterColumns false keeps them on shared
                        // x positions.
                        MyChart2.DefaultSeries.DefaultElement.Transparency = 20;
                        MyChart2.DefaultElement.Marker.Visible = false;
                        MyChart2.DefaultSeries.Type = SeriesType.Line;
                        MyChart2.SeriesCollection.Add(scY);

                        MyChart2.Size = new Size(widthY, heightY);
                        MyChart2.FileManager.ImageFormat = ImageFormat.Png;
                        MyChart2.FileName = PathY;
                        MyChart2.FileManager.SaveImage();
                    }
                    #endregion

                    #region section X(y)
                    // X section: the same construction with the roles of x and y swapped, and
                    // without a Sum line.
                    if (Datafield.Charting.XY.MakeX)
                    {
                        // A non-null array here means the Y image was written earlier in this
                        // call. The result then lists both paths, Y first.
                        if (FileArrayName != null)
                        {
                            FileArrayName = new string[2];
                            FileArrayName[0] = PathY;
                            FileArrayName[1] = PathX;
                        }
                        else
                        {
                            FileArrayName = new string[1];
                            FileArrayName[0] = PathX;
                        }

                        SeriesCollection scX = new SeriesCollection();

                        actgroup = 0;
                        int colgroupX = 0;
                        for (int x = 0; x < xNum; x++)
                        {
                            Series xs = new Series();
                            xs.Name = LegendarrayX[x];

                            // Column groups come from Xgroup and are walked exactly like the row
                            // groups above. col carries over from the Y section when no X group
                            // covers the first columns.
                            if (actgroup < xGroupCount && x >= Datafield.Charting.XY.Xgroup[actgroup].start && x <= Datafield.Charting.XY.Xgroup[actgroup].end)
                            {
                                col = Datafield.Charting.XY.Xgroup[actgroup].color;
                                colgroupX = actgroup;
                                if (x == Datafield.Charting.XY.Xgroup[actgroup].end)
                                    actgroup++;
                            }

                            // FullColorX and MajorColorX choose coloring for the columns in the
                            // same way the Y flags do for rows.
                            if (!Datafield.Charting.XY.FullColorX)
                            {
                                if (Datafield.Charting.XY.MajorColorX)
                                    xs.DefaultElement.Color = Colors.GetColor(col);
                                else
                                    xs.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Xgroup[colgroupX].start, Datafield.Charting.XY.Xgroup[colgroupX].end, x, col);
                            }

                            // Each column series takes its point names from LegendarrayY.
                            // LegendarrayY therefore needs at least yNum entries.
                            for (int y = 0; y < yNum; y++)
                            {
                                Element e = new Element();
                                e.Name = LegendarrayY[y];
                                e.YValue = DataMatrix[x, y];
                                xs.Elements.Add(e);
                            }
                            scX.Add(xs);
                        }

                        MyChart1 = CreatDiagramFormating(MyChart1, Title);
                        MyChart1.XAxis.ClusterColumns = false;
                        MyChart1.DefaultSeries.DefaultElement.Transparency = 20;
                        MyChart1.DefaultElement.Marker.Visible = false;
                        MyChart1.DefaultSeries.Type = SeriesType.Line;
                        MyChart1.SeriesCollection.Add(scX);

                        MyChart1.Size = new Size(widthX, heightX);
                        MyChart1.FileManager.ImageFormat = ImageFormat.Png;
                        MyChart1.FileName = PathX;
                        MyChart1.FileManager.SaveImage();
                    }
                    #endregion
                }
                // This is null if validation failed or neither flag was set. Otherwise it holds
                // one or two paths.
                return FileArrayName;
            }
            catch (Exception Exc)
            {
                objLogger.Log(Exc);
                return null;
            }
            finally
            {
                // Both charts are created before the try block, so they are disposed even when a
                // section was skipped.
                MyChart1.Dispose();
                MyChart2.Dispose();
            }
        }


        /// <summary>
        /// Applies the shared look to the given chart and returns the same instance: flat 2D, white
        /// areas and borders, square corners, an Arial title, black labels and a bottom-centered
        /// legend. It also sets the temp directory, PNG output and license key. It sets no size,
        /// data or label text, so those survive whether they are set before or after this call.
        /// </summary>
        private Chart CreatDiagramFormating(Chart Chart, string Title)
        {
            Chart.ShadingEffectMode = ShadingEffectMode.One;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            // This resets transparency to 0. A caller wanting other transparency must set it after
            // this call, as the XY chart does.
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
           
            
            // ClearColors runs before the explicit white settings so that those settings are the
            // ones applied afterwards.
            Chart.ChartArea.ClearColors();

            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;

            Chart.ChartArea.Background.Color = Color.White;
            Chart.ChartArea.Line.Color = Color.White;

            Chart.ChartArea.Shadow.Color = Color.White;
            Chart.ChartArea.Shadow.Visible = false;
            Chart.ChartArea.Background.Color = Color.White;                    

            // This padding applies only to gauge series. Pie and line charts are not affected by
            // it.
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            Chart.TitleBox.ClearColors();

            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = Color.Black;
            Chart.TitleBox.Label.Font = new Font("Arial", 10, FontStyle.Regular);
            Chart.TitleBox.Line.Color = Color.White;
            Chart.TitleBox.Label.Shadow.Color = Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.One;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = TitleBoxPosition.FullChartWithPadding;

            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.Color = Color.White;
            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);
            Chart.LegendBox.Background.Color = Color.White;
            Chart.LegendBox.CornerSize = 5;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.BottomMiddle;
            Chart.LegendBox.DefaultEntry.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Chart.LegendBox.Shadow.Visible = false;
            // The library's temporary files go to a Runtime folder under the HTML report path.
            // strPathHTMLReport must therefore be set before any chart is saved.
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "Runtime");
            Chart.FileManager.ImageFormat = ImageFormat.Png;

            // The license key is assigned on every chart this method formats, so every saved chart
            // carries it.
            Chart.Application = Constant.dotNetChartingLicense;
            // Returns the same chart object that was passed in, so callers may reassign the result
            // or ignore it.
            return Chart;
        }
    }
}
