/*
 * Builds the HTML fragments and PNG charts that show runtime data fields in the service fleet
 * report, and builds colour arrays. GetRuntimeFieldHTMLString renders one field as optional X and
 * Y tables plus a diagram. It then wraps the same field in a one-entry dictionary and passes it to
 * GetRuntimeFieldFleetHTMLString. The fleet method turns each vehicle's cumulative X and Y data
 * into one series per vehicle, saves the chart images under ImagesPath and returns img markup that
 * points at those files. Series names and colours come from TheDisplayname and TheColorDictinary,
 * keyed by the same strings as the runtime data dictionary, and texts come from
 * xmlTextaccessBDaxels, so these fields must be set before either HTML method runs. GetColorArray
 * and GetFullColorArray only build colour arrays and use none of that shared state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Diagnostics;
using System.Drawing;

using dotnetCHARTING.WinForms;

using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;

using VALLAREX.ReportingFramework;

using VALLAREX.ReportingFramework.Pages.DIWA5;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.Localization;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    /// <summary>
    /// Erstelltes Pro Runtimefield zwei Dateien in directory y siehe Service Fleet Analyse 
    ///  X Achse 
    ///  Y Achse 
    /// Erstelltes Interaktivs HTML Datei in directory y
    /// ReportPageServiceFleetKundeData > Y Achse
    /// ReportPageServiceFleetKundeData > X Achse
    /// index002.html
    /// </summary>
    public partial class ReportPageServiceReport : ReportPage
    {
        
       /// <summary>
       /// Maps a runtime data key to its series colour. A key without an entry leaves that series
       /// at the chart's default colour rather than failing.
       /// </summary>
       private Dictionary<string, Color> TheColorDictinary;
       /// <summary>
       /// Maps a runtime data key to its series name. The fleet method reads it through the
       /// indexer, so every key it is given needs an entry, or a KeyNotFoundException is thrown
       /// while the series are built.
       /// </summary>
       private Dictionary<string, string> TheDisplayname;
       /// <summary>
       /// Source of the per-field label, unit and legend texts. Each lookup passes a fallback
       /// value, and the label code compares the result with "?" to decide whether a label text was
       /// found.
       /// </summary>
       private XMLReader xmlTextaccessBDaxels;
       private String ImagesPath;
       /// <summary>
       /// Incremented once per fleet chart call and appended to every image file name and overlay
       /// element id of that call. Drawing the same field ID twice therefore produces different
       /// files.
       /// </summary>
       int RunID = 0;

       /// <summary>
       /// This function checks ob XCollect and YCollect can be correctly build from the runtime data.
       /// Cummulation diagramm and tables will then be showen. 
       /// </summary>
       /// <param name="runtimeField"></param>
       /// <param name="FilenameAppendix"></param>
       /// <returns></returns>
       private string GetRuntimeFieldHTMLString(RuntimeDataField runtimeField,
           string FilenameAppendix)
            {
                // Builds the result in a fixed order: X table, Y table, single-field diagram,
                // fleet chart block, with each later part preceded by <br>. A table is left out
                // when its data or matching labels are missing, but the diagram and the fleet
                // block are appended in every case.
                String htmlText = "";
                // A new runtime page helper, created from the report path, produces both the
                // tables and the diagram for this call.
                ReportPageRuntime reportRuntime = new ReportPageRuntime(strPathHTMLReport);
                
                // These stay null when the field has no cumulation in that direction, and the
                // diagram call below receives the nulls as they are.
                long[,] Xcollect = null;
                long[,] Ycollect = null;
                string lableField = "";

                string[] xLabels = null;
                
                string unitField = "";
                string[] yLabels = null;
                // xUnit and yUnit are filled only when the label count matches the field's bin
                // count; otherwise they stay null for the diagram.
                string[] xUnit = null;
                string[] yUnit = null;


                // 010 is an ordinary decimal literal in C# (ten, not octal eight), so a field in
                // group 10 gets an X cumulation even when XCollect is not 1.
                if (runtimeField.XCollect == 1 || runtimeField.Group == 010)
                {
                    Xcollect = RuntimeHelpers.GetXcollect(runtimeField);
                    // The text key is "Id" plus the field ID as four upper-case hex digits. For
                    // example, ID 37 gives "Id0025". The same key is used for labels, units and
                    // the fleet chart.
                    lableField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                    unitField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");

                    // A "?" result means no label text was found. The table is then skipped, but
                    // Xcollect is still kept for the diagram.
                    if (lableField != "?")
                    {
                        xLabels = new string[lableField.Split(';').Length];
                        xLabels = lableField.Split(';');
                        // Labels are separated by semicolons, one per X bin, and a count different
                        // from xNum drops the table. For example, "a;b;c" is only rendered when
                        // xNum is 3.
                        if (xLabels.Length == runtimeField.xNum)
                        {
                            // The labels are passed through FormatUnits together with the unit
                            // text, and the result also serves as the diagram's X axis units.
                            xLabels = RuntimeHelpers.FormatUnits(xLabels, unitField);
                            xUnit = xLabels;
                            // The flag pair true, false marks this as the X table. The Y call
                            // below uses false, true.
                            htmlText = htmlText + reportRuntime.CreateHTMLCodeRuntimePageTable(runtimeField, Xcollect, true, false, xLabels, unitField);
                        }
                    }
                }
                // Unlike X, the Y cumulation has no group-based override. Only YCollect 1 selects
                // it.
                if (runtimeField.YCollect == 1)
                {
                    Ycollect = RuntimeHelpers.GetYcollect(runtimeField);
                    lableField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                    unitField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");
                    if (lableField != "?")
                    {
                        yLabels = new string[lableField.Split(';').Length];
                        yLabels = lableField.Split(';');
                        // Same rule as for X: the Y table only appears when the number of
                        // semicolon-separated labels equals yNum.
                        if (yLabels.Length == runtimeField.yNum)
                        {
                            yLabels = RuntimeHelpers.FormatUnits(yLabels, unitField);
                            yUnit = yLabels;
                            htmlText += "<br>" + reportRuntime.CreateHTMLCodeRuntimePageTable(runtimeField, Ycollect, false, true, yLabels, unitField);
                        }
                    }
                }

                // The diagram gets a transparent background and whichever collections and unit
                // arrays were filled above, with null for the rest.
                htmlText +=
                    "<br>" +
                    reportRuntime.CreateHTMLCodeRuntimeDiagramCharting(runtimeField, runtimeField.Values,
                    Xcollect, Ycollect, xUnit, yUnit, FilenameAppendix,true, Color.Transparent);


                // Wrapping the field under FilenameAppendix lets the fleet method draw it as a
                // one-vehicle chart. FilenameAppendix must therefore also be a key of
                // TheDisplayname.
                Dictionary<string, RuntimeDataField> dictionaryTemp = new Dictionary<string, RuntimeDataField>();
                dictionaryTemp.Add(FilenameAppendix, runtimeField);

                // Passing false selects the single static image instead of the per-vehicle overlay
                // layout.
                htmlText +=
                   "<br>" + GetRuntimeFieldFleetHTMLString(dictionaryTemp, "Id" + runtimeField.ID.ToString("X4"), runtimeField.zTypes, false);

                return htmlText;
            }//end GetRuntimeFieldHTMLString
       
       
       /// <summary>
       /// Factor xCollect, and yFactor are now needed as Dictionaries, they are now build outside this function
       /// </summary>
       /// <param name="RuntimeData"></param>
       /// <param name="IDstring"></param>
       /// <param name="CummulationTyp"></param>
       /// <param name="MakeItInteractive"></param>
       /// <returns></returns>
       private string GetRuntimeFieldFleetHTMLString(
           Dictionary<string,RuntimeDataField> RuntimeData,
           string IDstring,
           RuntimeDataType CummulationTyp,
           bool MakeItInteractive                
           )
            {
                // RunID is incremented first, so every file name and element id built in this call
                // carries a fresh number. The method then collects the X and Y cumulations for
                // each vehicle and draws one chart per direction, with one series per vehicle. It
                // saves the PNGs and returns the X block followed by <br>, then the Y block. A
                // direction with no data adds nothing.
                RunID++;
                
                String htmlString = "";

                

                // Keyed by the vehicle key from RuntimeData. A vehicle without a cumulation in a
                // direction is simply absent, so these dictionaries can hold fewer entries than
                // RuntimeData.
                Dictionary<string, long[,]> Xcollect = new Dictionary<string, long[,]>();
                Dictionary<string, long[,]> Ycollect = new Dictionary<string, long[,]>();

                // Each loop pass overwrites these, possibly with null, so only the labels of the
                // last vehicle enumerated survive. All series then share those labels.
                string[] xLabels = null;
                string[] yLabels = null;

                string unit = "";
                string unity = "";

                foreach (string vehicleFilenameAppndix in RuntimeData.Keys)
                {
                    RuntimeDataField runtimeField = RuntimeData[vehicleFilenameAppndix];

                    long[,] Xcollecttemp = null;
                    long[,] Ycollecttemp = null;

                    string lableField = "";
                    string[] xLabelstemp = null;
                    string unitField = "";
                    string[] yLabelstemp = null;
                    string[] xLabelsField = null;
                    string[] yLabelsField = null;

                    // Same X selection as for a single field: XCollect 1 or group 10. Label and
                    // unit texts are looked up per vehicle from that vehicle's own field ID.
                    if (runtimeField.XCollect == 1 || runtimeField.Group == 010)
                    {
                        Xcollecttemp = RuntimeHelpers.GetXcollect(runtimeField);
                        lableField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                        unitField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");
                        unit = unitField;
                        if (lableField != "?")
                        {
                            xLabelstemp = new string[lableField.Split(';').Length];
                            xLabelstemp = lableField.Split(';');
                            // A vehicle's labels only count when their number equals its xNum.
                            // Otherwise xLabelsField stays null, and if this is the last vehicle,
                            // xLabels ends up null.
                            if (xLabelstemp.Length == runtimeField.xNum)
                            {
                                xLabelstemp = RuntimeHelpers.FormatUnits(xLabelstemp, unitField);
                                xLabelsField = xLabelstemp;
                            }
                        }
                    }

                    if (runtimeField.YCollect == 1)
                    {
                        Ycollecttemp = RuntimeHelpers.GetYcollect(runtimeField);
                        lableField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                        unitField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");
                        unity = unitField;
                        if (lableField != "?")
                        {
                            yLabelstemp = new string[lableField.Split(';').Length];
                            yLabelstemp = lableField.Split(';');
                            if (yLabelstemp.Length == runtimeField.yNum)
                            {
                                yLabelstemp = RuntimeHelpers.FormatUnits(yLabelstemp, unitField);
                                yLabelsField = yLabelstemp;
                            }
                        }
                    }

                    // Add cannot meet a duplicate here, because the keys come from a single
                    // dictionary.
                    if (Xcollecttemp != null) Xcollect.Add(vehicleFilenameAppndix, Xcollecttemp);
                    if (Ycollecttemp != null) Ycollect.Add(vehicleFilenameAppndix, Ycollecttemp);

                    xLabels = xLabelsField;
                    yLabels = yLabelsField;
                }

                // No X cumulation for any vehicle means no X chart and no X markup at all.
                if (Xcollect.Count > 0)
                {
                    //Create Diagram
                    Chart chart = new Chart();
                    chart.Application = Constant.dotNetChartingLicense.ToString();

                    // Default look: smooth spline lines three pixels wide without markers, on an
                    // 800 by 800 image. The ID checks below replace parts of this for specific
                    // fields.
                    chart.DefaultSeries.Type = SeriesType.Spline;
                    chart.DefaultSeries.DefaultElement.Transparency = 0;
                    chart.DefaultSeries.Line.Width = 3;
                    chart.DefaultElement.Marker.Visible = false;

                    int chartWith = 800;
                    int chartHeigth = 800;

                    // The checks are separate ifs on distinct strings, so at most one matches. A
                    // match either shrinks the image to 800 by 600, switches to a bar Combo chart,
                    // or does both. Id0007 and Id0071 switch to bars but keep 800 by 800.
                    if(IDstring == "Id0004")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0005")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0007")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                    }
                    if (IDstring == "Id0025")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0030")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0031")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0040")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0041")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0047")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0050")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0055")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id0071")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                    }

                    if (IDstring == "Id00F5")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }

                    if (IDstring == "Id01F4")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                        chartWith = 800;
                        chartHeigth = 600;
                    }

                    if (IDstring == "Id01F6")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }

                    // Id00A2 and Id00A4 are the only X charts drawn wider, at 1200 by 800.
                    if (IDstring == "Id00A2")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                        chartWith = 1200;
                        chartHeigth = 800; 
                    }

                    if (IDstring == "Id00A4")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.One;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                        chartWith = 1200;
                        chartHeigth = 800;
                    }

                    // Base file name. For example, IDstring "Id0025" with RunID 3 gives
                    // "Image_XId00253.png". Both branches below replace it with vehicle-specific
                    // or complete names before saving.
                    string ImageFileName = Path.Combine(ImagesPath, "Image_X" + IDstring + RunID  + ".png");


                    SeriesCollection sSeriesCollection = new SeriesCollection();
                    int colorCounter = 1;

                    // Series are added in the enumeration order of Xcollect's keys. In the
                    // interactive layout, that position decides which overlay shows a series:
                    // series s is visible in image s + 1.
                    foreach (string key in Xcollect.Keys)
                    {
                        long[,] Xvalues = Xcollect[key];

                        Series series = new Series();
                        Series seriesAxix = new Series();
                        Series seriesannotation = new Series();

                        // Indexer lookup, so a key without a display name throws here.
                        series.Name = TheDisplayname[key];

                        series.DefaultElement.Transparency = 100; 

                        colorCounter++;

                        // Each row of the cumulation becomes one point. Column 1 holds the value,
                        // and the row index is used as the X position.
                        for (int i = 0; i < Xvalues.GetLength(0); i++)
                        {
                            Element element = new Element();
                            // Values are stored in thousandths of a percent: 45678 becomes 45.678,
                            // which rounds to 45.7. After rounding to one decimal, every value
                            // from 100.0 up is set to exactly 100.0 (123400 gives 100.0), and
                            // negative values become 0.0, so the points stay on the 0 to 100 axis.
                            double yvalue = (Convert.ToDouble(Xvalues[i, 1]) / 1000);
                            yvalue = Math.Round(yvalue, 1);
                            if (yvalue >= 99.98) yvalue = 100.0;
                            if (yvalue < 0.0) yvalue = 0.0;
                            element.Name ="n.a.";
                            // xLabels[i] is indexed per data row. Rows that the label array
                            // does not cover keep "n.a.".
                            if(xLabels != null && i < xLabels.Length && xLabels[i] != null)
                            {
                                element.Name = xLabels[i];
                            }
                            element.YValue = yvalue;
                            element.XValue = i;
                            series.Elements.Add(element);
                        }
                        // The series leaves the loop opaque. The interactive branch later changes
                        // transparency per saved image.
                        series.DefaultElement.Transparency = 0;
                        if (TheColorDictinary.ContainsKey(key))
                        {
                            series.DefaultElement.Color = TheColorDictinary[key];
                        }

                        sSeriesCollection.Add(series);
                    }
                    
                    // The chart returned by CreatDiagramFormating replaces the local reference,
                    // and the series collection is attached to that returned chart.
                    chart = CreatDiagramFormating(chart,IDstring);
                    chart.SeriesCollection.Add(sSeriesCollection);
                    // The axis caption is the field's LegendCummulation text followed by " / %",
                    // which matches the 0 to 100 scale of the points.
                    chart.ChartArea.YAxis.Label.Text = 
                        xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", IDstring, "LegendCummulation", "???") + " / " + "%";


                    // Rebuilding the label object applies the Arial 10 black font to the caption
                    // set just above.
                    chart.YAxis.Label = new dotnetCHARTING.WinForms.Label(chart.YAxis.Label.Text, new Font("Arial", 10), Color.Black);
                    
                    
                    chart.Width = chartWith;
                    chart.Height = chartHeigth;
                    
                    chart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;
                    
                    chart.FileName = ImageFileName;
                    
                    
                    chart.TitleBox.Visible = false;

                    // The non-short-circuit & evaluates both operands. The overlay layout is built
                    // only when interactivity is requested and at least one vehicle is present.
                    if (RuntimeData.Count >= 1 & MakeItInteractive == true )
                    {
                        // The outer div is relatively positioned, so the overlay divs placed
                        // absolutely at 0,0 inside it sit exactly on top of the base image.
                        string htmlCodeStart = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;

                        string htmlCodeEnd = "";
                        // The loop runs Count + 1 times: i = 0 renders the base frame, and each i
                        // from 1 to Count renders one vehicle's series. With 3 vehicles this gives
                        // the frame at 0, overlays 1 to 3, and the complete image written during i
                        // = 2.
                        for (int i = 0; i <= RuntimeData.Count(); i++)
                        {
                            ImageFileName = Path.Combine(ImagesPath, "Image_X" + IDstring + RunID + "_vehcile_" + i.ToString() + ".png");

                            if (i == 0)
                            {
                                // Before any series or axis is hidden, the chart with all series
                                // opaque is saved once under the FullGraphic name. The returned
                                // HTML does not reference this file.
                                chart.FileName = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID + "_vehcile_ FullGraphic.png");
                                chart.FileManager.SaveImage();
                            }

                            // At i = 0 every series is made invisible, so image 0 shows only the
                            // axes, ticks and caption. For i > 0 only series i - 1 stays visible.
                            for (int s = 0; s < chart.SeriesCollection.Count; s++)
                            {
                                chart.SeriesCollection[s].DefaultElement.Transparency = 100;
                                if (s == i - 1 && i > 0) chart.SeriesCollection[s].DefaultElement.Transparency = 0;
                            }

                            // From the first overlay on, axes, ticks and caption are made
                            // transparent so that each overlay PNG carries only a curve. Nothing
                            // restores these settings on this chart, which is why the frame must
                            // be saved at i = 0 before this block first runs.
                            if (i != 0)
                            {
                                chart.XAxis.DefaultTick.SetAllColors(Color.Transparent); //tick ist die darstellung in Farbe und annotation is der text
                                chart.YAxis.DefaultTick.SetAllColors(Color.Transparent); //tick ist die darstellung in Farbe und annotation is der text

                                chart.XAxis.Line.Color = Color.Transparent;
                                chart.YAxis.Line.Color = Color.Transparent;

                                chart.YAxis.Label.Color = Color.Transparent;

                                chart.YAxis.Label = new dotnetCHARTING.WinForms.Label(chart.YAxis.Label.Text, new Font("Arial", 10), Color.Transparent);

                            }
                            // Each iteration saves one file named with its index, for example
                            // Image_XId00253_vehcile_2.png.
                            chart.FileName = ImageFileName;
                            chart.FileManager.SaveImage();

                            // Image 0 goes into a normal div and stays visible as the background
                            // under every overlay.
                            if (i == 0)
                            {
                                htmlCodeStart += "<div>" + Environment.NewLine;
                                htmlCodeStart += "<img src='File:///" + ImageFileName + "'><br>";
                                htmlCodeStart += "</div>" + Environment.NewLine;
                            }
                            else
                            {
                                // Overlays start hidden with display: none. Each carries an id
                                // equal to its image base name, and that id is the first argument
                                // of the script call below.
                                htmlCodeStart += "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='Image_X" + IDstring + RunID + "_vehcile_" + i.ToString() + "'  >" + Environment.NewLine;
                                htmlCodeStart += "<img src='File:///" + ImageFileName + "'><br>";
                                htmlCodeStart += "</div>" + Environment.NewLine;
                                // Each overlay adds a script call that pairs its div id with the
                                // link id "Vehicle{i}SRid". The X and Y charts use the same link
                                // id for a given i. The calls are collected separately and emitted
                                // after the outer div closes, so the elements they name already
                                // exist when the scripts run.
                                htmlCodeEnd += "<script type='text/javascript'> SetServiceFleetLinkBlockStyle('Image_X" + IDstring + RunID + "_vehcile_" + i.ToString() + "','Vehicle" + i.ToString() + "SRid');  </script>" + Environment.NewLine;

                            }
                            // On iteration i = Count - 1, all series are made opaque again and
                            // saved as the complete image, for example
                            // Image_XId00253_complete_2.png for three vehicles. With one vehicle
                            // this happens at i = 0 while the axes are still visible; with more
                            // vehicles it happens after they were hidden. The next iteration
                            // resets transparency, so the overlays are unaffected, and the HTML
                            // does not reference this file.
                            if (i == RuntimeData.Count - 1)
                            {
                                for (int s = 0; s < chart.SeriesCollection.Count; s++)
                                {
                                    chart.SeriesCollection[s].DefaultElement.Transparency = 0; 
                                }
                                chart.FileName = ImageFileName = Path.Combine(ImagesPath, "Image_X" + IDstring + RunID + "_complete_" + i.ToString() + ".png");
                                chart.FileManager.SaveImage();
                            }
                        }
                        // The closing div ends the overlay container, and the collected scripts
                        // follow it.
                        htmlCodeStart = htmlCodeStart + "</div>" + htmlCodeEnd + Environment.NewLine;
                        htmlString = htmlCodeStart + "<br>";
                    }
                    else
                    {
                        // Static case: a single image with all series opaque, named with
                        // "_complete_" and no index, and with no overlays or scripts.
                        ImageFileName = Path.Combine(ImagesPath, "Image_X" + IDstring + RunID + "_complete_" + ".png");
                        chart.FileName = ImageFileName;
                        chart.FileManager.SaveImage();

                        string htmlCodeStart = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                        htmlCodeStart = htmlCodeStart + "<img src='File:///" + ImageFileName + "'><br>";
                        htmlCodeStart = htmlCodeStart + "</div>" + Environment.NewLine;

                        htmlString = htmlCodeStart + "<br>";

                    }
                }

                // The Y chart follows the same flow as the X chart, reading Ycollect, yLabels and
                // "Image_Y" names. Its markup is appended after the X block.
                if (Ycollect.Count > 0)
                {
                    //Create Diagram
                    Chart chart = new Chart();
                    chart.Application = Constant.dotNetChartingLicense.ToString();

                    chart.DefaultSeries.Type = SeriesType.Spline;
                    chart.DefaultSeries.DefaultElement.Transparency = 0;
                    chart.DefaultSeries.Line.Width = 3;
                    chart.DefaultElement.Marker.Visible = false;
                    
                    int chartWith = 800;
                    int chartHeigth = 800;

                    // Y-specific layouts: Id0025 becomes a bar Combo chart at 800 by 500 with
                    // shading mode Three, while the X bar charts use mode One. Id0031 and Id01F6
                    // use 800 by 600, and every other ID keeps the 800 by 800 spline default.
                    if (IDstring == "Id0025")
                    {
                        chart.Type = ChartType.Combo;
                        chart.ShadingEffectMode = ShadingEffectMode.Three;
                        chart.DefaultSeries.Type = SeriesType.Bar;
                        chartWith = 800;
                        chartHeigth = 500;
                    }
                    if (IDstring == "Id0031")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }
                    if (IDstring == "Id01F6")
                    {
                        chartWith = 800;
                        chartHeigth = 600;
                    }

                    string ImageFileName = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID + ".png");

                    SeriesCollection ysSeriesCollection = new SeriesCollection();
                    int colorCounter = 1;
                    foreach (string key in Ycollect.Keys)
                    {
                        long[,] Yvalues = Ycollect[key];

                        Series series = new Series();
                        Series seriesAxix = new Series();
                        Series seriesannotation = new Series();

                        series.Name = TheDisplayname[key];
                        series.DefaultElement.Transparency = 0;

                        colorCounter++;

                        for (int i = 0; i < Yvalues.GetLength(0); i++)
                        {
                            Element element = new Element();
                            // Same scaling as for the X points: thousandths of a percent, rounded
                            // to one decimal, and held within 0 to 100.
                            double yvalue = (Convert.ToDouble(Yvalues[i, 1]) / 1000);
                            yvalue = Math.Round(yvalue, 1);
                            if (yvalue >= 99.98) yvalue = 100.0;
                            if (yvalue < 0.0) yvalue = 0.0;

                            element.Name = "n.a.";
                            // The labels of the last vehicle processed apply to every Y series,
                            // and rows they do not cover keep "n.a.".
                            if (yLabels != null && i < yLabels.Length && yLabels[i] != null)
                            {
                                element.Name = yLabels[i];
                            }
                            element.YValue = yvalue;
                            element.XValue = i;
                            series.Elements.Add(element);
                        }
                        series.DefaultElement.Transparency = 0;
                        if (TheColorDictinary.ContainsKey(key))
                        {
                            series.DefaultElement.Color = TheColorDictinary[key];
                        }
                        ysSeriesCollection.Add(series);
                    }

                    chart = CreatDiagramFormating(chart,IDstring);
                    chart.SeriesCollection.Add(ysSeriesCollection);

                    chart.ChartArea.YAxis.Label.Text = 
                        xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", IDstring,"LegendCummulation", "???") + " / " + "%";
                    chart.YAxis.Label = new dotnetCHARTING.WinForms.Label(chart.YAxis.Label.Text, new Font("Arial", 10), Color.Black);

                    chart.Width = chartWith;
                    chart.Height = chartHeigth;

                    // Unlike on the X chart, the title box and the PNG format are set only inside
                    // this branch, so the static Y image below is saved with the chart's existing
                    // settings for both.
                    if (RuntimeData.Count >= 1 & MakeItInteractive == true)
                    {
                        string htmlCodeStart = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                        string htmlCodeEnd = "";

                        chart.TitleBox.Visible = false;
                        chart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;

                        for (int i = 0; i <= RuntimeData.Count(); i++)
                        {
                            ImageFileName = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID + "_vehcile_" + i.ToString() + ".png");

                            if (i == 0)
                            {
                                chart.FileName = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID + "_vehcile_ FullGraphic.png");
                                chart.FileManager.SaveImage();
                            }
                            for (int s = 0; s < chart.SeriesCollection.Count; s++)
                            {
                                chart.SeriesCollection[s].DefaultElement.Transparency = 100;
                                
                                if (s == i - 1 && i > 0) chart.SeriesCollection[s].DefaultElement.Transparency = 0;

                            }
                            // As on the X chart, hiding the axes and caption persists through all
                            // remaining iterations, so the frame image is saved before this block
                            // first runs.
                            if (i != 0)
                            {
                                
                                
                                chart.XAxis.DefaultTick.SetAllColors(Color.Transparent); //tick ist die darstellung in Farbe und annotation is der text
                                chart.YAxis.DefaultTick.SetAllColors(Color.Transparent); //tick ist die darstellung in Farbe und annotation is der text

                                chart.XAxis.Line.Color = Color.Transparent;
                                chart.YAxis.Line.Color = Color.Transparent;

                                chart.YAxis.Label.Color = Color.Transparent;

                                chart.YAxis.Label = new dotnetCHARTING.WinForms.Label(chart.YAxis.Label.Text, new Font("Arial", 10), Color.Transparent);

                            }

                            chart.FileName = ImageFileName;
                            chart.FileManager.SaveImage();

                            if (i == 0)
                            {
                                htmlCodeStart = htmlCodeStart + "<div>" + Environment.NewLine;
                                htmlCodeStart = htmlCodeStart + "<img src='File:///" + ImageFileName + "'><br>";
                                htmlCodeStart = htmlCodeStart + "</div>" + Environment.NewLine;
                            }
                            else
                            {
                                // The "Image_Y" prefix keeps these ids apart from the X overlays
                                // of the same call, even though both share RunID and index.
                                htmlCodeStart = htmlCodeStart + "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='Image_Y" + IDstring + RunID + "_vehcile_" + i.ToString() + "'  >" + Environment.NewLine;
                                htmlCodeStart = htmlCodeStart + "<img src='File:///" + ImageFileName + "'><br>";
                                htmlCodeStart = htmlCodeStart + "</div>" + Environment.NewLine;
                                htmlCodeEnd = htmlCodeEnd + "<script type='text/javascript'> SetServiceFleetLinkBlockStyle('Image_Y" + IDstring + RunID + "_vehcile_" + i.ToString() + "','Vehicle" + i.ToString() + "SRid');  </script>" + Environment.NewLine;

                            }
                            // The complete Y image is written at i = Count - 1, with the same
                            // timing and axis state as the X complete image.
                            if (i == RuntimeData.Count - 1)
                            {
                                for (int s = 0; s < chart.SeriesCollection.Count; s++)
                                {
                                    chart.SeriesCollection[s].DefaultElement.Transparency = 0;
                                }
                                chart.FileName = ImageFileName = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID + "_complete_" + i.ToString() + ".png");
                                chart.FileManager.SaveImage();
                            }
                        }

                        htmlCodeStart = htmlCodeStart + "</div>" + htmlCodeEnd + Environment.NewLine;
                        


                        // Appended after the X markup. Unlike the X block, no <br> is added after
                        // it.
                        htmlString = htmlString + htmlCodeStart;

                    }
                    else
                    {
                        ImageFileName = Path.Combine(ImagesPath, "Image_Y" + IDstring + RunID + "_complete_" + ".png");
                        chart.FileName = ImageFileName;
                        chart.FileManager.SaveImage();
                        string htmlCodeStart = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                        htmlCodeStart = htmlCodeStart + "<img src='File:///" + ImageFileName + "'><br>";
                        htmlCodeStart = htmlCodeStart + "</div>" + Environment.NewLine;

                        htmlString = htmlString + htmlCodeStart;

                    }
                }

                return htmlString;
            }//end GetRuntimeFieldFleetHTMLString
       
        /// <summary>
        /// Diese Funktion gibt eine Array an Farben, die Funktion GetColorArray wird sowohl von der Service History 
        /// als auch von der Service Fleet verwendet.
        /// 
        /// Bei der Service Fleet ist es wichtig das das Array sehr divers ist damit die Diagramme für die Serives Fleet anschaulich sind.
        /// Die erste im Array ist eine Art grau blau, eine Mischung aus dunkelblau und grau. Diese Farbe kann als Gesamurgeberniss verwendet werden
        ///
        /// Die Funktion GetFullColorArray erstellt die differenzierbaren Farben für die Service Fleet
        /// </summary>
        /// <param name="NrofColors"></param>
        /// <returns></returns>
        public Color[] GetColorArray(int NrofColors)
        {
            // Returns a fixed palette for 1 to 5 colours. Each larger count repeats the smaller
            // list and adds one colour at the end, so colour n is the same whatever count is
            // requested. A negative count throws when the array is created.
            Color[] ColorList = new Color[NrofColors];

            if (NrofColors == 1)
            {
                Color TheColor = Color.FromArgb(69, 88, 171); // % der dritte Wert ist der Blauanteil
                ColorList[0] = TheColor;

                return ColorList;
            }
            else if (NrofColors == 2)
            {
                Color TheColor = Color.FromArgb(69, 88, 171); // % der dritte Wert ist der Blauanteil
                ColorList[0] = TheColor;
                TheColor = Color.FromArgb(95, 95, 95);
                ColorList[1] = TheColor;
                return ColorList;
            }
            else if (NrofColors == 3)
            {
                Color TheColor = Color.FromArgb(69, 88, 171); // % der dritte Wert ist der Blauanteil
                ColorList[0] = TheColor;
                TheColor = Color.FromArgb(95, 95, 95);
                ColorList[1] = TheColor;
                TheColor = Color.FromArgb(150, 0, 50);
                ColorList[2] = TheColor;
                return ColorList;
            }
            else if (NrofColors == 4)
            {
                Color TheColor = Color.FromArgb(69, 88, 171); // % der dritte Wert ist der Blauanteil
                ColorList[0] = TheColor;
                TheColor = Color.FromArgb(95, 95, 95);
                ColorList[1] = TheColor;
                TheColor = Color.FromArgb(150, 0, 50);
                ColorList[2] = TheColor;
                TheColor = Color.FromArgb(255, 215, 0);
                ColorList[3] = TheColor;
                return ColorList;
            }
            else if (NrofColors == 5)
            {
                Color TheColor = Color.FromArgb(69, 88, 171); // % der dritte Wert ist der Blauanteil
                ColorList[0] = TheColor;
                TheColor = Color.FromArgb(95, 95, 95);
                ColorList[1] = TheColor;
                TheColor = Color.FromArgb(150, 0, 50);
                ColorList[2] = TheColor;
                TheColor = Color.FromArgb(255, 215, 0);
                ColorList[3] = TheColor;
                TheColor = Color.FromArgb(183, 190, 223);
                ColorList[4] = TheColor;
                return ColorList;
            }
            // Counts of 0 or above 5 end here, so callers must handle null.
            return null;
        }

        /// <summary>
        /// Builds NrofColors gradient colours from up to four palette groups and skips any colour
        /// listed in DoNotUse. Without exclusions, the yellow group supplies one colour when N
        /// &gt;= 3 and the dark group one when N &gt;= 4. The rest is halved between the vertical
        /// group, which takes the larger half, and the light-blue group.
        /// </summary>
        public Color[] GetFullColorArray(int NrofColors, List<Color> DoNotUse)
        {
            try
            {
                int jj = 0;
                int jj_p1 = 0;
                int hh_p2 = 0;
                int hh = 0;


                // With no exclusions, a single colour comes straight from the vertical group. A
                // null DoNotUse with more colours throws at the Count check below, and the catch
                // then retries with an empty list.
                if (NrofColors == 1 && (DoNotUse == null || DoNotUse.Count == 0))
                {
                    Color Single_color = Colors.GetColor(1, 1, 1, RuntimeChartingColorGroups.Gradient_Vertical);
                    Color[] returnColorArray = new Color[1];
                    returnColorArray[0] = Single_color;
                    return returnColorArray;
                }
                
                //die Folgenden Schritte splittet die Diagrammskurven in drei Verschiedene Helligkeitskategorien

                int k = 0;
                int h3 = 0;
                int h = 0;

                // Example without exclusions, N = 5: h = 1, h3 = 1, hh = (5 - 2) / 2 = 1 and hh_p2
                // = 2. The result is two vertical colours, one light blue, one yellow and one
                // dark. N = 2 gives one vertical and one light-blue colour.
                if (NrofColors >= 3)h = 1;
                if (NrofColors >= 4)h3 = 1;

                // With k exclusions, the yellow and dark groups are dropped and both remaining
                // palettes are generated k entries longer, so up to k skipped entries can be
                // replaced. For example, N = 5 with two exclusions gives hh = 2, hh_p2 = 3, and
                // palettes of 5 and 4 colours.
                if (DoNotUse.Count > 0)
                {
                    h = 0;
                    h3 = 0;
                    k = DoNotUse.Count;
                }


                hh = (NrofColors - h - h3) / 2;
                hh_p2 = NrofColors - h - h3 - hh;

                // The third and fourth arrays are empty whenever exclusions exist, because h and
                // h3 were reset to 0 above.
                Color[] ColorList_H = new Color[hh_p2 + k];
                Color[] ColorList_H2 = new Color[ hh + k];
                Color[] ColorList_H3 = new Color[h];
                Color[] ColorList_H4 = new Color[h3];
                
                //Hier wird die Hellste Farbe hinzugefügt

                for (int i = 1; i <= hh_p2 + k; i = i + 1)
                {
                    // GetColor is given the enlarged total (hh_p2 + k), and all hh_p2 + k slots
                    // are filled, so excluded colours can be replaced.
                    ColorList_H[i - 1] = Colors.GetColor(1, hh_p2 + k, i, RuntimeChartingColorGroups.Gradient_Vertical);
                }

                //Hier wird die dunklere Farbe hinzugefügt

                for (int i = 1; i <= hh + k; i = i + 1)
                {
                    // GetColor receives the enlarged length hh + k as its total, so the gradient
                    // is spread over every slot, whether or not a slot is later skipped.
                    ColorList_H2[i - 1] = Colors.GetColor(1, hh + k, i, RuntimeChartingColorGroups.BWB_Gradient_lightBlue);
                }

                //Hier wird die dunkelste Farbe hinzugefügt

                for (int i = 1; i <= h; i = i + 1)
                {
                    // h and h3 are at most 1, so these two loops add at most one colour each.
                    ColorList_H3[i - 1] = Colors.GetColor(1, h, i, RuntimeChartingColorGroups.BWB_Gradient_Yellow);
                }

                for (int i = 1; i <= h3; i = i + 1)
                {
                    ColorList_H4[i - 1] = Colors.GetColor(1, h3, i, RuntimeChartingColorGroups.Gradient_VeriticalDark);
                }



                //Die Farben werden nun der Reihe nach in ein neues Array kopiert

                Color[] ColorList = new Color[NrofColors];

                // jj counts colours written to the result and jj_p1 the palette entry read, and an
                // excluded entry advances only jj_p1. If more entries match DoNotUse than the
                // palette has spare, jj_p1 runs past the end and the exception moves control to
                // the catch.
                jj = 0; jj_p1 = 0;
                // die Farben der ersten Palette werden hier in reihenfolge kopiert
                do
                {
                    if (DoNotUse.Contains(ColorList_H[jj_p1]))
                    {
                        jj_p1 += 1;
                    }
                    else
                    {
                        ColorList[jj] = ColorList_H[jj_p1];
                        jj += 1;
                        jj_p1 += 1;
                    }

                } while (jj < hh_p2);

                int hh2_1 = 0; int hh2_11 = 0;

                // Fills the result from index hh_p2 onward with hh light-blue colours, skipping
                // excluded ones the same way as the first palette.
                do
                {
                    if (DoNotUse.Contains(ColorList_H2[hh2_11]))
                    {
                        hh2_11 += 1;
                    }
                    else
                    {
                        ColorList[hh2_1 + hh_p2] = ColorList_H2[hh2_11];
                        hh2_1 += 1;
                        hh2_11 += 1;
                    }
                } while (hh2_1 < hh);

                // These offsets use the palette lengths, which equal hh_p2 and hh here because the
                // third and fourth groups are only non-empty when k = 0. The yellow colour lands
                // at index hh_p2 + hh and the dark one right after it.
                for (int _ = 0; _ < ColorList_H3.GetLength(0); _ = _ + 1)
                {
                    ColorList[ColorList_H.GetLength(0) + ColorList_H2.GetLength(0) + _] = ColorList_H3[_];
                }
                for (int _ = 0; _ < ColorList_H4.GetLength(0); _ = _ + 1)
                {
                    ColorList[ColorList_H.GetLength(0) + ColorList_H2.GetLength(0) + ColorList_H3.GetLength(0) + _] = ColorList_H4[_];
                }
                return ColorList;
            }
            catch (Exception ex) 
            {
                // The failure is only written to the debug output and is not rethrown.
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                
                // The retry has no exclusions, so it cannot fail on an exclusion overflow. If
                // the call already had no exclusions, default colours are returned instead.
                if (DoNotUse != null && DoNotUse.Count == 0) return new Color[NrofColors];
                return GetFullColorArray(NrofColors, new List<Color>());
            }
        }
    }
}
