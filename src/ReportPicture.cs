/*
 * Renders the report's PNG pictures. Each method loads a background bitmap from
 * ResourceReportImage, draws lines, fills and text onto it with GDI+, and saves it to the given
 * filename. The three timing pictures all draw inside a try; on any exception they redraw a fresh
 * background that carries only "Data out of range!", and they return Constants.strError only if
 * even that image cannot be saved. CreateColorRectangle has no fallback image and returns
 * Constants.strError directly. The fonts, brushes and pen are static and shared by every method,
 * while each call disposes its own Graphics and Bitmap in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.ReportingFramework.Pages;
using System.Drawing.Imaging;

namespace VALLAREX.ReportingFramework.Pages
{
    #region ReportPicture

    /// <summary>
    /// this class creates special pictures for the ECU-Report
    /// </summary>
    public static class ReportPicture
    {
        #region Variables
        /// <summary>
        /// Static GDI+ resources created once with the class and shared by all methods; no method
        /// here disposes them, so they are only borrowed while drawing.
        /// </summary>
        private static Font stdFont = new Font("Arial", 10, FontStyle.Bold);
        private static Font stdFontsmall = new Font("Arial", 8, FontStyle.Bold);
        private static Font HighlightFont = new Font("Arial", 10, FontStyle.Bold);
        private static Font MegaFont = new Font("Arial", 14, FontStyle.Bold);

        private static Brush stdBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Fill colour for the bar drawn between the two time stamps of each histogram row.
        /// </summary>
        private static Brush stdFillBrush = new SolidBrush(Color.FromArgb(153, 153, 204));
        private static Pen stdPen = new Pen(new SolidBrush(Color.Black), 1);
        #endregion


        #region CreatePictureEventTimimingHistogram
        /// <summary>
        /// this function will create a picture for the eventoverview page
        /// </summary>
        /// <param name="EventData">event items with flag</param>
        /// <param name="filename">filesname to create</param>                
        public static string CreatePictureEventTimimingHistogram(EventOverviewPictureEventData[] EventData, string filename)
        {
            Graphics g;
            Bitmap bmp;
            // Starts true and is only ever set to false, never reset per row, so one out-of-order
            // row anywhere in the array turns the whole picture into the error image.
            bool ValidRect = true;

            // new Bitmap(image) draws on a copy of the TimeStampsBasicOverview resource, so the
            // resource image itself is left unchanged.
            bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicOverview);
            g = Graphics.FromImage(bmp);
            g.CompositingQuality = CompositingQuality.HighQuality;

            try
            {
                // Layout in pixels: the time axis spans XOffset to XLen, Shift keeps a margin
                // inside it, each bar is UC pixels tall, a count label moves beside any bar
                // narrower than CC, and the first row sits at YOffset.
                int XOffset = 77;
                int XLen = 825;
                int CC = 20;
                int Shift = 20;
                int UC = 20;
                int YOffset = 118;

                // A null array throws here, inside the try, and so ends in the error image; with
                // zero items nothing is drawn or saved, yet filename is still returned.
                int ArrCount = EventData.GetLength(0);

                if (ArrCount > 0)
                {
                    // determine the range of the time stamps
                    int se_min = EventData[0].LastDisappearanceToRead;
                    // sb_max is the largest FirstOccurenceToRead and fixes the horizontal scale so
                    // that the oldest occurrence just fits inside the margins.
                    int sb_max = EventData[0].FirstOccurenceToRead;
                    for (int i = 0; i < ArrCount; i++)
                    {
                        if (EventData[i].LastDisappearanceToRead < se_min) se_min = EventData[i].LastDisappearanceToRead;
                        if (EventData[i].FirstOccurenceToRead > sb_max) sb_max = EventData[i].FirstOccurenceToRead;
                    }
                    // new shift:    
                    double m = (XLen - XOffset - Shift - Shift) / (Convert.ToDouble(sb_max));

                    for (int i = 0; i < ArrCount; i++)
                    {
                        Point StartPoint = new Point(XOffset, YOffset);

                        // Positions are measured back from the right end, so larger values land
                        // further left: with m = 2, FirstOccurenceToRead = 354 gives X = 825 - 20
                        // - 708 = 97, and LastDisappearanceToRead = 100 gives HEndPoint.X = 805 -
                        // 200 = 605.
                        Point StopPointBegin = new Point(XLen - Shift - Convert.ToInt32(m * EventData[i].FirstOccurenceToRead), YOffset);
                        // The bar's upper corners sit UC = 20 pixels above the baseline, and
                        // StopPointEnd drops back down to the baseline directly under HEndPoint.
                        Point HBeginPoint = new Point(StopPointBegin.X, StopPointBegin.Y - UC);
                        Point HEndPoint = new Point(XLen - Shift - Convert.ToInt32(m * EventData[i].LastDisappearanceToRead), StopPointBegin.Y - UC);

                        Point StopPointEnd = new Point(HEndPoint.X, YOffset);

                        Point EndPoint = new Point(XLen, YOffset);
                        // Top-left corner for the highlight arrow image, 15 pixels left of where
                        // the event code text starts and 2 pixels higher.
                        Point EventCodePoint = new Point(XOffset - 63, YOffset - 18);

                        int wid = (StopPointEnd.X - StopPointBegin.X);
                        int locMove = 0;

                        // Count label placement: a bar narrower than CC = 20 pixels gets its count
                        // 3 pixels right of the bar, otherwise the count sits about mid-bar; for a
                        // bar from 97 to 605, wid = 508 and the label starts at 97 + 254 - 5 =
                        // 346.
                        if (wid < CC)
                            locMove = StopPointEnd.X + 3;
                        else
                            locMove = StopPointBegin.X + (wid / 2) - 5;

                        // check valid?
                        if (!((StartPoint.X < StopPointBegin.X) && (StartPoint.X < HBeginPoint.X) && (StartPoint.X < HEndPoint.X) && (StartPoint.X < StopPointEnd.X)) || !(StartPoint.X < EndPoint.X))
                            ValidRect = false;

                        // Together with the check above, these require the points to run left to
                        // right, StartPoint < StopPointBegin <= HEndPoint < EndPoint, with both
                        // bar edges vertical; a row whose LastDisappearanceToRead exceeds its
                        // FirstOccurenceToRead puts HEndPoint left of HBeginPoint and clears
                        // ValidRect.
                        if (!((StopPointBegin.X == HBeginPoint.X) && (StopPointBegin.X <= HEndPoint.X) && (StopPointBegin.X <= StopPointEnd.X)) || !(StopPointBegin.X < EndPoint.X))
                            ValidRect = false;

                        if (!((HBeginPoint.X <= HEndPoint.X) && (HBeginPoint.X <= StopPointEnd.X)) || !(HBeginPoint.X < EndPoint.X))
                            ValidRect = false;

                        if ((!(HEndPoint.X == StopPointEnd.X)) || !(HEndPoint.X < EndPoint.X))
                            ValidRect = false;

                        if (!(StopPointEnd.X < EndPoint.X))
                            ValidRect = false;

                        // The five segments trace a baseline that steps up into the bar outline
                        // and back down again. An invalid row is still drawn here, because
                        // invalidity only discards the whole picture after the loop.
                        g.DrawLine(stdPen, StartPoint, StopPointBegin);
                        g.DrawLine(stdPen, StopPointBegin, HBeginPoint);
                        g.DrawLine(stdPen, HBeginPoint, HEndPoint);
                        g.DrawLine(stdPen, HEndPoint, StopPointEnd);
                        g.DrawLine(stdPen, StopPointEnd, EndPoint);

                        // The fill is inset one pixel from the left and top outline so the black
                        // edges stay visible, and its height equals UC.
                        g.FillRectangle(stdFillBrush, HBeginPoint.X + 1, HBeginPoint.Y + 1, HEndPoint.X - HBeginPoint.X - 1, StopPointBegin.Y - HBeginPoint.Y);

                        // Event code and count are drawn at fixed offsets from this row's YOffset.
                        g.DrawString(EventData[i].EventCode, stdFont, stdBrush, XOffset - 48, YOffset - 16);

                        // Counts above 250 are shown as the text "> 250" rather than as the
                        // number.
                        if (EventData[i].OccurenceCounter <= 250)
                            g.DrawString(EventData[i].OccurenceCounter.ToString(), HighlightFont, stdBrush, locMove, YOffset - 17);
                        else
                            g.DrawString("> 250", HighlightFont, stdBrush, locMove, YOffset - 17);

                        // Rows flagged Highlight get the arrow image in front of their event code.
                        if (EventData[i].Highlight)
                        {
                            g.DrawImage(VALLAREX.ReportingFramework.Pages.ResourceReportImage.arrow, EventCodePoint);
                        }

                        // Rows are 40 pixels apart, so row i sits at YOffset 118 + 40 * i.
                        YOffset = YOffset + 40;


                    }
                    // range? write it!
                    if (!ValidRect)
                    {
                        // Discards every row already drawn by starting again from a fresh copy of
                        // the background that carries only the out-of-range message.
                        bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicOverview);
                        g = Graphics.FromImage(bmp);
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        Point PointErr = new Point(365, 255);
                        g.DrawString("Data out of range!", MegaFont, stdBrush, PointErr);
                    }

                    // Only reached for a non-empty array; the saved image shows either all rows or
                    // the message alone.
                    bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                }
                return filename;
            }
            catch
            {
                // Any exception above, whether from null input, scaling or saving, lands here and
                // writes the message image to the same filename.
                try
                {
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicOverview);
                    g = Graphics.FromImage(bmp);
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    Point PointErr = new Point(365, 255);
                    g.DrawString("Data out of range!", MegaFont, stdBrush, PointErr);
                    bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                    return filename;

                }
                catch
                {
                    // Returned only when even the message image cannot be created or saved, for
                    // example when the target path cannot be written.
                    return Constants.strError;
                }
            }
            finally
            {
                // Disposes whichever Graphics and Bitmap the variables hold last, which after a
                // fallback are those of the message image.
                g.Dispose();
                bmp.Dispose();
            }
        }
        #endregion

        #region CreatePictureTimeFlagsRelative
        /// <summary>
        /// this function will create a relative picture for the time flags page
        /// </summary>
        /// <param name="data">time flag data of the event</param>
        /// <param name="filename">filesname to create</param>                
        public static string CreatePictureTimeFlagsRelative(EventTimeFlagsPictureRelative data, string filename)
        {
            Graphics g;
            Bitmap bmp;

            // Picks one of four backgrounds: an OccurenceCounter of exactly 1 selects the One
            // images, any other value including 0 selects the Few images, and IsActive chooses the
            // Active1 variant of either.
            if (data.OccurenceCounter == 1)
            {
                if (!data.IsActive)
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicRelativeOne);
                else
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicRelativeOneActive1);
            }
            else
            {
                if (!data.IsActive)
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicRelativeFew);
                else
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicRelativeFewActive1);
            }

            g = Graphics.FromImage(bmp);
            g.CompositingQuality = CompositingQuality.HighQuality;

            try
            {
                // Each text is moved left of its anchor by Length * Size / 4, 2.5 pixels per
                // character for the 10-point font, to roughly centre it; a 5-character T1 gives
                // 12.5, which Convert.ToInt32 rounds to even, 12, so X = 168. A null T1 to T4
                // throws here and leads to the message image.
                Point PointAusgabeT1 = new Point(180 - Convert.ToInt32(data.T1.Length * (stdFont.Size / 4)), 282);
                Point PointAusgabeT2 = new Point(580 - Convert.ToInt32(data.T2.Length * (stdFont.Size / 4)), 282);
                Point PointAusgabeT3 = new Point(490 - Convert.ToInt32(data.T3.Length * (stdFont.Size / 4)), 130);
                Point PointAusgabeT4 = new Point(708 - Convert.ToInt32(data.T4.Length * (stdFont.Size / 4)), 172);

                g.DrawString(data.T1, stdFont, stdBrush, PointAusgabeT1);
                g.DrawString(data.T2, stdFont, stdBrush, PointAusgabeT2);
                g.DrawString(data.T3, stdFont, stdBrush, PointAusgabeT3);
                g.DrawString(data.T4, stdFont, stdBrush, PointAusgabeT4);


                bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                return filename;

            }
            catch
            {
                try
                {
                    // The fallback always uses the TimeStampsBasicRelativeOne background,
                    // whichever variant was chosen above.
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicRelativeOne);
                    g = Graphics.FromImage(bmp);
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    Point PointErr = new Point(365, 255);
                    g.DrawString("Data out of range!", MegaFont, stdBrush, PointErr);
                    bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                    return filename;
                }
                catch
                {
                    return Constants.strError;
                }
            }

            finally
            {
                g.Dispose();
                bmp.Dispose();
            }
        }
        #endregion

        #region CreatePictureTimeFlagsAbsolute
        /// <summary>
        /// this function will create an absolute picture for the time flags page
        /// </summary>
        /// <param name="data">time flag data of the event</param>
        /// <param name="filename">filesname to create</param>                
        public static string CreatePictureTimeFlagsAbsolute(EventTimeFlagsPictureAbsolute data, string filename)
        {

            Graphics g;
            Bitmap bmp;

            // Same four-way background choice as the relative picture, taken from the Absolute
            // resources.
            if (data.OccurenceCounter == 1)
            {
                if (!data.IsActive)
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicAbsoluteOne);
                else
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicAbsoluteOneActive1);
            }
            else
            {
                if (!data.IsActive)
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicAbsoluteFew);
                else
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicAbsoluteFewActive1);
            }

            g = Graphics.FromImage(bmp);
            g.CompositingQuality = CompositingQuality.HighQuality;

            try
            {

                // Anchors in two columns near X 248 and 644: D1 and D2 on the top line at Y 90, T1
                // and T2 at Y 103, and KM1 and KM2 at Y 116.
                Point PointAusgabeInfo1 = new Point(248, 103);
                Point PointAusgabeInfo2 = new Point(644, 103);

                Point PointAusgabeInfo3 = new Point(240, 90);
                Point PointAusgabeInfo4 = new Point(640, 90);

                Point PointAusgabeInfo5 = new Point(248, 116);
                Point PointAusgabeInfo6 = new Point(644, 116);

                Point PointOccCounter = new Point(355, 200);

                // The 8-point font shifts each text left by 2 pixels per character, so an
                // 8-character T1 starts at 248 - 16 = 232. A null text throws here, before the
                // placeholder checks below.
                PointAusgabeInfo1.X = PointAusgabeInfo1.X - Convert.ToInt32(data.T1.Length * (stdFontsmall.Size / 4));
                PointAusgabeInfo2.X = PointAusgabeInfo2.X - Convert.ToInt32(data.T2.Length * (stdFontsmall.Size / 4));

                PointAusgabeInfo3.X = PointAusgabeInfo3.X - Convert.ToInt32(data.D1.Length * (stdFontsmall.Size / 4));
                PointAusgabeInfo4.X = PointAusgabeInfo4.X - Convert.ToInt32(data.D2.Length * (stdFontsmall.Size / 4));

                PointAusgabeInfo5.X = PointAusgabeInfo5.X - Convert.ToInt32(data.KM1.Length * (stdFontsmall.Size / 4));
                PointAusgabeInfo6.X = PointAusgabeInfo6.X - Convert.ToInt32(data.KM2.Length * (stdFontsmall.Size / 4));


                // A value that trims to one of the placeholder texts ":  :", "-  -" or "---- m" is
                // left off the picture; Trim is used only for the comparison, and the untrimmed
                // text is what gets drawn.
                if (data.T1.Trim() != ":  :") g.DrawString(data.T1, stdFontsmall, stdBrush, PointAusgabeInfo1);
                if (data.T2.Trim() != ":  :") g.DrawString(data.T2, stdFontsmall, stdBrush, PointAusgabeInfo2);
                if (data.D1.Trim() != "-  -") g.DrawString(data.D1, stdFontsmall, stdBrush, PointAusgabeInfo3);
                if (data.D2.Trim() != "-  -") g.DrawString(data.D2, stdFontsmall, stdBrush, PointAusgabeInfo4);
                if (data.KM1.Trim() != "---- m") g.DrawString(data.KM1, stdFontsmall, stdBrush, PointAusgabeInfo5);
                if (data.KM2.Trim() != "---- m") g.DrawString(data.KM2, stdFontsmall, stdBrush, PointAusgabeInfo6);

                // Counts of 1 or less get no occurrence label, 2 to 250 show the number, and
                // anything higher shows "> 250".
                if ((data.OccurenceCounter > 1) && (data.OccurenceCounter <= 250))
                    g.DrawString("Frequency of Occurrence: " + data.OccurenceCounter.ToString(), stdFontsmall, stdBrush, PointOccCounter);

                if (data.OccurenceCounter > 250)
                    g.DrawString("Frequency of Occurrence: > 250", stdFontsmall, stdBrush, PointOccCounter);

                bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                return filename;

            }
            catch
            {
                try
                {
                    // As in the relative picture, the fallback always uses the One background.
                    bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.TimeStampsBasicAbsoluteOne);
                    g = Graphics.FromImage(bmp);
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    Point PointErr = new Point(365, 255);
                    g.DrawString("Data out of range!", MegaFont, stdBrush, PointErr);
                    bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                    return filename;
                }
                catch
                {
                    return Constants.strError;
                }
            }

            finally
            {
                g.Dispose();
                bmp.Dispose();
            }
        }
        #endregion

        #region CreateColorRectangle
        /// <summary>
        /// Saves a PNG the size of the Bar resource image, filled entirely with the given colour.
        /// Returns filename, or Constants.strError without any fallback image if drawing or saving
        /// fails.
        /// </summary>
        public static string CreateColorRectangle(Color color, string filename)
        {
            Graphics g;
            Bitmap bmp;

            // The Bar image only supplies the dimensions, because the fill below paints over every
            // pixel.
            bmp = new Bitmap(global::VALLAREX.ReportingFramework.Pages.ResourceReportImage.Bar);
            g = Graphics.FromImage(bmp);
            g.CompositingQuality = CompositingQuality.HighQuality;

            try
            {

                SolidBrush sb = new SolidBrush(color);
                g.FillRectangle(sb, 0, 0, bmp.Width, bmp.Height);

                bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                return filename;

            }
            catch
            {
                return Constants.strError;
            }

            finally
            {
                g.Dispose();
                bmp.Dispose();
            }
        }
        #endregion

    }
    #endregion
}
