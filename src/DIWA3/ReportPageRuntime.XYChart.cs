/*
 * Renders a runtime data field, held as a two-dimensional matrix of long values, into up to two
 * stacked-area spline PNG images with dotnetCHARTING and returns their file paths. CreateDiagramXY
 * builds a Y view and an X view, each only when the field's charting settings request it. The Y
 * view has one series per second index, plus a grey Sum series. The X view has one series per
 * first index. Series are coloured by configured index groups. Both charts first pass through
 * CreatDiagramFormating for a shared flat white style, title and license, then get their own
 * settings before saving. Any exception is logged, and the result becomes null.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using VALLAREX.BasicApplicationLayer.IO.XML;
    using dotnetCHARTING.WinForms;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Returns the saved image paths, with the Y image first when both are made. Returns null
        /// when the input check fails, when neither image is requested, or when an exception
        /// occurs. DataMatrix is indexed [x, y], but xNum and yNum come from the field rather than
        /// the matrix. The matrix must therefore be at least xNum by yNum, and the legends at least
        /// xNum and yNum long; otherwise the index exception is caught and null returned.
        /// </summary>
        private string[] CreateDiagramXY(string Filename, VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField Datafield, long[,] DataMatrix, string[] LegendarrayX, string[] LegendarrayY)
        {
            string[] PCX = null;
            Chart ChartX = new Chart();
            Chart ChartY = new Chart();
            try
            {
                // DataMatrix.Length is the total element count of the rectangular array, so this
                // check only rejects an empty matrix, not one smaller than xNum by yNum.
                if (Datafield.DataIsValid && (DataMatrix.Length > 0) && (LegendarrayX != null) && (LegendarrayX.Length > 0) && (LegendarrayY != null) && (LegendarrayY.Length > 0))
                {
                    // The title is looked up by the field ID written as four uppercase hex digits,
                    // so ID 26 gives the key Id001A. The same title is used for both charts.
                    string TitleX = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "L", "???");

                    string FilenameX = Filename + "_X.png";
                    string FilenameY = Filename + "_Y.png";

                    // Old images are removed first so that a file from an earlier run does not
                    // remain when a chart is not produced this time. File.Delete does nothing when
                    // the file is missing.
                    File.Delete(FilenameX);
                    File.Delete(FilenameY);

                    int xNum = Datafield.xNum;
                    int yNum = Datafield.yNum;
                    int iDatafieldlengthX = Datafield.Charting.XY.Xgroup.Length;
                    int iDatafieldlengthY = Datafield.Charting.XY.Ygroup.Length;

                    int DatafieldWidthX = Datafield.Charting.XY.widthX;
                    int DatafieldWidthY = Datafield.Charting.XY.widthY;
                    int DatafieldHeightX = Datafield.Charting.XY.heightX;
                    int DatafieldHeightY = Datafield.Charting.XY.heightY;
                    int iGroup = 0;
                    // LastColor is never reset, so it carries across series and from the Y pass
                    // into the X pass. A series before the first matching group takes whatever
                    // colour was left over.
                    VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeChartingColorGroups LastColor = new RuntimeChartingColorGroups();
                    Color ChartColor = Color.FromArgb(255, 255, 255);

                    if (Datafield.Charting.XY.MakeY)
                    {
                        PCX = new string[1];
                        PCX[0] = FilenameY;
                        SeriesCollection DataSetY = new SeriesCollection();
                        Series SeriesSum;

                        iGroup = 0;

                        Series[] SeriesDataY = new Series[yNum + 1];
                        // Each Sum point starts at 1 and then adds every row's value for that
                        // column, so a column holding 3 and 4 gives 8. The total is kept as an
                        // int, so it must fit in that range.
                        int[,] sumValue = new int[1, xNum];

                        for (int j = 0; j < xNum; j++)
                            sumValue[0, j] = 1;

                        for (int i = 0; i < yNum; i++)
                        {
                            Series SimpleSeries = new Series();
                            SimpleSeries.Name = LegendarrayY[i];
                            // Ygroup entries are walked in ascending order with iGroup pointing at
                            // the current one. Its colour is taken only while i lies inside its
                            // start..end range.
                            if ((iGroup < iDatafieldlengthY) && (i >= Datafield.Charting.XY.Ygroup[iGroup].start) && (i <= Datafield.Charting.XY.Ygroup[iGroup].end))
                            {
                                LastColor = Datafield.Charting.XY.Ygroup[iGroup].color;
                            }
                            // With FullColorY set, no colour is assigned and the chart library's
                            // own colours apply. A series in a gap before the current group's
                            // start still takes the gradient branch, using that group's range with
                            // the carried-over colour.
                            if (!(Datafield.Charting.XY.FullColorY))
                            {
                                // The major-colour mode gives the whole group one colour.
                                // Otherwise the colour is derived from the series position within
                                // the group's range; past the last group the previous colour is kept.
                                if (Datafield.Charting.XY.MajorColorY || (iGroup >= iDatafieldlengthY))
                                    SimpleSeries.DefaultElement.Color = Colors.GetColor(LastColor);
                                else
                                    SimpleSeries.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Ygroup[iGroup].start, Datafield.Charting.XY.Ygroup[iGroup].end, i, LastColor);
                            }
                            // The group advances only on its exact end index, so with groups 0..2
                            // and 3..5 the switch happens after i equals 2.
                            if ((iGroup < iDatafieldlengthY) && (i == Datafield.Charting.XY.Ygroup[iGroup].end))
                                iGroup++;
                            for (int j = 0; j < xNum; j++)
                            {
                                Element Position = new Element();
                                Position.Name = LegendarrayX[j];
                                // Row i of the Y view takes DataMatrix[j, i] across every x
                                // position, with each point named by LegendarrayX.
                                Position.YValue = DataMatrix[j, i];
                                SimpleSeries.Elements.Add(Position);
                                sumValue[0, j] += (int)Position.YValue;
                            }
                            SeriesDataY[i] = SimpleSeries;
                        }
                        SeriesSum = new Series();
                        SeriesSum.Name = "Sum";
                        for (int j = 0; j < xNum; j++)
                        {
                            Element Position = new Element();
                            Position.YValue = sumValue[0, j];
                            Position.Name = LegendarrayX[j];
                            SeriesSum.Elements.Add(Position);
                        }
                        SeriesSum.DefaultElement.Color = Color.Gray;
                        // Sum is added before the row series, so it is the first entry in the
                        // collection.
                        DataSetY.Add(SeriesSum);
                        for (int i = 0; i < yNum; i++)
                        {
                            DataSetY.Add(SeriesDataY[i]);
                        }

                        // Formatting must run first because it sets element transparency to 0. The
                        // following lines then override it with 20 and set the stacked area spline
                        // type.
                        ChartY = CreatDiagramFormating(ChartY, TitleX);
                        ChartY.XAxis.ClusterColumns = false;
                        ChartY.DefaultSeries.DefaultElement.Transparency = 20;
                        ChartY.DefaultElement.Marker.Visible = false;
                        ChartY.DefaultSeries.Type = SeriesType.StackedAreaSpline;
                        ChartY.SeriesCollection.Add(DataSetY);
                        ChartY.Size = new Size(DatafieldWidthY, DatafieldHeightY);
                        ChartY.FileManager.ImageFormat = ImageFormat.Png;
                        ChartY.FileName = FilenameY;
                        ChartY.FileManager.SaveImage();
                    }
                    // When the Y image was also made, the array is rebuilt so the Y path stays
                    // first and the X path follows.
                    if (Datafield.Charting.XY.MakeX)
                    {
                        if (PCX != null)
                        {
                            PCX = new string[2];
                            PCX[0] = FilenameY;
                            PCX[1] = FilenameX;
                        }
                        else
                        {
                            PCX = new string[1];
                            PCX[0] = FilenameX;
                        }

                        SeriesCollection DataSetX = new SeriesCollection();
                        iGroup = 0;

                        // The X view is the transpose: one series per first index i, with points
                        // DataMatrix[i, j] named by LegendarrayY. It colours groups as the Y view
                        // does, but uses Xgroup and the X flags, and has no Sum series.
                        for (int i = 0; i < xNum; i++)
                        {
                            Series SimpleSeries = new Series();
                            SimpleSeries.Name = LegendarrayX[i];
                            if ((iGroup < iDatafieldlengthX) && (i >= Datafield.Charting.XY.Xgroup[iGroup].start) && (i <= Datafield.Charting.XY.Xgroup[iGroup].end))
                            {

                                LastColor = Datafield.Charting.XY.Xgroup[iGroup].color;
                            }
                            if (!(Datafield.Charting.XY.FullColorX))
                            {
                                if (Datafield.Charting.XY.MajorColorX || (iGroup >= iDatafieldlengthX))
                                    SimpleSeries.DefaultElement.Color = Colors.GetColor(LastColor);
                                else
                                    SimpleSeries.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Xgroup[iGroup].start, Datafield.Charting.XY.Xgroup[iGroup].end, i, LastColor);
                            }
                            if ((iGroup < iDatafieldlengthX) && (i == Datafield.Charting.XY.Xgroup[iGroup].end))
                                iGroup++;
                            for (int j = 0; j < yNum; j++)
                            {
                                Element Position = new Element();
                                Position.Name = LegendarrayY[j];
                                Position.YValue = DataMatrix[i, j];
                                SimpleSeries.Elements.Add(Position);
                            }
                            DataSetX.Add(SimpleSeries);
                        }
                        ChartX = CreatDiagramFormating(ChartX, TitleX);
                        ChartX.XAxis.ClusterColumns = false;
                        ChartX.DefaultSeries.DefaultElement.Transparency = 20;
                        ChartX.DefaultElement.Marker.Visible = false;
                        ChartX.DefaultSeries.Type = SeriesType.StackedAreaSpline;
                        ChartX.SeriesCollection.Add(DataSetX);
                        ChartX.Size = new Size(DatafieldWidthX, DatafieldHeightX);
                        ChartX.FileManager.ImageFormat = ImageFormat.Png;
                        ChartX.FileName = FilenameX;
                        ChartX.FileManager.SaveImage();
                    }
                }
                // PCX is still null here when the input check failed or when neither MakeY nor
                // MakeX is set.
                return PCX;
            }
            catch (Exception x)
            {
                // On failure both charts are disposed and the exception is logged. Null is
                // returned even if one image was already saved.
                ChartX.Dispose();
                ChartY.Dispose();
                objLogger.Log(x);
            }
            return null;
        }

        /// <summary>
        /// Applies the shared look to the given chart and returns the same instance: no 3D or
        /// shading, square corners, a black Arial 10 title at the full top, a legend at the top
        /// middle, and PNG output. Callers set transparency, series type, size and file name after
        /// this call.
        /// </summary>
        private Chart CreatDiagramFormating(Chart Chart, string Title)
        {
            Chart.ShadingEffectMode = ShadingEffectMode.None;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.ClearColors();
            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
            Chart.ChartArea.Background.Color = Color.White;
            Chart.ChartArea.Line.Color = Color.White;
            Chart.ChartArea.Shadow.Color = Color.White;
            Chart.ChartArea.Shadow.Visible = false ;
            Chart.ChartArea.Background.Color = Color.White;
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;
            Chart.TitleBox.ClearColors();
            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = Color.Black;
            Chart.TitleBox.Label.Font = new Font("Arial", 10f, FontStyle.Regular);
            Chart.TitleBox.Line.Color = Color.White;
            Chart.TitleBox.Label.Shadow.Color = Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.None;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = TitleBoxPosition.FullTop;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.None;
            Chart.TitleBox.Background.Color = Color.White;
            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10f);
            Chart.LegendBox.Background.Color = Color.White;
            Chart.LegendBox.CornerSize = 5;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.TopMiddle;
            Chart.LegendBox.DefaultEntry.DashStyle = DashStyle.Solid;
            Chart.LegendBox.Shadow.Visible = false;
            // Temporary chart files go to the Runtime subfolder of strPathHTMLReport. Path.Combine
            // throws if that path is null, which ends in the caller's catch.
            Chart.TempDirectory = System.IO.Path.Combine(strPathHTMLReport, "Runtime");
            Chart.FileManager.ImageFormat = ImageFormat.Png;
            // The dotnetCHARTING license value is assigned on every chart formatted here.
            Chart.Application = VALLAREX.BasicApplicationLayer.IO.HTML.Constant.dotNetChartingLicense;
            return Chart;
        }
    }
}
