using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Objekt für  3 SORT Diagramm Seiten zur Darstellung der Überprüfung der aktuellen Schalthäufigkeit (blockaden / Durchrutscher / Stoptimes )
    /// </summary>
    public class ReportPageSORT : ReportPage
    {
        #region "Diagramm Typen"
        /// <summary>
        /// Enumeration zur Auswahl der zu erzeugenden SORT Diagrammtypen
        /// </summary>
        private enum SORTDiagramTypes
        {
            /// <summary>
            /// Gibt an, dass das Diagramm für die Überprüfung der aktuallen Schalthäufigkeit geschaffen wird
            /// </summary>
            SpeedStops,
            /// <summary>
            /// Gibt an, dass das Diagramm für die Überprüfung der aktuallen Schalthäufigkeit geschaffen wird
            /// </summary>
            SpeedTime,
            /// <summary>
            /// Gibt an, dass das Diagramm für die Überprüfung der aktuallen Schalthäufigkeit geschaffen wird
            /// </summary>
            TimeStops
        }
        #endregion


        #region "Initialisierung"
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ReportPageSORT(string path)
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(
                strPathHTMLReport,
                ResourceReportFilenames.FilenamePageSORT
                );
        }
        #endregion

        #region "Seite erstellen"
        /// <summary>
        /// Erstellt die Seite mit Inhalten
        /// </summary>
        /// <param name="dataObject">Der zu evaluierende Datensatz</param>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Any exception is turned into an invalid result with PageIOError, so the caller
            // always gets a ReportPageResult and never an exception.
            try
            {
                // Header für SORT erstellen
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.SORT, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // Inhalt (HTML) erstellen
                CreateSORTDiagrams(dataObject);

                // Fertigen Inhalt erzeugen
                WriteHTMLPage(
                    strFilenamePage,
                    strHTMLCodeContent,
                    "",
                    JSEndCodeForHeader);

                // The page counts as valid once the file is written, even when the content is only
                // a message about missing or invalid data.
                ReportPageResult ReportingResult = new ReportPageResult();
                ReportingResult.ResultIsValid = true;
                return ReportingResult;
            }
            catch (Exception exce)
            {
                objLogger.Log(exce);
                ReportPageResult ReportingResult = new ReportPageResult();
                ReportingResult.PageState = ReportPageState.PageIOError;
                ReportingResult.Message = exce.Message.ToString();
                ReportingResult.ResultIsValid = false;
                return ReportingResult;
            }
        }
        #endregion

        #region "Diagramme erzeugen"
        /// <summary>
        /// Erzeugt die drei benötigten Diagramme
        /// </summary>
        /// <param name="dataObject">HMI-Ablagedatei</param>
        private void CreateSORTDiagrams(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // Diagrams are drawn only when the runtime record and its first data field are
                // both valid; otherwise an info message replaces the page content.
                if (((ECUField)dataObject.RuntimeData).DataIsValid == true && dataObject.RuntimeData.DataFields[0].DataIsValid == true)
                {
                    // Evaluation Verzeichnis erstellen 
                    Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "SORT"));

                    #region "Daten einlesen"
                    // The file names are built here and handed to the drawing calls below; each
                    // diagram is written under the SORT subfolder created above.
                    string SorttsImageFilename = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTts);
                    string SortvsImageFilename = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvs);
                    string SortvtImageFilename = Path.Combine(strPathHTMLReport, "SORT\\" + ResourceReportFilenames.FilenameImageSORTvt);

                    // The raw values are divided by 10 before use. The three values come from
                    // fixed rows 19, 22 and 26 of the first data field, so a change in the record
                    // layout moves every diagram point.
                    double Wz_FZG = dataObject.RuntimeData.DataFields[0].Values[19, 0] / 10;
                    double Wz_TR = dataObject.RuntimeData.DataFields[0].Values[22, 0] / 10;
                    double Wz_fztro = dataObject.RuntimeData.DataFields[0].Values[26, 0] / 10;

                    // Runtime data below version 7 stores these times differently. Only Wz_FZG
                    // (x0.8) and Wz_fztro (x1.25) are rescaled. Wz_TR is left as it is, so
                    // Wz_motro is derived the same way for every version.
                    if (dataObject.RuntimeData.Version < 7)
                    {
                        // Umrechnung für die Zeiten --> Bei Version also älter als dataObject.RuntimeData.Version 07 anders
                        Wz_FZG = Wz_FZG * 0.8;
                        Wz_fztro = Wz_fztro * 1.25;
                    }

                    // Wz_motro is the complement of Wz_TR to 100. For example, Wz_TR = 60 gives
                    // Wz_motro = 40, which is inside the accepted 0..50 range.
                    double Wz_motro = 100.0 - Wz_TR;

                    // Each flag belongs to one diagram. A flag is cleared when either of its two
                    // input values is out of range; a cleared diagram is still drawn, but on the
                    // empty background with a text note instead of a marker.
                    bool ValidOneCalc = true;
                    bool ValidTwoCalc = true;
                    bool ValidThreeCalc = true;

                    // Wz_fztro feeds the first two diagrams, so both lose their marker when it
                    // leaves 0..50.
                    if (Wz_fztro > 50 || Wz_fztro < 0)
                    {
                        ValidOneCalc = false;
                        ValidTwoCalc = false;
                    }

                    // Wz_FZG feeds the first and third diagrams, with an accepted range of 0..10.
                    if (Wz_FZG > 10 || Wz_FZG < 0)
                    {
                        ValidOneCalc = false;
                        ValidThreeCalc = false;
                    }

                    // Wz_motro feeds the second and third diagrams, with an accepted range of
                    // 0..50.
                    if (Wz_motro > 50 || Wz_motro < 0)
                    {
                        ValidThreeCalc = false;
                        ValidTwoCalc = false;
                    }

                    #endregion

                    #region "Bilder erstellen"
                    // The first argument after the type becomes the horizontal value and the
                    // second the vertical one. The order must match the axis scaling chosen inside
                    // CreatePictureTimeSORT.
                    string BericSorttsPng = CreatePictureTimeSORT(SORTDiagramTypes.SpeedStops, Wz_fztro, Wz_FZG, ValidOneCalc, SortvsImageFilename);
                    string BericSortvtPng = CreatePictureTimeSORT(SORTDiagramTypes.SpeedTime, Wz_fztro, Wz_motro, ValidTwoCalc, SortvtImageFilename);
                    string BericSortvsPng = CreatePictureTimeSORT(SORTDiagramTypes.TimeStops, Wz_motro, Wz_FZG, ValidThreeCalc, SorttsImageFilename);
                    #endregion

                    #region "HTML-Bilder erstellen"
                    // An empty string means a diagram could not even be saved with the fallback
                    // text. In that case the whole content is replaced by one error message, and
                    // no partial image row is shown.
                    if (BericSorttsPng != "" && BericSortvtPng != "" && BericSortvsPng != "")
                    {
                        // The images are appended to content that may already exist, while the
                        // error branches below overwrite the content entirely.
                        strHTMLCodeContent += HTMLWriter.Text("<TH> <img src='" + SortvsImageFilename + "' ></TH>").ToString();
                        strHTMLCodeContent += HTMLWriter.Text("<TH> <img src='" + SortvtImageFilename + "' ></TH>").ToString();
                        strHTMLCodeContent += HTMLWriter.Text("<TH> <img src='" + SorttsImageFilename + "' ></TH>").ToString();
                    }
                    else
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention).ToString();
                    }
                    #endregion

                }
                else if (((ECUField)dataObject.RuntimeData).DataIsValid == true)
                {
                    // Tracedatensatz vorhanden
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
                else
                {
                    // Kein Datensatz vorhanden
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SORT_Invalid"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception exce)
            {
                // Any failure while reading fields, creating the folder or building paths ends up
                // here. The page then shows the evaluation error message instead of diagrams.
                objLogger.Log(exce);
                // Fehler
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention).ToString();

            }
        }

        /// <summary>
        /// Erstellt ein einzelnes Diagramm
        /// </summary>
        /// <param name="DiagramType">SORT Diagramm</param>
        /// <param name="X">Parameter für die X Achse im ms</param>
        /// <param name="Y">Parameter für die Y Achse im Hz, U/min oder km/h</param>
        /// <param name="Available">Gibt an ob ein gültiger Einstellpunkt generiert werden kann</param>
        /// <param name="Filename">Speicherort der Bilddatei</param>
        private string CreatePictureTimeSORT(SORTDiagramTypes DiagramType, double X, double Y, bool Available, string Filename)
        {
            // Returns the file name on success, or an empty string when neither the marker nor the
            // fallback text could be saved.
            Graphics g;
            Bitmap b;
            Bitmap Pointer;

            Font DataInvalidFont = new Font("Arial", 14, FontStyle.Bold);

            Brush myBrush = new SolidBrush(Color.Black);

            // Pixel position of the diagram origin inside the background image. X grows to the
            // right and Y is subtracted, because image rows grow downward.
            int bitmapposX = 78;
            int bitmapposY = 224;

            // Verschiebefaktoren für jedes Achsen
            double MoveFactorStops = 10; // Hz  (eff. Strichlänge für je 1 Hz)
            // Each factor converts one value unit into pixels along its axis. For example, a value
            // of 5 on a speed axis becomes 5 * 20 = 100 px.
            double MoveFactorSpeed = 20; // km/h (eff. Strichlänge für je 10 km/h)
            double MoveFactorTime = 10; //ms (eff. Strichlänge für je 50 ms)
            double MoveFactorTemp = 4; // U/min (eff. Strichlänge für je 250 U/min)


            // Diagramm auswählen
            if (DiagramType == SORTDiagramTypes.SpeedStops)
            {
                // vs Diagramm
                if (Available == true)
                    b = new Bitmap(ResourceReportSORT.Sort_vs);
                else
                    b = new Bitmap(ResourceReportSORT.Empty_Sort_vs);

                // Example: X = 2 and Y = 5 give 20 px and 100 px, which places the marker at (98,
                // 124).
                X = X * MoveFactorStops;
                Y = Y * MoveFactorSpeed;
            }
            else if (DiagramType == SORTDiagramTypes.SpeedTime)
            {
                // vt Diagramm
                if (Available == true)
                    b = new Bitmap(ResourceReportSORT.Sort_vt);
                else
                    b = new Bitmap(ResourceReportSORT.Empty_Sort_vt);

                X = X * MoveFactorStops;
                Y = Y * MoveFactorTemp;
            }
            else
            {
                // ts Diagramm
                if (Available == true)
                    b = new Bitmap(ResourceReportSORT.Sort_ts);
                else
                    b = new Bitmap(ResourceReportSORT.Empty_Sort_ts);

                X = X * MoveFactorTime;
                Y = Y * MoveFactorSpeed;
            }




            // destination for drawing is the diagram bitmap
            g = Graphics.FromImage(b);

            // this one is necessary to improve the printing of the bitmap
            g.CompositingQuality = CompositingQuality.HighQuality;

            // The marker bitmap is disposed in the finally block together with the diagram bitmap
            // and the graphics object.
            Pointer = new Bitmap(ResourceReportSORT.Focus);

            try
            {

                // Rounded to whole pixels. This point is the marker image's top-left corner, not
                // its centre.
                Point bitmapm = new Point((int)System.Math.Round(X + bitmapposX), (int)System.Math.Round(bitmapposY - Y));

                Point MSCPoint = new Point(265, 140);

                // When the data is not available, only the text is drawn onto the empty background
                // image, and the file is still saved.
                if (Available == true)
                    g.DrawImage(Pointer, bitmapm);
                else
                    g.DrawString("Data out of range!", DataInvalidFont, myBrush, MSCPoint);

                b.Save(Filename, ImageFormat.Png);

                return Filename;
            }
            catch (Exception exce)
            {
                objLogger.Log(exce);
                // Second attempt: the text note is drawn over whatever was already drawn, and the
                // file is saved again under the same name.
                try
                {
                    Point MSCPoint = new Point(265, 140);
                    g.DrawString("Data out of range!", DataInvalidFont, myBrush, MSCPoint);
                    b.Save(Filename, ImageFormat.Png);
                    return Filename;
                }
                catch (Exception excee)
                {
                    objLogger.Log(excee);
                    return "";
                }
            }
            finally
            {
                // These run after either return path, so the Graphics object must be disposed
                // before its bitmap.
                g.Dispose();
                b.Dispose();
                Pointer.Dispose();
            }

        }
        #endregion
    }
}
