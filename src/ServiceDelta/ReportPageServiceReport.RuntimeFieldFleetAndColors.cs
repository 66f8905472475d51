/*
 * Turns a list of runtime data fields into up to two chart images, one for X-collected data and
 * one for Y-collected data, and returns HTML that embeds them. GetRuntimeFieldFleetHTMLString gets
 * each field's collected arrays through RuntimeHelpers and its axis labels from the
 * xmlTextaccessBDaxels text lookup. It then builds one series per field, styles the chart by the
 * ID string, saves it as a PNG under ImagesPath and emits an img tag for it. GetColorArray
 * supplies the series colors, sized to the number of fields. The class-level RunID counter is
 * advanced on each call and forms part of every image file name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using System.Text;
using System.IO;
using dotnetCHARTING.WinForms;
using System.Data.SqlClient;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public partial class ReportPageServiceReport:ReportPage
    {

        /// <summary>
        /// Returns an empty string when no field yields collected data; otherwise it returns one
        /// img tag per chart, with the X chart first. IDstring selects the chart type, the size and
        /// the XML legend text. The color argument only matters when there is exactly one field
        /// (see GetColorArray).
        /// </summary>
        private string GetRuntimeFieldFleetHTMLString(List<RuntimeDataField> RuntimeData, string IDstring,
        RuntimeDataType CummulationTyp, Color color)
        {
            // Advanced first, so that both image file names of this call carry the new number
            // rather than the previous call's.
            RunID++;
            string HTMLRunTimeFleetFieldString = ""
                ;
            // One two-dimensional array per field that has X or Y collected data. Each array later
            // becomes one series, in field order.
            List<Int64[,]> ListXCollectYaxels = new List<Int64[,]>();
            List<Int64[,]> ListYCollectXaxels = new List<Int64[,]>();

            string[] FormatedXU = null;
            string[] FormatedYU = null;
            string xxUnit = "";
            string yyUnit = "";

            foreach (RuntimeDataField item in RuntimeData)
            {
                Int64[,] XCollectYaxels = null;
                Int64[,] YCollectXaxels = null;
                string XScale = "";
                string[] FormatedUX = null;
                string axisUnit1 = "";
                string[] FormatedUY = null;
                string[] FormatedSXStrings = null;
                string[] FormatedSYStrings = null;

                // Group 10 fields are charted as X-collected even when their XCollect flag is not
                // 1. The text keys are built from the ID as four uppercase hex digits, so ID 80
                // looks up Id0050.
                if ((item.XCollect == 1) || (item.Group == 10))
                {
                    XCollectYaxels = RuntimeHelpers.GetXcollect(item);
                    XScale = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id"
                            + item.ID.ToString("X4"), "LabelFieldX", "?");
                    axisUnit1 = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata","Id"
                            + item.ID.ToString("X4"), "UnitX", "?");
                    xxUnit = axisUnit1;
                    // Labels come as one ';'-separated string and are used only when their count
                    // equals xNum. A "?" (text not found) or a count mismatch leaves
                    // FormatedSXStrings null; for example, 'a;b;c' with xNum 4 gives no labels.
                    if (XScale != "?")
                    {
                        FormatedUX = new string[XScale.Split(';').Length];
                        FormatedUX = XScale.Split(';');
                        if (FormatedUX.Length == item.xNum)
                        {
                            FormatedUX = RuntimeHelpers.FormatUnits(FormatedUX,
                                axisUnit1);
                            FormatedSXStrings = FormatedUX;
                        }
                    }
                }
                
                // Same pattern for the Y axis, reading LabelFieldY and UnitY and checking the
                // count against yNum. XScale is reused here to hold the Y label string.
                if (item.YCollect == 1)
                {
                    YCollectXaxels = RuntimeHelpers.GetYcollect(item);
                    XScale = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id"
                        + item.ID.ToString("X4"), "LabelFieldY", "?");
                    axisUnit1 = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata","Id"
                       + item.ID.ToString("X4"), "UnitY", "?");
                    yyUnit = axisUnit1;
                    if (XScale != "?")
                    {
                        FormatedUY = new string[XScale.Split(';').Length];
                        FormatedUY = XScale.Split(';');
                        if (FormatedUY.Length == item.yNum)
                        {
                            FormatedUY = RuntimeHelpers.FormatUnits(FormatedUY,
                                axisUnit1);
                            FormatedSYStrings = FormatedUY;
                        }
                    }
                }
                // A field with both flags contributes to both lists, so the two charts can have
                // different series counts.
                if (XCollectYaxels != null) ListXCollectYaxels.Add(XCollectYaxels);
                if (YCollectXaxels != null) ListYCollectXaxels.Add(YCollectXaxels);
                // These are overwritten on every pass, so after the loop they hold the labels of
                // the last field only. Every series reuses them as slice names; rows that they
                // do not cover get no slice name.
                FormatedXU = FormatedSXStrings;
                FormatedYU = FormatedSYStrings;
            }

            // The X chart is built only if at least one field supplied X data. Pie is the default
            // series type; the switch below turns the listed IDs into grouped column charts.
            if (ListXCollectYaxels.Count > 0)
            {
                Chart RuntimeFieldChartInternalTime = new Chart();
                RuntimeFieldChartInternalTime.Application = Constant.dotNetChartingLicense.ToString();
                RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.Pie;
                RuntimeFieldChartInternalTime.DefaultSeries.DefaultElement.Transparency = 0;
                RuntimeFieldChartInternalTime.DefaultSeries.Line.Width = 3;
                RuntimeFieldChartInternalTime.DefaultElement.Marker.Visible = false;
                int DiaWidth = 800;
                int DiaHeight = 800;

                DiaWidth = 800;
                DiaHeight = 600;

                // IDs not listed keep a pie at 800 by 600. Id00A2 and Id00A4 also get their own
                // sizes.
                switch (IDstring)
                {
                    case "Id0007":
                        RuntimeFieldChartInternalTime.Type = ChartType.Combo;
                        RuntimeFieldChartInternalTime.ShadingEffectMode = ShadingEffectMode.Two;
                        RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.ColumnGroup;
                        break;
                    case "Id0050":
                        RuntimeFieldChartInternalTime.Type = ChartType.Combo;
                        RuntimeFieldChartInternalTime.ShadingEffectMode = ShadingEffectMode.Two;
                        RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.ColumnGroup;
                        break;

                    case "Id0071":
                        RuntimeFieldChartInternalTime.Type = ChartType.Combo;
                        RuntimeFieldChartInternalTime.ShadingEffectMode = ShadingEffectMode.Two;
                        RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.ColumnGroup;
                        break;
                    case "Id01F4":
                        RuntimeFieldChartInternalTime.Type = ChartType.Combo;
                        RuntimeFieldChartInternalTime.ShadingEffectMode = ShadingEffectMode.Two;
                        RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.ColumnGroup;
                        break;
                    case "Id00A2":
                        RuntimeFieldChartInternalTime.Type = ChartType.Combo;
                        RuntimeFieldChartInternalTime.ShadingEffectMode = ShadingEffectMode.Two;
                        RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.ColumnGroup;
                        DiaWidth = 1000;
                        DiaHeight = 1000;
                        break;
                    case "Id00A4":

                        RuntimeFieldChartInternalTime.Type = ChartType.Combo;
                        RuntimeFieldChartInternalTime.ShadingEffectMode = ShadingEffectMode.Two;
                        RuntimeFieldChartInternalTime.DefaultSeries.Type = SeriesType.ColumnGroup;
                        DiaWidth = 1200;
                        DiaHeight = 500;
                        break;
                    default: 
                        break;
                }
                // The file name joins ImagesPath with Image_X, the ID and RunID, for example
                // Image_XId0007 followed by the run number and .png. The Y chart uses Image_Y, so
                // the two names never collide within one call.
                string ImageNamefilenameIntTime = Path.Combine(ImagesPath, "Image_X" + IDstring + RunID.ToString() + ".png");
               
                SeriesCollection Seriescoll = new SeriesCollection();
                int CountSignals = 1;
                // Colors are sized to all fields, not to the series in this chart. Because each
                // field adds at most one array, the series index never runs past the array. A null
                // result (zero fields or more than five) leaves the default series colors.
                Color[] colors = GetColorArray(RuntimeData.Count,color);
                int NrColors=0;
                foreach (Int64[,] xCollectYaxels in ListXCollectYaxels)
                {
                    Series DiaCollExaxelsIntTime = new Series();
                    Series lineOfSplineChartModel2 = new Series();
                    Series space2 = new Series();
                    // Series are named with the SR_Vehicle resource text and a count from 1, in
                    // the order of the fields that have X data.
                    DiaCollExaxelsIntTime.Name = rm.GetString("SR_Vehicle") + " " + CountSignals.ToString();

                    DiaCollExaxelsIntTime.DefaultElement.Transparency = 0;
                    CountSignals++;
                    // Each row becomes one element. Column 1 holds the value, which is scaled down
                    // by 1000 to a percentage with one decimal, and the row index becomes the X
                    // value.
                    for (int g = 0; g < xCollectYaxels.GetLength(0); g++)
                    {
                        Element PieSlice = new Element();
                        double tmpval = Convert.ToDouble(xCollectYaxels[g, 1]) / 1000;
                        tmpval = Math.Round(tmpval, 1);
                        // Since the value is already rounded to one decimal, this test caps it at
                        // 100. Raw 123456 gives 123.5 and becomes 100, while raw 99940 gives 99.9
                        // and stays. Negative raw values become 0.
                        if (tmpval >= 99.98)
                            tmpval = 100;
                        if (tmpval < 0)
                            tmpval = 0;
                        // The slice name is indexed by row. If the labels array is shorter than
                        // the rows, or null, the slice keeps no name.
                        if (FormatedXU != null && g < FormatedXU.Length)
                            PieSlice.Name = FormatedXU[g];
                        PieSlice.YValue = tmpval;
                        PieSlice.XValue = g;
                        
                        DiaCollExaxelsIntTime.Elements.Add(PieSlice);
                    }
                    DiaCollExaxelsIntTime.DefaultElement.Transparency = 0;
                    if (colors != null)
                    {
                        // NrColors advances once per series, so series n takes colors[n].
                        DiaCollExaxelsIntTime.DefaultElement.Color = colors[NrColors];
                        NrColors++;
                    }
                    Seriescoll.Add(DiaCollExaxelsIntTime);

                }

                // The return value of the formatting call replaces the chart. The series, axis
                // label, size and file settings are then applied to that returned chart.
                RuntimeFieldChartInternalTime = CreatDiagramFormating(RuntimeFieldChartInternalTime, IDstring);

                RuntimeFieldChartInternalTime.SeriesCollection.Add(Seriescoll);

                // The Y-axis caption is the ID's LegendCummulation text with ' / %' appended, or
                // '???' when the text is missing.
                RuntimeFieldChartInternalTime.ChartArea.YAxis.Label.Text = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", IDstring, "LegendCummulation", "???") + " / %";

                RuntimeFieldChartInternalTime.Width = DiaWidth;
                RuntimeFieldChartInternalTime.Height = DiaHeight;

                RuntimeFieldChartInternalTime.FileManager.ImageFormat = ImageFormat.Png;
                RuntimeFieldChartInternalTime.FileName = ImageNamefilenameIntTime;
                RuntimeFieldChartInternalTime.TitleBox.Visible = false;
                
                // With a single field there is only one series, so the legend is hidden.
                if (RuntimeData.Count == 1)
                {
                    RuntimeFieldChartInternalTime.LegendBox.Visible = false;

                }
                RuntimeFieldChartInternalTime.FileManager.SaveImage();
                HTMLRunTimeFleetFieldString = "<img src='File:///" + ImageNamefilenameIntTime + "'><br>";
            }

            // The Y chart is built the same way from the Y-collected arrays, using the Y labels,
            // Image_Y file names and its own ID-based sizes.
            if (ListYCollectXaxels.Count > 0)
            {
                Chart RuntimeFieldChartRevCounts = new Chart();
                RuntimeFieldChartRevCounts.Application = Constant.dotNetChartingLicense.ToString();
                RuntimeFieldChartRevCounts.DefaultSeries.Type = SeriesType.Pie;
                RuntimeFieldChartRevCounts.DefaultSeries.DefaultElement.Transparency = 0;
                RuntimeFieldChartRevCounts.DefaultSeries.Line.Width = 3;
                RuntimeFieldChartRevCounts.DefaultElement.Marker.Visible = false;
                int DiaWidth = 800;
                int DiaHeight = 800;
                // Only Id0025 becomes a grouped column chart. Id0031 and Id01F6 only change size,
                // and all other IDs stay a pie at 800 by 800.
                if (IDstring == "Id0025")
                {
                    RuntimeFieldChartRevCounts.Type = ChartType.Combo;
                    RuntimeFieldChartRevCounts.ShadingEffectMode = ShadingEffectMode.Two;
                    RuntimeFieldChartRevCounts.DefaultSeries.Type = SeriesType.ColumnGroup;
                    DiaWidth = 800;
                    DiaHeight = 500;
                }
                if (IDstring == "Id0031")
                {
                    DiaWidth = 800;
                    DiaHeight = 600;
                }
                if (IDstring == "Id01F6")
                {
                    DiaWidth = 800;
                    DiaHeight = 600;
                }

                string ImageNamefilenameRevCount = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID.ToString() + ".png");

                SeriesCollection Seriescoll = new SeriesCollection();
                int CountSignals = 1;
                Color[] colors = GetColorArray(RuntimeData.Count, color);
                int NrColors=0;
                foreach (Int64[,] yCollectXaxels in ListYCollectXaxels)
                {

                    Series DiaCollEXaxelsRevCounts = new Series();
                    Series lineOfSplineChartModel2 = new Series();
                    Series space2 = new Series();
                    DiaCollEXaxelsRevCounts.Name = rm.GetString("SR_Vehicle") + " " + CountSignals.ToString();
                    DiaCollEXaxelsRevCounts.DefaultElement.Transparency = 0;
                    CountSignals++;
                    // Rows are scaled by 1000, rounded and capped to the range 0 to 100 exactly as
                    // in the X chart.
                    for (int g = 0; g < yCollectXaxels.GetLength(0); g++)
                    {
                        Element PieSlice = new Element();
                        double tmpval = Convert.ToDouble(yCollectXaxels[g, 1]) / 1000;
                        tmpval = Math.Round(tmpval, 1);
                        if (tmpval >= 99.98)
                            tmpval = 100;
                        if (tmpval < 0)
                            tmpval = 0;
                        // Same rule as for X: rows that the last field's Y labels do not cover
                        // get no slice name.
                        if (FormatedYU != null && g < FormatedYU.Length)
                            PieSlice.Name = FormatedYU[g];
                        PieSlice.YValue = tmpval;
                        PieSlice.XValue = g;
                        
                        DiaCollEXaxelsRevCounts.Elements.Add(PieSlice);
                    }
                    DiaCollEXaxelsRevCounts.DefaultElement.Transparency = 0;
                    if (colors != null)
                    {
                        // Indexed by series, as in the X chart; the array has one entry per field,
                        // so it covers every series here.
                        DiaCollEXaxelsRevCounts.DefaultElement.Color = colors[NrColors];
                        NrColors++;
                    }
                    Seriescoll.Add(DiaCollEXaxelsRevCounts);

                }

                RuntimeFieldChartRevCounts = CreatDiagramFormating(RuntimeFieldChartRevCounts, IDstring);

                RuntimeFieldChartRevCounts.SeriesCollection.Add(Seriescoll);

                RuntimeFieldChartRevCounts.ChartArea.YAxis.Label.Text = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", IDstring, "LegendCummulation", "???") + " / %";

                RuntimeFieldChartRevCounts.Width = DiaWidth;
                RuntimeFieldChartRevCounts.Height = DiaHeight;
                if (RuntimeData.Count == 1)
                {
                    RuntimeFieldChartRevCounts.LegendBox.Visible = false;
                }
                RuntimeFieldChartRevCounts.TitleBox.Visible = false;
                RuntimeFieldChartRevCounts.FileManager.ImageFormat = ImageFormat.Png;
                RuntimeFieldChartRevCounts.FileName = ImageNamefilenameRevCount;
                RuntimeFieldChartRevCounts.FileManager.SaveImage();
                // Appended after any X chart tag, so the HTML shows the X chart first when both
                // exist.
                HTMLRunTimeFleetFieldString = HTMLRunTimeFleetFieldString + "<img src='File:///" + ImageNamefilenameRevCount + "'><br>";
            }

            return HTMLRunTimeFleetFieldString;
        }

        /// <summary>
        /// Returns a palette with one entry per series, or null when no palette applies. A single
        /// field with a wish color other than Transparent gets just that color. Otherwise counts 1
        /// to 5 take a fixed palette in which each larger set extends the smaller one; for example,
        /// 3 gives blue, grey and dark red.
        /// </summary>
        public Color[] GetColorArray(int NrofColors, Color WunschFarbe)
        {
            // Color.Transparent acts as 'no wish' and falls through to the fixed palette, which
            // gives a single field the blue first entry.
            if ((NrofColors == 1) && (WunschFarbe != Color.Transparent))
            {
                Color[] tmpCol = new Color[1];
                tmpCol[0] = WunschFarbe;
                return tmpCol;
            }
            // Allocated before the count checks; for 0 or more than 5 it is discarded and null is
            // returned.
            Color[] newCol = new Color[NrofColors];
            if (NrofColors == 1)
            {
                Color newColor = Color.FromArgb(69, 88, 171);
                newCol[0] = newColor;
                return newCol;
            }
            if (NrofColors == 2)
            {
                Color newColor = Color.FromArgb(69, 88, 171);
                newCol[0] = newColor;
                newColor = Color.FromArgb(95, 95, 95);
                newCol[1] = newColor;
                return newCol;
            }
            if (NrofColors == 3)
            {
                Color newColor = Color.FromArgb(69, 88, 171);
                newCol[0] = newColor;
                newColor = Color.FromArgb(95, 95, 95);
                newCol[1] = newColor;
                newColor = Color.FromArgb(150, 0, 50);
                newCol[2] = newColor;
                return newCol;
            }
            if (NrofColors == 4)
            {
                Color newColor = Color.FromArgb(69, 88, 171);
                newCol[0] = newColor;
                newColor = Color.FromArgb(95, 95, 95);
                newCol[1] = newColor;
                newColor = Color.FromArgb(150, 0, 50);
                newCol[2] = newColor;
                // The fourth entry is gold and the fifth, added only for five fields, is a light
                // blue.
                newColor = Color.FromArgb(255, 215, 0);
                newCol[3] = newColor;
                return newCol;
            }
            if (NrofColors == 5)
            {
                Color newColor = Color.FromArgb(69, 88, 171);
                newCol[0] = newColor;
                newColor = Color.FromArgb(95, 95, 95);
                newCol[1] = newColor;
                newColor = Color.FromArgb(150, 0, 50);
                newCol[2] = newColor;
                newColor = Color.FromArgb(255, 215, 0);
                newCol[3] = newColor;
                newColor = Color.FromArgb(183,190,223);
                newCol[4] = newColor;

                return newCol;
            }
            // Reached for zero fields or more than five. The callers test for null and keep the
            // default series colors.
            return null;
        }

    }
}
