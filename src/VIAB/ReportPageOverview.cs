/*
 * Builds the overview page of the report from one ECU data object. CreatePage first generates the
 * navigation header into the shared header field, then fills a 15-by-6 grid of table cells from
 * identification and event-memory data, renders it to HTML and writes the page file through the
 * inherited WriteHTMLPage. The identification block covers rows 1 to 7 and the event-memory block
 * rows 8 to 14, each with a reduced layout when its data is flagged invalid. Three small helpers
 * turn enum or settings values into status texts, filter state and activation images. Any failure
 * while filling the grid replaces the table with a localized error message.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.VIAB
{
    public class ReportPageOverview : ReportPage
    {
            
        /// <summary>
        /// Status codes that GetOverviewStatus turns into display text; Empty has no case there and
        /// shows as '---'.
        /// </summary>
        public enum OverviewStatus
        {
            NotAvailable = 0,
            OK = 1, 
            Warning = 2, 
            Error = 3, 
            NoChanges = 4, 
            Changes = 5,
            Deleted = 6, 
            NotDeleted = 7,
            Empty = 8
        }


        /// <summary>
        /// Selects which image tag GetActivationSwitchImage returns.
        /// </summary>
        public enum ActivationSwitch
        {
            Activ = 0,
            NotActive = 1
        }


        /// <summary>
        /// The implicit base constructor runs first, so the resource manager, images path and
        /// logger are ready. This constructor only sets the output folder and the page's file name
        /// inside it.
        /// </summary>
        public ReportPageOverview(String path)
        {
            strPathHTMLReport = path; 
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview); 
        }


        /// <summary>
        /// Order matters here. The header must be stored before WriteHTMLPage runs, because every
        /// overload reads strHTMLCodeHeader, and CreateOverviewContent must run before it to set
        /// strHTMLCodeContent. On success the result has ResultIsValid set to true.
        /// </summary>
        public ReportPageResult CreatePage(KWP_VIAB_ECUFile dataObject)
        {
            try
            {
                // create general header for frames navigation  
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Overview, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(); 

                // create content 
                this.CreateOverviewContent(dataObject);

                // pack into several html code lines 
                this.WriteHTMLPage(strFilenamePage, strHTMLCodeContent);

                // send result message to the requested object 
                ReportPageResult rpr = new ReportPageResult();
                rpr.ResultIsValid = true;

                return rpr;
            }
            catch (Exception Er)
            {
                // CreateOverviewContent and WriteHTMLPage log their own exceptions, so this
                // handler sees failures from the header generator and from steps outside those
                // two. It reports the page as invalid with an I/O error state.
                objLogger.Log(Er);
                ReportPageResult ReportPageRes = new ReportPageResult();
                ReportPageRes.ResultIsValid = false;
                ReportPageRes.PageState = ReportPageState.PageIOError;
                return ReportPageRes;
            }
        }
        
        
        /// <summary>
        /// Fills the table cell by cell: row 0 is the localized column legend, rows 1 to 7 hold
        /// identification data and rows 8 to 14 event memory. Row 7 is a horizontal rule merged
        /// across the first five columns. Only columns 0 to 4 get text; column 5 keeps its blank
        /// initial value.
        /// </summary>
        private void CreateOverviewContent(KWP_VIAB_ECUFile dataObject)
        {
            try
            {   
                // Html Tag creation
                // all table entries are initialized by '' 

                HtmlTabField[,] myHTMLTab = new HtmlTabField[15, 6];
                // Every cell starts with the white value format and an empty string, so cells a
                // branch does not touch render blank.
                for (int i = 0; i < myHTMLTab.GetLength(0); i = i + 1)
                {
                    for (int j = 0; j < myHTMLTab.GetLength(1); j = j + 1)
                    {
                        myHTMLTab[i, j].format = Constant.FormatWhiteValue;
                        myHTMLTab[i, j].value = "";
                    }
                }


                // A General Control Dataset 

                // write down the column header line 
                myHTMLTab[0, 0].value = rm.GetString("OV_Activated");
                myHTMLTab[0, 1].value = rm.GetString("OV_Subject");
                myHTMLTab[0, 2].value = rm.GetString("OV_Desc");
                myHTMLTab[0, 3].value = rm.GetString("OV_Value");
                myHTMLTab[0, 4].value = rm.GetString("OV_Status");

                // The legend row uses the bright legend format in all five used columns.
                myHTMLTab[0, 0].format = Constant.FormatVLegendBright;
                myHTMLTab[0, 1].format = Constant.FormatVLegendBright;
                myHTMLTab[0, 2].format = Constant.FormatVLegendBright;
                myHTMLTab[0, 3].format = Constant.FormatVLegendBright;
                myHTMLTab[0, 4].format = Constant.FormatVLegendBright;


                // Write down the contents 

                if (dataObject.IdentificationData.DataIsValid)
                {
                    myHTMLTab[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                    myHTMLTab[1, 1].value = "<br>" + rm.GetString("OV_Ident");
                    myHTMLTab[1, 2].value = "<br>" + rm.GetString("OV_ECU");
                    myHTMLTab[1, 3].value = "<br>VIAB";
                    // Empty has no case in GetOverviewStatus, so this cell shows '---' after the
                    // line break.
                    myHTMLTab[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.Empty);

                    // Right-aligns only the activation image cell, changing the format the
                    // initialisation loop gave it; the subject cell gets the active format.
                    myHTMLTab[1, 0].format.align = Alignment.right;
                    myHTMLTab[1, 1].format = Constant.FormatWhiteValueActive;

                    myHTMLTab[2, 0].value = "";
                    myHTMLTab[2, 1].value = "";
                    myHTMLTab[2, 2].value = rm.GetString("OV_Hw");
                    myHTMLTab[2, 3].value = dataObject.IdentificationData.HardwareVersion;
                    myHTMLTab[2, 4].value = "";

                    myHTMLTab[3, 0].value = "";
                    myHTMLTab[3, 1].value = "";
                    myHTMLTab[3, 2].value = rm.GetString("OV_Sw");
                    myHTMLTab[3, 3].value = dataObject.IdentificationData.SoftwareVersion;
                    myHTMLTab[3, 4].value = "";

                    myHTMLTab[4, 0].value = "";
                    myHTMLTab[4, 1].value = "";
                    myHTMLTab[4, 2].value = rm.GetString("OV_Dataset");
                    myHTMLTab[4, 3].value = dataObject.IdentificationData.DataSetVersion;
                    myHTMLTab[4, 4].value = "";

                    myHTMLTab[5, 0].value = "";
                    myHTMLTab[5, 1].value = "";
                    myHTMLTab[5, 2].value = rm.GetString("OV_Loader");
                    myHTMLTab[5, 3].value = dataObject.IdentificationData.LoaderVersion;
                    myHTMLTab[5, 4].value = "";

                    myHTMLTab[6, 0].value = "";
                    myHTMLTab[6, 1].value = "";
                    myHTMLTab[6, 2].value = rm.GetString("OV_Overall");
                    myHTMLTab[6, 3].value = dataObject.IdentificationData.TotalControlVersion;
                    myHTMLTab[6, 4].value = "";

                    // The rule in column 0 is stretched over five columns by the merge entry built
                    // before rendering.
                    myHTMLTab[7, 0].value = "<hr>";
                    myHTMLTab[7, 1].value = "";
                    myHTMLTab[7, 2].value = "";
                    myHTMLTab[7, 3].value = "";
                    myHTMLTab[7, 4].value = "";
                }
                else
                {
                    myHTMLTab[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                    myHTMLTab[1, 0].value = "<br>";
                    // With invalid identification data, only the subject and an 'n.a.' status are
                    // shown. Description and value are dashes, and rows 2 to 6 stay blank from
                    // initialisation.
                    myHTMLTab[1, 1].value = "<br>" + rm.GetString("OV_Ident");
                    myHTMLTab[1, 2].value = "<br>" + "-";
                    myHTMLTab[1, 3].value = "<br>" + "-";
                    myHTMLTab[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.NotAvailable);

                    myHTMLTab[1, 0].format.align = Alignment.right;
                    myHTMLTab[1, 1].format = Constant.FormatWhiteValueActive;

                    // Hack: Update the filliing contents (otherwise it is confusing
                    myHTMLTab[7, 0].value = "<hr>";
                    myHTMLTab[7, 1].value = "";
                    myHTMLTab[7, 2].value = "";
                    myHTMLTab[7, 3].value = "";
                    myHTMLTab[7, 4].value = "";
                }


                // All Filter relevant ECU Memory Data 

                if (dataObject.EventMemory.DataIsValid)
                {
                    // Valid event memory: row 8 shows ON or OFF depending on whether any priority
                    // filter is enabled, and the loop below counts events per category.
                    myHTMLTab[8, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    myHTMLTab[8, 1].value = rm.GetString("OV_EM");
                    myHTMLTab[8, 2].value = rm.GetString("OV_Filter");
                    myHTMLTab[8, 3].value = "";
                    // The filter cell reads the global reporting settings, not the data object.
                    myHTMLTab[8, 4].value = GetFilterInformation(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter); 

                    myHTMLTab[8, 0].format.align = Alignment.right;
                    myHTMLTab[8, 1].format = Constant.FormatWhiteValueActive;

                    UInt32 numberOfNotes = 0;
                    UInt32 numberOfFaults = 0;
                    UInt32 numberOfMalfunctions = 0;
                    UInt32 numberOfEarlyWarnings = 0;
                    UInt32 numberOfTotalEvents = 0; 

                    // A null event array leaves all counters at zero, so rows 10 to 13 show 0.
                    if (dataObject.EventMemory.ArrayOfEvents != null)
                    {
                        // Column 5 of each event row holds its priority, and an event counts only
                        // if its priority's filter flag is set. Priorities 1 and 2 count as
                        // faults, 3 and 4 as malfunctions, 5, 6 and 8 as notes, and 7 as an early
                        // warning. For example, an event with priority 4 while Prio4 is set adds
                        // one malfunction; with Prio4 cleared it is not counted at all.
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i = i + 1)
                        {
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1)
                            {
                                numberOfFaults++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                            {
                                numberOfFaults++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3)
                            {
                                numberOfMalfunctions++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                            {
                                numberOfMalfunctions++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5)
                            {
                                numberOfNotes++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6)
                            {
                                numberOfNotes++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                            {
                                numberOfNotes++;
                                numberOfTotalEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                            {
                                numberOfEarlyWarnings++;
                                numberOfTotalEvents++;
                            }
                        }
                    }

                    myHTMLTab[9, 0].value = "";
                    myHTMLTab[9, 1].value = "";
                    myHTMLTab[9, 2].value = rm.GetString("OV_ECU");
                    myHTMLTab[9, 3].value = "";
                    // Zero current events shows the deleted status text for the ECU event memory;
                    // any other count shows the not-deleted text.
                    if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0)
                        myHTMLTab[9, 4].value = GetOverviewStatus(OverviewStatus.Deleted);
                    else
                        myHTMLTab[9, 4].value = GetOverviewStatus(OverviewStatus.NotDeleted);

                    myHTMLTab[10, 0].value = "";
                    myHTMLTab[10, 1].value = "";
                    myHTMLTab[10, 2].value = rm.GetString("OV_Faults");
                    myHTMLTab[10, 3].value = numberOfFaults.ToString();
                    myHTMLTab[10, 4].value = "";

                    myHTMLTab[11, 0].value = "";
                    myHTMLTab[11, 1].value = "";
                    myHTMLTab[11, 2].value = rm.GetString("OV_Malfunctions");
                    myHTMLTab[11, 3].value = numberOfMalfunctions.ToString();
                    myHTMLTab[11, 4].value = "";

                    myHTMLTab[12, 0].value = "";
                    myHTMLTab[12, 1].value = "";
                    myHTMLTab[12, 2].value = rm.GetString("OV_EarlyWarn");
                    myHTMLTab[12, 3].value = numberOfEarlyWarnings.ToString();
                    myHTMLTab[12, 4].value = "";

                    myHTMLTab[13, 0].value = "";
                    myHTMLTab[13, 1].value = "";
                    myHTMLTab[13, 2].value = rm.GetString("OV_Notes");
                    myHTMLTab[13, 3].value = numberOfNotes.ToString();
                    myHTMLTab[13, 4].value = "";

                    myHTMLTab[14, 0].value = "";
                    myHTMLTab[14, 1].value = "";
                    myHTMLTab[14, 2].value = "";
                    myHTMLTab[14, 3].value = "";
                    myHTMLTab[14, 4].value = "";
                }
                else
                {
                    // Invalid event memory: only the subject and 'n.a.' appear in row 8, and rows
                    // 10 to 14 are cleared. Row 9 keeps its blank initial value.
                    myHTMLTab[8, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    myHTMLTab[8, 1].value = rm.GetString("OV_EM");
                    myHTMLTab[8, 2].value = "";
                    myHTMLTab[8, 3].value = "";
                    myHTMLTab[8, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);

                    myHTMLTab[8, 0].format.align = Alignment.right;
                    myHTMLTab[8, 1].format = Constant.FormatWhiteValueActive;

                    // Hack: Update the filliing contents (otherwise it is confusing
                    myHTMLTab[10, 0].value = "";
                    myHTMLTab[10, 1].value = "";
                    myHTMLTab[10, 2].value = "";
                    myHTMLTab[10, 3].value = "";
                    myHTMLTab[10, 4].value = "";

                    myHTMLTab[11, 0].value = "";
                    myHTMLTab[11, 1].value = "";
                    myHTMLTab[11, 2].value = "";
                    myHTMLTab[11, 3].value = "";
                    myHTMLTab[11, 4].value = "";

                    myHTMLTab[12, 0].value = "";
                    myHTMLTab[12, 1].value = "";
                    myHTMLTab[12, 2].value = "";
                    myHTMLTab[12, 3].value = "";
                    myHTMLTab[12, 4].value = "";

                    myHTMLTab[13, 0].value = "";
                    myHTMLTab[13, 1].value = "";
                    myHTMLTab[13, 2].value = "";
                    myHTMLTab[13, 3].value = "";
                    myHTMLTab[13, 4].value = "";

                    myHTMLTab[14, 0].value = "";
                    myHTMLTab[14, 1].value = "";
                    myHTMLTab[14, 2].value = "";
                    myHTMLTab[14, 3].value = "";
                    myHTMLTab[14, 4].value = "";
                }


                HtmlTabMergeRow[] myHtmlTabMergeRow;
                myHtmlTabMergeRow = new HtmlTabMergeRow[1];
                // One merge entry: row 7, starting at column 0 and spanning five cells, so the
                // separator rule covers the full used width.
                myHtmlTabMergeRow[0].row = 7;
                myHtmlTabMergeRow[0].startpos = 0;
                myHtmlTabMergeRow[0].NumberOfCells = 5;

                // Renders the grid together with the merge list into the content string that
                // CreatePage passes to WriteHTMLPage.
                strHTMLCodeContent = HTMLWriter.Table(myHTMLTab, 0, 0, 100, true, myHtmlTabMergeRow).ToString();
            }
            catch (Exception Er)
            {
                objLogger.Log(Er); 
                // On any exception, the table is replaced by a full-style message with the
                // attention image, so the page is still written, only without data.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Full).ToString();
            }
        }


        /// <summary>
        /// Looks up all seven localized strings on every call, whatever the value, then picks one.
        /// Deleted returns the OV_Deleted text and NotDeleted the OV_NotDeleted text. NotAvailable
        /// returns the literal, unlocalized 'n.a.', and Empty or any undefined value falls to
        /// '---'.
        /// </summary>
        private String GetOverviewStatus(OverviewStatus value)
        {
            String changes = rm.GetString("OV_Deleted");
            String nochanges = rm.GetString("OV_NotDeleted");
            String ok = rm.GetString("OV_Ok");
            String warning = rm.GetString("OV_Warning");
            String error = rm.GetString("OV_Error");
            String changes2 = rm.GetString("OV_Changes");
            String nochanges2 = rm.GetString("OV_NoChanges");
            String notAvailable = "n.a."; 

            switch (value)
            {
                case OverviewStatus.Changes: return changes2;
                case OverviewStatus.NoChanges: return nochanges2;
                case OverviewStatus.Deleted: return changes;
                case OverviewStatus.NotDeleted: return nochanges;
                case OverviewStatus.OK: return ok;
                case OverviewStatus.Error: return error;
                case OverviewStatus.Warning: return warning;
                case OverviewStatus.NotAvailable: return notAvailable;
                default: return "---";
            }
        }


        /// <summary>
        /// Returns the literal strings ON or OFF, giving ON as soon as any of the eight priority
        /// flags is set. With all flags cleared the result is OFF, and the counting loop in
        /// CreateOverviewContent then counts no events.
        /// </summary>
        private String GetFilterInformation(CustomeEventMemory filterValue)
        {
            Boolean ChangesMade = false;
            if (filterValue.Prio1) ChangesMade = true;
            if (filterValue.Prio2) ChangesMade = true;
            if (filterValue.Prio3) ChangesMade = true;
            if (filterValue.Prio4) ChangesMade = true;
            if (filterValue.Prio5) ChangesMade = true;
            if (filterValue.Prio6) ChangesMade = true;
            if (filterValue.Prio7) ChangesMade = true;
            if (filterValue.Prio8) ChangesMade = true;
            String ON = "ON";
            String OFF = "OFF";

            if (ChangesMade) return ON;
            else return OFF;
        }


        private String GetActivationSwitchImage(ActivationSwitch value)
        {
            // create the image-path
            // decide which image
            // return value only 
            String FilenameON = "SelectON.gif";
            String FilenameOFF = "SelectOFF.gif";

            // create the image-path 
            FilenameON = Path.Combine(strPathHTMLImages, FilenameON);
            FilenameOFF = Path.Combine(strPathHTMLImages, FilenameOFF);

            // additional wrapper: <img src=pfad alt=bild>

            FilenameON = "<img src='File:///" + FilenameON + "' alt='active' >";
            FilenameOFF = "<img src='File:///" + FilenameOFF + "' alt='inactive' >";
            switch (value)
            {
                case ActivationSwitch.Activ: return FilenameON;
                case ActivationSwitch.NotActive: return FilenameOFF;
            }
            return "---";
        }
    }
}
