using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using VALLAREX.BasicApplicationLayer.IO.HTML;

using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>
        /// Returns HTML that embeds the adaption chart as one or more PNG images saved under
        /// ImagesPath. Each entry of AdaptionData becomes one series. The first entry's series owns
        /// eight elements, M0 to M7, and every entry adds one VerticalLine subvalue to each of
        /// those elements at its ValueM0 to ValueM7. With MultiGraphics and more than one vehicle,
        /// the method writes a base image and one overlay per vehicle. Otherwise it writes a single
        /// image named after ID_name.
        /// </summary>
        private string CreateAdaptionFleetChart(List<AdaptionTransferClass> AdaptionData, string Title_YAxis,
                                                string ID_name, bool MultiGraphics)
        {
            // Taken before the loop and used only to pick the output mode: a count of 0 or 1
            // always takes the single-image branch.
            int NrOfVehicles = AdaptionData.Count;

            string HTMLCode = "";

            // adjust dimension
            int MarkerLength = 50;
            // Marker styling shared by all 16 subvalue setups below; changing these values changes
            // every vehicle's marker lines alike.
            int MarerLineWidth = 2;
            // The Y axis is fixed to the symmetric range -3..3 further down (Maximum = Ytop,
            // Minimum = YBottom).
            int Ytop = 3;
            int YBottom = -Ytop;

            int GraphicsWidth = 600;
            int GraphicsHeight = 500;

            // main chart:
            dotnetCHARTING.WinForms.Chart mainChart1 = null;
            mainChart1 = new dotnetCHARTING.WinForms.Chart();
            mainChart1.Width = GraphicsWidth;
            mainChart1.Height = GraphicsHeight;

            // series:
            dotnetCHARTING.WinForms.SeriesCollection sc1 = new dotnetCHARTING.WinForms.SeriesCollection();

            // Becomes true after the first data set, so exactly one series, at index 0 of sc1,
            // carries the M0..M7 elements that all the others hang their markers on.
            bool First = false;

            foreach (AdaptionTransferClass thisDataSet in AdaptionData)
            {
                dotnetCHARTING.WinForms.Series s1 = new dotnetCHARTING.WinForms.Series();


                // Both lookups are keyed by the data set's Workname, so every Workname in
                // AdaptionData must have an entry in TheDisplayname and TheColorDictinary.
                s1.Name = TheDisplayname[thisDataSet.Workname];
                s1.DefaultElement.Color = TheColorDictinary[thisDataSet.Workname];

                if (First == false)
                {
                    // The first series is an AreaLine and holds the elements. Later series are
                    // Marker series with no elements of their own (see else branch).
                    s1.Type = dotnetCHARTING.WinForms.SeriesType.AreaLine;
                    First = true;

                    // Each element holds one marker position. Its own YValue of 5 lies above the
                    // axis maximum of 3 and it gets Transparency 100, while the VerticalLine
                    // subvalue at the data set's ValueM0 draws the marker.
                    dotnetCHARTING.WinForms.Element e1 = new dotnetCHARTING.WinForms.Element(); // M0
                    e1.Name = "M0"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_1 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM0);
                    subValue_0_1.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_1.Line.Length = MarkerLength;
                    subValue_0_1.Line.Width = MarerLineWidth;
                    subValue_0_1.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_1);
                    s1.Elements.Add(e1);


                    // Repeats the M0 setup for M1..M7; element order here fixes the indices 0..7
                    // used as sc1[0][k] below.
                    e1 = new dotnetCHARTING.WinForms.Element(); // M1
                    e1.Name = "M1"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_2 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM1);
                    subValue_0_2.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_2.Line.Length = MarkerLength;
                    subValue_0_2.Line.Width = MarerLineWidth;
                    subValue_0_2.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_2);
                    s1.Elements.Add(e1);


                    e1 = new dotnetCHARTING.WinForms.Element(); // M2
                    e1.Name = "M2"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_3 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM2);
                    subValue_0_3.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_3.Line.Length = MarkerLength;
                    subValue_0_3.Line.Width = MarerLineWidth;
                    subValue_0_3.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_3);
                    s1.Elements.Add(e1);


                    e1 = new dotnetCHARTING.WinForms.Element(); // M3
                    e1.Name = "M3"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_4 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM3);
                    subValue_0_4.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_4.Line.Length = MarkerLength;
                    subValue_0_4.Line.Width = MarerLineWidth;
                    subValue_0_4.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_4);
                    s1.Elements.Add(e1);


                    e1 = new dotnetCHARTING.WinForms.Element(); // M4
                    e1.Name = "M4"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_5 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM4);
                    subValue_0_5.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_5.Line.Length = MarkerLength;
                    subValue_0_5.Line.Width = MarerLineWidth;
                    subValue_0_5.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_5);
                    s1.Elements.Add(e1);


                    e1 = new dotnetCHARTING.WinForms.Element(); // M5
                    e1.Name = "M5"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_6 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM5);
                    subValue_0_6.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_6.Line.Length = MarkerLength;
                    subValue_0_6.Line.Width = MarerLineWidth;
                    subValue_0_6.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_6);
                    s1.Elements.Add(e1);


                    e1 = new dotnetCHARTING.WinForms.Element(); // M6
                    e1.Name = "M6"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_7 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM6);
                    subValue_0_7.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_7.Line.Length = MarkerLength;
                    subValue_0_7.Line.Width = MarerLineWidth;
                    subValue_0_7.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_7);
                    s1.Elements.Add(e1);


                    e1 = new dotnetCHARTING.WinForms.Element(); // M7
                    e1.Name = "M7"; e1.YValue = 5; e1.Transparency = 100;
                    dotnetCHARTING.WinForms.SubValue subValue_0_8 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM7);
                    subValue_0_8.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0_8.Line.Length = MarkerLength;
                    subValue_0_8.Line.Width = MarerLineWidth;
                    subValue_0_8.Line.Color = TheColorDictinary[thisDataSet.Workname];
                    e1.SubValues.Add(subValue_0_8);
                    s1.Elements.Add(e1);
                }
                else
                {
                    // Later data sets only contribute a named, coloured series for the legend and
                    // visibility switching; their marker lines are attached to the first series'
                    // elements below.
                    s1.Type = dotnetCHARTING.WinForms.SeriesType.Marker;

                    // These eight subvalues mirror the M0..M7 setup of the first data set, using
                    // this data set's values and colour.
                    dotnetCHARTING.WinForms.SubValue subValue_0 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM0);
                    subValue_0.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_0.Line.Length = MarkerLength;
                    subValue_0.Line.Width = MarerLineWidth;
                    subValue_0.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_1 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM1);
                    subValue_1.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_1.Line.Length = MarkerLength;
                    subValue_1.Line.Width = MarerLineWidth;
                    subValue_1.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_2 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM2);
                    subValue_2.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_2.Line.Length = MarkerLength;
                    subValue_2.Line.Width = MarerLineWidth;
                    subValue_2.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_3 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM3);
                    subValue_3.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_3.Line.Length = MarkerLength;
                    subValue_3.Line.Width = MarerLineWidth;
                    subValue_3.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_4 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM4);
                    subValue_4.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_4.Line.Length = MarkerLength;
                    subValue_4.Line.Width = MarerLineWidth;
                    subValue_4.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_5 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM5);
                    subValue_5.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_5.Line.Length = MarkerLength;
                    subValue_5.Line.Width = MarerLineWidth;
                    subValue_5.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_6 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM6);
                    subValue_6.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_6.Line.Length = MarkerLength;
                    subValue_6.Line.Width = MarerLineWidth;
                    subValue_6.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    dotnetCHARTING.WinForms.SubValue subValue_7 = dotnetCHARTING.WinForms.SubValue.FromValue(thisDataSet.ValueM7);
                    subValue_7.Type = dotnetCHARTING.WinForms.SubValueType.VerticalLine;
                    subValue_7.Line.Length = MarkerLength;
                    subValue_7.Line.Width = MarerLineWidth;
                    subValue_7.Line.Color = TheColorDictinary[thisDataSet.Workname];

                    // Appending to the first series' elements keeps the invariant that
                    // SubValues[k] of every element belongs to the k-th data set: index 0 came
                    // from the first data set, and each later one appends in loop order. The
                    // visibility loop below relies on this.
                    sc1[0][0].SubValues.Add(subValue_0);
                    sc1[0][1].SubValues.Add(subValue_1);
                    sc1[0][2].SubValues.Add(subValue_2);
                    sc1[0][3].SubValues.Add(subValue_3);
                    sc1[0][4].SubValues.Add(subValue_4);
                    sc1[0][5].SubValues.Add(subValue_5);
                    sc1[0][6].SubValues.Add(subValue_6);
                    sc1[0][7].SubValues.Add(subValue_7);
                }

                // Series are added in data-set order, so mainChart1.SeriesCollection[i] and
                // SubValues[i] refer to the same vehicle.
                sc1.Add(s1);
            }

            mainChart1.SeriesCollection.Add(sc1);

            // Combo lets the AreaLine series and the Marker series share one chart.
            mainChart1.Type = dotnetCHARTING.WinForms.ChartType.Combo;
            mainChart1.YAxis.Maximum = Ytop; // Max
            mainChart1.YAxis.Minimum = YBottom; // Min
            mainChart1.TitleBox.Visible = false;

            // CreatDiagramFormating returns the chart to keep using. The Y-axis label is set again
            // right after, so it is not left to whatever that call applied.
            mainChart1 = CreatDiagramFormating(mainChart1, Title_YAxis);
            mainChart1.YAxis.Label = new dotnetCHARTING.WinForms.Label(Title_YAxis, new System.Drawing.Font("Arial", 10), Color.Black);

            // mutiple images, with marktes:

            if (MultiGraphics && NrOfVehicles > 1)
            {
                // The outer div is relatively positioned so the absolutely positioned per-vehicle
                // overlays added below stack at its top-left corner, over the base image.
                HTMLCode = "<div style='position: relative;  top: 0px; left: 0px; '>" + Environment.NewLine;
                string JSString = "";

                // The bound is inclusive, so NrOfVehicles + 1 images are written: image 0 is the
                // base, and image n (1..NrOfVehicles) shows vehicle n, i.e. series n-1. For 3
                // vehicles that is files _vehicle_0 to _vehicle_3.
                for (int TheImage = 0; TheImage <= NrOfVehicles; TheImage++)
                {
                    string ChartImagePath = Path.Combine(ImagesPath, ID_name + "_vehicle_" + TheImage.ToString() + ".png");

                    if (TheImage == 0)
                    {
                        // Before anything is hidden, the full chart with all vehicles is saved
                        // once under a separate "_vehcile_ FullGraphic.png" name. This file is not
                        // included in the returned HTML.
                        mainChart1.FileName = Path.Combine(ImagesPath, ID_name + "_vehcile_ FullGraphic.png"); //out put image to the cotainer.
                        mainChart1.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;

                        mainChart1.FileManager.SaveImage();
                    }


                    // Hides every series and all of its marker lines, then re-enables only the
                    // series whose index is TheImage - 1. For TheImage == 0 nothing is re-enabled,
                    // so image 0 shows only axes and labels.
                    for (int i = 0; i < mainChart1.SeriesCollection.Count; i++)
                    {
                        mainChart1.SeriesCollection[i].DefaultElement.Transparency = 100;
                        // Indexing SubValues[i] assumes element k has one subvalue per series, in
                        // series order. That holds because of how they were added above.
                        sc1[0][0].SubValues[i].Line.Visible = false;
                        sc1[0][1].SubValues[i].Line.Visible = false;
                        sc1[0][2].SubValues[i].Line.Visible = false;
                        sc1[0][3].SubValues[i].Line.Visible = false;
                        sc1[0][4].SubValues[i].Line.Visible = false;
                        sc1[0][5].SubValues[i].Line.Visible = false;
                        sc1[0][6].SubValues[i].Line.Visible = false;
                        sc1[0][7].SubValues[i].Line.Visible = false;

                        // Example with TheImage == 2: only i == 1, the second vehicle, gets
                        // Transparency 0 and visible lines.
                        if (i == TheImage - 1 && TheImage > 0)
                        {
                            mainChart1.SeriesCollection[i].DefaultElement.Transparency = 0;
                            sc1[0][0].SubValues[i].Line.Visible = true;
                            sc1[0][1].SubValues[i].Line.Visible = true;
                            sc1[0][2].SubValues[i].Line.Visible = true;
                            sc1[0][3].SubValues[i].Line.Visible = true;
                            sc1[0][4].SubValues[i].Line.Visible = true;
                            sc1[0][5].SubValues[i].Line.Visible = true;
                            sc1[0][6].SubValues[i].Line.Visible = true;
                            sc1[0][7].SubValues[i].Line.Visible = true;
                        }
                    }

                    // From the first overlay on, the axes, ticks and Y label are made transparent,
                    // so overlay images add only one vehicle's markers on top of the base image.
                    // These settings are never reset, so they stay in effect for all later
                    // overlays.
                    if (TheImage != 0)
                    {
                        mainChart1.XAxis.DefaultTick.SetAllColors(Color.Transparent);
                        mainChart1.YAxis.DefaultTick.SetAllColors(Color.Transparent);
                        mainChart1.XAxis.Line.Color = Color.Transparent;
                        mainChart1.YAxis.Line.Color = Color.Transparent;
                        mainChart1.YAxis.Label.Color = Color.Transparent;
                        // The label is replaced by a new Label built from the old text with a
                        // transparent colour, so the text no longer shows in overlay images.
                        mainChart1.YAxis.Label = new dotnetCHARTING.WinForms.Label(mainChart1.YAxis.Label.Text, new System.Drawing.Font("Arial", 10), Color.Transparent);
                    }

                    mainChart1.FileName = ChartImagePath; //out put image to the cotainer.
                    mainChart1.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;

                    mainChart1.FileManager.SaveImage();


                    // Image 0 is emitted as a normal, always visible block that defines the layout
                    // size.
                    if (TheImage == 0)
                    {
                        HTMLCode += "<div>" + Environment.NewLine;
                        HTMLCode += "<img src='File:///" + ChartImagePath + "'><br>";
                        HTMLCode += "</div>" + Environment.NewLine;
                    }
                    else
                    {
                        // Overlays start with display: none and sit at z-index 1 over the base
                        // image. The div id combines ID_name, "_vehcile_" and the vehicle number,
                        // and the script call below uses the same id.
                        HTMLCode += "<div style='position: absolute; top: 0px; left: 0px;   z-index: 1; display: none; ' id='" + ID_name + "_vehcile_" + TheImage.ToString() + "'  >" + Environment.NewLine;
                        HTMLCode += "<img src='File:///" + ChartImagePath + "'><br>";
                        HTMLCode += "</div>" + Environment.NewLine;

                        // Scripts are collected separately and appended after the closing div, so
                        // each call runs after all overlay divs exist. Each call pairs overlay n
                        // with the element id "Vehicle<n>SRid".
                        JSString += "<script type='text/javascript'> SetServiceFleetLinkBlockStyle('" + ID_name + "_vehcile_" + TheImage.ToString() + "','Vehicle" + TheImage.ToString() + "SRid');  </script>" + Environment.NewLine;

                    }
                }
                // Closes the relative container opened before the loop.
                HTMLCode += "</div>" + JSString;
            }
            else
            {
                // The single-image path saves the chart as it stands, with all series and markers
                // visible. This path is also taken when AdaptionData is empty or has one entry.
                string ChartImagePath = Path.Combine(ImagesPath, ID_name + " FullGraphic.png");
                mainChart1.FileName = ChartImagePath; //out put image to the cotainer.
                mainChart1.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;

                mainChart1.FileManager.SaveImage();
                HTMLCode += "<div>" + Environment.NewLine;
                HTMLCode += "<img src='File:///" + ChartImagePath + "'><br>";
                HTMLCode += "</div>" + Environment.NewLine;
            }

            return HTMLCode;
        }

        /// <summary>
        /// Returns the event-memory page for one vehicle by dispatching on the exact runtime type
        /// of OriginalDataObject. Because GetType() is compared for equality, a subclass of any
        /// listed type falls through to the SR_NA message. Only the DIWA5, DIWA3_E310 and DIWA5H
        /// pages receive nr. Any exception, including a null OriginalDataObject, is logged and also
        /// yields the SR_NA message.
        /// </summary>
        private string GetHTMLCodeSingleEventDataTab(DIWAServiceReportData dataObject, int nr, BackgroundWorker worker)
        {
            try
            {
                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA5_ECUFile))
                {
                    KWP_DIWA5_ECUFile theData = dataObject.OriginalDataObject as KWP_DIWA5_ECUFile;

                    // A fresh page generator is created per call, rooted at strPathHTMLReport.
                    Pages.DIWA5.ReportPageEventMemory pagePage = new Pages.DIWA5.ReportPageEventMemory(strPathHTMLReport);

                    return pagePage.CreatePageHTMLCode(theData, nr);

                }
                else if (dataObject.OriginalDataObject.GetType() == typeof(UDS_DIWA6_ECUFile))
                {
                    UDS_DIWA6_ECUFile theData = dataObject.OriginalDataObject as UDS_DIWA6_ECUFile;
                    Pages.DIWA6_UDS.ReportPageEventMemory pagePage = new Pages.DIWA6_UDS.ReportPageEventMemory(strPathHTMLReport);

                    return pagePage.CreatePageHTMLCode(theData);
                }
                else if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                {
                    KWP_DIWA3_E310_ECUFile theData = dataObject.OriginalDataObject as KWP_DIWA3_E310_ECUFile;
                    Pages.DIWA3.ReportPageEventMemory pagePage = new Pages.DIWA3.ReportPageEventMemory(strPathHTMLReport);

                    return pagePage.CreatePageHTMLCode(theData, nr);
                }
                else if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA5H_ECUFile))
                {
                    KWP_DIWA5H_ECUFile theData = dataObject.OriginalDataObject as KWP_DIWA5H_ECUFile;
                    Pages.DIWA5H.ReportPageEventMemory pagePage = new Pages.DIWA5H.ReportPageEventMemory(strPathHTMLReport);

                    return pagePage.CreatePageHTMLCode(theData, nr);
                }
                else if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA3_E200_ECUFile))
                {
                    KWP_DIWA3_E200_ECUFile theData = dataObject.OriginalDataObject as KWP_DIWA3_E200_ECUFile;
                    Pages.DIWA3_E2.ReportPageEventMemory pagePage = new Pages.DIWA3_E2.ReportPageEventMemory(strPathHTMLReport);

                    return pagePage.CreatePageHTMLCode(theData);
                }
                else
                    return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.H1).ToString();
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.H1).ToString();
            }
        }

        /// <summary>
        /// Builds the fleet event-memory summary. It returns the SR_EMOV notice, a line break, then
        /// a table with 6 rows (header, errors, faults, notes, early warnings, events) and Count +
        /// 2 columns. Column 0 holds the row legends, column i + 1 holds vehicle i, and the last
        /// column is an empty spacer. For an empty list the loop never runs, so none of the cells
        /// below are filled in.
        /// </summary>
        private string GetHTMLCodeEventDataFleet(List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)
        {
            try
            {
                // Produced by GetCommentHTMLString, which returns an empty string on failure, so
                // the table is still returned without the notice.
                string WarningString = GetCommentHTMLString(rm.GetString("SR_EMOV"));
                int WitdhFormNamesCol = 300;


                // Column count example: 3 vehicles give columns 0 (legend), 1..3 (vehicles) and 4
                // (spacer).
                HtmlTabField[,] _eventMemTable = new HtmlTabField[6, 2 + ServiceFleetDataList.Count];
                string JSString = "";

                for (int i = 0; i < ServiceFleetDataList.Count; i++)
                {
                    // The legend column, header row and spacer cells do not depend on i; they are
                    // simply rewritten on every pass.
                    _eventMemTable[0, 0].format = Constant.FormatVLegendBright;
                    _eventMemTable[0, 0].format.width = WitdhFormNamesCol;
                    _eventMemTable[0, 1 + i].format = Constant.FormatVLegendBright;
                    _eventMemTable[0, 0].value = rm.GetString("SR_EventMem");
                    // The header cell shows TheDisplaynameInt[i] and a tooltip with that vehicle's
                    // reduced header table, so TheDisplaynameInt needs at least as many entries as
                    // the list.
                    _eventMemTable[0, 1 + i].value = CreateToolTipHTMLCode(TheDisplaynameInt[i], objPageHeaderGen.GetSignleReducedHeaderHTMLTab(ServiceFleetDataList[i]));
                    _eventMemTable[0, 1 + ServiceFleetDataList.Count].value = "&nbsp;";
                    _eventMemTable[0, 1 + ServiceFleetDataList.Count].format = Constant.FormatEmptyValue;

                    _eventMemTable[1, 0].value = rm.GetString("SR_Errors");
                    // When event-memory data is not valid, each count cell shows "n.a." instead of
                    // a number. The colouring checks that follow still read the counts.
                    if (ServiceFleetDataList[i].ServiceReportEventMem.DataIsValid == true)
                    {
                        _eventMemTable[1, 1 + i].value = ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentErrors.ToString();
                    }
                    else
                        _eventMemTable[1, 1 + i].value = "n.a.";
                    _eventMemTable[1, 0].format = Constant.FormatVLegendeBright;
                    _eventMemTable[1, 1 + i].format = Constant.FormatValueBright;
                    _eventMemTable[1, 1 + i].format.align = Alignment.Center;
                    // Error counts turn red only when the vehicle's overall event-memory state is
                    // Error, and yellow only when it is Warning. A zero count is never
                    // highlighted.
                    if (ServiceFleetDataList[i].EventMemState == DIWAServiceReportDataState.Error && ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentErrors != 0)
                    {
                        _eventMemTable[1, 1 + i].format = Constant.FormatHLegendRed;
                    }
                    else if (ServiceFleetDataList[i].EventMemState == DIWAServiceReportDataState.Warning && ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentErrors != 0)
                    {
                        _eventMemTable[1, 1 + i].format = Constant.FormatHLegendYellow;
                    }

                    _eventMemTable[2, 0].value = rm.GetString("SR_Faults");
                    if (ServiceFleetDataList[i].ServiceReportEventMem.DataIsValid == true)
                    {
                        _eventMemTable[2, 1 + i].value = ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentFaults.ToString();
                    }
                    else
                        _eventMemTable[2, 1 + i].value = "n.a.";
                    _eventMemTable[2, 0].format = Constant.FormatVLegendeBright;
                    _eventMemTable[2, 1 + i].format = Constant.FormatValueBright;
                    _eventMemTable[2, 1 + i].format.align = Alignment.Center;
                    // Faults and early warnings are highlighted yellow only in the Warning state.
                    // Notes and events rows are never highlighted.
                    if (ServiceFleetDataList[i].EventMemState == DIWAServiceReportDataState.Warning && ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentFaults != 0)
                    {
                        _eventMemTable[2, 1 + i].format = Constant.FormatHLegendYellow;
                    }

                    _eventMemTable[3, 0].value = rm.GetString("SR_Notes");
                    if (ServiceFleetDataList[i].ServiceReportEventMem.DataIsValid == true)
                    {
                        _eventMemTable[3, 1 + i].value = ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentNotes.ToString();
                    }
                    else
                        _eventMemTable[3, 1 + i].value = "n.a.";
                    _eventMemTable[3, 0].format = Constant.FormatVLegendeBright;
                    _eventMemTable[3, 1 + i].format = Constant.FormatValueBright;
                    _eventMemTable[3, 1 + i].format.align = Alignment.Center;

                    _eventMemTable[4, 0].value = rm.GetString("SR_EarlyWarn");
                    if (ServiceFleetDataList[i].ServiceReportEventMem.DataIsValid == true)
                    {
                        _eventMemTable[4, 1 + i].value = ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentEarlyWarnings.ToString();
                    }
                    else
                        _eventMemTable[4, 1 + i].value = "n.a.";
                    _eventMemTable[4, 0].format = Constant.FormatVLegendeBright;
                    _eventMemTable[4, 1 + i].format = Constant.FormatValueBright;
                    _eventMemTable[4, 1 + i].format.align = Alignment.Center;
                    if (ServiceFleetDataList[i].EventMemState == DIWAServiceReportDataState.Warning && ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentEarlyWarnings != 0)
                    {
                        _eventMemTable[4, 1 + i].format = Constant.FormatHLegendYellow;
                    }

                    _eventMemTable[5, 0].value = rm.GetString("SR_Events");
                    if (ServiceFleetDataList[i].ServiceReportEventMem.DataIsValid == true)
                    {
                        _eventMemTable[5, 1 + i].value = ServiceFleetDataList[i].ServiceReportEventMem.NrOfCurrentEvents.ToString();
                    }
                    else
                        _eventMemTable[5, 1 + i].value = "n.a.";
                    _eventMemTable[5, 0].format = Constant.FormatVLegendeBright;
                    _eventMemTable[5, 1 + i].format = Constant.FormatValueBright;
                    _eventMemTable[5, 1 + i].format.align = Alignment.Center;

                    // With interactivity, one script per vehicle links column i + 1 of
                    // EventDataTable to "Vehicle<i+1>SRid". Without it, JSString is reset on every
                    // pass and stays empty.
                    if (MakeItInteractive == true)
                        JSString += "<script type='text/javascript'> SetServiceFleetKeyDataTableStyle('EventDataTable','Vehicle" + (i + 1).ToString() + "SRid'," + (i + 1).ToString() + ");  </script>";
                    else
                        JSString = "";
                }

                // The table id "EventDataTable" must match the id used in the script calls above.
                return WarningString + "<br>" + HTMLWriter.Table(_eventMemTable, "EventDataTable").ToString() + JSString;
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.H1).ToString();
            }
        }


        /// <summary>
        /// Returns the text cell shown next to a measured value. Example, state not NA, Unit "bar",
        /// Limit 2.5, LimitIsMax: "max. limit: 2.5  /  bar". With ShowLimits false it is just
        /// "bar". With an empty Unit, the text is " max. limit: 2.5", or empty when limits are
        /// hidden. For STATE.NA the cell holds only Unit.
        /// </summary>
        private HtmlTabField GetInfoText(string Unit, double Limit, STATE state, bool LimitIsMax, bool ShowLimits)
        {
            HtmlTabField theText;
            theText = new HtmlTabField();
            theText.format = Constant.FormatValueBright;
            theText.format.align = Alignment.Left;
            if (state != STATE.NA && Unit != "")
            {
                // The max and min variants differ in the spacing before the slash.
                // Limit.ToString() uses the current culture, so the decimal separator may be a
                // comma.
                if (LimitIsMax)
                    theText.value = "max. limit: " + Limit.ToString() + "  /  " + Unit;
                else
                    theText.value = "min. limit: " + Limit.ToString() + " /  " + Unit;

                // Hiding limits overrides the text just built and keeps only the unit.
                if (!ShowLimits)
                    theText.value = Unit;

            }
            else if (state != STATE.NA)
            {
                if (LimitIsMax)
                    theText.value = " max. limit: " + Limit.ToString();
                else
                    theText.value = " min. limit: " + Limit.ToString();
                if (!ShowLimits)
                    theText.value = "";
            }
            else
            {
                theText.value = Unit;
            }

            // A blank result becomes "&nbsp" so the cell is not rendered empty.
            if (theText.value.Trim() == "")
                theText.value = "&nbsp";

            return theText;
        }

        /// <summary>
        /// Maps a state to a cell format: WARNING gives the yellow legend format, ERROR the red
        /// one, and OK or any other state the bright value format. When MarkStates is false, every
        /// state uses the bright value format. The result is always centred. The format created on
        /// the first line is always replaced by one of the Constant formats.
        /// </summary>
        private HtmlTabFieldFormat GetCellStateFormat(STATE value, bool MarkStates)
        {
            HtmlTabFieldFormat theFormat;
            theFormat = new HtmlTabFieldFormat();
            if (value == STATE.WARNING)
            {
                theFormat = Constant.FormatHLegendYellow;
            }
            else if (value == STATE.OK)
            {
                theFormat = Constant.FormatValueBright;
            }
            else if (value == STATE.ERROR)
            {
                theFormat = Constant.FormatHLegendRed;
            }
            else
            {
                theFormat = Constant.FormatValueBright;
            }
            if (MarkStates == false)
                theFormat = Constant.FormatValueBright;

            theFormat.align = Alignment.Center;
            return theFormat;
        }

        /// <summary>
        /// Wraps a description in a one-row, two-cell comment-style table: a fixed 30-wide info
        /// icon cell and a text cell with width -1. The icon path is relative ("../images/"), so it
        /// resolves against the location of the page that contains this HTML. On any exception the
        /// error is logged and an empty string is returned, so callers just lose the note.
        /// </summary>
        private string GetCommentHTMLString(string Desciption)
        {
            try
            {
                HtmlTabField[,] _tab = new HtmlTabField[1, 2];

                _tab[0, 0].value = "<img src='../images/infoinf.gif'>";
                _tab[0, 1].value = Desciption;

                _tab[0, 0].format.align = Alignment.Left;
                _tab[0, 0].format.classe = HtmlStyle.comment;
                _tab[0, 0].format.valign = Valignment.Middle;
                _tab[0, 0].format.width = 30;
                _tab[0, 0].format.prozent = false;

                _tab[0, 1].format.align = Alignment.Left;
                _tab[0, 1].format.classe = HtmlStyle.comment;
                _tab[0, 1].format.valign = Valignment.Middle;
                _tab[0, 1].format.width = -1;
                _tab[0, 1].format.prozent = false;

                return HTMLWriter.Table(_tab, 0, 0, 100, true).ToString();
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
                return "";
            }
        }


    }
}
