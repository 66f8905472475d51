/*
 * Builds four scatter diagrams that plot each vehicle's fuel consumption per 100 km against one
 * driving figure: stops per km, brakings per km, shiftings per km or average speed. Each returns
 * HTML that embeds PNG files written under ImagesPath. Each method makes one single-point marker
 * series per list entry, named and colored through TheDisplayname and TheColorDictinary keyed by
 * Workname, then adds a red trend line computed over all points and passes the chart through
 * CreatDiagramFormating. In interactive mode one chart object is saved repeatedly: first as a base
 * image with axes and the trend line, then once per vehicle showing only that vehicle's marker on
 * invisible axes, and the HTML stacks these images at the same position as hidden overlays for
 * page script. Otherwise a single image is saved and wrapped in a div, and any exception yields an
 * empty string.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using dotnetCHARTING.WinForms;

using System.Drawing;
using System.Diagnostics;



using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.BasicApplicationLayer.IO.HTML;


namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>
        /// Returns an HTML fragment for the fuel-versus-stops diagram, with MakeItInteractive
        /// choosing between one static image and a stack of per-vehicle overlays. The list order
        /// fixes the image numbering: entry k ends up as overlay image vi = k + 1.
        /// </summary>
        public string GetFuelDiagramForStops(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)

        
        {
            try
            {   
                


                string reportCode = "";

                reportCode = "<br>";

                // One chart instance is configured once and then mutated and saved several times
                // in the interactive branch, so every save inherits all changes made before it.
                Chart theChart = new Chart();

                theChart.Application = Constant.dotNetChartingLicense.ToString();

                theChart.Type = ChartType.Combo;

                theChart.Size = new System.Drawing.Size(800, 600);

                // Series defaults apply to series created afterwards, while the interactive loop
                // later edits each series' DefaultElement transparency and marker visibility to
                // switch what each image shows.
                theChart.DefaultSeries.Type = SeriesType.Marker;
                theChart.DefaultSeries.DefaultElement.Transparency = 100;

                theChart.DefaultSeries.Line.Width = 1;
                theChart.DefaultElement.Marker.Visible = true;

                String fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_1" + RunID.ToString() + ".png");

                SeriesCollection sco = new SeriesCollection();

         
                // Each entry gets its own series holding exactly one point, so series index k maps
                // one-to-one to list entry k; the interactive loop relies on this to show one
                // vehicle per image.
                foreach (DIWAServiceReportData sfd in ServiceFleetDataList)
                {

                    
                    Element el = new Element();


                    Series s = new Series();

                    // Name and color are both looked up by Workname, so two entries with the same
                    // Workname share a name and color but stay separate series.
                    s.Name = TheDisplayname[sfd.Workname];



                    el.Color = TheColorDictinary[sfd.Workname];


                    el.ShapeType = ShapeType.Marker;

                    // Y is liters per 100 km and X the stops per km, both taken as ScaledValue; an
                    // entry with 32.5 l/100 km and 0.8 stops/km becomes the point (0.8, 32.5).
                    el.YValue = sfd.ServiceReportKeyData.FuelConsumptiomPer_100km.ScaledValue;

                    el.XValue = sfd.ServiceReportKeyData.NumOfStopsPerKm.ScaledValue;



                    s.Elements.Add(el);

                    s.Element.ShapeType = ShapeType.Marker;




                    s.DefaultElement.Color = TheColorDictinary[sfd.Workname];
                    sco.Add(s);



                    s.Type = SeriesType.Marker;






                }

      

                theChart.XAxis.Scale = Scale.Normal;

                // The helper returns a chart and its result replaces theChart, so everything below
                // works on the returned instance.
                theChart = CreatDiagramFormating(theChart,"Fuel consumption");





                // Vehicle series are added before the trend, so indices 0 to Count-1 are vehicles
                // and the trend sits last at index Count, which the loop below addresses as
                // SeriesCollection.Count - 1.
                theChart.SeriesCollection.Add(sco);
                // The trend is computed over every point in the collection, giving one line across
                // all vehicles, drawn red without markers; with three vehicles the chart then
                // holds four series.
                Series MinMaxSeries = sco.Calculate("", Calculation.Trend);
                MinMaxSeries.Type = SeriesType.Line;
                MinMaxSeries.DefaultElement.Marker.Visible = false;
                MinMaxSeries.DefaultElement.Color = Color.FromArgb(255, 0, 0);
                MinMaxSeries.Name = rm.GetString("SR_Trend");

                theChart.SeriesCollection.Add(MinMaxSeries);

                theChart.ChartArea.YAxis.Label.Text = "ltr / 100 km";
                theChart.ChartArea.XAxis.Label.Text = rm.GetString("RIOKeyData9");





                // Rebuilds both axis labels in Arial 10 black, reading back the text just set, so
                // the base image carries readable axis titles; overlay passes later replace them
                // with transparent labels.
                theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Black);
                theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Black);


                // The same 800 by 600 size is used for every saved image, which keeps the stacked
                // overlays aligned with the base image when all are placed at top 0, left 0.
                theChart.Width = 800;
                theChart.Height = 600;
                // PNG matches the .png extension used in every file name below.
                theChart.FileManager.ImageFormat = ImageFormat.Png;

                theChart.TitleBox.Visible = false;




                // Interactive mode writes Count + 1 images with suffix _vehcile_0 up to
                // _vehcile_N, where N is the list length, and returns markup that layers them.
                if (MakeItInteractive)
                {
                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    string tmpscript = "";
                    // The bound is <= Count, so the loop runs Count + 1 times: vi = 0 for the base
                    // picture and vi = 1..Count for vehicles. With three entries, vi 0 shows the
                    // trend only, vi 1 series 0, vi 2 series 1 and vi 3 series 2; an empty list
                    // runs only vi = 0.
                    for (int vi = 0; vi <= ServiceFleetDataList.Count(); vi++)
                    {
                        fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_1" + "_vehcile_" + vi.ToString() + ".png");

                        if (vi == 0)
                        {
                            // Pass 0 saves the chart in its state on entry; the save at the end of
                            // this pass writes to the same file name again.
                            theChart.FileName = fname;


                            theChart.FileManager.SaveImage();

                        }


                        // Every series, trend included, is first hidden with full transparency and
                        // no marker, then only series vi - 1 is made opaque with a marker. Series
                        // are hidden rather than removed, so each image is drawn from the same set
                        // of points.
                        for (int j = 0; j < theChart.SeriesCollection.Count; j++)
                        {
                            theChart.SeriesCollection[j].DefaultElement.Transparency = 100;
                            theChart.SeriesCollection[j].DefaultElement.Marker.Visible = false;
                            if ((j == (vi - 1)) && (vi > 0))
                            {
                                theChart.SeriesCollection[j].DefaultElement.Transparency = 0;
                                theChart.SeriesCollection[j].DefaultElement.Marker.Visible = true;

                            }

                        }





                        // From the first vehicle pass on, ticks, axis lines and axis labels turn
                        // transparent so an overlay carries only its marker. Nothing resets them,
                        // so the base image at vi = 0 has to be rendered before any vi > 0.
                        if (vi != 0)
                        {
                            theChart.XAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);
                            theChart.YAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);

                            theChart.XAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label.Color =System.Drawing.Color.Transparent;
                            theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);
                            theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);





                        }

                        // For the base image the trend series, last in the collection, is made
                        // opaque again with markers off, so image 0 shows the trend line over
                        // visible axes and no vehicle points.
                        if (vi == 0)
                        {
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Transparency = 0;
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Marker.Visible = false;
                        }



                        // Saving after the visibility changes writes this pass's state; for vi = 0
                        // it replaces the file saved earlier in the same pass.
                        theChart.FileName = fname;

                        theChart.FileManager.SaveImage();

                        // The base image sits in a normal-flow div, which gives the relative
                        // container its size; overlays are absolutely positioned on top of it.
                        if (vi == 0)
                        {
                            addtochartcode += "<div>" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;



                        }
                        else
                        {
                            // Each overlay starts hidden at the container's top-left with z-index
                            // 1; its id joins the chart number 1, RunID and vi, so the four
                            // diagrams and different runs on one page get distinct ids.
                            addtochartcode += "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='Image_XIdF1" + RunID.ToString() + "_vehcile_" + vi.ToString() + "'  >" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;


                            // One script per overlay calls SetServiceFleetLinkBlockStyle with the
                            // overlay id and a name of the form Vehicle{vi}SRid, pairing image vi
                            // with vehicle number vi; the calls are collected and emitted after
                            // the container.
                            tmpscript += "<script type='text/javascript'> " + "SetServiceFleetLinkBlockStyle('Image_XIdF1" + RunID.ToString() + "_vehcile_" + vi.ToString() + "','Vehicle" + vi.ToString() + "SRid'); " + " </script>" + Environment.NewLine;

                        }







                    }
                    // Closes the relative container, then appends the collected script tags so
                    // they follow all the overlay divs whose ids they name.
                    addtochartcode += "</div>" + tmpscript + Environment.NewLine;





                    reportCode = addtochartcode;
                }

                else
                {


                    // The static image uses a fixed file name with neither RunID nor a vehicle
                    // suffix, so each call overwrites the previous stops diagram file.
                    fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_1.png");

                    theChart.FileName = fname;


                    theChart.FileManager.SaveImage();





                    // Same relative container as the interactive path, here holding just the
                    // single image referenced through a file URL built from the full path.
                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    addtochartcode += "<img src='File:///" + fname + "'>";
                    reportCode = addtochartcode + "</div>" + Environment.NewLine;

                }


                return reportCode;

            }


            catch (Exception e)
            {
                // Any failure while building or saving the chart is written to the debug output
                // with its stack trace, and the caller receives an empty string instead of markup.
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                return (""); ;
            }

        }



        /// <summary>
        /// Builds the same layered or static diagram as GetFuelDiagramForStops, but with brakings
        /// per km on the X axis, file prefix Fuel_Consumption_2 and overlay ids starting with
        /// Image_XIdF2.
        /// </summary>
        public string GetFuelDiagramForBrakings(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)


        {
            try
            {



                string reportCode = "";

                reportCode = "<br>";

                Chart theChart = new Chart();

                theChart.Application = Constant.dotNetChartingLicense.ToString();

                theChart.Type = ChartType.Combo;

                theChart.Size = new System.Drawing.Size(800, 600);

                theChart.DefaultSeries.Type = SeriesType.Marker;
                theChart.DefaultSeries.DefaultElement.Transparency = 100;

                theChart.DefaultSeries.Line.Width = 1;
                theChart.DefaultElement.Marker.Visible = true;

                string fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_2" + RunID.ToString() + ".png");


                SeriesCollection sco = new SeriesCollection();


                // One single-point series per entry again, so series k is list entry k and overlay
                // image k + 1.
                foreach (DIWAServiceReportData sfd in ServiceFleetDataList)
                {

                   Element el = new Element();


                 
                   Series s = new Series();

                   s.Name = TheDisplayname[sfd.Workname];

                    el.Color = TheColorDictinary[sfd.Workname];

                    
                    el.ShapeType = ShapeType.Marker;

                    el.YValue = sfd.ServiceReportKeyData.FuelConsumptiomPer_100km.ScaledValue;

                    // X is the brakings per km ScaledValue; an entry with 0.3 brakings/km and 28
                    // l/100 km plots at (0.3, 28).
                    el.XValue = sfd.ServiceReportKeyData.NumOfBrakingsPerKm.ScaledValue; 



                    s.Elements.Add(el);

                    s.Element.ShapeType = ShapeType.Marker;




                    s.DefaultElement.Color = TheColorDictinary[sfd.Workname];
                    sco.Add(s);



                    s.Type = SeriesType.Marker;






                }



                theChart.XAxis.Scale = Scale.Normal;

                // Formatting is applied before the series are added, and the returned chart
                // replaces theChart.
                theChart = CreatDiagramFormating(theChart, "Fuel consumption");

                // Vehicles first and the trend last, so the trend is at SeriesCollection.Count - 1
                // in the loop below.
                theChart.SeriesCollection.Add(sco);

                Series MinMaxSeries = sco.Calculate("", Calculation.Trend);

                MinMaxSeries.Type = SeriesType.Line;
                MinMaxSeries.DefaultElement.Marker.Visible = false;
                MinMaxSeries.DefaultElement.Color = Color.FromArgb(255, 0, 0);
                MinMaxSeries.Name = rm.GetString("SR_Trend");

                theChart.SeriesCollection.Add(MinMaxSeries);

                theChart.ChartArea.YAxis.Label.Text = "ltr / 100 km";
                theChart.ChartArea.XAxis.Label.Text = rm.GetString("RIOKeyData10");



                theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Black);
                theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Black);


                theChart.Width = 800;
                theChart.Height = 600;
                theChart.FileManager.ImageFormat = ImageFormat.Png;

                theChart.TitleBox.Visible = false;




                // Produces Count + 1 images named Fuel_Consumption_2_vehcile_0 to _vehcile_N for N
                // entries.
                if (MakeItInteractive)
                {
                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    string tmpscript = "";
                    // Count + 1 passes: image 0 is the trend over visible axes, image k shows list
                    // entry k - 1 alone; with two entries the files are _0, _1 and _2.
                    for (int vi = 0; vi <= ServiceFleetDataList.Count(); vi++)
                    {

                         fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_2" + "_vehcile_" + vi.ToString() + ".png");

                        if (vi == 0)
                        {
                            theChart.FileName = fname;


                            theChart.FileManager.SaveImage();

                        }


                        // Hides every series, then reveals only series vi - 1; for vi = 0 no
                        // series matches and all stay hidden until the trend is restored below.
                        for (int j = 0; j < theChart.SeriesCollection.Count; j++)
                        {
                            theChart.SeriesCollection[j].DefaultElement.Transparency = 100;
                            theChart.SeriesCollection[j].DefaultElement.Marker.Visible = false;
                            if ((j == (vi - 1)) && (vi > 0))
                            {
                                theChart.SeriesCollection[j].DefaultElement.Transparency = 0;
                                theChart.SeriesCollection[j].DefaultElement.Marker.Visible = true;

                            }

                        }



                        // Transparent axes persist for all later passes, which is why pass 0 must
                        // render first.
                        if (vi != 0)
                        {
                            theChart.XAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);
                            theChart.YAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);

                            theChart.XAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);
                            theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);





                        }

                        // Restores the trend line for the base image only; in vehicle passes the
                        // trend stays hidden because vi - 1 never reaches its index.
                        if (vi == 0)
                        {
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Transparency = 0;
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Marker.Visible = false;
                        }

                        theChart.FileName = fname;

                        theChart.FileManager.SaveImage();

                        if (vi == 0)
                        {
                            addtochartcode += "<div>" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;



                        }
                        else
                        {
                           

                            // Overlay ids use the prefix Image_XIdF2 so they don't collide with
                            // the other three diagrams if several are placed on one page.
                            addtochartcode += "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='Image_XIdF2" + RunID.ToString() + "_vehcile_" + vi.ToString() + "'  >" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;
                            tmpscript+="<script type='text/javascript'> " + "SetServiceFleetLinkBlockStyle('Image_XIdF2" + RunID.ToString() + "_vehcile_" + vi.ToString() +  "','Vehicle" + vi.ToString() + "SRid'); " + " </script>" + Environment.NewLine;
                           
                        }



                     

                       

                    }
                    // Script tags follow the closed container so every id they name already exists
                    // in the markup before them.
                    addtochartcode += "</div>" + tmpscript + Environment.NewLine;



                      reportCode = addtochartcode;
                }

                else
                {
                    // Fixed name, so every non-interactive call overwrites the previous brakings
                    // diagram file.
                    fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_2.png");

                    theChart.FileName = fname;


                    theChart.FileManager.SaveImage();





                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    addtochartcode += "<img src='File:///" + fname + "'>";
                    reportCode = addtochartcode + "</div>" + Environment.NewLine;

                }




                return reportCode;

            }


            catch (Exception e)
            {
                // Failures are logged to the debug output and the method returns an empty string.
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                return (""); ;
            }

        }




        /// <summary>
        /// Same diagram pipeline with shiftings per km on the X axis, file prefix
        /// Fuel_Consumption_3 and overlay ids starting with Image_XIdF3.
        /// </summary>
        public string GetFuelDiagramForShifts(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)
        {
            try
            {
                string reportCode = "";

                reportCode = "<br>";

                Chart theChart = new Chart();

                theChart.Application = Constant.dotNetChartingLicense.ToString();

                theChart.Type = ChartType.Combo;

                theChart.Size = new System.Drawing.Size(800, 600);

                theChart.DefaultSeries.Type = SeriesType.Marker;
                theChart.DefaultSeries.DefaultElement.Transparency = 100;

                theChart.DefaultSeries.Line.Width = 1;
                theChart.DefaultElement.Marker.Visible = true;

                String fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_3" + RunID.ToString() + ".png");

                SeriesCollection sco = new SeriesCollection();


                // Each entry becomes one series with one point, keeping series index k equal to
                // list position k.
                foreach (DIWAServiceReportData sfd in ServiceFleetDataList)
                {

                    Element el = new Element();

                    Series s = new Series();

                    s.Name = TheDisplayname[sfd.Workname];

                    el.Color = TheColorDictinary[sfd.Workname];
                   
                    el.ShapeType = ShapeType.Marker;

                    el.YValue = sfd.ServiceReportKeyData.FuelConsumptiomPer_100km.ScaledValue;

                    // X is the shiftings per km ScaledValue; 1.2 shifts/km at 30 l/100 km plots at
                    // (1.2, 30).
                    el.XValue = sfd.ServiceReportKeyData.NumOfShiftingsPerKm.ScaledValue;

                    

                    s.Elements.Add(el);

                    s.Element.ShapeType = ShapeType.Marker;




                    s.DefaultElement.Color = TheColorDictinary[sfd.Workname];
                    sco.Add(s);



                    s.Type = SeriesType.Marker;






                }

                
                theChart.XAxis.Scale = Scale.Normal;

                theChart=CreatDiagramFormating(theChart, "Fuel consumption");




                // Vehicle series are added before the trend so the trend ends up at the last
                // index.
                theChart.SeriesCollection.Add(sco);

                Series MinMaxSeries = sco.Calculate("", Calculation.Trend);

                MinMaxSeries.Type = SeriesType.Line;
                MinMaxSeries.DefaultElement.Marker.Visible = false;
                MinMaxSeries.DefaultElement.Color = Color.FromArgb(255, 0, 0);
                MinMaxSeries.Name = rm.GetString("SR_Trend");

                theChart.SeriesCollection.Add(MinMaxSeries);

                theChart.ChartArea.YAxis.Label.Text = "ltr / 100 km";
                theChart.ChartArea.XAxis.Label.Text = rm.GetString("RIOKeyData11");



                theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10),Color.Black);
                theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10),Color.Black);


                theChart.Width = 800;
                theChart.Height = 600;
                theChart.FileManager.ImageFormat = ImageFormat.Png;

                theChart.TitleBox.Visible = false;


                if (MakeItInteractive)
                {
                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    string tmpscript = "";
                    // Runs Count + 1 times, vi = 0 for the base image and vi = 1..Count for the
                    // vehicles in list order.
                    for (int vi = 0; vi <=ServiceFleetDataList.Count(); vi++)
                    {
                         fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_3" + "_vehcile_" + vi.ToString() + ".png");
                     
                        if(vi==0)
                        {
                            theChart.FileName = fname;
                    

                         theChart.FileManager.SaveImage();

                        }


                        // Only series vi - 1 stays visible; every other series, the trend
                        // included, is made fully transparent with no marker.
                        for (int j = 0; j < theChart.SeriesCollection.Count; j++)
                        {
                            theChart.SeriesCollection[j].DefaultElement.Transparency = 100;
                            theChart.SeriesCollection[j].DefaultElement.Marker.Visible = false;
                            if ((j == (vi - 1)) && (vi > 0))
                            {
                                theChart.SeriesCollection[j].DefaultElement.Transparency = 0;
                                theChart.SeriesCollection[j].DefaultElement.Marker.Visible = true;

                            }

                        }

                     


                        // Axis elements stay transparent for all later passes once the first
                        // vehicle pass sets them.
                        if (vi != 0)
                        {
                            theChart.XAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);
                            theChart.YAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);

                            theChart.XAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);
                            theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);





                        }

                        // The base pass brings back only the trend line, markers off, over the
                        // still visible axes.
                        if (vi == 0)
                        {
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Transparency = 0;
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Marker.Visible = false;
                        }

                        theChart.FileName = fname;

                        theChart.FileManager.SaveImage();

                        if (vi == 0)
                        {
                            addtochartcode += "<div>" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;



                        }
                        else
                        {
                            // Hidden overlay with id built from Image_XIdF3, RunID and vi, layered
                            // over the base image.
                            addtochartcode += "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='Image_XIdF3" + RunID.ToString() + "_vehcile_" + vi.ToString() + "'  >" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;

                            tmpscript += "<script type='text/javascript'> " + "SetServiceFleetLinkBlockStyle('Image_XIdF3" + RunID.ToString() + "_vehcile_" + vi.ToString() + "','Vehicle" + vi.ToString() + "SRid'); " + " </script>" + Environment.NewLine;

                        }



                        


                    }
                    // The container closes before the collected scripts, which reference the
                    // overlay ids above.
                    addtochartcode += "</div>" + tmpscript + Environment.NewLine;


                  

                    reportCode = addtochartcode;
                }

                else
                {

                    // Fixed name, so each non-interactive call overwrites the previous shiftings
                    // diagram file.
                    fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_3.png");

                    theChart.FileName = fname;


                    theChart.FileManager.SaveImage();





                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    addtochartcode += "<img src='File:///" + fname + "'>";
                    reportCode = addtochartcode + "</div>" + Environment.NewLine;

                }


                return reportCode;

            }


            catch (Exception e)
            {
                // Any exception ends with a debug log entry and an empty string for the caller.
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                return (""); ;
            }

        }

        /// <summary>
        /// Same diagram pipeline with average speed on the X axis, file prefix Fuel_Consumption_4
        /// and overlay ids starting with Image_XIdF4.
        /// </summary>
        public string GetFuelDiagramForAverageSpeed(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)
        {
            try
            {



                string reportCode = "";

                reportCode = "<br>";

                Chart theChart = new Chart();

                theChart.Application = Constant.dotNetChartingLicense.ToString();

                theChart.Type = ChartType.Combo;

                theChart.Size = new System.Drawing.Size(800, 600);

                theChart.DefaultSeries.Type = SeriesType.Marker;
                theChart.DefaultSeries.DefaultElement.Transparency = 100;

                theChart.DefaultSeries.Line.Width = 1;
                theChart.DefaultElement.Marker.Visible = true;

                string fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_4" + RunID.ToString() + ".png");

                SeriesCollection sco = new SeriesCollection();


                // One single-point series per entry, so overlay vi again shows list entry vi - 1.
                foreach (DIWAServiceReportData sfd in ServiceFleetDataList)
                {

                    
                    Element el = new Element();

                    Series s = new Series();

                    s.Name = TheDisplayname[sfd.Workname];

                    el.Color = TheColorDictinary[sfd.Workname];
               
                    el.ShapeType = ShapeType.Marker;

                    el.YValue = sfd.ServiceReportKeyData.FuelConsumptiomPer_100km.ScaledValue;

                    // X is the AverageSpeedSORT ScaledValue; an entry averaging 45 on that scale
                    // at 29 l/100 km plots at (45, 29).
                    el.XValue = sfd.ServiceReportKeyData.AverageSpeedSORT.ScaledValue;

                 


                    s.Elements.Add(el);

                    s.Element.ShapeType = ShapeType.Marker;


                    s.DefaultElement.Color = TheColorDictinary[sfd.Workname];
                    sco.Add(s);



                    s.Type = SeriesType.Marker;






                }



                theChart.XAxis.Scale = Scale.Normal;

                theChart=CreatDiagramFormating(theChart , "Fuel consumption");

                // Vehicle series go in before the trend, placing the trend at index Count.
                theChart.SeriesCollection.Add(sco);

                Series MinMaxSeries = sco.Calculate("", Calculation.Trend);

                MinMaxSeries.Type = SeriesType.Line;
                MinMaxSeries.DefaultElement.Marker.Visible = false;
                MinMaxSeries.DefaultElement.Color = Color.FromArgb(255, 0, 0);
                MinMaxSeries.Name = rm.GetString("SR_Trend");

                theChart.SeriesCollection.Add(MinMaxSeries);

                theChart.ChartArea.YAxis.Label.Text = "ltr / 100 km";
                theChart.ChartArea.XAxis.Label.Text = rm.GetString("SR_AvgSpeed");



                theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Black);
                theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Black);


                theChart.Width = 800;
                theChart.Height = 600;
                theChart.FileManager.ImageFormat = ImageFormat.Png;

                theChart.TitleBox.Visible = false;



                if (MakeItInteractive)
                {
                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    string tmpscript = "";
                    // Count + 1 passes: the base image first, then one image per vehicle.
                    for (int vi = 0; vi <= ServiceFleetDataList.Count(); vi++)
                    {

                         fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_4"+"_vehcile_"+vi.ToString() + ".png");

                        if (vi == 0)
                        {
                            theChart.FileName = fname;
                        

                            theChart.FileManager.SaveImage();

                        }


                        // Hides all series and shows only series vi - 1, so each vehicle image
                        // carries a single marker.
                        for (int j = 0; j < theChart.SeriesCollection.Count; j++)
                        {
                            theChart.SeriesCollection[j].DefaultElement.Transparency = 100;
                            theChart.SeriesCollection[j].DefaultElement.Marker.Visible = false;
                            if ((j == (vi - 1)) && (vi > 0))
                            {
                                theChart.SeriesCollection[j].DefaultElement.Transparency = 0;
                                theChart.SeriesCollection[j].DefaultElement.Marker.Visible = true;

                            }

                        }



                        // Axes turn transparent from the first vehicle pass on and stay so,
                        // leaving them visible only in image 0.
                        if (vi != 0)
                        {
                            theChart.XAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);
                            theChart.YAxis.DefaultTick.SetAllColors(System.Drawing.Color.Transparent);

                            theChart.XAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Line.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label.Color = System.Drawing.Color.Transparent;
                            theChart.YAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);
                            theChart.XAxis.Label = new dotnetCHARTING.WinForms.Label(theChart.XAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);





                        }

                        // For image 0 only the trend line is restored, without markers.
                        if (vi == 0)
                        {
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Transparency = 0;
                            theChart.SeriesCollection[theChart.SeriesCollection.Count - 1].DefaultElement.Marker.Visible = false;
                        }



                        theChart.FileName = fname;

                        theChart.FileManager.SaveImage();

                        if (vi == 0)
                        {
                            addtochartcode += "<div>" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;



                        }
                        else
                        {
                            // Overlay div starts hidden; the id from Image_XIdF4, RunID and vi is
                            // what the script call below refers to.
                            addtochartcode += "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='Image_XIdF4" + RunID.ToString() + "_vehcile_" + vi.ToString() + "'  >" + Environment.NewLine;
                            addtochartcode += "<img src='File:///" + fname + "'>";
                            addtochartcode += "</div>" + Environment.NewLine;
                            tmpscript += "<script type='text/javascript'> " + "SetServiceFleetLinkBlockStyle('Image_XIdF4" + RunID.ToString() + "_vehcile_" + vi.ToString() +  "','Vehicle" + vi.ToString() + "SRid'); " + " </script>" + Environment.NewLine;

                        }







                    }
                    addtochartcode += "</div>" + tmpscript + Environment.NewLine;

                  

                    reportCode = addtochartcode;
                }

                else
                {
                    // Fixed name, so each non-interactive call overwrites the previous
                    // average-speed diagram file.
                    fname = System.IO.Path.Combine(ImagesPath, "Fuel_Consumption_4.png");

                    theChart.FileName = fname;


                    theChart.FileManager.SaveImage();





                    string addtochartcode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                    addtochartcode += "<img src='File:///" + fname + "'>";
                    reportCode = addtochartcode + "</div>" + Environment.NewLine;

                }




                return reportCode;

            }
        

            catch (Exception e)
            {
                // On failure the exception is written to the debug output and an empty string is
                // returned.
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                return (""); ;
            }

        }







    }

}
