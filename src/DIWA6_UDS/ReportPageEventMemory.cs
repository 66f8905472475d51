/*
 * Builds the event-memory part of an HTML diagnostic report. Stored events are filtered by eight
 * priority flags from the reporting settings and split into error, fault, note and early-warning
 * lists. The result is written out as an overview page plus one detail page per event. CreatePage
 * creates the header generator that CreateEventMemContent reuses, then one of four builders is
 * chosen by mirror-memory access and by whether extended data is available. Each filtering loop
 * renumbers the kept entries' NumberOfDTC, which the detail tables and timing image file names
 * read afterwards. Toggle scripts gathered in JSSpecealScriptOverviewTable are written with each
 * general page.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.EventTabFile;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.Localization;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer;



namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Report page that turns the event memory of one ECU data object into a set of linked HTML
    /// files in the report directory. CreatePage is the entry point that writes files.
    /// CreatePageHTMLCode only returns overview markup and writes nothing.
    /// </summary>
    public class ReportPageEventMemory : ReportPage
    {
        /// <summary>
        /// Holds the status block built by CreateEventMemStatusCode: filter state, deleted or
        /// not-deleted text, and two images. It is handed to the header generator so the page
        /// header shows it.
        /// </summary>
        private string strHTMLCodeEventMemHeader = "";
        /// <summary>
        /// Control-language name from the settings. Only the exact value "de" selects the German
        /// intern-info folder and German descriptions; any other value takes the English path.
        /// </summary>
        private string language;
        /// <summary>
        /// Set once in the constructor from the security manager. Together with a non-empty
        /// intern-info list it adds one extra row to both overview tables, which shifts every later
        /// row index by one.
        /// </summary>
        private bool showInternInfo= false;

        /// <summary>
        /// These two IDs tie three things together: the expander header built by
        /// CreateEventMemOVerviewTableToggelChapter, the body areas of the complex overview table,
        /// and the ToggleEventMemChapter scripts. All three must use the same strings for toggling
        /// to reach the right rows.
        /// </summary>
        private string IDchapterEventDescription = "IDEventDescription";
        private string IDchapterEventTiming = "IDEventTiming";

        /// <summary>
        /// Grows by two script tags with every call of CreateHTMLContentForComplexOverviewpage on a
        /// non-empty list and is never cleared here. A page written later therefore carries the
        /// scripts of every overview table built before it on this instance.
        /// </summary>
        private string JSSpecealScriptOverviewTable = "";

        /// <summary>
        /// Selects which tab is marked current in a major tab bar, and which list, count and file
        /// name a minor tab bar uses. General stands for the combined list of all kept events.
        /// </summary>
        private enum ReportPages
        {
            Error,
            Fault,
            Note,
            Early,
            General
        }

        /// <summary>
        /// Created on first need by the single-event and complex-overview builders and then reused
        /// across events. CreateSimpleEventMemOverviewTab replaces it with a fresh instance on each
        /// non-empty call.
        /// </summary>
        private EventINIManager EvINImanager;
        /// <summary>
        /// Passed unchanged to every GetEventINIData call. It is filled once in the constructor and
        /// not changed afterwards in this class.
        /// </summary>
        private List<string> ReplaceList;
 
        #region public methodes

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="path">path of report directory</param>
        public ReportPageEventMemory(string path)
        {
            // With a null path the report path and page file name keep whatever values they
            // already had, and later Path.Combine calls build on those.
            if (path != null)
            {
                strPathHTMLReport = path;
                // The general page file name is the target CreatePage writes the returned overview
                // markup to.
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);
            }
            ReplaceList = new List<string>();
            ReplaceList.Add("|");

            // Read once at construction, so a permission change after this point does not affect
            // the overview tables of this instance.
            showInternInfo = objSecurityManager.AccessReportingService(ALADINReportingService.INTERNE_INFORMATIONEN__EM);

            // The setting is turned into a string here and compared with "de" later. A value whose
            // string form differs in case or spelling takes the English path.
            language = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
        }

        /// <summary>
        /// create html page data
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            // Order matters here: objPageHeaderGen must exist before CreateEventMemContent runs,
            // because that method asks it for a second header that embeds the event-memory status
            // block.
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Evenmem, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // Sets strHTMLCodeContent, and the complex and mirror builders also write further
                // pages. Exceptions inside it are caught there and turned into message markup, so
                // they do not reach the catch below.
                CreateEventMemContent(dataObject);
 
                // Writes the general page with the content just built and any toggle scripts
                // gathered so far. For the complex and mirror builders this page is the
                // active-memory overview.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSSpecealScriptOverviewTable);
                ReportPageResult res = new ReportPageResult();
                res.ResultIsValid = true;
                return res;
            }
            catch (Exception ex)
            {
                // Reached by failures in header generation or page writing. The result reports
                // PageIOError with the exception message instead of throwing.
                objLogger.Log(ex);

                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.Message = ex.Message.ToString();
                res.ResultIsValid = false;
                return res;
            }
        }


        /// <summary>
        /// Picks one of four builders and stores its markup in strHTMLCodeContent. For example,
        /// with mirror access granted and the mirror page selected but no extended data, the simple
        /// mirror builder runs. With either mirror check false and extended data present, the
        /// complex builder without mirror runs.
        /// </summary>
        private void CreateEventMemContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // Data marked invalid skips the status header and all builders; only the info
                // message below is produced.
                if (dataObject.EventMemory.DataIsValid == true)
                {
                    // The status block depends on the deleted flag and on the priority filter.
                    // Building it also writes the filter picture to disk.
                    strHTMLCodeEventMemHeader = CreateEventMemStatusCode(dataObject.EventMemory.EventMemoryIsDeleted);
                    strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);

                    // The mirror variants need both the security permission and the mirror-memory
                    // page being selected in the reporting settings. If either is false, the
                    // active memory is shown alone.
                    if ((objSecurityManager.AccessReportingService(ALADINReportingService.SPIEGELSPEICHER_ONLINE) == true) && (Settings.Instance.AllSettings.ReportingSets.SelectedPages.MirrorMemory == true))
                    {

                        // Extended data decides between per-event detail pages (complex) and one
                        // flat table (simple).
                        if (dataObject.EventMemory.ExtendedDataAvailable == true)
                        {
                            strHTMLCodeContent = CreateComplexEventMemContentWithMirrorMemory(dataObject);
                        }
                        else
                        {
                            strHTMLCodeContent = CreateSimpleEventMemContentWithMirrorMemory(dataObject);
                        }
                    }
                    else
                    {
                        if (dataObject.EventMemory.ExtendedDataAvailable == true)
                        {
                            strHTMLCodeContent = CreateComplexEventMemContentWithoutMirrorMemory(dataObject);
                        }
                        else
                        {
                            strHTMLCodeContent = CreateSimpleEventMemContentWithoutMirrorMemory(dataObject);
                        }
                    }
                }
                else
                {
                    // Data marked invalid gets the info image. The catch below uses the attention
                    // image with the same text, so the two cases stay distinguishable.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception from a builder ends here, including a failed serial-number
                // conversion, a failed file write or a null minor-tab array being indexed.
                // CreatePage then still writes a page with this message.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Type1).ToString();
            }
        }

        #region private methodes Create Content Page for complex eventmemory with mirror memory

        /// <summary>
        /// Builds both the active (chronological) memory and the mirror memory. It writes the
        /// mirror general page and every per-category detail page itself, and returns only the
        /// active overview markup for CreatePage to write.
        /// </summary>
        private string CreateComplexEventMemContentWithMirrorMemory(UDS_DIWA6_ECUFile dataObject)
        {
            string strHTMLOverviewPage = "";
            string strHTMLOverviewPageMirrorMemory = "";

            // The prefixes keep the timing image file names of active and mirror events apart,
            // because NumberOfDTC restarts at 1 in each memory.
            string prefixFilename = "Chrono";
            string prefixFilenameMirrorMemory = "Mirror";

            // Each kept active event goes into the combined list and into exactly one category
            // list. After the loop the counters below always equal the Count of their matching
            // list.
            List<UDS_DIWA5_EventMem_Entrie> ActiveEventsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveErrorsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveFaultsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveNotesList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveEarlyWarningsList = new List<UDS_DIWA5_EventMem_Entrie>();
            int NrOfActErrors = 0;
            int NrOfActFaults = 0;
            int NrOfActNotes = 0;
            int NrOfActEarlyWarnings = 0;

            // Mirror entries are sorted the same way, but from the history stack and into separate
            // lists and counters.
            List<UDS_DIWA5_EventMem_Entrie> MirrorEventsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> MirrorErrorsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> MirrorFaultsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> MirrorNotesList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> MirrorEarlyWarningsList = new List<UDS_DIWA5_EventMem_Entrie>();
            int NrOfMirrorErrors = 0;
            int NrOfMirrorFaults = 0;
            int NrOfMirrorNotes = 0;
            int NrOfMirrorEarlyWarnings = 0;


            // Running position of the kept event in ActiveEventsList, starting at 1. It is written
            // into each kept entry's NumberOfDTC.
            int NrOfActEvents = 0;
            // NumberOfEvents bounds this loop rather than EventMemChrono.Count, so it must not
            // exceed the list size or indexing throws.
            for (int i = 0; i < dataObject.EventMemory.NumberOfEvents; i++)
            {
                // Priorities 1 and 2 count as errors, 3 and 4 as faults, 5, 6 and 8 as notes, and
                // 7 as an early warning. Each priority is only kept if its filter flag is set.
                // Every test checks a distinct priority, so at most one branch runs per entry, and
                // entries with any other priority are dropped. Example: priorities 1, 5, 7, 3 with
                // all flags set get NumberOfDTC 1, 2, 3, 4. With Prio5 off, the note is skipped
                // and the other three get 1, 2, 3.
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) && (dataObject.EventMemory.EventMemChrono[i].Priority == 1))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActErrors++;
                    ActiveErrorsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    // Writes into the entry of the shared data object, so the number persists
                    // after this method and is the "N°" shown on detail pages. Skipped entries
                    // keep whatever NumberOfDTC they had before.
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) && (dataObject.EventMemory.EventMemChrono[i].Priority == 2))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActErrors++;
                    ActiveErrorsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                // Priorities 3 and 4 feed the fault list and its counter.
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) && (dataObject.EventMemory.EventMemChrono[i].Priority == 3))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActFaults++;
                    ActiveFaultsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) && (dataObject.EventMemory.EventMemChrono[i].Priority == 4))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActFaults++;
                    ActiveFaultsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                // Priorities 5, 6 and 8 all feed the note list.
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) && (dataObject.EventMemory.EventMemChrono[i].Priority == 5))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActNotes++;
                    ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) && (dataObject.EventMemory.EventMemChrono[i].Priority == 6))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActNotes++;
                    ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                // Priority 8 is tested before 7. Because the branches exclude each other, the
                // order of the tests does not change which list an entry lands in.
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8) && (dataObject.EventMemory.EventMemChrono[i].Priority == 8))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActNotes++;
                    ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                // Only priority 7 feeds the early-warning list.
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) && (dataObject.EventMemory.EventMemChrono[i].Priority == 7))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActEarlyWarnings++;
                    ActiveEarlyWarningsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }
            }

            // Numbering starts again at 1 for the mirror memory, independent of the active
            // numbering above.
            int NrOfMirrorEvents = 0;
            // Unlike the active loop, this one is bounded by the history stack's own Count.
            for (int i = 0; i < dataObject.EventMemory.EventMemHistoryStack.Count; i++)
            {
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 1))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorErrors++;
                    MirrorErrorsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    // Mirror entries get their mirror position as NumberOfDTC. Together with the
                    // Mirror prefix, this keeps their timing image names separate from the active
                    // ones.
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 2))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorErrors++;
                    MirrorErrorsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 3))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorFaults++;
                    MirrorFaultsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 4))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorFaults++;
                    MirrorFaultsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 5))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorNotes++;
                    MirrorNotesList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 6))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorNotes++;
                    MirrorNotesList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 8))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorNotes++;
                    MirrorNotesList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) && (dataObject.EventMemory.EventMemHistoryStack[i].Priority == 7))
                {
                    NrOfMirrorEvents++;
                    MirrorEventsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    NrOfMirrorEarlyWarnings++;
                    MirrorEarlyWarningsList.Add(dataObject.EventMemory.EventMemHistoryStack[i]);
                    dataObject.EventMemory.EventMemHistoryStack[i].NumberOfDTC = NrOfMirrorEvents;
                }

            }


            //Reportseiten anlegen
            string strHTMLMemoryTabs = "";
            string strHTMLMemoryTabsMirror = "";

            // Two-tab bar that switches between the active general page and the mirror general
            // page. Both tabs link by bare file name inside the report directory.
            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageActMemory = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageActMemory.Name = rm.GetString("EventMemory");
            TabpageActMemory.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageMirrorMemory = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageMirrorMemory.Name = rm.GetString("EM_Mirror");
            TabpageMirrorMemory.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneralMirror;

            List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabpageList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();
            TabpageActMemory.Current = true;
            TabpageMirrorMemory.Current = false;
            TabpageList.Add(TabpageActMemory);
            TabpageList.Add(TabpageMirrorMemory);

            // The tab bar is rendered to a string at once, so changing Current on the same tab
            // objects afterwards does not alter this markup.
            strHTMLMemoryTabs = HTMLWriter.TabControl(TabpageList).ToString();

            // The same two tab objects are reused with Current flipped to produce the bar shown on
            // the mirror pages.
            TabpageList.Clear();
            TabpageActMemory.Current = false;
            TabpageMirrorMemory.Current = true;
            TabpageList.Add(TabpageActMemory);
            TabpageList.Add(TabpageMirrorMemory);

            strHTMLMemoryTabsMirror = HTMLWriter.TabControl(TabpageList).ToString();

            //Erstellung von Abschnittsüberschriften
            string strHTMLMajorTabErrors = CreateMajorTabPageWithoutMirror(ReportPages.Error, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            // Each category detail page gets a five-tab bar with the counts in the labels and its
            // own category marked current. The bar with General current is used only on the
            // overview page.
            string strHTMLMajorTabFaults = CreateMajorTabPageWithoutMirror(ReportPages.Fault, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            string strHTMLMajorTabNotes = CreateMajorTabPageWithoutMirror(ReportPages.Note, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            string strHTMLMajorTabEarly = CreateMajorTabPageWithoutMirror(ReportPages.Early, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            string strHTMLMajorTabGeneral = CreateMajorTabPageWithoutMirror(ReportPages.General, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);

            // One minor tab bar per event in the category, indexed by position minus one. A
            // category with at most one event gets a one-element array holding "<br>" instead.
            string[] strHTMLOverViewPageContentMiInfosErrors = CreateMinorTabPageWithoutMirror(ReportPages.Error, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);
            string[] strHTMLOverViewPageContentMiInfosFaults = CreateMinorTabPageWithoutMirror(ReportPages.Fault, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);
            string[] strHTMLOverViewPageContentMiInfosNotes = CreateMinorTabPageWithoutMirror(ReportPages.Note, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);
            string[] strHTMLOverViewPageContentMiInfosEarly = CreateMinorTabPageWithoutMirror(ReportPages.Early, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);

            // The same bars for the mirror memory, linking to the mirror file names.
            string strHTMLMajorTabErrorsMirror = CreateMajorTabPageWithMirror(ReportPages.Error, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents);
            string strHTMLMajorTabFaultsMirror = CreateMajorTabPageWithMirror(ReportPages.Fault, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents);
            string strHTMLMajorTabNotesMirror = CreateMajorTabPageWithMirror(ReportPages.Note, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents);
            string strHTMLMajorTabEarlyMirror = CreateMajorTabPageWithMirror(ReportPages.Early, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents);
            string strHTMLMajorTabGeneralMirror = CreateMajorTabPageWithMirror(ReportPages.General, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents);

            string[] strHTMLOverViewPageContentMirroMemoryMiInfosErrors = CreateMinorTabPageWithMirror(ReportPages.Error, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents, MirrorErrorsList, MirrorFaultsList, MirrorNotesList, MirrorEarlyWarningsList, MirrorEventsList);
            string[] strHTMLOverViewPageContentMirroMemoryMiInfosFaults = CreateMinorTabPageWithMirror(ReportPages.Fault, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents, MirrorErrorsList, MirrorFaultsList, MirrorNotesList, MirrorEarlyWarningsList, MirrorEventsList);
            string[] strHTMLOverViewPageContentMirroMemoryMiInfosNotes = CreateMinorTabPageWithMirror(ReportPages.Note, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents, MirrorErrorsList, MirrorFaultsList, MirrorNotesList, MirrorEarlyWarningsList, MirrorEventsList);
            string[] strHTMLOverViewPageContentMirroMemoryMiInfosEarly = CreateMinorTabPageWithMirror(ReportPages.Early, NrOfMirrorErrors, NrOfMirrorFaults, NrOfMirrorNotes, NrOfMirrorEarlyWarnings, NrOfMirrorEvents, MirrorErrorsList, MirrorFaultsList, MirrorNotesList, MirrorEarlyWarningsList, MirrorEventsList);

            // Active overview: memory tab bar, then the major bar with General current, then the
            // comparison table of all kept events. The serial number is converted to int for the
            // intern-info lookup, and a non-numeric value throws.
            strHTMLOverviewPage = strHTMLMemoryTabs + "<br>" + strHTMLMajorTabGeneral + "<br>" + CreateHTMLContentForComplexOverviewpage(ActiveEventsList, Convert.ToInt32(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value));
            // The mirror overview is written to its own file here, while the active one is
            // returned. At that moment the script field already holds the scripts of both overview
            // tables just built.
            strHTMLOverviewPageMirrorMemory = strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabGeneralMirror + "<br>" + CreateHTMLContentForComplexOverviewpage(MirrorEventsList, Convert.ToInt32(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value));

            //Erstelle Startseite der Events
            WriteHTMLPage(Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneralMirror), strHTMLOverviewPageMirrorMemory, "", JSSpecealScriptOverviewTable);


            // Errors get per-event pages whenever at least one exists, so a single error's page
            // shows the "<br>" spacer from the minor array. The other categories below need more
            // than one entry for this branch.
            if (NrOfActErrors > 0)
            {
                for (int i = 1; i <= NrOfActErrors; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveErrorsList, dataObject, ActiveEventsList, prefixFilename);
                    // Pages are named "<position>_" plus the category file name, matching the
                    // links of the minor tab bars; the second error in the list, for example, goes
                    // to "2_" plus the error file name.
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                        strHTMLMemoryTabs + "<br>" + strHTMLMajorTabErrors + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosErrors[i - 1] + "<br  class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                // With no errors, the "1_" page still has to exist because the major tab bar
                // always links there. CreateHTMLContentForSingleEvent returns the not-available
                // message for the empty list.
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveErrorsList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                    strHTMLMemoryTabs + "<br>" + strHTMLMajorTabErrors + "<br  class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }


            // More than one fault gives one page per fault with a minor tab bar. Exactly one or
            // none falls to the else branch, which writes only the "1_" page.
            if (NrOfActFaults > 1)
            {
                for (int i = 1; i <= NrOfActFaults; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveFaultsList, dataObject, ActiveEventsList, prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                    strHTMLMemoryTabs + "<br>" + strHTMLMajorTabFaults + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosFaults[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                // A single fault is rendered on its page without a minor bar; zero faults render
                // the not-available message.
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveFaultsList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                    strHTMLMemoryTabs + "<br>" + strHTMLMajorTabFaults + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            // Notes follow the same one-or-many split as faults.
            if (NrOfActNotes > 1)
            {
                for (int i = 1; i <= NrOfActNotes; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveNotesList, dataObject, ActiveEventsList, prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                        strHTMLMemoryTabs + "<br>" + strHTMLMajorTabNotes + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosNotes[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveNotesList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                    strHTMLMemoryTabs + "<br>" + strHTMLMajorTabNotes + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }


            // Early warnings follow the same one-or-many split as faults.
            if (NrOfActEarlyWarnings > 1)
            {
                for (int i = 1; i <= NrOfActEarlyWarnings; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveEarlyWarningsList, dataObject, ActiveEventsList, prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                        strHTMLMemoryTabs + "<br>" + strHTMLMajorTabEarly + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosEarly[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveEarlyWarningsList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                    strHTMLMemoryTabs + "<br>" + strHTMLMajorTabEarly + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }


            // The mirror pages repeat the active logic with the mirror lists, the mirror tab bars,
            // the mirror file names and the Mirror image prefix.
            if (NrOfMirrorErrors > 0)
            {
                for (int i = 1; i <= NrOfMirrorErrors; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, MirrorErrorsList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryErrorMirror),
                        strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabErrorsMirror + "<br class='comment01'>" + strHTMLOverViewPageContentMirroMemoryMiInfosErrors[i - 1] + "<br  class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, MirrorErrorsList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryErrorMirror),
                    strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabErrorsMirror + "<br  class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }


            // Mirror faults, notes and early warnings also need more than one entry for the
            // per-event loop.
            if (NrOfMirrorFaults > 1)
            {
                for (int i = 1; i <= NrOfMirrorFaults; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, MirrorFaultsList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFaultMirror),
                    strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabFaultsMirror + "<br class='comment01'>" +strHTMLOverViewPageContentMirroMemoryMiInfosFaults[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);


                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, MirrorFaultsList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFaultMirror),
                    strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabFaultsMirror + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            if (NrOfMirrorNotes > 1)
            {
                for (int i = 1; i <= NrOfMirrorNotes; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, MirrorNotesList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNoteMirror),
                        strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabNotesMirror + "<br class='comment01'>" + strHTMLOverViewPageContentMirroMemoryMiInfosNotes[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, MirrorNotesList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNoteMirror),
                    strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabNotesMirror + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }


            if (NrOfMirrorEarlyWarnings > 1)
            {
                for (int i = 1; i <= NrOfMirrorEarlyWarnings; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, MirrorEarlyWarningsList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarningMirror),
                        strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabEarlyMirror + "<br class='comment01'>" + strHTMLOverViewPageContentMirroMemoryMiInfosEarly[i - 1] + "<br class='comment01'>" +strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, MirrorEarlyWarningsList, dataObject, MirrorEventsList, prefixFilenameMirrorMemory);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarningMirror),
                    strHTMLMemoryTabsMirror + "<br>" + strHTMLMajorTabEarlyMirror + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            // Only the active overview is returned; every other page of both memories is already
            // on disk.
            return strHTMLOverviewPage;
        }
        #endregion

        #region private methodes Create Content Pages for complex eventmemory without mirror memory

        /// <summary>
        /// Same sorting and page writing as the mirror variant, but for the active memory only and
        /// without the active/mirror tab bar at the top of each page.
        /// </summary>
        private string CreateComplexEventMemContentWithoutMirrorMemory(UDS_DIWA6_ECUFile dataObject)
        {
            string strHTMLOverviewPage = "";

            string prefixFilename = "Chrono";

            List<UDS_DIWA5_EventMem_Entrie> ActiveEventsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveErrorsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveFaultsList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveNotesList = new List<UDS_DIWA5_EventMem_Entrie>();
            List<UDS_DIWA5_EventMem_Entrie> ActiveEarlyWarningsList = new List<UDS_DIWA5_EventMem_Entrie>();
            int NrOfActErrors = 0;
            int NrOfActFaults = 0;
            int NrOfActNotes = 0;
            int NrOfActEarlyWarnings = 0;


            int NrOfActEvents = 0;
            // Identical filtering and renumbering to the mirror variant; the priority-to-category
            // mapping is the same.
            for (int i = 0; i < dataObject.EventMemory.NumberOfEvents; i++)
            {
                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) && (dataObject.EventMemory.EventMemChrono[i].Priority == 1))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActErrors++;
                    ActiveErrorsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) && (dataObject.EventMemory.EventMemChrono[i].Priority == 2))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActErrors++;
                    ActiveErrorsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) && (dataObject.EventMemory.EventMemChrono[i].Priority == 3))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActFaults++;
                    ActiveFaultsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) && (dataObject.EventMemory.EventMemChrono[i].Priority == 4))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActFaults++;
                    ActiveFaultsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) && (dataObject.EventMemory.EventMemChrono[i].Priority == 5))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActNotes++;
                    ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) && (dataObject.EventMemory.EventMemChrono[i].Priority == 6))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActNotes++;
                    ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8) && (dataObject.EventMemory.EventMemChrono[i].Priority == 8))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActNotes++;
                    ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }

                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) && (dataObject.EventMemory.EventMemChrono[i].Priority == 7))
                {
                    NrOfActEvents++;
                    ActiveEventsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    NrOfActEarlyWarnings++;
                    ActiveEarlyWarningsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                    dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                }
            }

            //Erstellung Content
            string strHTMLMajorTabErrors = CreateMajorTabPageWithoutMirror(ReportPages.Error, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            // Major and minor tab bars are built before any page is written, because every detail
            // page embeds them.
            string strHTMLMajorTabFaults = CreateMajorTabPageWithoutMirror(ReportPages.Fault, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            string strHTMLMajorTabNotes = CreateMajorTabPageWithoutMirror(ReportPages.Note, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            string strHTMLMajorTabEarly = CreateMajorTabPageWithoutMirror(ReportPages.Early, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);
            string strHTMLMajorTabGeneral = CreateMajorTabPageWithoutMirror(ReportPages.General, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents);

            string[] strHTMLOverViewPageContentMiInfosErrors = CreateMinorTabPageWithoutMirror(ReportPages.Error, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);
            string[] strHTMLOverViewPageContentMiInfosFaults = CreateMinorTabPageWithoutMirror(ReportPages.Fault, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);
            string[] strHTMLOverViewPageContentMiInfosNotes = CreateMinorTabPageWithoutMirror(ReportPages.Note, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);
            string[] strHTMLOverViewPageContentMiInfosEarly = CreateMinorTabPageWithoutMirror(ReportPages.Early, NrOfActErrors, NrOfActFaults, NrOfActNotes, NrOfActEarlyWarnings, NrOfActEvents, ActiveErrorsList, ActiveFaultsList, ActiveNotesList, ActiveEarlyWarningsList, ActiveEventsList);

            //Erstelle Startseite der Events 
            strHTMLOverviewPage = strHTMLMajorTabGeneral + "<br>" + CreateHTMLContentForComplexOverviewpage(ActiveEventsList,
                Convert.ToInt32(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value));

            //Sonderbehandlung erste Seite
            if (NrOfActErrors > 0)
            {
                // Error pages are written for every count above zero. With no errors, the else
                // branch still provides the "1_" target of the major tab link.
                for (int i = 1; i <= NrOfActErrors; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveErrorsList, dataObject, ActiveEventsList,prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                        strHTMLMajorTabErrors + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosErrors[i - 1] + "<br  class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                // An empty error list yields the not-available message as page content.
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveErrorsList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                    strHTMLMajorTabErrors + "<br  class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            //..... FMI Seite
            if (NrOfActFaults > 1)
            {
                // Faults write per-event pages only for more than one entry; a single fault is
                // shown on the "1_" page without a minor bar.
                for (int i = 1; i <= NrOfActFaults; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveFaultsList, dataObject, ActiveEventsList, prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                        strHTMLMajorTabFaults + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosFaults[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveFaultsList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                    strHTMLMajorTabFaults + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            //..... Notes Seite  
            if (NrOfActNotes > 1)
            {
                for (int i = 1; i <= NrOfActNotes; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveNotesList, dataObject, ActiveEventsList, prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                        strHTMLMajorTabNotes + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosNotes[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveNotesList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                    strHTMLMajorTabNotes + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            //.....Frühwarn Seite
            if (NrOfActEarlyWarnings > 1)
            {
                for (int i = 1; i <= NrOfActEarlyWarnings; i++)
                {
                    string[] strArray = CreateHTMLContentForSingleEvent(i, ActiveEarlyWarningsList, dataObject, ActiveEventsList, prefixFilename);
                    WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                        strHTMLMajorTabEarly + "<br class='comment01'>" + strHTMLOverViewPageContentMiInfosEarly[i - 1] + "<br class='comment01'>" + strArray[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
                }
            }
            else
            {
                string[] strArray = CreateHTMLContentForSingleEvent(1, ActiveEarlyWarningsList, dataObject, ActiveEventsList, prefixFilename);
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                    strHTMLMajorTabEarly + "<br class='comment01'>" + strArray[0], ResourceReportHTMLCode.HTMLCodeJSEventMemUDS, strArray[1] + JSEndCodeForHeader);
            }

            // The returned overview starts with the major bar with General marked current, with no
            // memory tab bar above it.
            return strHTMLOverviewPage;
        }



        #endregion

        /// <summary>
        /// create HTML page data
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public string CreatePageHTMLCode(UDS_DIWA6_ECUFile dataObject)
        {
            // Returns overview markup only and writes no files. It produces the flat table when
            // extended data is missing, and the complex comparison table of the filtered events
            // otherwise.
            if (dataObject.EventMemory.ExtendedDataAvailable == false)
            {
                // The simple table lists every entry of the chronological memory without
                // filtering.
                return CreateSimpleEventMemOverviewTab(dataObject.EventMemory.EventMemChrono);
            }
            else
            {
                // Starts empty, so the returned markup begins with a "<br>".
                string strHTMLOverviewPage = "";
                int NrOfActEvents = 0;
                List<UDS_DIWA5_EventMem_Entrie> ActiveEventList = new List<UDS_DIWA5_EventMem_Entrie>();
                List<UDS_DIWA5_EventMem_Entrie> ActiveErrorsList = new List<UDS_DIWA5_EventMem_Entrie>();
                List<UDS_DIWA5_EventMem_Entrie> ActiveFaultsList = new List<UDS_DIWA5_EventMem_Entrie>();
                List<UDS_DIWA5_EventMem_Entrie> ActiveNotesList = new List<UDS_DIWA5_EventMem_Entrie>();
                List<UDS_DIWA5_EventMem_Entrie> ActiveEarlyWarningsList = new List<UDS_DIWA5_EventMem_Entrie>();
                int NrOfActErrors = 0;
                int NrOfActFaults = 0;
                int NrOfActNotes = 0;
                int NrOfActEarlyWarnings = 0;

                // Same filter and NumberOfDTC renumbering as the page builders, so calling this
                // also changes the numbers stored in the data object. The category lists are
                // filled, but only the combined list is used.
                for (int i = 0; i < dataObject.EventMemory.NumberOfEvents; i++)
                {
                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) && (dataObject.EventMemory.EventMemChrono[i].Priority == 1))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActErrors++;
                        ActiveErrorsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) && (dataObject.EventMemory.EventMemChrono[i].Priority == 2))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActErrors++;
                        ActiveErrorsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) && (dataObject.EventMemory.EventMemChrono[i].Priority == 3))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActFaults++;
                        ActiveFaultsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) && (dataObject.EventMemory.EventMemChrono[i].Priority == 4))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActFaults++;
                        ActiveFaultsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) && (dataObject.EventMemory.EventMemChrono[i].Priority == 5))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActNotes++;
                        ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) && (dataObject.EventMemory.EventMemChrono[i].Priority == 6))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActNotes++;
                        ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8) && (dataObject.EventMemory.EventMemChrono[i].Priority == 8))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActNotes++;
                        ActiveNotesList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }

                    if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) && (dataObject.EventMemory.EventMemChrono[i].Priority == 7))
                    {
                        NrOfActEvents++;
                        ActiveEventList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        NrOfActEarlyWarnings++;
                        ActiveEarlyWarningsList.Add(dataObject.EventMemory.EventMemChrono[i]);
                        dataObject.EventMemory.EventMemChrono[i].NumberOfDTC = NrOfActEvents;
                    }
                }

                // This call also appends toggle scripts to JSSpecealScriptOverviewTable, even
                // though no page is written here.
                strHTMLOverviewPage = strHTMLOverviewPage + "<br>" +
                    CreateHTMLContentForComplexOverviewpage(ActiveEventList, Convert.ToInt32(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value));

                return strHTMLOverviewPage;
            }
        }

        /// <summary>
        /// Builds the five-tab category bar for active-memory pages; hotPage decides which tab is
        /// drawn as current.
        /// </summary>
        private string CreateMajorTabPageWithoutMirror(ReportPages hotPage, int NrOfErrors, int NrOfFaults, int NrOfNotes, int NrOfEarlyWarnings, int NrOfEvents)
        {
            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageError = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            // Labels carry the counts; three errors, for example, give the error text followed by
            // " (3) ".
            TabpageError.Name = rm.GetString("EM000055") + " (" + NrOfErrors.ToString() + ") ";
            // Category tabs always point to the "1_" page, which is why every builder writes that
            // page even for empty categories.
            TabpageError.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryError;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageFault = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageFault.Name = rm.GetString("EM000056") + " (" + NrOfFaults.ToString() + ") ";
            TabpageFault.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageNote = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageNote.Name = rm.GetString("EM000057") + " (" + NrOfNotes.ToString() + ") ";
            TabpageNote.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageEarly = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageEarly.Name = rm.GetString("EM000058") + " (" + NrOfEarlyWarnings.ToString() + ") ";
            TabpageEarly.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageEvents = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageEvents.Name = rm.GetString("EventMemory") + " (" + NrOfEvents.ToString() + ") ";
            // The combined tab points to the general page rather than to a numbered one.
            TabpageEvents.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;

            List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabpageList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();


            // Exactly one tab ends up current, because ReportPages has five values and each maps
            // to one tab.
            if (hotPage == ReportPages.Error)
                TabpageError.Current = true;
            else
                TabpageError.Current = false;

            if (hotPage == ReportPages.Fault)
                TabpageFault.Current = true;
            else
                TabpageFault.Current = false;

            if (hotPage == ReportPages.Note)
                TabpageNote.Current = true;
            else
                TabpageNote.Current = false;

            if (hotPage == ReportPages.Early)
                TabpageEarly.Current = true;
            else
                TabpageEarly.Current = false;

            if (hotPage == ReportPages.General)
                TabpageEvents.Current = true;
            else
                TabpageEvents.Current = false;

            // Tab order is fixed: errors, faults, notes, early warnings, all events.
            TabpageList.Add(TabpageError);
            TabpageList.Add(TabpageFault);
            TabpageList.Add(TabpageNote);
            TabpageList.Add(TabpageEarly);
            TabpageList.Add(TabpageEvents);

            return HTMLWriter.TabControl(TabpageList).ToString();

        }


        /// <summary>
        /// Mirror twin of CreateMajorTabPageWithoutMirror; only the link targets differ, pointing
        /// at the mirror file names.
        /// </summary>
        private string CreateMajorTabPageWithMirror(ReportPages hotPage, int NrOfErrors, int NrOfFaults, int NrOfNotes, int NrOfEarlyWarnings, int NrOfEvents)
        {
            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageError = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageError.Name = rm.GetString("EM000055") + " (" + NrOfErrors.ToString() + ") ";
            TabpageError.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryErrorMirror;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageFault = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageFault.Name = rm.GetString("EM000056") + " (" + NrOfFaults.ToString() + ") ";
            TabpageFault.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFaultMirror;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageNote = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageNote.Name = rm.GetString("EM000057") + " (" + NrOfNotes.ToString() + ") ";
            TabpageNote.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNoteMirror;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageEarly = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageEarly.Name = rm.GetString("EM000058") + " (" + NrOfEarlyWarnings.ToString() + ") ";
            TabpageEarly.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarningMirror;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageEvents = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageEvents.Name = rm.GetString("EventMemory") + " (" + NrOfEvents.ToString() + ") ";
            TabpageEvents.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneralMirror;

            List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabpageList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();


            if (hotPage == ReportPages.Error)
                TabpageError.Current = true;
            else
                TabpageError.Current = false;

            if (hotPage == ReportPages.Fault)
                TabpageFault.Current = true;
            else
                TabpageFault.Current = false;

            if (hotPage == ReportPages.Note)
                TabpageNote.Current = true;
            else
                TabpageNote.Current = false;

            if (hotPage == ReportPages.Early)
                TabpageEarly.Current = true;
            else
                TabpageEarly.Current = false;

            if (hotPage == ReportPages.General)
                TabpageEvents.Current = true;
            else
                TabpageEvents.Current = false;

            TabpageList.Add(TabpageError);
            TabpageList.Add(TabpageFault);
            TabpageList.Add(TabpageNote);
            TabpageList.Add(TabpageEarly);
            TabpageList.Add(TabpageEvents);

            return HTMLWriter.TabControl(TabpageList).ToString();

        }


        /// <summary>
        /// Returns one tab bar per event of the chosen category. Each bar lists all events of that
        /// category, with a different one marked current. The array is indexed by event position
        /// minus one.
        /// </summary>
        private string[] CreateMinorTabPageWithoutMirror(ReportPages hotPage, int NrOfErrors, int NrOfFaults, int NrOfNotes, int NrOfEarlyWarnings, int NrOfEvents, List<UDS_DIWA5_EventMem_Entrie> AllErrorsList, List<UDS_DIWA5_EventMem_Entrie> AllFaultsList, List<UDS_DIWA5_EventMem_Entrie> AllNotesList, List<UDS_DIWA5_EventMem_Entrie> AllEarlyWarningsList, List<UDS_DIWA5_EventMem_Entrie> AllEventsList)
        {
            try
            {
                string strFilename = "";
                string TabpageName = "";
                int NrOfActEvents = 0;
                // Would stay null only if hotPage had no case below, but every ReportPages value
                // has one.
                List<UDS_DIWA5_EventMem_Entrie> ActEvents = null;

                switch (hotPage)
                {
                    case ReportPages.Early:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
                        TabpageName = rm.GetString("EM000058");
                        NrOfActEvents = NrOfEarlyWarnings;
                        ActEvents = AllEarlyWarningsList;
                        break;

                    case ReportPages.Error:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryError;
                        TabpageName = rm.GetString("EM000055");
                        NrOfActEvents = NrOfErrors;
                        ActEvents = AllErrorsList;
                        break;

                    case ReportPages.Fault:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryFault;
                        TabpageName = rm.GetString("EM000056");
                        NrOfActEvents = NrOfFaults;
                        ActEvents = AllFaultsList;
                        break;


                    // General gives tabs without a category text, showing only the event code.
                    case ReportPages.General:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
                        TabpageName = "";
                        NrOfActEvents = NrOfEvents;
                        ActEvents = AllEventsList;
                        break;

                    case ReportPages.Note:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryNote;
                        TabpageName = rm.GetString("EM000057");
                        NrOfActEvents = NrOfNotes;
                        ActEvents = AllNotesList;
                        break;
                }


                string[] paramList;

                // With zero or one event no bar is built. Callers then get a one-element array
                // holding "<br>", which serves as a spacer on the single-error page.
                if (NrOfActEvents > 1)
                {
                    // The count parameter, not the list, sizes the array, so it must match the
                    // list's Count or indexing fails.
                    paramList = new string[NrOfActEvents];
                    for (int j = 1; j <= NrOfActEvents; j++)
                    {
                        List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();

                        // Cost grows with the square of the count: n events yield n bars of n tabs
                        // each, so 4 faults build 16 tab objects.
                        for (int i = 1; i <= NrOfActEvents; i++)
                        {
                            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage Tabpage = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
                            // The tab name is the category text plus the combined event code in
                            // six hex digits. For example, DTC 0x12AB with event type 0x05 gives
                            // 0x12AB*256+0x05 = 0x12AB05, shown as "12AB05".
                            Tabpage.Name = TabpageName + " " + ((ActEvents[i - 1].DTC * 256) + ActEvents[i - 1].TypOfEvent).ToString("X6");
                            Tabpage.Link = i.ToString() + "_" + strFilename;
                            // Bar j highlights tab j, so page j shows its own event as current.
                            if (j == i)
                                Tabpage.Current = true;
                            else
                                Tabpage.Current = false;

                            TabList.Add(Tabpage);
                        }
                        paramList[j - 1] = HTMLWriter.TabControl(TabList).ToString();
                    }
                }
                else
                {
                    paramList = new string[1];
                    paramList[0] = "<br>";
                }

                return paramList;
            }
            catch (Exception ex)
            {
                // On failure null is returned. A caller that then indexes the array throws, and
                // that exception ends in CreateEventMemContent's catch.
                objLogger.Log(ex);
                return null;
            }
        }


        /// <summary>
        /// Mirror twin of CreateMinorTabPageWithoutMirror; only the file names differ.
        /// </summary>
        private string[] CreateMinorTabPageWithMirror(ReportPages hotPage, int NrOfErrors, int NrOfFaults, int NrOfNotes, int NrOfEarlyWarnings, int NrOfEvents, List<UDS_DIWA5_EventMem_Entrie> AllErrorsList, List<UDS_DIWA5_EventMem_Entrie> AllFaultsList, List<UDS_DIWA5_EventMem_Entrie> AllNotesList, List<UDS_DIWA5_EventMem_Entrie> AllEarlyWarningsList, List<UDS_DIWA5_EventMem_Entrie> AllEventsList)
        {
            try
            {
                string strFilename = "";
                string TabpageName = "";
                int NrOfActEvents = 0;
                List<UDS_DIWA5_EventMem_Entrie> ActEvents = null;

                switch (hotPage)
                {
                    case ReportPages.Early:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarningMirror;
                        TabpageName = rm.GetString("EM000058");
                        NrOfActEvents = NrOfEarlyWarnings;
                        ActEvents = AllEarlyWarningsList;
                        break;

                    case ReportPages.Error:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryErrorMirror;
                        TabpageName = rm.GetString("EM000055");
                        NrOfActEvents = NrOfErrors;
                        ActEvents = AllErrorsList;
                        break;

                    case ReportPages.Fault:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryFaultMirror;
                        TabpageName = rm.GetString("EM000056");
                        NrOfActEvents = NrOfFaults;
                        ActEvents = AllFaultsList;
                        break;


                    case ReportPages.General:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryGeneralMirror;
                        TabpageName = "";
                        NrOfActEvents = NrOfEvents;
                        ActEvents = AllEventsList;
                        break;

                    case ReportPages.Note:
                        strFilename = ResourceReportFilenames.FilenamePageEventMemoryNoteMirror;
                        TabpageName = rm.GetString("EM000057");
                        NrOfActEvents = NrOfNotes;
                        ActEvents = AllNotesList;
                        break;
                }

                string[] paramList;

                if (NrOfActEvents > 1)
                {
                    paramList = new string[NrOfActEvents];
                    for (int j = 1; j <= NrOfActEvents; j++)
                    {
                        List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();

                        for (int i = 1; i <= NrOfActEvents; i++)
                        {
                            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage Tabpage = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
                            Tabpage.Name = TabpageName + " " + ((ActEvents[i - 1].DTC * 256) + ActEvents[i - 1].TypOfEvent).ToString("X6");
                            Tabpage.Link = i.ToString() + "_" + strFilename;
                            if (j == i)
                                Tabpage.Current = true;
                            else
                                Tabpage.Current = false;

                            TabList.Add(Tabpage);
                        }
                        paramList[j - 1] = HTMLWriter.TabControl(TabList).ToString();
                    }
                }
                else
                {
                    paramList = new string[1];
                    paramList[0] = "<br>";
                }

                return paramList;

            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns two strings for one detail page. Element 0 is the body, holding the event tab
        /// bar, the overview table and three switchable blocks. Element 1 is a script run at the
        /// end of the page. EventNr is 1-based within EventsList, while AllEventsList supplies the
        /// events drawn in the timing histogram.
        /// </summary>
        private string[] CreateHTMLContentForSingleEvent(int EventNr, List<UDS_DIWA5_EventMem_Entrie> EventsList, UDS_DIWA6_ECUFile dataObject, List<UDS_DIWA5_EventMem_Entrie> AllEventsList, string AdditionalFilenameTiming)
        {
            string[] param = new string[2];

            // Created on first need and reused for the following events on this instance.
            if (EvINImanager == null)
                EvINImanager = new EventINIManager();


            // A position past the end of the list, including position 1 of an empty list, gives a
            // not-available message and an empty script.
            if (EventNr > EventsList.Count)
            {
                param[0] = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
                param[1] = "";
                return param;
            }
            else
            {
                string strPageContent = "";
                string strOverviewTab = "";
                string strDescriptionTab = "";
                string strTimingTab = "";
                string strTabsAdditionalInformation = "";
                string strEventTabs = "";

                
                // Turns the 1-based position into a list index. From here on EventNr holds this
                // zero-based value, and that value is also what GetHTMLCodeAdditionFMITabs
                // receives.
                EventNr = EventNr - 1;
                // The INI description is looked up by the combined code DTC*256+TypOfEvent.
                EventINIDesciprtionData EvINIData = EvINImanager.GetEventINIData(EventsList[EventNr].DTC * 256 + EventsList[EventNr].TypOfEvent, ECUHardwareTyp.DIWA6_UDS_ECU, ProjectTyp.UDS_DIWA6, "???",ReplaceList);

                // The serial number goes to the intern-info lookup. Convert.ToInt32 throws on a
                // non-numeric value, and this method does not catch it.
                strOverviewTab = GetHTMLCodeEventOverviewTab(EventsList[EventNr], EvINIData,Convert.ToInt32(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value));
                strDescriptionTab = GetHTMLCodeEventDescriptionTab(EventsList[EventNr], EvINIData);
                // The timing images draw every event of the combined list and highlight this one.
                // The prefix keeps active and mirror image files apart.
                strTimingTab = GetHTMLCodeEventTiming(EventsList[EventNr], AllEventsList,AdditionalFilenameTiming);
                strTabsAdditionalInformation = GetHTMLCodeAdditionFMITabs(EventNr, dataObject.Software , EventsList[EventNr]);
                strEventTabs = GetHTMLCodeEventRegTabs();


                // Block order on the page: event tabs first, then the overview table, then the
                // three blocks the tabs switch between.
                strPageContent = strEventTabs + "<br><br>" + strOverviewTab + "<br>";
                strPageContent = strPageContent + "<br>";

                // Block IDs 1, 3 and 5 match the tab IDs EventMemTabID1/3/5 and the ShowEMB1/3/5
                // handlers from GetHTMLCodeEventRegTabs. Only the description block starts
                // visible, matching the tab marked current.
                strPageContent = strPageContent + "<div id='EventMemBlockID1'  style='display:block'>" + strDescriptionTab + "</div>";
                strPageContent = strPageContent + "<div id='EventMemBlockID3'  style='display:none'>" + strTimingTab + "</div>";
                strPageContent = strPageContent + "<div id='EventMemBlockID5'  style='display:none'>" + strTabsAdditionalInformation + "</div>";
              

                param[0] = strPageContent;
                // Every caller appends JSEndCodeForHeader to this script when writing the page.
                param[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";
               
                return param;
            }

        }

        /// <summary>
        /// Builds a table with one column per event and one row per property, the rows grouped into
        /// two collapsible chapters. transNr is the serial number used for the intern-info lookups.
        /// An empty list yields a no-entry message instead.
        /// </summary>
        private string CreateHTMLContentForComplexOverviewpage(List<UDS_DIWA5_EventMem_Entrie> EventsList,int transNr)
        {
            if (EventsList.Count > 0)
            {
                InternInfoManager IntmManager = new InternInfoManager();
                bool addLinkIntInfo = false;
                int addNrOfRows = 0;
                // The extra intern-info row exists only if the permission read in the constructor
                // is set and the manager has any entries at all. addNrOfRows then shifts every row
                // from 5 on by one.
                if (showInternInfo && IntmManager.InfoList.Count > 0)
                {
                    addNrOfRows = 1;
                    addLinkIntInfo = true;
                }
                // The table has 29 rows without the extra row and 30 with it. Column 0 holds the
                // legend and columns 1..n the events, so 3 events give 4 columns.
                HtmlTabField[,] strHeader = new HtmlTabField[29 + addNrOfRows, EventsList.Count + 1];
                HtmlTabMergeRow[] strMerge = new HtmlTabMergeRow[2];
                List<HTMLTableBodyArea> BodyArea = new List<HTMLTableBodyArea>();

                if (EvINImanager == null)
                    EvINImanager = new EventINIManager();

                // A single event gets 500 and ShortPage false, more events get 100 and true. Both
                // values go straight to HTMLWriter.Table.
                bool ShortPage = true;
                int PictureWidth = 100;
                if (EventsList.Count == 1)
                {
                    ShortPage = false;
                    PictureWidth = 500;
                }

                // Rows 0 and 1 carry no legend text; row 1 holds the priority and activity images
                // per event.
                strHeader[0, 0].value = "";
                strHeader[1, 0].value = "";
                strHeader[2, 0].value = rm.GetString("FaultNumber");
                strHeader[3, 0].value = rm.GetString("FaultCode");
                strHeader[4, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                // Row 5 is the intern-info row only when addLinkIntInfo is set; otherwise row 5 is
                // the fault location row.
                if (addLinkIntInfo)
                {
                    strHeader[5, 0].value = rm.GetString("InterneInfosEM");
                }
                strHeader[5 + addNrOfRows, 0].value = rm.GetString("FaultLoc");
                strHeader[6 + addNrOfRows, 0].value = rm.GetString("FaultType");
                strHeader[7 + addNrOfRows, 0].value = rm.GetString("EM_State");
                strHeader[8 + addNrOfRows, 0].value = rm.GetString("Occurance");
                strHeader[9 + addNrOfRows, 0].value = rm.GetString("PrioLevel");
                strHeader[10 + addNrOfRows, 0].value = rm.GetString("PrioDesc");
                // The description chapter header is itself a small expander table, and its row is
                // merged across all columns below.
                strHeader[11 + addNrOfRows, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_EventDesc"), IDchapterEventDescription);
                strHeader[12 + addNrOfRows, 0].value = rm.GetString("EM_SetCond");
                strHeader[13 + addNrOfRows, 0].value = rm.GetString("EM_TestCond");
                strHeader[14 + addNrOfRows, 0].value = rm.GetString("EM_AddInfo");
                strHeader[15 + addNrOfRows, 0].value = rm.GetString("EM_SystemResponse");
                strHeader[16 + addNrOfRows, 0].value = rm.GetString("EM_Causes");
                strHeader[17 + addNrOfRows, 0].value = rm.GetString("EM_Instruct");
                strHeader[18 + addNrOfRows, 0].value = CreateEventMemOVerviewTableToggelChapter(rm.GetString("EM_Timing"), IDchapterEventTiming);
                // The two time-flag sub-headings sit in column 1, not column 0. The event loop
                // only sets alignment in these rows, so the text stays in the first event column.
                strHeader[19 + addNrOfRows, 1].value = rm.GetString("EM_TimeFlags1");
                strHeader[20 + addNrOfRows, 0].value = rm.GetString("EM_Between");
                strHeader[21 + addNrOfRows, 0].value = rm.GetString("EM_After");
                strHeader[22 + addNrOfRows, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                strHeader[23 + addNrOfRows, 0].value = rm.GetString("EM_Mileage");
                strHeader[24 + addNrOfRows, 1].value = rm.GetString("EM_TimeFlags2");
                strHeader[25 + addNrOfRows, 0].value = rm.GetString("EM_Between");
                strHeader[26 + addNrOfRows, 0].value = rm.GetString("EM_After");
                strHeader[27 + addNrOfRows, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                strHeader[28 + addNrOfRows, 0].value = rm.GetString("EM_Mileage");


                // Formats for the legend column. The blue style marks the number row and the two
                // chapter header rows.
                strHeader[0, 0].format = Constant.FormatEmptyValue;
                strHeader[1, 0].format = Constant.FormatEmptyValue;
                strHeader[2, 0].format = Constant.FormatHLegendBlueBright;
                strHeader[3, 0].format = Constant.FormatVLegendeBright;
                strHeader[4, 0].format = Constant.FormatVLegendeBright;
                strHeader[5, 0].format = Constant.FormatVLegendeBright;
                strHeader[5 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[6 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[7 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[8 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[9 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[10 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[11 + addNrOfRows, 0].format = Constant.FormatHLegendBlueBright;
                strHeader[12 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[13 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[14 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[15 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[16 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[17 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[18 + addNrOfRows, 0].format = Constant.FormatHLegendBlueBright;
                strHeader[19 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[20 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[20 + addNrOfRows, 1].format = Constant.FormatHLegendBlueBright;
                strHeader[21 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[22 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[23 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[24 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[25 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[26 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[26 + addNrOfRows, 1].format = Constant.FormatHLegendBlueBright;
                strHeader[27 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;
                strHeader[28 + addNrOfRows, 0].format = Constant.FormatVLegendeBright;



                // Column i+1 belongs to event i, and the INI data is fetched once per event.
                for (int i = 0; i < EventsList.Count; i++)
                {
                    bool addtionalLineWithIntInfo = false;
                    EventINIDesciprtionData EvINIData = EvINImanager.GetEventINIData(EventsList[i].DTC * 256 + EventsList[i].TypOfEvent, ECUHardwareTyp.DIWA6_UDS_ECU, ProjectTyp.UDS_DIWA6, "???" ,ReplaceList);

                    strHeader[0, i + 1].value = "";
                    // Priority image followed by the active/inactive image.
                    strHeader[1, i + 1].value = GetPrioImageString(EventsList[i].Priority) + GetActiveImageString(EventsList[i].StatusOfDTC);
                    // The number here is the column position, not the stored NumberOfDTC: the
                    // third column reads "N° 3 / " followed by the category text keyed through
                    // GetPrioTextINICode.
                    strHeader[2, i + 1].value = "N° " + (i + 1).ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsList[i].Priority));

                    // Without valid INI data, the raw code replaces the formatted code and the
                    // descriptive rows show "n.a.".
                    if (EvINIData.DataIsValid)
                    {
                        strHeader[3, i + 1].value = EvINIData.FaultCodeHex;
                        strHeader[4, i + 1].value = GetRepairManualLinksString(EvINIData.FaultCodeHex);
                        if (addLinkIntInfo)
                        {
                            // The hex fault-code string is read big-endian into an int, so intern
                            // infos can be queried by DTC and serial number.
                            int dtc = VALLAREX.BasicApplicationLayer.Converter.Converter.strHex2Int32(EvINIData.FaultCodeHex, Endian.BigEndian);
                            List<InternInformation> lstII = IntmManager.GetInfosForDTC(dtc, transNr);
                            string stb = "";
                            if (lstII.Count > 0)
                            {
                                
                                string pathIIFolder =VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathInternInfos;
                                addtionalLineWithIntInfo = true;
                                // Exactly "de" selects the German PDF folder; all other languages
                                // use the English one.
                                if (language == "de")
                                {
                                    pathIIFolder = Path.Combine(pathIIFolder, "de");
                                }
                                else
                                {
                                    pathIIFolder = Path.Combine(pathIIFolder, "en");
                                }

                                string pathIIFile = "";
                                // Each info gets a link when <folder>/<Name>.pdf exists and
                                // otherwise shows just its name. Entries are separated by line
                                // breaks.
                                foreach (InternInformation item in lstII)
                                {
                                    pathIIFile = Path.Combine(pathIIFolder, item.Name + ".pdf");
                                    if (System.IO.File.Exists(pathIIFile))
                                    {
                                        stb = stb + "<a target='_blank' href='File:///" + pathIIFile + " ' >" + item.Name + "</a></br>";
                                    }
                                    else                                    
                                        stb = stb + item.Name + "</br>";
                                }

                                strHeader[5, i + 1].value = stb;
                            }
                            else
                            {
                                // The intern-info row still needs a value for events that have no
                                // entries.
                                strHeader[5, i + 1].value = rm.GetString("No_II");
                            }
                        }
                        strHeader[5 + addNrOfRows, i + 1].value = EvINIData.FaultLocation;
                        strHeader[6 + addNrOfRows, i + 1].value = EvINIData.FaultType;
                        strHeader[7 + addNrOfRows, i + 1].value = GetEventStateString(EventsList[i].StatusOfDTC);
                        // Counters from 0 to 255 are shown as they are, larger ones as " > 255",
                        // negative ones as "n.a."; 300, for example, shows " > 255".
                        if ((EventsList[i].OccurenceCounter <= 255)&&(EventsList[i].OccurenceCounter >=0))
                            strHeader[8 + addNrOfRows, i + 1].value = EventsList[i].OccurenceCounter.ToString();
                        else
                            if (EventsList[i].OccurenceCounter > 255)
                                strHeader[8 + addNrOfRows, i + 1].value = " > 255";
                            else
                            strHeader[8 + addNrOfRows, i + 1].value = "n.a.";
                        // Priority as a single digit. D1 is only a minimum width, so larger values
                        // still print in full.
                        strHeader[9 + addNrOfRows, i + 1].value = EventsList[i].Priority.ToString("D1");
                        // For priorities 1..8 the text key is "ID" plus priority+10 in six digits,
                        // so priority 3 gives "ID000013". Any other priority shows "n.a.".
                        if ((EventsList[i].Priority > 0) && (EventsList[i].Priority < 9))
                            strHeader[10 + addNrOfRows, i + 1].value = rm.GetString("ID" + (EventsList[i].Priority + 10).ToString("D6"));
                        else
                            strHeader[10 + addNrOfRows, i + 1].value = "n.a.";

                        strHeader[12 + addNrOfRows, i + 1].value = EvINIData.SetConditions;
                        strHeader[13 + addNrOfRows, i + 1].value = EvINIData.TestConditions;
                        // The same "???" passed to GetEventINIData is replaced by a space here.
                        strHeader[14 + addNrOfRows, i + 1].value = EvINIData.VersionsInformation.Replace("???", " ");
                        strHeader[15 + addNrOfRows, i + 1].value = EvINIData.SystemResponse;
                        strHeader[16 + addNrOfRows, i + 1].value = EvINIData.PossibleCauses;
                        strHeader[17 + addNrOfRows, i + 1].value = EvINIData.Instruction;

                    }
                    else
                    {
                        // The code is printed as six hex digits of DTC*256+TypOfEvent.
                        strHeader[3, i + 1].value = (EventsList[i].DTC * 256 + EventsList[i].TypOfEvent).ToString("X6");

                        // Rows 4 up to 16+addNrOfRows get "n.a.", which covers the intern-info row
                        // when it exists.
                        for (int j = 4; j < 17 + addNrOfRows; j++)
                        {
                            strHeader[j, i + 1].value = "n.a.";
                        }
                    }

                    // The timing rows are filled whether or not the INI data is valid. First
                    // occurrence goes to rows 20..23 and last disappearance to rows 25..28, each
                    // plus the shift.
                    strHeader[20 + addNrOfRows, i + 1].value = GetTimeRiseFallString(EventsList[i].TimerFromEventToRequestAtFirstOcc, TimeImageSources.TimeStart1);
                    strHeader[21 + addNrOfRows, i + 1].value = GetTimeRiseFallString(EventsList[i].TimerFromStartToEventAtFirstOcc, TimeImageSources.TimeStart2);
                    strHeader[22 + addNrOfRows, i + 1].value = GetTimeDateString(EventsList[i].YearAtFirstOcc, EventsList[i].MonthAtFirstOcc, EventsList[i].DayAtFirstOcc,
                        EventsList[i].HoursAtFirstOcc, EventsList[i].MinutesAtFirstOcc, EventsList[i].SecondsAtFirstOcc, TimeImageSources.TimeDate);
                    strHeader[23 + addNrOfRows, i + 1].value = GetMilageString(EventsList[i].MileageAtFirstOcc);

                    strHeader[25 + addNrOfRows, i + 1].value = GetTimeRiseFallString(EventsList[i].TimerFromEventToRequestAtLastDisappearancec, TimeImageSources.TimeStart1);
                    strHeader[26 + addNrOfRows, i + 1].value = GetTimeRiseFallString(EventsList[i].TimerFromStartToEventAtLastDisappearance, TimeImageSources.TimeEnd2);
                    strHeader[27 + addNrOfRows, i + 1].value = GetTimeDateString(EventsList[i].YearAtLastDisappearance, EventsList[i].MonthAtLastDisappearance, EventsList[i].DayAtLastDisappearance,
                       EventsList[i].HoursAtLastDisappearance, EventsList[i].MinutesAtLastDisappearance, EventsList[i].SecondsAtLastDisappearance, TimeImageSources.TimeDate);
                    strHeader[28 + addNrOfRows, i + 1].value = GetMilageString(EventsList[i].MileageAtLastDisappearance);


                    // Value formats per event column. The chapter header rows 11 and 18 (plus the
                    // shift) are skipped here; they are merged across the columns.
                    strHeader[0, i + 1].format = Constant.FormatEmptyValue;
                    strHeader[1, i + 1].format = Constant.FormatEmptyValue;
                    strHeader[2, i + 1].format = Constant.FormatHLegendBlueBright;
                    strHeader[3, i + 1].format = Constant.FormatValueBright250;
                    strHeader[4, i + 1].format = Constant.FormatValueBright250;
                    strHeader[5, i + 1].format = Constant.FormatValueBright250;
                    strHeader[5 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[6 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[7 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[8 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[9 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[10 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[12 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[13 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[14 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[15 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[16 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[17 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    // Only alignment is set for the sub-heading rows, so the text placed in column
                    // 1 keeps its value.
                    strHeader[19 + addNrOfRows, i + 1].format.align = Alignment.l;
                    strHeader[20 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[21 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[22 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[23 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[20 + addNrOfRows, i + 1].format.align = Alignment.c;
                    strHeader[21 + addNrOfRows, i + 1].format.align = Alignment.c;
                    strHeader[22 + addNrOfRows, i + 1].format.align = Alignment.c;
                    strHeader[23 + addNrOfRows, i + 1].format.align = Alignment.c;

                    strHeader[25 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[26 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[27 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[28 + addNrOfRows, i + 1].format = Constant.FormatValueBright250;
                    strHeader[24 + addNrOfRows, i + 1].format.align = Alignment.l;
                    strHeader[25 + addNrOfRows, i + 1].format.align = Alignment.c;
                    strHeader[26 + addNrOfRows, i + 1].format.align = Alignment.c;
                    strHeader[27 + addNrOfRows, i + 1].format.align = Alignment.c;
                    strHeader[28 + addNrOfRows, i + 1].format.align = Alignment.c;

                    // Event columns with intern infos use the highlight style on that row,
                    // replacing the value style set above.
                    if (addtionalLineWithIntInfo)
                    {
                        strHeader[5, i + 1].format = Constant.FormatHLegendBlueII;
                        strHeader[5, i + 1].format = Constant.FormatHLegendBlueII;
                    }
                }

                // The two chapter header rows span the whole table width, legend column included.
                strMerge[0].row = 11 + addNrOfRows;
                strMerge[0].startpos = 0;
                strMerge[0].NumberOfCells = EventsList.Count + 1;
                strMerge[1].row = 18 + addNrOfRows;
                strMerge[1].startpos = 0;
                strMerge[1].NumberOfCells = EventsList.Count + 1;


                // Body areas tie the description rows 12..17 and the timing rows 19..28 (plus the
                // shift) to the IDs that the expander headers toggle.
                HTMLTableBodyArea Event1 = new HTMLTableBodyArea();
                Event1.StartRow = 12 + addNrOfRows;
                Event1.EndRow = 17 + addNrOfRows;
                Event1.ID = IDchapterEventDescription;
                BodyArea.Add(Event1);

                HTMLTableBodyArea Event3 = new HTMLTableBodyArea();
                Event3.StartRow = 19 + addNrOfRows;
                Event3.EndRow = 28 + addNrOfRows;
                Event3.ID = IDchapterEventTiming;
                BodyArea.Add(Event3);

                // Each call appends two more script tags to the field instead of replacing it.
                // They are emitted when a page is written with JSSpecealScriptOverviewTable.
                JSSpecealScriptOverviewTable = JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventDescription + "' ,2);</script>";
                JSSpecealScriptOverviewTable = JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + IDchapterEventTiming + "' ,2);</script>";

                return HTMLWriter.Table(strHeader, 0, 0, PictureWidth, ShortPage, strMerge, BodyArea).ToString();
            }
            else
            {
                // An empty list produces a message instead of a table, and no scripts are
                // appended.
                return HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
            }
        }

        /// <summary>
        /// Returns a one-row table whose two cells both call ToggleEventMemChapter(IDname, 1) when
        /// clicked. The first cell shows two icon divs, the second the title.
        /// </summary>
        private string CreateEventMemOVerviewTableToggelChapter(string Title, string IDname)
        {            
            string filePath = Path.Combine(FileNameMapping.Instance.PathReports,"Images");
            string strCloseImage = Path.Combine(filePath, ResourceReportFilenames.FilenameCloseHeaderIcon);
            string strOpenImage = Path.Combine(filePath, ResourceReportFilenames.FilenameOpenHeaderIcon);

            HtmlTabField[,] strHeader = new HtmlTabField[1, 2];                     
            // The div with suffix HeaderOpen holds the close icon, and the one with suffix
            // HeaderClose holds the open icon.
            strHeader[0, 0].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\"><div  id=\"" + IDname + "HeaderOpen\"> <img alt='Expander' border='0' src=\"File:///" + strCloseImage + "\" ></div><div  id=\"" + IDname + "HeaderClose\"> <img alt='Expander' border='0' src=\"File:///" + strOpenImage + "\" ></div></a>";
            strHeader[0, 0].format.align = Alignment.l;
            strHeader[0, 0].format.valign = Valignment.m;
            // The icon cell gets a fixed width of 30 with prozent false; the title cell keeps its
            // default width.
            strHeader[0, 0].format.width = 30;
            strHeader[0, 0].format.prozent = false;

            strHeader[0, 1].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\">"+ Title+ "</a>";

            strHeader[0, 1].format.align = Alignment.l;
            strHeader[0, 1].format.valign = Valignment.m;
            
            // The table ID is "TableID" plus IDname, for example "TableIDIDEventTiming".
            return HTMLWriter.Table(strHeader, "TableID" + IDname).ToString();

        
        }

        /// <summary>
        /// Three tabs that run script handlers instead of following links. Their IDs match the
        /// block IDs built in CreateHTMLContentForSingleEvent.
        /// </summary>
        private string GetHTMLCodeEventRegTabs()
        {
            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageDesc = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageDesc.Name = rm.GetString("EM_EventDesc");
            // The odd numbers 1, 3 and 5 are used throughout, for tabs, handlers and blocks alike.
            TabpageDesc.Link = "ShowEMB1()";
            TabpageDesc.Current = true;
            TabpageDesc.ID = "EventMemTabID1";

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageTime = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageTime.Name = rm.GetString("EM_Timing");
            TabpageTime.Link = "ShowEMB3()";
            TabpageTime.ID = "EventMemTabID3";

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageAdditional = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageAdditional.Name = rm.GetString("EM_SPNprio");
            TabpageAdditional.Link = "ShowEMB5()";
            TabpageAdditional.ID = "EventMemTabID5";

            List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabpageList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();
            TabpageList.Add(TabpageDesc);
            TabpageList.Add(TabpageTime);
            TabpageList.Add(TabpageAdditional);        

            // The second argument true is passed only here, for these script-driven tabs.
            return HTMLWriter.TabControl(TabpageList, true).ToString();
        }


        /// <summary>
        /// Short two-column table at the top of every detail page: number, code, repair link,
        /// optional intern infos, location, type, state, priority and occurrence. Errors are logged
        /// and replaced by a not-available message.
        /// </summary>
        private string GetHTMLCodeEventOverviewTab(UDS_DIWA5_EventMem_Entrie Event, EventINIDesciprtionData eventData,int transNr)
        {
            try
            {
                InternInfoManager IntmManager = new InternInfoManager();
                bool addLinkIntInfoValues = false;
                bool addLinkIntInfo = false;
                int addNrOfRows = 0;
                // Same rule as the overview table: the extra row needs the permission and a
                // non-empty info list.
                if (showInternInfo && IntmManager.InfoList.Count > 0)
                {
                    addNrOfRows = 1;
                    addLinkIntInfo = true;
                }

                // 8 rows without intern infos and 9 with them; rows from 3 on shift by
                // addNrOfRows.
                HtmlTabField[,] strHeader = new HtmlTabField[8 + addNrOfRows, 2];
                strHeader[0, 0].value = rm.GetString("FaultNumber");
                strHeader[1, 0].value = rm.GetString("FaultCode");
                strHeader[2, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                if (addLinkIntInfo)
                {
                    strHeader[3, 0].value = rm.GetString("InterneInfosEM");
                }

                strHeader[3 + addNrOfRows, 0].value = rm.GetString("FaultLoc");
                strHeader[4 + addNrOfRows, 0].value = rm.GetString("FaultType");
                strHeader[5 + addNrOfRows, 0].value = rm.GetString("EM_State");
                strHeader[6 + addNrOfRows, 0].value = rm.GetString("PrioLevel");
                strHeader[7 + addNrOfRows, 0].value = rm.GetString("Occurance");

                // Uses the stored NumberOfDTC, that is the position assigned by the last filtering
                // loop, not a position in the category list.
                strHeader[0, 1].value = "N° " + Event.NumberOfDTC.ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(Event.Priority));
                if (eventData.DataIsValid)
                {
                    strHeader[1, 1].value = eventData.FaultCodeHex;
                    strHeader[2, 1].value = GetRepairManualLinksString(eventData.FaultCodeHex);
                    if (addLinkIntInfo)
                    {
                        int dtc = VALLAREX.BasicApplicationLayer.Converter.Converter.strHex2Int32(eventData.FaultCodeHex, Endian.BigEndian);
                        List<InternInformation> lstII = IntmManager.GetInfosForDTC(dtc, transNr);
                        if (lstII.Count>0)
                        {
                            addLinkIntInfoValues = true;
                            string pathIIFolder =VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathInternInfos;
                            string stb = "";
                            string pathIIFile = "";
                            // German text uses DescDE, any other language DescEN. File links are
                            // built as in the overview table, each entry showing name and
                            // description.
                            if (language == "de")
                            {
                                pathIIFolder = Path.Combine(pathIIFolder, "de");
                                foreach (InternInformation item in lstII)
                                {
                                    pathIIFile = Path.Combine(pathIIFolder, item.Name + ".pdf");
                                    if (System.IO.File.Exists(pathIIFile))
                                    {
                                        stb = stb + "<a target='_blank' href='File:///" + pathIIFile + " ' >" + item.Name + ": " + item.DescDE + "</a></br>";
                                    }
                                    else
                                    {
                                        stb = stb + item.Name + ": " + item.DescDE + "</br>";
                                    }
                                    
                                }
                            }
                            else
                            {
                                pathIIFolder = Path.Combine(pathIIFolder, "en");
                                foreach (InternInformation item in lstII)
                                {
                                    pathIIFile = Path.Combine(pathIIFolder, item.Name + ".pdf");
                                    if (System.IO.File.Exists(pathIIFile))
                                    {
                                        stb = stb + "<a href='File:///" + pathIIFile + " ' target='blank' >" + item.Name + ": " + item.DescEN + "</a></br>";
                                    }
                                    else
                                    {
                                        stb = stb + item.Name + ": " + item.DescEN + "</br>";
                                    }
                                }
                            }
                            // The intern-info cell in row 3 is only written when that row exists.
                            strHeader[3, 1].value = stb;
                        }
                        else
                        {
                            strHeader[3, 1].value = rm.GetString("No_II");
                        }
                    }
                    strHeader[3 + addNrOfRows, 1].value = eventData.FaultLocation;
                    strHeader[4 + addNrOfRows, 1].value = eventData.FaultType;
                    strHeader[5 + addNrOfRows, 1].value = GetEventStateString(Event.StatusOfDTC);
                    strHeader[6 + addNrOfRows, 1].value = Event.Priority.ToString("D1");
                }
                else
                {
                    // Without valid data every value row from 1 on gets "n.a."; the occurrence row
                    // is filled afterwards in both cases.
                    for (int i = 1; i < (strHeader.GetLength(0)); i++)
                    {
                        strHeader[i, 1].value = "n.a.";
                    }
                }

               
                // Occurrence is shown in both branches: 0..255 as a number, above 255 as "> 255",
                // negative as "n.a.".
                if ((Event.OccurenceCounter <= 255) && (Event.OccurenceCounter >= 0))
                    strHeader[7 + addNrOfRows, 1].value = Event.OccurenceCounter.ToString();
                else
                    if (Event.OccurenceCounter > 255)
                        strHeader[7 + addNrOfRows, 1].value = "> 255";
                    else
                        strHeader[7 + addNrOfRows, 1].value = "n.a.";

                //Format zuweisung
                for (int i = 0; i < strHeader.GetLength(0); i++)
                {
                    // Row 0 uses the blue header style in both columns. All other rows use the
                    // legend style on the left and the white value style on the right.
                    if (i == 0)
                    {
                        strHeader[i, 0].format = Constant.FormatHLegendBlueBright;
                        strHeader[i, 1].format = Constant.FormatHLegendBlueBright;
                    }
                    else
                    {
                        strHeader[i, 0].format = Constant.FormatVLegendeBright;
                        strHeader[i, 1].format = Constant.FormatWhiteValueEM;
                    }
                }

                // The highlight replaces the style the loop set, so it has to come after the loop.
                if (addLinkIntInfoValues)
                {
                    strHeader[3, 0].format = Constant.FormatHLegendBlueII;
                    strHeader[3, 1].format = Constant.FormatHLegendBlueII;
                }
                return HTMLWriter.Table(strHeader, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                return HTMLWriter.CreateMessage(rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
            }
        }


        /// <summary>
        /// Two-column description table; with invalid INI data every text row reads "n.a.".
        /// </summary>
        private string GetHTMLCodeEventDescriptionTab(UDS_DIWA5_EventMem_Entrie Event, EventINIDesciprtionData eventData)
        {
            try
            {
                HtmlTabField[,] strHeader = new HtmlTabField[7, 2];
                strHeader[0, 0].value = rm.GetString("FaultNumber");
                strHeader[1, 0].value = rm.GetString("EM_SetCond");
                strHeader[2, 0].value = rm.GetString("EM_TestCond");
                strHeader[3, 0].value = rm.GetString("EM_AddInfo");
                strHeader[4, 0].value = rm.GetString("EM_SystemResponse");
                strHeader[5, 0].value = rm.GetString("EM_Causes");
                strHeader[6, 0].value = rm.GetString("EM_Instruct");

                // NumberOfDTC from the filtering loop plus the category text: the second kept
                // event with priority 3 reads "N° 2 / " followed by the fault text.
                strHeader[0, 1].value = "N° " + Event.NumberOfDTC + " / " + rm.GetString("EM" + GetPrioTextINICode(Event.Priority));
                if (eventData.DataIsValid)
                {
                    strHeader[1, 1].value = eventData.SetConditions;
                    strHeader[2, 1].value = eventData.TestConditions;
                    strHeader[3, 1].value = eventData.VersionsInformation.Replace("???", " ");
                    strHeader[4, 1].value = eventData.SystemResponse;
                    strHeader[5, 1].value = eventData.PossibleCauses;
                    strHeader[6, 1].value = eventData.Instruction;
                }
                else
                {
                    strHeader[1, 1].value = "n.a.";
                    strHeader[2, 1].value = "n.a.";
                    strHeader[3, 1].value = "n.a.";
                    strHeader[4, 1].value = "n.a.";
                    strHeader[5, 1].value = "n.a.";
                    strHeader[6, 1].value = "n.a.";
                }

                strHeader[0, 0].format = Constant.FormatHLegendBlueBright;
                strHeader[1, 0].format = Constant.FormatVLegendeBright;
                strHeader[2, 0].format = Constant.FormatVLegendeBright;
                strHeader[3, 0].format = Constant.FormatVLegendeBright;
                strHeader[4, 0].format = Constant.FormatVLegendeBright;
                strHeader[5, 0].format = Constant.FormatVLegendeBright;
                strHeader[6, 0].format = Constant.FormatVLegendeBright;

                strHeader[0, 1].format = Constant.FormatHLegendBlueBright;
                strHeader[1, 1].format = Constant.FormatWhiteValueEM;
                strHeader[2, 1].format = Constant.FormatWhiteValueEM;
                strHeader[3, 1].format = Constant.FormatWhiteValueEM;
                strHeader[4, 1].format = Constant.FormatWhiteValueEM;
                strHeader[5, 1].format = Constant.FormatWhiteValueEM;
                strHeader[6, 1].format = Constant.FormatWhiteValueEM;

                return HTMLWriter.Table(strHeader, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                return HTMLWriter.CreateMessage(rm.GetString("EM_EventDesc") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
            }
        }


        /// <summary>
        /// Writes three PNG images for one event into the Timing folder and returns image tags for
        /// them. The histogram covers all events of AllEventsList, while the two time-flag pictures
        /// show only the given event.
        /// </summary>
        private string GetHTMLCodeEventTiming(UDS_DIWA5_EventMem_Entrie Event, List<UDS_DIWA5_EventMem_Entrie> AllEventsList, string AdditionalFilenamePart)
        {
            // create data for timing overview picture
            EventOverviewPictureEventData[] pictureData = new EventOverviewPictureEventData[AllEventsList.Count];

            // One histogram entry per event of the combined list, in list order.
            for (int i = 0; i < AllEventsList.Count; i++)
            {
                pictureData[i].EventCode = (AllEventsList[i].DTC * 256 + AllEventsList[i].TypOfEvent).ToString("X6");
                // Timers equal to Int32.MaxValue or to either sentinel constant become 0. Other
                // values, negative ones included, pass through unchanged.
                if ((AllEventsList[i].TimerFromEventToRequestAtFirstOcc < Int32.MaxValue) && (AllEventsList[i].TimerFromEventToRequestAtFirstOcc != Constants.i32Error) && (AllEventsList[i].TimerFromEventToRequestAtFirstOcc != Constants.i32NotAvailable))
                    pictureData[i].FirstOccurenceToRead = AllEventsList[i].TimerFromEventToRequestAtFirstOcc;
                else
                    pictureData[i].FirstOccurenceToRead = 0;
                if ((AllEventsList[i].TimerFromEventToRequestAtLastDisappearancec < Int32.MaxValue) && (AllEventsList[i].TimerFromEventToRequestAtLastDisappearancec != Constants.i32Error) && (AllEventsList[i].TimerFromEventToRequestAtLastDisappearancec != Constants.i32NotAvailable))
                    pictureData[i].LastDisappearanceToRead = AllEventsList[i].TimerFromEventToRequestAtLastDisappearancec;
                else
                    pictureData[i].LastDisappearanceToRead = 0;
                // Occurrence counts are clamped to 0..255 for the pictures: 300 becomes 255 and -1
                // becomes 0.
                if ((AllEventsList[i].OccurenceCounter <= 255) && (AllEventsList[i].OccurenceCounter >= 0))
                    pictureData[i].OccurenceCounter = AllEventsList[i].OccurenceCounter;
                else
                    if (AllEventsList[i].OccurenceCounter > 255)
                        pictureData[i].OccurenceCounter = 255;
                    else
                        pictureData[i].OccurenceCounter = 0;
                pictureData[i].Highlight = false;
                // Highlighting goes by combined code, so several entries with the same code are
                // all highlighted.
                if ((AllEventsList[i].DTC * 256 + AllEventsList[i].TypOfEvent) == ((Event.DTC * 256 + Event.TypOfEvent)))
                    pictureData[i].Highlight = true;
            }

            EventTimeFlagsPictureRelative pictureDataRelative = new EventTimeFlagsPictureRelative();
            
            if ((Event.OccurenceCounter <= 255) && (Event.OccurenceCounter >= 0))
                pictureDataRelative.OccurenceCounter = Event.OccurenceCounter;
            else
                if (Event.OccurenceCounter > 255)
                    pictureDataRelative.OccurenceCounter = 255;
                else
                    pictureDataRelative.OccurenceCounter = 0;
            // T1 and T2 are start-to-event times and T3 and T4 event-to-request times, each
            // formatted through GetPictureRelativeTimeString.
            pictureDataRelative.T1 = GetPictureRelativeTimeString(Event.TimerFromStartToEventAtFirstOcc);
            pictureDataRelative.T2 = GetPictureRelativeTimeString(Event.TimerFromStartToEventAtLastDisappearance);
            pictureDataRelative.T3 = GetPictureRelativeTimeString(Event.TimerFromEventToRequestAtFirstOcc);
            pictureDataRelative.T4 = GetPictureRelativeTimeString(Event.TimerFromEventToRequestAtLastDisappearancec);
            // Only the active status sets IsActive; every other status leaves it false.
            if (Event.StatusOfDTC == StatusOfDTC.active)
                pictureDataRelative.IsActive = true;
            else
                pictureDataRelative.IsActive = false;

            EventTimeFlagsPictureAbsolute pictureDataAbsolute = new EventTimeFlagsPictureAbsolute();
            if ((Event.OccurenceCounter <= 255) && (Event.OccurenceCounter >= 0))
                pictureDataAbsolute.OccurenceCounter = Event.OccurenceCounter;
            else
                if (Event.OccurenceCounter > 255)
                    pictureDataAbsolute.OccurenceCounter = 255;
                else
                    pictureDataAbsolute.OccurenceCounter = 0;
            // The absolute picture uses the clock fields and mileage of the first occurrence (1)
            // and of the last disappearance (2).
            pictureDataAbsolute.T1 = GetPictureAbsoluteTimeString(Event.HoursAtFirstOcc, Event.MinutesAtFirstOcc, Event.SecondsAtFirstOcc);
            pictureDataAbsolute.T2 = GetPictureAbsoluteTimeString(Event.HoursAtLastDisappearance, Event.MinutesAtLastDisappearance, Event.SecondsAtLastDisappearance);
            pictureDataAbsolute.D1 = GetPictureAbsoluteDateString(Event.YearAtFirstOcc, Event.MonthAtFirstOcc, Event.DayAtFirstOcc);
            pictureDataAbsolute.D2 = GetPictureAbsoluteDateString(Event.YearAtLastDisappearance, Event.MonthAtLastDisappearance, Event.DayAtLastDisappearance);
            pictureDataAbsolute.KM1 = GetMilageString(Event.MileageAtFirstOcc);
            pictureDataAbsolute.KM2 = GetMilageString(Event.MileageAtLastDisappearance);
            if (Event.StatusOfDTC == StatusOfDTC.active)
                pictureDataAbsolute.IsActive = true;
            else
                pictureDataAbsolute.IsActive = false;

            // File name is base plus prefix plus NumberOfDTC plus Priority plus ".png". The third
            // kept active event with priority 7, for example, gives "EventOverviewChrono37.png".
            string filenameEventHistogram = "EventOverview" + AdditionalFilenamePart;
            string filenameEventImageAbsolute = "EventTimingFlagsAbsolute" + AdditionalFilenamePart;
            string filenameEventImageRelative = "EventTimingFlagsRelative" + AdditionalFilenamePart;

            // Directory.CreateDirectory does nothing when the folder already exists, so it can run
            // for every event.
            string path = Path.Combine(strPathHTMLReport, "Timing");
            Directory.CreateDirectory(path);

            ReportPicture.CreatePictureEventTimimingHistogram(pictureData, Path.Combine(path, filenameEventHistogram  + Event.NumberOfDTC.ToString() + Event.Priority.ToString() + ".png"));
            ReportPicture.CreatePictureTimeFlagsRelative(pictureDataRelative, Path.Combine(path, filenameEventImageRelative + Event.NumberOfDTC.ToString() + Event.Priority.ToString() + ".png"));
            ReportPicture.CreatePictureTimeFlagsAbsolute(pictureDataAbsolute, Path.Combine(path , filenameEventImageAbsolute   + Event.NumberOfDTC.ToString() + Event.Priority.ToString() + ".png"));

            // The tags appear in the order relative, absolute, histogram, which differs from the
            // order in which the files were written.
            return  "<br>" +HTMLWriter.TagImg("File:///" + Path.Combine(path, filenameEventImageRelative + Event.NumberOfDTC.ToString() + Event.Priority.ToString() + ".png")) +
                     "<br><br>"+ HTMLWriter.TagImg("File:///" + Path.Combine(path, filenameEventImageAbsolute   + Event.NumberOfDTC.ToString() + Event.Priority.ToString() + ".png")) +
                    "<br><br>"+ HTMLWriter.TagImg("File:///" + Path.Combine(path, filenameEventHistogram  + Event.NumberOfDTC.ToString() + Event.Priority.ToString() + ".png"));

        }


        /// <summary>
        /// Builds two tables for one event. The first shows codes per OEM column, taken from the
        /// event table of the ECU's software version. The second shows SPN, FMI and priority of the
        /// first OEM column across every available software version.
        /// </summary>
        private string GetHTMLCodeAdditionFMITabs(int EventNr, string Software, UDS_DIWA5_EventMem_Entrie Event)
        {
            // 6 rows (header, SPN, FMI, Priority, Severity, SelfHealing) by 7 columns (legend plus
            // six OEM columns).
            HtmlTabField[,] strHeader = new HtmlTabField[6, 7];
            EventTabManager tabManager = new EventTabManager();
            // These lookups sit outside the try, so their exceptions go to the caller instead of
            // turning into the message below.
            List<string> Sofwares = tabManager.GetAvailableSoftwareVersions();
            EventTabData TabData = tabManager.GetEventTabData(Software, null);

            string strHTMLContent = "";
            try
            {
                //###### 12345678901234567890
                //   #  OEM    | Zenririx | MAN | TORRONIX ...
                //   #  SPN    | xxxxx | xxx | xxxxx
                //   #  FMI    |   xx  | xxx | xxxxx
                //   #  Prio   |    x  |  xx |  xxxx
                //   #  Sever. |    x  |  xx |  xxxx
                //   #  HSelf. |    x  |  xx |  xxxx
                strHeader[0, 0].value = "OEM";
                strHeader[0, 1].value = "Zenririx";
                strHeader[0, 2].value = "MAN";
                strHeader[0, 3].value = "TORRONIX";
                strHeader[0, 4].value = "SollaRex";
                strHeader[0, 5].value = "Ixrano";
                strHeader[0, 6].value = "Braritia";

                // Row labels in column 0, matching the values filled per column below.
                strHeader[1, 0].value = "SPN";
                strHeader[2, 0].value = "FMI";
                strHeader[3, 0].value = "Priority";
                strHeader[4, 0].value = "Severity";
                strHeader[5, 0].value = "SelfHealing";

                // The header row and the legend column get the blue style, and the header row also
                // gets a fixed width of 150 with prozent false. All other cells get the value
                // style.
                for (int row = 0; row < strHeader.GetLength(0); row++)
                {
                    for (int line = 0; line < strHeader.GetLength(1); line++)
                    {
                        if ((row == 0) || (line == 0))
                        {
                            strHeader[row, line].format = Constant.FormatHLegendBlueBright;
                            if (row == 0)
                            {
                                strHeader[row, line].format.width = 150;
                                strHeader[row, line].format.prozent = false;
                            }
                        }
                        else
                        {
                            strHeader[row, line].format = Constant.FormatValueBright250;
                        }
                    }
                }

                // Runs before the real values are written, so any value set below takes the place
                // of what it put in.
                strHeader = CommonFunctions.GetNATabValues(strHeader);
                if (TabData.DataIsOK)
                {
                    // Same combined code as elsewhere: DTC*256+TypOfEvent.
                    int EventCode = Event.DTC * 256 + Event.TypOfEvent;

                    // Find returns the first matching entry, or null when the code is missing.
                    EventTabEntrie entry = TabData.EventTabDataList.Find(Entrie => Entrie.EventCode == EventCode);

                    // Without an entry, the table keeps the content it got from GetNATabValues.
                    if (entry != null)
                    {
                        // Zenririx, MAN and Torronix SPN/FMI are shown in hex; SollaRex values are
                        // shown in decimal.
                        strHeader[1, 1].value = "0x" + entry.SPNZenririx.ToString("X4");
                        strHeader[2, 1].value = "0x" + entry.FMIZenririx.ToString("X2");
                        // Priorities use two digits, so 3 gives "03". SPN uses four hex digits and
                        // FMI two, so SPN 0xA1 reads "0x00A1".
                        strHeader[3, 1].value = entry.PriorityZenririx.ToString("D2");

                        strHeader[1, 2].value = "0x" + entry.SPNMAN.ToString("X4");
                        strHeader[2, 2].value = "0x" + entry.FMIMAN.ToString("X2");
                        strHeader[3, 2].value = entry.PriorityMAN.ToString("D2");

                        strHeader[1, 3].value = "0x" + entry.SPNTorronix.ToString("X4");
                        strHeader[2, 3].value = "0x" + entry.FMITorronix.ToString("X2");
                        strHeader[3, 3].value = entry.PriorityTorronix.ToString("D2");

                        // Column 4 is shown in plain decimal without a prefix.
                        strHeader[1, 4].value = entry.SPNSollaRex.ToString();
                        strHeader[2, 4].value = entry.FMISollaRex.ToString();
                        strHeader[3, 4].value = entry.PrioritySollaRex.ToString("D2");

                        // Severity, self-healing and the last two columns come only from
                        // UDSDataTab; without it those cells keep their earlier values.
                        if (entry.UDSDataTab != null)
                        {

                            // Severity and self-healing of column 1 are printed without an
                            // availability check.
                            strHeader[4, 1].value = entry.UDSDataTab.SeverityZenririx.ToString("D2");
                            strHeader[5, 1].value = entry.UDSDataTab.SelfHealingZenririx.ToString("D2");

                            // The other columns show "n.a." wherever CheckAvailable rejects the
                            // value.
                            strHeader[4, 2].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SeverityMAN) ? entry.UDSDataTab.SeverityMAN.ToString("D2") : "n.a.";
                            strHeader[5, 2].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SelfHealingMAN) ? entry.UDSDataTab.SelfHealingMAN.ToString("D2") : "n.a.";

                            strHeader[4, 3].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SeverityTorronix) ? entry.UDSDataTab.SeverityTorronix.ToString("D2") : "n.a.";
                            strHeader[5, 3].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SelfHealingTorronix) ? entry.UDSDataTab.SelfHealingTorronix.ToString("D2") : "n.a.";

                            strHeader[4, 4].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SeveritySollaRex) ? entry.UDSDataTab.SeveritySollaRex.ToString("D2") : "n.a.";
                            strHeader[5, 4].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SelfHealingSollaRex) ? entry.UDSDataTab.SelfHealingSollaRex.ToString("D2") : "n.a.";

                            // Priority in column 5 is always "n.a."; its SPN and FMI cells are not
                            // written here.
                            strHeader[3, 5].value = "n.a.";
                            strHeader[4, 5].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SeverityIxrano) ? entry.UDSDataTab.SeverityIxrano.ToString("D2") : "n.a.";
                            strHeader[5, 5].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SelfHealingIxrano) ? entry.UDSDataTab.SelfHealingIxrano.ToString("D2") : "n.a.";

                            strHeader[1, 6].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SPNBraritia) ? entry.UDSDataTab.SPNBraritia.ToString("D2") : "n.a.";
                            strHeader[2, 6].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.FMIBraritia) ? entry.UDSDataTab.FMIBraritia.ToString("D2") : "n.a.";
                            strHeader[3, 6].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.PriorityBraritia) ? entry.UDSDataTab.PriorityBraritia.ToString("D2") : "n.a.";
                            strHeader[4, 6].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SeverityBraritia) ? entry.UDSDataTab.SeverityBraritia.ToString("D2") : "n.a.";
                            strHeader[5, 6].value = CommonFunctions.CheckAvailable(entry.UDSDataTab.SelfHealingBraritia) ? entry.UDSDataTab.SelfHealingBraritia.ToString("D2") : "n.a.";
                        }
                    }

                }
                // Fixed width 750, with false passed as the last argument.
                strHTMLContent = HTMLWriter.Table(strHeader, 0, 0, 750, false).ToString();



                // One row per available software version, plus the header row.
                HtmlTabField[,] strHeader2 = new HtmlTabField[Sofwares.Count + 1, 5];
                int strID;
                strID = Event.DTC * 256 + Event.TypOfEvent;
                for (int row = 1; row < strHeader2.GetLength(0); row++)
                {
                    strHeader2[row, 0].format = Constant.FormatValueBright250;
                    strHeader2[row, 0].value = Sofwares[row - 1];

                    // Each row looks up the entry in the event table of that row's software version.
                    EventTabData rowTabData = tabManager.GetEventTabData(Sofwares[row - 1], null);
                    // Each row's entry is searched in that version's own table by the same
                    // combined code.
                    EventTabEntrie entr = rowTabData.EventTabDataList.Find(Entrie => Entrie.EventCode == strID);
                    if (entr != null)
                    {
                        strHeader2[row, 1].format = Constant.FormatValueBright250;
                        strHeader2[row, 1].value = "0x" + entr.SPNZenririx.ToString("X4");
                        strHeader2[row, 2].format = Constant.FormatValueBright250;
                        strHeader2[row, 2].value = "0x" + entr.FMIZenririx.ToString("X2");
                        strHeader2[row, 3].format = Constant.FormatValueBright250;
                        strHeader2[row, 3].value = entr.PriorityZenririx.ToString("D2");
                        strHeader2[row, 4].format = Constant.FormatValueBright250;
                        // The Lock column shows IsLooked as text.
                        strHeader2[row, 4].value = entr.IsLooked.ToString();

                        // The row of the ECU's own software version is highlighted, but only when
                        // that version has an entry.
                        if (Software == Sofwares[row - 1])
                        {
                            strHeader2[row, 0].format = Constant.FormatHLegendRed;
                            strHeader2[row, 1].format = Constant.FormatHLegendRed;
                            strHeader2[row, 2].format = Constant.FormatHLegendRed;
                            strHeader2[row, 3].format = Constant.FormatHLegendRed;
                            strHeader2[row, 4].format = Constant.FormatHLegendRed;
                        }
                    }
                    else
                    {
                        // Without an entry, the SPN, FMI and priority cells read "n.a." and the
                        // Lock cell is left unset.
                        strHeader2[row, 1].format = Constant.FormatValueBright250;
                        strHeader2[row, 1].value = "n.a.";
                        strHeader2[row, 2].format = Constant.FormatValueBright250;
                        strHeader2[row, 2].value = "n.a.";
                        strHeader2[row, 3].format = Constant.FormatValueBright250;
                        strHeader2[row, 3].value = "n.a.";

                    }
                }

                // The header row is filled after the data rows. The row loop starts at 1, so no
                // cell is set twice.
                strHeader2[0, 0].format = Constant.FormatHLegendBlueBright;
                strHeader2[0, 0].value = "Software-Version:";
                strHeader2[0, 1].format = Constant.FormatHLegendBlueBright;
                strHeader2[0, 1].value = "SPN";
                strHeader2[0, 2].format = Constant.FormatHLegendBlueBright;
                strHeader2[0, 2].value = "FMI";
                strHeader2[0, 3].format = Constant.FormatHLegendBlueBright;
                strHeader2[0, 3].value = "Priority";
                strHeader2[0, 4].format = Constant.FormatHLegendBlueBright;
                strHeader2[0, 4].value = "Lock";


                strHTMLContent = strHTMLContent + "<br>" + HTMLWriter.Table(strHeader2, 0, 0, 750, false).ToString();

                return strHTMLContent;
            }
            catch (Exception ex)
            {
                // Logged and replaced by a message naming the tab.
                objLogger.Log(ex);

                return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
            }
        }

        /// <summary>
        /// Flat table of the whole chronological memory, with no filtering and no extra pages.
        /// </summary>
        private string CreateSimpleEventMemContentWithoutMirrorMemory(UDS_DIWA6_ECUFile dataObject)
        {
            return CreateSimpleEventMemOverviewTab(dataObject.EventMemory.EventMemChrono);
        }


        /// <summary>
        /// Writes the mirror page itself and returns the active page. Each is a two-tab bar
        /// followed by a flat table, and the mirror table is built from the history stack.
        /// </summary>
        private string CreateSimpleEventMemContentWithMirrorMemory(UDS_DIWA6_ECUFile dataObject)
        {
            string strHTMLOverviewPageContent = "";
            string strHTMLOverviewPageContentMirror = "";
            string strHTMLOverviewPage = "";
            string strHTMLOverviewPageMirror = "";

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageActMemory = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageActMemory.Name = rm.GetString("EventMemory");
            TabpageActMemory.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;

            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage TabpageMirrorMemory = new VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage();
            TabpageMirrorMemory.Name = rm.GetString("EM_Mirror");
            // Unlike the complex builder, the mirror tab here links to FilenamePageEventMirror.
            TabpageMirrorMemory.Link = ResourceReportFilenames.FilenamePageEventMirror;

            List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage> TabpageList = new List<VALLAREX.BasicApplicationLayer.IO.HTML.HTMLTabPage>();
            TabpageActMemory.Current = true;
            TabpageMirrorMemory.Current = false;
            TabpageList.Add(TabpageActMemory);
            TabpageList.Add(TabpageMirrorMemory);

            // Rendered before the tab objects are reused with Current flipped for the mirror bar.
            strHTMLOverviewPage = HTMLWriter.TabControl(TabpageList).ToString();

            TabpageList.Clear();
            TabpageActMemory.Current = false;
            TabpageMirrorMemory.Current = true;
            TabpageList.Add(TabpageActMemory);
            TabpageList.Add(TabpageMirrorMemory);

            strHTMLOverviewPageMirror = HTMLWriter.TabControl(TabpageList).ToString();
            strHTMLOverviewPageContent = CreateSimpleEventMemOverviewTab(dataObject.EventMemory.EventMemChrono);
            strHTMLOverviewPageContentMirror = CreateSimpleEventMemOverviewTab(dataObject.EventMemory.EventMemHistoryStack);
            // The mirror page is written with an empty third argument and JSEndCodeForHeader as
            // the last one.
            string strFilenameMirror = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMirror);
            WriteHTMLPage(strFilenameMirror, strHTMLOverviewPageMirror + "<br><br><br>" + strHTMLOverviewPageContentMirror, "",
                JSEndCodeForHeader);
            return strHTMLOverviewPage + "<br><br><br>" + strHTMLOverviewPageContent;

        }

        /// <summary>
        /// One column per entry in list order and eleven property rows. No filter is applied, and
        /// the INI fields are used whether or not DataIsValid is set. An empty list yields a
        /// no-entry message.
        /// </summary>
        private string CreateSimpleEventMemOverviewTab(List<UDS_DIWA5_EventMem_Entrie> EventMemoryList)
        {
            if (EventMemoryList.Count > 0)
            {
                // Replaces the shared EvINImanager on every non-empty call, so later lookups by
                // the other builders use this new instance.
                EvINImanager = new EventINIManager();
                int y = EventMemoryList.Count;

                // y+1 columns: the legend plus one per entry, so 4 entries give 5 columns.
                HtmlTabField[,] strHeader = new HtmlTabField[11, y + 1];

                //Überschriften für die Legende
                strHeader[0, 0].value = "";
                strHeader[1, 0].value = rm.GetString("FaultCode");
                strHeader[2, 0].value = rm.GetString("FaultLoc");
                strHeader[3, 0].value = rm.GetString("FaultType");
                strHeader[4, 0].value = rm.GetString("EM_State");
                strHeader[5, 0].value = rm.GetString("EM_SetCond");
                strHeader[6, 0].value = rm.GetString("EM_TestCond");
                strHeader[7, 0].value = rm.GetString("EM_AddInfo");
                strHeader[8, 0].value = rm.GetString("EM_SystemResponse");
                strHeader[9, 0].value = rm.GetString("EM_Causes");
                strHeader[10, 0].value = rm.GetString("EM_Instruct");

                strHeader[1, 0].format = Constant.FormatVLegendeBright;
                strHeader[2, 0].format = Constant.FormatVLegendeBright;
                strHeader[3, 0].format = Constant.FormatVLegendeBright;
                strHeader[4, 0].format = Constant.FormatVLegendeBright;
                strHeader[5, 0].format = Constant.FormatVLegendeBright;
                strHeader[6, 0].format = Constant.FormatVLegendeBright;
                strHeader[7, 0].format = Constant.FormatVLegendeBright;
                strHeader[8, 0].format = Constant.FormatVLegendeBright;
                strHeader[9, 0].format = Constant.FormatVLegendeBright;
                strHeader[10, 0].format = Constant.FormatVLegendeBright;

                // y1 is the zero-based entry index, and column y1+1 belongs to it.
                int y1 = 0;
               
                foreach (UDS_DIWA5_EventMem_Entrie Event in EventMemoryList)
                {
                    EventINIDesciprtionData EvINIData = EvINImanager.GetEventINIData(Event.DTC * 256 + Event.TypOfEvent, ECUHardwareTyp.DIWA6_UDS_ECU, ProjectTyp.UDS_DIWA6, "???" ,ReplaceList);

                    // Row 0 shows only the active/inactive image, without a priority image.
                    strHeader[0, y1 + 1].value = GetActiveImageString(Event.StatusOfDTC);
                    strHeader[1, y1 + 1].value = ((Event.DTC * 256) + Event.TypOfEvent).ToString("X6");
                    strHeader[2, y1 + 1].value = EvINIData.FaultLocation;
                    strHeader[3, y1 + 1].value = EvINIData.FaultType;
                    // The state appears here as the enum name, not as the text from
                    // GetEventStateString used in the complex tables.
                    strHeader[4, y1 + 1].value = Event.StatusOfDTC.ToString();
                    strHeader[5, y1 + 1].value = EvINIData.SetConditions;
                    strHeader[6, y1 + 1].value = EvINIData.TestConditions;
                    strHeader[7, y1 + 1].value = EvINIData.VersionsInformation.Replace("???", " ");
                    strHeader[8, y1 + 1].value = EvINIData.SystemResponse;
                    strHeader[9, y1 + 1].value = EvINIData.PossibleCauses;
                    strHeader[10, y1 + 1].value = EvINIData.Instruction;

                    strHeader[1, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[2, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[3, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[4, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[5, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[6, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[7, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[8, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[9, y1 + 1].format = Constant.FormatValueBright250;
                    strHeader[10, y1 + 1].format = Constant.FormatValueBright250;
                    y1++;
                }

                return HTMLWriter.Table(strHeader, 0, 0, 100, true).ToString();
            }
            else
            {
                return HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Type1).ToString();
            }
           
        }

        /// <summary>
        /// Returns an img tag: the active image for StatusOfDTC.active, and the other image for
        /// every other status.
        /// </summary>
        private string GetActiveImageString(StatusOfDTC aktive)
        {
            string erg = "";
            if (aktive == StatusOfDTC.active)
            {               
                erg = Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageAktiveTrue);
            }

            else
            {
                erg = Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageAktiveFalse);
            }
            return "<img alt='Activity' src='file:///" + erg + "' > ";
        }

        /// <summary>
        /// Returns an img tag for priorities 1..8. Any other value, 0 included, uses the Prio255
        /// image.
        /// </summary>
        private string GetPrioImageString(int prio)
        {
            string file = "";

            switch (prio)
            {
                case 1: file = ResourceReportFilenames.FilenameImagePrio1; break;
                case 2: file = ResourceReportFilenames.FilenameImagePrio2; break;
                case 3: file = ResourceReportFilenames.FilenameImagePrio3; break;
                case 4: file = ResourceReportFilenames.FilenameImagePrio4; break;
                case 5: file = ResourceReportFilenames.FilenameImagePrio5; break;
                case 6: file = ResourceReportFilenames.FilenameImagePrio6; break;
                case 7: file = ResourceReportFilenames.FilenameImagePrio7; break;
                case 8: file = ResourceReportFilenames.FilenameImagePrio8; break;
                default: file = ResourceReportFilenames.FilenameImagePrio255; break;
            }

            file = Path.Combine(strPathHTMLImages, file);

            string erg = "<img  alt='Priority' src='file:///" + file + "' > ";
            return erg;
        }

        /// <summary>
        /// Maps a priority to the suffix of a category text key: 1 and 2 errors, 3 and 4 faults, 5,
        /// 6 and 8 notes, 7 early warning, the same split as the filtering loops.
        /// </summary>
        private string GetPrioTextINICode(int prio)
        {
            string temp = "";

            switch (prio)
            {
                case 1:
                    temp = "000055";
                    break;
                case 2:
                    temp = "000055";
                    break;
                case 3:
                    temp = "000056";
                    break;
                case 4:
                    temp = "000056";
                    break;
                case 5:
                    temp = "000057";
                    break;
                case 6:
                    temp = "000057";
                    break;
                case 8:
                    temp = "000057";
                    break;
                case 7:
                    temp = "000058";
                    break;
            }

            // Any other priority returns an empty string, so callers look up the bare "EM" key.
            return temp;
        }

        /// <summary>
        /// Returns a linked repair-manual icon when a page "&lt;Code&gt;_&lt;help
        /// language&gt;.html" exists in the troubleshooting folder. Otherwise it returns the
        /// not-available icon without a link.
        /// </summary>
        private string GetRepairManualLinksString(string Code)
        {
            string linkPath = Path.Combine(VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathDIWATroubleShooting, Code + "_" 
                + Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".html");

            if (System.IO.File.Exists(linkPath))
            {
                linkPath = "<nobr><a href='File:///" + linkPath + "'  target='_blank'  >";
                linkPath = linkPath + "<img src='File:///" + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0>";
                linkPath = linkPath + "</a>";
                linkPath = linkPath + "</no>";
                return linkPath;
            }
            else
            {
                linkPath = "<img src='File:///" + Path.Combine(strPathHTMLImages,ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";
                linkPath = linkPath + "</no>";
                return linkPath;
            }            
        }

        /// <summary>
        /// Only inactive yields the inactive text; any other status value is shown as active.
        /// </summary>
        private string GetEventStateString(StatusOfDTC aktive)
        {
            if (aktive == StatusOfDTC.inactive)
                return rm.GetString("EM_Inactive");
            else
                return rm.GetString("EM_Active");
        }

        /// <summary>
        /// Returns an image plus hh : mm : ss for a count of seconds; invalid values show "-- : --
        /// : --".
        /// </summary>
        private string GetTimeRiseFallString(int sec, TimeImageSources image)
        {
            string TimeString = "-- : -- : --";
            string erg;
            string filename = "";
            // Five image kinds map to five files. An unmatched value leaves filename empty, so the
            // path is just the images folder.
            if (image == TimeImageSources.TimeEnd1)
                filename = ResourceReportFilenames.FilenameImageTimeEnd1;
            if (image == TimeImageSources.TimeEnd2)
                filename = ResourceReportFilenames.FilenameImageTimeEnd2;
            if (image == TimeImageSources.TimeStart1)
                filename = ResourceReportFilenames.FilenameImageTimeStart1;
            if (image == TimeImageSources.TimeStart2)
                filename = ResourceReportFilenames.FilenameImageTimeStart2;
            if (image == TimeImageSources.TimeDate)
                filename = ResourceReportFilenames.FilenameImageTimeDate;

            string path = Path.Combine(strPathHTMLImages, filename);

            // timing respond
            if (sec != Constants.i32NotAvailable && sec != Constants.i32Error && sec < int.MaxValue && sec >= 0)
            {
                // Example: 3725 s gives Min 62 and Std 1, then Min 2 and Sec 3725 - 120 - 3600 =
                // 5, so the result is "01 : 02 : 05". Hours are not wrapped: 90000 s gives "25 :
                // 00 : 00".
                int Sec = 0;
                int Min = sec / 60;
                int Std = Min / 60;

                Min = Min - (60 * Std);
                Sec = sec - (60 * Min);
                Sec = Sec - (3600 * Std);
                TimeString = Std.ToString("D2") + " : " + Min.ToString("D2") + " : " + Sec.ToString("D2");

            }
            erg = "<img  alt='Priority' src='file:///" + path + "' /><br>" + TimeString + "<br>";
            return erg;

        }


        /// <summary>
        /// Returns an image plus a date line and a time line. If any field is a sentinel,
        /// placeholders are shown instead.
        /// </summary>
        private string GetTimeDateString(int year, int month, int day, int hours, int minutes, int seconds, TimeImageSources image)
        {
            string TimeString = "__ : __ :  __";
            string DateString = "____ - __ - __";

           

            string erg;
            string str = "";
            string mon = "";
            string dd = "";
            string hh = "";
            string min = "";
            string sec = "";

            string path = "";
            // TimeDate picks one image; every other source value picks the TimeDate1 image.
            if (image == TimeImageSources.TimeDate)
            {
                path = Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate); 
            }
            else
            {
                path = Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate1);
            }

            // Fields at or above their limit (2555 for the year, 255 for the rest) stay empty
            // strings. If no field is a sentinel, the empty part still appears between the
            // separators, so a non-sentinel month of 300 prints as "<year> -  - <day>".
            if (year < 2555)
                str = year.ToString("D4");
            if (month < 255)
                mon = month.ToString("D2");
            if (day < 255)
                dd = day.ToString("D2");
            if (hours < 255)
                hh = hours.ToString("D2");
            if (minutes < 255)
                min = minutes.ToString("D2");
            if (seconds < 255)
                sec = seconds.ToString("D2");



            // A sentinel in any single field switches the whole output to placeholders.
            if ((year == Constants.i32Error || year == Constants.i32NotAvailable) || (month == Constants.i32Error || month == Constants.i32NotAvailable) ||
                (day == Constants.i32Error || day == Constants.i32NotAvailable) || (hours == Constants.i32Error || hours == Constants.i32NotAvailable) ||
                (minutes == Constants.i32Error || minutes == Constants.i32NotAvailable) || seconds == Constants.i32Error || seconds == Constants.i32NotAvailable)
            {
                erg = "<img src='File:///" + path + "' alt='TimeDate' ><br>" + DateString + "<br>" + TimeString + "<br>";
            }
            else
            {
                TimeString = hh + " : " + min + " : " + sec;
                DateString = str + " - " + mon + " - " + dd;
                erg = "<img src='File:///" + path + "' alt='TimeDate' ><br>" + DateString + "<br>" + TimeString + "<br>";
            }
            return erg;
        }

        /// <summary>
        /// Formats a mileage according to the unit setting. For kilometres the value is divided by
        /// 1000; for metres it is shown whole. For example, 1234567 becomes 1234, formatted by
        /// FormatToThousand, plus " km". An unknown unit returns an empty string.
        /// </summary>
        private string GetMilageString(int milage)
        {
            string erg = "";
            Units unit= Settings.Instance.AllSettings.ApplicationSets.Unit;

            // Int32.MaxValue and both sentinels count as missing and show dashes with the unit.
            if ((milage < int.MaxValue) && (milage != Constants.i32NotAvailable) && (milage != Constants.i32Error))
            {
                if (unit == Units.EUROPE)
                    erg = Converter.sFormat.FormatToThousand(milage / 1000) + " km";

                if (unit == Units.UNITED_STATES)
                {
                   
                    // The integer division by 1000 happens before the US conversion. A result
                    // equal to the fallback value passed in shows dashes.
                    double miles = Converter.UnitTransformations.MileageSI2US(milage/1000, -9999999.0);
                    if (miles == -9999999.0)
                        erg = "---- mi";
                    else
                        erg = Converter.sFormat.FormatToThousand((int)miles) + " mi";
                }

                if (unit == Units.CHM)
                    erg = Converter.sFormat.FormatToThousand(milage) + " m";
            }
            else
            {
                if (unit == Units.EUROPE)
                    erg = "---- km";
                if (unit == Units.UNITED_STATES)
                    erg = "---- mi";
                if (unit == Units.CHM)
                    erg = "---- m";
            }

            return erg;
        }

        /// <summary>
        /// Converts seconds for the relative timing picture. It multiplies by 10 because
        /// GetTimeString expects tenths, so 3725 s becomes 37250 and prints "01 : 02 : 05".
        /// </summary>
        private string GetPictureRelativeTimeString(int sec)
        {
            string TimeString = "__ : __ :  __";
            if (sec < int.MaxValue && sec != Constants.i32NotAvailable && sec != Constants.i32Error)
            {
                TimeString = GetTimeString(sec*10);
            }
            return TimeString;
        }

        /// <summary>
        /// Like the time part of GetTimeDateString, but 255 in any field also counts as missing,
        /// and the result has no image.
        /// </summary>
        private string GetPictureAbsoluteTimeString(int hours, int minutes, int seconds)
        {
            string TimeString = "__ : __ :  __";
            string hh = "";
            string min = "";
            string sec = "";

            if (hours < 255)
                hh = hours.ToString("D2");
            if (minutes < 255)
                min = minutes.ToString("D2");
            if (seconds < 255)
                sec = seconds.ToString("D2");

            // Any field equal to 255 or to a sentinel gives the placeholder.
            if ((hours == 255 || minutes == 255 || seconds == 255) ||
                        (hours == Constants.i32Error || minutes == Constants.i32Error || seconds == Constants.i32Error) ||
                        (hours == Constants.i32NotAvailable || minutes == Constants.i32NotAvailable) || seconds == Constants.i32NotAvailable)
            {
                TimeString = "__ : __ :  __";
            }
            else
            {
                TimeString = hh + " : " + min + " : " + sec;
            }
            return TimeString;
        }

        /// <summary>
        /// Date twin of GetPictureAbsoluteTimeString: a 255 in year, month or day, or any sentinel,
        /// gives the placeholder.
        /// </summary>
        private string GetPictureAbsoluteDateString(int year, int month, int day)
        {
            string DateString = "____ - __ - __";
           
            string str = "";
            string mon = "";
            string dd = "";
            

            if (year < 2555)
                str = year.ToString("D4");
            if (month < 255)
                mon = month.ToString("D2");
            if (day < 255)
                dd = day.ToString("D2");
           

            if ((year == 255 || month == 255 || day == 255) || (year == Constants.i32Error || month == Constants.i32Error ||day == Constants.i32Error) 
                || (year == Constants.i32NotAvailable || month == Constants.i32NotAvailable) || day == Constants.i32NotAvailable)
            {
                DateString = "____ - __ - __";
            }
            else
            {              
                DateString = str + " - " + mon + " - " + dd;
            }
            return DateString;
        }

  
        /// <summary>
        /// Formats a value in tenths of a second as hours : minutes : seconds. Hours below 10 get
        /// two digits, larger ones their plain width, so 360000 gives "10 : 00 : 00".
        /// </summary>
        public string GetTimeString(int value)
        {
            try
            {
                // Integer division drops the tenths, so 37259 becomes 3725 seconds.
                long sec = value/10;
                long min = sec / 60;
                long std = min / 60;

                min = min - (std * 60);
                // Seconds left after removing full hours and minutes, for example 3725 - 3600 -
                // 120 = 5.
                sec = sec - (std * 60 * 60) - (min * 60);
                string Time = "";

                if (std < 10)
                    Time = std.ToString("D2") + " : " + min.ToString("D2") + " : " + sec.ToString("D2");
                else
                    Time = std.ToString("D") + " : " + min.ToString("D2") + " : " + sec.ToString("D2");
                return Time;

            }
            catch (Exception ex)
            {
                // On any exception the placeholder is returned.
                objLogger.Log(ex);

                return "__ : __ : __";
            }
        }     
        

        /// <summary>
        /// Builds the status table shown in the page header. The filter text and priority picture
        /// appear only with the filter-visualization permission, while the memory image and the
        /// deleted/not-deleted text are always shown. It also writes EventMem/Priority.png.
        /// </summary>
        private string CreateEventMemStatusCode(bool EventMemIsDeleted)
        {
            string priofilter = "";
            string state = "";
            string memychip = "";
            string actList = "";
            // Creates the folder before the picture is saved into it.
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "EventMem"));
            actList = Path.Combine(strPathHTMLReport, "EventMem\\Priority.png");

            CreatePictureFilterPriorities(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7,
                                          Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8,
                                          actList);

            // The filter counts as OFF only when all eight priorities are enabled; a single
            // disabled priority makes it ON.
            string filterState = "ON";
            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true &&
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true)
                filterState = "OFF";

            if (EventMemIsDeleted == false)
            {
                priofilter = rm.GetString("EM_PrioFilter") + ": " + filterState;
                state = rm.GetString("EM_State");
                state = state + ": " + rm.GetString("EM_NotDeleted");
                // The image paths go one level above the report folder into an images folder, and
                // the deleted flag picks the full or the empty variant.
                memychip = Path.Combine(strPathHTMLReport, "../images\\E300full.gif");                
            }
            else
            {
                priofilter = rm.GetString("EM_PrioFilter") + ": " + filterState;
                state = rm.GetString("EM_State");
                state = state + ": " + rm.GetString("EM_Deleted");
                memychip = Path.Combine(strPathHTMLReport, "../images\\E300empty.gif");
            }

            StringBuilder strb = new StringBuilder();
            strb.Append("<table>");
            strb.Append("<tr><td></td><td   class='comment01'>");
            // The permission is checked once per row. Without it the two rows are still emitted,
            // but empty.
            if (objSecurityManager.AccessReportingService(ALADINReportingService.VISUALISIERUNG__EM_FILTER))
            {
                strb.Append(priofilter);
            }
            
            strb.Append("</td></tr>");
            strb.Append("<tr><td></td><td>");
            if (objSecurityManager.AccessReportingService(ALADINReportingService.VISUALISIERUNG__EM_FILTER))
            {
                strb.Append("<img alt='i' src='file:///" + actList + "' />");
            }
            strb.Append("</td></tr>");
            // The memory image and the state text are shown regardless of permission.
            strb.Append("<tr><td><img alt='i' src='file:///" + memychip + "' /></td>");

            strb.Append("<td  class='comment01' valign='top'>");
            strb.Append(state);
            strb.Append("</td></tr>");

            strb.Append("</table>");

            return strb.ToString();
        }

        /// <summary>
        /// Draws eight check boxes labelled 1..8 into a 192x36 PNG at Filename and returns
        /// Filename. On failure it logs and returns an empty string.
        /// </summary>
        private string CreatePictureFilterPriorities(Boolean Prio1, Boolean Prio2, Boolean Prio3, Boolean Prio4, Boolean Prio5, Boolean Prio6, Boolean Prio7, Boolean Prio8, string Filename)
        {
            try
            {
                Graphics g;
                Bitmap tempbit = new Bitmap(192, 36);
                g = Graphics.FromImage(tempbit);

                // Boxes sit 24 pixels apart starting at x 0, all drawn at y 12 with a size of
                // 13x13.
                Point SP = new Point(0, 12);
                Point SP2 = new Point(24, 12);
                Point SP3 = new Point(48, 12);
                Point SP4 = new Point(72, 12);
                Point SP5 = new Point(96, 12);
                Point SP6 = new Point(120, 12);
                Point SP7 = new Point(144, 12);
                Point SP8 = new Point(168, 12);

                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), new Rectangle(0, 0, 192, 36));

                System.Drawing.Image img, img2, img3, img4, img5, img6, img7, img8;
                if (Prio1)
                    img = ResourceReportEventMem.Check;
                else
                    img = ResourceReportEventMem.UnChecked;

                if (Prio2)
                    img2 = ResourceReportEventMem.Check;
                else
                    img2 = ResourceReportEventMem.UnChecked;

                if (Prio3)
                    img3 = ResourceReportEventMem.Check;
                else
                    img3 = ResourceReportEventMem.UnChecked;

                if (Prio4)
                    img4 = ResourceReportEventMem.Check;
                else
                    img4 = ResourceReportEventMem.UnChecked;

                if (Prio5)
                    img5 = ResourceReportEventMem.Check;
                else
                    img5 = ResourceReportEventMem.UnChecked;

                if (Prio6)
                    img6 = ResourceReportEventMem.Check;
                else
                    img6 = ResourceReportEventMem.UnChecked;

                if (Prio7)
                    img7 = ResourceReportEventMem.Check;
                else
                    img7 = ResourceReportEventMem.UnChecked;

                if (Prio8)
                    img8 = ResourceReportEventMem.Check;
                else
                    img8 = ResourceReportEventMem.UnChecked;

                int width = 13;
                int height = 13;

                g.DrawImage(img, SP.X, SP.Y, width, height);
                g.DrawImage(img2, SP2.X, SP.Y, width, height);
                g.DrawImage(img3, SP3.X, SP.Y, width, height);
                g.DrawImage(img4, SP4.X, SP.Y, width, height);
                g.DrawImage(img5, SP5.X, SP.Y, width, height);
                g.DrawImage(img6, SP6.X, SP.Y, width, height);
                g.DrawImage(img7, SP7.X, SP.Y, width, height);
                g.DrawImage(img8, SP8.X, SP.Y, width, height);

                System.Drawing.Font temp = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Bold);
                Brush BrushBlack = new SolidBrush(Color.Black);

                // Point(3) packs x into the low 16 bits and y into the high 16 bits, giving (3,
                // 0). Each digit therefore sits 3 pixels right of its box's left edge, above the
                // box.
                g.DrawString("1", temp, BrushBlack, new System.Drawing.Point(3));
                g.DrawString("2", temp, BrushBlack, new System.Drawing.Point(27, 0));
                g.DrawString("3", temp, BrushBlack, new System.Drawing.Point(51, 0));
                g.DrawString("4", temp, BrushBlack, new System.Drawing.Point(75, 0));
                g.DrawString("5", temp, BrushBlack, new System.Drawing.Point(99, 0));
                g.DrawString("6", temp, BrushBlack, new System.Drawing.Point(123, 0));
                g.DrawString("7", temp, BrushBlack, new System.Drawing.Point(147, 0));
                g.DrawString("8", temp, BrushBlack, new System.Drawing.Point(171, 0));

                // Saved as PNG; CreateEventMemStatusCode links to this file.
                tempbit.Save(Filename, System.Drawing.Imaging.ImageFormat.Png);

                return Filename;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "";
            }

        }

        /// <summary>
        /// Returns the string looked up under "OV_On" only when all eight priorities are enabled,
        /// and the one under "OV_Off" otherwise.
        /// </summary>
        private string GetFilterInformation(CustomeEventMemory filterValue)
        {
            bool FilterPrio = true;

            if (!filterValue.Prio1) FilterPrio = false;
            if (!filterValue.Prio2) FilterPrio = false;
            if (!filterValue.Prio3) FilterPrio = false;
            if (!filterValue.Prio4) FilterPrio = false;
            if (!filterValue.Prio5) FilterPrio = false;
            if (!filterValue.Prio6) FilterPrio = false;
            if (!filterValue.Prio7) FilterPrio = false;
            if (!filterValue.Prio8) FilterPrio = false;

            string strOn = rm.GetString("OV_On");
            string strOff = rm.GetString("OV_Off");

            if (FilterPrio)
                return strOn;
            else
                return strOff;
        }
        #endregion
    }
   
}
