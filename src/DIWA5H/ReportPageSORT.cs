/*
 * Builds the SORT report page for a DIWA5H ECU file. CreatePage generates the header tab, lets
 * CreateSORTDiagrams fill strHTMLCodeContent, and writes both with WriteHTMLPage.
 * CreateSORTDiagrams reads three runtime values and corrects two of them for data versions below
 * 7. It then range-checks them and calls CreatePictureTimeSORT three times, each call plotting one
 * pair of the values. CreatePictureTimeSORT marks the point with a crosshair on a background
 * bitmap, or writes an out-of-range note on an empty background, and saves a PNG into the SORT
 * subfolder. Diagram failures become a message in the page; page-write failures become a
 * PageIOError result.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public class ReportPageSORT:ReportPage
    {
        enum SORTDiagramTypes
        {
            SpeedStops,
            SpeedTime,
            TimeStops
        }

        public ReportPageSORT(string path)
        {
            strPathHTMLReport = path;

            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageSORT);
        }

        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.SORT, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // CreateSORTDiagrams handles its own errors by leaving a message in
                // strHTMLCodeContent, so data or drawing problems still end in a page file and a
                // valid result.
                CreateSORTDiagrams(dataObject);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                ReportPageResult res = new ReportPageResult();
                res.ResultIsValid = true;
                return res;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.Message = ex.Message.ToString();
                res.PageState = ReportPageState.PageIOError;
                res.ResultIsValid = false;
                return res;
            }

        }

        private void CreateSORTDiagrams(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                // Diagrams need both the runtime block and its first data field to be valid;
                // otherwise only the SORT_Invalid message is shown.
                if (dataObject.RuntimeData.DataIsValid && dataObject.RuntimeData.DataFields[0].DataIsValid)
                {
                    Directory.CreateDirectory(Path.Combine(this.strPathHTMLReport, "SORT"));

                    // FileName1 goes with SpeedStops, FileName with SpeedTime and FileName2 with
                    // TimeStops, matching the order of the three calls and of the img tags below.
                    string FileName2 = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTts);
                    string FileName1 = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvs);
                    string FileName = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvt);

                    double Value1 = dataObject.RuntimeData.DataFields[0].Values[19, 0] / 10;
                    double Value2 = dataObject.RuntimeData.DataFields[0].Values[22, 0] / 10;
                    double Value3 = dataObject.RuntimeData.DataFields[0].Values[26, 0] / 10;

                    // The version correction runs before the range checks, so the checks apply to
                    // the scaled values; e.g. a Value3 of 44 becomes 55 and fails the limit of 50.
                    if (dataObject.RuntimeData.Version < 7)
                    {
                        Value1 *= 0.8;
                        Value3 *= 1.25;
                    }

                    // Value4 is the complement of Value2 to 100: Value2 = 70 gives 30, while
                    // Value2 = 40 gives 60, which fails the check below.
                    double Value4 = 100 - Value2;

                    // Each flag belongs to one diagram. A value out of range clears the flags of
                    // both diagrams that plot it: Value3 affects diagrams 1 and 2, Value1 affects
                    // 1 and 3, and Value4 affects 2 and 3.
                    bool Available1= true;
                    bool Available2= true;
                    bool Available3= true;

                    if ((Value3 > 50) || (Value3 < 0))
                    {
                        Available1 = false;
                        Available2 = false;

                    }
                    if ((Value1 > 10) || (Value1 < 0)) // gewünschter Wert kann nicht grösser als 10 werden
                    {
                        Available1 = false;
                        Available3 = false;

                    }
                    if ((Value4 > 50) || (Value4 < 0))
                    {
                        Available3 = false;
                        Available2 = false;
                    }

                    // An unavailable diagram is still drawn, on the empty background with a note,
                    // so an empty path comes back only when drawing or saving fails twice.
                    string DiagramPath1 = CreatePictureTimeSORT(SORTDiagramTypes.SpeedStops, Value3, Value1, Available1, FileName1);

                    string DiagramPath2 = CreatePictureTimeSORT(SORTDiagramTypes.SpeedTime, Value3, Value4, Available2, FileName);

                    string DiagramPath3 = CreatePictureTimeSORT(SORTDiagramTypes.TimeStops, Value4, Value1, Available3, FileName2);

                    // All three images must succeed; otherwise the error message replaces the
                    // whole content instead of being appended.
                    if ((DiagramPath1 != "") && (DiagramPath2 != "") && (DiagramPath3 != ""))
                    {
                        this.strHTMLCodeContent += HTMLWriter.Text("<TH> <img src='" + FileName1 + "' ></TH>").ToString();
                        this.strHTMLCodeContent += HTMLWriter.Text("<TH> <img src='" + FileName + "' ></TH>").ToString();
                        this.strHTMLCodeContent += HTMLWriter.Text("<TH> <img src='" + FileName2 + "' ></TH>").ToString();
                    }
                    else
                    {
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();

                    }
                }
                else
                    if (dataObject.RuntimeData.DataIsValid)
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Attention).ToString();
                    }
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Attention).ToString();
            }
            catch (Exception ex)
            {
                // Also catches exceptions thrown before the try in CreatePictureTimeSORT, such as
                // a failing Bitmap construction.
                objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();

            }
        }

        /// <summary>
        /// Returns Filename after saving the PNG, or an empty string if even the fallback fails. X
        /// and Y arrive in value units and are scaled to pixel offsets according to the diagram
        /// type.
        /// </summary>
        private string CreatePictureTimeSORT(SORTDiagramTypes DiagramType, double X, double Y, bool Available, string Filename)
        {
            Graphics g;
            Font fntTitle = new Font("Arial", 10, FontStyle.Bold);
            Font fntDiagr = new Font("Arial", 8, FontStyle.Bold);
            Font fontNoData = new Font("Arial", 10, FontStyle.Bold);
            Font fontService = new Font("Arial", 14, FontStyle.Bold);
            Brush brushText = new SolidBrush(Color.Black);
            Brush brushNoData = new SolidBrush(Color.FromArgb(153, 153, 204));
            Pen linePen = new Pen(new SolidBrush(Color.Black), 1);
            int xDiagramorigin = 78;
            int yDiagramorigin = 224;
            // These are pixels per value unit, measured from the origin (78, 224); y is subtracted
            // because bitmap y grows downward. With the caller's ranges, x offsets stay within
            // 0..500 and y offsets within 0..200, e.g. TimeStops Y at most 10 × 20 = 200.
            double ConvertUTimeX = 10;
            double ConvertUTimeY = 20;
            double ConvertUStopsX = 10;
            double ConvertUStopsY = 4;

            Bitmap bmp, BitmapObjectTemp;

            // Bild laden
            if (DiagramType == SORTDiagramTypes.SpeedStops)
            {
                if (Available) bmp = new Bitmap(ResourceReportSORT.Sort_vs);
                else bmp = new Bitmap(ResourceReportSORT.Empty_Sort_vs);
                X *= ConvertUTimeX;
                Y *= ConvertUTimeY;
            }
            else if (DiagramType == SORTDiagramTypes.SpeedTime)
            {
                if (Available) bmp = new Bitmap(ResourceReportSORT.Sort_vt);
                else bmp = new Bitmap(ResourceReportSORT.Empty_Sort_vt);
                X *= ConvertUTimeX;
                Y *= ConvertUStopsY;
            }
            else
            {
                if (Available) bmp = new Bitmap(ResourceReportSORT.Sort_ts);
                else bmp = new Bitmap(ResourceReportSORT.Empty_Sort_ts);
                X *= ConvertUStopsX;
                Y *= ConvertUTimeY;
            }

            g = Graphics.FromImage(bmp);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // Bild mit Fadenkreuz laden



            BitmapObjectTemp = new Bitmap(ResourceReportSORT.Focus);

            try
            {


                // Example: SpeedStops with X = 20 and Y = 5 scales to 200 and 100, giving the
                // point (278, 124). DrawImage places the crosshair's top-left corner there.
                Point ptFocusPoint = new Point((int)Math.Round(X + xDiagramorigin, 0), (int)Math.Round(yDiagramorigin - Y, 0));
                Point ptFocusPointTxt = new Point(265, 140);

                if (Available) g.DrawImage(BitmapObjectTemp, ptFocusPoint);
                else g.DrawString("Data out of range!", fontService, brushText, ptFocusPointTxt);

                // Bild abspeichern
                bmp.Save(Filename, System.Drawing.Imaging.ImageFormat.Png);

                return Filename;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // After a drawing or save failure, this tries once more to mark the image as out
                // of range and save it.
                try
                {
                    Point ptFocusPointTxt = new Point(265, 140);

                    g.DrawString("Data out of range!", fontService, brushText, ptFocusPointTxt);
                    // Bild abspeichern
                    bmp.Save(Filename, System.Drawing.Imaging.ImageFormat.Png);
                    return Filename;
                }
                catch (Exception ex2)
                {
                    objLogger.Log(ex2);
                    return "";

                }
            }
            finally
            {
                // Runs on every return path, including the fallback, so the graphics and both
                // bitmaps are released only after the PNG is written.
                g.Dispose();
                bmp.Dispose();
                BitmapObjectTemp.Dispose();
            }

        }
    }
}
