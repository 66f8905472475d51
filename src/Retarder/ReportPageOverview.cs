/*
 * Builds the overview page for a retarder ECU file: a status table with one block for the
 * identification topic. CreatePage sets the page header, then CreateOverviewContent fills a cell
 * grid and renders it, and the base class WriteHTMLPage writes the file. The helper methods turn
 * an activation switch into an image tag and an overview status into localized text for the table
 * cells. If the identification data is invalid, the block shows dashes and "n.a." instead of
 * values. An exception while building replaces the table with an error message.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using VALLAREX.Localization.Resources;

using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
    public class ReportPageOverview : ReportPage
    {
        #region THEMEN ENUM
        /// <summary>
        /// Selects which switch image GetActivationSwitchImage returns.
        /// </summary>
        public enum ActivationSwitch
        {
            Activ,
            NotActive,
        }
        #endregion 

        #region OVERVIEW STATUS ENUM
        /// <summary>
        /// Status values shown in the table's status column. Empty has no explicit value and so
        /// gets 8; GetOverviewStatus has no case for it.
        /// </summary>
        public enum OverviewStatus
        {
            NotAvailable = 0,
            OK = 1,
            Warning= 2,
            Error = 3,
            NoChanges = 4,
            Changes = 5,
            Deleted = 6,
            NotDeleted = 7,
            Empty
        }
        #endregion


        #region CONSTRUCTOR
        /// <summary>
        /// Sets the output file to the overview page name inside the given report folder.
        /// </summary>
        public ReportPageOverview(string path) : base() 
        {
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport,
                ResourceReportFilenames.FilenamePageOverview);
        }
        #endregion 


        /// <summary>
        /// The header must be set and the content built before WriteHTMLPage, which reads both
        /// fields.
        /// </summary>
        public ReportPageResult CreatePage(Retarder_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Overview, dataObject);
                 strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(); 

                // Overview-Seite erzeugen -------------------------------------------
                CreateOverviewContent(dataObject); 
     


                // Unlike the identification page, no line breaks are put before the table.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent);

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;


            }
            catch (Exception ex)
            {
                // Only exceptions from header creation or from writing setup reach here, because
                // content building catches its own and file writing logs its own.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = false;
                result.PageState = ReportPageState.PageIOError;
                return result;
            }

        }

      

        /// <summary>
        /// Renders the overview table into strHTMLCodeContent, or an ErrorStatusEvaluation message
        /// if anything throws.
        /// </summary>
        private void CreateOverviewContent(Retarder_ECUFile dataObject)
        {
            try
            {
                // 15 rows by 6 columns. Only columns 0 to 4 and rows 0 to 7 are filled; the rest
                // stay as empty white cells from the loop below.
                HtmlTabField[,] HTMLFields = new HtmlTabField[15, 6];
             

                // Initialisieren
                for (int i = 0; i < HTMLFields.GetLength(0); i++)
                {
                    // Every cell starts empty with the white format, so unfilled cells render as
                    // blanks.
                    for (int j = 0; j < HTMLFields.GetLength(1); j++)
                    {
                        HTMLFields[i, j].format = Constant.FormatWhiteValue;
                        HTMLFields[i, j].value = "";
                    }
                }


                // Änderungstabelle
                HTMLFields[0, 0].value = rm.GetString("OV_Activated");
                // Caption row: activation, subject, description, value, status. Column 5 gets no
                // caption.
                HTMLFields[0, 1].value = rm.GetString("OV_Subject");
                HTMLFields[0, 2].value = rm.GetString("OV_Desc");
                HTMLFields[0, 3].value = rm.GetString("OV_Value");
                HTMLFields[0, 4].value = rm.GetString("OV_Status");


                // Überschrift
                HTMLFields[0, 0].format = Constant.FormatVLegendBright;
                // Row 0 is switched from the white format to the legend format to set it apart as
                // the caption row.
                HTMLFields[0, 1].format = Constant.FormatVLegendBright;
                HTMLFields[0, 2].format = Constant.FormatVLegendBright;
                HTMLFields[0, 3].format = Constant.FormatVLegendBright;
                HTMLFields[0, 4].format = Constant.FormatVLegendBright;







                // Valid identification data gives a six-row block, rows 1 to 6. Row 1 is the topic
                // line and rows 2 to 6 are the details.
                if (dataObject.IdentificationData.DataIsValid)
                {
                    HTMLFields[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                    HTMLFields[1, 1].value = "<br>" + rm.GetString("OV_Ident");
                    HTMLFields[1, 2].value = "<br>" + rm.GetString("OV_ECU");
                    HTMLFields[1, 3].value = "<br>Retarder";
                    // GetOverviewStatus has no case for Empty, so this cell shows "<br>---".
                    HTMLFields[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.Empty);

                    // Left alignment keeps the switch image at the cell edge. Row 1, column 1 gets
                    // the active format to highlight the topic name.
                    HTMLFields[1, 0].format.align = Alignment.Left; // Wegen Bild anpassen
                    HTMLFields[1, 1].format = Constant.FormatWhiteValueActive;

                    // Detail rows leave the switch, subject and status cells empty and fill only
                    // description and value.
                    HTMLFields[2, 0].value = "";
                    HTMLFields[2, 1].value = "";
                    HTMLFields[2, 2].value = rm.GetString("OV_Hw");
                    HTMLFields[2, 3].value = dataObject.IdentificationData.HardwareInfo;
                    HTMLFields[2, 4].value = "";

                    HTMLFields[3, 0].value = "";
                    HTMLFields[3, 1].value = "";
                    HTMLFields[3, 2].value = rm.GetString("OV_Sw");
                    HTMLFields[3, 3].value = dataObject.IdentificationData.SoftwareVersion;
                    HTMLFields[3, 4].value = "";

                    HTMLFields[4, 0].value = "";
                    HTMLFields[4, 1].value = "";
                    HTMLFields[4, 2].value = rm.GetString("OV_Dataset");
                    HTMLFields[4, 3].value = dataObject.IdentificationData.Dataset;
                    HTMLFields[4, 4].value = "";

                    HTMLFields[5, 0].value = "";
                    HTMLFields[5, 1].value = "";
                    HTMLFields[5, 2].value = rm.GetString("OV_Loader");
                     // Loader and overall rows have no data source here and always show a dash.
                     HTMLFields[5, 3].value = "-";
                    HTMLFields[5, 4].value = "";

                    HTMLFields[6, 0].value = "";
                    HTMLFields[6, 1].value = "";
                    HTMLFields[6, 2].value = rm.GetString("OV_Overall");
                    HTMLFields[6, 3].value = "-";
                    HTMLFields[6, 4].value = "";


                    // Strich für Gesamtstatus

                    HTMLFields[7, 0].value = "<hr>";
                    // Row 7 carries the horizontal line in column 0; the merge set up below
                    // stretches it across columns 0 to 4.
                    HTMLFields[7, 1].value = "";
                    HTMLFields[7, 2].value = "";
                    HTMLFields[7, 3].value = "";
                    HTMLFields[7, 4].value = "";
                }
                else
                {

                    HTMLFields[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
    
                    HTMLFields[1, 0].value = "<br>";
                    // Invalid data: row 1 names the topic but shows dashes for description and
                    // value, and the status NotAvailable, which gives "n.a.".
                    HTMLFields[1, 1].value = "<br>" + rm.GetString("OV_Ident");
                    HTMLFields[1, 2].value = "<br>-";
                    HTMLFields[1, 3].value = "<br>-";
                    HTMLFields[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.NotAvailable);


                    HTMLFields[1, 0].format.align = Alignment.Left; // Wegen Bild anpassen
                    // Same highlighting as the valid branch, so the topic row looks alike in both
                    // cases.
                    HTMLFields[1, 1].format = Constant.FormatWhiteValueActive;

                    // Strich für Gesamtstatus

                    HTMLFields[7, 0].value = "<hr>";
                    // The separator row is written in both branches, so the merge below always has
                    // its line.
                    HTMLFields[7, 1].value = "";
                    HTMLFields[7, 2].value = "";
                    HTMLFields[7, 3].value = "";
                    HTMLFields[7, 4].value = "";
                }




                // A single merge entry: row 7, starting at column 0, spanning 5 cells, so the line
                // covers columns 0 to 4.
                HtmlTabMergeRow[] Tablerows = new HtmlTabMergeRow[1];

                Tablerows[0].row = 7;
                Tablerows[0].startpos = 0;
                Tablerows[0].NumberOfCells = 5;

                // The merge array is passed with the grid so HTMLWriter.Table can join the cells
                // of row 7.
                strHTMLCodeContent = HTMLWriter.Table(HTMLFields, 0, 0, 100, true, Tablerows).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // On an exception the whole table is replaced by a message with the attention
                // image, so a partial table is never written.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.red).ToString();
            }
        }



        #region Zusammenfassung einer Tabellenzeile
        /// <summary>
        /// Maps a status to display text. All seven resource strings are loaded on every call, even
        /// though only one is returned.
        /// </summary>
        private string GetOverviewStatus(OverviewStatus value)
        {
            string strDeleted = rm.GetString("OV_Deleted");
            string strNotDeleted = rm.GetString("OV_NotDeleted");
            string strOK = rm.GetString("OV_Ok");
            string strWarning = rm.GetString("OV_Warning");
            string strError = rm.GetString("OV_Error");
            string strChanges = rm.GetString("OV_Changes");
            string strNoChanges = rm.GetString("OV_NoChanges");
            // NotAvailable uses this fixed text rather than a resource string, so it is the same
            // in every language.
            string strNA = "n.a.";

            switch (value)
            {
                case OverviewStatus.Changes:
                    return strChanges;
                case OverviewStatus.NoChanges:
                    return strNoChanges; 
                case OverviewStatus.Deleted:
                    return strDeleted;
                case OverviewStatus.NotDeleted:
                    return strNotDeleted;
                case OverviewStatus.OK:
                    return strOK;
                case OverviewStatus.Error:
                    return strError;
                case OverviewStatus.Warning:
                    return strWarning;
                case OverviewStatus.NotAvailable:
                    return strNA; 
            }
            // Reached for Empty and for any number outside the named values; for example, status 8
            // returns "---".
            return "---";
        }

        #endregion 

        #region Filterung
        /// <summary>
        /// Returns "ON" if at least one of the eight priority flags is set and "OFF" only when all
        /// eight are false.
        /// </summary>
        private string GetFilterInformation(CustomeEventMemory filterValue)
        {
            bool bFilterIstGesetzt = false;


            if (filterValue.Prio1) bFilterIstGesetzt = true;
            if (filterValue.Prio2) bFilterIstGesetzt = true;
            if (filterValue.Prio3) bFilterIstGesetzt = true;
            if (filterValue.Prio4) bFilterIstGesetzt = true;
            if (filterValue.Prio5) bFilterIstGesetzt = true;
            if (filterValue.Prio6) bFilterIstGesetzt = true;
            if (filterValue.Prio7) bFilterIstGesetzt = true;
            if (filterValue.Prio8) bFilterIstGesetzt = true;

            string strOn = "ON";
            string strOff = "OFF";


            if (bFilterIstGesetzt)
                return strOn;
            else
                return strOff;
        }
        #endregion

        #region Grafik erzeugen
        /// <summary>
        /// Builds an img tag with a file URL to the switch picture in the report image folder set
        /// by the base constructor.
        /// </summary>
        private string GetActivationSwitchImage(ActivationSwitch value)
        {
            string strActiv = "SelectON.gif";
            string strInactive = "SelectOFF.gif"; 

            strActiv = Path.Combine(strPathHTMLImages, strActiv);
            strInactive = Path.Combine(strPathHTMLImages, strInactive);

            strActiv = @"<img src='File:///" + strActiv + @"' alt='active' >";
            strInactive = @"<img src='File:///" + strInactive + @"' alt='inactive' >";

            switch (value)
            {
                case ActivationSwitch.Activ:
                    return strActiv;
                case ActivationSwitch.NotActive:
                    return strInactive;
            }
            // Only values outside the two enum members get here, for example a cast integer.
            return "---";
        }
        #endregion

      
    }




}
