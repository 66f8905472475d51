/*
 * Builds the event-memory section of an HTML diagnostic report from the event table of an ECU data
 * object. It filters the stored events by the eight priority switches in the reporting settings
 * and copies the kept rows into per-category arrays: errors, faults, notes and early warnings. It
 * then writes one overview page plus one detail page per event. CreatePage, through
 * CreateEventMemContent, or CreatePageHTMLCode must first fill the count fields and arrays,
 * because the tab bars, the overview table and the detail tabs all read those shared fields
 * afterwards. Event texts come from the event INI manager, keyed by a code built from two columns
 * of each event row, and the string helpers at the end format the raw environment, timing and
 * status values. Generated images are saved under the report path and linked with file URLs, and
 * JavaScript collected while tables are built is written with the page so the collapsible chapters
 * and detail tabs work in the browser.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.DiagnosticLayer.EventTabFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Report page for the event memory of a KWP_DIWA5H_ECUFile. The counters and arrays below are
    /// instance state that both entry points add to, so a run expects them to start at zero, as
    /// they do on a new instance.
    /// </summary>
    public class ReportPageEventMemory : ReportPage
    {
        #region private
        //Text Informable Device Event Memory
        private string strHTMLCodeEventMemHeader = "";

        /// <summary>
        /// One tab-bar HTML string per event of a category, indexed by event number minus one. When
        /// the category has one event or none, CreateMinorTabPage returns a single "&lt;br&gt;"
        /// entry, and the page loop in CreateEventMemContent then never indexes the array.
        /// </summary>
        private string[] strHTMLCodeEventMemNavMinorError;
        private string[] strHTMLCodeEventMemNavMinorFault;
        private string[] strHTMLCodeEventMemNavMinorNote;
        private string[] strHTMLCodeEventMemNavMinorEarly;

        //Text Event Memory GLOBAL
        private string strHTMLCodeEventMemNavMajorError = "";
        /// <summary>
        /// Major tab bars for each category page and for the general page. Each holds all five
        /// tabs, and only the tab of its own page is marked current.
        /// </summary>
        private string strHTMLCodeEventMemNavMajorFault = "";
        private string strHTMLCodeEventMemNavMajorNote = "";
        private string strHTMLCodeEventMemNavMajorGeneral = "";
        private string strHTMLCodeEventMemNavMajorEarly = "";

        /// <summary>
        /// Event counts after the priority filter, in total and per category. They are only ever
        /// incremented, size the arrays below, and appear in brackets in the major tab captions.
        /// </summary>
        private uint iNrOfEvents = 0;
        private uint iNrOfErrors = 0;
        private uint iNrOfFaults = 0;
        private uint iNrOfNotes = 0;
        private uint iNrOfEarlyWarnings = 0;

        /// <summary>
        /// Filtered event rows in source order, each copied with the full column count of the ECU
        /// event table. The category arrays hold the same rows split by the priority in column 5: 1
        /// and 2 are errors, 3 and 4 faults, 5, 6 and 8 notes, and 7 early warnings.
        /// </summary>
        private uint[,] AllEventsArray;
        private uint[,] AllErrorsArray;
        private uint[,] AllFaultsArray;
        private uint[,] AllNotesArray;
        private uint[,] AllEarlyWarningsArray;

        /// <summary>
        /// Set once in the constructor from the security manager. The internal-info row is shown
        /// only when this is true and the InternInfoManager list is not empty.
        /// </summary>
        bool showInternInfo = false;
        /// <summary>
        /// Chapter ids shared by the toggle headers, the collapsible table areas and the start-up
        /// scripts in GeneralEventTab. All three must use the same string, or the toggle script
        /// cannot find its rows.
        /// </summary>
        string IDchapterEventDescription = "IDEventDescription";
        string IDchapterEventTiming = "IDEventTiming";
        string IDchapterEventEnvironment = "IDEventEnvironment";
        string IDchapterEventHistogram = "IDEventHistogram";
        /// <summary>
        /// Collects the script tags that fold the overview chapters. GeneralEventTab appends to it,
        /// and CreatePage passes it as the last argument of WriteHTMLPage.
        /// </summary>
        string JSSpecealScriptOverviewTable = "";
        /// <summary>
        /// Control language code, read once. "de" selects the German internal-info PDF folder, and
        /// any other value selects the English one.
        /// </summary>
        string language;

        /// <summary>
        /// Recreated in CreatePageHTMLCode and CreateEventMemContent before GeneralEventTab and
        /// SingleEventTab use it, so neither of those can run before one of the two entry points.
        /// </summary>
        EventINIManager EvINImanager;
        /// <summary>
        /// List holding "|", passed unchanged to every GetEventINIData call together with the "???"
        /// default text.
        /// </summary>
        List<string> ReplaceList;
 
        #endregion
        #region public

        #region properties
                
        #endregion

        #region constructors
         /// <summary>
         /// Constructor for reporting class
         /// </summary>
         /// <param name="path">path for html files</param>
        public ReportPageEventMemory(string path)
        {
            // With a null path the report folder and page file name are left as they were, so
            // later Path.Combine calls and page writes rely on whatever the base class holds.
            if (path != null)
            {
                this.strPathHTMLReport = path;
                this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);

              

            }
            ReplaceList = new List<string>();
            ReplaceList.Add("|");
            // The permission is read here only once, so a change in access rights after
            // construction does not affect this page.
            showInternInfo = this.objSecurityManager.AccessReportingService(ALADINReportingService.REPORT_EVENT_MEMORY_INTERN_INFO);
            language = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
            
        }

        #endregion
        #region methods

        /// <summary>
        /// Create complete report text informable device
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            // Builds the page header, fills the content and writes the general page. Any exception
            // is logged and returned as a PageIOError result carrying the exception message
            // instead of being thrown.
            try
            {
                //create page header
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.SCR038_EVENT_MEMORY, dataObject);
                // A first header without event-memory status. CreateEventMemContent replaces
                // strHTMLCodeHeader with a status header when the data is valid.
                strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();

                //create page content
                CreateEventMemContent(dataObject);

                // The general page is written only after CreateEventMemContent has appended its
                // content and GeneralEventTab has filled JSSpecealScriptOverviewTable, so the
                // folding scripts go into the same file.
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent,"",JSSpecealScriptOverviewTable);

                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.ResultIsValid = true;
                return objReportPageResult;

            }
            catch(Exception ex)
            {
                // The category detail pages are written inside CreateEventMemContent, so pages
                // written before a failure stay on disk even though the result is marked invalid.
                this.objLogger.Log(ex);
                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.PageState = ReportPageState.PageIOError;
                objReportPageResult.Message = ex.Message.ToString();
                objReportPageResult.ResultIsValid = false;
                return objReportPageResult;
            }
         }

        /// <summary>
        /// Returns only the overview table HTML, for embedding elsewhere, without writing any page.
        /// It fills the same counters and arrays as CreateEventMemContent but skips the DataIsValid
        /// check. nr only chooses the histogram image name, and -1 gives the unnumbered name.
        /// </summary>
        public string CreatePageHTMLCode(KWP_DIWA5H_ECUFile dataObject, int nr)
        {
            string OverviewEventString;
            // GeneralEventTab calls GetEventINIData on this manager, so it must exist before that
            // call.
            EvINImanager = new EventINIManager();
            if (dataObject.EventMemory.ArrayOfEvents != null)
            {
                //Berechnung der Anzahl der Events
                for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                {
                    // Counting pass. Column 5 holds one priority per row, so at most one branch
                    // matches. A row whose priority is switched off in the filter, or lies outside
                    // 1 to 8, is not counted. Example: priorities 1, 3, 7 with all switches on
                    // give errors 1, faults 1, early warnings 1 and events 3.
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1)
                   
                    {
                        iNrOfErrors++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                     
                    {
                        iNrOfErrors++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3)
                     
                    {
                        iNrOfFaults++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                     
                    {
                        iNrOfFaults++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5)
                       
                    {
                        iNrOfNotes++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6)
                    {
                        iNrOfNotes++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                    {
                        iNrOfNotes++;
                        iNrOfEvents++;
                    }
                    if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                    
                    {
                        iNrOfEarlyWarnings++;
                        iNrOfEvents++;
                    }
                }
                //lokale Arrays erzeugen
                AllEventsArray = new uint[iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                // Row counts come from the pass above, and the width equals the source column
                // count, so every source column index stays valid in the copies. The copy loop
                // below must select exactly the rows counted above, or a write runs past the end
                // of an array.
                AllErrorsArray = new uint[iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                AllFaultsArray = new uint[iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                AllNotesArray = new uint[iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                AllEarlyWarningsArray = new uint[iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];

                //Array für dieses Event mit den Daten füllen
                int iEvents = 0;
                // Separate write positions, one per target array. Each advances only when a row is
                // written to its own array.
                int iErrors = 0;
                int iFaults = 0;
                int iNotes = 0;
                int iEarlyWarnings = 0;
                for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                {
                    // The same priority-and-switch test as the counting pass, joined with OR. Keep
                    // both tests identical when changing the filter.
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7) ||
                        (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
                    {
                        // für alle Events
                        for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                        {
                            // Every kept row goes to AllEventsArray in full, whatever its
                            // category.
                            AllEventsArray[iEvents, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                        }
                        iEvents++;
                        //für die Errors
                        if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
                        {
                            // Category copies follow the same priority grouping as the counts.
                            // Example: a kept row with priority 2 lands in AllEventsArray and
                            // AllErrorsArray and bumps iEvents and iErrors.
                            for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                            {
                                AllErrorsArray[iErrors, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                            }
                            iErrors++;
                        }
                        //für die Faults
                        if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
                        {
                            for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                            {
                                AllFaultsArray[iFaults, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                            }
                            iFaults++;
                        }
                        //für die Notes
                        if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 6 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                        {
                            for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                            {
                                AllNotesArray[iNotes, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                            }
                            iNotes++;
                        }
                        //für die Early Warnings
                        if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                        {
                            for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                            {
                                AllEarlyWarningsArray[iEarlyWarnings, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                            }
                            iEarlyWarnings++;
                        }
                    }
                }
            }
            // Also runs when ArrayOfEvents is null. The counts then stay as they were, and with
            // zero events GeneralEventTab returns the no-entry message.
            OverviewEventString= this.GeneralEventTab(dataObject,nr);
            return OverviewEventString;        
        }

        #endregion
        #endregion

        #region private
        /// <summary>
        /// Fills strHTMLCodeContent for the general page and writes every category detail page.
        /// Invalid data, a missing event table and exceptions each lead to a message in place of
        /// the content.
        /// </summary>
        private void CreateEventMemContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                //Prove whether the structur is valid
                if (dataObject.EventMemory.DataIsValid)
                {
                    // The INI manager is created before any HTML building, because GeneralEventTab
                    // and SingleEventTab both use it.
                    bool eventMemIsDeleted = false;
                    EvINImanager = new EventINIManager();
                    //Anzahl der einzelnen Events berechnen

                    if (dataObject.EventMemory.ArrayOfEvents != null)
                    {                
                        // Counting pass identical to the one in CreatePageHTMLCode. It sizes the
                        // arrays below, and the per-category counts also decide between multi-page
                        // and single-page output later.
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                        {
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1)
                            {
                                iNrOfErrors++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                            {
                                iNrOfErrors++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3)
                            {
                                iNrOfFaults++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                            {
                                iNrOfFaults++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                            {
                                iNrOfEarlyWarnings++;
                                iNrOfEvents++;
                            }
                        }
                        //lokale Arrays erzeugen
                        AllEventsArray = new uint[iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        // Arrays sized from the counts above. Width is the source column count, so
                        // column indexes such as 92 used later refer to the same positions as in
                        // the ECU table.
                        AllErrorsArray = new uint[iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllFaultsArray = new uint[iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllNotesArray = new uint[iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllEarlyWarningsArray = new uint[iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];

                        //Array für dieses Event mit den Daten füllen
                        int iEvents = 0;
                        // Independent write cursors for the five arrays, each pointing at the next
                        // free row.
                        int iErrors = 0;
                        int iFaults = 0;
                        int iNotes = 0;
                        int iEarlyWarnings = 0;
                        // Copy pass using the same filter expression as the counting loop.
                        // Differing tests would write past a sized array and end in the catch
                        // block.
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                        {
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
                            {
                            // für alle Events
                            for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                            {
                                // Full row copy into the all-events array; the category checks
                                // below then copy the same row again.
                                AllEventsArray[iEvents, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                            }
                            iEvents++;
                    //für die Errors
                    if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
                    {
                        // Priorities 1 and 2 both count as errors.
                        for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                        {
                            AllErrorsArray[iErrors, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                        }
                        iErrors++;
                    }
                    //für die Faults
                    if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
                    {
                        // Priorities 3 and 4 both count as faults.
                        for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                        {
                            AllFaultsArray[iFaults, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                        }
                        iFaults++;
                    }
                    //für die Notes
                    if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 6 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                    {
                        // Priority 8 is grouped with 5 and 6 as a note, while 7 alone is an early
                        // warning.
                        for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                        {
                            AllNotesArray[iNotes, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                        }
                        iNotes++;
                    }
                    //für die Early Warnings
                    if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                    {
                        for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                        {
                            AllEarlyWarningsArray[iEarlyWarnings, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                        }
                        iEarlyWarnings++;
                    }
                            }
                        }
                        //Status_of_Stored_Events setzen

                       
                        if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0) eventMemIsDeleted = true;
                        else eventMemIsDeleted = false;


                        //Global
                        //GLOBAL   MAJOR
                        strHTMLCodeEventMemHeader = this.CreateEventMemStatusCode(eventMemIsDeleted);
                        // The header is rebuilt to carry the status block: the deleted or
                        // not-deleted state from StatusNumberOfCurrentEvents being zero, plus the
                        // priority filter picture when permitted.
                        strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader) ;
                        // Built after counting, because each major tab caption shows the current
                        // count in brackets. Each call marks a different tab as current.
                        strHTMLCodeEventMemNavMajorError = this.CreateMajorTabPage(ReportPageEventMemory.ReportPages.Error);
                        strHTMLCodeEventMemNavMajorFault = this.CreateMajorTabPage(ReportPageEventMemory.ReportPages.Fault);
                        strHTMLCodeEventMemNavMajorNote = this.CreateMajorTabPage(ReportPageEventMemory.ReportPages.Note);
                        strHTMLCodeEventMemNavMajorEarly = this.CreateMajorTabPage(ReportPageEventMemory.ReportPages.Early);
                        strHTMLCodeEventMemNavMajorGeneral = this.CreateMajorTabPage(ReportPageEventMemory.ReportPages.General);

                        // Per-event tab bars for the four categories. The general page has none,
                        // because its single page needs no event selection.
                        strHTMLCodeEventMemNavMinorError = this.CreateMinorTabPage(ReportPageEventMemory.ReportPages.Error);
                        strHTMLCodeEventMemNavMinorFault = this.CreateMinorTabPage(ReportPageEventMemory.ReportPages.Fault);
                        strHTMLCodeEventMemNavMinorNote = this.CreateMinorTabPage(ReportPageEventMemory.ReportPages.Note);
                        strHTMLCodeEventMemNavMinorEarly = this.CreateMinorTabPage(ReportPageEventMemory.ReportPages.Early);

                        //GLOBAL   GENERAL
                        strHTMLCodeContent += strHTMLCodeEventMemNavMajorGeneral + "<br>" + this.GeneralEventTab(dataObject, -1);

                        ////Loop with all available errors and generate tabs for error list
                        if (iNrOfErrors > 1)
                        {
                            // More than one event: one page per event, named "<i>_" plus the
                            // category file name, with the minor bar for event i at index i-1.
                            // Example: three errors give 1_, 2_ and 3_ error pages, each showing
                            // its own tab as current.
                            for (int i = 1; i <= iNrOfErrors; i++)
                            {
                                string[] eventresult = SingleEventTab(i, AllErrorsArray, dataObject);
                                this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError), strHTMLCodeEventMemNavMajorError + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorError[i - 1] + "<br  class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                            }
                        }
                        else //create single page
                        {
                            // Zero or one event: only the "1_" page, with no minor bar. With zero
                            // events SingleEventTab(1, ...) finds 1 greater than 0 rows and
                            // returns the entry-not-available message, so the major tab link to
                            // "1_..." always has a target file.
                            string[] eventresult = SingleEventTab(1, AllErrorsArray, dataObject);
                            this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError), strHTMLCodeEventMemNavMajorError + "<br  class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                        }


                        ////Loop with all available faults and generate tabs for error list
                        if (iNrOfFaults > 1)
                        {
                            // Same per-event page scheme for faults, using the fault minor bars
                            // and file name.
                            for (int i = 1; i <= iNrOfFaults; i++)
                            {
                                string[] eventresult = SingleEventTab(i, AllFaultsArray, dataObject);
                                this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault), strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorFault[i - 1] + "<br class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                            }
                        }
                        else //create single page
                        {
                            // A single fault page, or an empty one when there are no faults, still
                            // named "1_" so the major tab link resolves.
                            string[] eventresult = SingleEventTab(1, AllFaultsArray, dataObject);
                            this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault), strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                        }


                        ////Loop with all available Notes and generate tabs for error list
                        if (iNrOfNotes > 1)
                        {
                            // Same per-event page scheme for notes, covering priorities 5, 6 and
                            // 8.
                            for (int i = 1; i <= iNrOfNotes; i++)
                            {
                                string[] eventresult = SingleEventTab(i, AllNotesArray, dataObject);
                                this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote), strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorNote[i - 1] + "<br class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                            }
                        }
                        else //create single page
                        {
                            // A single note page, or an empty one, under the "1_" name.
                            string[] eventresult = SingleEventTab(1, AllNotesArray, dataObject);
                            this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote), strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                        }

                        ////Loop with all available Early Warnings and generate tabs for error list
                        if (iNrOfEarlyWarnings > 1)
                        {
                            // Same per-event page scheme for early warnings, priority 7 only.
                            for (int i = 1; i <= iNrOfEarlyWarnings; i++)
                            {
                                string[] eventresult = SingleEventTab(i, AllEarlyWarningsArray, dataObject);
                                this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning), strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorEarly[i - 1] + "<br class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                            }
                        }
                        else //create single page
                        {
                            // A single early-warning page, or an empty one, under the "1_" name.
                            string[] eventresult = SingleEventTab(1, AllEarlyWarningsArray, dataObject);
                            this.WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning), strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + eventresult[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, eventresult[1] + JSEndCodeForHeader);
                        }
                    }
                    else //no events are stored
                    {
                        // No event table at all: the status header shows the memory as deleted,
                        // the content is the no-entry message, and no category pages are written.
                        strHTMLCodeEventMemHeader = this.CreateEventMemStatusCode(true);
                        strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
                    }
                }
                else
                {
                    // DataIsValid false: only an evaluation-error message, and the header keeps
                    // the version built in CreatePage.
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception replaces all content built so far with the error message, shown
                // with the attention icon.
                this.objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.STYLE_MSG_INFO).ToString();
            }
        }

        /// <summary>
        /// Builds the overview table with one column per filtered event and one row per attribute,
        /// grouped into four collapsible chapters, and renders the timing histogram image for all
        /// events. It reads AllEventsArray and iNrOfEvents, so the arrays must be filled first, and
        /// it appends the folding scripts to JSSpecealScriptOverviewTable.
        /// </summary>
        private string GeneralEventTab(KWP_DIWA5H_ECUFile dataObject, int nr)
        {
            // No filtered events, including the case where all priorities are switched off: the
            // no-entry message in place of a table.
            if (iNrOfEvents != 0)
            {
                InternInfoManager manager = new InternInfoManager();
                #region Table 
                bool Expertinfo = false;
                int EIoffset = 0;
                // EIoffset is 1 only when intern info is permitted and available. Every row index
                // from 5 on is written as n + EIoffset so the extra row can slot in at 5 without
                // renumbering.
                if (showInternInfo && manager.InfoList.Count > 0)
                {
                    EIoffset = 1;
                    Expertinfo = true;
                }
                // Rows 0 to 54+EIoffset are used, with one spare row allocated. Column 0 holds
                // legends, and column i+1 holds event i of AllEventsArray.
                HtmlTabField[,] tabA = new HtmlTabField[56 + EIoffset, iNrOfEvents + 1];
                HtmlTabMergeRow[] tabAMergeRow = new HtmlTabMergeRow[5];
                List<HTMLTableBodyArea> tabAAreaCollapse = new List<HTMLTableBodyArea>();
                bool tabAAutoWidth = true;
                int tabAWidth = 100;
                // A single event gets a fixed width of 500 with auto width off, while several
                // events use width 100 with auto width.
                if (iNrOfEvents == 1)
                {
                    tabAAutoWidth = false;
                    tabAWidth = 500;
                }


                // Rows 0 and 1 have empty legends. Row 1 carries the priority and activity icons
                // for each event.
                tabA[0, 0].value = "";
                tabA[1, 0].value = "";
                tabA[2, 0].value = this.rm.GetString("FaultNumber");
                tabA[3, 0].value = this.rm.GetString("FaultCode");
                tabA[4, 0].value = this.rm.GetString("RepairManual")+" <BR> "+this.rm.GetString("ExpertInfo");
                if (Expertinfo)
                {
                    tabA[5, 0].value = rm.GetString("InterneInfosEM");
                }
                // Chapter header rows are 11, 19, 30 and 53 (plus EIoffset). They receive toggle
                // links instead of plain text and are merged across all columns further down.
                tabA[5 + EIoffset, 0].value = this.rm.GetString("FaultLoc");
                tabA[6 + EIoffset, 0].value = this.rm.GetString("FaultType");
                tabA[7 + EIoffset, 0].value = this.rm.GetString("EM_State");
                tabA[8 + EIoffset, 0].value = this.rm.GetString("Occurance");
                tabA[9 + EIoffset, 0].value = this.rm.GetString("PrioLevel");
                tabA[10 + EIoffset, 0].value = this.rm.GetString("PrioDesc");
                tabA[11 + EIoffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_EventDesc"), IDchapterEventDescription);
                tabA[12 + EIoffset, 0].value = this.rm.GetString("EM_SetCond");
                tabA[13 + EIoffset, 0].value = this.rm.GetString("EM_TestCond");
                tabA[14 + EIoffset, 0].value = this.rm.GetString("EM_AddInfo");
                tabA[15 + EIoffset, 0].value = this.rm.GetString("EM_PrevFaultType");
                tabA[16 + EIoffset, 0].value = this.rm.GetString("EM_SystemResponse");
                tabA[17 + EIoffset, 0].value = this.rm.GetString("EM_Causes");
                tabA[18 + EIoffset, 0].value = this.rm.GetString("EM_Instruct");
                tabA[19 + EIoffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_Timing"), IDchapterEventTiming);
                // The two time-flag subheadings go into column 1 of rows 20 and 25 rather than the
                // legend column.
                tabA[20 + EIoffset, 1].value = this.rm.GetString("EM_TimeFlags1");
                tabA[21 + EIoffset, 0].value = this.rm.GetString("EM_Between");
                tabA[22 + EIoffset, 0].value = this.rm.GetString("EM_After");
                tabA[23 + EIoffset, 0].value = this.rm.GetString("EM_Date")+" <BR> "+this.rm.GetString("EM_Time");
                tabA[24 + EIoffset, 0].value = this.rm.GetString("EM_Mileage");
                tabA[25 + EIoffset, 1].value = this.rm.GetString("EM_TimeFlags2");
                tabA[26 + EIoffset, 0].value = this.rm.GetString("EM_Between");
                tabA[27 + EIoffset, 0].value = this.rm.GetString("EM_After");
                tabA[28 + EIoffset, 0].value = this.rm.GetString("EM_Date")+" <BR> "+this.rm.GetString("EM_Time");
                tabA[29 + EIoffset, 0].value = this.rm.GetString("EM_Mileage");
                tabA[30 + EIoffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_AmbientCond"), IDchapterEventEnvironment);
                tabA[31 + EIoffset, 0].value = this.rm.GetString("OperatingStatus");
                tabA[32 + EIoffset, 0].value =this.rm.GetString("EM_ShiftManager");
                tabA[33 + EIoffset, 0].value = this.rm.GetString("EM_BrakeManager");
                tabA[34 + EIoffset, 0].value = this.rm.GetString("VehicleSpeed");
                tabA[35 + EIoffset, 0].value = this.rm.GetString("EngineSpeed");
                tabA[36 + EIoffset, 0].value = this.rm.GetString("OilTempSump");
                tabA[37 + EIoffset, 0].value = this.rm.GetString("OilTempRet");
                tabA[38 + EIoffset, 0].value = this.rm.GetString("OilLevel");
                tabA[39 + EIoffset, 0].value = this.rm.GetString("AccPedalPosition");
                tabA[40 + EIoffset, 0].value = this.rm.GetString("BrakePedalPosition");
                tabA[41 + EIoffset, 0].value = this.rm.GetString("EngineTorque");
                tabA[42 + EIoffset, 0].value = this.rm.GetString("RetarderTorque");
                tabA[43 + EIoffset, 0].value = this.rm.GetString("ValveEK");
                tabA[44 + EIoffset, 0].value = this.rm.GetString("ValveDK");
                tabA[45 + EIoffset, 0].value = this.rm.GetString("ValveSK");
                tabA[46 + EIoffset, 0].value = this.rm.GetString("ValvePB");
                tabA[47 + EIoffset, 0].value = this.rm.GetString("ValveRBK");
                tabA[48 + EIoffset, 0].value = this.rm.GetString("ValveTB");
                tabA[49 + EIoffset, 0].value = this.rm.GetString("ValveWP");
                tabA[50 + EIoffset, 0].value = this.rm.GetString("ValveWR");
                tabA[51 + EIoffset, 0].value = this.rm.GetString("ValveRBG");
                tabA[52 + EIoffset, 0].value = this.rm.GetString("ValveSolenoid");
                tabA[53 + EIoffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_Histogram"), IDchapterEventHistogram);
                tabA[54 + EIoffset, 0].value = "";

                // Legend formats. Header rows use the blue heading style and ordinary rows use the
                // bright legend style. The indexes must stay in step with the value assignments
                // above when rows are added.
                tabA[0, 0].format = Constant.FormatEmptyValue;
                tabA[1, 0].format = Constant.FormatEmptyValue;
                tabA[2, 0].format = Constant.FormatHLegendBlueBright;
                tabA[3, 0].format = Constant.FormatVLegendeBright;
                tabA[4, 0].format = Constant.FormatVLegendeBright;
                if (Expertinfo)
                {
                    tabA[5, 0].format = Constant.FormatVLegendeBright;
                }
                tabA[5 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[6 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[7 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[8 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[9 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[10 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[11 + EIoffset, 0].format = Constant.FormatHLegendBlueBright;
                tabA[12 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[13 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[14 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[15 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[16 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[17 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[18 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[19 + EIoffset, 0].format = Constant.FormatHLegendBlueBright;
                tabA[20 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[21 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[21 + EIoffset, 1].format = Constant.FormatHLegendBlueBright;
                tabA[22 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[23 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[24 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[25 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[26 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[27 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[27 + EIoffset, 1].format = Constant.FormatHLegendBlueBright;
                tabA[28 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[29 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[30 + EIoffset, 0].format = Constant.FormatHLegendBlueBright;
                tabA[31 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[32 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[33 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[34 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[35 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[36 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[37 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[38 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[39 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[40 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[41 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[42 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[43 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[44 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[45 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[46 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[47 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[48 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[49 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[50 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[51 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[52 + EIoffset, 0].format = Constant.FormatVLegendeBright;
                tabA[53 + EIoffset, 0].format = Constant.FormatHLegendBlueBright;
                #endregion

                // One column per filtered event, filled in AllEventsArray order.
                for (int i = 0; i < iNrOfEvents; i++)
                {
                    bool highlightIIlink = false;

                    //richtiges Event finden
                    EventINIDesciprtionData EventDescResult = EvINImanager.GetEventINIData((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3], ECUHardwareTyp.ECU_DIWA_5, ProjectTyp.DIWA_5, "???", ReplaceList);
                    //bei CAN-Bus-Error Modus (MIL an) bzw. UDS-Error auch anderen PrioLevel holen
                    EventINIDesciprtionData PrioEventDescResult = EvINImanager.GetEventINIData((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 4], ECUHardwareTyp.ECU_DIWA_5, ProjectTyp.DIWA_5, "???", ReplaceList);


                    // The INI lookups above use the code column2*256+column3 for the main text. A
                    // second code, column2*256+column4, is read only for the previous fault type
                    // row. Example: columns 0x12, 0x34 give code 0x1234.
                    tabA[0, i + 1].value = "";
                    tabA[1, i + 1].value = this.GetPrioImageString(AllEventsArray[i, 5]) + this.GetActiveImageString(AllEventsArray[i, 1]);
                    // Fault number from column 92, followed by the category text whose key is "EM"
                    // plus the code from GetPrioTextINICode, e.g. priority 4 gives "EM000056".
                    tabA[2, i + 1].value = "N° " + AllEventsArray[i, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(AllEventsArray[i, 5]));
                    //Hauptevent einfügen
                    if (EventDescResult.DataIsValid)
                    {
                        // Code and repair manual link are filled only when the INI entry is valid;
                        // the else branch below shows the raw code instead.
                        tabA[3, i + 1].value = EventDescResult.FaultCodeHex;
                        tabA[4, i + 1].value = GetRepairManualLinksString(EventDescResult.FaultCodeHex);

                        if (Expertinfo)
                        {
                            // The hex fault code is parsed big-endian and matched against the
                            // internal info list together with the transmission serial number of
                            // the data object.
                            int FaultCode = Converter.strHex2Int32(EventDescResult.FaultCodeHex, Endian.BIG_ENDIAN);
                            List<InternInformation> InfoListResult = manager.GetInfosForDTC(FaultCode, Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr));
                            string InfoList = "";
                            if (InfoListResult.Count > 0)
                            {
                                // The PDF folder is the internal-info path plus "de" for German
                                // and "en" for every other language.
                                string PathfromIni = FileNameMapping.Instance.PathInternInfos;
                                highlightIIlink = true;
                                if (this.language == "de")
                                {
                                    PathfromIni = System.IO.Path.Combine(PathfromIni, "de");
                                }
                                else
                                {
                                    PathfromIni = System.IO.Path.Combine(PathfromIni, "en");
                                }

                                string filepathname = "";
                                // Names whose PDF exists become links that open in a new window;
                                // the others are plain text. Entries are separated by line breaks.
                                foreach (InternInformation oneInfo in InfoListResult)
                                {
                                    filepathname = System.IO.Path.Combine(PathfromIni, oneInfo.Name + ".pdf");
                                    if (System.IO.File.Exists(filepathname))
                                    {
                                        InfoList += "<a target='_blank' href='File:///" + filepathname + " ' >" + oneInfo.Name + "</a></br>";
                                        
                                    }
                                    else InfoList += oneInfo.Name + "</br>";
                                }
                                tabA[5, i + 1].value = InfoList;
                            }
                            else
                            {
                                tabA[5, i + 1].value = rm.GetString("No_II");
                            }
                        }

                        tabA[5 + EIoffset, i + 1].value = EventDescResult.FaultLocation;
                        tabA[6 + EIoffset, i + 1].value = EventDescResult.FaultType;

                        // The state value in column 1 reads as active from 0x60 upward, as in
                        // GetEventStateString.
                        tabA[7 + EIoffset, i + 1].value = GetEventStateString(AllEventsArray[i, 1]);
                        // Occurrence count from column 7. Values above 250 are shown as "> 250",
                        // e.g. 251 gives "> 250".
                        if(AllEventsArray[i, 7]<=250) tabA[8 + EIoffset, i + 1].value = AllEventsArray[i, 7].ToString();
                        else tabA[8 + EIoffset, i + 1].value = "> 250";
                        tabA[9 + EIoffset, i + 1].value = AllEventsArray[i, 5].ToString("D1");

                        // Priority description key: "ID" plus priority + 10 padded to six digits,
                        // e.g. priority 3 gives "ID000013".
                        tabA[10 + EIoffset, i + 1].value = rm.GetString("ID"+(AllEventsArray[i, 5] + 10).ToString("D6"));


                        tabA[12 + EIoffset, i + 1].value = EventDescResult.SetConditions;
                        tabA[13 + EIoffset, i + 1].value = EventDescResult.TestConditions;
                        // The INI lookup uses "???" as its default text. Here it becomes a blank,
                        // and in the previous fault type row it becomes "---".
                        tabA[14 + EIoffset, i + 1].value = EventDescResult.VersionsInformation.Replace("???", " ");
                        tabA[15 + EIoffset, i + 1].value = PrioEventDescResult.FaultType.Replace("???", "---");
                        tabA[16 + EIoffset, i + 1].value = EventDescResult.SystemResponse;
                        tabA[17 + EIoffset, i + 1].value = EventDescResult.PossibleCauses;
                        tabA[18 + EIoffset, i + 1].value = EventDescResult.Instruction;
                    }
                    else
                    {
                        // Without INI data the code is shown from the raw columns as six hex
                        // digits, e.g. columns 0x12 and 0x34 give "001234".
                        tabA[3, i + 1].value = ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6");
                        // Rows 4 to 10+EIoffset become "n.a.". This covers repair manual, intern
                        // info, location, type, state, occurrence, priority and priority
                        // description, and the values computed later do not overwrite them.
                        for (int j = 1; j < 8 + EIoffset; j++)
                        {
                            tabA[3 + j, i + 1].value = "n.a.";
                        }
                        // Description chapter rows 12 to 18 (plus EIoffset) are also set to "n.a."
                        // when INI data is missing.
                        for (int j = 12; j <= 18; j++)
                        {
                            tabA[j + EIoffset, i + 1].value = "n.a.";
                        }
                    }

                    // Timing rows are filled for every event whether or not INI data exists.
                    // Columns 8 and 10 are start times and 9 and 11 end times; columns 44 down to
                    // 39 and 50 down to 45 are year-to-second stamps; 37 and 38 are mileages.
                    tabA[21 + EIoffset, i + 1].value = this.GetTimeRiseFallString(AllEventsArray[i, 8], TimeImageSources.TimeStart1);
                    tabA[22 + EIoffset, i + 1].value = this.GetTimeRiseFallString(AllEventsArray[i, 10], TimeImageSources.TimeStart2);
                    tabA[23 + EIoffset, i + 1].value = this.GetTimeDateString(AllEventsArray[i, 44],
                                                                              AllEventsArray[i, 43],
                                                                              AllEventsArray[i, 42],
                                                                              AllEventsArray[i, 41],
                                                                              AllEventsArray[i, 40],
                                                                              AllEventsArray[i, 39],
                                                                              TimeImageSources.TimeDate);
                    tabA[24 + EIoffset, i + 1].value = this.GetMilageString(AllEventsArray[i, 37]);
                    tabA[26 + EIoffset, i + 1].value = this.GetTimeRiseFallString(AllEventsArray[i, 9], TimeImageSources.TimeEnd1);
                    tabA[27 + EIoffset, i + 1].value = this.GetTimeRiseFallString(AllEventsArray[i, 11], TimeImageSources.TimeEnd2);
                    tabA[28 + EIoffset, i + 1].value = this.GetTimeDateString(AllEventsArray[i, 50],
                                                                              AllEventsArray[i, 49],
                                                                              AllEventsArray[i, 48],
                                                                              AllEventsArray[i, 47],
                                                                              AllEventsArray[i, 46],
                                                                              AllEventsArray[i, 45],
                                                                              TimeImageSources.TimeDate);
                    tabA[29 + EIoffset, i + 1].value = this.GetMilageString(AllEventsArray[i, 38]);
                    // Environment chapter. Column 6 holds a packed state word that feeds three
                    // rows, and columns 12 to 32 feed the measurement and valve rows.
                    tabA[31 + EIoffset, i + 1].value = this.GetECUstateString(AllEventsArray[i, 6]);
                    tabA[32 + EIoffset, i + 1].value = this.GetSMANstateString(AllEventsArray[i, 6]);
                    tabA[33 + EIoffset, i + 1].value = this.GetBMANstateString(AllEventsArray[i, 6]);
                    tabA[34 + EIoffset, i + 1].value = this.GetSpeedString(AllEventsArray[i, 17]);
                    tabA[35 + EIoffset, i + 1].value = this.GetEngineSpeedString(AllEventsArray[i, 16]);
                    tabA[36 + EIoffset, i + 1].value = this.GetOilTempString(AllEventsArray[i, 18]);
                    tabA[37 + EIoffset, i + 1].value = this.GetOilTempString(AllEventsArray[i, 19]);
                    tabA[38 + EIoffset, i + 1].value = this.GetOilLevelString(AllEventsArray[i, 21]);
                    tabA[39 + EIoffset, i + 1].value = this.GetPedalLevelString(AllEventsArray[i, 12]);
                    tabA[40 + EIoffset, i + 1].value = this.GetPedalLevelString(AllEventsArray[i, 13]);
                    tabA[41 + EIoffset, i + 1].value = this.GetTorqueString(AllEventsArray[i, 14]);
                    

                    tabA[42 + EIoffset, i + 1].value = this.GetTorqueString(AllEventsArray[i, 15]);
                    tabA[43 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 23]);
                    tabA[44 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 24]);
                    tabA[45 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 25]);
                    tabA[46 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 26]);
                    tabA[47 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 27]);
                    tabA[48 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 28]);
                    tabA[49 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 29]);
                    tabA[50 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 30]);
                    tabA[51 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 31]);
                    tabA[52 + EIoffset, i + 1].value = this.GetMVStateString(AllEventsArray[i, 32]);

                    tabA[0, i + 1].format = Constant.FormatEmptyValue;
                    tabA[1, i + 1].format = Constant.FormatEmptyValue;
                    tabA[2, i + 1].format = Constant.FormatHLegendBlueBright;
                    tabA[3, i + 1].format = Constant.FormatValueBright;
                    tabA[4, i + 1].format = Constant.FormatValueBright;
                    if (Expertinfo)
                    {
                        tabA[5, i + 1].format = Constant.FormatValueBright;
                    }
                    tabA[5 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[6 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[7 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[8 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[9 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[10 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[12 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[13 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[14 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[15 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[16 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[17 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[18 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[20 + EIoffset, i + 1].format.align = Alignment.LEFT;
                    tabA[21 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[22 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[23 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[24 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[21 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[22 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[23 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[24 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[26 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[27 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[28 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[29 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[25 + EIoffset, i + 1].format.align = Alignment.LEFT;
                    tabA[26 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[27 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[28 + EIoffset, i + 1].format.align = Alignment.CENTER;
                    tabA[29 + EIoffset, i + 1].format.align = Alignment.CENTER; ;
                    tabA[31 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[32 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[33 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[34 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[35 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[36 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[37 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[38 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[39 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[40 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[41 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[42 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[43 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[44 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[45 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[46 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[47 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[48 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[49 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[50 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[51 + EIoffset, i + 1].format = Constant.FormatValueBright;
                    tabA[52 + EIoffset, i + 1].format = Constant.FormatValueBright;


                    // Marks the intern-info cell when at least one internal document matched this
                    // event.
                    if (highlightIIlink)
                    {
                        tabA[5, i + 1].format = Constant.FormatHLegendBlueII;
                        tabA[5, i + 1].format = Constant.FormatHLegendBlueII;
                    }

                }

                //Zeilen die gemerged werden sollen 
                tabAMergeRow[0].row = 11+EIoffset;
                // Chapter header rows span all event columns plus the legend column, e.g. 3 events
                // give 4 merged cells.
                tabAMergeRow[0].startpos = 0;
                tabAMergeRow[0].NumberOfCells = (int)iNrOfEvents + 1;
                tabAMergeRow[1].row = 19+EIoffset;
                tabAMergeRow[1].startpos = 0;
                tabAMergeRow[1].NumberOfCells = (int)iNrOfEvents + 1;
                tabAMergeRow[2].row = 30+EIoffset;
                tabAMergeRow[2].startpos = 0;
                tabAMergeRow[2].NumberOfCells = (int)iNrOfEvents + 1;
                tabAMergeRow[3].row = 53+EIoffset;
                tabAMergeRow[3].startpos = 0;
                tabAMergeRow[3].NumberOfCells = (int)iNrOfEvents + 1;
                // The histogram row is merged from column 1 over the event columns only, leaving
                // the legend cell empty.
                tabAMergeRow[4].row = 54+EIoffset;
                tabAMergeRow[4].startpos = 1;
                tabAMergeRow[4].NumberOfCells = (int)iNrOfEvents;

                //Zeilen die zusammengeklappt werden sollen
               
                HTMLTableBodyArea tabAreaEventDescription = new HTMLTableBodyArea();
                // Collapsible areas cover the rows under each chapter header: 12–18, 20–29, 31–52
                // and 54 (plus EIoffset). Their IDs match those of the toggle headers.
                tabAreaEventDescription.StartRow = 12+EIoffset;
                tabAreaEventDescription.EndRow = 18+EIoffset;
                tabAreaEventDescription.ID = IDchapterEventDescription;
                tabAAreaCollapse.Add(tabAreaEventDescription);

                HTMLTableBodyArea tabAreaEventTiming = new HTMLTableBodyArea();
                tabAreaEventTiming.StartRow = 20+EIoffset;
                tabAreaEventTiming.EndRow = 29+EIoffset;
                tabAreaEventTiming.ID = IDchapterEventTiming;
                tabAAreaCollapse.Add(tabAreaEventTiming);

                HTMLTableBodyArea tabAreaEventEnvironment = new HTMLTableBodyArea();
                tabAreaEventEnvironment.StartRow = 31+EIoffset;
                tabAreaEventEnvironment.EndRow = 52+EIoffset;
                tabAreaEventEnvironment.ID = IDchapterEventEnvironment;
                tabAAreaCollapse.Add(tabAreaEventEnvironment);

                HTMLTableBodyArea tabAreaEventHistogram = new HTMLTableBodyArea();
                tabAreaEventHistogram.StartRow = 54+EIoffset;
                tabAreaEventHistogram.EndRow = 54+EIoffset;
                tabAreaEventHistogram.ID = IDchapterEventHistogram;
                tabAAreaCollapse.Add(tabAreaEventHistogram);


                // At page load each chapter is toggled with mode 2; clicks on the headers call the
                // same script function with mode 1.
                JSSpecealScriptOverviewTable += "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventDescription+"' ,2);</script>";
                JSSpecealScriptOverviewTable += "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventTiming + "' ,2);</script>";
                JSSpecealScriptOverviewTable += "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventEnvironment + "' ,2);</script>";
                JSSpecealScriptOverviewTable += "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventHistogram + "' ,2);</script>";

                // Input for the histogram image: one entry per filtered event with its code, first
                // and last time values and occurrence count. Nothing is highlighted on the
                // overview.
                EventOverviewPictureEventData[] PictureEventDataArray = new EventOverviewPictureEventData[iNrOfEvents];
                for (int i = 0; i < iNrOfEvents; i++)
                {
                    PictureEventDataArray[i].EventCode = ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6");
                    // Convert.ToInt32 throws OverflowException for uint values above int.MaxValue,
                    // so such values, and int.MaxValue itself, become 0 before conversion.
                    if (AllEventsArray[i, 8] < int.MaxValue) PictureEventDataArray[i].FirstOccurenceToRead = Convert.ToInt32(AllEventsArray[i, 8]);
                    else PictureEventDataArray[i].FirstOccurenceToRead = 0;
                    if (AllEventsArray[i, 9] < int.MaxValue) PictureEventDataArray[i].LastDisappearanceToRead = Convert.ToInt32(AllEventsArray[i, 9]);
                    else PictureEventDataArray[i].LastDisappearanceToRead = 0;
                    PictureEventDataArray[i].OccurenceCounter = Convert.ToInt32(AllEventsArray[i, 7]);
                        PictureEventDataArray[i].Highlight = false;
                }

                string PictureName;
                String EventFolder = System.IO.Path.Combine(strPathHTMLReport,"Timing");
                System.IO.Directory.CreateDirectory(EventFolder);
                // nr -1, used by CreateEventMemContent, gives "EventOverview.png"; any other value
                // is appended, e.g. nr 2 gives "EventOverview2.png", so several embedded overviews
                // do not overwrite each other.
                if (nr != -1)
                {
                    PictureName = "EventOverview" + nr + ".png";
                }
                else
                {
                    PictureName = "EventOverview.png";
                }
                // The Timing folder is created first because the image is saved straight into it.
                ReportPicture.CreatePictureEventTimimingHistogram(PictureEventDataArray, System.IO.Path.Combine(EventFolder, PictureName));
               

                // The image goes into column 1 of the histogram row, which the merge above
                // stretches across all event columns.
                tabA[54+EIoffset, 1].value = "<br>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(EventFolder, PictureName));
    
                // Renders the table with the merge rows and collapse areas; the rows of those
                // areas must exist in tabA.
                return HTMLWriter.Table(tabA, 0, 0, tabAWidth, tabAAutoWidth, tabAMergeRow, tabAAreaCollapse).ToString();
            }
            else
            {
                return this.GetHTMLCodeNoEvent();
            }
        }

        /// <summary>
        /// Builds a chapter header as a two-cell table with an expander icon and the title. Both
        /// cells call ToggleEventMemChapter with IDname and mode 1, and the element ids are derived
        /// from IDname so the script can address them.
        /// </summary>
        private string CreateEventMemOVerviewTableToggelChapter(string Title, string IDname)
        {
            String imagefolder = System.IO.Path.Combine(FileNameMapping.Instance.PathReports,"Images");
            string imagepathclose =  System.IO.Path.Combine(imagefolder, ResourceReportFilenames.FilenameCloseHeaderIcon);
            string imagepathOpen = System.IO.Path.Combine(imagefolder, ResourceReportFilenames.FilenameOpenHeaderIcon);


            HtmlTabField[,] tabA = new HtmlTabField[1, 2];
            // Two divs, IDname+"HeaderOpen" and IDname+"HeaderClose", each hold one icon; both sit
            // inside one link that fires the toggle.
            tabA[0, 0].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\"><div  id=\""+IDname+"HeaderOpen\"> <img alt='Expander' border='0' src=\"File:///" + @imagepathclose + "\" ></div><div  id=\"" + IDname + "HeaderClose\"> <img alt='Expander' border='0' src=\"File:///" + @imagepathOpen + "\" ></div></a>";
            tabA[0, 0].format.align = Alignment.LEFT;
            tabA[0, 0].format.valign = Valignment.CENTER;
            tabA[0, 0].format.width = 30;
            tabA[0, 0].format.prozent = false;
            tabA[0, 1].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\">" + Title + "</a>";
            tabA[0, 1].format.align = Alignment.LEFT;
            tabA[0, 1].format.valign = Valignment.CENTER;

            // The table id "TableID" plus IDname is another handle derived from the same chapter
            // id.
            return HTMLWriter.Table(tabA, "TableID"+IDname).ToString();
        }

        /// <summary>
        /// Creates the detail page content of a single event
        /// </summary>
        /// <param name="EventNr">Nr of the according event (starting with 1)</param>
        /// <param name="EventsArray">array containing the events, i.e. ErrorsArray, FaultsArray, NotesArray</param>
        /// <returns></returns>
        private string[] SingleEventTab(int EventNr, uint[,] EventsArray, KWP_DIWA5H_ECUFile dataObject)
        {
            // Builds a detail page body for one event of a category array. EventNr is 1-based.
            // Element 0 of the result is the HTML and element 1 the start-up script, which is
            // empty when the event does not exist.
            string[] returnString = new string[2];
            // An EventNr beyond the row count yields the entry-not-available message. This is the
            // path taken for the "1_" page of an empty category.
            if (EventNr <= (EventsArray.GetLength(0)))
            {
                string DataOverview, EventOverview, EventDesciption, EventTimingHistogram, EventEnvironmental, EventExpert, EventAddFMIData, EvnetReg;




                // Converted to a 0-based row index here; every helper below receives the 0-based
                // value.
                EventNr--;

                //Data from INI file
                EventINIDesciprtionData EventDescResult = EvINImanager.GetEventINIData((int)EventsArray[EventNr,2]*256+(int)EventsArray[EventNr,3],ECUHardwareTyp.ECU_DIWA_5, ProjectTyp.DIWA_5, "???", ReplaceList);
                //Data to chosen PrioLeve from ini file
                EventINIDesciprtionData PrioEventDescResult = EvINImanager.GetEventINIData((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 4], ECUHardwareTyp.ECU_DIWA_5, ProjectTyp.DIWA_5, "???", ReplaceList);




                // Each subtable catches its own exceptions and returns a "View_NA" message, so one
                // failing tab does not lose the others.
                EventOverview = this.GetHTMLCodeEventOverviewTab(EventNr, EventsArray, EventDescResult, Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr));
                EventDesciption = this.GetHTMLCodeEventDescriptionTab(EventNr, EventsArray, EventDescResult, PrioEventDescResult);
                EventEnvironmental = this.GetHTMLCodeEventEnvironmentTab(EventNr, EventsArray, EventDescResult);
                EventTimingHistogram = this.GetHTMLCodeEventTiming(EventNr, EventsArray);




                #region Expert Information tab
                EventExpert = this.GetHTMLCodeExpertInformation(EventNr, EventsArray, EventDescResult);
                #endregion

                #region additional FMI Informations


                // FMI tables come from the event tab files for the software string of the data
                // object.
                EventAddFMIData = this.GetHTMLCodeAdditionFMITabs(EventNr, EventsArray, dataObject.Software); ;
                #endregion

             

                #region static event mem TABs
                EvnetReg = this.GetHTMLCodeEventRegTabs();
                #endregion

                #region Page structur
                //Overview
                DataOverview = EvnetReg + "<br><br>" + EventOverview + "<br>";
                DataOverview += "<br>";

                // Five blocks, EventMemBlockID1 to 5, in the same order as the tabs from
                // GetHTMLCodeEventRegTabs. Only the description block is visible at first,
                // matching the tab marked current there.
                DataOverview = DataOverview + "<div id='EventMemBlockID1'  style='display:block'>" + EventDesciption + "</div>";
                DataOverview = DataOverview + "<div id='EventMemBlockID2'  style='display:none'>" + EventEnvironmental + "</div>";
                DataOverview = DataOverview + "<div id='EventMemBlockID3'  style='display:none'>" + EventTimingHistogram + "</div>";
                DataOverview = DataOverview + "<div id='EventMemBlockID4'  style='display:none'>" + EventExpert + "</div>";
                DataOverview = DataOverview + "<div id='EventMemBlockID5'  style='display:none'>" + EventAddFMIData + "</div>";

                returnString[0] = DataOverview;
                // This script runs CheckEventTabCookieSetting at load; CreateEventMemContent
                // appends JSEndCodeForHeader to it before writing.
                returnString[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";
                #endregion
                return returnString;
            }
            else
            {
                // Missing event: the message only, with no tab bar or blocks.
                returnString[0] = HTMLWriter.CreateMessage(this.rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
                returnString[1] = "";
                return returnString;
            }
        }

        /// <summary>
        /// Returns the info message shown when no event passed the filter.
        /// </summary>
        private string GetHTMLCodeNoEvent()
        {
            StringBuilder sbTabCollected = new StringBuilder("");


            sbTabCollected.Append(HTMLWriter.CreateMessage(this.rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString());

            return sbTabCollected.ToString();
        }

        /// <summary>
        /// Builds the top tab bar of the event-memory pages: five tabs in a fixed order, with the
        /// one named by hotPage marked current. Captions show the counts, so this must run after
        /// counting.
        /// </summary>
        private string CreateMajorTabPage(ReportPageEventMemory.ReportPages hotPage)
        {
            HTMLTabPage newTabError = new HTMLTabPage();
            // Category tabs link to the "1_" page of their category, which CreateEventMemContent
            // always writes, even for an empty category.
            newTabError.Name = rm.GetString("EM000055") + " (" + this.iNrOfErrors.ToString() + ") ";
            newTabError.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryError;

            HTMLTabPage newTabFault = new HTMLTabPage();
            newTabFault.Name = rm.GetString("EM000056") + " (" + this.iNrOfFaults.ToString() + ") ";
            newTabFault.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault;

            HTMLTabPage newTabNote = new HTMLTabPage();
            newTabNote.Name = rm.GetString("EM000057") + " (" + this.iNrOfNotes.ToString() + ") ";
            newTabNote.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote;

            HTMLTabPage newTabEarly = new HTMLTabPage();
            newTabEarly.Name = rm.GetString("EM000058") + " (" + this.iNrOfEarlyWarnings.ToString() + ") ";
            newTabEarly.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;

            HTMLTabPage newTabGeneral = new HTMLTabPage();
            newTabGeneral.Name = rm.GetString("EventMemory") + " (" + this.iNrOfEvents.ToString() + ") ";
            newTabGeneral.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
            
            List<HTMLTabPage> tabPages = new List<HTMLTabPage>();


            // Exactly one tab is current, the one whose ReportPages value equals hotPage.
            if (hotPage == ReportPageEventMemory.ReportPages.Error)
                newTabError.Current = true;
            else newTabError.Current = false;

            if (hotPage == ReportPageEventMemory.ReportPages.Fault)
                newTabFault.Current = true;
            else newTabFault.Current = false;

            if (hotPage == ReportPageEventMemory.ReportPages.Note)
                newTabNote.Current = true;
            else newTabNote.Current = false;

            if (hotPage == ReportPageEventMemory.ReportPages.Early)
                newTabEarly.Current = true;
            else newTabEarly.Current = false;

            if (hotPage == ReportPageEventMemory.ReportPages.General)
                newTabGeneral.Current = true;
            else newTabGeneral.Current = false;

            // Display order is Error, Fault, Note, Early, General regardless of which tab is
            // current.
            tabPages.Add(newTabError);
            tabPages.Add(newTabFault);
            tabPages.Add(newTabNote);
            tabPages.Add(newTabEarly);
            tabPages.Add(newTabGeneral);

            return HTMLWriter.TabControl(tabPages).ToString();
        }

        /// <summary>
        /// creates the minor tab pages 
        /// note: not for the general page since tabpage is placed in run time
        /// </summary>
        /// <param name="hotPage"></param>
        /// <returns></returns>
        private string[] CreateMinorTabPage(ReportPageEventMemory.ReportPages hotPage)
        {
            // Builds, for one category, one tab bar per event that lists every event of that
            // category. Each bar marks a different tab as current and links to "<i>_" plus the
            // category file name. Any exception is logged and null is returned.
            try
            {
                string Name = "";
                string Text = "";
                int amount = 0;
                uint[,] array = null;

                // The switch chooses the file name, caption text, event count and source array for
                // the category. General has no caption text.
                switch (hotPage)
                {
                    case ReportPageEventMemory.ReportPages.Early:
                        Name = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
                        Text = rm.GetString("EM000058");
                        amount = (int)this.iNrOfEarlyWarnings;
                        array = new uint[this.AllEarlyWarningsArray.GetLength(0),this.AllEarlyWarningsArray.GetLength(1)];
                        array = this.AllEarlyWarningsArray;
                        break;
                    case ReportPageEventMemory.ReportPages.Error:
                        Name = ResourceReportFilenames.FilenamePageEventMemoryError;
                        Text = rm.GetString("EM000055");
                        amount = (int)this.iNrOfErrors;
                        array = new uint[this.AllErrorsArray.GetLength(0), this.AllErrorsArray.GetLength(1)];
                        array = this.AllErrorsArray;
                        break;
                    case ReportPageEventMemory.ReportPages.Fault:
                        Name = ResourceReportFilenames.FilenamePageEventMemoryFault;
                        Text = rm.GetString("EM000056");
                        amount = (int)this.iNrOfFaults;
                        array = new uint[this.AllFaultsArray.GetLength(0), this.AllFaultsArray.GetLength(1)];
                        array = this.AllFaultsArray;
                        break;  
                    case ReportPageEventMemory.ReportPages.General:
                        Name = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
                        Text = "";
                        amount = (int)this.iNrOfEvents;
                        array = new uint[this.AllEventsArray.GetLength(0), this.AllEventsArray.GetLength(1)];
                        array = this.AllEventsArray;
                        break;
                    case ReportPageEventMemory.ReportPages.Note:
                        Name = ResourceReportFilenames.FilenamePageEventMemoryNote;
                        Text = rm.GetString("EM000057");
                        amount = (int)this.iNrOfNotes;
                        array = new uint[this.AllNotesArray.GetLength(0), this.AllNotesArray.GetLength(1)];
                        array = this.AllNotesArray;
                        break;
                }

                string[] strArray;
                // Bars are built only when there is more than one event; otherwise a single "<br>"
                // entry is returned and not used by the page loop.
                if (amount > 1)
                {
                   strArray = new string[amount];
                    // amount bars of amount tabs each. Example: 3 errors give 3 bars of 3 tabs,
                    // and bar 2 marks tab 2 as current.
                    for (int j = 1; j <= amount; j++)
                    {
                        List<HTMLTabPage> tabPages = new List<HTMLTabPage>();
                        for (int i = 1; i <= amount; i++)
                        {
                            HTMLTabPage newTab = new HTMLTabPage();
                            // Tab caption is the category text plus the event code as six hex
                            // digits from columns 2 and 3, e.g. 0x12 and 0x34 give "001234".
                            newTab.Name = Text + " " + ((int)array[i - 1, 2] * 256 + (int)array[i - 1, 3]).ToString("X6");
                            newTab.Link = i.ToString() + "_" + Name;
                            if (j == i)
                                newTab.Current = true;
                            else
                                newTab.Current = false;

                            tabPages.Add(newTab);
                        }
                        // Stored at j-1, which is the index the page loop uses for event j.
                        strArray[j-1] = HTMLWriter.TabControl(tabPages).ToString();
                    }
                }
                else
                {
                    strArray = new string[1];
                    strArray[0] = "<br>";
                }
                return strArray;
            }
            catch(Exception ex)
            {
                // Callers index the returned array directly, so a null here surfaces as an
                // exception in CreateEventMemContent and ends in its error message.
                this.objLogger.Log(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds the status block for the page header: the priority filter line and picture, both
        /// shown only with permission, and a memory icon with deleted or not-deleted text.
        /// </summary>
        private string CreateEventMemStatusCode(bool EventMemIsDeleted)
        {
            string strValueEventMemAllowResetEeprom = "";
            string strValueEventMemIsDeleted = "";
            string strFilePath = "";
            string strPrioFilterFilePath = "";

            // The EventMem folder must exist before the priority picture is saved into it.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(strPathHTMLReport, "EventMem"));

            strPrioFilterFilePath = System.IO.Path.Combine(strPathHTMLReport, "EventMem\\Priority.png");

           // The filter picture is drawn on every call, even when the permission check below hides
           // it.
           this.CreatePictureFilterPriorities(VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7, VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8, strPrioFilterFilePath);

            // The filter reads "ON" when at least one priority is switched off and "OFF" only when
            // all eight are on. Example: Prio7 off gives "ON".
            string value = "ON";
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7
                && VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
            value = "OFF";

            // Both branches build the same filter text; only the state text and the icon file
            // differ.
            if (EventMemIsDeleted == false)
            {
                strValueEventMemAllowResetEeprom = this.rm.GetString("EM_PrioFilter") + ": " + value;

                strValueEventMemIsDeleted = this.rm.GetString("EM_State");
                strValueEventMemIsDeleted = strValueEventMemIsDeleted + ": " + this.rm.GetString("EM_NotDeleted");
                strFilePath = System.IO.Path.Combine(strPathHTMLReport, "../images\\E300full.gif");

            }
            else
            {
                strValueEventMemAllowResetEeprom = this.rm.GetString("EM_PrioFilter") + ": " + value;

                strValueEventMemIsDeleted = this.rm.GetString("EM_State");
                strValueEventMemIsDeleted = strValueEventMemIsDeleted + ": " + this.rm.GetString("EM_Deleted");
                strFilePath = System.IO.Path.Combine(strPathHTMLReport, "../images\\E300empty.gif");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<table>");

            sb.Append("<tr><td></td><td   class='comment01'>");
            // The same permission guards both the filter text row and the picture row. Without it
            // both rows stay in the table with empty cells.
            if (this.objSecurityManager.AccessReportingService(ALADINReportingService.REPORT_EVENT_MEMORY_PRIO_SETTINGS))
            {
                sb.Append(strValueEventMemAllowResetEeprom);
            }
            sb.Append("</td></tr>");

            sb.Append("<tr><td></td><td>");
            if (this.objSecurityManager.AccessReportingService(ALADINReportingService.REPORT_EVENT_MEMORY_PRIO_SETTINGS))
            {
                sb.Append("<img alt='i' src='file:///" + strPrioFilterFilePath + "' />");
            }
            sb.Append("</td></tr>");

            // The memory icon is linked from the images folder one level above the report path.
            sb.Append("<tr><td><img alt='i' src='file:///" + strFilePath + "' /></td>");
            sb.Append("<td  class='comment01' valign='top'>");
            sb.Append(strValueEventMemIsDeleted);
            sb.Append("</td></tr>");
            sb.Append("</table>");


            return sb.ToString();
        }

        /// <summary>
        /// Draws the eight priority switches as a 192×36 PNG: a check or unchecked box per
        /// priority, each under its number. Returns the file name, or an empty string after logging
        /// an exception.
        /// </summary>
        private string CreatePictureFilterPriorities(bool Prio1, bool Prio2, bool Prio3, bool Prio4, bool Prio5, bool Prio6, bool Prio7, bool Prio8,
            string Filename)
        {
            
            try
            {
                

               Graphics g;
               // 192 pixels hold eight 24-pixel columns, and 36 pixels give room for the digits
               // above the boxes.
               Bitmap bmp = new Bitmap(192, 36);
               g = Graphics.FromImage(bmp);

                // Box positions step 24 pixels to the right on a shared row at y 12; the draw
                // calls below use Pos1.Y for every box.
                Point Pos1 = new Point(0, 12);
                Point Pos2 = new Point(24, 12);
                Point Pos3 = new Point(48, 12);
                Point Pos4 = new Point(72, 12);
                Point Pos5 = new Point(96, 12);
                Point Pos6 = new Point(120, 12);
                Point Pos7 = new Point(144, 12);
                Point Pos8 = new Point(168, 12);


               // The bitmap is filled white first so the PNG does not end up with a transparent
               // background.
               g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 192, 36));




             
                Image imgPrio1;
               if (Prio1 == true)
                   imgPrio1 = ResourceReportEventMem.Check;
               else
                   imgPrio1 = ResourceReportEventMem.UnChecked;

               Image imgPrio2;
               if (Prio2 == true)
                   imgPrio2 = ResourceReportEventMem.Check;
               else
                   imgPrio2 = ResourceReportEventMem.UnChecked;

               Image imgPrio3;
               if (Prio3 == true)
                   imgPrio3 = ResourceReportEventMem.Check;
               else
                   imgPrio3 = ResourceReportEventMem.UnChecked;

               Image imgPrio4;
               if (Prio4 == true)
                   imgPrio4 = ResourceReportEventMem.Check;
               else
                   imgPrio4 = ResourceReportEventMem.UnChecked;

               Image imgPrio5;
               if (Prio5 == true)
                   imgPrio5 = ResourceReportEventMem.Check;
               else
                   imgPrio5 = ResourceReportEventMem.UnChecked;

               Image imgPrio6;
               if (Prio6 == true)
                   imgPrio6 = ResourceReportEventMem.Check;
               else
                   imgPrio6 = ResourceReportEventMem.UnChecked;

               Image imgPrio7;
               if (Prio7 == true)
                   imgPrio7 = ResourceReportEventMem.Check;
               else
                   imgPrio7 = ResourceReportEventMem.UnChecked;

               Image imgPrio8;
               if (Prio8 == true)
                   imgPrio8 = ResourceReportEventMem.Check;
               else
                   imgPrio8 = ResourceReportEventMem.UnChecked;

               int PicWidth = 13;
               int PicHeight = 13;

               // Each resource image is drawn scaled to 13×13 pixels.
               g.DrawImage(imgPrio1, Pos1.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio2, Pos2.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio3, Pos3.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio4, Pos4.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio5, Pos5.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio6, Pos6.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio7, Pos7.X, Pos1.Y, PicWidth, PicHeight);
               g.DrawImage(imgPrio8, Pos8.X, Pos1.Y, PicWidth, PicHeight);




              Font Font1  = new Font("Arial", 7, FontStyle.Bold);
              Brush brush1 = new SolidBrush(Color.Black);
                

                // Point(int) packs x in the low 16 bits and y in the high 16 bits, so Point(3) is
                // (3, 0), on the same row as the other digits. Each digit sits 3 pixels right of
                // its box column.
                g.DrawString("1", Font1, brush1, (PointF)new Point(3));
                g.DrawString("2", Font1, brush1, (PointF)new Point(27,0));
                g.DrawString("3", Font1, brush1, (PointF)new Point(51,0));
                g.DrawString("4", Font1, brush1, (PointF)new Point(75,0));
                g.DrawString("5", Font1, brush1, (PointF)new Point(99,0));
                g.DrawString("6", Font1, brush1, (PointF)new Point(123,0));
                g.DrawString("7", Font1, brush1, (PointF)new Point(147,0));
                g.DrawString("8", Font1, brush1, (PointF)new Point(171,0));
               

                // Saving to an existing path replaces the earlier picture from a previous run.
                bmp.Save(Filename, System.Drawing.Imaging.ImageFormat.Png);
                return Filename;
            }
            catch(Exception ex)
            {
                // Callers ignore the return value, so a failed drawing only leaves the image link
                // in the header without a file.
                this.objLogger.Log(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns the "on" text only when all eight priorities in filterValue are enabled, and
        /// "off" as soon as any one is disabled.
        /// </summary>
        private string GetFilterInformation(CustomeEventMemory filterValue)
        {
            bool valueIsOn = true;
            if (!filterValue.Prio1) valueIsOn = false;
            if (!filterValue.Prio2) valueIsOn = false;
            if (!filterValue.Prio3) valueIsOn = false;
            if (!filterValue.Prio4) valueIsOn = false;
            if (!filterValue.Prio5) valueIsOn = false;
            if (!filterValue.Prio6) valueIsOn = false;
            if (!filterValue.Prio7) valueIsOn = false;
            if (!filterValue.Prio8) valueIsOn = false;

            string on = this.rm.GetString("OV_On");
            string off = this.rm.GetString("OV_Off");
            if (valueIsOn) return on;
            else return off;
        }

        /// <summary>
        /// Builds the detail tab bar whose links call ShowEMB1() to ShowEMB5(). The tab ids
        /// EventMemTabID1 to 5 pair with the block ids in SingleEventTab, and the description tab
        /// starts as current.
        /// </summary>
        private string GetHTMLCodeEventRegTabs()
        {
            HTMLTabPage newTab = new HTMLTabPage();
            newTab.Name = this.rm.GetString("EM_EventDesc");
            newTab.Link = "ShowEMB1()";
            newTab.Current = true;
            newTab.ID = "EventMemTabID1";

            HTMLTabPage newTabEnv = new HTMLTabPage();
            newTabEnv.Name = this.rm.GetString("EM_AmbientCond");
            newTabEnv.Link = "ShowEMB2()";
            newTabEnv.ID = "EventMemTabID2";

            HTMLTabPage newTabTime = new HTMLTabPage();
            newTabTime.Name = this.rm.GetString("EM_Timing");
            newTabTime.Link = "ShowEMB3()";
            newTabTime.ID = "EventMemTabID3";

            HTMLTabPage newTabExpert = new HTMLTabPage();
            newTabExpert.Name = this.rm.GetString("EM_ExpertInfo");
            newTabExpert.Link = "ShowEMB4()";
            newTabExpert.ID = "EventMemTabID4";

            HTMLTabPage newTabFMIinfo = new HTMLTabPage();
            newTabFMIinfo.Name = this.rm.GetString("EM_SPNprio");
            newTabFMIinfo.Link = "ShowEMB5()";
            newTabFMIinfo.ID = "EventMemTabID5";

            List<HTMLTabPage> newMinorTab = new List<HTMLTabPage>();
            newMinorTab.Add(newTab);
            newMinorTab.Add(newTabEnv);
            newMinorTab.Add(newTabTime);
            newMinorTab.Add(newTabExpert);
            newMinorTab.Add(newTabFMIinfo);
            // The second argument selects a different TabControl rendering for these script-driven
            // tabs than for the page-link bars.
            return HTMLWriter.TabControl(newMinorTab, true).ToString();
        }


        /// <summary>
        /// Builds the summary table at the top of a detail page: number, code, repair manual link,
        /// optional intern info, location, type, state, priority and occurrence. On failure it logs
        /// and returns a "View_NA" message.
        /// </summary>
        private string GetHTMLCodeEventOverviewTab(int EventNr,uint[,] EventsArray, EventINIDesciprtionData eventData, int transNr )
        {
            try
            {
                
                
                bool Expertinfo = false;
                InternInfoManager manager = new InternInfoManager();
                int  offset = 0;
                // As in GeneralEventTab, the intern-info row exists only with permission and a
                // non-empty info list, and offset shifts the rows after it.
                if (showInternInfo && manager.InfoList.Count > 0)
                {
                    offset = 1;
                    Expertinfo = true;
                }
                bool expertinfoshowllink = false;

                // 8 rows without intern info and 9 with it; column 0 holds legends and column 1
                // values.
                HtmlTabField[,] tabF = new HtmlTabField[8 + offset, 2];
                tabF[0, 0].value = this.rm.GetString("FaultNumber");
                tabF[1, 0].value = this.rm.GetString("FaultCode");
                tabF[2, 0].value = this.rm.GetString("RepairManual") + " <BR> " + this.rm.GetString("ExpertInfo");
                if (Expertinfo)
                {
                    tabF[3, 0].value = this.rm.GetString("InterneInfosEM");
                }
                tabF[3 + offset, 0].value = this.rm.GetString("FaultLoc");
                tabF[4 + offset, 0].value = this.rm.GetString("FaultType");
                tabF[5 + offset, 0].value = this.rm.GetString("EM_State");
                tabF[6 + offset, 0].value = this.rm.GetString("PrioLevel");
                tabF[7 + offset, 0].value = this.rm.GetString("Occurance");

                // Header row: fault number from column 92 plus the category text, e.g. priority 7
                // yields the key "EM000058".
                tabF[0, 1].value = "N° " + EventsArray[EventNr,92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5]));
                //Daten aus der  INI 
                if (eventData.DataIsValid)
                {
                    tabF[1, 1].value = eventData.FaultCodeHex;
                    tabF[2, 1].value = GetRepairManualLinksString(eventData.FaultCodeHex);

                    if (Expertinfo)
                    {
                        // The fault code from the INI hex string is matched with the transmission
                        // number passed in by SingleEventTab.
                        int FaultCode = Converter.strHex2Int32(eventData.FaultCodeHex, Endian.BIG_ENDIAN);
                        List<InternInformation> InfoListResult = manager.GetInfosForDTC(FaultCode, transNr);
                        if (InfoListResult.Count > 0)
                        {
                            expertinfoshowllink = true;
                            string filepath = FileNameMapping.Instance.PathInternInfos;
                            string InfoList = "";
                            string filepathname = "";
                            // German entries show DescDE and English ones DescEN after the
                            // document name. Existing PDFs become links, and missing ones stay
                            // plain text.
                            if (this.language == "de")
                            {
                                filepath = System.IO.Path.Combine(filepath, "de");
                                foreach (InternInformation oneInfo in InfoListResult)
                                {
                                    filepathname = System.IO.Path.Combine(filepath, oneInfo.Name + ".pdf");
                                    if (System.IO.File.Exists(filepathname))
                                    {
                                        InfoList += "<a target='_blank' href='File:///" + filepathname + " ' >" + oneInfo.Name + ": " + oneInfo.DescDE + "</a></br>";
                                        
                                    }
                                    else
                                    {
                                        InfoList += oneInfo.Name + ": " + oneInfo.DescDE + "</br>";
                                    }
                                }
                                
                            }
                            else
                            {
                                filepath = System.IO.Path.Combine(filepath, "en");
                                foreach (InternInformation oneInfo in InfoListResult)
                                {
                                    filepathname = System.IO.Path.Combine(filepath, oneInfo.Name + ".pdf");
                                    if (System.IO.File.Exists(filepathname))
                                    {
                                        InfoList += "<a href='File:///" + filepathname + " ' target='blank' >" + oneInfo.Name + ": " + oneInfo.DescEN + "</a></br>";
                                    }
                                    else
                                    {
                                        InfoList += oneInfo.Name + ": " + oneInfo.DescEN + "</br>";
                                    }
                                }
                            }

                            tabF[3, 1].value = InfoList;
                        }
                        else
                        {
                            tabF[3, 1].value = rm.GetString("No_II");
                        }

                    }


                    tabF[3 + offset, 1].value = eventData.FaultLocation;
                    tabF[4 + offset, 1].value = eventData.FaultType;
                    tabF[5 + offset, 1].value = this.GetEventStateString(EventsArray[EventNr, 1]);
                    tabF[6 + offset, 1].value = EventsArray[EventNr, 5].ToString("D1");
                }
                else
                {
                    // Without INI data, the raw code is shown and every row from 2 on is set to
                    // "n.a."; the occurrence row is then overwritten below.
                    tabF[1, 1].value =((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6");
                    for (int i = 2; i < tabF.GetLength(0); i++)
                    {
                        tabF[i, 1].value = "n.a.";
                    }
                    
                }

                // Occurrence is filled in both branches; counts above 250 show as "> 250".
                if(EventsArray[EventNr, 7]<=250) tabF[7 + offset, 1].value = EventsArray[EventNr, 7].ToString();
                else tabF[7 + offset, 1].value = "> 250";

                // Row 0 uses the heading style in both columns, and every other row uses legend
                // and value styles.
                for (int i = 0; i < tabF.GetLength(0); i++)
                {
                    if (i == 0)
                    {
                        tabF[i, 0].format = Constant.FormatHLegendBlueBright;
                        tabF[i, 1].format = Constant.FormatHLegendBlueBright;
                    }
                    else
                    {
                        tabF[i, 0].format = Constant.FormatVLegendeBright;
                        tabF[i, 1].format = Constant.FormatWhiteValueEM;
                    }
                }


                // When matching documents exist, the intern-info row is restyled after the loop so
                // the loop formats do not overwrite it.
                if (expertinfoshowllink)
                {
                    tabF[3, 0].format = Constant.FormatHLegendBlueII;
                    tabF[3, 1].format = Constant.FormatHLegendBlueII;
                }


                return HTMLWriter.Table(tabF, 0, 0, 100, true).ToString();
            }
            catch(Exception ex)
            {
                this.objLogger.Log(ex);
                return HTMLWriter.CreateMessage(this.rm.GetString("View_NA"),ResourceReportFilenames.FilenameImageInfo,HtmlStyle.STYLE_MSG_INFO).ToString() ;
            }
        }

        /// <summary>
        /// Shows the environment values stored with one event: the packed state word of column 6
        /// split three ways, speeds, temperatures, oil level, pedals, torques and eleven valve
        /// states. eventData is not read here.
        /// </summary>
        private string GetHTMLCodeEventEnvironmentTab(int EventNr, uint[,] EventsArray,EventINIDesciprtionData eventData )
        {
            try
            {

                HtmlTabField[,] tabE = new HtmlTabField[23, 2];
                tabE[0, 0].value = this.rm.GetString("EM_AmbientCond");
                tabE[1, 0].value = this.rm.GetString("OperatingStatus");
                tabE[2, 0].value = this.rm.GetString("EM_ShiftManager");
                tabE[3, 0].value = this.rm.GetString("EM_BrakeManager");
                tabE[4, 0].value = this.rm.GetString("VehicleSpeed");
                tabE[5, 0].value = this.rm.GetString("EngineSpeed");
                tabE[6, 0].value = this.rm.GetString("OilTempSump");
                tabE[7, 0].value = this.rm.GetString("OilTempRet");
                tabE[8, 0].value = this.rm.GetString("OilLevel");
                tabE[9, 0].value = this.rm.GetString("AccPedalPosition");
                tabE[10, 0].value = this.rm.GetString("BrakePedalPosition");
                tabE[11, 0].value = this.rm.GetString("EngineTorque");
                tabE[12, 0].value = this.rm.GetString("RetarderTorque");
                tabE[13, 0].value = this.rm.GetString("ValveEK");
                tabE[14, 0].value = this.rm.GetString("ValveDK");
                tabE[15, 0].value = this.rm.GetString("ValveSK");
                tabE[16, 0].value = this.rm.GetString("ValvePB");
                tabE[17, 0].value = this.rm.GetString("ValveRBK");
                tabE[18, 0].value = this.rm.GetString("ValveTB");
                tabE[19, 0].value = this.rm.GetString("ValveWP");
                tabE[20, 0].value = this.rm.GetString("ValveWR");
                tabE[21, 0].value = this.rm.GetString("ValveRBG");
                tabE[22, 0].value = this.rm.GetString("ValveSolenoid");

                // Header row shows the fault number and category text like the other detail
                // tables.
                tabE[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5]));

                // The same column-6 word feeds the operating state, shift manager and brake
                // manager rows through different byte decodings.
                tabE[1, 1].value =  this.GetECUstateString(EventsArray[EventNr, 6]);
                tabE[2, 1].value =  this.GetSMANstateString(EventsArray[EventNr, 6]);
                tabE[3, 1].value =  this.GetBMANstateString(EventsArray[EventNr, 6]);
                tabE[4, 1].value =  this.GetSpeedString(EventsArray[EventNr, 17]);
                tabE[5, 1].value =  this.GetEngineSpeedString(EventsArray[EventNr, 16]);
                tabE[6, 1].value =  this.GetOilTempString(EventsArray[EventNr,18]);
                tabE[7, 1].value =  this.GetOilTempString(EventsArray[EventNr,19]);
                tabE[8, 1].value =  this.GetOilLevelString(EventsArray[EventNr,21]);
                tabE[9, 1].value =  this.GetPedalLevelString(EventsArray[EventNr,12]);
                tabE[10, 1].value =  this.GetPedalLevelString(EventsArray[EventNr,13]);
                tabE[11, 1].value =  this.GetTorqueString(EventsArray[EventNr,14]);
                tabE[12, 1].value = this.GetTorqueString(EventsArray[EventNr, 15]) ;
                tabE[13, 1].value =  this.GetMVStateString(EventsArray[EventNr,23]);
                tabE[14, 1].value =  this.GetMVStateString(EventsArray[EventNr,24]);
                tabE[15, 1].value =  this.GetMVStateString(EventsArray[EventNr,25]);
                tabE[16, 1].value =  this.GetMVStateString(EventsArray[EventNr,26]);
                tabE[17, 1].value =  this.GetMVStateString(EventsArray[EventNr,27]);
                tabE[18, 1].value =  this.GetMVStateString(EventsArray[EventNr,28]);
                tabE[19, 1].value =  this.GetMVStateString(EventsArray[EventNr,29]);
                tabE[20, 1].value =  this.GetMVStateString(EventsArray[EventNr,30]);
                tabE[21, 1].value =  this.GetMVStateString(EventsArray[EventNr,31]);
                tabE[22, 1].value =  this.GetMVStateString(EventsArray[EventNr,32]);


                tabE[0, 0].format = Constant.FormatHLegendBlueBright;
                tabE[1, 0].format = Constant.FormatVLegendeBright;
                tabE[2, 0].format = Constant.FormatVLegendeBright;
                tabE[3, 0].format = Constant.FormatVLegendeBright;
                tabE[4, 0].format = Constant.FormatVLegendeBright;
                tabE[5, 0].format = Constant.FormatVLegendeBright;
                tabE[6, 0].format = Constant.FormatVLegendeBright;
                tabE[7, 0].format = Constant.FormatVLegendeBright;
                tabE[8, 0].format = Constant.FormatVLegendeBright;
                tabE[9, 0].format = Constant.FormatVLegendeBright;
                tabE[10, 0].format = Constant.FormatVLegendeBright;
                tabE[11, 0].format = Constant.FormatVLegendeBright;
                tabE[12, 0].format = Constant.FormatVLegendeBright;
                tabE[13, 0].format = Constant.FormatVLegendeBright;
                tabE[14, 0].format = Constant.FormatVLegendeBright;
                tabE[15, 0].format = Constant.FormatVLegendeBright;
                tabE[16, 0].format = Constant.FormatVLegendeBright;
                tabE[17, 0].format = Constant.FormatVLegendeBright;
                tabE[18, 0].format = Constant.FormatVLegendeBright;
                tabE[19, 0].format = Constant.FormatVLegendeBright;
                tabE[20, 0].format = Constant.FormatVLegendeBright;
                tabE[21, 0].format = Constant.FormatVLegendeBright;
                tabE[22, 0].format = Constant.FormatVLegendeBright;

                tabE[0, 1].format = Constant.FormatHLegendBlueBright;
                tabE[1, 1].format = Constant.FormatWhiteValueEM;
                tabE[2, 1].format = Constant.FormatWhiteValueEM;
                tabE[3, 1].format = Constant.FormatWhiteValueEM;
                tabE[4, 1].format = Constant.FormatWhiteValueEM;
                tabE[5, 1].format = Constant.FormatWhiteValueEM;
                tabE[6, 1].format = Constant.FormatWhiteValueEM;
                tabE[7, 1].format = Constant.FormatWhiteValueEM;
                tabE[8, 1].format = Constant.FormatWhiteValueEM;
                tabE[9, 1].format = Constant.FormatWhiteValueEM;
                tabE[10, 1].format = Constant.FormatWhiteValueEM;
                tabE[11, 1].format = Constant.FormatWhiteValueEM;
                tabE[12, 1].format = Constant.FormatWhiteValueEM;
                tabE[13, 1].format = Constant.FormatWhiteValueEM;
                tabE[14, 1].format = Constant.FormatWhiteValueEM;
                tabE[15, 1].format = Constant.FormatWhiteValueEM;
                tabE[16, 1].format = Constant.FormatWhiteValueEM;
                tabE[17, 1].format = Constant.FormatWhiteValueEM;
                tabE[18, 1].format = Constant.FormatWhiteValueEM;
                tabE[19, 1].format = Constant.FormatWhiteValueEM;
                tabE[20, 1].format = Constant.FormatWhiteValueEM;
                tabE[21, 1].format = Constant.FormatWhiteValueEM;
                tabE[22, 1].format = Constant.FormatWhiteValueEM;
                // Any exception in the value helpers ends in an ambient-condition "View_NA"
                // message.
                return HTMLWriter.Table(tabE, 0, 0, 100, true).ToString();
            }
            catch(Exception ex)
            {
                this.objLogger.Log(ex);
                return HTMLWriter.CreateMessage(this.rm.GetString("EM_AmbientCond")+" : "+this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
            }
        }


        /// <summary>
        /// Shows the descriptive INI texts for one event. The previous fault type row comes from
        /// the second lookup, keyed with column 4 in place of column 3.
        /// </summary>
        private string GetHTMLCodeEventDescriptionTab(int EventNr, uint[,] EventsArray, EventINIDesciprtionData eventData, EventINIDesciprtionData PrioEventData)
        {
            try
            {

                HtmlTabField[,] tab2A = new HtmlTabField[8, 2];
                tab2A[0, 0].value = this.rm.GetString("FaultNumber");

                tab2A[1, 0].value = this.rm.GetString("EM_SetCond");
                tab2A[2, 0].value = this.rm.GetString("EM_TestCond");
                tab2A[3, 0].value = this.rm.GetString("EM_AddInfo");
                tab2A[4, 0].value = this.rm.GetString("EM_PrevFaultType");
                tab2A[5, 0].value = this.rm.GetString("EM_SystemResponse");
                tab2A[6, 0].value = this.rm.GetString("EM_Causes");
                tab2A[7, 0].value = this.rm.GetString("EM_Instruct");

                tab2A[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5]));

                //Daten aus der  INI 
                if (eventData.DataIsValid)
                {
                    tab2A[1, 1].value = eventData.SetConditions;
                    tab2A[2, 1].value = eventData.TestConditions;
                    // The "???" default of the INI lookup becomes a blank in the additional info
                    // row.
                    tab2A[3, 1].value = eventData.VersionsInformation.Replace("???", " ");
                    // A missing previous fault type shows "---".
                    tab2A[4, 1].value = PrioEventData.FaultType.Replace("???", "---");
                    tab2A[5, 1].value = eventData.SystemResponse;
                    tab2A[6, 1].value = eventData.PossibleCauses;
                    tab2A[7, 1].value = eventData.Instruction;

                }
                else
                {
                    // Without valid INI data all seven text rows show "n.a.", while the header row
                    // still shows the number.
                    tab2A[1, 1].value = "n.a.";
                    tab2A[2, 1].value = "n.a.";
                    tab2A[3, 1].value = "n.a.";
                    tab2A[4, 1].value = "n.a.";
                    tab2A[5, 1].value = "n.a.";
                    tab2A[6, 1].value = "n.a.";
                    tab2A[7, 1].value = "n.a.";
                }                
                tab2A[0, 0].format = Constant.FormatHLegendBlueBright;
                tab2A[1, 0].format = Constant.FormatVLegendeBright;
                tab2A[2, 0].format = Constant.FormatVLegendeBright;
                tab2A[3, 0].format = Constant.FormatVLegendeBright;
                tab2A[4, 0].format = Constant.FormatVLegendeBright;
                tab2A[5, 0].format = Constant.FormatVLegendeBright;
                tab2A[6, 0].format = Constant.FormatVLegendeBright;
                tab2A[7, 0].format = Constant.FormatVLegendeBright;
                tab2A[0, 1].format = Constant.FormatHLegendBlueBright;
                tab2A[1, 1].format = Constant.FormatWhiteValueEM;
                tab2A[2, 1].format = Constant.FormatWhiteValueEM;
                tab2A[3, 1].format = Constant.FormatWhiteValueEM;
                tab2A[4, 1].format = Constant.FormatWhiteValueEM;
                tab2A[5, 1].format = Constant.FormatWhiteValueEM;
                tab2A[6, 1].format = Constant.FormatWhiteValueEM;
                tab2A[7, 1].format = Constant.FormatWhiteValueEM;
                return HTMLWriter.Table(tab2A, 0, 0, 100, true).ToString();
            }
            catch(Exception ex)
            {
                this.objLogger.Log(ex);
                return HTMLWriter.CreateMessage(this.rm.GetString("EM_EventDesc") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
            }
        }

        /// <summary>
        /// Draws three images for one event: a histogram of all filtered events with this event's
        /// code highlighted, a relative time-flag chart and an absolute one. It returns image tags
        /// in relative, absolute, histogram order.
        /// </summary>
        private string GetHTMLCodeEventTiming(int EventNr, uint[,] EventsArray)
        {
            // The histogram covers AllEventsArray rather than the category array, so the chart
            // shows every filtered event.
            EventOverviewPictureEventData[] PictureEventDataArray = new EventOverviewPictureEventData[iNrOfEvents];
            for (int i = 0; i < iNrOfEvents; i++)
            {
                PictureEventDataArray[i].EventCode = ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6");
                if (AllEventsArray[i, 8] < int.MaxValue) PictureEventDataArray[i].FirstOccurenceToRead = Convert.ToInt32(AllEventsArray[i, 8]);
                else PictureEventDataArray[i].FirstOccurenceToRead = 0;
                if (AllEventsArray[i, 9] < int.MaxValue) PictureEventDataArray[i].LastDisappearanceToRead = Convert.ToInt32(AllEventsArray[i, 9]);
                else PictureEventDataArray[i].LastDisappearanceToRead = 0;
                PictureEventDataArray[i].OccurenceCounter = Convert.ToInt32(AllEventsArray[i, 7]);
                PictureEventDataArray[i].Highlight = false;
                // Highlighting compares six-digit hex codes, so every row with the same code is
                // marked, including other occurrences in other categories.
                if (((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6") == ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6" ))
                    PictureEventDataArray[i].Highlight = true;
            }

            // Relative chart: T1 and T2 come from columns 10 and 11, T3 and T4 from columns 8 and
            // 9, each converted by GetPictureRelativeTimeString.
            EventTimeFlagsPictureRelative PictrueEventDataRealtive = default(EventTimeFlagsPictureRelative);
            PictrueEventDataRealtive.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
            PictrueEventDataRealtive.T1 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 10]);
            PictrueEventDataRealtive.T2 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 11]);
            PictrueEventDataRealtive.T3 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 8]);
            PictrueEventDataRealtive.T4 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 9]);
            PictrueEventDataRealtive.IsActive = this.IsActive(EventsArray[EventNr, 1]); ;


            // Absolute chart: times from columns 41–39 and 47–45, dates from 44–42 and 50–48,
            // mileage from 37 and 38.
            EventTimeFlagsPictureAbsolute PictrueEventDataAbsolute = default(EventTimeFlagsPictureAbsolute);
            PictrueEventDataAbsolute.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
            PictrueEventDataAbsolute.T1 = this.GetPictureAbsoluteTimeString(EventsArray[EventNr, 41], EventsArray[EventNr, 40], EventsArray[EventNr, 39]);
            PictrueEventDataAbsolute.T2 = this.GetPictureAbsoluteTimeString(EventsArray[EventNr, 47], EventsArray[EventNr, 46], EventsArray[EventNr, 45]);
            PictrueEventDataAbsolute.D1 = this.GetPictureAbsoluteDateString(EventsArray[EventNr, 44], EventsArray[EventNr, 43], EventsArray[EventNr, 42]);
            PictrueEventDataAbsolute.D2 = this.GetPictureAbsoluteDateString(EventsArray[EventNr, 50], EventsArray[EventNr, 49], EventsArray[EventNr, 48]);
            PictrueEventDataAbsolute.KM1 = this.GetMilageString(EventsArray[EventNr, 37]);
            PictrueEventDataAbsolute.KM2 = this.GetMilageString(EventsArray[EventNr, 38]);
            PictrueEventDataAbsolute.IsActive = this.IsActive(EventsArray[EventNr, 1]);


            //.Net-Grafik erzeugen
            string filename1 = "EventOverview";
            // File names append the 0-based row index and the priority, e.g. row 0 with priority 3
            // gives "EventOverview03.png". Categories with different priorities thus get different
            // files for the same row index.
            string filename2 = "EventTimingFlagsAbsolute";
            string filename3 = "EventTimingFlagsRelative";


            String EventFolder = System.IO.Path.Combine(strPathHTMLReport, "Timing");
            System.IO.Directory.CreateDirectory(EventFolder);
            // The three pictures are saved before the tags that link them are returned.
            ReportPicture.CreatePictureEventTimimingHistogram(PictureEventDataArray, System.IO.Path.Combine(EventFolder,filename1 + EventNr.ToString() + EventsArray[EventNr,5] .ToString()+ ".png"));
            ReportPicture.CreatePictureTimeFlagsRelative(PictrueEventDataRealtive, System.IO.Path.Combine(EventFolder, filename3 + EventNr.ToString() + EventsArray[EventNr, 5] .ToString()+ ".png"));
            ReportPicture.CreatePictureTimeFlagsAbsolute(PictrueEventDataAbsolute, System.IO.Path.Combine(EventFolder, filename2 + EventNr.ToString() + EventsArray[EventNr, 5] .ToString()+ ".png"));

            // Tag order here, not creation order, decides the order on the page.
            return "<br>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(EventFolder, filename3 + EventNr.ToString() + EventsArray[EventNr, 5] .ToString()+ ".png")) + "<br><br>" +
                            HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(EventFolder, filename2 + EventNr.ToString() + EventsArray[EventNr, 5] .ToString()+ ".png")) + "<br><br>" +
                            HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(EventFolder, filename1 + EventNr.ToString() + EventsArray[EventNr, 5] .ToString()+ ".png")) ;

        }

        /// <summary>
        /// Lists the INI system description parameters for one event with raw value, unit, binary,
        /// hex and comment. Raw values come from column 52 plus the parameter index. Returns
        /// "&lt;br&gt;" when there are no parameters and a "View_NA" message without valid INI
        /// data.
        /// </summary>
        private string GetHTMLCodeExpertInformation(int EventNr, uint[,] EventsArray, EventINIDesciprtionData eventData)
        {
            try
            {
                string strTab = "";

                HtmlTabField[,] tab3H;
                int rowcount = 0;

                string ExpertInfoDirectoryFileName = EventsArray[EventNr, 2].ToString("X4") + "__S1";
                string ExpertInfoDirectoryFileName2 = EventsArray[EventNr, 2].ToString("X4") + "__S2";
                string ExpertInfoDirectoryFileNameTitle = EventsArray[EventNr, 2].ToString("X4") + "_T";
                // Error description ExpertInformation
                if (eventData.DataIsValid)
                {
                    // One table row per description entry. Entry i reads column 52+i, so the entry
                    // count must fit within the event row width.
                    List<SystemDescriptionEntrie> SysDescArray = eventData.SystemDescription;
                    rowcount = SysDescArray.Count;
                    if (rowcount > 0)
                    {
                        // One header row plus rowcount data rows, seven columns each.
                        tab3H = new HtmlTabField[rowcount +1, 7];
                        tab3H[0, 0].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 1].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 2].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 3].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 4].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 5].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 6].format = Constant.FormatHLegendBlueBright;
                        tab3H[0, 0].value = "N° ";
                        tab3H[0, 0].format.align = Alignment.RIGHT;
                        tab3H[0, 1].value = this.rm.GetString("EM_Parameter");
                        tab3H[0, 2].value = this.rm.GetString("EM_RawValue");
                        tab3H[0, 3].value = this.rm.GetString("EM_Unit");
                        tab3H[0, 4].value = this.rm.GetString("EM_Bin");
                        tab3H[0, 5].value = this.rm.GetString("EM_Hex");
                        tab3H[0, 6].value = this.rm.GetString("EM_Comment");

                        for (int i = 0; i < rowcount; i++)
                        {
                            tab3H[i + 1, 0].format = Constant.FormatVLegendeBright;
                            tab3H[i + 1, 0].format.align = Alignment.RIGHT;
                            tab3H[i + 1, 0].format.width = 50;
                            tab3H[i + 1, 1].format = Constant.FormatValueBright;
                            tab3H[i + 1, 2].format = Constant.FormatValueBright;
                            tab3H[i + 1, 3].format = Constant.FormatValueBright;
                            tab3H[i + 1, 4].format = Constant.FormatValueBright;
                            tab3H[i + 1, 5].format = Constant.FormatValueBright;
                            tab3H[i + 1, 6].format = Constant.FormatValueBright;
                            tab3H[i + 1, 0].value = (i + 1).ToString();
                            tab3H[i + 1, 1].value = SysDescArray[i].Identifier;
                            // Raw value as an unsigned decimal, e.g. column value 10 shows "10".
                            tab3H[i + 1, 2].value = EventsArray[EventNr, i + 52].ToString();
                            tab3H[i + 1, 3].value = SysDescArray[i].Unit;

                            // The binary column is derived from the same four-place big-endian hex
                            // string shown in the next cell, so both always show the same value.
                            tab3H[i + 1, 4].value = Converter.strHex2Bin(Converter.int2Hex((int)EventsArray[EventNr, i + 52], 4, Endian.BIG_ENDIAN));
                            tab3H[i + 1, 5].value = Converter.int2Hex((int)EventsArray[EventNr, i + 52], 4, Endian.BIG_ENDIAN);
                            tab3H[i + 1, 6].value = SysDescArray[i].Description;
                        }
                        strTab += "<br>";
                        strTab += HTMLWriter.Table(tab3H, 0, 0, 100, true);
                    }
                    else
                    {
                        // Valid INI data with no parameters gives only a line break, not a
                        // message.
                        strTab = "<br>";
                    }
                    return strTab;
                }
                else
                {
                    // Invalid INI data is reported with the same message used for exceptions.
                    return HTMLWriter.CreateMessage(this.rm.GetString("EM_ExpertInfo")+" : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
                }
                     
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
                return HTMLWriter.CreateMessage(this.rm.GetString("EM_ExpertInfo") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
            }
            
        }

        /// <summary>
        /// Builds two tables for one event from the event tab files. The first shows SPN, FMI,
        /// priority, severity and self-healing across six named columns for the current software.
        /// The second lists SPN, FMI, priority and lock for every available software version, with
        /// the current version in red.
        /// </summary>
        private string GetHTMLCodeAdditionFMITabs(int EventNr, uint[,] EventsArray, string strSoftware)
        {
            HtmlTabField[,] tabFMIG = new HtmlTabField[6, 7];

            EventTabManager LookUp = new EventTabManager();
            List<string> VerList;
            

            
            // These two lookups run before the try block, so their exceptions are not caught here.
            VerList = LookUp.GetAvailableSoftwareVersions();

            // Event tab data for the software string of the ECU file; the filled values depend on
            // its DataIsOK flag.
            EventTabData personalTab = LookUp.GetEventTabData(strSoftware, null);
            

            string returnString = "";

            try
            {



                // Row 0 holds the column names, and column 0 holds the row names SPN, FMI,
                // Priority, Severity and SelfHealing.
                tabFMIG[0, 0].value = "OEM";
                tabFMIG[0, 1].value = "Zenririx";
                tabFMIG[0, 2].value = "MAN";
                tabFMIG[0, 3].value = "TORRONIX";
                tabFMIG[0, 4].value = "SollaRex";
                tabFMIG[0, 5].value = "Ixrano";
                tabFMIG[0, 6].value = "Braritia";

                tabFMIG[1, 0].value = "SPN";
                tabFMIG[2, 0].value = "FMI";
                tabFMIG[3, 0].value = "Priority";
                tabFMIG[4, 0].value = "Severity";
                tabFMIG[5, 0].value = "SelfHealing";



                // Header row and header column get the heading style, header row cells a fixed
                // width of 150 without percent, and all other cells the value style.
                for (int i = 0; i < tabFMIG.GetLength(0); i++)
                {
                    for (int j = 0; j < tabFMIG.GetLength(1); j++)
                    {
                        if (i == 0 || j == 0)
                        {
                            tabFMIG[i, j].format = Constant.FormatHLegendBlueBright;
                            if (i == 0)
                            {
                                tabFMIG[i, j].format.width = 150;
                                tabFMIG[i, j].format.prozent = false;
                            }
                        }
                        else
                        {
                            tabFMIG[i, j].format = Constant.FormatValueBright;
                        }
                    }
                }
                // Runs before any value is filled, so cells without data keep what GetNATabValues
                // sets.
                tabFMIG= CommonFunctions.GetNATabValues(tabFMIG);

                if (personalTab.DataIsOK)
                {
                    // Entries are matched by the same code as elsewhere, column2*256+column3.
                    int EventCode = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];
                    EventTabEntrie foundEntrie = personalTab.EventTabDataList.Find(delegate(EventTabEntrie Entrie)
                    {
                        return Entrie.EventCode == EventCode;
                    });

                    if (foundEntrie != null)
                    {
                        //Zenririx
                        tabFMIG[1, 1].value = "0x" + foundEntrie.SPNZenririx.ToString("X4");
                        // The first three columns show SPN as "0x" plus four hex digits, FMI as
                        // "0x" plus two, and priority as two decimal digits. The fourth named
                        // column shows SPN and FMI in plain decimal.
                        tabFMIG[2, 1].value = "0x" + foundEntrie.FMIZenririx.ToString("X2");
                        tabFMIG[3, 1].value = foundEntrie.PriorityZenririx.ToString("D2");

                        //Man
                        tabFMIG[1, 2].value = "0x" + foundEntrie.SPNMAN.ToString("X4");
                        tabFMIG[2, 2].value = "0x" + foundEntrie.FMIMAN.ToString("X2");
                        tabFMIG[3, 2].value = foundEntrie.PriorityMAN.ToString("D2");

                        //Torronix
                        tabFMIG[1, 3].value = "0x" + foundEntrie.SPNTorronix.ToString("X4");
                        tabFMIG[2, 3].value = "0x" + foundEntrie.FMITorronix.ToString("X2");
                        tabFMIG[3, 3].value = foundEntrie.PriorityTorronix.ToString("D2");

                        //SollaRex
                        tabFMIG[1, 4].value = foundEntrie.SPNSollaRex.ToString();
                        tabFMIG[2, 4].value = foundEntrie.FMISollaRex.ToString();
                        tabFMIG[3, 4].value = foundEntrie.PrioritySollaRex.ToString("D2");

                        //Zenririx UDS
                        if(foundEntrie.UDSDataTab != null)
                        {

                            // Severity and self-healing exist only when the entry has UDS data.
                            // The first column's values are shown without an availability check,
                            // while the others go through CheckAvailable.
                            tabFMIG[4, 1].value = foundEntrie.UDSDataTab.SeverityZenririx.ToString("D2");
                            tabFMIG[5, 1].value = foundEntrie.UDSDataTab.SelfHealingZenririx.ToString("D2");

                            // Values that fail CheckAvailable show "n.a." instead of a number.
                            tabFMIG[4, 2].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SeverityMAN)) ? foundEntrie.UDSDataTab.SeverityMAN.ToString("D2") : "n.a.";
                            tabFMIG[5, 2].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SelfHealingMAN)) ? foundEntrie.UDSDataTab.SelfHealingMAN.ToString("D2") : "n.a.";

                            tabFMIG[4, 3].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SeverityTorronix)) ? foundEntrie.UDSDataTab.SeverityTorronix.ToString("D2") : "n.a.";
                            tabFMIG[5, 3].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SelfHealingTorronix)) ? foundEntrie.UDSDataTab.SelfHealingTorronix.ToString("D2") : "n.a.";


                            tabFMIG[4, 4].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SeveritySollaRex)) ? foundEntrie.UDSDataTab.SeveritySollaRex.ToString("D2") : "n.a.";
                            tabFMIG[5, 4].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SelfHealingSollaRex)) ? foundEntrie.UDSDataTab.SelfHealingSollaRex.ToString("D2") : "n.a.";

                            // The priority cell of the fifth named column is set to "n.a."
                            // outright.
                            tabFMIG[3, 5].value = "n.a.";
                            tabFMIG[4, 5].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SeverityIxrano)) ? foundEntrie.UDSDataTab.SeverityIxrano.ToString("D2") : "n.a.";
                            tabFMIG[5, 5].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SelfHealingIxrano)) ? foundEntrie.UDSDataTab.SelfHealingIxrano.ToString("D2") : "n.a.";

                            tabFMIG[1, 6].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SPNBraritia)) ? foundEntrie.UDSDataTab.SPNBraritia.ToString("D2") : "n.a.";
                            tabFMIG[2, 6].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.FMIBraritia)) ? foundEntrie.UDSDataTab.FMIBraritia.ToString("D2") : "n.a.";
                            tabFMIG[3, 6].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.PriorityBraritia)) ? foundEntrie.UDSDataTab.PriorityBraritia.ToString("D2") : "n.a.";
                            tabFMIG[4, 6].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SeverityBraritia)) ? foundEntrie.UDSDataTab.SeverityBraritia.ToString("D2") : "n.a.";
                            tabFMIG[5, 6].value = (CommonFunctions.CheckAvailable(foundEntrie.UDSDataTab.SelfHealingBraritia)) ? foundEntrie.UDSDataTab.SelfHealingBraritia.ToString("D2") : "n.a.";
                        }



                    }
                }
                // The first table is rendered at a fixed width of 750 without auto width; the
                // second follows after a line break.
                returnString = HTMLWriter.Table(tabFMIG, 0, 0, 750, false).ToString();




           

                // One row per software version plus a header row, five columns.
                HtmlTabField[,] tabFMIL = new HtmlTabField[ VerList.Count + 1, 5];

                // Code of the selected event, looked up in every version's table below.
                int TempEventCode = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];

                for (int i = 1; i < tabFMIL.GetLength(0); i++)
                {
                    tabFMIL[i, 0].format = Constant.FormatValueBright;
                    tabFMIL[i, 0].value = VerList[i - 1];
                    // Each version's event tab data is loaded separately, one lookup per row.
                    EventTabData versionTab = LookUp.GetEventTabData(VerList[i - 1], null);
                    EventTabEntrie foundEntrie = versionTab.EventTabDataList.Find(delegate(EventTabEntrie Entrie)
                    {
                        return Entrie.EventCode == TempEventCode;
                    });

                    if (foundEntrie != null)
                    {
                        tabFMIL[i, 1].format = Constant.FormatValueBright;
                        tabFMIL[i, 1].value = "0x" + foundEntrie.SPNZenririx.ToString("X4");
                        tabFMIL[i, 2].format = Constant.FormatValueBright;
                        tabFMIL[i, 2].value = "0x" + foundEntrie.FMIZenririx.ToString("X2");
                        tabFMIL[i, 3].format = Constant.FormatValueBright;
                        tabFMIL[i, 3].value = foundEntrie.PriorityZenririx.ToString("D2");
                        tabFMIL[i, 4].format = Constant.FormatValueBright;
                        // The Lock column shows the IsLooked flag as text.
                        tabFMIL[i, 4].value = foundEntrie.IsLooked.ToString();

                        // The row whose version string equals the software of the ECU file is
                        // drawn in red across all five cells.
                        if (strSoftware == VerList[i - 1])
                        {
                            tabFMIL[i, 0].format = Constant.FormatHLegendRed;
                            tabFMIL[i, 1].format = Constant.FormatHLegendRed;
                            tabFMIL[i, 2].format = Constant.FormatHLegendRed;
                            tabFMIL[i, 3].format = Constant.FormatHLegendRed;
                            tabFMIL[i, 4].format = Constant.FormatHLegendRed;
                        }
                    }
                    else
                    {
                        // Versions without this event show "n.a." in SPN, FMI and priority; the
                        // lock cell keeps its default.
                        tabFMIL[i, 1].format = Constant.FormatValueBright;
                        tabFMIL[i, 1].value = "n.a.";
                        tabFMIL[i, 2].format = Constant.FormatValueBright;
                        tabFMIL[i, 2].value = "n.a.";
                        tabFMIL[i, 3].format = Constant.FormatValueBright;
                        tabFMIL[i, 3].value = "n.a.";
                    }
                }
                tabFMIL[0, 0].format = Constant.FormatHLegendBlueBright;
                tabFMIL[0, 0].value = "Software-Version:";
                tabFMIL[0, 1].format = Constant.FormatHLegendBlueBright;
                tabFMIL[0, 1].value = "SPN";
                tabFMIL[0, 2].format = Constant.FormatHLegendBlueBright;
                tabFMIL[0, 2].value = "FMI";
                tabFMIL[0, 3].format = Constant.FormatHLegendBlueBright;
                tabFMIL[0, 3].value = "Priority";
                tabFMIL[0, 4].format = Constant.FormatHLegendBlueBright;
                tabFMIL[0, 4].value = "Lock";

                // Both tables are joined with a line break into one HTML string.
                returnString = returnString + "<br>" + HTMLWriter.Table(tabFMIL, 0, 0, 750, false).ToString();
                return returnString;
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
                return HTMLWriter.CreateMessage(this.rm.GetString("EM_SPNprio") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE_MSG_INFO).ToString();
            }

           
           
        }

        #region string conversion methods


        /// <summary>
        /// Returns a repair manual icon linked to "&lt;code&gt;_&lt;help language&gt;.html" in the
        /// troubleshooting folder when that file exists, else the not-available icon without a
        /// link.
        /// </summary>
        private string GetRepairManualLinksString(string Code)
        {
            string strRepMan = System.IO.Path.Combine(FileNameMapping.Instance.PathDIWATroubleShooting, Code + "_" + Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".html");

            // The link opens in a new window, and the icon comes from the report image folder.
            if (System.IO.File.Exists(strRepMan))
            {
                //ok
                strRepMan = "<nobr><a href='File:///" + strRepMan + "'  target='_blank'  ><img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0></a>";
                strRepMan += "</no>";
                return strRepMan;
            }
            else
            {
                //not available
                strRepMan = "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";
                strRepMan += "</no>";
                return strRepMan;
            }
            
        }

        /// <summary>          
        ///  that converts the event absolute timeflags into readable string for report                                                                            
        /// </summary>          
        /// <param name = "year">  </param>          
        /// <param name = "month">  </param>          
        /// <param name = "day">  </param>          
        /// <param name = "hours">  </param>          
        /// <param name = "minutes">  </param>          
        /// <param name = "seconds">  </param>          
        /// <returns>HTML code with image, date (yyyy - mm - dd) and time (hh : mm : ss)</returns>
        private string GetTimeDateString(uint year, uint month,uint day,uint hours,uint minutes,uint seconds, TimeImageSources image)
        {
            // Formats a year-to-second stamp as an icon with a date line and a time line. Any
            // field equal to 255 gives the blank pattern for both lines; the year byte is offset
            // by 2000 and padded to four digits.
            string timeToReturn = "__ : __ :  __";
            string dateToReturn = "____ - __ - __";


            string syear = "";
            string smonth = "";
            string sday = "";
            string shours = "";
            string sminutes = "";
            string sseconds = "";



            string strtime="";

            string strfilepath = "";
            
            
            // TimeDate selects one image; every other value selects the alternate date image.
            if (image == TimeImageSources.TimeDate)
            {
                strfilepath = System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate);
            }
            else
            {
                strfilepath = System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate1);
            }

            // Fields of 255 or more stay empty strings here; only exactly 255 triggers the blank
            // pattern below.
            if (year < 255) syear = (2000 + year).ToString("D4");
            if (month < 255) smonth = month.ToString("D2");
            if (day < 255) sday = day.ToString("D2");

            if (hours < 255) shours = hours.ToString("D2");
            if (minutes < 255) sminutes = minutes.ToString("D2");
            if (seconds < 255) sseconds = seconds.ToString("D2");

            // One unavailable field blanks the whole date and time instead of showing partial
            // values.
            if ((year == 255) || (month == 255) || (day == 255) || (hours == 255) || (minutes == 255) || (seconds == 255))
            {
                strtime = "<img src='File:///"+strfilepath+"' alt='TimeDate' ><br>"+dateToReturn+"<br>" + timeToReturn + "<br>";
            }
            else
            {
               

                timeToReturn =  shours + " : " + sminutes + " : " + sseconds;
               

                
                dateToReturn = syear + " - " + smonth + " - " + sday;
                strtime = "<img src='File:///" + strfilepath + "' alt='TimeDate' ><br>" + dateToReturn + "<br>" + timeToReturn + "<br>";
            }

            
            return strtime;
        }

        /// <summary>
        /// Turns a time in seconds into an icon plus a time string; values of int.MaxValue or more
        /// show "-- : -- : --". The icon is chosen from the five image sources.
        /// </summary>
        private string GetTimeRiseFallString(uint sec, TimeImageSources image)
        {
            string strTime = "-- : -- : --";
            string StrReturn = "";
            string strfile = "";

            if (image == TimeImageSources.TimeEnd1) strfile  = ResourceReportFilenames.FilenameImageTimeEnd1;
            if (image == TimeImageSources.TimeEnd2) strfile  = ResourceReportFilenames.FilenameImageTimeEnd2;
            if (image == TimeImageSources.TimeStart1) strfile  = ResourceReportFilenames.FilenameImageTimeStart1;
            if (image == TimeImageSources.TimeStart2) strfile  = ResourceReportFilenames.FilenameImageTimeStart2;
            if (image == TimeImageSources.TimeDate) strfile = ResourceReportFilenames.FilenameImageTimeDate;

            string Imagepath = System.IO.Path.Combine(this.strPathHTMLImages,strfile);

            // Values at or above int.MaxValue mean no time was stored.
            if (sec < int.MaxValue)
            {
                UInt32 hours = 0;
                // Worked through with sec 3725: minutes 62, seconds 1, minutes 2, hours 3605, then
                // hours 5. The string joins seconds, minutes and hours in that order: "01 : 02 :
                // 05".
                UInt32 minutes = sec / 60;
                UInt32 seconds = minutes / 60;
                minutes = minutes - (60 * seconds);
                hours = sec - (60 * minutes);
                hours = hours - (60 * 60 * seconds);

                strTime = seconds.ToString("D2") + " : " + minutes.ToString("D2") + " : " + hours.ToString("D2");
            }
            // The alt text is "Priority" for every image source.
            StrReturn = "<img  alt='Priority' src='file:///" + Imagepath + "' /><br>" + strTime+"<br>";
            return StrReturn;
        }

        /// <summary>
        /// Formats a mileage for the unit system in the settings. Values of int.MaxValue or more
        /// show dashes with the unit, and an unknown unit setting returns an empty string.
        /// </summary>
        private string GetMilageString(uint milage)
        {
            string strReturn = "";

            Units unit = Settings.Instance.AllSettings.ApplicationSets.Unit;

            if (milage < int.MaxValue)
            {
                // Integer division by 1000 before formatting, e.g. 123456 shows as 123 km after
                // thousand-formatting.
                if (unit == Units.SI_Units) strReturn = Converter.sFormat.FormatToThousand(Convert.ToInt32(milage / 1000)) + " km";
                if (unit == Units.US_Units)
                {
                    // US units convert the kilometre value. The sentinel -9999999 comes back when
                    // conversion fails, and then "---- mi" is shown.
                    double tempMileage = Converter.UnitTransformations.MileageSI2US(milage / 1000, -9999999);
                    if (tempMileage == -9999999) strReturn = "---- mi";
                    else strReturn = Converter.sFormat.FormatToThousand((int)tempMileage) + " mi";
                }
                // This unit setting shows the raw value with "m" and no division, e.g. 123456
                // gives 123456 m after formatting.
                if (unit == Units.ET_Units) strReturn = Converter.sFormat.FormatToThousand(Convert.ToInt32(milage)) + " m";
            }
            else
            {
                // Dashes keep the unit suffix so the column still shows which unit applies.
                if (unit == Units.SI_Units) strReturn = "---- km";
                if (unit == Units.US_Units) strReturn = "---- mi";
                if (unit == Units.ET_Units) strReturn = "---- m";
            }
           
            return strReturn;
        }

        

        /// <summary>
        /// State values below 0x60 read as inactive and 0x60 or more as active, the same threshold
        /// as IsActive and GetActiveImageString.
        /// </summary>
        private string GetEventStateString(uint EventState)
        {
            if (EventState < 0x60) return rm.GetString("EM_Inactive");
            else return rm.GetString("EM_Active");
        }

        /// <summary>
        /// Maps priorities 1 to 8 to their icon; any other value, including the not-available
        /// marker, uses the priority-255 icon.
        /// </summary>
        private string GetPrioImageString(uint prio)
        {
            string imagepath = "";
            switch (prio)
            {
                case 1: imagepath = ResourceReportFilenames.FilenameImagePrio1; break;
                case 2: imagepath = ResourceReportFilenames.FilenameImagePrio2; break;
                case 3: imagepath = ResourceReportFilenames.FilenameImagePrio3; break;
                case 4: imagepath = ResourceReportFilenames.FilenameImagePrio4; break;
                case 5: imagepath = ResourceReportFilenames.FilenameImagePrio5; break;
                case 6: imagepath = ResourceReportFilenames.FilenameImagePrio6; break;
                case 7: imagepath = ResourceReportFilenames.FilenameImagePrio7; break;
                case 8: imagepath = ResourceReportFilenames.FilenameImagePrio8; break;
                default: imagepath = ResourceReportFilenames.FilenameImagePrio255; break;

            }
            imagepath = System.IO.Path.Combine(this.strPathHTMLImages, imagepath);
            return "<img  alt='Priority' src='file:///" + imagepath + "' > ";
        }

        private string GetActiveImageString(uint aktive)
        {
            // Not-available and error markers give "---" instead of an icon.
            if ((aktive != Constants.Ui32NotAvailable) & (aktive != Constants.Ui32Error))
            {
                string imagepath = "";
                // Active from 0x60 upward, matching GetEventStateString.
                if ((aktive >= 0x060)) imagepath = ResourceReportFilenames.FilenameImageAktiveTrue;
                else imagepath = ResourceReportFilenames.FilenameImageAktiveFalse;
                imagepath = System.IO.Path.Combine(this.strPathHTMLImages, imagepath);
                return "<img alt='Activity' src='file:///" + imagepath + "' > ";
            }
            else return "---";
        }

        /// <summary>
        /// Maps a priority to the resource code of its category: 1–2 "000055", 3–4 "000056", 5, 6
        /// and 8 "000057", 7 "000058". Other values return an empty string, so callers build the
        /// key "EM" alone.
        /// </summary>
        private string GetPrioTextINICode(uint prio) 
        {
            string prioString = "";
            switch (prio)
            {
                case 1 :
                    prioString="000055"; //Error
                    break;
                case 2 :
                    prioString="000055"; //Error
                    break;
                case 3 :
                    prioString="000056"; //Fault
                    break;
                case 4 :
                    prioString="000056"; //Fault
                    break;
                case 5 :
                    prioString="000057"; //Note
                    break;
                case 6 :
                    prioString="000057"; //Note
                    break;
                case 8:
                    prioString = "000057"; //Note
                    break;
                case 7 :
                    prioString="000058"; //Early
                    break;


            }
            // Callers prefix "EM", giving the same keys that CreateMajorTabPage uses for its
            // captions.
            return prioString;
        }

        /// <summary>
        /// Decodes the operating state from the high byte of the packed word. A low byte of FF
        /// selects "OPState" plus the high byte in decimal; any other low byte falls back to
        /// "OPState01".
        /// </summary>
        private string GetECUstateString(uint ECUstate)
        {
            if ((ECUstate != Constants.Ui32NotAvailable) & (ECUstate != Constants.Ui32Error))
            {
                // Four hex digits split into a high and a low byte string, e.g. 0x03FF gives "03"
                // and "FF".
                string hexstring = ECUstate.ToString("X4");
                string firstStateString = hexstring.Substring(0, 2);
                string secondStateString = hexstring.Substring(2, 2);

                // The whole word 0xFFFF means no data.
                if (hexstring == "FFFF")
                    return rm.GetString("General_NA");

                if (secondStateString == "FF")
                {
                    // Example: 0x03FF gives the key "OPState03", and 0x0AFF gives "OPState10".
                    string identifyer = "OPState" + System.Convert.ToInt32(firstStateString, 16).ToString("D2");
                    return rm.GetString(identifyer);
                }
                else return rm.GetString("OPState01");
            }
            else return "---";
        }

        /// <summary>
        /// Shift manager state: the low byte in decimal after "SMAN", or "----" when the low byte
        /// is FF.
        /// </summary>
        private string GetSMANstateString(uint ECUstate)
        {
            if ((ECUstate != Constants.Ui32NotAvailable) & (ECUstate != Constants.Ui32Error))
            {
                string hexstring = ECUstate.ToString("X4");
                string firstStateString = hexstring.Substring(0, 2);
                string secondStateString = hexstring.Substring(2, 2);
                if (hexstring == "FFFF")
                    return rm.GetString("General_NA");

                if (secondStateString == "FF") return "----";
                else
                {
                    // Example: 0x0305 gives the key "SMAN05".
                    string identifyer = "SMAN" + System.Convert.ToInt32(secondStateString, 16).ToString("D2");
                    return rm.GetString(identifyer);
                }
            }
            else return "---";
        }

        /// <summary>
        /// Brake manager state: uses the high byte, but only when the low byte is not FF; otherwise
        /// it returns "----".
        /// </summary>
        private string GetBMANstateString(uint ECUstate)
        {
            if ((ECUstate != Constants.Ui32NotAvailable) & (ECUstate != Constants.Ui32Error))
            {
                string hexstring = ECUstate.ToString("X4");
                string firstStateString = hexstring.Substring(0, 2);
                string secondStateString = hexstring.Substring(2, 2);
                if (hexstring == "FFFF")
                    return rm.GetString("General_NA");

                if (secondStateString == "FF") return "----";
                else
                {
                    // Example: 0x0305 gives the key "MANState03".
                    string identifyer = "MANState" + System.Convert.ToInt32(firstStateString, 16).ToString("D2");
                    return rm.GetString(identifyer);
                }
            }
            else return "---";
        }

        /// <summary>
        /// Vehicle speed in km/h. Values above 120 show "---", and markers give "---" as well.
        /// </summary>
        private string GetSpeedString(uint speed)
        {
            if ((speed != Constants.Ui32NotAvailable) & (speed != Constants.Ui32Error))
            {
                string strReturn = "---";
                if (speed > 120) return "---";
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI_Units) strReturn = speed.ToString() + " km/h";
                // The conversion runs for every unit system, but its result is used only for US
                // units, and only when it is not the -999999 failure sentinel.
                double newvalue = Converter.UnitTransformations.MileageSI2US(speed, -999999);
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US_Units) if (newvalue != -999999) strReturn = newvalue.ToString() + " mph";
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.ET_Units) strReturn = speed.ToString() + " km/h";
                return strReturn;
            }
            else return "---";
        }

        /// <summary>
        /// Engine speed with a unit-specific suffix. Values above 3000 show "----", and an unknown
        /// unit gives an empty string.
        /// </summary>
        private string GetEngineSpeedString(uint speed)
        {
            if ((speed != Constants.Ui32NotAvailable) & (speed != Constants.Ui32Error))
            {
                string strReturn = "";
                if (speed > 3000) return "----";

                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI_Units) strReturn = speed.ToString() + " 1/min";
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US_Units) strReturn = speed.ToString() + " rpm";
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.ET_Units) strReturn = speed.ToString() + " U/min";
                return strReturn;
            }
            else return "---";
        }

        /// <summary>
        /// Oil temperature stored with an offset of 40. Results outside -40 to 210 °C show "----".
        /// </summary>
        private string GetOilTempString(uint temp2)
        {
            string strReturn = "";
            if ((temp2 != Constants.Ui32NotAvailable) & (temp2 != Constants.Ui32Error))
            {
                int temp = System.Convert.ToInt32(temp2);

                // Example: raw 130 gives 90 °C; raw 0 gives -40 °C, still in range.
                temp = temp - 40;


                if (temp > 210 || temp < -40) return "----"; ;
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI_Units) strReturn = temp.ToString() + " °C";
                // US units show the converted value in °F unless the conversion returns the
                // -999999 sentinel, in which case the empty string is returned.
                double newvalue= Converter.UnitTransformations.TemperatureSI2US(temp, -999999);
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US_Units) if (newvalue != -999999) strReturn = newvalue.ToString() + " °F";
                if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.ET_Units) strReturn = temp.ToString() + " °C";
                return strReturn;
            }
            else return "---";
        }

        /// <summary>
        /// Oil level in percent. Values above 100 show "----".
        /// </summary>
        private string GetOilLevelString(uint level)
        {
            if ((level != Constants.Ui32NotAvailable) & (level != Constants.Ui32Error))
            {
                string strReturn = "";

                if (level > 100) strReturn = "----";
                else strReturn = level.ToString("F0") + "%";

                return strReturn;
            }
            else
            {
                return "---";
            }
        }

        /// <summary>
        /// Pedal position stored in tenths of a percent. Values above 100 % after division show
        /// "----".
        /// </summary>
        private string GetPedalLevelString(uint level)
        {
            if ((level != Constants.Ui32NotAvailable) & (level != Constants.Ui32Error))
            {
                string strReturn = "";
                // Integer division drops the fraction, e.g. 455 gives 45%, and 1010 or more gives
                // "----".
                level=level/10;
                if (level > 100) strReturn = "----";
                else strReturn = level.ToString("F0") + "%";

                return strReturn;
            }
            else
            {
                return "---";
            }
        }

        /// <summary>
        /// Torque in Nm. Values above 2000 show "----".
        /// </summary>
        private string GetTorqueString(uint torque)
        {
            if ((torque != Constants.Ui32NotAvailable) & (torque != Constants.Ui32Error))
            {
                string strReturn = "";

                if (torque > 2000) strReturn = "----";
                else strReturn = torque + " Nm";

                return strReturn;
            }
            else
            {
                return "---";
            }
        }

        /// <summary>
        /// Valve state codes 0 to 3, 254 and 255 get their own icon and text. Any other code shows
        /// the not-available icon, and markers give "---".
        /// </summary>
        private string GetMVStateString(uint mvstate)
        {
            if ((mvstate != Constants.Ui32NotAvailable) & (mvstate != Constants.Ui32Error))
            {
                string OFF = ResourceReportFilenames.FilenameImageMVstateOff;
                string ON = ResourceReportFilenames.FilenameImageMVstateOn;
                string Controlled = ResourceReportFilenames.FilenameImageMVstateControl;
                string Triggered = ResourceReportFilenames.FilenameImageMVstateControl;
                string Fault = ResourceReportFilenames.FilenameImageMVstateFault;
                string NotAvailable = ResourceReportFilenames.FilenameImageMVstateNotAvailable;
                string UnKnown = ResourceReportFilenames.FilenameImageMVstateNotAvailable;




                // The Controlled and Triggered states share one icon file and differ only in text;
                // codes 255 and unknown share the not-available icon.
                switch (mvstate)
                {
                    case 0:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, OFF) + "' alt='OFF'> OFF"; ;
                    case 1:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, ON) + "' alt='ON'> ON"; ;
                    case 2:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Controlled) + "' alt='Controlled'> Controlled"; ;
                    case 3:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Triggered) + "' alt='Triggered'> Triggered"; ;
                    case 254:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Fault) + "' alt='Fault'> Fault"; ;
                    case 255:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, NotAvailable) + "' alt='Not available'> Not available"; ;
                    default:
                        return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, UnKnown) + "' alt='Not available'> Not available";
                }

            }
            return "---"; ;
        }

        /// <summary>
        /// Formats a relative time in seconds for the time-flag chart. Values of int.MaxValue or
        /// more keep the blank pattern.
        /// </summary>
        private string GetPictureRelativeTimeString(uint sec)
        {
            string strTime = "__ : __ :  __";
            if (sec < int.MaxValue)
            {
                // GetTimeString expects tenths of a second, so the seconds are multiplied by 10
                // first.
                strTime = GetTimeString((int)sec*10);
                
            }
            return strTime;
        }

        /// <summary>
        /// Formats hours, minutes and seconds for the absolute chart. Any field equal to 255 gives
        /// the blank pattern.
        /// </summary>
        private string GetPictureAbsoluteTimeString( uint hours, uint minutes, uint seconds)
        {
            string strtime = "__ : __ :  __";

        
            string shours = "";
            string sminutes = "";
            string sseconds = "";

            if (hours < 255) shours = hours.ToString("D2");
            if (minutes < 255) sminutes = minutes.ToString("D2");
            if (seconds < 255) sseconds = seconds.ToString("D2");

            // One unavailable field blanks the whole time.
            if ( (hours == 255) || (minutes == 255)  || (seconds == 255))
            {

                strtime = "__ : __ :  __";

            }
            else
            {
                strtime=shours+" : "+ sminutes+" : "+sseconds;
            }
            return strtime;
        }

        /// <summary>
        /// Formats a date for the absolute chart with the year offset by 2000. Any field equal to
        /// 255 gives the blank pattern.
        /// </summary>
        private string GetPictureAbsoluteDateString(uint year, uint month, uint day)
        {
            string strdate = "____ - __ - __";
            string syear = "";
            string smonth = "";
            string sday = "";
            if (year < 255) syear = (2000+year).ToString("D4");
            if (month < 255) smonth = month.ToString("D2");
            if (day < 255) sday = day.ToString("D2");

            // One unavailable field blanks the whole date.
            if ((year == 255) || (month == 255) || (day == 255))
            {

                strdate = "____ - __ - __";

            }
            else
            {
                strdate =syear+" - "+ smonth+" - "+ sday;
  
            }
            return strdate;
        }

        /// <summary>
        /// Active from 0x60 upward, the same threshold as GetEventStateString.
        /// </summary>
        private bool IsActive(uint Activevalue)
        {
            if (Activevalue >= 0x60) return true;
            else return false;
        }

        #endregion

        #region diverse conversion methods

        /// <summary>
        /// This function returns the object's value representation including minutes and seconds for our report - Event Memory data format
        /// </summary>
        /// <param name="value">time value in tenths of a second</param>
        /// <returns></returns>
        public string GetTimeString(Int32 value)
        {
            // Turns tenths of a second into hours, minutes and seconds joined with " : ". Hours
            // are padded to two digits only below 10, so long times show all their digits.
            try
            {
                // Worked through with 37250: m 3725 total seconds, h 62 total minutes, s 1 hour,
                // then h 2 and m 5, giving "01 : 02 : 05".
                Int64 m = value / 10, h, s;
                h = m / 60;
                s = h / 60;
                h = h - s * 60;
                m = m - s * 60 * 60 - h * 60;
                string t = "";
                // Below 10 hours two digits are forced; from 10 hours on, "D" prints all digits,
                // e.g. 123 hours gives "123".
                if (s < 10) t = s.ToString("D2") + " : " + h.ToString("D2") + " : " + m.ToString("D2");
                else t = s.ToString("D") + " : " + h.ToString("D2") + " : " + m.ToString("D2");
                return t;
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
                return "__ : __ : __"; ;
            }
            
        }
        #endregion

        /// <summary>
        /// Names the page a tab bar belongs to; CreateMajorTabPage marks that tab as current, and
        /// CreateMinorTabPage picks its category data with it.
        /// </summary>
        private enum ReportPages
        {
            Error,
            Fault,
            Note,
            Early,
            General
        }
        #endregion

    }
}
