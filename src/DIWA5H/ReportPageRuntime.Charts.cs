/*
 * Renders the runtime report's charts to PNG files with the dotnetCHARTING WinForms library.
 * CreateDiagramPie draws a donut of per-index totals; in cumulative-group mode it also draws a
 * second multi-ring chart with one ring per configured group. CreateDiagramXY draws spline charts
 * of a two-dimensional hit matrix, viewed per Y index, per X index, or both. Both methods read
 * their titles from the language XML through xmlTextaccessBDaxels, keyed by the field's hex ID,
 * and colour series through Colors.GetColor and the field's group ranges. Each chart goes through
 * CreatDiagramFormating before it is saved, and the methods return the paths written, or null
 * after logging a failure through objLogger.
 */
using System;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using System.IO;
using System.Drawing;
using VALLAREX.DiagnosticLayer.ECUFile;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;
using System.Drawing.Printing;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public partial class ReportPageRuntime : ReportPage
    {
        #region Create Diagramm
        #region Pie Diagramm
        /// <summary>
        /// Method to create a pie chart according to the data field with all the parameters
        /// </summary>
        /// <param name="Filename">Current Filename; extension will be added</param>
        /// <param name="Datafield">RuntimeDataField according to pie chart</param>
        /// <param name="Xcollect">XValues for numbers, symbols and popups</param>
        /// <param name="Legendarray">Legend for the diagram</param>
        /// <returns>string-Array with full paths (0 = main cycle, 1 = second cycle)</returns>
        private string[] CreateDiagramPie(string Filename, RuntimeDataField Datafield, Int64[,] Xcollect, string[] Legendarray)
        {
            // Stays null until a mode is chosen and is returned only on success: one path in
            // normal mode, two in cumulative mode.
            string[] arrDiaFiles = null;
            // The title is looked up by "Id" plus the field ID as four uppercase hex digits, so ID
            // 26 gives "Id001A". When no text exists, the fallback "???" comes back and is used as
            // the title as it stands.
            string DiaTitle = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "L", "???");
            // Optional semicolon-separated group names; the same "???" fallback marks that none is
            // configured.
            string DiaLegend = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "LegendDiagramCummulation", "???");
            // Declared outside the try so the finally block can dispose both charts. The second
            // chart is created even in normal mode, where it is never saved.
            dotnetCHARTING.WinForms.Chart main = null;
            dotnetCHARTING.WinForms.Chart second = null;

            try
            {
                main = new dotnetCHARTING.WinForms.Chart();
                second = new dotnetCHARTING.WinForms.Chart();
                // Paths are Filename plus a fixed suffix, so repeated calls with the same Filename
                // overwrite the same two images.
                string strFileNameMain = Filename + "_Main.png";
                string strFileNameSecond = Filename + "_Seco.png";
                // Old images are removed first so no stale file stays behind. File.Delete does not
                // throw when the file is absent, but any other failure here (for example a missing
                // directory) lands in the catch and yields null.
                File.Delete(strFileNameMain);
                File.Delete(strFileNameSecond);
                int intXnum = Datafield.xNum;
                // Pie groups are index ranges over the X indices, start..end inclusive, each with
                // a colour group and a name; intGroupCounter walks through them in order.
                int intGroupNum = Datafield.Charting.Pie.Pie.Length;
                int intGroupCounter = 0;
                // Chooses between a single donut of all indices and the cumulative layout with a
                // second per-group chart.
                bool bolKumMode = Datafield.Charting.Pie.CummulateGroups;
                bool bolLablesVisible = Datafield.Charting.Pie.ShowLable;
                bool bolValuesVisible = Datafield.Charting.Pie.ValueLable;
                bool bolSecondFullColor = Datafield.Charting.Pie.FullColor;
                int intHeightMain = Datafield.Charting.Pie.heightMain;
                int intWidthMain = Datafield.Charting.Pie.widthMain;
                int intHeightSecond = Datafield.Charting.Pie.heightSeco;
                int intWidthSecond = Datafield.Charting.Pie.widthSeco;

                // Starting values used until the first group matches an index.
                RuntimeChartingColorGroups enumGroupCol = RuntimeChartingColorGroups.group1;
                Color realcol = Color.FromArgb(255, 255, 255);

                // In normal mode objSELoutFoffset holds every index series interleaved with gap
                // series. In cumulative mode it holds one series per group plus gaps, while
                // objSELoutMform holds the per-group series for the second chart.
                SeriesCollection objSELoutFoffset = new SeriesCollection();
                SeriesCollection objSELoutMform = new SeriesCollection();
                #region Legend entries
                /// Legend if available
                if (DiaLegend != "???")
                {
                    string[] strLegendEntrys = new string[DiaLegend.Split(new char[] { ';' }).Length]; ;
                    strLegendEntrys = DiaLegend.Split(new char[] { ';' });

                    // Names are applied only when their count matches the group count exactly,
                    // e.g. "A;B;C" with three groups; otherwise the configured names stay. The
                    // assignment writes into Datafield, so the new names remain on the field after
                    // this call.
                    if (strLegendEntrys.Length == intGroupNum)
                    {
                        for (int intTemp = 0; intTemp < intGroupNum; intTemp++)
                        {
                            Datafield.Charting.Pie.Pie[intTemp].Name = strLegendEntrys[intTemp];
                        }
                    }
                }
                #endregion

                #region NO-ACC Time
                // Normal mode: one donut with one slice per index whose rounded value is non-zero,
                // each slice followed by a thin white gap slice.
                if (bolKumMode == false)
                {
                    arrDiaFiles = new string[1];
                    arrDiaFiles[0] = strFileNameMain;

                    // Group tracking expects groups sorted by start and not overlapping. The
                    // counter advances only when Xtemp reaches the current group's end: with
                    // groups 0..2 and 3..5, indices 0-2 match group 0, the counter moves at 2, and
                    // 3-5 match group 1. If a group's end is never reached, no later group
                    // matches.
                    for (int Xtemp = 0; Xtemp < intXnum; Xtemp++)
                    {
                        if (intGroupCounter < intGroupNum && Xtemp >= Datafield.Charting.Pie.Pie[intGroupCounter].start && Xtemp <= Datafield.Charting.Pie.Pie[intGroupCounter].end)
                        {
                            enumGroupCol = Datafield.Charting.Pie.Pie[intGroupCounter].color;
                            realcol = Colors.GetColor(Datafield.Charting.Pie.Pie[intGroupCounter].start, Datafield.Charting.Pie.Pie[intGroupCounter].end, Xtemp, enumGroupCol);

                            if (Xtemp == Datafield.Charting.Pie.Pie[intGroupCounter].end)
                                intGroupCounter++;
                        }
                        #region Fill main DIA
                        // Each index gets its own series named from Legendarray, which must have
                        // at least xNum entries; column 1 of Xcollect holds the index's value.
                        Series objSE = new Series();
                        objSE.Name = Legendarray[Xtemp];
                        Element objEL = new Element();
                        // Column 1 is divided by 1000 and rounded to a whole number: 12600 gives
                        // 13 and 400 gives 0. Math.Round rounds halves to even by default, so 2500
                        // gives 2 and 3500 gives 4.
                        objEL.YValue = Math.Round((Xcollect[Xtemp, 1] / 1000d));

                        // An index whose rounded value is 0 adds neither a slice nor a gap.
                        if (objEL.YValue != 0)
                        {
                            objSE.Elements.Add(objEL);
                            // All value slices in this mode share one fixed blue-grey colour.
                            objSE.DefaultElement.Color = Color.FromArgb(45, 66, 117);

                            objSELoutFoffset.Add(objSE);
                            // The gap is a separate unnamed white series with no label or value
                            // text, so it shows only as a narrow white separator after each value
                            // slice.
                            objEL = new Element();
                            objEL.YValue = 0.3;	// 1° Offset
                            objSE = new Series();
                            objSE.Name = "";
                            objSE.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                            objSE.DefaultElement.SmartLabel.Text = "";
                            objSE.DefaultElement.ShowValue = false;
                            objSE.Elements.Add(objEL);

                            objSELoutFoffset.Add(objSE);
                        }
                        #endregion Fill main DIA
                    }

                    // With labels on, they are placed outside the ring and the legend box is
                    // hidden, since names appear in the labels. With labels off, only the values
                    // are hidden and the legend box keeps its default.
                    if (bolLablesVisible)
                    {
                        if (bolValuesVisible) { main.DefaultElement.SmartLabel.Text = "%name  %value %"; } //Label with name, value and symbol
                        main.PieLabelMode = PieLabelMode.Outside;
                        main.DefaultSeries.DefaultElement.ShowValue = true;
                        main.DefaultElement.SmartLabel.AutoWrap = true;
                        main.LegendBox.Visible = false;
                    }
                    else
                        main.DefaultSeries.DefaultElement.ShowValue = false;

                    main.SeriesCollection.Add(objSELoutFoffset);

                    // A hole size of 86 leaves a narrow ring.
                    main.Type = ChartType.Donut;
                    main.DonutHoleSize = 86;
                }
                #endregion NO-ACC Time
                #region ACC Time
                else //ACC Time
                {
                    // Cumulative mode: the main donut gets one series per group, separated by gap
                    // series. The second chart uses the Donuts type with one series per group and
                    // a gap after every slice.
                    arrDiaFiles = new string[2];
                    arrDiaFiles[0] = strFileNameMain;
                    arrDiaFiles[1] = strFileNameSecond;
                    // Series and elements are replaced with new instances only after being handed
                    // on. An element filled for an index outside every group is never added and is
                    // simply overwritten on the next pass.
                    Series objSELoutFinner = new Series();
                    Series objSELoutFAcc = new Series();
                    Element objELouterInner = new Element();
                    Element objELouterInnerAcc = new Element();

                    for (int Xtemp = 0; Xtemp < intXnum; Xtemp++)
                    {
                        // Unlike normal mode, the colour is looked up for the current group even
                        // when the index lies outside its range.
                        if (intGroupCounter < intGroupNum)
                        {
                            enumGroupCol = Datafield.Charting.Pie.Pie[intGroupCounter].color;
                            realcol = Colors.GetColor(Datafield.Charting.Pie.Pie[intGroupCounter].start, Datafield.Charting.Pie.Pie[intGroupCounter].end, Xtemp, enumGroupCol);
                        }

                        // Both elements get the same name, scaled value and colour; the inner one
                        // feeds the main chart's group series and the Acc one the second chart's.
                        objELouterInner.Name = Legendarray[Xtemp];
                        objELouterInner.YValue = Math.Round((Xcollect[Xtemp, 1] / 1000d));
                        objELouterInner.Color = Color.FromArgb(45, 66, 117);
                        objELouterInnerAcc.Name = Legendarray[Xtemp];
                        objELouterInnerAcc.YValue = Math.Round((Xcollect[Xtemp, 1] / 1000d));
                        objELouterInnerAcc.Color = Color.FromArgb(45, 66, 117);
                        // Only indices inside the current group contribute. Indices before its
                        // start, or after all groups, are left out of both charts, unlike normal
                        // mode, where every non-zero index is drawn.
                        if (intGroupCounter < intGroupNum && Xtemp >= Datafield.Charting.Pie.Pie[intGroupCounter].start && Xtemp <= Datafield.Charting.Pie.Pie[intGroupCounter].end)
                        {
                            // Zero-valued indices are skipped here but still reach the group-end
                            // check below.
                            if (objELouterInner.YValue != 0)
                            {
                                objSELoutFinner.Elements.Add(objELouterInner);
                                objSELoutFAcc.Elements.Add(objELouterInnerAcc);
                                Element objELoutFoff = new Element();
                                objELoutFoff.YValue = 0.3;	// 1° Offset
                                objELoutFoff.Color = Color.White;
                                objELoutFoff.Name = "";
                                objELoutFoff.ShowValue = false;
                                // In the second chart every slice is followed by a white gap
                                // element inside the same series, whereas the main chart only gets
                                // gaps between groups.
                                objSELoutFAcc.Elements.Add(objELoutFoff);
                            }

                            objELouterInner = new Element();
                            objELouterInnerAcc = new Element();

                            // At the group's last index its collected series is finished. It is
                            // named after the group (possibly renamed by the legend text above)
                            // and added to the main chart with a gap series after it, and its Acc
                            // counterpart goes to the second chart. A group whose indices are all
                            // zero still yields an empty named series in both charts.
                            if (Xtemp == Datafield.Charting.Pie.Pie[intGroupCounter].end)// add offset
                            {
                                objSELoutFinner.DefaultElement.Color = Color.FromArgb(45, 66, 117);
                                objSELoutFinner.Name = Datafield.Charting.Pie.Pie[intGroupCounter].Name;

                                objSELoutFoffset.Add(objSELoutFinner);

                                Element objELoutFoff = new Element();
                                objELoutFoff.YValue = 0.3;	// 1° Offset
                                Series objSELoffST = new Series();

                                objSELoffST.Name = "";
                                objSELoffST.DefaultElement.Color = Color.FromArgb(255, 255, 255);
                                objSELoffST.DefaultElement.SmartLabel.Text = "";
                                objSELoffST.DefaultElement.ShowValue = false;
                                objSELoffST.Elements.Add(objELoutFoff);

                                objSELoutFoffset.Add(objSELoffST);

                                objSELoutFAcc.Name = Datafield.Charting.Pie.Pie[intGroupCounter].Name;

                                objSELoutMform.Add(objSELoutFAcc);
                                // Advancing here makes the next index test against the following
                                // group, and fresh series start collecting it.
                                intGroupCounter++;

                                objSELoutFinner = new Series();
                                objSELoutFAcc = new Series();
                            }
                        }
                    }

                    // Same label rules as normal mode, applied to both charts, except that the
                    // second chart does not wrap its labels.
                    if (bolLablesVisible)
                    {
                        if (bolValuesVisible)
                        {
                            second.DefaultElement.SmartLabel.Text = "%name %value %"; //Label with name, value and symbol
                            main.DefaultElement.SmartLabel.Text = "%name %value %"; //Label with name, value and symbol
                        }
                        main.PieLabelMode = PieLabelMode.Outside;
                        main.DefaultSeries.DefaultElement.ShowValue = true;
                        main.DefaultElement.SmartLabel.AutoWrap = true;
                        main.LegendBox.Visible = false;

                        second.PieLabelMode = PieLabelMode.Outside;
                        second.DefaultSeries.DefaultElement.ShowValue = true;
                        second.DefaultElement.SmartLabel.AutoWrap = false;
                        second.LegendBox.Visible = false;
                    }
                    else
                    {
                        main.DefaultSeries.DefaultElement.ShowValue = false;
                        second.DefaultSeries.DefaultElement.ShowValue = false;
                    }

                    main.Type = ChartType.Donut;
                    main.DonutHoleSize = 86;
                    main.SeriesCollection.Add(objSELoutFoffset);

                    // The second chart is saved inside this branch, before the main chart, so a
                    // failure while saving it also skips the main image.
                    second.Type = ChartType.Donuts;
                    second.DonutHoleSize = 86;
                    if (bolSecondFullColor)
                        second.SeriesCollection.Add(objSELoutMform);
                    else
                        second.SeriesCollection.Add(objSELoutMform);

                    // CreatDiagramFormating returns the same chart instance, so the reassignment
                    // keeps the reference.
                    second.Size = new Size(intWidthSecond, intHeightSecond);
                    second = CreatDiagramFormating(second, DiaTitle);
                    second.FileName = strFileNameSecond;
                    second.FileManager.SaveImage();
                }
                #endregion ACC Time

                // The main chart is sized, formatted and saved here for both modes, after its
                // series were added in the branch.
                main.Size = new Size(intWidthMain, intHeightMain);
                main = CreatDiagramFormating(main, DiaTitle);
                main.FileName = strFileNameMain;
                main.FileManager.SaveImage();

                // On failure the catch logs the exception and falls through to return null, so
                // callers must handle null.
                return arrDiaFiles;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
            }
            finally
            {
                // Both charts are disposed whether or not an exception occurred.
                main.Dispose();
                second.Dispose();
            }
            return null;
        }
        #endregion Pie Diagramm
        #region XY Diagramm
        /// <summary>
        /// Method to create a Bar chart according to the data field with all the parameters
        /// </summary>
        /// <param name="Filename">Current Filename; extension will be added</param>
        /// <param name="Datafield">property Field according to bar chart</param>
        /// <param name="DataMatrix">Matrix of the hit collect for each diagnosis</param>
        /// <param name="LegendarrayX">Array with the legend for X-value (Time fields)</param>
        /// <param name="LegendarrayY">Array with the legend for Y-value (S3_Field)</param>
        /// <returns>string-Array with path to X and Y Diagramm (0 = Y, 1 = X)</returns>
        private string[] CreateDiagramXY(string Filename, RuntimeDataField Datafield, Int64[,] DataMatrix, string[] LegendarrayX, string[] LegendarrayY)
        {
            // Stays null when the field is invalid or an input is empty, so that case returns null
            // without a log entry. When both charts are made, the Y image comes first and the X
            // image second.
            string[] arrDiaFiles = null;
            // Created before the try so the finally block can dispose them on every path.
            dotnetCHARTING.WinForms.Chart ChartX = new dotnetCHARTING.WinForms.Chart();
            dotnetCHARTING.WinForms.Chart ChartY = new dotnetCHARTING.WinForms.Chart();
            try
            {
                if (Datafield.DataIsValid)
                {
                    // DataMatrix.Length counts all cells, so it is 0 when either dimension is 0.
                    // The loops below also need a matrix of at least xNum by yNum cells and
                    // legends with xNum and yNum entries.
                    if (DataMatrix.Length > 0 && LegendarrayX != null && LegendarrayX.Length > 0 && LegendarrayY != null && LegendarrayY.Length > 0)
                    {

                        // Same hex-ID title lookup as the pie chart.
                        string DiaTitle = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "L", "???");
                        string strFileNameX = Filename + "_X.png";
                        string strFileNameY = Filename + "_Y.png";
                        File.Delete(strFileNameX);
                        File.Delete(strFileNameY);
                        int intXnum = Datafield.xNum;
                        int intYNum = Datafield.yNum;
                        // X and Y groups are independent sets of index ranges, used only to colour
                        // the X and Y charts.
                        int intXGroupNum = Datafield.Charting.XY.Xgroup.Length;
                        int intYGroupNum = Datafield.Charting.XY.Ygroup.Length;
                        int intWidthX = Datafield.Charting.XY.widthX;
                        int intWidthY = Datafield.Charting.XY.widthY;
                        int intHeightX = Datafield.Charting.XY.heightX;
                        int intHeightY = Datafield.Charting.XY.heightY;
                        int intGroupCounter = 0;

                        RuntimeChartingColorGroups enumGroupCol = RuntimeChartingColorGroups.group1;
                        Color realcol = Color.FromArgb(255, 255, 255);

                        // Y chart: one spline per Y index, each plotting DataMatrix[x, y] across
                        // all X indices, plus a Sum series.
                        if (Datafield.Charting.XY.MakeY)
                        {
                            arrDiaFiles = new string[1];
                            arrDiaFiles[0] = strFileNameY;
                            #region Yseries
                            SeriesCollection objSEC = new SeriesCollection();

                            intGroupCounter = 0;
                            Series[] objSE = new Series[intYNum + 1];
                            // Running totals per X index start at 1, not 0: with two Y series
                            // holding 3 and 4 at some X, the Sum point there is 8.
                            int[,] intSumDataYarry = new int[1, intXnum];

                            for (int intTempSum = 0; intTempSum < intXnum; intTempSum++)
                            {
                                intSumDataYarry[0, intTempSum] = 1;
                            }

                            Series objSEsum;

                            for (int Ytemp = 0; Ytemp < intYNum; Ytemp++)
                            {
                                Series objSEt = new Series();
                                objSEt.Name = LegendarrayY[Ytemp];

                                // The group index is captured before the counter can advance, so
                                // the last index of a group is still shaded within that group's
                                // range.
                                int intYColGroup = intGroupCounter;
                                if (intGroupCounter < intYGroupNum && Ytemp >= Datafield.Charting.XY.Ygroup[intGroupCounter].start && Ytemp <= Datafield.Charting.XY.Ygroup[intGroupCounter].end)
                                {
                                    enumGroupCol = Datafield.Charting.XY.Ygroup[intGroupCounter].color;
                                    if (Ytemp == Datafield.Charting.XY.Ygroup[intGroupCounter].end)
                                        intGroupCounter++;
                                }

                                // With FullColorY set, no colour is assigned here, leaving the
                                // chart's own colouring.
                                if (Datafield.Charting.XY.FullColorY == false)
                                {
                                    // MajorColorY, or an index past every group, uses the flat
                                    // colour of the most recently matched group (group1 before any
                                    // match). Otherwise a per-index shade comes from the captured
                                    // group's range.
                                    if (Datafield.Charting.XY.MajorColorY || intYColGroup >= intYGroupNum)
                                        objSEt.DefaultElement.Color = Colors.GetColor(enumGroupCol);
                                    else
                                        objSEt.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Ygroup[intYColGroup].start, Datafield.Charting.XY.Ygroup[intYColGroup].end, Ytemp, enumGroupCol);
                                }

                                for (int Xtemp = 0; Xtemp < intXnum; Xtemp++)
                                {
                                    Element objELT = new Element();
                                    objELT.Name = LegendarrayX[Xtemp];
                                    objELT.YValue = DataMatrix[Xtemp, Ytemp];
                                    objSEt.Elements.Add(objELT);
                                    // The value is cast to int when added to the running total.
                                    intSumDataYarry[0, Xtemp] = intSumDataYarry[0, Xtemp] + (int)objELT.YValue;
                                }
                                objSE[Ytemp] = objSEt;
                            }

                            // The Sum series goes into the collection before the Y series, so it
                            // comes first.
                            objSEsum = new Series();
                            objSEsum.Name = "Sum";

                            for (int Xtemp = 0; Xtemp < intXnum; Xtemp++)
                            {
                                Element objELTsum = new Element();
                                objELTsum.YValue = intSumDataYarry[0, Xtemp];
                                objELTsum.Name = LegendarrayX[Xtemp];
                                objSEsum.Elements.Add(objELTsum);
                            }
                            objSEsum.DefaultElement.Color = Color.Gray;
                            objSEC.Add(objSEsum);


                            for (int intSec = 0; intSec < intYNum; intSec++)
                            {
                                objSEC.Add(objSE[intSec]);
                            }
                            #endregion Yseries

                            // Formatting runs before the chart-specific settings because it sets
                            // element transparency to 0; setting 20 afterwards keeps 20. The pie
                            // charts are formatted last, so they keep 0.
                            ChartY = CreatDiagramFormating(ChartY, DiaTitle);
                            // Columns unclustered, series drawn as splines, markers hidden.
                            ChartY.XAxis.ClusterColumns = false;
                            ChartY.DefaultSeries.DefaultElement.Transparency = 20;
                            ChartY.DefaultElement.Marker.Visible = false;
                            ChartY.DefaultSeries.Type = SeriesType.Spline;
                            ChartY.SeriesCollection.Add(objSEC);
                            ChartY.Size = new Size(intWidthY, intHeightY);
                            ChartY.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
                            ChartY.FileName = strFileNameY;
                            ChartY.FileManager.SaveImage();
                        }

                        // X chart: the transpose, one spline per X index across all Y indices,
                        // with no Sum series.
                        if (Datafield.Charting.XY.MakeX)
                        {
                            // A non-null array here means the Y chart was made, so the result is
                            // rebuilt with Y first and X second.
                            if (arrDiaFiles != null)
                            {
                                arrDiaFiles = new string[2];
                                arrDiaFiles[0] = strFileNameY;
                                arrDiaFiles[1] = strFileNameX;
                            }
                            else
                            {
                                arrDiaFiles = new string[1];
                                arrDiaFiles[0] = strFileNameX;
                            }

                            #region Xseries
                            SeriesCollection objSECX = new SeriesCollection();
                            intGroupCounter = 0;

                            for (int Xtemp = 0; Xtemp < intXnum; Xtemp++)
                            {
                                Series objSEx = new Series();
                                objSEx.Name = LegendarrayX[Xtemp];

                                // Same group walk and colour rules as the Y chart, using the X
                                // groups and FullColorX and MajorColorX.
                                int intXColGroup = intGroupCounter;
                                if (intGroupCounter < intXGroupNum && Xtemp >= Datafield.Charting.XY.Xgroup[intGroupCounter].start && Xtemp <= Datafield.Charting.XY.Xgroup[intGroupCounter].end)
                                {
                                    enumGroupCol = Datafield.Charting.XY.Xgroup[intGroupCounter].color;
                                    if (Xtemp == Datafield.Charting.XY.Xgroup[intGroupCounter].end)
                                        intGroupCounter++;
                                }

                                if (Datafield.Charting.XY.FullColorX == false)
                                {
                                    if (Datafield.Charting.XY.MajorColorX || intXColGroup >= intXGroupNum)
                                        objSEx.DefaultElement.Color = Colors.GetColor(enumGroupCol);
                                    else
                                        objSEx.DefaultElement.Color = Colors.GetColor(Datafield.Charting.XY.Xgroup[intXColGroup].start, Datafield.Charting.XY.Xgroup[intXColGroup].end, Xtemp, enumGroupCol);
                                }

                                for (int Ytemp = 0; Ytemp < intYNum; Ytemp++)
                                {
                                    Element objELx = new Element();
                                    objELx.Name = LegendarrayY[Ytemp];
                                    objELx.YValue = DataMatrix[Xtemp, Ytemp];
                                    objSEx.Elements.Add(objELx);
                                }
                                objSECX.Add(objSEx);
                            }
                            #endregion Xseries

                            // Set up like the Y chart, then saved to its own file.
                            ChartX = CreatDiagramFormating(ChartX, DiaTitle);
                            ChartX.XAxis.ClusterColumns = false;
                            ChartX.DefaultSeries.DefaultElement.Transparency = 20;
                            ChartX.DefaultElement.Marker.Visible = false;
                            ChartX.DefaultSeries.Type = SeriesType.Spline;
                            ChartX.SeriesCollection.Add(objSECX);
                            ChartX.Size = new Size(intWidthX, intHeightX);
                            ChartX.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
                            ChartX.FileName = strFileNameX;
                            ChartX.FileManager.SaveImage();
                        }
                    }
                }
                // Also reached when nothing was drawn, returning null, or only the paths actually
                // made.
                return arrDiaFiles;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
            }
            finally
            {
                // Both charts are disposed on every path, including the early ones where neither
                // was drawn.
                ChartX.Dispose();
                ChartY.Dispose();
            }
            return null;

        }
        #endregion XY Diagramm
        #region CreatDiagramFormatting
        /// <summary>
        /// Set the design of the charts
        /// </summary>
        /// <param name="Chart">Chart to work with</param>
        /// <param name="Title">Title of the Diagramm</param>
        /// <returns>Current Chart with new Design</returns>
        private dotnetCHARTING.WinForms.Chart CreatDiagramFormating(dotnetCHARTING.WinForms.Chart Chart, string Title)
        {
            //Transparent Back
            Chart.ShadingEffectMode = ShadingEffectMode.Zero;
            // Flat 2D look with no shading, and default elements made opaque; a caller that wants
            // transparency must set it after this call.
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            // Colours are cleared first; the chart area is then set to plain white with no visible
            // border or shadow.
            Chart.ChartArea.ClearColors();
            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
            Chart.ChartArea.Background.Color = Color.White;
            Chart.ChartArea.Line.Color = Color.White;
            Chart.ChartArea.Shadow.Color = Color.White;
            Chart.ChartArea.Shadow.Visible = false;
            Chart.ChartArea.Background.Color = Color.White;

            //////////////PIE/////////////

            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            //Title
            Chart.TitleBox.ClearColors();
            // The title is drawn in black 10pt Arial on white, positioned left, with square
            // corners and no shadow.
            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = Color.Black;
            Chart.TitleBox.Label.Font = new Font("Arial", 10, FontStyle.Regular);
            Chart.TitleBox.Line.Color = Color.White;
            Chart.TitleBox.Label.Shadow.Color = Color.White;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.Zero;
            Chart.TitleBox.Label.Shadow.Depth = 1;
            Chart.TitleBox.Label.Shadow.Visible = false;
            Chart.TitleBox.Position = TitleBoxPosition.Left;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.Zero;
            Chart.TitleBox.Background.Color = Color.White;
            //DataLabels
            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            // Data labels are black 10pt Arial.
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);
            //Legend
            Chart.LegendBox.Background.Color = Color.White;
            // The legend box sits at the bottom with square corners, solid entry lines and no
            // shadow.
            Chart.LegendBox.CornerSize = 5;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.Bottom;
            Chart.LegendBox.DefaultEntry.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Chart.LegendBox.Shadow.Visible = false;

            // Working files go to a Runtime folder under the HTML report path.
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "Runtime");
            Chart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
            // The licence constant is assigned before the caller saves the image.
            Chart.Application = Constant.dotNetChartingLicense;

            // The same instance is returned, so callers may use or ignore the return value.
            return Chart;
        }
        #endregion CreatDiagramFormatting
        #endregion Create Diagramm
    }
}
