/*
 * Renders runtime report data as PNG chart images with the dotnetCHARTING WinForms library and
 * returns the paths of the images it wrote. CreateDiagramPie builds donut charts from one column
 * of a collected value table, split into the configured pie groups. CreateDiagramXY builds per-row
 * and per-column charts from a two-dimensional matrix. Both methods look up a localized title by
 * field ID, delete any old image files and fill series collections. They then pass each chart
 * through CreatDiagramFormating, which applies shared styling, the image format and the temp
 * directory, before the image is saved. On any exception the error is logged and null is returned
 * instead of a path array.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using dotnetCHARTING.WinForms;

using VALLAREX.BasicApplicationLayer.IO.XML;

using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Die Klasse ReportPageRuntime wird für die Berichtbildung aus Daten bei Laufzeit aujgerufen.
    /// In der Kodsystem zur Berichtbildung bei Laufzeit werden Scatters und Histogrammen
    /// eingesetzt.
    /// </summary>
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Die Methode ist ein kodsystem zur Bilding der Diagramme die in der Runtime Berinten
        /// vorkommen. 
        /// </summary>
        /// <param name="Filename">Dateiname</param>
        /// <param name="Datafield">Runtime Datafieldobject</param>
        /// <param name="Legendarray">Legend der Scatter</param>
        /// <returns>return[0] -> Filename for Image 1,  return[1] -> Filename for Image 2 (nur wenn 
        /// "CummulateGroups" gesetzt ist)</returns>
        private string[] CreateDiagramPie(string Filename, RuntimeDataField Datafield, long[,] Xcollect, string[] Legendarray)
        {
            string[] strreturn = null;
            // The title key is the field ID as four uppercase hex digits, so ID 26 looks up
            // "Id001A"; "???" comes back when the node is missing.
            string str = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "L", "???");
            // This is an optional list of group names separated by semicolons, for the same field
            // ID.
            string LegendDiagramCummulation = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "LegendDiagramCummulation", "???");
            
            Chart ChartLocal = null;
            Chart ChartLocal1 = null;

            try
            {
                // Chart Initialised
                ChartLocal = new Chart();
                ChartLocal1 = new Chart();

                string filn = Filename + "_Main.png";
                string filn1 = Filename + "_Seco.png";

                // The old images are removed first so that a failed save cannot leave a stale
                // image from an earlier run under the returned name.
                File.Delete(filn);
                File.Delete(filn1);

                // Legendarray and Xcollect are read at indexes 0 to num-1, so both must hold at
                // least xNum entries.
                int num = Datafield.xNum;
                int pieslength = Datafield.Charting.Pie.Pie.Length;
                int pies = 0;
                bool cumulate = Datafield.Charting.Pie.CummulateGroups;
                bool label = Datafield.Charting.Pie.ShowLable;
                bool value = Datafield.Charting.Pie.ValueLable;
                bool full = Datafield.Charting.Pie.FullColor;

                int heightmain = Datafield.Charting.Pie.heightMain;
                int widthmain = Datafield.Charting.Pie.widthMain;
                int heightseco = Datafield.Charting.Pie.heightSeco;
                int widthseco = Datafield.Charting.Pie.widthSeco;

                // These two values are computed per index in the loops below; the element colors
                // themselves are set to fixed values.
                RuntimeChartingColorGroups color = RuntimeChartingColorGroups.Default;
                Color fillcolor = Color.FromArgb(255, 255, 255);
                
                SeriesCollection chartSerColl = new SeriesCollection();
                SeriesCollection chartSerColl1 = new SeriesCollection();

                if (LegendDiagramCummulation != "???")
                {
                    string[] labelDiagramCummulation = new string[LegendDiagramCummulation.Split(';').Length];

                    labelDiagramCummulation = LegendDiagramCummulation.Split(';');

                    // The names replace the configured pie group names only when their count
                    // matches the number of groups exactly; otherwise the configured names stay.
                    if (labelDiagramCummulation.Length == pieslength)
                    {
                        for (int i = 0; i < pieslength; i++)
                        {
                            Datafield.Charting.Pie.Pie[i].Name = labelDiagramCummulation[i];
                        }
                    }
                }

                // Without cumulation a single donut is drawn with one series per index; with
                // cumulation each group becomes one series and a second chart is drawn as well.
                if (!cumulate)
                {
                    // make only one chart
                    strreturn = new string[1];
                    strreturn[0] = filn;

                    for (int i = 0; i < num; i++)
                    {
                        // pies walks the groups in order and assumes they are ascending and do not
                        // overlap. For groups 0..2 and 3..5, indexes 0 to 2 match group 0, and
                        // pies moves to 1 at i = 2.
                        if (pies < pieslength && i >= Datafield.Charting.Pie.Pie[pies].start && i <= Datafield.Charting.Pie.Pie[pies].end)
                        {
                            color = Datafield.Charting.Pie.Pie[pies].color;
                            fillcolor = Colors.GetColor(Datafield.Charting.Pie.Pie[pies].start, Datafield.Charting.Pie.Pie[pies].end, i, color);

							// The group index advances only after its end index has been handled,
							// so the end index still belongs to that group.
							if (i == Datafield.Charting.Pie.Pie[pies].end) pies++;
                        }

                        Series chartSer = new Series();
                        chartSer.Name = Legendarray[i];
                        Element chartElem = new Element();
                        // Column 1 of the table is scaled down by 1000 and rounded with
                        // Math.Round's default to-even rule. 2499 gives 2, 2500 gives 2 and 3500
                        // gives 4. Indexes whose result is 0 get no slice at all.
                        chartElem.YValue = Math.Round(Xcollect[i, 1] / 1000d);

                        if (chartElem.YValue != 0)
                        {
                            chartSer.Elements.Add(chartElem);
                            chartSer.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                            chartSerColl.Add(chartSer);
                          
                            // Each real slice is followed by an unlabeled white slice of 0.3,
                            // which shows as a thin gap between slices in the donut.
                            chartElem = new Element();
                            chartElem.YValue = 0.3;
                            chartSer = new Series();
							chartSer.Name = "";
                            chartSer.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                            chartSer.DefaultElement.SmartLabel.Text = "";
                            chartSer.DefaultElement.ShowValue = false;
                            chartSer.Elements.Add(chartElem);
                            chartSerColl.Add(chartSer);
                        }
                    }

                    if (label)
                    {
                        if (value)
                        {
                            // %name and %value are label placeholders of the charting library,
                            // filled per element.
                            ChartLocal.DefaultElement.SmartLabel.Text = "%name  %value %";
                        }
                        // With outside labels the legend is hidden, because the labels already
                        // carry the names.
                        ChartLocal.PieLabelMode = PieLabelMode.Outside;
                        ChartLocal.DefaultSeries.DefaultElement.ShowValue = true;
                        ChartLocal.DefaultElement.SmartLabel.AutoWrap = true;
                        ChartLocal.LegendBox.Visible = false;
                    }
                    else
                    {
                        ChartLocal.DefaultSeries.DefaultElement.ShowValue = false;
                    }

                    ChartLocal.SeriesCollection.Add(chartSerColl);
                    ChartLocal.Type = ChartType.Donut;
                    ChartLocal.DonutHoleSize = 86;
                }
                else
                {
                    // make two chart
                    strreturn = new string[2];
                    strreturn[0] = filn;
                    strreturn[1] = filn1;

                    // The element and series instances are reused across indexes until they are
                    // added. A series is only added to a collection when its group ends.
                    Series chartSer = new Series();
                    Series chartSer1 = new Series();
                    Element chartElem = new Element();
                    Element chartElem1 = new Element();
                    
                    for (int i = 0; i < num; i++)
                    {
                        // Indexes before the next group start, or past the last group, are not
                        // added to either chart in this branch.
                        if (pies < pieslength)
                        {
                            color = Datafield.Charting.Pie.Pie[pies].color;
                            fillcolor = Colors.GetColor(Datafield.Charting.Pie.Pie[pies].start, Datafield.Charting.Pie.Pie[pies].end, i, color);
                        }
                        // The main element and the secondary element get the same name, scaled
                        // value and color, because each is added to its own chart.
                        chartElem.Name = Legendarray[i];
                        chartElem.YValue = Math.Round(Xcollect[i, 1] / 1000d);
                        chartElem.Color = Color.FromArgb(45, 66, 117);
                        chartElem1.Name = Legendarray[i];
                        chartElem1.YValue = Math.Round(Xcollect[i, 1] / 1000d);
                        chartElem1.Color = Color.FromArgb(45, 66, 117);

                        if (pies < pieslength && i >= Datafield.Charting.Pie.Pie[pies].start && i <= Datafield.Charting.Pie.Pie[pies].end)
                        {
                            // Zero values are skipped. In the secondary chart each added element
                            // is followed by a white 0.3 spacer element inside the same series.
                            if (chartElem.YValue != 0)
                            {
                                chartSer.Elements.Add(chartElem);
                                chartSer1.Elements.Add(chartElem1);
                                Element chartElem2 = new Element();
                                chartElem2.YValue = 0.3;
                                chartElem2.Color = Color.White;
                                chartElem2.Name = "";
                                chartElem2.ShowValue = false;
                                chartSer1.Elements.Add(chartElem2);
                            }

                            // New instances are needed after an in-range index, because the old
                            // ones may already sit in a series; out-of-range indexes just
                            // overwrite the unused ones.
                            chartElem = new Element();
                            chartElem1 = new Element();

                            // At the group end the collected series is named after the group and
                            // added to both collections. In the main chart it is followed by a
                            // white 0.3 spacer series. A group whose end is at or beyond num is
                            // never added.
                            if (i == Datafield.Charting.Pie.Pie[pies].end)
                            {
                                chartSer.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                                chartSer.Name = Datafield.Charting.Pie.Pie[pies].Name;
                                chartSerColl.Add(chartSer);

                                Element chartElem2 = new Element();
                                chartElem2.YValue = 0.3;
                                Series chartSer2 = new Series();
                                chartSer2.Name = "";
                                chartSer2.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                                chartSer2.DefaultElement.SmartLabel.Text = "";
                                chartSer2.DefaultElement.ShowValue = false;
                                chartSer2.Elements.Add(chartElem2);
                                chartSerColl.Add(chartSer2);

                                chartSer1.Name = Datafield.Charting.Pie.Pie[pies].Name;
                                chartSerColl1.Add(chartSer1);

                                // Fresh series are created for the next group after the index
                                // advances.
                                pies++;

                                chartSer = new Series();
                                chartSer1 = new Series();
                            }
                        }
                    }

                    if (label)
                    {
                        if (value)
                        {
                            ChartLocal1.DefaultElement.SmartLabel.Text = "%name %value %";
                            ChartLocal.DefaultElement.SmartLabel.Text = "%name %value %";
                        }
                        ChartLocal.PieLabelMode = PieLabelMode.Outside;
                        ChartLocal.DefaultSeries.DefaultElement.ShowValue = true;
                        ChartLocal.DefaultElement.SmartLabel.AutoWrap = true;
                        ChartLocal.LegendBox.Visible = false;
                        ChartLocal1.PieLabelMode = PieLabelMode.Outside;
                        ChartLocal1.DefaultSeries.DefaultElement.ShowValue = true;
                        ChartLocal1.DefaultElement.SmartLabel.AutoWrap = false;
                        ChartLocal1.LegendBox.Visible = false;
                    }
                    else
                    {
                        ChartLocal.DefaultSeries.DefaultElement.ShowValue = false;
                        ChartLocal1.DefaultSeries.DefaultElement.ShowValue = false;
                    }

                    ChartLocal.Type = ChartType.Donut;
                    ChartLocal.DonutHoleSize = 86;
                    ChartLocal.SeriesCollection.Add(chartSerColl);

                    // The secondary chart uses the Donuts type with one series per group. Its
                    // size, formatting, file name and save happen here, so it is written before
                    // the main chart.
                    ChartLocal1.Type = ChartType.Donuts;
                    ChartLocal1.DonutHoleSize = 86;
                    if (!full)   ChartLocal1.SeriesCollection.Add(chartSerColl1);
                    else ChartLocal1.SeriesCollection.Add(chartSerColl1);
                    ChartLocal1.Size = new Size(widthseco, heightseco);
                    // Formatting is applied after the size and before the file name, and the
                    // returned instance is kept.
                    ChartLocal1 = CreatDiagramFormating(ChartLocal1, str);
                    ChartLocal1.FileName = filn1;
                    ChartLocal1.FileManager.SaveImage();

                }

                // The main chart is sized, formatted and saved in both branches.
                ChartLocal.Size = new Size(widthmain, heightmain);
                ChartLocal = CreatDiagramFormating(ChartLocal, str);
                ChartLocal.FileName = filn;
                ChartLocal.FileManager.SaveImage();

                // The array holds one path without cumulation and two with it, main first.
                return strreturn;
            }
            catch (Exception exp)
            {
                objLogger.Log(exp);
                // Callers get null on failure, whatever images may already have been written.
                return null;
            }
            finally
            {
                // Both charts are always created at the start of the try block, so both are
                // disposed whichever branch ran.
                ChartLocal.Dispose();
                ChartLocal1.Dispose();
            }
        }

        /// <summary>
        /// Die Methode ist ein kodsystem zur Bilding der huistogramen die in der Runtime Berinten
        /// vorkommen. 
        /// </summary>
        /// <param name="Filename">Dateiname</param>
        /// <param name="Datafield">Runtime Datafieldobject</param>
        /// <param name="LegendarrayX">LegendEintragungen für die X-Achse</param>
        /// <param name="LegendarrayY">LegendEintragungen für die Y Achze</param>
        /// <returns>return[0] -> Filename for Image 1,  return[1] -> Filename for Image 2 (nur wenn 
        /// MakeY und MakeX gesetzt sind)</returns>
        private string[] CreateDiagramXY(string Filename, RuntimeDataField Datafield, long[,] DataMatrix, string[] LegendarrayX, string[] LegendarrayY)
        {
            string[] strreturn = null;
            string str = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "L", "???");
            Chart ChartX = new Chart();
            Chart ChartY = new Chart();

            try
            {
                // If the data is invalid, the matrix is empty or a legend is null or empty,
                // nothing is drawn or deleted, and strreturn stays null.
                if (Datafield.DataIsValid && DataMatrix.Length > 0 && LegendarrayX != null && LegendarrayX.Length > 0 && LegendarrayY != null && LegendarrayY.Length > 0)
                {
                    string filnX = Filename + "_X.png";
                    string filnY = Filename + "_Y.png";

                    File.Delete(filnX);
                    File.Delete(filnY);

                    // DataMatrix is indexed as [x, y], so it must be at least xNum by yNum, and
                    // the legends must cover xNum and yNum entries.
                    int numX = Datafield.xNum;
                    int numY = Datafield.yNum;
                    int lengthX = Datafield.Charting.XY.Xgroup.Length;
                    int lengthY = Datafield.Charting.XY.Ygroup.Length;
                    int widthX = Datafield.Charting.XY.widthX;
                    int widthY = Datafield.Charting.XY.widthY;
                    int heightX = Datafield.Charting.XY.heightX;
                    int heightY = Datafield.Charting.XY.heightY;

                    // pie is the current group index for the axis being drawn. groupcolor carries
                    // the last matched group color and is not reset between the Y and X branches.
                    int pie = 0;
                    RuntimeChartingColorGroups groupcolor = RuntimeChartingColorGroups.Default;
                    Color fillcolor = Color.FromArgb(255, 255, 255);

                    // In the Y chart each Y index becomes a series, and its elements are the X
                    // indexes.
                    if (Datafield.Charting.XY.MakeY)
                    {
                        // Bei nur Y Hautogramm wird ein Image erzeugt!
                        strreturn = new string[1];
                        strreturn[0] = filnY;

                        SeriesCollection chartSerColl = new SeriesCollection();
                        pie = 0;
                        Series[] chartSerY = new Series[numY + 1];
                        int[,] sum = new int[1, numX];

                        for (int a = 0; a < numX; a++)
                        {
                            sum[0, a] = 1;
                        }
                        // Indexes before the first group start keep the previous groupcolor, which
                        // is Default at first.
                        for (int i = 0; i < numY; i++)
                        {
                            Series chartSer = new Series();
                            chartSer.Name = LegendarrayY[i];

                            if (pie < lengthY && i >= Datafield.Charting.XY.Ygroup[pie].start && i <= Datafield.Charting.XY.Ygroup[pie].end)
                            {
                                groupcolor = Datafield.Charting.XY.Ygroup[pie].color;
                            }

                            // With FullColorY no color is set, so the library default applies.
                            // With MajorColorY, or after all groups are used, the whole series
                            // takes the plain group color. Otherwise GetColor grades the color by
                            // the position of i within the group range.
                            if (!Datafield.Charting.XY.FullColorY)
                            {
                                if (Datafield.Charting.XY.MajorColorY || pie >= lengthY)
                                {
                                    chartSer.DefaultElement.Color = Colors.GetColor(groupcolor);
                                }
                                else
                                {
                                    // This reads Ygroup[pie] before the index moves forward, so
                                    // each index is colored with its own group's range.
                                    chartSer.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Ygroup[pie].start, Datafield.Charting.XY.Ygroup[pie].end, i, groupcolor);
                                }
                            }
                            // The group index moves on only after coloring, so the index at a
                            // group end is still colored by that group.
                            if (pie < lengthY && i == Datafield.Charting.XY.Ygroup[pie].end) pie++;

                            for (int a = 0; a < numX; a++)
                            {
                                Element chartElem = new Element();
                                chartElem.Name = LegendarrayX[a];
                                chartElem.YValue = DataMatrix[a, i];
                                chartSer.Elements.Add(chartElem);
                                // For each X column, sum gathers the values of all Y series to
                                // build the extra Sum series.
                                sum[0, a] = sum[0, a] + (int)chartElem.YValue;
                            }
                            chartSerY[i] = chartSer;
                        }

                        // A gray Sum series with one element per X index is added to the
                        // collection before the Y series.
                        Series chartSer1 = new Series();
                        chartSer1.Name = "Sum";

                        for (int i = 0; i < numX; i++)
                        {
                            Element chartElem1 = new Element();
                            chartElem1.YValue = sum[0, i];
                            chartElem1.Name = LegendarrayX[i];
                            chartSer1.Elements.Add(chartElem1);
                        }

                        chartSer1.DefaultElement.Color = Color.Gray;
                        chartSerColl.Add(chartSer1);

                        for (int i = 0; i < numY; i++)
                        {
                            chartSerColl.Add(chartSerY[i]);
                        }

                        // Formatting runs before the settings below, so those override it.
                        // Transparency is set to 0 there and then to 20 here.
                        ChartY = CreatDiagramFormating(ChartY, str);

                        ChartY.XAxis.ClusterColumns = false;
                        ChartY.DefaultSeries.DefaultElement.Transparency = 20;
                        ChartY.DefaultElement.Marker.Visible = false;
                        ChartY.DefaultSeries.Type = SeriesType.Pie;
                        ChartY.SeriesCollection.Add(chartSerColl);

                        ChartY.Size = new Size(widthY, heightY);
                        ChartY.FileManager.ImageFormat = ImageFormat.Png;
                        ChartY.FileName = filnY;
                        ChartY.FileManager.SaveImage();

                    }

                    // In the X chart each X index becomes a series, and its elements are the Y
                    // indexes, read from the same matrix the other way round.
                    if (Datafield.Charting.XY.MakeX)
                    {
                        // strreturn is non-null here only when the Y chart was made. In that case
                        // the Y path stays first and the X path is appended.
                        if (strreturn != null)
                        {
                            strreturn = new string[2];
                            strreturn[0] = filnY;
                            strreturn[1] = filnX;
                        }
                        else
                        {
                            strreturn = new string[1];
                            strreturn[0] = filnX;
                        }
                        SeriesCollection chartSerColl = new SeriesCollection();
                        pie = 0;

                        for (int i = 0; i < numX; i++)
                        {
                            Series chartSer = new Series();
                            chartSer.Name = LegendarrayX[i];

                            // Group matching, coloring and advancing follow the same rules as the
                            // Y branch, but with Xgroup, FullColorX and MajorColorX.
                            if (pie < lengthX && i >= Datafield.Charting.XY.Xgroup[pie].start && i <= Datafield.Charting.XY.Xgroup[pie].end)
                            {
                                groupcolor = Datafield.Charting.XY.Xgroup[pie].color;
                            }

                            if (!Datafield.Charting.XY.FullColorX)
                            {
                                if (Datafield.Charting.XY.MajorColorX || pie >= lengthX)
                                {
                                    chartSer.DefaultElement.Color = Colors.GetColor(groupcolor);
                                }
                                else
                                {
                                    // Uses the group range the same way as the Y branch.
                                    chartSer.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Xgroup[pie].start, Datafield.Charting.XY.Xgroup[pie].end, i, groupcolor);
                                }
                            }
                            if (pie < lengthX && i == Datafield.Charting.XY.Xgroup[pie].end) pie++;
                            for (int a = 0; a < numY; a++)
                            {
                                Element chartElem = new Element();
                                chartElem.Name = LegendarrayY[a];
                                // The matrix is read as [i, a] with i over X and a over Y, the
                                // same layout as in the Y branch.
                                chartElem.YValue = DataMatrix[i, a];
                                chartSer.Elements.Add(chartElem);
                            }
                            chartSerColl.Add(chartSer);
                        }

                        ChartX = CreatDiagramFormating(ChartX, str);

                        ChartX.XAxis.ClusterColumns = false;
                        ChartX.DefaultSeries.DefaultElement.Transparency = 20;
                        ChartX.DefaultElement.Marker.Visible = false;
                        ChartX.DefaultSeries.Type = SeriesType.Pie;
                        ChartX.SeriesCollection.Add(chartSerColl);

                        ChartX.Size = new Size(widthX, heightX);
                        ChartX.FileManager.ImageFormat = ImageFormat.Png;
                        ChartX.FileName = filnX;
                        ChartX.FileManager.SaveImage();
                    }

                }

                // The array holds one path for one chart, two for both charts with Y first, or
                // null when neither flag is set or the guard failed.
                return strreturn;
            }
            catch (Exception exp)
            {
                objLogger.Log(exp);
                return null;
            }
            finally
            {
                // Both charts are created before the try block, so both are disposed even when
                // only one was used.
                ChartX.Dispose();
                ChartY.Dispose();
            }
        }

		/// <summary>
		/// Die Methode ist ein kodsystem gemeine Formatanweisungen für Diagramme. 
		/// </summary>
		/// <param name="Chart">Chart object</param>
		/// <param name="Title">title</param>
		/// <returns>return Chartobject formatiert</returns>
		private Chart CreatDiagramFormating(Chart Chart, string Title)
		{
			// Sets the shared flat 2D style on the chart passed in and returns the same instance.
			// Callers assign the result back and may override some settings afterwards.
			Chart.ShadingEffectMode = ShadingEffectMode.Style01;
			Chart.ShadingEffect = false;
			Chart.Use3D = false;
			// Series start fully opaque here; the XY charts raise this to 20 after the call.
			Chart.DefaultSeries.DefaultElement.Transparency = 0;

			Chart.ChartArea.ClearColors();
            Chart.ChartArea.CornerBottomRight = BoxCorner.Default;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Default;
            Chart.ChartArea.Background.Color = Color.White;
			Chart.ChartArea.Line.Color = Color.White;
			Chart.ChartArea.Shadow.Color = Color.White;
			Chart.ChartArea.Shadow.Visible = false;
			Chart.ChartArea.Background.Color = Color.White;
	       
			Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            Chart.TitleBox.ClearColors();
            // Title is the localized text looked up by the caller, which may be "???" when none
            // exists. It is placed below the chart, outside the plot area.
            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = Color.Black;
            Chart.TitleBox.Label.Font = new Font("Arial", 10, FontStyle.Regular);
            Chart.TitleBox.Line.Color = Color.White;
            Chart.TitleBox.Label.Shadow.Color = Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.Style01;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = TitleBoxPosition.BottomOutsideChart;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Default;
            Chart.TitleBox.CornerTopRight = BoxCorner.Default;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.Style01;
            Chart.TitleBox.Background.Color = Color.White;

            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);

            Chart.LegendBox.Background.Color = Color.White;
            Chart.LegendBox.CornerSize = 5;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Default;
            Chart.LegendBox.CornerTopRight = BoxCorner.Default;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Default;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Default;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.BottomMiddle;
            Chart.LegendBox.DefaultEntry.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Chart.LegendBox.Shadow.Visible = false;

            // The library's working directory is the Runtime subfolder of the HTML report path
            // held by the class.
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "Runtime");
            Chart.FileManager.ImageFormat = ImageFormat.Png;
			// The library license value is taken from the shared HTML constants and must be set
			// before the image is saved.
			Chart.Application = VALLAREX.BasicApplicationLayer.IO.HTML.Constant.dotNetChartingLicense;
           
            return Chart;
        }
    }
}
