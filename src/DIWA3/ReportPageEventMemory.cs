/*
 * Turns the event rows of an ECU file into HTML event-memory report pages. Rows pass a filter
 * built from eight priority flags in the reporting settings. Each row that passes is copied into
 * one array of all shown events and into one of four category arrays: priorities 1–2, 3–4, 5/6/8
 * and 7. The counts of these arrays drive tab captions, page counts, table sizes and picture
 * names. CreatePage writes the overview page and one page per event of each category, while
 * CreatePageHTMLCode only returns the overview table. The counters, arrays, lookup manager and
 * collected scripts are instance state that the counting and copying passes fill, so those passes
 * must run before any table, tab or picture builder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using dotnetCHARTING;
using System.Drawing;
using System.Drawing.Imaging;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.ReportingFramework;

//Layers
using VALLAREX.BasicApplicationLayer;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.ReportingFramework.Pages.DIWA3;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    #region EventMemory-----------------------------------------------

    /// <summary>
    /// Report EventMemory DIWA3
    /// </summary>
    public class ReportPageEventMemory : ReportPage
    {
        /// <summary>
        /// Chooses which tab is marked current in the major tab strip, and which category array and
        /// page file name CreateMinorTabPage works on. Only equality tests and a switch use these
        /// members, so their numeric values are never read.
        /// </summary>
        private enum ReportPages
        {
            Error = 0,
            Fault,
            Note,
            Early,
            General
        }
        /// <summary>
        /// Number of filtered rows of every category together. Each priority from 1 to 8 falls into
        /// exactly one category, so after the counting pass this equals the sum of the four
        /// counters below. Nothing in this class resets the counters, so a second counting pass on
        /// the same instance adds to the earlier totals.
        /// </summary>
        private uint iNrOfEvents = 0;
        /// <summary>
        /// Rows with priority 1 or 2 whose filter flag is on. The value sizes AllErrorsArray,
        /// decides whether one or several error pages are written, and appears in brackets in the
        /// error tab caption, for example "(3)".
        /// </summary>
        private uint iNrOfErrors = 0;
        /// <summary>
        /// Rows with priority 3 or 4 that pass the filter. It sizes AllFaultsArray and the fault
        /// tab caption.
        /// </summary>
        private uint iNrOfFaults = 0;
        /// <summary>
        /// Rows with priority 5, 6 or 8 that pass the filter. Priority 8 belongs here, not next to
        /// 7.
        /// </summary>
        private uint iNrOfNotes = 0;
        /// <summary>
        /// Rows with priority 7 that pass the filter; priority 7 is the only one in this category.
        /// </summary>
        private uint iNrOfEarlyWarnings = 0;
        //HTML code
        private string strHTMLCodeEventMemHeader = "";
        /// <summary>
        /// One tab strip per error, filled by CreateMinorTabPage. Index k holds the strip whose tab
        /// k+1 is current. When there are fewer than two errors the array holds a single
        /// "&lt;br&gt;" and is never indexed.
        /// </summary>
        private string[] strHTMLCodeEventMemNavMinorError;
        /// <summary>
        /// Error-free access depends on length: fault page i reads element i-1, so when iNrOfFaults
        /// is above one the array must have exactly iNrOfFaults entries.
        /// </summary>
        private string[] strHTMLCodeEventMemNavMinorFault;
        /// <summary>
        /// Built the same way for notes; CreateEventMemContent reads it only inside the branch for
        /// more than one note.
        /// </summary>
        private string[] strHTMLCodeEventMemNavMinorNote;
        /// <summary>
        /// Built the same way for early warnings; like the others, it is null if CreateMinorTabPage
        /// failed.
        /// </summary>
        private string[] strHTMLCodeEventMemNavMinorEarly;
        /// <summary>
        /// Major tab strip with the error tab marked current. All five variants carry the same five
        /// tabs and counts and differ only in which tab is current. They are built after counting
        /// so that the captions show the final numbers.
        /// </summary>
        private string strHTMLCodeEventMemNavMajorError = "";
        private string strHTMLCodeEventMemNavMajorFault = "";
        private string strHTMLCodeEventMemNavMajorNote = "";
        /// <summary>
        /// Variant with the overview tab current, placed above the overview table on the main page.
        /// </summary>
        private string strHTMLCodeEventMemNavMajorGeneral = "";
        private string strHTMLCodeEventMemNavMajorEarly = "";
        /// <summary>
        /// Copies of every filtered row, in source order, with all source columns kept. From the
        /// reads in this class: column 5 is the priority, columns 2 and 3 form the event code,
        /// column 7 the occurrence count, column 92 the shown fault number, and columns from 52 on
        /// the expert raw values.
        /// </summary>
        private uint[,] AllEventsArray;
        /// <summary>
        /// Priority 1 and 2 rows with the same column layout as AllEventsArray, so SingleEventTab
        /// and the tab helpers can use the same column indices on any of these arrays.
        /// </summary>
        private uint[,] AllErrorsArray;
        private uint[,] AllFaultsArray;
        private uint[,] AllNotesArray;
        /// <summary>
        /// Priority 7 rows only. A zero-row array is still allocated when there are none, so
        /// GetLength(0) works and returns 0.
        /// </summary>
        private uint[,] AllEarlyWarningsArray;
        /// <summary>
        /// Set once in the constructor from the security manager. When true and the intern-info
        /// list is not empty, the overview tables gain an extra row: at index 5 in the general
        /// table and index 3 in the single-event table. Every later row then shifts down by one.
        /// </summary>
        private bool showInternInfo = false;
        /// <summary>
        /// Created anew in CreatePageHTMLCode and CreateEventMemContent. GeneralEventTab and
        /// SingleEventTab call GetEventINIData on it, so they must only run after one of these two
        /// entry methods.
        /// </summary>
        private EventINIManager EvINImanager;

        /// <summary>
        /// Control-language text read once from the settings. It is only compared with "de" to
        /// choose the "de" folder of intern-info PDFs; every other value uses "en".
        /// </summary>
        private string language;
        /// <summary>
        /// These four ids tie three pieces together: the toggle bar from
        /// CreateEventMemOVerviewTableToggelChapter, the HTMLTableBodyArea with the same ID in
        /// GeneralEventTab, and the startup script calling ToggleEventMemChapter. Changing one id
        /// without the others breaks the collapsing of that section.
        /// </summary>
        private string IDchapterEventDescription = "IDEventDescription";
        private string IDchapterEventTiming = "IDEventTiming";
        private string IDchapterEventEnvironment = "IDEventEnvironment";
        private string IDchapterEventHistogram = "IDEventHistogram";
        /// <summary>
        /// Script tags that GeneralEventTab adds, four per call, one per collapsible section.
        /// CreatePage hands the text to WriteHTMLPage for the main page. The field is only ever
        /// appended to.
        /// </summary>
        private String JSSpecealScriptOverviewTable = "";
        /// <summary>
        /// List handed to every GetEventINIData call; the constructor fills it with the single
        /// entry "|".
        /// </summary>
        private List<string> ReplaceList;
        /// <summary>
        /// Create a EventMemory chapter for DIWA3.
        /// </summary>
        /// <param name="path">Path to the HTML report. If this parameter is null, the Path is not separately set</param>
        /// <example>
        /// Example:
        /// <code>
        /// string Desktopdir =  System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// ReportPageEventMemory reportEventMemory = new ReportPageEventMemory(Desktopdir+"\HTMLReport");
        /// </code>
        /// </example>
        public ReportPageEventMemory(string path)
            : base()
        {
            // With a null path, the report folder and page file name stay as the base constructor
            // left them. Otherwise the general event-memory page is placed directly in the given
            // folder.
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);
            }
            ReplaceList = new List<string>();
            ReplaceList.Add("|");
            // Decides once per instance whether intern-information rows may appear. The table
            // builders additionally require a non-empty intern-info list.
            showInternInfo = objSecurityManager.AccessReportingService(ALADINReportingService.HtmlReportInternnInfoEventMem);
            // Read once here, so a language change after construction does not affect this
            // instance.
            language = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
        }

        /// <summary>
        /// Create an EventMemory report page for KWP-E300-DIWA3-ECUFile
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns>Returns a <see cref="ReportPageResult"/> instance.</returns>
        /// <example>
        /// Example:
        /// <code>
        /// // Generate report page for EventMemory
        /// string Desktopdir =  System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// ReportPageEventMemory reportEventMemory = new ReportPageEventMemory(Desktopdir+"\HTMLReport");
        /// reportEventMemory.CreatePage(ECU);   //ECU ist a KWP-E300-DIWA3-ECUFile instance
        /// </code>
        /// </example>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
             // Order matters here. The header generator must exist before CreateEventMemContent
             // runs, because that method rebuilds strHTMLCodeHeader through objPageHeaderGen,
             // adding the event-memory status block.
             try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EventMemory, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // This call catches its own exceptions and turns them into a message in
                // strHTMLCodeContent, so the page is still written. Only failures in creating the
                // header or writing the page reach the catch below.
                CreateEventMemContent(dataObject);
                // The last argument carries the collapse scripts that GeneralEventTab collected
                // while building the overview table inside CreateEventMemContent.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSSpecealScriptOverviewTable);
                ReportPageResult localResult = new ReportPageResult();
                localResult.ResultIsValid = true;
                return localResult;
            }
            catch (Exception ex)
            {
                // The exception is logged and returned as an invalid result with state PageIOError
                // and the exception message, instead of being rethrown to the caller.
                objLogger.Log(ex);
                ReportPageResult localResult = new ReportPageResult();
                localResult.PageState = ReportPageState.PageIOError;
                localResult.Message = ex.Message.ToString();
                localResult.ResultIsValid = false;
                return localResult;
            }
        }

        /// <summary>
        /// Create an HTML Prompt EventMemory report page for KWP-E300-DIWA3-ECUFile
        /// </summary>
        /// <param name="dataObject"></param> 
        /// <param name="nr"></param> 
        /// <returns>Returns the HTML code of the event overview table.</returns>
        public string CreatePageHTMLCode(KWP_DIWA3_E310_ECUFile dataObject, int nr)
        {
            // Unlike CreateEventMemContent, this path does not check DataIsValid and writes no
            // HTML pages; only the overview picture is written, by GeneralEventTab. A fresh lookup
            // manager is needed before GeneralEventTab reads event descriptions.
            EvINImanager = new EventINIManager();
            // If the source array is null, no counting or copying happens. The counters keep their
            // values (zero on a new instance), so GeneralEventTab returns the no-entry message.
            if (dataObject.EventMemory.ArrayOfEvents != null)
            {
                // count events
                for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                {
                    // The first pass only counts, so the arrays below can be allocated with exact
                    // row counts. A row is skipped if its priority is outside 1 to 8 or its filter
                    // flag is off. Example: priorities 1, 3, 7 and 9 with all flags on give errors
                    // 1, faults 1, early warnings 1 and events 3.
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1))
                    { iNrOfErrors++; iNrOfEvents++; }
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
                    { iNrOfErrors++; iNrOfEvents++; }
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3))
                    { iNrOfFaults++; iNrOfEvents++; }
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
                    { iNrOfFaults++; iNrOfEvents++; }
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5))
                    { iNrOfNotes++; iNrOfEvents++; }
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 6))
                    { iNrOfNotes++; iNrOfEvents++; }
                    // Priority 8 is counted as a note, like 5 and 6, while 7 alone is an early
                    // warning. The copy pass and GetPrioTextINICode use the same grouping.
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
                    { iNrOfNotes++; iNrOfEvents++; }
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7))
                    { iNrOfEarlyWarnings++; iNrOfEvents++; }
                }
                //Create EventMemArray
                AllEventsArray = new uint[iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                // Each category array gets the full column count of the source. Row layouts
                // therefore stay identical, and readers can apply the same column indices to any
                // of them.
                AllErrorsArray = new uint[iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                AllFaultsArray = new uint[iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                AllNotesArray = new uint[iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                AllEarlyWarningsArray = new uint[iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                // copy events
                int Events = 0;
                int Errors = 0;
                int Faults = 0;
                int Notes = 0;
                int EarlyWarnings = 0;
                // The second pass must accept exactly the rows the first pass counted. If the two
                // conditions differed, a cursor could run past the rows of its array and throw
                // IndexOutOfRangeException.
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
                        for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                            AllEventsArray[Events, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                        Events++;
                        // A row that passed the filter goes into AllEventsArray and into exactly
                        // one category array, chosen by priority alone; the filter flag was
                        // already checked in the condition above.
                        if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                        {
                            for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                AllErrorsArray[Errors, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                            Errors++;
                        }
                        if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                        {
                            for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                AllFaultsArray[Faults, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                            Faults++;
                        }
                        if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 6 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                        {
                            for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                AllNotesArray[Notes, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                            Notes++;
                        }
                        if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                        {
                            for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                AllEarlyWarningsArray[EarlyWarnings, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                            EarlyWarnings++;
                        }
                    }
                }
            }
            // nr only chooses the name of the overview picture. A number other than -1 lets
            // several overview tables share the Timing folder without overwriting each other's
            // picture.
            return GeneralEventTab(dataObject, nr);
        }
        private void CreateEventMemContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Any exception in counting, building or writing ends in the catch below. Pages
            // written before the failure stay on disk, while the main content becomes the
            // attention message.
            try
            {
	            // An invalid memory skips everything below and shows the status-evaluation message
	            // with the info image. The header keeps the version CreatePage built, without a
	            // status block.
	            if (dataObject.EventMemory.DataIsValid)
	            {
		            bool EventMemIsDeleted = false;
		            EvINImanager = new EventINIManager();
		            // A null event array is treated like a deleted memory: the status block says
		            // deleted and only the no-entry message is shown.
		            if (dataObject.EventMemory.ArrayOfEvents != null)
		            {
                        // Same counting and copying as in CreatePageHTMLCode. Both methods must
                        // keep the same priority grouping, because tab captions, page file names
                        // and page counts here depend on it.
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                        {
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1))
                            { iNrOfErrors++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
                            { iNrOfErrors++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3))
                            { iNrOfFaults++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
                            { iNrOfFaults++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5))
                            { iNrOfNotes++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 6))
                            { iNrOfNotes++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
                            { iNrOfNotes++; iNrOfEvents++; }
                            if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7))
                            { iNrOfEarlyWarnings++; iNrOfEvents++; }
                        }
                        //Create EventMemArray
                        AllEventsArray = new uint[iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllErrorsArray = new uint[iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllFaultsArray = new uint[iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllNotesArray = new uint[iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllEarlyWarningsArray = new uint[iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        // copy events
                        int Events = 0;
                        int Errors = 0;
                        int Faults = 0;
                        int Notes = 0;
                        int EarlyWarnings = 0;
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
                                for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                    AllEventsArray[Events, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                                Events++;
                                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                        AllErrorsArray[Errors, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                                    Errors++;
                                }
                                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                        AllFaultsArray[Faults, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                                    Faults++;
                                }
                                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 6 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                        AllNotesArray[Notes, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                                    Notes++;
                                }
                                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                        AllEarlyWarningsArray[EarlyWarnings, y] = dataObject.EventMemory.ArrayOfEvents[i, y];
                                    EarlyWarnings++;
                                }
                            }
                        }
		            //---------------------- Page Header ----------------------------------
				    if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0) EventMemIsDeleted = true; else EventMemIsDeleted = false;
		            // EventMemIsDeleted comes from the line above: it is true when the ECU reports
		            // zero current events, even if rows exist in the array. It chooses the empty
		            // or full memory image and the state text.
		            strHTMLCodeEventMemHeader = CreateEventMemStatusCode(EventMemIsDeleted);
                    // Rebuilding the header replaces the one CreatePage built, so the written page
                    // shows the status block.
                    strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);
		
		            //---------------------- NavTab des Reports ----------------------------
		            strHTMLCodeEventMemNavMajorError = CreateMajorTabPage(ReportPages.Error);
		            strHTMLCodeEventMemNavMajorFault = CreateMajorTabPage(ReportPages.Fault);
		            strHTMLCodeEventMemNavMajorNote = CreateMajorTabPage(ReportPages.Note);
		            strHTMLCodeEventMemNavMajorEarly = CreateMajorTabPage(ReportPages.Early);
		            strHTMLCodeEventMemNavMajorGeneral = CreateMajorTabPage(ReportPages.General);

		            // Strips are built for every category, even with zero or one event, when they
		            // hold only "<br>". If CreateMinorTabPage failed it returns null, and indexing
		            // it below throws into the outer catch.
		            strHTMLCodeEventMemNavMinorError = CreateMinorTabPage(ReportPages.Error);
		            strHTMLCodeEventMemNavMinorFault = CreateMinorTabPage(ReportPages.Fault);
		            strHTMLCodeEventMemNavMinorNote = CreateMinorTabPage(ReportPages.Note);
		            strHTMLCodeEventMemNavMinorEarly = CreateMinorTabPage(ReportPages.Early);

		            // Appends to the content already held in strHTMLCodeContent. Passing -1 makes
		            // GeneralEventTab write "EventOverview.png" and add the four collapse scripts
		            // that CreatePage passes on.
		            strHTMLCodeContent = strHTMLCodeContent + strHTMLCodeEventMemNavMajorGeneral +
			            "<br>" +  GeneralEventTab(dataObject, -1);

		            //---------------------- Fehlerseiten -----------------------------------
		            if (iNrOfErrors > 1)
		            {
			            // With more than one error, page i (1-based) is written to "i_" plus the
			            // error file name and carries minor strip i-1, whose tab i is current.
			            // Example: three errors write 1_, 2_ and 3_, and page 2_ shows strip [1].
			            for (uint i = 1; i <= iNrOfErrors; i++)
			            {
				            // Element [0] is the page body and element [1] a script, which
				            // WriteHTMLPage receives as its last argument.
				            string[] strCodeEvents = SingleEventTab((int)i, AllErrorsArray, dataObject);
				            WriteHTMLPage(Path.Combine(strPathHTMLReport,
                                i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
					            strHTMLCodeEventMemNavMajorError + 
					            "<br class='comment01'>" +
					            strHTMLCodeEventMemNavMinorError[i-1] + 
					            "<br  class='comment01'>" +
					            strCodeEvents[0],
					            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                strCodeEvents[1]);
			            }
		            }
                    else
		            {
			            // With zero or one error only "1_" is written, without a minor strip. With
			            // zero errors the array has no rows, so SingleEventTab(1, …) finds 1 > 0
			            // and returns the entry-not-available message; the error tab link to 1_
			            // still finds a page.
			            string[] strCodeEvents = SingleEventTab(1, AllErrorsArray, dataObject);
                        //set up Error Page such that all fields are shown on a single error page
			            WriteHTMLPage(Path.Combine(strPathHTMLReport, 
                            "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
				            strHTMLCodeEventMemNavMajorError + 
				            "<br  class='comment01'>" +
				            strCodeEvents[0],
				            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                            strCodeEvents[1]);
		            }
		            //---------------------- Störungsseiten ---------------------------------
		            if (iNrOfFaults > 1)
		            {
			            // Faults follow the same scheme as errors: one page per fault when there
			            // are several, each with its own highlighted minor tab.
			            for (uint i = 1; i <= iNrOfFaults; i++)
			            {
				            string[] strCodeEvents = SingleEventTab((int)i, AllFaultsArray, dataObject);
				            WriteHTMLPage(Path.Combine(strPathHTMLReport,
                                i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
					            strHTMLCodeEventMemNavMajorFault + 
					            "<br class='comment01'>" +
					            strHTMLCodeEventMemNavMinorFault[i-1] + 
					            "<br class='comment01'>" +
					            strCodeEvents[0],
					            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                strCodeEvents[1]);
			            }
		            }
                    else
		            {
			            // With zero or one fault a single page "1_" is written; with zero it holds
			            // the entry-not-available message.
			            string[] strCodeEvents = SingleEventTab(1, AllFaultsArray, dataObject);
                        //set up Fault Page such that all fields are shown on a single Fault page
			            WriteHTMLPage(Path.Combine(strPathHTMLReport, 
                            "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
				            strHTMLCodeEventMemNavMajorFault + 
				            "<br class='comment01'>" +
				            strCodeEvents[0],
				            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                            strCodeEvents[1]);
		            }
		            //---------------------- Hinweisseiten -----------------------------------
		            if (iNrOfNotes > 1)
		            {
			            // Notes cover priorities 5, 6 and 8, so pages of all three priorities
			            // share the note file name and numbering.
			            for (uint i = 1; i <= iNrOfNotes; i++)
			            {
				            string[] strCodeEvents = SingleEventTab((int)i, AllNotesArray, dataObject);
				            WriteHTMLPage(Path.Combine(strPathHTMLReport,
                                i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
					            strHTMLCodeEventMemNavMajorNote + 
					            "<br class='comment01'>" +
					            strHTMLCodeEventMemNavMinorNote[i-1] + 
					            "<br class='comment01'>" +
					            strCodeEvents[0],
					            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                strCodeEvents[1]);
			            }
		            }
                    else
		            {
			            // Single note page for zero or one note, without minor strip.
			            string[] strCodeEvents = SingleEventTab(1, AllNotesArray, dataObject);
                        //set up Note Page such that all Notes are shown on a single Note page
			            WriteHTMLPage(Path.Combine(strPathHTMLReport, 
                            "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
				            strHTMLCodeEventMemNavMajorNote + 
				            "<br class='comment01'>" +
				            strCodeEvents[0],
				            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                            strCodeEvents[1]);
		            }
		            //---------------------- Frühwarnungsseiten --------------------------------
		            if (iNrOfEarlyWarnings > 1)
		            {
			            // Early-warning pages follow the same numbering; the category holds only
			            // priority 7 rows.
			            for (uint i = 1; i <= iNrOfEarlyWarnings; i++)
			            {
				            string[] strCodeEvents = SingleEventTab((int)i, AllEarlyWarningsArray, dataObject);
				            WriteHTMLPage(Path.Combine(strPathHTMLReport,
                                i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
					            strHTMLCodeEventMemNavMajorEarly + 
					            "<br class='comment01'>" +
					            strHTMLCodeEventMemNavMinorEarly[i-1] + 
					            "<br class='comment01'>" +
					            strCodeEvents[0],
					            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                strCodeEvents[1]);
			            }
		            }
                    else
		            {
			            // Single early-warning page for zero or one entry; with zero it shows the
			            // entry-not-available message.
			            string[] strCodeEvents = SingleEventTab(1, AllEarlyWarningsArray, dataObject);
                        //set up early fault Page such that all Early Warnings are shown on a single Early Page
			            WriteHTMLPage(Path.Combine(strPathHTMLReport, 
                            "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
				            strHTMLCodeEventMemNavMajorEarly + 
				            "<br class='comment01'>" +
				            strCodeEvents[0],
				            ResourceReportHTMLCode.HTMLCodeJSEventMem,
                            strCodeEvents[1]);
		            }
	            }
	            else
	            {
		            // No event array: the header is rebuilt as deleted, the content is replaced by
		            // the no-entry message, and no tab strips or category pages are produced.
		            EventMemIsDeleted = true;
		            strHTMLCodeEventMemHeader = CreateEventMemStatusCode(EventMemIsDeleted);
		            strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);
                    strHTMLCodeContent = HTMLWriter.CreateMessage(
                        rm.GetString("EventMem_NoEntry"),
                        ResourceReportFilenames.FilenameImageInfo,
                        HtmlStyle.Lite).ToString();
	            }
	            }
	            else
	            {
                    // Reached when the memory reports invalid data; uses the info image, not the
                    // attention image used for exceptions.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(
		               rm.GetString("ErrorStatusEvaluation"),
                       ResourceReportFilenames.FilenameImageInfo,
                       HtmlStyle.Lite).ToString();
	            }
            }
            catch (Exception ex)
            {
                // Logged, then all content is replaced. Because this catch covers the page writes
                // too, a failure on one category stops the pages of later categories.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(
                    rm.GetString("ErrorStatusEvaluation"),
                    ResourceReportFilenames.FilenameImageAttention,
                    HtmlStyle.Lite).ToString();
            }
        }
        /// <summary>
        /// Creates the Code for the first HTML – Page only contains information about all events. 
        /// </summary>
        /// <remarks>
        ///  Creates a HTML page only containing information about all events. 
        /// </remarks>
        private string GeneralEventTab(KWP_DIWA3_E310_ECUFile dataObject, int nr)
        {
            // Zero shown events, whether from an empty array, a filter that hides everything or a
            // null array, returns the no-entry message and writes no picture.
            if (iNrOfEvents != 0)
            {
                // A new manager per call; its InfoList decides, together with showInternInfo,
                // whether the intern-info row exists.
                InternInfoManager i = new InternInfoManager();
                bool showInternInfoLink = false;
                int InternindoOffset = 0;
                // The offset is 1 only when intern info may be shown and the list has entries. It
                // is added to every row index after 4, so the same code serves both layouts.
                if (this.showInternInfo && (i.InfoList.Count > 0))
                {
                    InternindoOffset = 1;
                    showInternInfoLink = true;
                }
                // Column 0 holds the legends and column k the k-th shown event, so the width is
                // iNrOfEvents + 1. Row indices after 4 are written as n + InternindoOffset.
                // Example: the fault location sits in row 5 without the intern-info row and in row
                // 6 with it.
                HtmlTabField[,] TabArea = new HtmlTabField[56 + InternindoOffset, iNrOfEvents + 1];
                // Five merged rows: four section header rows that span every column, and the
                // picture row, which spans the event columns from column 1.
                HtmlTabMergeRow[] MergeArea = new HtmlTabMergeRow[5];
                List<HTMLTableBodyArea> TableAreas = new List<HTMLTableBodyArea>();

                bool showSpec = true;
                int TableWidth = 100;
                // A single event gets TableWidth 500 and showSpec false; several events use 100
                // and true. Both values are only passed on to HTMLWriter.Table.
                if (iNrOfEvents == 1)
                {
                    showSpec = false;
                    TableWidth = 500;
                }
                // The two top legend cells stay empty; row 1 holds the priority and activity
                // images of each event.
                TabArea[0, 0].value = "";
                TabArea[1, 0].value = "";
                TabArea[2, 0].value = rm.GetString("FaultNumber");
                TabArea[3, 0].value = rm.GetString("FaultCode");
                TabArea[4, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                // The intern-info legend takes row 5 only when the offset is 1. Otherwise row 5 is
                // taken by the fault-location legend on the next line.
                if (showInternInfoLink)
                {
                    TabArea[5, 0].value = rm.GetString("InterneInfosEM");
                }
                TabArea[5 + InternindoOffset, 0].value = rm.GetString("FaultLoc");
                TabArea[6 + InternindoOffset, 0].value = rm.GetString("FaultType");
                TabArea[7 + InternindoOffset, 0].value = rm.GetString("EM_State");
                TabArea[8 + InternindoOffset, 0].value = rm.GetString("Occurance");
                TabArea[9 + InternindoOffset, 0].value = rm.GetString("PrioLevel");
                TabArea[10 + InternindoOffset, 0].value = rm.GetString("PrioDesc");
                // Section header rows hold a toggle bar instead of plain text. Its IDname must
                // equal the ID of the matching TableAreas entry added further down.
                TabArea[11 + InternindoOffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_EventDesc"), IDchapterEventDescription);
                TabArea[12 + InternindoOffset, 0].value = rm.GetString("EM_SetCond");
                TabArea[13 + InternindoOffset, 0].value = rm.GetString("EM_TestCond");
                TabArea[14 + InternindoOffset, 0].value = rm.GetString("EM_AddInfo");
                TabArea[15 + InternindoOffset, 0].value = rm.GetString("EM_PrevFaultType");
                TabArea[16 + InternindoOffset, 0].value = rm.GetString("EM_SystemResponse");
                TabArea[17 + InternindoOffset, 0].value = rm.GetString("EM_Causes");
                TabArea[18 + InternindoOffset, 0].value = rm.GetString("EM_Instruct");
                TabArea[19 + InternindoOffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_Timing"), IDchapterEventTiming);
                TabArea[20 + InternindoOffset, 1].value = rm.GetString("EM_TimeFlags1");
                TabArea[21 + InternindoOffset, 0].value = rm.GetString("EM_Between");
                TabArea[22 + InternindoOffset, 0].value = rm.GetString("EM_After");
                TabArea[23 + InternindoOffset, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                TabArea[24 + InternindoOffset, 0].value = rm.GetString("EM_Mileage");
                TabArea[25 + InternindoOffset, 1].value = rm.GetString("EM_TimeFlags2");
                TabArea[26 + InternindoOffset, 0].value = rm.GetString("EM_Between");
                TabArea[27 + InternindoOffset, 0].value = rm.GetString("EM_After");
                TabArea[28 + InternindoOffset, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                TabArea[29 + InternindoOffset, 0].value = rm.GetString("EM_Mileage");
                TabArea[30 + InternindoOffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_AmbientCond"), IDchapterEventEnvironment);
                TabArea[31 + InternindoOffset, 0].value = rm.GetString("OperatingStatus");
                TabArea[32 + InternindoOffset, 0].value = rm.GetString("EM_ShiftManager");
                TabArea[33 + InternindoOffset, 0].value = rm.GetString("EM_BrakeManager");
                TabArea[34 + InternindoOffset, 0].value = rm.GetString("VehicleSpeed");
                TabArea[35 + InternindoOffset, 0].value = rm.GetString("EngineSpeed");
                TabArea[36 + InternindoOffset, 0].value = rm.GetString("OilTempSump");
                TabArea[37 + InternindoOffset, 0].value = rm.GetString("OilTempRet");
                TabArea[38 + InternindoOffset, 0].value = rm.GetString("OilLevel");
                TabArea[39 + InternindoOffset, 0].value = rm.GetString("AccPedalPosition");
                TabArea[40 + InternindoOffset, 0].value = rm.GetString("BrakePedalPosition");
                TabArea[41 + InternindoOffset, 0].value = rm.GetString("EngineTorque");
                TabArea[42 + InternindoOffset, 0].value = rm.GetString("RetarderTorque");
                TabArea[43 + InternindoOffset, 0].value = rm.GetString("ValveEK");
                TabArea[44 + InternindoOffset, 0].value = rm.GetString("ValveDK");
                TabArea[45 + InternindoOffset, 0].value = rm.GetString("ValveSK");
                TabArea[46 + InternindoOffset, 0].value = rm.GetString("ValvePB");
                TabArea[47 + InternindoOffset, 0].value = rm.GetString("ValveRBK");
                TabArea[48 + InternindoOffset, 0].value = rm.GetString("ValveTB");
                TabArea[49 + InternindoOffset, 0].value = rm.GetString("ValveWP");
                TabArea[50 + InternindoOffset, 0].value = rm.GetString("ValveWR");
                TabArea[51 + InternindoOffset, 0].value = rm.GetString("ValveRBG");
                TabArea[52 + InternindoOffset, 0].value = rm.GetString("ValveSolenoid");
                TabArea[53 + InternindoOffset, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_Histogram"), IDchapterEventHistogram);
                TabArea[54 + InternindoOffset, 0].value = "";
                // With offset 0, row 5 is the fault-location legend, so the format set on row 5
                // and on row 5 + InternindoOffset lands on the same cell.
                TabArea[0, 0].format = Constant.FormatEmptyValue;
                TabArea[1, 0].format = Constant.FormatEmptyValue;
                TabArea[2, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[3, 0].format = Constant.FormatVLegendeBright;
                TabArea[4, 0].format = Constant.FormatVLegendeBright;
                TabArea[5, 0].format = Constant.FormatVLegendeBright;
                TabArea[5 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[6 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[7 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[8 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[9 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[10 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[11 + InternindoOffset, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[12 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[13 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[14 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[15 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[16 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[17 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[18 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[19 + InternindoOffset, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[20 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[21 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[21 + InternindoOffset, 1].format = Constant.FormatHLegendBlueBright;
                TabArea[22 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[23 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[24 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[25 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[26 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[27 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[27 + InternindoOffset, 1].format = Constant.FormatHLegendBlueBright;
                TabArea[28 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[29 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[30 + InternindoOffset, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[31 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[32 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[33 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[34 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[35 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[36 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[37 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[38 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[39 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[40 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[41 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[42 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[43 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[44 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[45 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[46 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[47 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[48 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[49 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[50 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[51 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[52 + InternindoOffset, 0].format = Constant.FormatVLegendeBright;
                TabArea[53 + InternindoOffset, 0].format = Constant.FormatHLegendBlueBright;
                // Fills column i0+1 from row i0 of AllEventsArray; the event order is the source
                // order kept by the copy pass.
                for (int i0 = 0; i0 < iNrOfEvents; i0++)
                {
                    bool HasInternInfo = false;
                    // The description key is column 2 times 256 plus column 3. The priority-data
                    // key uses column 4 in place of column 3. Example: columns 2, 3 and 4 holding
                    // 0x12, 0x34 and 0x05 give keys 0x1234 and 0x1205.
                    EventINIDesciprtionData EventdataExt = EvINImanager.GetEventINIData((int)(AllEventsArray[i0, 2] * 256 + AllEventsArray[i0, 3]),
                       ECUHardwareTyp.KWP_DIWA3_E300, ProjectTyp.none, "???", ReplaceList);
                    EventINIDesciprtionData EventPrioData = EvINImanager.GetEventINIData((int)(AllEventsArray[i0, 2] * 256 + AllEventsArray[i0, 4]),
                        ECUHardwareTyp.KWP_DIWA3_E300, ProjectTyp.none, "???", ReplaceList);
                    TabArea[0, i0 + 1].value = "";
                    // Row 1 shows the priority image followed by the activity image, or "---" when
                    // the activity value is the not-available or error constant.
                    TabArea[1, i0 + 1].value = GetPrioImageString(AllEventsArray[i0, 5]) + GetActiveImageString(AllEventsArray[i0, 1]);
                    // The category text key is "EM" plus GetPrioTextINICode. Example: priority 4
                    // gives "EM000056", the same key CreateMajorTabPage uses for the fault tab
                    // caption.
                    TabArea[2, i0 + 1].value = "N° " + AllEventsArray[i0, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(AllEventsArray[i0, 5]));
                    // Only a valid description fills code, manual link, intern info, location,
                    // type, state, occurrence, priority and text rows. Otherwise all of these show
                    // "n.a." except the code.
                    if (EventdataExt.DataIsValid)
                    {
                        TabArea[3, i0 + 1].value = EventdataExt.FaultCodeHex;
                        TabArea[4, i0 + 1].value = GetRepairManualLinksString(EventdataExt.FaultCodeHex);
                        if (showInternInfoLink)
                        {
                            // The hex fault code is turned into an integer, read big-endian, and
                            // is used with the transmission serial number to query intern-info
                            // entries for this event.
                            int DTCFEhler = Converter.strHex2Int32(EventdataExt.FaultCodeHex, Endian.BigEndian);
                            List<InternInformation> infoListe = i.GetInfosForDTC(DTCFEhler, Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr));
                            string sLink = "";
                            if (infoListe.Count > 0)
                            {
                                string path = VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathInternInfos;
                                HasInternInfo = true;
                                // Language "de" picks the "de" folder; any other language uses
                                // "en".
                                if (language == "de")
                                {
                                    path = Path.Combine(path, "de");
                                }
                                else
                                {
                                    path = Path.Combine(path, "en");
                                }
                                string temppath = "";
                                // Each entry adds one line: a link that opens in a new window when
                                // its PDF exists in the language folder, otherwise the plain name.
                                foreach (InternInformation inf in infoListe)
                                {
                                    temppath = Path.Combine(path, inf.Name + ".pdf");
                                    if (File.Exists(temppath))
                                    {
                                        sLink = sLink + "<a target='_blank' href='File:///" + temppath + " ' >"
                                             + inf.Name
                                             + "</a></br>";
                                    }
                                    else
                                        sLink = sLink + inf.Name + "</br>";
                                }

                                TabArea[5, i0 + 1].value = sLink;
                            }
                            else
                            {
                                // The intern-info row exists but this event has no entries, so the
                                // No_II text is shown and the cell keeps the normal value format.
                                TabArea[5, i0 + 1].value = rm.GetString("No_II");
                            }
                        }
                        TabArea[5 + InternindoOffset, i0 + 1].value = EventdataExt.FaultLocation;
                        TabArea[6 + InternindoOffset, i0 + 1].value = EventdataExt.FaultType;
                        TabArea[7 + InternindoOffset, i0 + 1].value = GetEventStateString(AllEventsArray[i0, 1]);
                        // Occurrence counts up to 250 are shown as numbers; 251 and above show ">
                        // 250".
                        if (AllEventsArray[i0, 7] <= 250)
                            TabArea[8 + InternindoOffset, i0 + 1].value = AllEventsArray[i0, 7].ToString();
                        else
                            TabArea[8 + InternindoOffset, i0 + 1].value = "> 250";
                        TabArea[9 + InternindoOffset, i0 + 1].value = AllEventsArray[i0, 5].ToString("D1");
                        // Priority description key: "ID" plus priority + 10 as six digits.
                        // Example: priority 3 gives "ID000013".
                        TabArea[10 + InternindoOffset, i0 + 1].value = rm.GetString("ID" + (AllEventsArray[i0, 5] + 10).ToString("D6"));
                        TabArea[12 + InternindoOffset, i0 + 1].value = EventdataExt.SetConditions;
                        TabArea[13 + InternindoOffset, i0 + 1].value = EventdataExt.TestConditions;
                        // "???" in the version text becomes a space, while "???" in the previous
                        // fault type below becomes "---".
                        TabArea[14 + InternindoOffset, i0 + 1].value = EventdataExt.VersionsInformation.Replace("???", " ");
                        TabArea[15 + InternindoOffset, i0 + 1].value = EventPrioData.FaultType.Replace("???", "---");
                        TabArea[16 + InternindoOffset, i0 + 1].value = EventdataExt.SystemResponse;
                        TabArea[17 + InternindoOffset, i0 + 1].value = EventdataExt.PossibleCauses;
                        TabArea[18 + InternindoOffset, i0 + 1].value = EventdataExt.Instruction;
                    }
                    else
                    {
                        // Without a valid description the code is still shown as six hex digits
                        // from columns 2 and 3. Example: 0x12 and 0x34 give "001234". With offset
                        // 0, row 5 is set twice, both times to "n.a.".
                        TabArea[3, i0 + 1].value = ((int)AllEventsArray[i0, 2] * 256 + (int)AllEventsArray[i0, 3]).ToString("X6");
                        TabArea[4, i0 + 1].value = "n.a.";
                        TabArea[5, i0 + 1].value = "n.a.";
                        TabArea[5 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[6 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[7 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[8 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[9 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[10 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[12 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[13 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[14 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[15 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[16 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[17 + InternindoOffset, i0 + 1].value = "n.a.";
                        TabArea[18 + InternindoOffset, i0 + 1].value = "n.a.";
                    }
                    // Start timing: relative times from columns 8 and 10, date and time from
                    // columns 44 down to 39 (year first), mileage from column 37.
                    TabArea[21 + InternindoOffset, i0 + 1].value = GetTimeRiseFallString(AllEventsArray[i0, 8], TimeImageSources.TimeStart1);
                    TabArea[22 + InternindoOffset, i0 + 1].value = GetTimeRiseFallString(AllEventsArray[i0, 10], TimeImageSources.TimeStart2);
                    TabArea[23 + InternindoOffset, i0 + 1].value = GetTimeDateString(AllEventsArray[i0, 44], AllEventsArray[i0, 43], AllEventsArray[i0, 42], AllEventsArray[i0, 41], AllEventsArray[i0, 40], AllEventsArray[i0, 39], TimeImageSources.TimeDate);
                    TabArea[24 + InternindoOffset, i0 + 1].value = GetMilageString(AllEventsArray[i0, 37]);

                    // End timing uses the neighbouring columns: 9 and 11, date and time 50 down to
                    // 45, mileage 38.
                    TabArea[26 + InternindoOffset, i0 + 1].value = GetTimeRiseFallString(AllEventsArray[i0, 9], TimeImageSources.TimeEnd1);
                    TabArea[27 + InternindoOffset, i0 + 1].value = GetTimeRiseFallString(AllEventsArray[i0, 11], TimeImageSources.TimeEnd2);
                    TabArea[28 + InternindoOffset, i0 + 1].value = GetTimeDateString(AllEventsArray[i0, 50], AllEventsArray[i0, 49], AllEventsArray[i0, 48], AllEventsArray[i0, 47], AllEventsArray[i0, 46], AllEventsArray[i0, 45], TimeImageSources.TimeDate);
                    TabArea[29 + InternindoOffset, i0 + 1].value = GetMilageString(AllEventsArray[i0, 38]);

                    // Column 6 feeds three rows. The helpers split its four hex digits into a high
                    // byte and a low byte to build state keys.
                    TabArea[31 + InternindoOffset, i0 + 1].value = GetECUstateString(AllEventsArray[i0, 6]);
                    TabArea[32 + InternindoOffset, i0 + 1].value = GetSMANstateString(AllEventsArray[i0, 6]);
                    TabArea[33 + InternindoOffset, i0 + 1].value = GetBMANstateString(AllEventsArray[i0, 6]);
                    TabArea[34 + InternindoOffset, i0 + 1].value = GetSpeedString(AllEventsArray[i0, 17]);
                    TabArea[35 + InternindoOffset, i0 + 1].value = GetEngineSpeedString(AllEventsArray[i0, 16]);
                    TabArea[36 + InternindoOffset, i0 + 1].value = GetOilTempString(AllEventsArray[i0, 18]);
                    TabArea[37 + InternindoOffset, i0 + 1].value = GetOilTempString(AllEventsArray[i0, 19]);
                    TabArea[38 + InternindoOffset, i0 + 1].value = GetOilLevelString(AllEventsArray[i0, 21]);
                    // Columns 12 and 13 go through the same tenths-to-percent conversion, and
                    // columns 14 and 15 through the same torque limit.
                    TabArea[39 + InternindoOffset, i0 + 1].value = GetPedalLevelString(AllEventsArray[i0, 12]);
                    TabArea[40 + InternindoOffset, i0 + 1].value = GetPedalLevelString(AllEventsArray[i0, 13]);
                    TabArea[41 + InternindoOffset, i0 + 1].value = GetTorqueString(AllEventsArray[i0, 14]);
                    TabArea[42 + InternindoOffset, i0 + 1].value = GetTorqueString(AllEventsArray[i0, 15]);
                    // Columns 23 to 32 each map one state code to an image plus a label through
                    // GetMVStateString.
                    TabArea[43 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 23]);
                    TabArea[44 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 24]);
                    TabArea[45 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 25]);
                    TabArea[46 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 26]);
                    TabArea[47 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 27]);
                    TabArea[48 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 28]);
                    TabArea[49 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 29]);
                    TabArea[50 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 30]);
                    TabArea[51 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 31]);
                    TabArea[52 + InternindoOffset, i0 + 1].value = GetMVStateString(AllEventsArray[i0, 32]);
                    // Formats for the event columns. Header rows 20 and 25 (+offset) only get left
                    // alignment, because they hold no values.
                    TabArea[0, i0 + 1].format = Constant.FormatEmptyValue;
                    TabArea[1, i0 + 1].format = Constant.FormatEmptyValue;
                    TabArea[2, i0 + 1].format = Constant.FormatHLegendBlueBright;
                    TabArea[3, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[4, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[5, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[5 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[6 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[7 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[8 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[9 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[10 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[12 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[13 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[14 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[15 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[16 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[17 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[18 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[20 + InternindoOffset, i0 + 1].format.align = Alignment.Left;
                    TabArea[21 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[22 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[23 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[24 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[21 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[22 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[23 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[24 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[26 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[27 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[28 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[29 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[25 + InternindoOffset, i0 + 1].format.align = Alignment.Left;
                    TabArea[26 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[27 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[28 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[29 + InternindoOffset, i0 + 1].format.align = Alignment.Center;
                    TabArea[31 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[32 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[33 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[34 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[35 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[36 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[37 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[38 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[39 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[40 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[41 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[42 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[43 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[44 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[45 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[46 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[47 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[48 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[49 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[50 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[51 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    TabArea[52 + InternindoOffset, i0 + 1].format = Constant.FormatValueBright;
                    // A cell with intern information gets the highlight format; HasInternInfo can
                    // only become true when the intern-info row exists.
                    if (HasInternInfo)
                    {
                        TabArea[5, i0 + 1].format = Constant.FormatHLegendBlueII;
                        TabArea[5, i0 + 1].format = Constant.FormatHLegendBlueII;
                    }
                }
                // Merged rows are the section headers at 11, 19, 30 and 53 (+offset). They span
                // iNrOfEvents + 1 cells from column 0.
                MergeArea[0].row = 11 + InternindoOffset;
                MergeArea[0].startpos = 0;
                MergeArea[0].NumberOfCells = (int)iNrOfEvents + 1;
                MergeArea[1].row = 19 + InternindoOffset;
                MergeArea[1].startpos = 0;
                MergeArea[1].NumberOfCells = (int)iNrOfEvents + 1;
                MergeArea[2].row = 30 + InternindoOffset;
                MergeArea[2].startpos = 0;
                MergeArea[2].NumberOfCells = (int)iNrOfEvents + 1;
                MergeArea[3].row = 53 + InternindoOffset;
                MergeArea[3].startpos = 0;
                MergeArea[3].NumberOfCells = (int)iNrOfEvents + 1;
                // The picture row starts at column 1 and spans only the event columns, leaving its
                // legend cell separate.
                MergeArea[4].row = 54 + InternindoOffset;
                MergeArea[4].startpos = 1;
                MergeArea[4].NumberOfCells = (int)iNrOfEvents;

                //Set Table Areas for Toggeling Chapters in Event Memory Overview
                HTMLTableBodyArea DescriptionArea = new HTMLTableBodyArea();
                // Each collapsible area starts one row below its header. Description covers rows
                // 12 to 18 (+offset), directly under header row 11.
                DescriptionArea.StartRow = 12 + InternindoOffset;
                DescriptionArea.EndRow = 18 + InternindoOffset;
                DescriptionArea.ID = IDchapterEventDescription;
                TableAreas.Add(DescriptionArea);

                HTMLTableBodyArea TimingArea = new HTMLTableBodyArea();
                // Timing covers both time-flag blocks, rows 20 to 29 (+offset), including their
                // two sub-header rows.
                TimingArea.StartRow = 20 + InternindoOffset;
                TimingArea.EndRow = 29 + InternindoOffset;
                TimingArea.ID = IDchapterEventTiming;
                TableAreas.Add(TimingArea);

                HTMLTableBodyArea EnviromentArea = new HTMLTableBodyArea();
                // Environment covers rows 31 to 52 (+offset): operating states, speeds,
                // temperatures, levels, torques and the ten valve states.
                EnviromentArea.StartRow = 31 + InternindoOffset;
                EnviromentArea.EndRow = 52 + InternindoOffset;
                EnviromentArea.ID = IDchapterEventEnvironment;
                TableAreas.Add(EnviromentArea);
                
                HTMLTableBodyArea histoArea = new HTMLTableBodyArea();
                // The histogram area is the single picture row 54 (+offset).
                histoArea.StartRow = 54 + InternindoOffset;
                histoArea.EndRow = 54 + InternindoOffset;
                histoArea.ID = IDchapterEventHistogram;
                TableAreas.Add(histoArea);
                
                //Get Skripts to close TableAreas on beginning
                JSSpecealScriptOverviewTable = JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventDescription + "' ,2);</script>";
                // Each tag calls ToggleEventMemChapter with 2 for one section, so all four
                // sections start collapsed; the toggle bars call it with 1. Calling
                // GeneralEventTab twice on one instance appends the tags twice.
                JSSpecealScriptOverviewTable = JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventTiming + "' ,2);</script>";
                JSSpecealScriptOverviewTable = JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventEnvironment + "' ,2);</script>";
                JSSpecealScriptOverviewTable = JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventHistogram + "' ,2);</script>";
          

                //Create Pictures
                EventOverviewPictureEventData[] ListPictureEvents = new EventOverviewPictureEventData[this.iNrOfEvents];
                // Values at or above Int32.MaxValue become 0 because Convert.ToInt32 would throw
                // for uint values outside the int range. No event is highlighted in the overview
                // picture.
                for (int i0 = 0; i0 < this.iNrOfEvents; i0++)
                {
                    ListPictureEvents[i0].EventCode = ((int)AllEventsArray[i0, 2] * 256 + (int)AllEventsArray[i0, 3]).ToString("X6");
                    if (AllEventsArray[i0, 8] < Int32.MaxValue)
                        ListPictureEvents[i0].FirstOccurenceToRead = Convert.ToInt32(AllEventsArray[i0, 8]);
                    else
                        ListPictureEvents[i0].FirstOccurenceToRead = 0;
                    if (AllEventsArray[i0, 9] < Int32.MaxValue)
                        ListPictureEvents[i0].LastDisappearanceToRead = Convert.ToInt32(AllEventsArray[i0, 9]);
                    else
                        ListPictureEvents[i0].LastDisappearanceToRead = 0;
                    ListPictureEvents[i0].OccurenceCounter = Convert.ToInt32(AllEventsArray[i0, 7]);
                    ListPictureEvents[i0].Highlight = false;
                }
                // Directory.CreateDirectory leaves an existing folder alone, so repeated calls are
                // harmless.
                string TimeingStrPath = Path.Combine(strPathHTMLReport, "Timing");
                Directory.CreateDirectory(TimeingStrPath);
                string OverviewPictute;
                // -1 gives "EventOverview.png"; any other nr, for example 3, gives
                // "EventOverview3.png".
                if (nr != -1)
                {
                    OverviewPictute = "EventOverview" + nr + ".png";
                }
                else
                {
                    OverviewPictute = "EventOverview.png";
                }
                ReportPicture.CreatePictureEventTimimingHistogram(ListPictureEvents, Path.Combine(TimeingStrPath, OverviewPictute));
                // The picture goes into row 54 (+offset) at column 1, which the last merge spans
                // across all event columns.
                TabArea[54 + InternindoOffset, 1].value =
                    "<br>" +
                    HTMLWriter.TagImg("File:///" + Path.Combine(TimeingStrPath, OverviewPictute));

                // The merge list and the body areas are passed together, so row numbers in both
                // must match the rows filled above.
                return HTMLWriter.Table(TabArea, 0, 0, TableWidth, showSpec, MergeArea, TableAreas).ToString();
            }
            else
            {
                // Same message as the empty-memory branch of CreateEventMemContent.
                return this.GetHTMLCodeNoEvent();
            }

        }

        /// <summary>
        /// Creates a Clickbar Tab for Overview Table on Event Memory Page
        /// </summary>
        /// <param name="Title">Titel of the Tooggle Bar, which is shown after the toggle Bar Symbol</param>
        /// <param name="IDname">Chapter Number used for Styling and script function in the HTML Page</param>
        /// <returns>String - containing HTML Table with One Toggel Bar </returns>
        private string CreateEventMemOVerviewTableToggelChapter(string Title, string IDname)
        {
            // Icons are read from the "Images" folder under the reports path, not from the
            // report's own folder.
            string RootPath = Path.Combine(VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports, "Images");
            string ImagePathOpenStateFilename = Path.Combine(RootPath, ResourceReportFilenames.FilenameCloseHeaderIcon);
            string ImagePathClosedStateFilename = Path.Combine(RootPath, ResourceReportFilenames.FilenameOpenHeaderIcon);
            HtmlTabField[,] TabArea = new HtmlTabField[1, 2];
            // Both header divs are emitted, each with an icon. Their ids are IDname plus
            // "HeaderOpen" or "HeaderClose", so every section gets its own pair. The icon and the
            // title link call ToggleEventMemChapter with 1.
            TabArea[0, 0].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\"><div  id=\"" + IDname + "HeaderOpen\"> <img alt='Expander' border='0' src=\"File:///" + ImagePathOpenStateFilename + "\" ></div><div  id=\"" + IDname + "HeaderClose\"> <img alt='Expander' border='0' src=\"File:///" + ImagePathClosedStateFilename + "\" ></div></a>";
            TabArea[0, 0].format.align = Alignment.Left;
            TabArea[0, 0].format.valign = Valignment.Middle;
            // Fixed 30-wide icon cell with prozent false; the title cell keeps the default width.
            TabArea[0, 0].format.width = 30;
            TabArea[0, 0].format.prozent = false;
            TabArea[0, 1].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\">" + Title + "</a>";
            TabArea[0, 1].format.align = Alignment.Left;
            TabArea[0, 1].format.valign = Valignment.Middle;
            // Table id "TableID" plus IDname, so that each toggle bar table is unique on the page.
            return HTMLWriter.Table(TabArea, "TableID" + IDname).ToString();
        }
        /// <summary>
        /// Generate HTML Code for a single event in Event memory
        /// </summary>
        /// <param name="EventNr">the number of the event to genreate the content for</param>
        /// <param name="EventsArray">the Array of all events</param>
        /// <param name="dataObject">the information object to be evaluated</param>
        private string[] SingleEventTab(int EventNr, uint[,] EventsArray, KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Two-element result: [0] is the page body and [1] a script, empty in the
            // not-available case.
            string[] EventPageContent = new string[2];
            // EventNr is 1-based. A value larger than the row count, including 1 on a zero-row
            // array, takes the not-available path below.
            if (EventNr <= EventsArray.GetLength(0))
            {
                string EventPage = "";
                string OverviewTable = "";
                string DetailInformation = "";
                string TimingTable = "";
                string EnvironmentTable = "";
                string AdditionMFITable = "";
                string ExpertInformation = "";
                string EventRegTabs = "";
                // Converts to the 0-based row index. Every helper below receives this index, not
                // the 1-based number.
                EventNr--;
                
                // Keys are formed as in GeneralEventTab: column 2 times 256 plus column 3, or plus
                // column 4 for the priority data.
                EventINIDesciprtionData EventdataExt = EvINImanager.GetEventINIData((int)(EventsArray[EventNr, 2] * 256 + EventsArray[EventNr, 3]),
                     ECUHardwareTyp.KWP_DIWA3_E310, ProjectTyp.DIWA3_DT11_04, "???", ReplaceList);
                EventINIDesciprtionData EventPrioData = EvINImanager.GetEventINIData((int)(EventsArray[EventNr, 2] * 256 + EventsArray[EventNr, 4]),
                     ECUHardwareTyp.KWP_DIWA3_E310, ProjectTyp.DIWA3_DT11_04, "???", ReplaceList);
                // The transmission serial number is converted with Convert.ToInt32 and used only
                // to query intern-info entries for the fault code.
                OverviewTable = GetHTMLCodeEventOverviewTab(EventNr, EventsArray, EventdataExt, Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr));
                DetailInformation = GetHTMLCodeEventDescriptionTab(EventNr, EventsArray, EventdataExt, EventPrioData);
                EnvironmentTable = GetHTMLCodeEventEnvironmentTab(EventNr, EventsArray, EventdataExt);
                TimingTable = GetHTMLCodeEventTiming(EventNr, EventsArray);
                ExpertInformation = GetHTMLCodeExpertInformation(EventNr, EventsArray, EventdataExt);
                AdditionMFITable = GetHTMLCodeAdditionFMITabs(EventNr, EventsArray, dataObject.Software);
                // The five tab links call ShowEMB1() to ShowEMB5() in the same order as the five
                // blocks built below.
                EventRegTabs = GetHTMLCodeEventRegTabs();
                EventPage = EventRegTabs + "<br><br>" + OverviewTable + "<br>";
                EventPage += "<br>";
                // Block ids 1 to 5 hold description, environment, timing, expert info and the SPN
                // table. Only block 1 is visible at first.
                EventPage += "<div id='EventMemBlockID" + 1 + "'  style='display:block'>" + DetailInformation + "</div>";
                EventPage += "<div id='EventMemBlockID" + 2 + "'  style='display:none'>" + EnvironmentTable + "</div>";
                EventPage += "<div id='EventMemBlockID" + 3 + "'  style='display:none'>" + TimingTable + "</div>";
                EventPage += "<div id='EventMemBlockID" + 4 + "'  style='display:none'>" + ExpertInformation + "</div>";
                EventPage += "<div id='EventMemBlockID" + 5 + "'  style='display:none'>" + AdditionMFITable + "</div>";
                EventPageContent[0] = EventPage;
                // Returned as [1] so the page writer places it outside the body; it is not part of
                // the not-available result.
                EventPageContent[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";
                return EventPageContent;
            }

            // Also reached for zero-row category arrays, since CreateEventMemContent asks for page
            // 1 even when the count is zero.
            EventPageContent[0] = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            EventPageContent[1] = "";
            return EventPageContent;
        }

        /// <summary>
        /// return HTML Code NoEvent
        /// </summary>
        /// <returns>String - containing HTML Code</returns>
        private string GetHTMLCodeNoEvent()
        {
            // Wraps the no-entry message text in the info-image message.
            StringBuilder builder = new StringBuilder("");
            builder.Append(HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString());
            return builder.ToString();
        }

        /// <summary>
        /// Create an HTML tabPage for EventMemory
        /// </summary> 
        /// <param name="hotPage">hotPage</param>
        private string CreateMajorTabPage(ReportPages hotPage)
        {
            // Each caption is the resource text plus the count in brackets, for example "(2)".
            // Category tabs link to page "1_" by relative name, while the overview tab links by
            // full path.
            HTMLTabPage tab1 = new HTMLTabPage();
            tab1.Name = rm.GetString("EM000055")  + " (" + iNrOfErrors.ToString() + ") " ;
            tab1.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryError;

            HTMLTabPage tab2 = new HTMLTabPage();
            tab2.Name = rm.GetString("EM000056")  + " (" + iNrOfFaults.ToString() + ") ";
            tab2.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault;

            HTMLTabPage tab3 = new HTMLTabPage();
            tab3.Name = rm.GetString("EM000057")  + " (" + iNrOfNotes.ToString() + ") ";
            tab3.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote;

            HTMLTabPage tab4 = new HTMLTabPage();
            tab4.Name = rm.GetString("EM000058")  + " (" + iNrOfEarlyWarnings.ToString() + ") ";
            tab4.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;

            HTMLTabPage tab5 = new HTMLTabPage();
            tab5.Name = rm.GetString("EventMemory") + " (" + iNrOfEvents.ToString() + ") ";
            tab5.Link = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);

            List<HTMLTabPage> tabPage = new List<HTMLTabPage>();
            // Exactly one of the five tabs ends up current, the one matching hotPage.
            if (hotPage == ReportPages.Error)
                tab1.Current = true;
            else tab1.Current = false;
            if (hotPage == ReportPages.Fault)
                tab2.Current = true;
            else tab2.Current = false;
            if (hotPage == ReportPages.Note)
                tab3.Current = true;
            else tab3.Current = false;
            if (hotPage == ReportPages.Early)
                tab4.Current = true;
            else tab4.Current = false;
            if (hotPage == ReportPages.General)
                tab5.Current = true;
            else tab5.Current = false;

            tabPage.Add(tab1);
            tabPage.Add(tab2);
            tabPage.Add(tab3);
            tabPage.Add(tab4);
            tabPage.Add(tab5);

            // The tab order here is error, fault, note, early warning, then overview.
            return HTMLWriter.TabControl(tabPage).ToString();
        }

        private string[] CreateMinorTabPage(ReportPages hotPage)
        {
            try
            {
                string pageName = "";
                string FaultName = "";
                int nrOfItems = 0;
                uint[,] arry = null;

                // Picks the file name, caption, count and array of the category. General has a
                // case here, though CreateEventMemContent never asks for it.
                switch (hotPage)
                {
                    case ReportPages.Early:
                        pageName = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
                        FaultName = rm.GetString("EM000058");
                        nrOfItems = (int)iNrOfEarlyWarnings;
                        // The new array is replaced on the next line, so arry refers to the field
                        // array itself and nothing is copied.
                        arry = new uint[AllEarlyWarningsArray.GetLength(0), AllEarlyWarningsArray.GetLength(1)];
                        arry = AllEarlyWarningsArray;
                        break;

                    case ReportPages.Error:
                        pageName = ResourceReportFilenames.FilenamePageEventMemoryError;
                        FaultName = rm.GetString("EM000055");
                        nrOfItems = (int)iNrOfErrors;
                        arry = new uint[AllErrorsArray.GetLength(0), AllErrorsArray.GetLength(1)];
                        arry = AllErrorsArray;
                        break;

                    case ReportPages.Fault:
                        pageName = ResourceReportFilenames.FilenamePageEventMemoryFault;
                        FaultName = rm.GetString("EM000056");
                        nrOfItems = (int)iNrOfFaults;
                        arry = new uint[AllFaultsArray.GetLength(0), AllFaultsArray.GetLength(1)];
                        arry = AllFaultsArray;
                        break;

                    case ReportPages.General:
                        pageName = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
                        FaultName = "";
                        nrOfItems = (int)iNrOfEvents;
                        arry = new uint[AllEventsArray.GetLength(0), AllEventsArray.GetLength(1)];
                        arry = AllEventsArray;
                        break;

                    case ReportPages.Note:
                        pageName = ResourceReportFilenames.FilenamePageEventMemoryNote;
                        FaultName = rm.GetString("EM000057");
                        nrOfItems = (int)iNrOfNotes;
                        arry = new uint[AllNotesArray.GetLength(0), AllNotesArray.GetLength(1)];
                        arry = AllNotesArray;
                        break;
                }

                // With n entries, n strips of n tabs are built. Example: 3 faults give three
                // strips, each linking 1_, 2_ and 3_, with strip u marking tab u current.
                if (nrOfItems > 1)
                {
                    string[] TMPhtmlCode = new string[nrOfItems];

                    for (int u = 1; u <= nrOfItems; u++)
                    {
                        List<HTMLTabPage> tabPage = new List<HTMLTabPage>();
                        for (int i = 1; i <= nrOfItems; i++)
                        {
                            HTMLTabPage tab = new HTMLTabPage();
                            // Tab name: caption plus the event code in six hex digits. Example:
                            // bytes 0x12 and 0x34 give "001234".
                            tab.Name =  FaultName + " " + ((int)(arry[i - 1, 2] * 256 + arry[i - 1, 3])).ToString("X6");

                            tab.Link = i.ToString() + "_" + pageName;
                            if (u == i)
                                tab.Current = true;
                            else
                                tab.Current = false;
                            tabPage.Add(tab);
                        }
                        TMPhtmlCode[u - 1] = HTMLWriter.TabControl(tabPage).ToString();
                    }

                    return TMPhtmlCode;
                }
                else
                {
                    // With zero or one entry only a placeholder is returned. Callers index the
                    // result only when the count is above one.
                    string[] TMPhtmlCode = new string[1];
                    TMPhtmlCode[0] = "<br>";
                    return TMPhtmlCode;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and null is returned. A caller that then indexes the
                // result throws.
                objLogger.Log(ex);
                return null;
            }
        }

        private string CreateEventMemStatusCode(bool EventMemIsDeleted)
        {
            string Prios;
            string State;
            string imageh;
            string imagef = "";

            // The EventMem subfolder is created before the picture is saved into it, because
            // Bitmap.Save needs an existing folder.
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "EventMem"));
            imageh = Path.Combine(strPathHTMLReport, "EventMem\\Priority.png");

            // The priority picture is drawn again on each call from the current eight filter
            // flags.
            CreatePictureFilterPriorities(
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2
                , Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4
                , Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6
                , Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8, imageh);
            // "OFF" only when all eight priorities are enabled, meaning nothing is hidden; any
            // disabled priority gives "ON".
            string PrioState = "ON";

            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2
                && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4
                && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6
                && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                PrioState = "OFF";

            // The two branches differ only in the state text and the memory image; the priority
            // line is the same.
            if (!EventMemIsDeleted)
            {
                Prios = rm.GetString("EM_PrioFilter") + ": " + PrioState;
                State = rm.GetString("EM_State");
                State = State + ": " + rm.GetString("EM_NotDeleted");
                imagef = Path.Combine(strPathHTMLReport, "../images\\E300full.gif");
            }
            else
            {
                Prios = rm.GetString("EM_PrioFilter") + ": " + PrioState;
                State = rm.GetString("EM_State");
                State = State + ": " + rm.GetString("EM_Deleted");
                imagef = Path.Combine(strPathHTMLReport, "../images\\E300empty.gif");
            }
            StringBuilder builder = new StringBuilder();

            builder.Append("<table>");
            builder.Append("<tr><td></td><td   class='comment01'>");
            // The priority line and picture appear only with reporting-service access. The memory
            // image and state row are always written.
            if (objSecurityManager.AccessReportingService(ALADINReportingService.HtmlReportEventMemOverview))
            {
                builder.Append(Prios);
            }
          
            builder.Append("</td></tr>");
            builder.Append("<tr><td></td><td>");
            if (objSecurityManager.AccessReportingService(ALADINReportingService.HtmlReportEventMemOverview))
            {
                builder.Append("<img alt='i' src='file:///" + imageh + "' />");
            }
            builder.Append("</td></tr>");
            // The memory image path is relative to the report folder, going up one level into
            // "images".
            builder.Append("<tr><td><img alt='i' src='file:///" + imagef + "' /></td>");
            builder.Append("<td  class='comment01' valign='top'>");
            builder.Append(State);
            builder.Append("</td></tr>");
            builder.Append("</table>");
            
            return builder.ToString();
        }
        #region Image Statuscode Help Functions -Graphical Status Picture for Prio Filter
        private string CreatePictureFilterPriorities(bool Prio1, bool Prio2, bool Prio3, bool Prio4, bool Prio5, bool Prio6, bool Prio7, bool Prio8, string Filename)
        {
            try
            {
                Graphics drw;
                // 192 by 36 pixels: eight slots of 24 pixels, one per priority, on a white
                // background.
                Bitmap image = new Bitmap(192, 36);
                drw = Graphics.FromImage(image);
                Point P1 = new Point(0, 12);
                Point P2 = new Point(24, 12);
                Point P3 = new Point(48, 12);
                Point P4 = new Point(72, 12);
                Point P5 = new Point(96, 12);
                Point P6 = new Point(120, 12);
                Point P7 = new Point(144, 12);
                Point P8 = new Point(168, 12);
                drw.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 192, 36));
                // Each flag picks the checked or unchecked resource image for its slot.
                Image IPrio1; if (Prio1 == true) IPrio1 = ResourceReportEventMem.Check; else IPrio1 = ResourceReportEventMem.UnChecked;
                Image IPrio2; if (Prio2 == true) IPrio2 = ResourceReportEventMem.Check; else IPrio2 = ResourceReportEventMem.UnChecked;
                Image IPrio3; if (Prio3 == true) IPrio3 = ResourceReportEventMem.Check; else IPrio3 = ResourceReportEventMem.UnChecked;
                Image IPrio4; if (Prio4 == true) IPrio4 = ResourceReportEventMem.Check; else IPrio4 = ResourceReportEventMem.UnChecked;
                Image IPrio5; if (Prio5 == true) IPrio5 = ResourceReportEventMem.Check; else IPrio5 = ResourceReportEventMem.UnChecked;
                Image IPrio6; if (Prio6 == true) IPrio6 = ResourceReportEventMem.Check; else IPrio6 = ResourceReportEventMem.UnChecked;
                Image IPrio7; if (Prio7 == true) IPrio7 = ResourceReportEventMem.Check; else IPrio7 = ResourceReportEventMem.UnChecked;
                Image IPrio8; if (Prio8 == true) IPrio8 = ResourceReportEventMem.Check; else IPrio8 = ResourceReportEventMem.UnChecked;
                int Widh=13;
                int Height = 13;
                // Every box is drawn 13 by 13 at y 12. Its x is the slot start: slot n starts at
                // 24 × (n − 1).
                drw.DrawImage(IPrio1, P1.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio2, P2.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio3, P3.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio4, P4.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio5, P5.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio6, P6.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio7, P7.X, P1.Y, Widh, Height);
                drw.DrawImage(IPrio8, P8.X, P1.Y, Widh, Height);
                Font font = new Font("Arial", 7, FontStyle.Bold);
                Brush brush = new SolidBrush(Color.Black);
                // The digits sit at y 0, 3 pixels into each slot. Point(3) uses the packed-int
                // constructor, whose low 16 bits give x 3 and y 0.
                drw.DrawString("1", font, brush, new Point(3));
                drw.DrawString("2", font, brush, new Point(27, 0));
                drw.DrawString("3", font, brush, new Point(51, 0));
                drw.DrawString("4", font, brush, new Point(75, 0));
                drw.DrawString("5", font, brush, new Point(99, 0));
                drw.DrawString("6", font, brush, new Point(123, 0));
                drw.DrawString("7", font, brush, new Point(147, 0));
                drw.DrawString("8", font, brush, new Point(171, 0));
                // Saved as PNG at the given path. On failure the exception is logged and an empty
                // string is returned instead of the file name.
                image.Save(Filename, ImageFormat.Png);
                return Filename;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "";
            }
        }
        private string GetFilterInformation(CustomeEventMemory filterValue)
        {
            // Returns the OV_On text only when all eight flags are true; a single false flag gives
            // OV_Off.
            bool filterActive =true;
            if (filterValue.Prio1 == false)
                filterActive = false;
            if (filterValue.Prio2 == false)
                filterActive = false;
            if (filterValue.Prio3 == false)
                filterActive = false;
            if (filterValue.Prio4 == false)
                filterActive = false;
            if (filterValue.Prio5 == false)
                filterActive = false;
            if (filterValue.Prio6 == false)
                filterActive = false;
            if (filterValue.Prio7 == false)
                filterActive = false;
            if (filterValue.Prio8 == false)
                filterActive = false;
            String messageOn =  rm.GetString("OV_On"); // "An"
            String messageOff = rm.GetString("OV_Off"); // "Aus"
            if (filterActive)
                return messageOn;
            else
                return messageOff;
        }
        #endregion
        private string GetHTMLCodeEventRegTabs()
        {
            // The tab links are script calls rather than pages. The ids EventMemTabID1 to 5 follow
            // the block order in SingleEventTab. Tab 1 starts current, matching the visible block
            // 1.
            HTMLTabPage tab1 = new HTMLTabPage();
            tab1.Name = rm.GetString("EM_EventDesc");
            tab1.Link = "ShowEMB1()";
            tab1.Current = true;
            tab1.ID = "EventMemTabID1";

            HTMLTabPage tab2 = new HTMLTabPage();
            tab2.Name = rm.GetString("EM_AmbientCond");
            tab2.Link = "ShowEMB2()";
            tab2.ID = "EventMemTabID2";

            HTMLTabPage tab3 = new HTMLTabPage();
            tab3.Name = rm.GetString("EM_Timing");
            tab3.Link = "ShowEMB3()";
            tab3.ID = "EventMemTabID3";

            HTMLTabPage tab4 = new HTMLTabPage();
            tab4.Name = rm.GetString("EM_ExpertInfo");
            tab4.Link = "ShowEMB4()";
            tab4.ID = "EventMemTabID4";

            HTMLTabPage tab5 = new HTMLTabPage();
            tab5.Name = rm.GetString("EM_SPNprio");
            tab5.Link = "ShowEMB5()";
            tab5.ID = "EventMemTabID5";


            List<HTMLTabPage> tabPage = new List<HTMLTabPage>();

            tabPage.Add(tab1);
            tabPage.Add(tab2);
            tabPage.Add(tab3);
            tabPage.Add(tab4);
            tabPage.Add(tab5);
            return HTMLWriter.TabControl(tabPage, true).ToString();
        }

        private string GetHTMLCodeEventOverviewTab(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData, int transNr)
        {
            try
            {
                // The intern-info row rule is the same as in GeneralEventTab, but the extra row
                // sits at index 3 here.
                InternInfoManager i = new InternInfoManager();
                bool HasInternInfo = false;
                bool showInternInfoLink = false;
                int InterninfoOffset = 0;
                if (showInternInfo && (i.InfoList.Count > 0))
                {
                    InterninfoOffset = 1;
                    showInternInfoLink = true;
                }
                // Without intern info the rows are: 0 number, 1 code, 2 manual link, 3 location, 4
                // type, 5 state, 6 priority, 7 occurrence. With it, row 3 holds intern info and
                // rows 3 to 7 move down one.
                HtmlTabField[,] TabArea = new HtmlTabField[8 + InterninfoOffset, 2];
                TabArea[0, 0].value = rm.GetString("FaultNumber");
                TabArea[1, 0].value = rm.GetString("FaultCode");
                TabArea[2, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                if (showInternInfoLink)
                {
                    TabArea[3, 0].value = rm.GetString("InterneInfosEM");
                }
                TabArea[3 + InterninfoOffset, 0].value = rm.GetString("FaultLoc");
                TabArea[4 + InterninfoOffset, 0].value = rm.GetString("FaultType");
                TabArea[5 + InterninfoOffset, 0].value = rm.GetString("EM_State");
                TabArea[6 + InterninfoOffset, 0].value = rm.GetString("PrioLevel");
                TabArea[7 + InterninfoOffset, 0].value = rm.GetString("Occurance");
                // Same number-and-category heading as in the general table, built from column 92
                // and the priority key.
                TabArea[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5]));
                if (eventData.DataIsValid)
                {
                    TabArea[1, 1].value = eventData.FaultCodeHex;
                    TabArea[2, 1].value = GetRepairManualLinksString(eventData.FaultCodeHex);
                    if (showInternInfoLink)
                    {
                        // The hex code is read big-endian into an integer and queried together
                        // with the transmission serial number passed in as transNr.
                        int FehlerDTC = Converter.strHex2Int32(eventData.FaultCodeHex, Endian.BigEndian);
                        List<InternInformation> infoListe = i.GetInfosForDTC(FehlerDTC, transNr);
                        if (infoListe.Count > 0)
                        {
                            HasInternInfo = true;
                            string path = VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathInternInfos;
                            string sLink ="";
                            string filename = "";
                            // Lines here also carry the entry description, DescDE in the "de"
                            // folder and DescEN otherwise. An entry links only if its PDF exists.
                            if (language == "de")
	                        {
                                path = Path.Combine(path, "de");
                                foreach (InternInformation inf in infoListe)
                                {
                                    filename = Path.Combine(path, inf.Name + ".pdf");
                                    if (File.Exists(filename))
                                    {
                                        sLink = sLink + "<a target='_blank' href='File:///" + filename + " ' >"
                                             + inf.Name + ": " + inf.DescDE
                                             + "</a></br>";
                                    }
                                    else
                                        sLink = sLink + inf.Name + ": " + inf.DescDE + "</br>";
                                }
	
                            }
                            else
                            {
	                            path = Path.Combine(path, "en");
                                foreach (InternInformation inf in infoListe)
                                {
                                    filename = Path.Combine(path, inf.Name + ".pdf");
                                    if (File.Exists(filename))
                                    {
                                        sLink = sLink + "<a href='File:///" + filename + " ' target='blank' >"
                                             + inf.Name + ": " + inf.DescEN
                                             + "</a></br>";
                                    }
                                    else
                                        sLink = sLink + inf.Name + ": " + inf.DescEN+ "</br>";
                                }
                            }
                            TabArea[3, 1].value = sLink;
                        }
                        else
                        {
                            TabArea[3, 1].value = rm.GetString("No_II");
                        }
                    }
                    TabArea[3 + InterninfoOffset, 1].value = eventData.FaultLocation;
                    TabArea[4 + InterninfoOffset, 1].value = eventData.FaultType;
                    TabArea[5 + InterninfoOffset, 1].value = GetEventStateString(EventsArray[EventNr, 1]);
                    TabArea[6 + InterninfoOffset, 1].value = EventsArray[EventNr, 5].ToString("D1");
                }
                else
                {
                    // An invalid description shows the code from columns 2 and 3 and "n.a." in
                    // every row from 2 on, including intern info. The occurrence row is then
                    // overwritten below.
                    TabArea[1, 1].value = ((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6");
                    for (int i0 = 2; i0 < TabArea.GetLength(0); i0++)
                    {
                        TabArea[i0, 1].value = "n.a.";
                    }
                }
                // The occurrence is filled in both cases, capped in display as "> 250" from 251
                // on.
                if (EventsArray[EventNr, 7] <= 250)
                    TabArea[7 + InterninfoOffset, 1].value = EventsArray[EventNr, 7].ToString();
                else
                    TabArea[7 + InterninfoOffset, 1].value = "> 250";
                // Row 0 uses the blue header format in both columns; every other row uses the
                // legend and white value formats.
                for (int i0 = 0; i0 < TabArea.GetLength(0); i0++)
                {
                    if (i0 == 0)
                    {
                        TabArea[i0, 0].format = Constant.FormatHLegendBlueBright;
                        TabArea[i0, 1].format = Constant.FormatHLegendBlueBright;
                    }
                    else
                    {
                        TabArea[i0, 0].format = Constant.FormatVLegendeBright;
                        TabArea[i0, 1].format = Constant.FormatWhiteValueEM;
                    }
                }
                // Row 3 is the intern-info row here; HasInternInfo is only set when that row
                // exists.
                if (HasInternInfo)
                {
                    TabArea[3, 0].format = Constant.FormatHLegendBlueII;
                    TabArea[3, 1].format = Constant.FormatHLegendBlueII;
                }
                return HTMLWriter.Table(TabArea, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            }
        }

        private string GetHTMLCodeEventEnvironmentTab(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData)
        {
            try
            {
                // Twenty-three rows, filled from the same columns and helpers as the environment
                // section of the general table.
                HtmlTabField[,] TabArea = new HtmlTabField[23, 2];
                TabArea[0, 0].value = rm.GetString("EM_AmbientCond");
                TabArea[1, 0].value = rm.GetString("OperatingStatus");
                TabArea[2, 0].value = rm.GetString("EM_ShiftManager");
                TabArea[3, 0].value = rm.GetString("EM_BrakeManager");
                TabArea[4, 0].value = rm.GetString("VehicleSpeed");
                TabArea[5, 0].value = rm.GetString("EngineSpeed");
                TabArea[6, 0].value = rm.GetString("OilTempSump");
                TabArea[7, 0].value = rm.GetString("OilTempRet");
                TabArea[8, 0].value = rm.GetString("OilLevel");
                TabArea[9, 0].value = rm.GetString("AccPedalPosition");
                TabArea[10, 0].value = rm.GetString("BrakePedalPosition");
                TabArea[11, 0].value = rm.GetString("EngineTorque");
                TabArea[12, 0].value = rm.GetString("RetarderTorque");
                TabArea[13, 0].value = rm.GetString("ValveEK");
                TabArea[14, 0].value = rm.GetString("ValveDK");
                TabArea[15, 0].value = rm.GetString("ValveSK");
                TabArea[16, 0].value = rm.GetString("ValvePB");
                TabArea[17, 0].value = rm.GetString("ValveRBK");
                TabArea[18, 0].value = rm.GetString("ValveTB");
                TabArea[19, 0].value = rm.GetString("ValveWP");
                TabArea[20, 0].value = rm.GetString("ValveWR");
                TabArea[21, 0].value = rm.GetString("ValveRBG");
                TabArea[22, 0].value = rm.GetString("ValveSolenoid");


                // The heading row repeats the event number and category, as in the other per-event
                // tables.
                TabArea[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5]));
                // Column 6 goes through three helpers: operating state from the high byte, and two
                // manager states decided by the low byte.
                TabArea[1, 1].value = GetECUstateString(EventsArray[EventNr, 6]);
                TabArea[2, 1].value = GetSMANstateString(EventsArray[EventNr, 6]);
                TabArea[3, 1].value = GetBMANstateString(EventsArray[EventNr, 6]);
                TabArea[4, 1].value = GetSpeedString(EventsArray[EventNr, 17]);
                TabArea[5, 1].value = GetEngineSpeedString(EventsArray[EventNr, 16]);
                TabArea[6, 1].value = GetOilTempString(EventsArray[EventNr, 18]);
                TabArea[7, 1].value = GetOilTempString(EventsArray[EventNr, 19]);
                TabArea[8, 1].value = GetOilLevelString(EventsArray[EventNr, 21]);
                TabArea[9, 1].value = GetPedalLevelString(EventsArray[EventNr, 12]);
                TabArea[10, 1].value = GetPedalLevelString(EventsArray[EventNr, 13]);
                TabArea[11, 1].value = GetTorqueString(EventsArray[EventNr, 14]);
                TabArea[12, 1].value = GetTorqueString(EventsArray[EventNr, 15]);
                TabArea[13, 1].value = GetMVStateString(EventsArray[EventNr, 23]);
                TabArea[14, 1].value = GetMVStateString(EventsArray[EventNr, 24]);
                TabArea[15, 1].value = GetMVStateString(EventsArray[EventNr, 25]);
                TabArea[16, 1].value = GetMVStateString(EventsArray[EventNr, 26]);
                TabArea[17, 1].value = GetMVStateString(EventsArray[EventNr, 27]);
                TabArea[18, 1].value = GetMVStateString(EventsArray[EventNr, 28]);
                TabArea[19, 1].value = GetMVStateString(EventsArray[EventNr, 29]);
                TabArea[20, 1].value = GetMVStateString(EventsArray[EventNr, 30]);
                TabArea[21, 1].value = GetMVStateString(EventsArray[EventNr, 31]);
                TabArea[22, 1].value = GetMVStateString(EventsArray[EventNr, 32]);

                TabArea[0, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[1, 0].format = Constant.FormatVLegendeBright;
                TabArea[2, 0].format = Constant.FormatVLegendeBright;
                TabArea[3, 0].format = Constant.FormatVLegendeBright;
                TabArea[4, 0].format = Constant.FormatVLegendeBright;
                TabArea[5, 0].format = Constant.FormatVLegendeBright;
                TabArea[6, 0].format = Constant.FormatVLegendeBright;
                TabArea[7, 0].format = Constant.FormatVLegendeBright;
                TabArea[8, 0].format = Constant.FormatVLegendeBright;
                TabArea[9, 0].format = Constant.FormatVLegendeBright;
                TabArea[10, 0].format = Constant.FormatVLegendeBright;
                TabArea[11, 0].format = Constant.FormatVLegendeBright;
                TabArea[12, 0].format = Constant.FormatVLegendeBright;
                TabArea[13, 0].format = Constant.FormatVLegendeBright;
                TabArea[14, 0].format = Constant.FormatVLegendeBright;
                TabArea[15, 0].format = Constant.FormatVLegendeBright;
                TabArea[16, 0].format = Constant.FormatVLegendeBright;
                TabArea[17, 0].format = Constant.FormatVLegendeBright;
                TabArea[18, 0].format = Constant.FormatVLegendeBright;
                TabArea[19, 0].format = Constant.FormatVLegendeBright;
                TabArea[20, 0].format = Constant.FormatVLegendeBright;
                TabArea[21, 0].format = Constant.FormatVLegendeBright;
                TabArea[22, 0].format = Constant.FormatVLegendeBright;

                TabArea[0, 1].format = Constant.FormatHLegendBlueBright;
                TabArea[1, 1].format = Constant.FormatWhiteValueEM;
                TabArea[2, 1].format = Constant.FormatWhiteValueEM;
                TabArea[3, 1].format = Constant.FormatWhiteValueEM;
                TabArea[4, 1].format = Constant.FormatWhiteValueEM;
                TabArea[5, 1].format = Constant.FormatWhiteValueEM;
                TabArea[6, 1].format = Constant.FormatWhiteValueEM;
                TabArea[7, 1].format = Constant.FormatWhiteValueEM;
                TabArea[8, 1].format = Constant.FormatWhiteValueEM;
                TabArea[9, 1].format = Constant.FormatWhiteValueEM;
                TabArea[10, 1].format = Constant.FormatWhiteValueEM;
                TabArea[11, 1].format = Constant.FormatWhiteValueEM;
                TabArea[12, 1].format = Constant.FormatWhiteValueEM;
                TabArea[13, 1].format = Constant.FormatWhiteValueEM;
                TabArea[14, 1].format = Constant.FormatWhiteValueEM;
                TabArea[15, 1].format = Constant.FormatWhiteValueEM;
                TabArea[16, 1].format = Constant.FormatWhiteValueEM;
                TabArea[17, 1].format = Constant.FormatWhiteValueEM;
                TabArea[18, 1].format = Constant.FormatWhiteValueEM;
                TabArea[19, 1].format = Constant.FormatWhiteValueEM;
                TabArea[20, 1].format = Constant.FormatWhiteValueEM;
                TabArea[21, 1].format = Constant.FormatWhiteValueEM;
                TabArea[22, 1].format = Constant.FormatWhiteValueEM;

                return HTMLWriter.Table(TabArea, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_AmbientCond") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            }
        }

        private string GetHTMLCodeEventDescriptionTab(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData, EventINIDesciprtionData PrioEventData)
        {
            try
            {
		//------------------ Create Table
		HtmlTabField[,] TabArea = new HtmlTabField[8, 2];
		
                // Eight rows: heading plus the description texts from the lookup data.
                TabArea[0, 0].value = rm.GetString("FaultNumber");
                TabArea[1, 0].value = rm.GetString("EM_SetCond");
                TabArea[2, 0].value = rm.GetString("EM_TestCond");
                TabArea[3, 0].value = rm.GetString("EM_AddInfo");
                TabArea[4, 0].value = rm.GetString("EM_PrevFaultType");
                TabArea[5, 0].value = rm.GetString("EM_SystemResponse");
                TabArea[6, 0].value = rm.GetString("EM_Causes");
                TabArea[7, 0].value = rm.GetString("EM_Instruct");

                TabArea[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5]));
                // With invalid lookup data every text row shows "n.a."; the heading row is still
                // filled.
                if (eventData.DataIsValid)
                {
                    TabArea[1, 1].value = eventData.SetConditions;
                    TabArea[2, 1].value = eventData.TestConditions;
                    TabArea[3, 1].value = eventData.VersionsInformation.Replace("???", " ");
                    // The previous fault type comes from the priority lookup (column 4 key), not
                    // from the event description.
                    TabArea[4, 1].value = PrioEventData.FaultType.Replace("???", "---");
                    TabArea[5, 1].value = eventData.SystemResponse;
                    TabArea[6, 1].value = eventData.PossibleCauses;
                    TabArea[7, 1].value = eventData.Instruction;
                }
                else
                {
                    TabArea[1, 1].value = "n.a.";
                    TabArea[2, 1].value = "n.a.";
                    TabArea[3, 1].value = "n.a.";
                    TabArea[4, 1].value = "n.a.";
                    TabArea[5, 1].value = "n.a.";
                    TabArea[6, 1].value = "n.a.";
                    TabArea[7, 1].value = "n.a.";
                }

                TabArea[0, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[1, 0].format = Constant.FormatVLegendeBright;
                TabArea[2, 0].format = Constant.FormatVLegendeBright;
                TabArea[3, 0].format = Constant.FormatVLegendeBright;
                TabArea[4, 0].format = Constant.FormatVLegendeBright;
                TabArea[5, 0].format = Constant.FormatVLegendeBright;
                TabArea[6, 0].format = Constant.FormatVLegendeBright;
                TabArea[7, 0].format = Constant.FormatVLegendeBright;

                TabArea[0, 1].format = Constant.FormatHLegendBlueBright;
                TabArea[1, 1].format = Constant.FormatWhiteValueEM;
                TabArea[2, 1].format = Constant.FormatWhiteValueEM;
                TabArea[3, 1].format = Constant.FormatWhiteValueEM;
                TabArea[4, 1].format = Constant.FormatWhiteValueEM;
                TabArea[5, 1].format = Constant.FormatWhiteValueEM;
                TabArea[6, 1].format = Constant.FormatWhiteValueEM;
                TabArea[7, 1].format = Constant.FormatWhiteValueEM;

                return HTMLWriter.Table(TabArea, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_EventDesc") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            }
        }

        private string GetHTMLCodeEventTiming(int EventNr, UInt32[,] EventsArray)
        {
            // The overview histogram covers all shown events, not just those of the page's
            // category.
            EventOverviewPictureEventData[] ListPictureEvents = new EventOverviewPictureEventData[this.iNrOfEvents];
            EventTimeFlagsPictureRelative PictureTimeFlagsRelative = new EventTimeFlagsPictureRelative();
            EventTimeFlagsPictureAbsolute PictureTimeFlagsAbsolute = new EventTimeFlagsPictureAbsolute();
            for (int i = 0; i < this.iNrOfEvents; i++)
            {
                ListPictureEvents[i].EventCode = ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6");
                if (AllEventsArray[i, 8] < Int32.MaxValue)
                    ListPictureEvents[i].FirstOccurenceToRead = Convert.ToInt32(AllEventsArray[i, 8]);
                else
                    ListPictureEvents[i].FirstOccurenceToRead = 0;
                if (AllEventsArray[i, 9] < Int32.MaxValue)
                    ListPictureEvents[i].LastDisappearanceToRead = Convert.ToInt32(AllEventsArray[i, 9]);
                else
                    ListPictureEvents[i].LastDisappearanceToRead = 0;
                ListPictureEvents[i].OccurenceCounter = Convert.ToInt32(AllEventsArray[i, 7]);
                ListPictureEvents[i].Highlight = false;
                // Events whose code matches the selected row are highlighted. Equal codes give
                // equal six-digit hex strings, so duplicates of the same code are all highlighted.
                if (((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6")
                    == ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6"))
                    ListPictureEvents[i].Highlight = true;
            }
            // Relative flags T1 to T4 come from columns 10, 11, 8 and 9, in a different order from
            // the general table rows.
            PictureTimeFlagsRelative.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
            PictureTimeFlagsRelative.T1 = GetPictureRelativeTimeString(EventsArray[EventNr, 10]);
            PictureTimeFlagsRelative.T2 = GetPictureRelativeTimeString(EventsArray[EventNr, 11]);
            PictureTimeFlagsRelative.T3 = GetPictureRelativeTimeString(EventsArray[EventNr, 8]);
            PictureTimeFlagsRelative.T4 = GetPictureRelativeTimeString(EventsArray[EventNr, 9]);
            PictureTimeFlagsRelative.IsActive = IsActive(EventsArray[EventNr, 1]);

            PictureTimeFlagsAbsolute.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
            // Absolute times use hour, minute and second from columns 41 to 39 and 47 to 45; dates
            // use year, month and day from 44 to 42 and 50 to 48.
            PictureTimeFlagsAbsolute.T1 = GetPictureAbsoluteTimeString(EventsArray[EventNr, 41], EventsArray[EventNr, 40], EventsArray[EventNr, 39]);
            PictureTimeFlagsAbsolute.T2 = GetPictureAbsoluteTimeString(EventsArray[EventNr, 47], EventsArray[EventNr, 46], EventsArray[EventNr, 45]);
            PictureTimeFlagsAbsolute.D1 = GetPictureAbsoluteDateString(EventsArray[EventNr, 44], EventsArray[EventNr, 43], EventsArray[EventNr, 42]);
            PictureTimeFlagsAbsolute.D2 = GetPictureAbsoluteDateString(EventsArray[EventNr, 50], EventsArray[EventNr, 49], EventsArray[EventNr, 48]);
            PictureTimeFlagsAbsolute.KM1 = GetMilageString(EventsArray[EventNr, 37]);
            PictureTimeFlagsAbsolute.KM2 = GetMilageString(EventsArray[EventNr, 38]);
            PictureTimeFlagsAbsolute.IsActive = IsActive(EventsArray[EventNr, 1]);

            // File names are the base name plus the 0-based row and the priority. Example: row 1
            // of the fault array with priority 3 gives "EventOverview13.png".
            string TimingSecondImage = "EventOverview";
            string TimingFirstImage = "EventTimingFlagsAbsolute";
            string TimingthirdImage = "EventTimingFlagsRelative";
            string TimeingStrPath = Path.Combine(strPathHTMLReport, "Timing");
            Directory.CreateDirectory(TimeingStrPath);
            // Three PNGs are written on each call: histogram, relative flags and absolute flags.
            ReportPicture.CreatePictureEventTimimingHistogram(ListPictureEvents, Path.Combine(TimeingStrPath, TimingSecondImage + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
            ReportPicture.CreatePictureTimeFlagsRelative(PictureTimeFlagsRelative, Path.Combine(TimeingStrPath, TimingthirdImage + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
            ReportPicture.CreatePictureTimeFlagsAbsolute(PictureTimeFlagsAbsolute, Path.Combine(TimeingStrPath, TimingFirstImage + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));

            // The images are placed in the order relative, absolute, histogram. There is no try
            // block, so failures reach the caller's catch.
            return
                "<br>" +
                HTMLWriter.TagImg("File:///" + Path.Combine(TimeingStrPath, TimingthirdImage + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png")) +
                "<br><br>" +
                HTMLWriter.TagImg("File:///" + Path.Combine(TimeingStrPath, TimingFirstImage + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png")) +
                "<br><br>" +
                HTMLWriter.TagImg("File:///" + Path.Combine(TimeingStrPath, TimingSecondImage + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
        }

        private string GetHTMLCodeExpertInformation(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData)
        {
            try
            {
                string InfoPage = "";
                
                HtmlTabField[,] TabArea;
               
                int index=0;
                string TablenameS1 = EventsArray[EventNr, 2].ToString("X4") + "__S1";
                string TablenameS2 = EventsArray[EventNr, 2].ToString("X4") + "__S2";
                string TablenameTime = EventsArray[EventNr, 2].ToString("X4") + "_T";
                // Invalid lookup data returns the not-available message. Valid data with no
                // description entries returns only "<br>".
                if (eventData.DataIsValid)
                {
                    List<SystemDescriptionEntrie> SystemDescription = eventData.SystemDescription;
                    index = SystemDescription.Count;
                    if (index > 0)
                    {
                        // One header row plus one row per description entry, in seven columns:
                        // number, parameter, raw, unit, binary, hex, comment.
                        TabArea = new HtmlTabField[index+1,7];

                        TabArea[0, 0].format =Constant.FormatHLegendBlueBright;
                        TabArea[0, 1].format = Constant.FormatHLegendBlueBright;
                        TabArea[0, 2].format = Constant.FormatHLegendBlueBright;
                        TabArea[0, 3].format = Constant.FormatHLegendBlueBright;
                        TabArea[0, 4].format = Constant.FormatHLegendBlueBright;
                        TabArea[0, 5].format = Constant.FormatHLegendBlueBright;
                        TabArea[0, 6].format = Constant.FormatHLegendBlueBright;


                        TabArea[0, 0].value = "N° ";
                        TabArea[0, 0].format.align = Alignment.Universal;
                        TabArea[0, 1].value = rm.GetString("EM_Parameter");
                        TabArea[0, 2].value = rm.GetString("EM_RawValue");
                        TabArea[0, 3].value = rm.GetString("EM_Unit");
                        TabArea[0, 4].value = rm.GetString("EM_Bin");
                        TabArea[0, 5].value = rm.GetString("EM_Hex");
                        TabArea[0, 6].value = rm.GetString("EM_Comment");

                        for (int i = 0; i < index; i++)
                        {
                            TabArea[i + 1, 0].format = Constant.FormatVLegendeBright;
                            TabArea[i + 1, 0].format.align = Alignment.Universal;
                            TabArea[i + 1, 0].format.width = 50;
                            TabArea[i + 1, 1].format = Constant.FormatValueBright;
                            TabArea[i + 1, 2].format = Constant.FormatValueBright;
                            TabArea[i + 1, 3].format = Constant.FormatValueBright;
                            TabArea[i + 1, 4].format = Constant.FormatValueBright;
                            TabArea[i + 1, 5].format = Constant.FormatValueBright;
                            TabArea[i + 1, 6].format = Constant.FormatValueBright;
                            TabArea[i + 1, 0].value = (i+1).ToString();
                            TabArea[i + 1, 1].value = SystemDescription[i].Identifier;
                            // Entry i reads column 52 + i. A row with fewer columns throws, and
                            // the catch returns the not-available message.
                            TabArea[i + 1, 2].value = EventsArray[EventNr, i + 52].ToString();
                            TabArea[i + 1, 3].value = SystemDescription[i].Unit;
                            // The binary text is derived from the same hex text shown in the next
                            // column.
                            TabArea[i + 1, 4].value = Converter.strHex2Bin(Converter.int2Hex((int)EventsArray[EventNr, i + 52], 4, Endian.BigEndian));
                            TabArea[i + 1, 5].value = Converter.int2Hex((int)EventsArray[EventNr, i + 52], 4, Endian.BigEndian);
                            TabArea[i + 1, 6].value = SystemDescription[i].Description;
                        }
                        InfoPage += "<br>";
                        InfoPage += HTMLWriter.Table(TabArea, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        InfoPage = "<br>";
                    }
                    return InfoPage;
                }
                return HTMLWriter.CreateMessage(rm.GetString("EM_ExpertInfo") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            }
            catch(Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_ExpertInfo") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            }
        }
        /// <summary>
        /// Builds two tables. The first holds code values for one event under four column headings;
        /// the second has one row per available software version.
        /// </summary>
        private string GetHTMLCodeAdditionFMITabs(int EventNr, UInt32[,] EventsArray, string Software)
        {
            HtmlTabField[,] TabArea = new HtmlTabField[4, 5];
            VALLAREX.DiagnosticLayer.EventTabFile.EventTabManager TabManager = new VALLAREX.DiagnosticLayer.EventTabFile.EventTabManager();
            // The number of available versions sets the row count of the second table.
            List<string> list = TabManager.GetAvailableSoftwareVersions();
            // Loaded for the report's software version; the first table reads from this data,
            // while each row of the second table loads the data of its own version.
            VALLAREX.DiagnosticLayer.EventTabFile.EventTabData EventInfo = TabManager.GetEventTabData(Software, null);
            string htmlCode = "";
            try
            {
                // The header row names the four value columns; column 0 holds the row legends SPN,
                // FMI and Priority.
                TabArea[0, 0].value = "OEM";
                TabArea[0, 1].value = "Zenririx";
                TabArea[0, 2].value = "MAN";
                TabArea[0, 3].value = "TORRONIX";
                TabArea[0, 4].value = "SollaRex";
                TabArea[1, 0].value = "SPN";
                TabArea[2, 0].value = "FMI";
                TabArea[3, 0].value = "Priority";

                TabArea[0, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 1].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 2].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 3].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 4].format = Constant.FormatHLegendBlueBright;
                TabArea[1, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[2, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[3, 0].format = Constant.FormatHLegendBlueBright;

                // Fixed widths of 150 with prozent false, so the columns do not scale with the
                // table.
                TabArea[0, 0].format.width = 150;
                TabArea[0, 0].format.prozent = false;
                TabArea[0, 1].format.width = 150;
                TabArea[0, 1].format.prozent = false;
                TabArea[0, 2].format.width = 150;
                TabArea[0, 2].format.prozent = false;
                TabArea[0, 3].format.width = 150;
                TabArea[0, 3].format.prozent = false;
                TabArea[0, 4].format.width = 150;
                TabArea[0, 4].format.prozent = false;

                // Only loaded data is searched. Otherwise every value cell shows "n.a".
                if (EventInfo.DataIsOK)
                {
                    int TempEventCode = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];
                    // List.Find returns the first entry with the same code, or null if none
                    // matches.
                    VALLAREX.DiagnosticLayer.EventTabFile.EventTabEntrie entrie = EventInfo.EventTabDataList.Find(delegate(VALLAREX.DiagnosticLayer.EventTabFile.EventTabEntrie Entrie) { return Entrie.EventCode == TempEventCode; });
                    if (entrie != null)
                    {
                        // SPN is "0x" plus four hex digits, FMI "0x" plus two, and priority two
                        // decimal digits. Example: 500, 3 and 7 give "0x01F4", "0x03" and "07".
                        // The last column shows SPN and FMI as plain decimals.
                        TabArea[1, 1].value = "0x" + entrie.SPNZenririx.ToString("X4");
                        TabArea[2, 1].value = "0x" + entrie.FMIZenririx.ToString("X2");
                        TabArea[3, 1].value = entrie.PriorityZenririx.ToString("D2");

                        TabArea[1, 2].value = "0x" + entrie.SPNMAN.ToString("X4");
                        TabArea[2, 2].value = "0x" + entrie.FMIMAN.ToString("X2");
                        TabArea[3, 2].value = entrie.PriorityMAN.ToString("D2");

                        TabArea[1, 3].value = "0x" + entrie.SPNTorronix.ToString("X4");
                        TabArea[2, 3].value = "0x" + entrie.FMITorronix.ToString("X2");
                        TabArea[3, 3].value = entrie.PriorityTorronix.ToString("D2");

                        TabArea[1, 4].value = entrie.SPNSollaRex.ToString();
                        TabArea[2, 4].value = entrie.FMISollaRex.ToString();
                        TabArea[3, 4].value = entrie.PrioritySollaRex.ToString("D2");
                    }
                    else
                    {
                        TabArea[1, 1].value = "n.a";
                        TabArea[2, 1].value = "n.a";
                        TabArea[3, 1].value = "n.a";

                        TabArea[1, 2].value = "n.a";
                        TabArea[2, 2].value = "n.a";
                        TabArea[3, 2].value = "n.a";

                        TabArea[1, 3].value = "n.a";
                        TabArea[2, 3].value = "n.a";
                        TabArea[3, 3].value = "n.a";

                        TabArea[1, 4].value = "n.a";
                        TabArea[2, 4].value = "n.a";
                        TabArea[3, 4].value = "n.a";
                    }
                }
                else
                {
                    TabArea[1, 1].value = "n.a";
                    TabArea[2, 1].value = "n.a";
                    TabArea[3, 1].value = "n.a";

                    TabArea[1, 2].value = "n.a";
                    TabArea[2, 2].value = "n.a";
                    TabArea[3, 2].value = "n.a";

                    TabArea[1, 3].value = "n.a";
                    TabArea[2, 3].value = "n.a";
                    TabArea[3, 3].value = "n.a";

                    TabArea[1, 4].value = "n.a";
                    TabArea[2, 4].value = "n.a";
                    TabArea[3, 4].value = "n.a";
                }

                TabArea[1, 1].format = Constant.FormatValueBright;
                TabArea[2, 1].format = Constant.FormatValueBright;
                TabArea[3, 1].format = Constant.FormatValueBright;

                TabArea[1, 2].format = Constant.FormatValueBright;
                TabArea[2, 2].format = Constant.FormatValueBright;
                TabArea[3, 2].format = Constant.FormatValueBright;

                TabArea[1, 3].format = Constant.FormatValueBright;
                TabArea[2, 3].format = Constant.FormatValueBright;
                TabArea[3, 3].format = Constant.FormatValueBright;

                TabArea[1, 4].format = Constant.FormatValueBright;
                TabArea[2, 4].format = Constant.FormatValueBright;
                TabArea[3, 4].format = Constant.FormatValueBright;

                // Fixed width 750 with the spec flag off, passed to HTMLWriter.Table.
                htmlCode = HTMLWriter.Table(TabArea, 0, 0, 750, false).ToString();


                // Rows 1 to n map to versions 0 to n−1 of the list.
                TabArea = new HtmlTabField[list.Count + 1, 5];
                int TempEventCode1 = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];
                for (int i = 1; i < TabArea.GetLength(0); i++)
                {
                    TabArea[i, 0].format = Constant.FormatValueBright;
                    TabArea[i, 0].value = list[i - 1];
                    // Each version's data is loaded separately, one load per listed version every
                    // time a page is built.
                    VALLAREX.DiagnosticLayer.EventTabFile.EventTabData EventInfoVersion = TabManager.GetEventTabData(list[i - 1], null);
                    VALLAREX.DiagnosticLayer.EventTabFile.EventTabEntrie entrie1 = EventInfoVersion.EventTabDataList.Find(delegate(VALLAREX.DiagnosticLayer.EventTabFile.EventTabEntrie Entrie) { return Entrie.EventCode == TempEventCode1; });
                    if (entrie1 != null)
                    {
                        TabArea[i, 1].format = Constant.FormatValueBright;
                        TabArea[i, 1].value = "0x" + entrie1.SPNZenririx.ToString("X4");
                        TabArea[i, 2].format = Constant.FormatValueBright;
                        TabArea[i, 2].value = "0x" + entrie1.FMIZenririx.ToString("X2");
                        TabArea[i, 3].format = Constant.FormatValueBright;
                        TabArea[i, 3].value = entrie1.PriorityZenririx.ToString("D2");
                        TabArea[i, 4].format = Constant.FormatValueBright;
                        // The lock column shows the IsLooked flag as its boolean text.
                        TabArea[i, 4].value = entrie1.IsLooked.ToString();

                        // The row of the report's own software version is drawn in the red format
                        // across all five cells.
                        if (Software == list[i - 1])
                        {
                            TabArea[i, 0].format = Constant.FormatHLegendRed;
                            TabArea[i, 1].format = Constant.FormatHLegendRed;
                            TabArea[i, 2].format = Constant.FormatHLegendRed;
                            TabArea[i, 3].format = Constant.FormatHLegendRed;
                            TabArea[i, 4].format = Constant.FormatHLegendRed;
                        }
                    }
                    else
                    {
                        // Without an entry, SPN, FMI and priority show "n.a." and the lock cell
                        // stays empty.
                        TabArea[i, 1].format = Constant.FormatValueBright;
                        TabArea[i, 1].value = "n.a.";
                        TabArea[i, 2].format = Constant.FormatValueBright;
                        TabArea[i, 2].value = "n.a.";
                        TabArea[i, 3].format = Constant.FormatValueBright;
                        TabArea[i, 3].value = "n.a.";
                    }
                }

                // The header row is filled last because the loop starts at row 1.
                TabArea[0, 0].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 0].value = "Software-Version:";
                TabArea[0, 1].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 1].value = "SPN";
                TabArea[0, 2].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 2].value = "FMI";
                TabArea[0, 3].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 3].value = "Priority";
                TabArea[0, 4].format = Constant.FormatHLegendBlueBright;
                TabArea[0, 4].value = "Lock";


                htmlCode = htmlCode + "<br>" + HTMLWriter.Table(TabArea, 0, 0, 750, false).ToString();
                return htmlCode;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Lite).ToString();
            }
        }
        #region IndependentMethodsForEventmemoryTabs
        private string GetRepairManualLinksString(String Code)
        {
            // The target is an HTML file in the troubleshooting folder, named code, underscore,
            // help language, ".html".
            string path = Path.Combine(VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathDIWATroubleShooting, Code + "_" + VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".html");
            // Only an existing file gets a link with the manual image. Otherwise the not-available
            // image is shown without a link.
            if (File.Exists(path))
            {
                path = "<nobr><a href='File:///" + path
                    + "'  target='_blank'  ><img src='File:///"
                    + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0></a>";
                path += "</no>";
                return path;
            }
            else
            {
                path = "<img src='File:///"
                    + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";
                path += "</no>";
                return path;
            }
        }
        private string GetTimeRiseFallString(uint sec, TimeImageSources image)
        {
            string fimage = "";
            string str = "-- : -- : --";
            string strRet = "";


            //--Picture EventTimeEnd
            string img = "";
            // Only one of these tests can match; an unknown source leaves img empty.
            if (image == TimeImageSources.TimeEnd1) img = ResourceReportFilenames.FilenameImageTimeEnd1;
            if (image == TimeImageSources.TimeEnd2) img = ResourceReportFilenames.FilenameImageTimeEnd2;
            if (image == TimeImageSources.TimeStart1) img = ResourceReportFilenames.FilenameImageTimeStart1;
            if (image == TimeImageSources.TimeStart2) img = ResourceReportFilenames.FilenameImageTimeStart2;
            if (image == TimeImageSources.TimeDate) img = ResourceReportFilenames.FilenameImageTimeDate;
            fimage = Path.Combine(strPathHTMLImages, img);

            // Values at or above Int32.MaxValue keep the dashed placeholder.
            if (sec < Int32.MaxValue)
            {
                uint seconds = 0;
                // Example: 3725 seconds gives 62 minutes and 1 hour. Minutes become 2 and seconds
                // 3725 − 120 − 3600 = 5, so the text is "01 : 02 : 05".
                uint minutes = sec / 60;
                uint hours = minutes / 60;
                minutes -= 60 * hours;
                seconds = sec - (60 * minutes);
                seconds -= 3600 * hours;
                str = hours.ToString("D2") + " : " + minutes.ToString("D2") + " : " + seconds.ToString("D2");
            }
            
            // The image comes first, then the time, each followed by a line break.
            strRet = "<img  alt='Priority' src='file:///" + fimage + "' />" + "<br>" +str+ "<br>";
            return strRet;
        }
        private string GetTimeDateString(uint year, uint month, uint day, uint hours, uint minutes, uint seconds, TimeImageSources image)
        {
            string str = "__ : __ :  __"; string strRet = ""; string DT = "____ - __ - __";
            string Year = "", Month = "", Day = "", Hours = "", Minutes = "", Seconds = ""; string image1;
            
            // Callers in this class pass TimeDate, so the other image applies only to other
            // sources.
            if(image==TimeImageSources.TimeDate )
                image1 = Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate);
            else
                image1 = Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate1); 
            // Values below 255 are formatted, and the year gets 2000 added and four digits.
            // Example: 9 gives "2009".
            if (year < 255) Year = (2000 + year).ToString("D4"); if (month < 255) Month = month.ToString("D2"); if (day < 255) Day = day.ToString("D2");
            if (hours < 255) Hours = hours.ToString("D2"); if (minutes < 255) Minutes = minutes.ToString("D2"); if (seconds < 255) Seconds = seconds.ToString("D2");
            // Any field exactly 255 shows the placeholder date and time. A value above 255 passes
            // this test but leaves its part empty.
            if ((year == 255 || month == 255 || day == 255) || (hours == 255 || minutes == 255 || seconds == 255))
            {
                strRet = "<img src='File:///" + image1 + "' alt='TimeDate' ><br>" + DT + "<br>" + str + "<br>";
            }
            else
            {
                str = Hours + " : " + Minutes + " : " + Seconds;
                DT = Year + " - " + Month + " - " + Day;
                strRet = "<img src='File:///" + image1 + "' alt='TimeDate' ><br>" + DT + "<br>" + str + "<br>";

            }
            return strRet;
        }
        
        private string GetMilageString(uint milage)
        {
            string str = "";

            // The unit system is read on each call. A unit other than metric, us or si returns an
            // empty string.
            Units UnitSysSet = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit ;
            if (milage < Int32.MaxValue)
            {
                
                // Integer division by 1000 comes before formatting, so 123456 becomes 123 and then
                // "km".
                if (UnitSysSet == Units.metric) str = Converter.sFormat.FormatToThousand((int)(milage / 1000)) + " km";
                if (UnitSysSet == Units.us)
                {
                    double usMi;
                    // The division is done on the uint before converting to double. A result equal
                    // to the given fallback value is shown as "---- mi".
                    usMi = Converter.UnitTransformations.MileageSI2US(Convert.ToDouble(milage / 1000), -9999999d);

                    if (usMi == -9999999d)
                        str = "---- mi";
                    else
                        str = Converter.sFormat.FormatToThousand((int)(usMi)) + " mi";
                }
                // si shows the undivided value with " m".
                if (UnitSysSet == Units.si) str = Converter.sFormat.FormatToThousand((int)milage) + " m";
            }
            else
            {
                // Values at or above Int32.MaxValue show dashes with the unit of the current
                // system.
                if (UnitSysSet == Units.metric) str = "---- km";
                if (UnitSysSet == Units.us) str = "---- mi";
                if (UnitSysSet == Units.si) str = "---- m";
            }
            return str;
        }

        

        private string GetEventStateString(uint EventState)
        {
            // 95 and below read as inactive, 96 and above as active, the same threshold used by
            // GetActiveImageString and IsActive.
            if (EventState < 96) return rm.GetString("EM_Inactive");
            else return rm.GetString("EM_Active");
        }
        



        private string GetPrioImageString(uint prio)
        {
            string str = "";
            // Priorities 1 to 8 each have their own image. Any other value, such as 0 or 255, gets
            // the default image.
            switch (prio)
            {
                case 1:
                    str = ResourceReportFilenames.FilenameImagePrio1;
                    break;
                case 2:
                    str = ResourceReportFilenames.FilenameImagePrio2;
                    break;
                case 3:
                    str = ResourceReportFilenames.FilenameImagePrio3;
                    break;
                case 4:
                    str = ResourceReportFilenames.FilenameImagePrio4;
                    break;
                case 5:
                    str = ResourceReportFilenames.FilenameImagePrio5;
                    break;
                case 6:
                    str = ResourceReportFilenames.FilenameImagePrio6;
                    break;
                case 7:
                    str = ResourceReportFilenames.FilenameImagePrio7;
                    break;
                case 8:
                    str = ResourceReportFilenames.FilenameImagePrio8;
                    break;
                default:
                    str = ResourceReportFilenames.FilenameImagePrio255;
                    break;
            }
            str = Path.Combine(strPathHTMLImages, str);
            return "<img  alt='Priority' src='file:///" + str + "' > ";
        }

        private string GetActiveImageString(uint aktive)
        {

            // The not-available and error constants show "---" before the 96 threshold is checked.
            if (aktive != Constants.Ui32NotAvailable && aktive != Constants.Ui32Error)
            {
                string str = "";
                if (aktive >= 96) str = ResourceReportFilenames.FilenameImageAktiveTrue;
                else str = ResourceReportFilenames.FilenameImageAktiveFalse;
                str = Path.Combine(strPathHTMLImages, str);
                return "<img alt='Activity' src='file:///" + str + "' > ";
            }
            else
                return "---";
        }

        private string GetPrioTextINICode(uint prio)
        {
            string strname = "";
            // Pairs 1–2, 3–4 and 5–6–8 share a key, and 7 has its own. An unknown priority returns
            // "", so callers look up plain "EM".
            switch (prio)
            {
                case 1:
                    strname = "000055";
                    break;
                case 2:
                    strname = "000055";
                    break;
                case 3:
                    strname = "000056";
                    break;
                case 4:
                    strname = "000056";
                    break;
                case 5:
                    strname = "000057";
                    break;
                case 6:
                    strname = "000057";
                    break;
                case 8:
                    strname = "000057";
                    break;
                case 7:
                    strname = "000058";
                    break;

            }
            return strname;

        }
        private string GetECUstateString(uint ECUstate)
        {
            if (ECUstate != Constants.Ui32NotAvailable && ECUstate != Constants.Ui32Error)
            {
                // Four hex digits split into a high byte and a low byte. Example: 0x0203 gives
                // "0203", with "02" and "03".
                string retval1 = ECUstate.ToString("X4");
                string OPState = retval1.Substring(0, 2);
                string SMANState = retval1.Substring(2, 2);
                // "FFFF" means not available. A low byte of "FF" picks the operating state from
                // the high byte, for example 0x05FF gives "OPState05". Any other low byte gives
                // "OPState01".
                if (retval1 == "FFFF")
                    return rm.GetString("General_NA"); // "(nicht verfügbar)";
                else if (SMANState == "FF")
                {
                    string Test = "OPState" + System.Convert.ToInt32(OPState, 16).ToString("D2");
                    return rm.GetString(Test);
                }
                else
                    return rm.GetString("OPState01");
            }
            else
                return "---";
        }
        private string GetSMANstateString(uint ECUstate)
        {
            if (ECUstate != Constants.Ui32NotAvailable && ECUstate != Constants.Ui32Error)
            {
                string retval1 = ECUstate.ToString("X4");
                string OPState = retval1.Substring(0, 2);
                string SMANState = retval1.Substring(2, 2);
                if (retval1 == "FFFF")
                    return rm.GetString("General_NA"); // "(nicht verfügbar)";
                if (SMANState == "FF")
                    return "----";
                else
                {
                    // The key is the prefix plus the low byte as two decimal digits. Example:
                    // 0x0203 ends in "03"; a low byte of "FF" shows "----".
                    string Test = "SMAN" + System.Convert.ToInt32(SMANState, 16).ToString("D2");
                    return rm.GetString(Test);
                }
                    
            }
            else
                return "---";
        }
        private string GetBMANstateString(uint ECUstate)
        {
            if (ECUstate != Constants.Ui32NotAvailable && ECUstate != Constants.Ui32Error)
            {
                string retval1 = ECUstate.ToString("X4");
                string OPState = retval1.Substring(0, 2);
                string SMANState = retval1.Substring(2, 2);
                if (retval1 == "FFFF")
                    return rm.GetString("General_NA");  //"(nicht verfügbar)";
                if (SMANState == "FF")
                    return "----";
                else
                {
                    // Unlike the previous helper, this key uses the high byte. Example: 0x0203
                    // ends in "02". A low byte of "FF" still shows "----".
                    string Test = "MANState" + System.Convert.ToInt32(OPState, 16).ToString("D2");
                    return rm.GetString(Test);
                }
            }
            else
                return "---";
        }
        private string GetSpeedString(uint speed)
        {
            if (speed != Constants.Ui32NotAvailable && speed != Constants.Ui32Error)
            {
                string str = "---";
                // Speeds above 120 show "---" whatever the unit.
                if (speed > 120)
                    return "---";

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.metric)
                    str = speed.ToString() + " km/h";

                // The conversion runs for every unit but is only used for us. A result equal to
                // the fallback value keeps the "---" text.
                double usMPH = Converter.UnitTransformations.MileageSI2US(speed, -999999d);
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.us )
                    if (usMPH != -999999d)
                    str = usMPH.ToString() + " mph";

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.si)
                    str = speed.ToString() + " km/h";

                return str;
            }
            else
                return "---";
        }

        private string GetEngineSpeedString(uint speed)
        {
            if (speed != Constants.Ui32NotAvailable && speed != Constants.Ui32Error)
            {
                string str = "";
                // Engine speeds above 3000 show "----". Only the unit label differs between
                // systems, never the number.
                if (speed > 3000)
                    return "----";

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.metric)
                    str = speed.ToString() + " 1/min";
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.us)
                    str = speed.ToString() + " rpm";
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.si)
                    str = speed.ToString() + " U/min";

                return str;
            }
            else
                return "---";
        }
        private string GetOilTempString(uint temp2)
        {
            string str = "";
            if (temp2 != Constants.Ui32NotAvailable && temp2 != Constants.Ui32Error)
            {
                // The raw value has 40 subtracted. Example: 130 gives 90 °C. Results outside −40
                // to 210, raw values above 250, show "----".
                int temp1 = Convert.ToInt32(temp2);
                temp1 -= 40;
                if (temp1 > 210 || temp1 < -40)
                    return "----";

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.metric)
                    str = temp1.ToString() + " °C";


                double usF;
                // Computed for every unit but used only for us, and only when the result differs
                // from the fallback value.
                usF = Converter.UnitTransformations.TemperatureSI2US(temp1, -999999d);

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.us)
                    if (usF != -999999d)
                        str = usF.ToString() + " °F";

                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == Units.si)
                    str = temp1.ToString() + " °C";

                return str;
            }
            else
                return "---";
        }

        private string GetOilLevelString(uint level)
        {
            if (level != Constants.Ui32NotAvailable && level != Constants.Ui32Error)
            {
                string str = "";
                // Levels above 100 show "----"; values up to 100 are printed as whole percent.
                if (level > 100)
                    str = "----";
                else
                    str = level.ToString("F0") + "%";

                return str;
            }
            else
            {
                return "---";
            }
        }
        private string GetPedalLevelString(uint level)
        {
            if (level != Constants.Ui32NotAvailable && level != Constants.Ui32Error)
            {
                string str = "";
                // Integer division by 10. Example: 755 gives 75, so "75%". Raw values up to 1009
                // stay within the 100 limit.
                level = level / 10;
                if (level > 100)
                    str = "----";
                else
                    str = level.ToString("F0") + "%";

                return str;

            }
            else
            {
                return "---";
            }
        }
        private string GetTorqueString(uint torque)
        {
            if (torque != Constants.Ui32NotAvailable && torque != Constants.Ui32Error)
            {
                string str = "";
                // Torques above 2000 show "----"; smaller values are printed in Nm unchanged.
                if (torque > 2000)
                    str = "----";
                else
                    str = torque + " Nm";

                return str;
            }
            else
            {
                return "---";
            }
        }

        private string GetMVStateString(uint mvstate)
        {
            if (mvstate != Constants.Ui32NotAvailable && mvstate != Constants.Ui32Error)
            {
                string OFF = ResourceReportFilenames.FilenameImageMVstateOff;
                string ON = ResourceReportFilenames.FilenameImageMVstateOn;
                string Controlled = ResourceReportFilenames.FilenameImageMVstateControl;
                string Triggered = ResourceReportFilenames.FilenameImageMVstateControl;
                string Fault = ResourceReportFilenames.FilenameImageMVstateFault;
                string NotAvailable = ResourceReportFilenames.FilenameImageMVstateNotAvailable;
                string UnKnown = ResourceReportFilenames.FilenameImageMVstateNotAvailable;


                // 0 to 3 map to off, on, controlled and triggered, with 2 and 3 sharing one image.
                // 254 is fault, and 255 or any other value shows not available.
                switch (mvstate)
                {
                    case 0:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, OFF) + "' alt='OFF'> OFF";
                    case 1:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, ON) + "' alt='ON'> ON";
                    case 2:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, Controlled) + "' alt='Controlled'> Controlled";
                    case 3:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, Triggered) + "' alt='Triggered'> Triggered";
                    case 254:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, Fault) + "' alt='Fault'> Fault";
                    case 255:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, NotAvailable) + "' alt='Not available'> Not available";
                    default:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, UnKnown) + "' alt='Not available'> Not available";
                }
            }
            else
            {
                return "---";
            }
        }

        private string GetPictureRelativeTimeString(uint sec)
        {
            string StrRet = "__ : __ :  __";
            if (sec < Int32.MaxValue)
            {
                // GetTimeString expects tenths of a second, so the seconds are multiplied by 10
                // and divided again there.
                StrRet = GetTimeString((Int32)sec * 10);
            }
           
            return StrRet;
        }

        private string GetPictureAbsoluteTimeString(uint hours, uint minutes, uint seconds)
        {
            string str = "__ : __ :  __";           
            string Hours = "", Minutes = "", Seconds = "";
            if (hours < 255) Hours = hours.ToString("D2"); if (minutes < 255) Minutes = minutes.ToString("D2"); if (seconds < 255) Seconds = seconds.ToString("D2");

            // Any field equal to 255 gives the placeholder. Values above 255 leave their part
            // empty.
            if ((hours == 255 || minutes == 255) || seconds == 255)
            {
                str = "__ : __ :  __";
            }
            else
            {
                str = Hours + " : " + Minutes + " : " + Seconds;
            }
            return str;
        }
        private string GetPictureAbsoluteDateString(uint year, uint month, uint day )
        {
            string str = "____ - __ - __";
            string Year = "", Month = "", Day = "";
            // The year gets 2000 added, as in GetTimeDateString, and any 255 field gives the
            // placeholder date.
            if (year < 255) Year = (2000 + year).ToString("D4"); if (month < 255) Month = month.ToString("D2"); if (day < 255) Day = day.ToString("D2");

            if ((year == 255 || month == 255)|| day == 255)
            {
                str = "____ - __ - __";
            }
            else
            {
                str = Year + " - " + Month + " - " + Day;
            }
            return str;
        }

        private bool IsActive(uint Activevalue)
        {
            // 96 is the same threshold that GetEventStateString uses to report active.
            if (Activevalue >= 96)
                return true;
            else
                return false;
        }
        public string GetTimeString(int value)
        {
            try
            {
                // Example: 453000 tenths gives 45300 seconds and 755 minutes, so 12 hours; minutes
                // become 35 and seconds 45300 − 43200 − 2100 = 0, giving "12 : 35 : 00".
                Int64 seconds = value / 10;
                Int64 minutes = seconds / 60, hours = minutes / 60;
                minutes -= hours * 60;
                seconds = seconds - (hours * 60 * 60);
                seconds -= minutes * 60;
                string sValueInclucive = "";
                // Hours below 10 are padded to two digits; larger hours print unpadded, so 123
                // hours shows as "123".
                if (hours < 10)
                    sValueInclucive = hours.ToString("D2") + " : " + minutes.ToString("D2") + " : " + seconds.ToString("D2");
                else
                    sValueInclucive = hours.ToString("D") + " : " + minutes.ToString("D2") + " : " + seconds.ToString("D2");

                return sValueInclucive;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "__ : __ : __";
            }
        }
#endregion


    }

    #endregion

}
