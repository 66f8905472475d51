/*
 * Builds the SORT report page. It first checks that the runtime data and the axle and tyre radius
 * values can be used. It then derives the average speed, the stops per kilometre and the share of
 * stop time, and marks each pair of these on one of three background diagrams, saved as PNG files.
 * CreatePage sets up the header, lets CreateSORTDiagrams fill strHTMLCodeContent, and then writes
 * the page from that content. The images are linked only if all three were saved; otherwise, or on
 * any error, the content becomes a single message.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.ReportingFramework.Properties;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    public class ReportPageSORT : ReportPage
    {
        /// <summary>
        /// Picks which background image CreatePictureTimeSORT loads and which scale factors it
        /// applies to the X and Y values.
        /// </summary>
        private enum SORTDiagramTypes
        {
            SpeedStops,
            SpeedTime,
            TimeStops
        }

        /// <summary>
        /// Only fixes paths; no file or directory is created until CreatePage runs.
        /// </summary>
        public ReportPageSORT(string path)
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageSORT);
        }

        /// <summary>
        /// Exceptions inside CreateSORTDiagrams are caught there and become message content, so
        /// this catch only sees failures from the header generator or from writing the page. Those
        /// are reported as PageIOError, carrying the exception message.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.SORT, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                CreateSORTDiagrams(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                return new ReportPageResult
                {
                    ResultIsValid = true
                };
            }
            catch (Exception exc)
            {
                objLogger.Log(exc);
                return new ReportPageResult
                {
                    Message = exc.Message.ToString(),
                    PageState = ReportPageState.PageIOError,
                    ResultIsValid = false
                };
            }
        }

        private void CreateSORTDiagrams(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                // Both the runtime data as a whole and its first data field must be valid before
                // any key figures are derived.
                if (dataObject.RuntimeData.DataIsValid && dataObject.RuntimeData.DataFields[0].DataIsValid)
                {
                    // Axle and DynamicTyreRadius feed the key figure calculation, so each must
                    // differ from both the not-available marker and the error marker.
                    if ((dataObject.SmartBoxInfoData.Axle != VALLAREX.BasicApplicationLayer.Defines.Constants.i32NotAvailable) && (dataObject.SmartBoxInfoData.DynamicTyreRadius != VALLAREX.BasicApplicationLayer.Defines.Constants.i32NotAvailable) && ((dataObject.SmartBoxInfoData.Axle != VALLAREX.BasicApplicationLayer.Defines.Constants.i32Error) && (dataObject.SmartBoxInfoData.DynamicTyreRadius != VALLAREX.BasicApplicationLayer.Defines.Constants.i32Error)))
                    {
                        // CreateDirectory does nothing if the folder already exists, so repeated
                        // report runs reuse it.
                        Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "SORT"));
                        // The full file paths are used both for saving and as the img src written
                        // into the page.
                        string filenameTimeStops = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTts);
                        string filenameSpeedStops = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvs);
                        string filenameSpeedTime = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvt);
                        KeyFigureManager manager = new KeyFigureManager();
                        DIWAKeyFigues keyFigures = manager.GetDIWAKeyFigures(dataObject.RuntimeData, ProjectTyp.DIWA3E2, dataObject.SmartBoxInfoData.Axle, dataObject.SmartBoxInfoData.DynamicTyreRadius);
                        // The drive time is data field 1 minus data field 2, and field 2 alone is
                        // the stop time; for example 1000 and 100 give driveTime 900 and stopTime
                        // 100.
                        double driveTime = dataObject.RuntimeData.DataFields[1].Value - dataObject.RuntimeData.DataFields[2].Value;
                        double stopTime = dataObject.RuntimeData.DataFields[2].Value;
                        // The raw key figures are in tenths, so a raw value of 45 becomes 4.5.
                        double stopsPerKm = keyFigures.E200keyData.NumOfStopsPerKm.RawValue / 10.0;
                        // This is the stop time as a percentage of the total time; with 900 and
                        // 100 it gives 100 / 1000 * 100 = 10.
                        double stopTimePercent = 100.0 / (driveTime + stopTime) * stopTime;
                        double averageSpeed = keyFigures.E200keyData.AverageSpeedWithoutStops.RawValue / 10.0;
                        bool speedStopsAvailable = true;
                        bool speedTimeAvailable = true;
                        bool timeStopsAvailable = true;
                        // Each bounds check disables the two diagrams that use that value. For
                        // example, stopsPerKm = 12 blanks SpeedStops and TimeStops, while
                        // SpeedTime is still drawn with its marker.
                        if ((averageSpeed > 50.0) || (averageSpeed < 0.0))
                        {
                            speedStopsAvailable = false;
                            speedTimeAvailable = false;
                        }
                        if ((stopsPerKm > 10.0) || (stopsPerKm < 0.0))
                        {
                            speedStopsAvailable = false;
                            timeStopsAvailable = false;
                        }
                        if ((stopTimePercent > 50.0) || (stopTimePercent < 0.0))
                        {
                            timeStopsAvailable = false;
                            speedTimeAvailable = false;
                        }
                        // The argument order sets the axes: speed is X in the first two diagrams,
                        // and the stop-time percentage is X only in TimeStops.
                        string resultSpeedStops = CreatePictureTimeSORT(SORTDiagramTypes.SpeedStops, averageSpeed, stopsPerKm, speedStopsAvailable, filenameSpeedStops);
                        string resultSpeedTime = CreatePictureTimeSORT(SORTDiagramTypes.SpeedTime, averageSpeed, stopTimePercent, speedTimeAvailable, filenameSpeedTime);
                        string resultTimeStops = CreatePictureTimeSORT(SORTDiagramTypes.TimeStops, stopTimePercent, stopsPerKm, timeStopsAvailable, filenameTimeStops);
                        // An empty string marks a diagram that could not be saved, and a single
                        // failure drops all three images.
                        if ((resultSpeedStops != "") && ((resultSpeedTime != "") && (resultTimeStops != "")))
                        {
                            // The img tags are appended to whatever strHTMLCodeContent already
                            // holds, whereas each message branch below replaces it.
                            strHTMLCodeContent = strHTMLCodeContent + HTMLWriter.Text("<TH> <img src='" + filenameSpeedStops + "' ></TH>").ToString();
                            strHTMLCodeContent = strHTMLCodeContent + HTMLWriter.Text("<TH> <img src='" + filenameSpeedTime + "' ></TH>").ToString();
                            strHTMLCodeContent = strHTMLCodeContent + HTMLWriter.Text("<TH> <img src='" + filenameTimeStops + "' ></TH>").ToString();
                        }
                        else
                        {
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
                        }
                    }
                    else
                    {
                        // This message is shown when the axle or tyre radius is unavailable or
                        // flagged as an error.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
                    }
                }
                else if (dataObject.RuntimeData.DataIsValid)
                {
                    // Here the runtime data is valid but its first field is not, so the info image
                    // is used instead of the attention image.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Attention).ToString();
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Attention).ToString();
                }
            }
            catch (Exception exc)
            {
                // This catch logs the exception and replaces the content with the evaluation error
                // message.
                objLogger.Log(exc);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
            }
        }

        /// <summary>
        /// Loads the background for DiagramType (the empty variant when Available is false), scales
        /// X and Y, and draws either the focus marker or an out-of-range text. It then saves the
        /// result as a PNG to Filename and returns that path, or returns an empty string if even
        /// the fallback drawing could not be saved.
        /// </summary>
        private string CreatePictureTimeSORT(SORTDiagramTypes DiagramType, double X, double Y, bool Available, string Filename)
        {
            // The marker's top-left corner goes to (X + 78, 224 - Y), so a larger Y moves it up,
            // because bitmap y grows downward.
            int offsetX = 0x4e;
            int offsetY = 0xe0;
            // These are the per-axis scale factors. For example, speed 25 gives X = 250, which
            // lands at pixel 328; 4.5 stops per km with a scale of 20 gives Y = 90, which lands at
            // pixel 134.
            double speedScale = 10.0;
            double stopsScale = 20.0;
            double stopTimeScaleX = 10.0;
            double stopTimeScaleY = 4.0;
            Font fontMessage = new Font("Arial", 14f, FontStyle.Bold);
            Brush brushText = new SolidBrush(Color.Black);
            Bitmap image = null;
            if (DiagramType == SORTDiagramTypes.SpeedStops)
            {
                if (Available)
                {
                    // A new Bitmap copy is made, so drawing on it leaves the resource image
                    // unchanged.
                    image = new Bitmap(ResourceReportSORT.Sort_vs);
                }
                else
                {
                    image = new Bitmap(ResourceReportSORT.Empty_Sort_vs);
                }
                X *= speedScale;
                Y *= stopsScale;
            }
            else if (DiagramType == SORTDiagramTypes.SpeedTime)
            {
                if (Available)
                {
                    image = new Bitmap(ResourceReportSORT.Sort_vt);
                }
                else
                {
                    image = new Bitmap(ResourceReportSORT.Empty_Sort_vt);
                }
                X *= speedScale;
                Y *= stopTimeScaleY;
            }
            else
            {
                if (Available)
                {
                    image = new Bitmap(ResourceReportSORT.Sort_ts);
                }
                else
                {
                    image = new Bitmap(ResourceReportSORT.Empty_Sort_ts);
                }
                X *= stopTimeScaleX;
                Y *= stopsScale;
            }
            Graphics graphics = Graphics.FromImage(image);
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            Bitmap focusMarker = new Bitmap(ResourceReportSORT.Focus);
            try
            {
                if (Available)
                {
                    // The coordinates are rounded to whole pixels before the marker is drawn at
                    // its natural size.
                    graphics.DrawImage(focusMarker, new Point((int)Math.Round(X + offsetX, 0), (int)Math.Round(offsetY - Y, 0)));
                }
                else
                {
                    // With unavailable data, only this fixed-position text appears on the empty
                    // background.
                    graphics.DrawString("Data out of range!", fontMessage, brushText, new PointF(265f, 140f));
                }
                image.Save(Filename, ImageFormat.Png);
                return Filename;
            }
            catch (Exception exc)
            {
                objLogger.Log(exc);
                // The fallback stamps the out-of-range text onto whatever was already drawn and
                // tries saving once more.
                try
                {
                    graphics.DrawString("Data out of range!", fontMessage, brushText, new PointF(265f, 140f));
                    image.Save(Filename, ImageFormat.Png);
                    return Filename;
                }
                catch (Exception exc2)
                {
                    objLogger.Log(exc2);
                    // Returning an empty string tells CreateSORTDiagrams to show the error message
                    // instead of the images.
                    return "";
                }
            }
            finally
            {
                // The graphics object and both bitmaps are released on every path, including after
                // a successful return.
                graphics.Dispose();
                image.Dispose();
                focusMarker.Dispose();
            }
        }
    }
}
