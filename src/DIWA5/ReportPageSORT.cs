/*
 * Renders the SORT report page: three runtime values from the ECU file's first runtime data field
 * are scaled into a speed, a time and a start-up percentage, and each pair is drawn onto a
 * background image saved as PNG under a SORT subfolder of the report path. CreatePage builds the
 * header, lets CreateSORTDiagrams fill strHTMLCodeContent with image tags or a message, and then
 * writes the page. CreatePictureTimeSORT draws one diagram and returns the saved file name, or an
 * empty string when saving failed.
 */
using System;
using System.Text;

using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer;
using VALLAREX.BasicApplicationLayer;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    public class ReportPageSORT : ReportPage
    {
        enum SORTDiagramTypes
        {
            SpeedStops,
            SpeedTime,
            TimeStops
        }

        public ReportPageSORT(string path)
        {
           
			this.strPathHTMLReport  = path;
            this.strFilenamePage = Path.Combine(this.strPathHTMLReport,  ResourceReportFilenames.FilenamePageSORT);
        }

        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
				this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.SORT, dataObject);
                this.strHTMLCodeHeader  = this.objPageHeaderGen.GetHeaderHTMLTab();

               
                this.CreateSORTDiagrams(dataObject);
 
                // CreateSORTDiagrams catches its own errors, so reaching this line does not mean
                // the diagrams were drawn; the page shows whatever content that method left.
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);

                ReportPageResult x = new ReportPageResult();
                x.ResultIsValid = true;
                return x;
            }
            catch (Exception e)
            {
                // Header or file-writing failures end here as a page IO error carrying the
                // exception message.
                this.objLogger.Log(e);

                ReportPageResult x = new ReportPageResult();
                x.Message = e.Message.ToString();
                x.PageState = ReportPageState.PageIOError;
                x.ResultIsValid = false;
                return x;
            }
        }

        private void CreateSORTDiagrams(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // Both the runtime block and its first data field must be valid; otherwise either
                // branch below shows the same SORT_Invalid info message.
                if (((ECUField)dataObject.RuntimeData).DataIsValid && dataObject.RuntimeData.DataFields[0].DataIsValid == true)
                {
                    //create a folder to save the SORT pictures
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(this.strPathHTMLReport, "SORT"));

                    //create the name for the images
                    string strImageTSFilename;
                    
                    // The PNGs are saved to these full paths, and the same paths are used as the
                    // img src values in the HTML.
                    strImageTSFilename = System.IO.Path.Combine(this.strPathHTMLReport,"SORT\\" +  ResourceReportFilenames.FilenameImageSORTts);      //time - stops
                    string strImageVSFilename = System.IO.Path.Combine(this.strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvs);      //speed - stos
                    string strImageVTFilename = System.IO.Path.Combine(this.strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvt);      //speed - time

                    //calculate the values in seconds and percent
                    double dTimeLoad = dataObject.RuntimeData.DataFields[0].Values[19, 0] / 10;
                    // Rows 19, 22 and 26 of column 0 hold time, load percentage and speed, each
                    // divided by 10, so a raw 40 in row 19 becomes a time of 4.
                    double dPercLoad = dataObject.RuntimeData.DataFields[0].Values[22, 0] / 10;
                    double dSpeedStop = dataObject.RuntimeData.DataFields[0].Values[26, 0] / 10;

                    //no problem for 2444 349 003J and above
                    if ( dataObject.RuntimeData.Version <  0x07)
                    {
                        // Below data version 0x07, time and speed are rescaled: a time of 4
                        // becomes 3.2 and a speed of 30 becomes 37.5.
                        dTimeLoad *= 0.8;
                        dSpeedStop *= 1.25;
                    }

                    // A load of 80 percent gives a start-up share of 20.
                    double dPercStartUp = 100 - dPercLoad;

                    //Checking the importrange for ploting
                    bool bVSComplete = true;     //speed - stops
                    bool bVTComplete = true;     //speed - time
                    bool bTSComplete = true;     //time - stops

                    //speed
                    if (dSpeedStop > 50 || dSpeedStop < 0)
                    {
                        // Each value feeds two diagrams, so a value outside its range (speed 0 to
                        // 50, time 0 to 10, start-up 0 to 50) marks both of them as unavailable;
                        // they are still drawn, on the empty background with an out-of-range
                        // notice.
                        bVSComplete = false;       //no Imge for speed - stops
                        bVTComplete = false;       //no Imge for speed - time
                    }

                    //time
                    if (dTimeLoad > 10 || dTimeLoad < 0)
                    {
                        bVSComplete = false;         //no Imge for speed - stops
                        bTSComplete = false;         //no Imge for time - stops
                    }

                    //start up
                    if (dPercStartUp > 50 || dPercStartUp < 0)
                    {
                        bTSComplete = false;        //no Imge for time - stops
                        bVTComplete = false;        //no Imge for speed - time
                    }

                    #region Speed - Stops Horizontal
                    string strTempNamePicture_VS;
                    // Argument order sets the axes: X is speed and Y is time here, speed and
                    // start-up for SpeedTime, start-up and time for TimeStops.
                    strTempNamePicture_VS = this.CreatePictureTimeSORT(SORTDiagramTypes.SpeedStops, dSpeedStop, dTimeLoad, bVSComplete, strImageVSFilename);
                    #endregion

                    #region Speed - Time Vertical
                    string strTempNamePicture_VT;
                    strTempNamePicture_VT= this.CreatePictureTimeSORT(SORTDiagramTypes.SpeedTime, dSpeedStop, dPercStartUp, bVTComplete, strImageVTFilename);
                    #endregion

                    #region Time - Stops Vertical
                    string strTempNamePicture_TS;
                    strTempNamePicture_TS = this.CreatePictureTimeSORT(SORTDiagramTypes.TimeStops, dPercStartUp, dTimeLoad, bTSComplete, strImageTSFilename);
                    #endregion

              
                    //HTML with SORT Picture
                    if (strTempNamePicture_VS != "" && strTempNamePicture_VT != "" && strTempNamePicture_TS != "")
                    {
                        // Image cells are added only when all three saves succeeded; one empty
                        // name replaces the content with the evaluation error message.
                        this.strHTMLCodeContent +=  HTMLWriter.Text("<TH> <img src='" + strImageVSFilename + "' ></TH>").ToString();
                        this.strHTMLCodeContent +=  HTMLWriter.Text("<TH> <img src='" + strImageVTFilename + "' ></TH>").ToString();
                        this.strHTMLCodeContent +=  HTMLWriter.Text("<TH> <img src='" + strImageTSFilename + "' ></TH>").ToString();
                    }
                    else
                    {
                        this.strHTMLCodeContent =  HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),  ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Result).ToString();
                    }

                }

                else if (((ECUField)dataObject.RuntimeData ).DataIsValid == true)
                {
                    this.strHTMLCodeContent =HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"),  ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Result).ToString();
                }

                else
                {
                    this.strHTMLCodeContent =HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"),  ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Result).ToString();
                }
                
            }                //try

            catch (Exception e)
            {
                this.objLogger.Log(e);

                // A failure while reading the values or creating the folder replaces any content
                // with the evaluation error message.
                this.strHTMLCodeContent =HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Result).ToString() ;
            }


        }                //private void CreateSORTDiagrams

        /// <summary>
        /// Returns Filename on success, and an empty string only when both the normal save and the
        /// fallback save failed; X and Y arrive in the caller's units and are scaled to pixels
        /// below.
        /// </summary>
        private String CreatePictureTimeSORT(SORTDiagramTypes DiagramType, double X, double Y, bool Available, String Filename)
        {
            Graphics g;
            Bitmap bBitMap, bFocusBitmap;
            Font faFieldName = new Font("Arial", 10, FontStyle.Bold);
            Font faValue = new Font("Arial", 8, FontStyle.Bold);
            Font faSignalName = new Font("Arial", 10, FontStyle.Bold);
            Font faDataNotAvailable = new Font("Arial", 14, FontStyle.Bold);
            Brush brText = new SolidBrush(Color.Black);
            Brush brFill = new SolidBrush(Color.FromArgb(153, 153, 204)); // RGB (153,153,204)
            Pen pGrid = new Pen(new SolidBrush(Color.Black), 1);

            // The plot origin is pixel (78, 224) on the background; the factors give pixels per
            // unit, such as 10 per unit of speed and 18 per unit of time.
            const int INT_XZERO = 78;
            const int INT_YZERO = 224;
            const double INT_KFX = 10;
            const double INT_KFY = 18;
            const double INT_KFY_1 = 10;
            const double INT_KFY_2 = 4;

            if (DiagramType == SORTDiagramTypes.SpeedStops)         //VS
            {
                if (Available) bBitMap = new Bitmap(ResourceReportSORT.Sort_vs); else bBitMap = new Bitmap(ResourceReportSORT.Empty_Sort_vs);
               
                X *= INT_KFX;           //speed
                Y *= INT_KFY;           //stops
            }
            else if (DiagramType == SORTDiagramTypes.SpeedTime)         //VT
            {
                if (Available) bBitMap = new Bitmap(ResourceReportSORT.Sort_vt); else bBitMap = new Bitmap(ResourceReportSORT.Empty_Sort_vt);
                
                X *= INT_KFX;
                // Start-up is scaled by 4 here, so 25 percent sits 100 pixels above the origin.
                Y *= INT_KFY_2;     
            }
            else        //TS
            {
                if (Available) bBitMap = new Bitmap(ResourceReportSORT.Sort_ts); else bBitMap = new Bitmap(ResourceReportSORT.Empty_Sort_ts);

                // Start-up on the horizontal axis gets 10 pixels per unit; time keeps 18, as on
                // the SpeedStops diagram.
                X *= INT_KFY_1;     //time
                Y *= INT_KFY;       //stops
            }

            g = Graphics.FromImage(bBitMap);
            g.CompositingQuality = CompositingQuality.HighQuality;

            bFocusBitmap = new Bitmap(ResourceReportSORT.Focus);

            try
            {
                // Y is subtracted because image rows grow downward: speed 30 and time 3.2 on
                // SpeedStops scale to 300 and 57.6, giving the point (378, 166) after rounding.
                Point p = new Point((int)(System.Math.Round(X + INT_XZERO, 0)), (int)(System.Math.Round(INT_YZERO - Y, 0)));
                Point pNo = new Point(265, 140);

                // The marker's top-left corner goes at the point; unavailable diagrams get the
                // text notice at a fixed position instead.
                if (Available) g.DrawImage(bFocusBitmap, p); else g.DrawString("Data out of range!", faDataNotAvailable, brText, pNo);


                bBitMap.Save(Filename, ImageFormat.Png);
                return Filename;
            }

            catch (Exception e)
            {
                // The notice is drawn over whatever is already on the image, and saving is tried
                // once more.
                this.objLogger.Log(e);
                try
                {
                    Point pNo = new Point(265, 140);
                    g.DrawString("Data out of range!", faDataNotAvailable , brText, pNo);
                    bBitMap.Save(Filename, ImageFormat.Png);
                    return Filename;
                }
                catch(Exception e2) 
                {
                    this.objLogger.Log(e2);
                    // The caller treats this empty string as a failed diagram and drops all three
                    // images.
                    return "";
                }
               
            }
            finally
            {
                // The graphics object and both bitmaps are released on every path, including after
                // the returns above.
                g.Dispose();
                bBitMap.Dispose();
                bFocusBitmap.Dispose();
            }
        }

    }
}
