/*
 * Builds the event-memory section of an HTML diagnostic report from one read-out data object.
 * CreatePage writes the general page. CreateEventMemContent also writes one numbered page per
 * filtered event in each of four categories: priorities 1–2, 3–4, 5/6/8 and 7. The configured
 * priority filter drives everything: it selects the entries, fills the category lists and counts
 * kept in fields, and those counts size the tab bars, tables and timing histograms built later.
 * Per-event pages combine INI text looked up by event code, environment values, expert rows,
 * supplier code tables and generated PNG timing pictures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;


using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.EventTabFile;

using VALLAREX.ReportingFramework.Pages;
using VALLAREX.ReportingFramework.Pages.DIWAhybrid;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
    /// <summary>
    /// Holds the state of one report run. The counts, lists and INI manager set by
    /// CreateEventMemContent are read by the helper methods, so CreatePage is the entry point and
    /// the helpers assume those fields are already filled.
    /// </summary>
    public class ReportPageEventMemory:ReportPage
    {

        /// <summary>
        /// One tab-bar HTML string per event of the category, indexed by the event's page number
        /// minus one. Set by CreateMinorTabPage; for a category with one entry or none it holds a
        /// single "&lt;br&gt;", which the entry loop never reads.
        /// </summary>
        string[] strHTMLCodeEventMemNavMinorError;
        string[] strHTMLCodeEventMemNavMinorFault;
        string[] strHTMLCodeEventMemNavMinorNote;
        string[] strHTMLCodeEventMemNavMinorEarly;

        /// <summary>
        /// Status block for the page header, followed by the five major tab bars. Each major string
        /// is the same five-tab bar with a different tab marked current, and it is prepended to
        /// every page of its category.
        /// </summary>
        string strHTMLCodeEventMemHeader = "";
        string strHTMLCodeEventMemNavMajorError = "";
        string strHTMLCodeEventMemNavMajorFault = "";
        string strHTMLCodeEventMemNavMajorNote = "";
        string strHTMLCodeEventMemNavMajorGeneral = "";
        string strHTMLCodeEventMemNavMajorEarly = "";

        //fault nr.
        int iNrOfEventsPrioFilterConsiderd = 0;
        /// <summary>
        /// Per-category totals after filtering. Like the overall total, they are summed from the
        /// memory's per-priority counters rather than counted from the lists below. They label the
        /// tabs, size the minor bars and choose between the numbered, single and placeholder page
        /// layouts.
        /// </summary>
        int iNrOfErrorsPrioFilterConsiderd = 0;
        int iNrOfFaultsPrioFilterConsiderd = 0;
        int iNrOfNotesPrioFilterConsiderd = 0;
        int iNrOfEarlyWarningsPrioFilterConsiderd = 0;

        /// <summary>
        /// Entries that pass the filter, in memory order. The full list feeds the timing histogram
        /// by index, and the four category lists supply the event codes shown on the minor tabs.
        /// </summary>
        List<DIWAhybrid_EventMemEntrie> EventListAll;
        List<DIWAhybrid_EventMemEntrie> EventListErrors;
        List<DIWAhybrid_EventMemEntrie> EventListFaults;
        List<DIWAhybrid_EventMemEntrie> EventListNotes;
        List<DIWAhybrid_EventMemEntrie> EventListEarlyWarnings;

        /// <summary>
        /// Created in CreateEventMemContent before any table or event tab is built. GeneralEventTab
        /// and SingleEventTab dereference it for every INI lookup, so calling either before that
        /// point fails.
        /// </summary>
        EventINIManager EvINImanager;

        /// <summary>
        /// Passed unchanged to every GetEventINIData call as its list argument; it holds the single
        /// entry "|".
        /// </summary>
        List<string> ReplaceList;

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="path"></param>
        public ReportPageEventMemory(string path)
        {
            // The general page lives directly in the report folder. The numbered category pages
            // are later written next to it, with the page number and "_" in front of each category
            // file name.
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);
            this.ReplaceList = new List<string>();
            this.ReplaceList.Add("|");
        }
        /// <summary>
        /// create the content
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public ReportPageResult CreatePage(KWP_DIWAhybrid dataObject)
        {
            try
            {
                // The header generator must exist before CreateEventMemContent runs, because that
                // method rebuilds strHTMLCodeHeader through it once the status block is known. The
                // header set here stays only when the memory data is invalid or an exception is
                // thrown before the rebuild.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EventMem, dataObject);
                strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
                this.CreateEventMemContent(dataObject);
                // At this point strHTMLCodeContent holds either the general table with its tab bar
                // or a message. It is written as the general page, with no extra script and with
                // the header end script.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                // CreateEventMemContent catches its own failures, so this catch mainly covers the
                // header generator and the page write. Any exception becomes an invalid result
                // marked as an I/O error that carries the exception text.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = false;
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                return result;
            }
        }

        /// <summary>
        /// write the content
        /// </summary>
        /// <param name="dataObject"></param>
        void CreateEventMemContent(KWP_DIWAhybrid dataObject)
        {
            // Reused for each numbered page path built inside the entry loop.
            string strTempFilename;

            try
            {
                
                // There are three outcomes. Invalid data gives the evaluation-error message. A
                // valid memory without usable entries gives the not-available message. Otherwise
                // the general table and all category pages are produced.
                if (dataObject.EventMemory.DataIsValid)
                {
                    // This must come before GeneralEventTab and SingleEventTab, which look up INI
                    // text through it for every entry.
                    EvINImanager = new EventINIManager();
                    // The status block also draws the filter picture into the report folder. It
                    // therefore runs whenever the data is valid, even when the memory then turns
                    // out to hold no entries.
                    this.strHTMLCodeEventMemHeader = CreateEventMemStatusCode(dataObject.EventMemory.EventMemoryIsDeleted);
                    strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);
                    // NrOfEvents can carry the not-available or error sentinel values. They are
                    // excluded explicitly, together with zero and negative counts.
                    if (dataObject.EventMemory.NrOfEvents > 0 && dataObject.EventMemory.NrOfEvents != Constants.i32NotAvailable && dataObject.EventMemory.NrOfEvents != Constants.i32Error)
                    {
                        // These empty lists are replaced right away by the FindAll results.
                        // FindAll returns new lists, so the instances created here are never
                        // filled.
                        this.EventListAll = new List<DIWAhybrid_EventMemEntrie>();
                        this.EventListErrors = new List<DIWAhybrid_EventMemEntrie>();
                        this.EventListFaults = new List<DIWAhybrid_EventMemEntrie>();
                        this.EventListNotes = new List<DIWAhybrid_EventMemEntrie>();
                        this.EventListEarlyWarnings = new List<DIWAhybrid_EventMemEntrie>();
                        //Filterung im event Memory
                        this.EventListAll = dataObject.EventMemory.Entries.FindAll(delegate(DIWAhybrid_EventMemEntrie TempEntrie)
                        { return ((TempEntrie.MussBestandteil.Priority == 1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) || (TempEntrie.MussBestandteil.Priority == 2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) || (TempEntrie.MussBestandteil.Priority == 3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) || (TempEntrie.MussBestandteil.Priority == 4 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) || (TempEntrie.MussBestandteil.Priority == 5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) || (TempEntrie.MussBestandteil.Priority == 6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) || (TempEntrie.MussBestandteil.Priority == 7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) || (TempEntrie.MussBestandteil.Priority == 8 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)); });
                        // An entry passes when its priority is 1–8 and the matching filter flag is
                        // set; other priorities never pass. The category lists split the same
                        // predicate into 1–2 errors, 3–4 faults, 5, 6 and 8 notes, and 7 early
                        // warnings. Each passing entry therefore lands in exactly one category
                        // list, and together they cover EventListAll.
                        this.EventListErrors = dataObject.EventMemory.Entries.FindAll(delegate(DIWAhybrid_EventMemEntrie TempEntrie)
                        { return ((TempEntrie.MussBestandteil.Priority == 1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) || (TempEntrie.MussBestandteil.Priority == 2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)); });
                        this.EventListFaults = dataObject.EventMemory.Entries.FindAll(delegate(DIWAhybrid_EventMemEntrie TempEntrie)
                        { return ((TempEntrie.MussBestandteil.Priority == 3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) || (TempEntrie.MussBestandteil.Priority == 4 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)); });
                        this.EventListNotes = dataObject.EventMemory.Entries.FindAll(delegate(DIWAhybrid_EventMemEntrie TempEntrie)
                        { return ((TempEntrie.MussBestandteil.Priority == 5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) || (TempEntrie.MussBestandteil.Priority == 6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) || (TempEntrie.MussBestandteil.Priority == 8 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)); });
                        this.EventListEarlyWarnings = dataObject.EventMemory.Entries.FindAll(delegate(DIWAhybrid_EventMemEntrie TempEntrie)
                        { return (TempEntrie.MussBestandteil.Priority == 7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7); });
                        //auswerten an den Filtereinstellungen
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1)
                        {
                            // The counts come from the memory's per-priority counters, so the
                            // later loops rely on them matching the list sizes. Example: Prio1 on
                            // with NrOfPrio1 = 2, Prio2 off, Prio3 and Prio4 on with 1 and 3 gives
                            // errors 2, faults 4, total 6. The first flag of each group assigns;
                            // the others add to the zero initializers.
                            this.iNrOfErrorsPrioFilterConsiderd = dataObject.EventMemory.NrOfPrio1;
                            iNrOfEventsPrioFilterConsiderd = iNrOfErrorsPrioFilterConsiderd;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)
                        {
                            // If Prio1 is off, this adds onto the field's initial zero, so the
                            // error count is NrOfPrio2 alone.
                            iNrOfErrorsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio2;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio2;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3)
                        {
                            // The fault group starts here the same way: an assignment for priority
                            // 3, then an addition for priority 4.
                            this.iNrOfFaultsPrioFilterConsiderd = dataObject.EventMemory.NrOfPrio3;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio3;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)
                        {
                            iNrOfFaultsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio4;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio4;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5)
                        {
                            // Notes collect priorities 5, 6 and 8 in that order of addition.
                            this.iNrOfNotesPrioFilterConsiderd = dataObject.EventMemory.NrOfPrio5;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio5;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6)
                        {
                            iNrOfNotesPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio6;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio6;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                        {
                            // Priority 8 is counted with the notes. This matches the note list
                            // filter, the note page predicate and GetPrioTextINICode.
                            this.iNrOfNotesPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio8;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio8;
                        }
                        if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7)
                        {
                            // Early warnings have a single priority, so this assignment is their
                            // whole count.
                            this.iNrOfEarlyWarningsPrioFilterConsiderd = dataObject.EventMemory.NrOfPrio7;
                            iNrOfEventsPrioFilterConsiderd += dataObject.EventMemory.NrOfPrio7;
                        }


                        // Zero here means every entry was filtered out. The general page then gets
                        // only the not-available message, and no category pages are written.
                        if (this.iNrOfEventsPrioFilterConsiderd > 0)
                        {
                            //Major-Tab
                            strHTMLCodeEventMemNavMajorError = CreateMajorTabPage(ReportPages.Error);
                            // The major bars are built only after all counts are final, because
                            // the tab labels embed them. Only the tab marked current differs
                            // between the five strings.
                            strHTMLCodeEventMemNavMajorFault = CreateMajorTabPage(ReportPages.Fault);
                            strHTMLCodeEventMemNavMajorNote = CreateMajorTabPage(ReportPages.Note);
                            strHTMLCodeEventMemNavMajorEarly = CreateMajorTabPage(ReportPages.Early);
                            strHTMLCodeEventMemNavMajorGeneral = CreateMajorTabPage(ReportPages.General);
                            //Minor-Tab

                            strHTMLCodeEventMemNavMinorError = CreateMinorTabPage(ReportPages.Error, dataObject);
                            // The minor bars must exist before the entry loop, which reads element
                            // cErrorCount-1 and the like. If CreateMinorTabPage returns null after
                            // a logged exception, that indexing throws, and the outer catch
                            // replaces the general content with the evaluation-error message.
                            strHTMLCodeEventMemNavMinorFault = CreateMinorTabPage(ReportPages.Fault, dataObject);
                            strHTMLCodeEventMemNavMinorNote = CreateMinorTabPage(ReportPages.Note, dataObject);
                            strHTMLCodeEventMemNavMinorEarly = CreateMinorTabPage(ReportPages.Early, dataObject);
                            // Only the general page's content accumulates in this field. Category
                            // pages are written directly inside the loop below and never touch it.
                            this.strHTMLCodeContent = this.strHTMLCodeContent + this.strHTMLCodeEventMemNavMajorGeneral + "<br>" +  GeneralEventTab(dataObject);

                            // Page numbers start at 1 per category and advance only when a page of
                            // a multi-entry category is written. The n-th matching entry therefore
                            // becomes page "n_" plus the category file name and uses minor bar
                            // n-1.
                            int cErrorCount = 1;
                            int cFaultCount = 1;
                            int cNoteCount = 1;
                            int cEarlyCount = 1;

                            // Each entry is tested against all four categories. A category with
                            // entries writes a page only for the entries that match it; a category
                            // with none rewrites its placeholder once for every entry.
                            foreach (DIWAhybrid_EventMemEntrie Entrie in dataObject.EventMemory.Entries)
                            {
                                string[] result;
                                // Vorbereitung für alle Errors
                                if (iNrOfErrorsPrioFilterConsiderd > 0)
                                {
                                    // This is the same predicate as the error list filter, so
                                    // pages come out in the list order that also named the minor
                                    // tabs.
                                    if (Entrie.MussBestandteil.Priority == 1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 || Entrie.MussBestandteil.Priority == 2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)
                                    {
                                        
                                        // With several errors each one gets its own numbered page
                                        // carrying the minor bar. Example: the third matching
                                        // entry writes "3_" plus the error file name, using
                                        // strHTMLCodeEventMemNavMinorError[2].
                                        if (this.iNrOfErrorsPrioFilterConsiderd > 1)
                                        {
                                            result = this.SingleEventTab(cErrorCount, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, cErrorCount.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorError + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorError[cErrorCount -1] + "<br  class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                            cErrorCount++;
                                        }
                                        else if (this.iNrOfErrorsPrioFilterConsiderd == 1)
                                        {
                                            // A lone error gets page 1 without a minor bar, since
                                            // CreateMinorTabPage returns only "<br>" for a count
                                            // of one.
                                            result = this.SingleEventTab(1, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorError + "<br  class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                        }

                                    }

                                }
                                else
                                {
                                    // No errors passed the filter. SingleEventTab with number 0
                                    // returns the not-available message, and page 1 is rewritten
                                    // with it for every entry, so the file that the major tab's
                                    // "1_" link points to exists.
                                    result = this.SingleEventTab(0, Entrie, dataObject.Software);
                                    strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError);
                                    WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorError + "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                }

                                // Vorbereitung für alle Faults
                                if (iNrOfFaultsPrioFilterConsiderd > 0)
                                {
                                    // Faults follow the error scheme with priorities 3 and 4 and
                                    // their own counter and minor bars.
                                    if (Entrie.MussBestandteil.Priority == 3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 || Entrie.MussBestandteil.Priority == 4 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)
                                    {
                                        
                                        // Several faults get numbered pages. Example: the second
                                        // fault writes "2_" plus the fault file name with minor
                                        // bar index 1.
                                        if (this.iNrOfFaultsPrioFilterConsiderd > 1)
                                        {
                                            result = this.SingleEventTab(cFaultCount, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, cFaultCount.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorFault[cFaultCount -1] + "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                            cFaultCount++;
                                        }
                                        else if (this.iNrOfFaultsPrioFilterConsiderd == 1)
                                        {
                                            // A single fault gets page 1 with the major bar only.
                                            result = this.SingleEventTab(1, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                        }
                                    }
                                }
                                else
                                {
                                    // Empty fault category: the placeholder page 1 is rewritten
                                    // once per entry.
                                    result = this.SingleEventTab(0, Entrie, dataObject.Software);
                                    strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault);
                                    WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                }


                                // Vorbereitung für alle Notes
                                if (iNrOfNotesPrioFilterConsiderd > 0)
                                {
                                    // Notes take priorities 5, 6 and 8, matching the note list
                                    // that named the minor tabs.
                                    if (Entrie.MussBestandteil.Priority == 5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 || Entrie.MussBestandteil.Priority == 6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 || Entrie.MussBestandteil.Priority == 8 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                                    {
                                        
                                        if (this.iNrOfNotesPrioFilterConsiderd > 1)
                                        {
                                            // cNoteCount advances only after a note page is
                                            // written, so note pages stay numbered 1, 2, 3 even
                                            // when other entries come between them.
                                            result = this.SingleEventTab(cNoteCount, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, cNoteCount.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorNote[cNoteCount -1]+ "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                            cNoteCount++;
                                        }
                                        else if (this.iNrOfNotesPrioFilterConsiderd == 1)
                                        {
                                            // A single note gets page 1 without a minor bar.
                                            result = this.SingleEventTab(1, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                        }

                                    }
                                }
                                else
                                {
                                    // Empty note category: placeholder page 1, rewritten once per
                                    // entry.
                                    result = this.SingleEventTab(0, Entrie, dataObject.Software);
                                    strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote);
                                    WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" +  result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                }

                                // Vorbereitung für alle EarlyWarnings
                                if (iNrOfEarlyWarningsPrioFilterConsiderd > 0)
                                {
                                    // Early warnings take priority 7 only.
                                    if (Entrie.MussBestandteil.Priority == 7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7)
                                    {
                                        if (this.iNrOfEarlyWarningsPrioFilterConsiderd > 1)
                                        {
                                            // Several early warnings get numbered pages and minor
                                            // bar cEarlyCount-1.
                                            result = this.SingleEventTab(cEarlyCount, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, cEarlyCount.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorEarly[cEarlyCount-1]+ "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                            cEarlyCount++;
                                        }
                                        else if (this.iNrOfEarlyWarningsPrioFilterConsiderd == 1)
                                        {
                                            // A single early warning gets page 1 with the major
                                            // bar only.
                                            result = this.SingleEventTab(1, Entrie, dataObject.Software);
                                            strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning);
                                            WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + result[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, result[1]);
                                        }
                                    }
                                }
                                else
                                {
                                    // The empty early-warning placeholder is written with no
                                    // script and the header end code. The other three placeholders
                                    // pass the event script, and SingleEventTab returns an empty
                                    // end code for them.
                                    result = this.SingleEventTab(0, Entrie, dataObject.Software);
                                    strTempFilename = Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning);
                                    WriteHTMLPage(strTempFilename, strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + result[0], "", JSEndCodeForHeader);
                                }


                            }
                        }
                        else
                        {
                            // Entries exist but the filter removed all of them. The status header
                            // set above is kept, and only the message becomes content.
                            this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                        }

                    }
                    else
                    {
                        // Zero, negative or sentinel event count. The status header is still
                        // shown.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                    }
                }
                else
                {
                    // The memory data was not valid. No status block is built, so the header set
                    // by CreatePage stays.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building replaces the general content with the
                // evaluation-error message and the attention image. Category pages already written
                // stay on disk.
                objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        /// <summary>
        /// create a HTML table with the info of all faults in the memory
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        string GeneralEventTab(KWP_DIWAhybrid dataObject)
        {

            // Rows are fields (28 of them) and columns are events. Column 0 holds the labels, and
            // column k holds the k-th filtered entry in memory order.
            if (iNrOfEventsPrioFilterConsiderd > 0)
            {
                // The column count is the filtered total plus one. The loop below therefore needs
                // the number of entries passing the filter to stay within that total; more would
                // index past the last column.
                HtmlTabField[,] FieldList = new HtmlTabField[28, iNrOfEventsPrioFilterConsiderd+1];          //anzahl extra frei lassen für myeventname       
                HtmlTabMergeRow[] mergeRows = new HtmlTabMergeRow[2];

                // Several entries use page mode at width 100. With exactly one entry in the
                // memory, page mode is off and the width is 500. The test reads the unfiltered
                // entry count, not the filtered total.
                bool PageMode = true;           //unter 100 kennzeichens werden auch alle felder im Reiter geöffnet die untereinander angezeigt werden sollen
                int Width = 100;

                // Example: a memory of one entry that passes the filter yields a two-column table
                // at width 500 without page mode.
                if (dataObject.EventMemory.Entries.Count == 1)
                {
                    PageMode = false;
                    Width = 500;
                }

                // Rows 0 and 1 have empty labels; row 1 carries the priority and activity icons of
                // each event. Rows 18 and 23 put their sub-heading in column 1 instead of column
                // 0, because those rows are merged across all event columns further down.
                FieldList[0, 0].value = "";
                FieldList[1, 0].value = "";
                FieldList[2, 0].value = rm.GetString("FaultNumber");
                FieldList[3, 0].value = rm.GetString("FaultCode");
                FieldList[4, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                FieldList[5, 0].value = rm.GetString("FaultLoc");
                FieldList[6, 0].value = rm.GetString("FaultType");
                FieldList[7, 0].value = rm.GetString("EM_SetCond");
                FieldList[8, 0].value = rm.GetString("EM_TestCond");
                FieldList[9, 0].value = rm.GetString("EM_AddInfo");
                FieldList[10, 0].value = rm.GetString("EM_PrevFaultType");
                FieldList[11, 0].value = rm.GetString("EM_SystemResponse");
                FieldList[12, 0].value = rm.GetString("EM_Causes");
                FieldList[13, 0].value = rm.GetString("EM_Instruct");
                FieldList[14, 0].value = rm.GetString("EM_State");
                FieldList[15, 0].value = rm.GetString("PrioLevel");
                FieldList[16, 0].value = rm.GetString("PrioDesc");
                FieldList[17, 0].value = rm.GetString("Occurance");
                FieldList[18, 1].value = rm.GetString("EM_TimeFlags1");
                FieldList[19, 0].value = rm.GetString("EM_Between");
                FieldList[20, 0].value = rm.GetString("EM_After");
                FieldList[21, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                FieldList[22, 0].value = rm.GetString("EM_Mileage");
                FieldList[23, 1].value = rm.GetString("EM_TimeFlags2");
                FieldList[24, 0].value = rm.GetString("EM_Between");
                FieldList[25, 0].value = rm.GetString("EM_After");
                FieldList[26, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                FieldList[27, 0].value = rm.GetString("EM_Mileage");

                // Label formats for column 0. Rows 18 and 23 keep the label format with no text,
                // while their column-1 cell gets the sub-legend format for the merged heading.
                FieldList[0, 0].format = Constant.FormatEmptyValue;
                FieldList[1, 0].format = Constant.FormatEmptyValue;
                FieldList[2, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[3, 0].format = Constant.FormatVLegendeBright;
                FieldList[4, 0].format = Constant.FormatVLegendeBright;
                FieldList[5, 0].format = Constant.FormatVLegendeBright;
                FieldList[6, 0].format = Constant.FormatVLegendeBright;
                FieldList[7, 0].format = Constant.FormatVLegendeBright;
                FieldList[8, 0].format = Constant.FormatVLegendeBright;
                FieldList[9, 0].format = Constant.FormatVLegendeBright;
                FieldList[10, 0].format = Constant.FormatVLegendeBright;
                FieldList[11, 0].format = Constant.FormatVLegendeBright;
                FieldList[12, 0].format = Constant.FormatVLegendeBright;
                FieldList[13, 0].format = Constant.FormatVLegendeBright;
                FieldList[14, 0].format = Constant.FormatVLegendeBright;
                FieldList[15, 0].format = Constant.FormatVLegendeBright;
                FieldList[16, 0].format = Constant.FormatVLegendeBright;
                FieldList[17, 0].format = Constant.FormatVLegendeBright;

                FieldList[18, 0].format = Constant.FormatVLegendeBright;
                FieldList[18, 1].format = Constant.FormatVSubLegend;
                FieldList[19, 0].format = Constant.FormatVLegendeBright;
                FieldList[20, 0].format = Constant.FormatVLegendeBright;
                FieldList[21, 0].format = Constant.FormatVLegendeBright;
                FieldList[22, 0].format = Constant.FormatVLegendeBright;
                FieldList[23, 0].format = Constant.FormatVLegendeBright;
                FieldList[23, 1].format = Constant.FormatVSubLegend;
                FieldList[24, 0].format = Constant.FormatVLegendeBright;
                FieldList[24, 0].format = Constant.FormatVLegendeBright;
                FieldList[25, 0].format = Constant.FormatVLegendeBright;
                FieldList[26, 0].format = Constant.FormatVLegendeBright;
                FieldList[27, 0].format = Constant.FormatVLegendeBright;


                // Counts only entries that pass the filter. The shown numbers "N° 1", "N° 2" and
                // so on therefore run on across all categories, unlike the per-category page
                // numbers.
                int cErrorCount = 0;

                foreach (DIWAhybrid_EventMemEntrie Entrie in dataObject.EventMemory.Entries)
                {

                    if ((Entrie.MussBestandteil.Priority == 1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 || Entrie.MussBestandteil.Priority == 2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 || Entrie.MussBestandteil.Priority == 3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 || Entrie.MussBestandteil.Priority == 4 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 || Entrie.MussBestandteil.Priority == 5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 || Entrie.MussBestandteil.Priority == 6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 || Entrie.MussBestandteil.Priority == 7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 || Entrie.MussBestandteil.Priority == 8 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8))
                    {
                        // The INI key is Ereignissort*256 plus the current event type; the
                        // previous event type gives the prior record. Example: Ereignissort 0x12
                        // and type 0x34 give 0x1234, which the no-INI branch prints with X6 as
                        // "001234".
                        EventINIDesciprtionData TempIni = this.EvINImanager.GetEventINIData((Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell), ECUHardwareTyp.kwpdiwahybrid, ProjectTyp.GEN1200E300, "???", this.ReplaceList);
                        EventINIDesciprtionData TempPriorIni = this.EvINImanager.GetEventINIData((Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartVorherig), ECUHardwareTyp.kwpdiwahybrid, ProjectTyp.GEN1200E300, "???", this.ReplaceList);

                        // Column index cErrorCount + 1 skips the label column.
                        FieldList[0, cErrorCount + 1].value = "";
                        // This cell holds two image tags: the priority icon, then the active or
                        // inactive icon.
                        FieldList[1, cErrorCount + 1].value = GetPrioImageString(Entrie.MussBestandteil.Priority) + GetActiveImageString(Entrie.MussBestandteil.StatusOfDTC.DTCStorageState);
                        // The label is "N° " plus the running number and the category text from
                        // resource "EM" plus the code from GetPrioTextINICode. Example: a
                        // priority-4 entry in the third column reads "N° 3 / " plus the text of
                        // EM000056.
                        FieldList[2, cErrorCount + 1].value = "N° " + (cErrorCount + 1).ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(Entrie.MussBestandteil.Priority));
                        if (TempIni.DataIsValid)
                        {
                            FieldList[3, cErrorCount + 1].value = TempIni.FaultCodeHex;
                            FieldList[4, cErrorCount + 1].value = GetRepairManualLinksString(TempIni.FaultCodeHex);
                            FieldList[5, cErrorCount + 1].value = TempIni.FaultLocation;
                            FieldList[6, cErrorCount + 1].value = TempIni.FaultType;
                            FieldList[7, cErrorCount + 1].value = TempIni.SetConditions;
                            FieldList[8, cErrorCount + 1].value = TempIni.TestConditions;
                            // "???" is the fourth argument passed to the lookup. Only the
                            // additional-information row and the previous-fault-type row turn that
                            // text into a blank and into "---"; the other rows show the INI text
                            // as returned.
                            FieldList[9, cErrorCount + 1].value = TempIni.VersionsInformation.Replace("???"," ");
                            FieldList[10, cErrorCount + 1].value = TempPriorIni.FaultType.Replace("???","---");
                            FieldList[11, cErrorCount + 1].value = TempIni.SystemResponse;
                            FieldList[12, cErrorCount + 1].value = TempIni.PossibleCauses;
                            FieldList[13, cErrorCount + 1].value = TempIni.Instruction;
                        }
                        else
                        {
                            // Without INI data only the code itself is known. It is shown in six
                            // hex digits, and the descriptive rows read "n.a.".
                            FieldList[3, cErrorCount + 1].value = (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6");
                            FieldList[4, cErrorCount + 1].value = "n.a.";
                            FieldList[5, cErrorCount + 1].value = "n.a.";
                            FieldList[6, cErrorCount + 1].value = "n.a.";
                            FieldList[7, cErrorCount + 1].value = "n.a.";
                            FieldList[8, cErrorCount + 1].value = "n.a.";
                            FieldList[9, cErrorCount + 1].value = "n.a.";
                            FieldList[10, cErrorCount + 1].value = "n.a.";
                            FieldList[11, cErrorCount + 1].value = "n.a.";
                            FieldList[12, cErrorCount + 1].value = "n.a.";
                            FieldList[13, cErrorCount + 1].value = "n.a.";
                        }
                        // State, priority and occurrence come from the entry itself, so they are
                        // filled whether or not INI data was found.
                        FieldList[14, cErrorCount + 1].value = GetEventStateString(Entrie.MussBestandteil.StatusOfDTC.DTCStorageState);
                        FieldList[15, cErrorCount + 1].value = Entrie.MussBestandteil.Priority.ToString("D1");
                        // The priority description resource key is "ID" plus priority+10 in six
                        // digits. Example: priority 3 gives "ID000013".
                        FieldList[16, cErrorCount + 1].value = rm.GetString("ID" + (Entrie.MussBestandteil.Priority + 10).ToString("D6"));
                        // Occurrence counts above 250 are shown as "> 250".
                        if (Entrie.MussBestandteil.OccurenceCounter <= 250) FieldList[17, cErrorCount + 1].value = Entrie.MussBestandteil.OccurenceCounter.ToString();
                        else FieldList[17, cErrorCount + 1].value = "> 250";
                        // Rows 19–22 describe the first occurrence and rows 24–27 the last
                        // disappearance. Each time cell carries an icon picked by
                        // TimeImageSources.
                        FieldList[19, cErrorCount + 1].value = GetTimeRiseFallString(Entrie.MussBestandteil.TimeOfFirstOcc, TimeImageSources.TimeStart1);
                        FieldList[20, cErrorCount + 1].value = GetTimeRiseFallString(Entrie.MussBestandteil.TimeOfFirstOccAfterPowerOn, TimeImageSources.TimeStart2);
                        // Date and time come from six separate fields; GetTimeDateString blanks
                        // any part outside its range.
                        FieldList[21, cErrorCount + 1].value = GetTimeDateString(Entrie.MussBestandteil.YearAtFirstOcc, Entrie.MussBestandteil.MonthAtFirstOcc, Entrie.MussBestandteil.DayAtFirstOcc, Entrie.MussBestandteil.HoursAtFirstOcc, Entrie.MussBestandteil.MinutesAtFirstOcc,
                                                                         Entrie.MussBestandteil.SecondsAtFirstOcc, TimeImageSources.TimeDate);
                        // Mileage is shown in the unit chosen in the application settings.
                        FieldList[22, cErrorCount + 1].value = GetMilageString(Entrie.MussBestandteil.MileageAtFirstOcc);
                        FieldList[24, cErrorCount + 1].value = GetTimeRiseFallString(Entrie.MussBestandteil.TimeOfLasttDisappear, TimeImageSources.TimeEnd1);
                        FieldList[25, cErrorCount + 1].value = GetTimeRiseFallString(Entrie.MussBestandteil.TimeOfLastDisappearAfterPowerOn, TimeImageSources.TimeEnd2);
                        FieldList[26, cErrorCount + 1].value = GetTimeDateString(Entrie.MussBestandteil.YearAtLastDisappear, Entrie.MussBestandteil.MonthAtLastDisappear, Entrie.MussBestandteil.DayAtLastDisappea, Entrie.MussBestandteil.HoursAtLastDisappear, Entrie.MussBestandteil.MinutesAtLastDisappear
                                                            , Entrie.MussBestandteil.SecondsAtLastDisappear, TimeImageSources.TimeDate);
                        FieldList[27, cErrorCount + 1].value = GetMilageString(Entrie.MussBestandteil.MileageAtLastDisappear);

                        FieldList[0, cErrorCount + 1].format = Constant.FormatEmptyValue;
                        FieldList[1, cErrorCount + 1].format = Constant.FormatEmptyValue;
                        FieldList[2, cErrorCount + 1].format = Constant.FormatHLegendBlueBright;
                        FieldList[3, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[4, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[5, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[6, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[7, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[8, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[9, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[10, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[11, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[12, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[13, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[14, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[15, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[16, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[17, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[17, cErrorCount + 1].format = Constant.FormatValueBright;

                        // Rows 18 and 23 in the event columns only get left alignment on their
                        // default format. Their visible text is the merged heading from column 1.
                        FieldList[18, cErrorCount + 1].format.align = Alignment.Left;
                        FieldList[19, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[20, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[21, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[22, cErrorCount + 1].format = Constant.FormatValueBright;

                        // Time cells are centred after their format is set; setting the format
                        // afterwards would overwrite this alignment.
                        FieldList[19, cErrorCount + 1].format.align = Alignment.Center;
                        FieldList[20, cErrorCount + 1].format.align = Alignment.Center;
                        FieldList[21, cErrorCount + 1].format.align = Alignment.Center;
                        FieldList[22, cErrorCount + 1].format.align = Alignment.Center;

                        FieldList[24, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[25, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[26, cErrorCount + 1].format = Constant.FormatValueBright;
                        FieldList[27, cErrorCount + 1].format = Constant.FormatValueBright;

                        FieldList[23, cErrorCount + 1].format.align = Alignment.Left;
                        FieldList[24, cErrorCount + 1].format.align = Alignment.Center;
                        FieldList[25, cErrorCount + 1].format.align = Alignment.Center;
                        FieldList[26, cErrorCount + 1].format.align = Alignment.Center;
                        FieldList[27, cErrorCount + 1].format.align = Alignment.Center;

                        cErrorCount++;
                    }
                }

                // Both sub-heading rows are merged from column 1 over as many cells as there are
                // filtered events, so each heading spans every event column.
                mergeRows[0].row = 18;
                mergeRows[0].startpos = 1;
                mergeRows[0].NumberOfCells = iNrOfEventsPrioFilterConsiderd;
                mergeRows[1].row = 23;
                mergeRows[1].startpos = 1;
                mergeRows[1].NumberOfCells = iNrOfEventsPrioFilterConsiderd;

                return HTMLWriter.Table(FieldList, 0, 0, Width, PageMode, mergeRows).ToString();
            }
            else
            {
                // Reached only with a zero total. CreateEventMemContent calls this method only
                // after checking that the total is positive.
                return this.GetHTMLCodeNoEvent();
            }
        }

        /// <summary>
        /// create one event tab content
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="Entrie"></param>
        /// <param name="Software"></param>
        /// <returns></returns>
        string[] SingleEventTab(int EventNr, DIWAhybrid_EventMemEntrie Entrie, string Software)
        {
            // Returns a pair: [0] is the page body and [1] the script written at the page end.
            // EventNr 0 signals an empty category and yields the not-available message with an
            // empty script.
            string[] ResultString = new string[2];

            if (EventNr > 0)
            {
                // These strings hold the six section parts, assembled in a fixed order below.
                string strHTMLCode = "";
                string tempOverView = "";
                string tempDescription = "";
                string tempEnvironment = "";
                string tempEventTiming = "";
                string tempExpertInfo = "";
                string tempAddition = "";

                // The INI records are looked up again per event rather than taken from
                // GeneralEventTab, using the same key scheme for the current and the previous
                // event type.
                EventINIDesciprtionData TempIni = this.EvINImanager.GetEventINIData((Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell), ECUHardwareTyp.kwpdiwahybrid, ProjectTyp.GEN1200E300, "???", this.ReplaceList);
                EventINIDesciprtionData TempPriorIni = this.EvINImanager.GetEventINIData((Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartVorherig), ECUHardwareTyp.kwpdiwahybrid, ProjectTyp.GEN1200E300, "???", this.ReplaceList);

                // The overview, description, environment and expert builders catch their own
                // exceptions and return a message. Exceptions from the timing builder, and from
                // the event-table setup before the supplier builder's try, propagate to the
                // caller's catch.
                tempOverView = GetHTMLCodeEventOverviewTab(EventNr, Entrie, TempIni);
                tempDescription = this.GetHTMLCodeEventDescriptionTab(EventNr, Entrie, TempIni, TempPriorIni);
                tempEnvironment = this.GetHTMLCodeEventEnvironmentTab(Entrie);
                tempEventTiming = this.GetHTMLCodeEventTiming(EventNr, Entrie);
                tempExpertInfo = this.GetHTMLCodeExpertInformation(EventNr, Entrie, TempIni);
                tempAddition = this.GetHTMLCodeAdditionFMITabs(EventNr, Entrie, Software);

                // The section tab bar sits above the overview. The five div ids EventMemBlockID1–5
                // follow the same order as the bar's ShowEMB1()–ShowEMB5() links, and only block 1
                // starts visible.
                string strHTMLCodeReadingTabs = this.GetHTMLCodeEventRegTabs();
                strHTMLCode = strHTMLCodeReadingTabs + "<br><br>" + tempOverView + "<br>";

                strHTMLCode = strHTMLCode + "<br>";
                // Block 1 holds the description and starts displayed; the others start hidden.
                strHTMLCode = strHTMLCode + "<div id='EventMemBlockID1'  style='display:block'>" + tempDescription + "</div>";
                strHTMLCode = strHTMLCode + "<div id='EventMemBlockID2'  style='display:none'>" + tempEnvironment + "</div>";
                strHTMLCode = strHTMLCode + "<div id='EventMemBlockID3'  style='display:none'>" + tempEventTiming + "</div>";
                strHTMLCode = strHTMLCode + "<div id='EventMemBlockID4'  style='display:none'>" + tempExpertInfo + "</div>";
                strHTMLCode = strHTMLCode + "<div id='EventMemBlockID5'  style='display:none'>" + tempAddition + "</div>";

                ResultString[0] = strHTMLCode;
                // The end script calls CheckEventTabCookieSetting. The caller also passes
                // HTMLCodeJSEventMem as the page script.
                ResultString[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";
            }
            else
            {
                // Placeholder body for a category without filtered entries.
                ResultString[0] = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                ResultString[1] = "";

            }
            return ResultString;
        }

        /// <summary>
        /// create the html text for a message
        /// </summary>
        /// <returns></returns>
        string GetHTMLCodeNoEvent()
        {
            // Wraps the no-entry message with the info image.
            StringBuilder strHTMLCode = new StringBuilder("");

            strHTMLCode.Append(HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo).ToString());//"No events in event memory"

            return strHTMLCode.ToString();
        }

        /// <summary>
        /// create the content of the major tab of event memory
        /// </summary>
        /// <param name="hotPage"></param>
        /// <returns></returns>
        string CreateMajorTabPage(ReportPages hotPage)
        {
            HTMLTabPage tabPageError;
            HTMLTabPage tabPageFault;
            HTMLTabPage tabPageNote;
            HTMLTabPage tabPageEarly;
            HTMLTabPage tabPageGeneral;
            List<HTMLTabPage> tabControls;

            tabPageError = new HTMLTabPage();
            // Tab text is the category resource followed by its filtered count in parentheses and
            // a trailing space, e.g. "(3) ". This method must therefore run after
            // CreateEventMemContent has summed the counts.
            tabPageError.Name = rm.GetString("EM000055") + " (" + this.iNrOfErrorsPrioFilterConsiderd.ToString() + ") ";
            // Links are relative file names. Every category tab points at its page 1, which the
            // entry loop writes whether or not the category has entries.
            tabPageError.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryError;
            tabPageFault = new HTMLTabPage();
            tabPageFault.Name = rm.GetString("EM000056") + " (" + this.iNrOfFaultsPrioFilterConsiderd.ToString() + ") ";
            tabPageFault.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault;
            tabPageNote = new HTMLTabPage();
            tabPageNote.Name = rm.GetString("EM000057") + " (" + this.iNrOfNotesPrioFilterConsiderd.ToString() + ") ";
            tabPageNote.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote;
            tabPageEarly = new HTMLTabPage();
            tabPageEarly.Name = rm.GetString("EM000058") + " (" + this.iNrOfEarlyWarningsPrioFilterConsiderd.ToString() + ") ";
            tabPageEarly.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
            tabPageGeneral = new HTMLTabPage();
            tabPageGeneral.Name = rm.GetString("EventMemory") + " (" + this.iNrOfEventsPrioFilterConsiderd.ToString() + ") ";
            // The general tab links to the unnumbered general page written by CreatePage.
            tabPageGeneral.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
            tabControls = new List<HTMLTabPage>();

            // Exactly one tab is marked current; General is current only on the general page.
            if (hotPage == ReportPages.Error)
                tabPageError.Current = true;
            else
                tabPageError.Current = false;
            if (hotPage == ReportPages.Fault)
                tabPageFault.Current = true;
            else
                tabPageFault.Current = false;
            if (hotPage == ReportPages.Note)
                tabPageNote.Current = true;
            else
                tabPageNote.Current = false;
            if (hotPage == ReportPages.Early)
                tabPageEarly.Current = true;
            else
                tabPageEarly.Current = false;
            if (hotPage == ReportPages.General)
                tabPageGeneral.Current = true;
            else
                tabPageGeneral.Current = false;

            // Tab order is fixed: errors, faults, notes, early warnings, general.
            tabControls.Add(tabPageError);
            tabControls.Add(tabPageFault);
            tabControls.Add(tabPageNote);
            tabControls.Add(tabPageEarly);
            tabControls.Add(tabPageGeneral);

            return HTMLWriter.TabControl(tabControls).ToString();
        }

        /// <summary>
        /// create the content of the minor tabs of event memory
        /// </summary>
        /// <param name="hotPage"></param>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        string [] CreateMinorTabPage(ReportPages hotPage, KWP_DIWAhybrid dataObject)
        {

            try
            {
                string tempFilnameFirstpart = "";
                string tempTabName = "";

                int CounterStop = 0;
                string[] Result;
                
                // Replaced in every case of the switch below.
                List<DIWAhybrid_EventMemEntrie> WorkList = new List<DIWAhybrid_EventMemEntrie>();

                //pagetyp unterscheiden
                switch (hotPage)
                {
                    // Each case picks the page file base name, tab label, count and list of one
                    // category.
                    case ReportPages.Early:
                        tempFilnameFirstpart = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
                        tempTabName = rm.GetString("EM000058");
                        CounterStop = this.iNrOfEarlyWarningsPrioFilterConsiderd;
                        WorkList = this.EventListEarlyWarnings;
                        break;

                    case ReportPages.Error:
                        tempFilnameFirstpart = ResourceReportFilenames.FilenamePageEventMemoryError;
                        tempTabName = rm.GetString("EM000055");
                        CounterStop = this.iNrOfErrorsPrioFilterConsiderd;
                        WorkList = this.EventListErrors;
                        break;
                    case ReportPages.Fault:
                        tempFilnameFirstpart = ResourceReportFilenames.FilenamePageEventMemoryFault;
                        tempTabName = rm.GetString("EM000056");
                        CounterStop = this.iNrOfFaultsPrioFilterConsiderd;
                        WorkList = this.EventListFaults;
                        break;
                    case ReportPages.General:
                        tempFilnameFirstpart = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
                        tempTabName = "";
                        CounterStop = 0;
                        // General uses count 0, so it goes to the single "<br>" result and
                        // WorkList is never read.
                        WorkList = null;
                        break;
                    case ReportPages.Note:
                        tempFilnameFirstpart = ResourceReportFilenames.FilenamePageEventMemoryNote;
                        tempTabName = rm.GetString("EM000057");
                        CounterStop = this.iNrOfNotesPrioFilterConsiderd;
                        WorkList = this.EventListNotes;
                        break;


                }

                // With several entries the result holds one bar per page. Bar j lists all entries
                // of the category and marks tab j current. Example: three faults give three
                // strings, each with tabs linking "1_", "2_" and "3_" plus the fault file name.
                if (CounterStop > 1)
                {
                    // Element j-1 belongs to page j, matching the cErrorCount-1 style indexing in
                    // the entry loop.
                    Result = new string[CounterStop];
                    for (int j = 1; j <= CounterStop; j++)
                    {
                        List<HTMLTabPage> tabControls = new List<HTMLTabPage>();
                      
                        for (int i = 1; i <= CounterStop; i++)
                        {
                            HTMLTabPage tabPage = new HTMLTabPage();
                            // The tab label is the category name plus the six-digit hex event code
                            // (Ereignissort*256 plus the current type). The list is indexed by the
                            // count taken from the memory counters, so this needs WorkList.Count
                            // >= CounterStop; otherwise the indexer throws and the method returns
                            // null.
                            tabPage.Name = tempTabName + " " + (WorkList[i - 1].MussBestandteil.Ereignissort * 256 + WorkList[i - 1].MussBestandteil.EreignisartAktuell).ToString("X6");
                            tabPage.Link = i.ToString() + "_" + tempFilnameFirstpart;
                            if (j == i)
                                tabPage.Current = true;
                            else
                                tabPage.Current = false;
                            tabControls.Add(tabPage);
                        }
                        // Each bar is rendered once per page, so n entries cost n bars of n tabs
                        // each.
                        Result[j - 1] = HTMLWriter.TabControl(tabControls).ToString();
                    }
                }
                else
                {
                    // One entry or none gives a one-element array holding "<br>". The entry loop
                    // does not read minor bars for counts below two.
                    Result = new string[1];
                    Result[0] = "<br>";
                }
                return Result;
            }
            catch (Exception ex)
            {
                // Returns null after logging. The caller indexes the result, which then throws
                // inside the caller's own try.
                objLogger.Log(ex);
                return null;
            }
        }

        /// <summary>
        /// content of status bar field on left menu
        /// </summary>
        /// <param name="EventMemIsDeleted"></param>
        /// <returns></returns>
        string CreateEventMemStatusCode(bool EventMemIsDeleted)
        {
            string EventMemText = "";
            string EventMemStatusText = "";
            string DestinationPfadPathFile = "";
            string orgPfadPathFile = "";
            


            // The EventMem subfolder is created before drawing, because the picture is saved there
            // as Priority.png. CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "EventMem"));
            DestinationPfadPathFile = Path.Combine(strPathHTMLReport, "EventMem\\Priority.png");
            // The returned file name is not kept. If drawing fails, CreatePictureFilterPriorities
            // logs and returns "", and the img tag below still points at the destination path.
            this.CreatePictureFilterPriorities(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7,
                                                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8,
                                                DestinationPfadPathFile);
                
            // The filter text reads OFF only when all eight priorities are enabled, so nothing is
            // filtered out. Any disabled priority makes it ON.
            string PrioText = "ON";
            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                PrioText = "OFF";


            // Both branches share the filter text; only the state text and the memory image depend
            // on the deleted flag.
            if (EventMemIsDeleted == false)
            {
                EventMemText = rm.GetString("EM_PrioFilter") + ": " + PrioText;
                EventMemStatusText = rm.GetString("EM_State");// "Status";
                EventMemStatusText = EventMemStatusText + ": " + rm.GetString("EM_NotDeleted");
                // The memory image is resolved through the images folder one level above the
                // report folder.
                orgPfadPathFile = Path.Combine(strPathHTMLReport, "../images\\E300full.gif");

            }
            else
            {
                EventMemText = rm.GetString("EM_PrioFilter") + ": " + PrioText;
                EventMemStatusText = rm.GetString("EM_State");// "Status";
                EventMemStatusText = EventMemStatusText + ": " + rm.GetString("EM_Deleted");
                orgPfadPathFile = Path.Combine(strPathHTMLReport, "../images\\E300empty.gif");
            }

            // The table has three rows. Row 1 holds the filter text and row 2 the filter picture,
            // both shown only when the security manager grants the fault-memory reporting service.
            // Row 3 is always present and pairs the memory image with the state text.
            StringBuilder strHTMLCode = new StringBuilder();

            strHTMLCode.Append("<table>");
            strHTMLCode.Append("<tr><td></td><td   class='comment01'>");
            // Without the permission the row stays, but its cell is empty.
            if (this.objSecurityManager.AccessReportingService(ALADINReportingService.ReadFaultMemoryGeneral))
            {
                strHTMLCode.Append(EventMemText);
            }
            strHTMLCode.Append("</td></tr>");

            strHTMLCode.Append("<tr><td></td><td>");
            if (this.objSecurityManager.AccessReportingService(ALADINReportingService.ReadFaultMemoryGeneral))
            {
                strHTMLCode.Append("<img alt='i' src='file:///" + DestinationPfadPathFile + "' />");
            }
            strHTMLCode.Append("</td></tr>");

            strHTMLCode.Append("<tr><td><img alt='i' src='file:///" + orgPfadPathFile + "' /></td>");
            strHTMLCode.Append("<td  class='comment01' valign='top'>");
            strHTMLCode.Append(EventMemStatusText);
            strHTMLCode.Append("</td></tr>");
            strHTMLCode.Append("</table>");

            return strHTMLCode.ToString();

        }

        //Bild für die filter einstellungen im Event memory erstellen
        string CreatePictureFilterPriorities(bool Prio1, bool Prio2, bool Prio3, bool Prio4, bool Prio5, bool Prio6, bool Prio7, bool Prio8, string Filename)
        {
            try
            {

                Graphics graph;
                // The canvas is 16*12 by 3*12 pixels (192×36), the same area the white background
                // fills.
                Bitmap imageEventOverview = new Bitmap(192 ,   36);
                graph = Graphics.FromImage(imageEventOverview);//leichters abarbeiten der methoden und erstellen der grafik
                // Checkbox positions step by 24 pixels: x = 0, 24, …, 168 for priorities 1–8, all
                // at y = 12. The draw calls use only P1.Y for the vertical position.
                Point P1 = new Point(0 * 2 * 12, 12);    //Punkt wo das Bild hinkommt
                Point P2 = new Point(2 * 12, 12);    //Punkt wo das Bild hinkommt
                Point P3 = new Point(4 * 12, 12);
                Point P4 = new Point(6 * 12, 12);
                Point P5 = new Point(8 * 12, 12);
                Point P6 = new Point(10 * 12, 12);
                Point P7 = new Point(12 * 12, 12);
                Point P8 = new Point(14 * 12, 12);

                //Gesamthintergrund weis färben
                graph.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 16 * 12, 3 * 12));

                // These initial values are overwritten below. Each priority ends with the checked
                // image when its flag is set and the unchecked image otherwise.
                Image Imagestat1 = ResourceReportEventMem.Check, Imagestat2 = ResourceReportEventMem.Check;
                Image Imagestat3 = ResourceReportEventMem.Check, Imagestat4 = ResourceReportEventMem.Check;
                Image Imagestat5 = ResourceReportEventMem.Check, Imagestat6 = ResourceReportEventMem.Check;
                Image Imagestat7 = ResourceReportEventMem.Check, Imagestat8 = ResourceReportEventMem.Check;

                if (Prio1) Imagestat1 = ResourceReportEventMem.Check; else Imagestat1 = ResourceReportEventMem.UnChecked;
                if (Prio2) Imagestat2 = ResourceReportEventMem.Check; else Imagestat2 = ResourceReportEventMem.UnChecked;
                if (Prio3) Imagestat3 = ResourceReportEventMem.Check; else Imagestat3 = ResourceReportEventMem.UnChecked;
                if (Prio4) Imagestat4 = ResourceReportEventMem.Check; else Imagestat4 = ResourceReportEventMem.UnChecked;
                if (Prio5) Imagestat5 = ResourceReportEventMem.Check; else Imagestat5 = ResourceReportEventMem.UnChecked;
                if (Prio6) Imagestat6 = ResourceReportEventMem.Check; else Imagestat6 = ResourceReportEventMem.UnChecked;
                if (Prio7) Imagestat7 = ResourceReportEventMem.Check; else Imagestat7 = ResourceReportEventMem.UnChecked;
                if (Prio8) Imagestat8 = ResourceReportEventMem.Check; else Imagestat8 = ResourceReportEventMem.UnChecked;

                // Each box is scaled to 13×13 regardless of the resource image's own size.
                int BildHeight = 13;
                int BildWidth = 13;

                graph.DrawImage(Imagestat1, P1.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat2, P2.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat3, P3.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat4, P4.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat5, P5.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat6, P6.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat7, P7.X, P1.Y, BildWidth, BildHeight);
                graph.DrawImage(Imagestat8, P8.X, P1.Y, BildWidth, BildHeight);

                // The digits are drawn in 7-point bold Arial in black above the boxes.
                Font fontprompt = new Font("Arial", 7f, System.Drawing.FontStyle.Bold);
                Brush BrushText = new SolidBrush(Color.Black);
                // Digit labels sit 3 pixels right of each box at y = 0. new Point(3) uses the int
                // constructor, whose low word is x and high word y, giving (3, 0); this matches
                // the others, e.g. "2" at (27, 0).
                graph.DrawString("1", fontprompt, BrushText, (PointF)new Point(3));
                graph.DrawString("2", fontprompt, BrushText, (PointF)new Point(27, 0));
                graph.DrawString("3", fontprompt, BrushText, (PointF)new Point(51, 0));
                graph.DrawString("4", fontprompt, BrushText, (PointF)new Point(75, 0));
                graph.DrawString("5", fontprompt, BrushText, (PointF)new Point(99, 0));
                graph.DrawString("6", fontprompt, BrushText, (PointF)new Point(123, 0));
                graph.DrawString("7", fontprompt, BrushText, (PointF)new Point(147, 0));
                graph.DrawString("8", fontprompt, BrushText, (PointF)new Point(171, 0));

                //Bild abspeichern
                imageEventOverview.Save(Filename, ImageFormat.Png);
                // Returns the saved file name on success. Any exception is logged and the empty
                // string returned.
                return Filename;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "";
            }
        }

        /// <summary>
        /// Builds the five section tabs of an event page. Their links are script calls instead of
        /// file names, and the bar is rendered with a true flag, unlike the file-link bars. Ids
        /// EventMemTabID1–5 and ShowEMB1()–ShowEMB5() pair by number with the EventMemBlockID divs
        /// of SingleEventTab, and only the description tab starts current.
        /// </summary>
        string GetHTMLCodeEventRegTabs()
        {
            HTMLTabPage tabPageDescription;
            HTMLTabPage tabPageAmbient;
            HTMLTabPage tabPageTiming;
            HTMLTabPage tabPageExpert;
            HTMLTabPage tabPageSPN;
            List<HTMLTabPage> tabControls;

            tabPageDescription = new HTMLTabPage();
            tabPageDescription.Name = rm.GetString("EM_EventDesc"); //"Event description";
            tabPageDescription.Link = "ShowEMB1()";
            tabPageDescription.Current = true;
            tabPageDescription.ID = "EventMemTabID1";

            tabPageAmbient = new HTMLTabPage();
            tabPageAmbient.Name = rm.GetString("EM_AmbientCond"); //"Ambient condition";
            tabPageAmbient.Link = "ShowEMB2()";
            tabPageAmbient.ID = "EventMemTabID2";

            tabPageTiming = new HTMLTabPage();
            tabPageTiming.Name = rm.GetString("EM_Timing"); //"Event timing";
            tabPageTiming.Link = "ShowEMB3()";
            tabPageTiming.ID = "EventMemTabID3";

            tabPageExpert = new HTMLTabPage();
            tabPageExpert.Name = rm.GetString("EM_ExpertInfo"); //"Expert information";
            tabPageExpert.Link = "ShowEMB4()";
            tabPageExpert.ID = "EventMemTabID4";

            tabPageSPN = new HTMLTabPage();
            tabPageSPN.Name = rm.GetString("EM_SPNprio"); //"SPN and Priority";
            tabPageSPN.Link = "ShowEMB5()";
            tabPageSPN.ID = "EventMemTabID5";

            tabControls = new List<HTMLTabPage>();
            tabControls.Add(tabPageDescription);
            tabControls.Add(tabPageAmbient);
            tabControls.Add(tabPageTiming);
            tabControls.Add(tabPageExpert);
            tabControls.Add(tabPageSPN);

            return HTMLWriter.TabControl(tabControls, true).ToString();
        }

        /// <summary>
        /// Builds an eight-row, two-column table with labels in column 0 and one event's values in
        /// column 1. Without INI data the code falls back to the six-digit hex event code and three
        /// rows read "n.a."; state, priority and occurrence still come from the entry.
        /// </summary>
        string GetHTMLCodeEventOverviewTab(int EventNr, DIWAhybrid_EventMemEntrie Entrie, EventINIDesciprtionData eventData)
        {
            try
            {
                HtmlTabField[,] FieldList = new HtmlTabField[8, 2];

                FieldList[0, 0].value = rm.GetString("FaultNumber");
                FieldList[1, 0].value = rm.GetString("FaultCode");
                FieldList[2, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");  //"Expert-info/ Repair Manual";
                FieldList[3, 0].value = rm.GetString("FaultLoc");
                FieldList[4, 0].value = rm.GetString("FaultType");
                FieldList[5, 0].value = rm.GetString("EM_State");
                FieldList[6, 0].value = rm.GetString("PrioLevel");
                FieldList[7, 0].value = rm.GetString("Occurance");

                // The same "N° n / category" label as in the general table, but n here is the
                // per-category page number passed in.
                FieldList[0, 1].value = "N° " + EventNr.ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(Entrie.MussBestandteil.Priority));
                if (eventData.DataIsValid)
                {
                    FieldList[1, 1].value = eventData.FaultCodeHex;
                    FieldList[2, 1].value = GetRepairManualLinksString(eventData.FaultCodeHex);
                    FieldList[3, 1].value = eventData.FaultLocation;
                    FieldList[4, 1].value = eventData.FaultType;
                    FieldList[5, 1].value = GetEventStateString(Entrie.MussBestandteil.StatusOfDTC.DTCStorageState);
                    FieldList[6, 1].value = Entrie.MussBestandteil.Priority.ToString("D1");
                }
                else
                {
                    FieldList[1, 1].value = (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6");
                    FieldList[2, 1].value = "n.a.";
                    FieldList[3, 1].value = "n.a.";
                    FieldList[4, 1].value = "n.a.";
                    FieldList[5, 1].value = GetEventStateString(Entrie.MussBestandteil.StatusOfDTC.DTCStorageState);
                    FieldList[6, 1].value = Entrie.MussBestandteil.Priority.ToString("D1");
                }

                // Counts over 250 print as "> 250", matching the general table.
                if (Entrie.MussBestandteil.OccurenceCounter <= 250) FieldList[7, 1].value = Entrie.MussBestandteil.OccurenceCounter.ToString();
                else FieldList[7, 1].value = "> 250";

                FieldList[0, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[1, 0].format = Constant.FormatVLegendeBright;
                FieldList[2, 0].format = Constant.FormatVLegendeBright;
                FieldList[3, 0].format = Constant.FormatVLegendeBright;
                FieldList[4, 0].format = Constant.FormatVLegendeBright;
                FieldList[5, 0].format = Constant.FormatVLegendeBright;
                FieldList[6, 0].format = Constant.FormatVLegendeBright;
                FieldList[7, 0].format = Constant.FormatVLegendeBright;


                FieldList[0, 1].format = Constant.FormatHLegendBlueBright;
                FieldList[1, 1].format = Constant.FormatWhiteValueEM;
                FieldList[2, 1].format = Constant.FormatWhiteValueEM;
                FieldList[3, 1].format = Constant.FormatWhiteValueEM;
                FieldList[4, 1].format = Constant.FormatWhiteValueEM;
                FieldList[5, 1].format = Constant.FormatWhiteValueEM;
                FieldList[6, 1].format = Constant.FormatWhiteValueEM;
                FieldList[7, 1].format = Constant.FormatWhiteValueEM;


                // Width 100 with page mode on; the result is embedded above the section blocks.
                return HTMLWriter.Table(FieldList, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                // Any exception yields the view-not-available message instead of the table.
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
            }
        }

        /// <summary>
        /// create environment-tag
        /// </summary>
        /// <param name="Entrie"></param>
        /// <returns></returns>
        string GetHTMLCodeEventEnvironmentTab(DIWAhybrid_EventMemEntrie Entrie)
        {
            try
            {

                // Uses the entry's environment part only when it reports valid data. Otherwise,
                // and on any exception, a not-available message is returned under the EM_SPNprio
                // label.
                if (Entrie.SollBestandteil.DataIsValid)
                {
                    // The table has 73 rows and 3 columns. Row 0 is the column header, and rows
                    // 1–72 hold one value each. Column 0 has group labels only at rows 1, 58 and
                    // 67, where the values switch from the appc_ fields to the mc_ fields and then
                    // to the sc_ fields.
                    HtmlTabField[,] FieldList = new HtmlTabField[73, 3];
                    FieldList[0, 1].value = rm.GetString("EM_Parameter");
                    FieldList[0, 2].value = rm.GetString("EM_RawValue");
                    FieldList[1, 0].value = rm.GetString("EM_ApplController");
                    FieldList[1, 1].value = rm.GetString("EM_SystemAPPC");
                    FieldList[2, 1].value = rm.GetString("EM_DeviceAPPC");
                    FieldList[3, 1].value = rm.GetString("EM_DeviceSC");
                    FieldList[4, 1].value = rm.GetString("EM_DeviceMC");
                    FieldList[5, 1].value = rm.GetString("EM_DeviceASM");
                    FieldList[6, 1].value = rm.GetString("EM_DeviceES");
                    FieldList[7, 1].value = rm.GetString("EM_FuncFailure");
                    FieldList[8, 1].value = rm.GetString("EM_InsulationFailure");
                    FieldList[9, 1].value = rm.GetString("EM_MonitorISO");
                    FieldList[10, 1].value = rm.GetString("EM_MonitorSuperCap");
                    FieldList[11, 1].value = rm.GetString("EM_ManagerMagnet");
                    FieldList[12, 1].value = rm.GetString("EM_CurrentMagnet");
                    FieldList[13, 1].value = rm.GetString("EM_CurrentPENASM");
                    FieldList[14, 1].value = rm.GetString("EM_CurrentPENES");
                    FieldList[15, 1].value = rm.GetString("EM_SafetyIGBT");
                    FieldList[16, 1].value = rm.GetString("EM_SafetyRelay");
                    FieldList[17, 1].value = rm.GetString("EM_RelayPos");
                    FieldList[18, 1].value = rm.GetString("EM_RelayNeg");
                    FieldList[19, 1].value = rm.GetString("EM_PowerMin");
                    FieldList[20, 1].value = rm.GetString("EM_PowerMax");
                    FieldList[21, 1].value = rm.GetString("EM_PowerSet");
                    FieldList[22, 1].value = rm.GetString("EM_PowerAct");
                    FieldList[23, 1].value = rm.GetString("EM_PowerLower");
                    FieldList[24, 1].value = rm.GetString("EM_PowerUpper");
                    FieldList[25, 1].value = rm.GetString("EM_TorqueMin");
                    FieldList[26, 1].value = rm.GetString("EM_TorqueMax");
                    FieldList[27, 1].value = rm.GetString("EM_TorqueSet");
                    FieldList[28, 1].value = rm.GetString("EM_TorqueAct");
                    FieldList[29, 1].value = rm.GetString("EM_TorqueLower");
                    FieldList[30, 1].value = rm.GetString("EM_TorqueUpper");
                    FieldList[31, 1].value = rm.GetString("EM_RotSpeed");
                    FieldList[32, 1].value = rm.GetString("EM_VoltageActMC");
                    FieldList[33, 1].value = rm.GetString("EM_VoltageAct");
                    FieldList[34, 1].value = rm.GetString("EM_PartVoltageMin");
                    FieldList[35, 1].value = rm.GetString("EM_PartVoltageMax");
                    FieldList[36, 1].value = rm.GetString("EM_ChargeUnlimited");
                    FieldList[37, 1].value = rm.GetString("EM_VoltDCLink");
                    FieldList[38, 1].value = rm.GetString("EM_TempSubMax");
                    FieldList[39, 1].value = rm.GetString("EM_TempASMWindU");
                    FieldList[40, 1].value = rm.GetString("EM_TempASMWindV");
                    FieldList[41, 1].value = rm.GetString("EM_TempASMRotor");
                    FieldList[42, 1].value = rm.GetString("EM_TempChoke1");
                    FieldList[43, 1].value = rm.GetString("EM_TempChoke2");
                    FieldList[44, 1].value = rm.GetString("EM_TempPowerMod1");
                    FieldList[45, 1].value = rm.GetString("EM_TempPowerMod2");
                    FieldList[46, 1].value = rm.GetString("EM_InsulResist");
                    FieldList[47, 1].value = rm.GetString("EM_EngineTorque");
                    FieldList[48, 1].value = rm.GetString("EM_EngineSpeed");
                    FieldList[49, 1].value = rm.GetString("EM_VehicleSpeed");
                    FieldList[50, 1].value = rm.GetString("EM_BrakingTorque");
                    FieldList[51, 1].value = rm.GetString("EM_DrivingTorque");
                    FieldList[52, 1].value = rm.GetString("EM_RechargeActive");
                    FieldList[53, 1].value = rm.GetString("EM_VoltRechargeActive");
                    FieldList[54, 1].value = rm.GetString("EM_ManRechargeActive");
                    FieldList[55, 1].value = rm.GetString("EM_SymmLogicActive");
                    FieldList[56, 1].value = rm.GetString("EM_SuperCapRedActive");
                    FieldList[57, 1].value = rm.GetString("EM_SafetyLoopClosed");
                    // Row 58 starts the second group; its column-0 label is set alongside the
                    // first parameter name.
                    FieldList[58, 0].value = rm.GetString("EM_MotorControl");
                    FieldList[58, 1].value = rm.GetString("EM_DeviceManager");
                    FieldList[59, 1].value = rm.GetString("EM_StateDeviceES");
                    FieldList[60, 1].value = rm.GetString("EM_StateDeviceASM");
                    FieldList[61, 1].value = rm.GetString("EM_DCLCES");
                    FieldList[62, 1].value = rm.GetString("EM_DCLCASM");
                    FieldList[63, 1].value = rm.GetString("EM_ASMMagnet");
                    FieldList[64, 1].value = rm.GetString("EM_LimitPWL");
                    FieldList[65, 1].value = rm.GetString("EM_LimitVTL");
                    FieldList[66, 1].value = rm.GetString("EM_LimitFTC");
                    // Row 67 starts the third group in the same way.
                    FieldList[67, 0].value = rm.GetString("EM_SafetyControl");
                    FieldList[67, 1].value = rm.GetString("EM_DeviceManager");
                    FieldList[68, 1].value = rm.GetString("EM_ClearIGBT");
                    FieldList[69, 1].value = rm.GetString("EM_ClearES");
                    FieldList[70, 1].value = rm.GetString("EM_ClearExternal");
                    FieldList[71, 1].value = rm.GetString("EM_TorqueSetASM");
                    FieldList[72, 1].value = rm.GetString("EM_TorqueActASM");

                    // Values are printed with plain ToString, with no scaling, unit or sentinel
                    // mapping.
                    FieldList[1, 2].value = Entrie.SollBestandteil.appc_StateSystem.ToString();
                    FieldList[2, 2].value = Entrie.SollBestandteil.appc_StateDevice_APPC.ToString();
                    FieldList[3, 2].value = Entrie.SollBestandteil.appc_stateDevice_SC.ToString();
                    FieldList[4, 2].value = Entrie.SollBestandteil.appc_stateDevice_MC.ToString();
                    FieldList[5, 2].value = Entrie.SollBestandteil.appc_stateDevice_ASM.ToString();
                    FieldList[6, 2].value = Entrie.SollBestandteil.appc_stateDevice_ES.ToString();
                    FieldList[7, 2].value = Entrie.SollBestandteil.appc_functionFailure.ToString();
                    FieldList[8, 2].value = Entrie.SollBestandteil.appc_insulationFailure.ToString();
                    FieldList[9, 2].value = Entrie.SollBestandteil.appc_releaseStateIsoMonitor.ToString();
                    FieldList[10, 2].value = Entrie.SollBestandteil.appc_releaseStateSuperCapManager.ToString();
                    FieldList[11, 2].value = Entrie.SollBestandteil.appc_releaseStateMagnetizeManager.ToString();
                    FieldList[12, 2].value = Entrie.SollBestandteil.appc_currentMagnetizationState.ToString();
                    FieldList[13, 2].value = Entrie.SollBestandteil.appc_currentState_PEN_ASM.ToString();
                    FieldList[14, 2].value = Entrie.SollBestandteil.appc_currentState_PEN_ES.ToString();
                    FieldList[15, 2].value = Entrie.SollBestandteil.appc_safetyClearance_IGBT.ToString();
                    FieldList[16, 2].value = Entrie.SollBestandteil.appc_safetyClearance_ESrelays.ToString();
                    FieldList[17, 2].value = Entrie.SollBestandteil.appc_relayStatePositive.ToString();
                    FieldList[18, 2].value = Entrie.SollBestandteil.appc_relayStateNegative.ToString();
                    FieldList[19, 2].value = Entrie.SollBestandteil.appc_PowerMin.ToString();
                    FieldList[20, 2].value = Entrie.SollBestandteil.appc_PowerMax.ToString();
                    FieldList[21, 2].value = Entrie.SollBestandteil.appc_PowerSetPoint.ToString();
                    FieldList[22, 2].value = Entrie.SollBestandteil.appc_PowerActual.ToString();
                    FieldList[23, 2].value = Entrie.SollBestandteil.appc_PowerPercentLowerLimitAlteration.ToString();
                    FieldList[24, 2].value = Entrie.SollBestandteil.appc_PowerPercentUpperLimitAlteration.ToString();
                    FieldList[25, 2].value = Entrie.SollBestandteil.appc_TorqueMin.ToString();
                    FieldList[26, 2].value = Entrie.SollBestandteil.appc_TorqueMax.ToString();
                    FieldList[27, 2].value = Entrie.SollBestandteil.appc_TorqueSetPoint.ToString();
                    FieldList[28, 2].value = Entrie.SollBestandteil.appc_TorqueActual.ToString();
                    FieldList[29, 2].value = Entrie.SollBestandteil.appc_TorquePercentLowerLimitAlteration.ToString();
                    FieldList[30, 2].value = Entrie.SollBestandteil.appc_TorquePercentUpperLimitAlteration.ToString();
                    FieldList[31, 2].value = Entrie.SollBestandteil.appc_rotationSpeedActual.ToString();
                    FieldList[32, 2].value = Entrie.SollBestandteil.appc_voltageActualViaMC.ToString();
                    FieldList[33, 2].value = Entrie.SollBestandteil.appc_voltageActualViaPartVoltage.ToString();
                    FieldList[34, 2].value = Entrie.SollBestandteil.appc_MinPartVoltage.ToString();
                    FieldList[35, 2].value = Entrie.SollBestandteil.appc_MaxPartVoltage.ToString();
                    FieldList[36, 2].value = Entrie.SollBestandteil.appc_StateOfChargeUnlimited.ToString();
                    FieldList[37, 2].value = Entrie.SollBestandteil.appc_VoltageDCLinkActual.ToString();
                    FieldList[38, 2].value = Entrie.SollBestandteil.appc_temperatureSubmoduleMax.ToString();
                    FieldList[39, 2].value = Entrie.SollBestandteil.appc_temperatureASMWindingU.ToString();
                    FieldList[40, 2].value = Entrie.SollBestandteil.appc_temperatureASMWindingV.ToString();
                    FieldList[41, 2].value = Entrie.SollBestandteil.appc_temperatureASMRotor.ToString();
                    FieldList[42, 2].value = Entrie.SollBestandteil.appc_temperatureChoke1.ToString();
                    FieldList[43, 2].value = Entrie.SollBestandteil.appc_temperatureChoke2.ToString();
                    FieldList[44, 2].value = Entrie.SollBestandteil.appc_temperaturePowerModul1.ToString();
                    FieldList[45, 2].value = Entrie.SollBestandteil.appc_temperaturePowerModul2.ToString();
                    FieldList[46, 2].value = Entrie.SollBestandteil.appc_insulationResistance.ToString();
                    FieldList[47, 2].value = Entrie.SollBestandteil.appc_engineTorque.ToString();
                    FieldList[48, 2].value = Entrie.SollBestandteil.appc_engineSpeed.ToString();
                    FieldList[49, 2].value = Entrie.SollBestandteil.appc_vehicleSpeed.ToString();
                    FieldList[50, 2].value = Entrie.SollBestandteil.appc_energyEfficientBrakingTorque.ToString();
                    FieldList[51, 2].value = Entrie.SollBestandteil.appc_energyEfficientDrivingTorque.ToString();
                    FieldList[52, 2].value = Entrie.SollBestandteil.appc_isRechargelogicActiveEMS.ToString();
                    FieldList[53, 2].value = Entrie.SollBestandteil.appc_isVoltageObsRechargeLogicActive.ToString();
                    FieldList[54, 2].value = Entrie.SollBestandteil.appc_isManualRechargeLogicActive.ToString();
                    FieldList[55, 2].value = Entrie.SollBestandteil.appc_isSymmLogicActive.ToString();
                    FieldList[56, 2].value = Entrie.SollBestandteil.appc_isSuperCappowerReductionActive.ToString();
                    FieldList[57, 2].value = Entrie.SollBestandteil.appc_isSafetyLoopClosed.ToString();
                    FieldList[58, 2].value = Entrie.SollBestandteil.mc_stateDevice.ToString();
                    FieldList[59, 2].value = Entrie.SollBestandteil.mc_stateDevice_ES.ToString();
                    FieldList[60, 2].value = Entrie.SollBestandteil.mc_stateDevice_ASM.ToString();
                    FieldList[61, 2].value = Entrie.SollBestandteil.mc_DCLC_ES.ToString();
                    FieldList[62, 2].value = Entrie.SollBestandteil.mc_DCLC_ASM.ToString();
                    FieldList[63, 2].value = Entrie.SollBestandteil.mc_magnetizationASM.ToString();
                    FieldList[64, 2].value = Entrie.SollBestandteil.mc_limitStatusPWL.ToString();
                    FieldList[65, 2].value = Entrie.SollBestandteil.mc_limitStatusVTL.ToString();
                    FieldList[66, 2].value = Entrie.SollBestandteil.mc_limitStatusFTC.ToString();
                    FieldList[67, 2].value = Entrie.SollBestandteil.sc_stateDevice.ToString();
                    FieldList[68, 2].value = Entrie.SollBestandteil.sc_safetyClearanceIGBT.ToString();
                    FieldList[69, 2].value = Entrie.SollBestandteil.sc_safetyClearanceESRelays.ToString();
                    FieldList[70, 2].value = Entrie.SollBestandteil.sc_safetyClearanceExternal.ToString();
                    FieldList[71, 2].value = Entrie.SollBestandteil.sc_torqueSetpointASM.ToString();
                    FieldList[72, 2].value = Entrie.SollBestandteil.sc_torqueActualASM.ToString();

                    FieldList[0, 0].format = Constant.FormatHLegendBlueBright;
                    // Formats are applied by loops over all rows. Adding a row only needs the
                    // array size raised and its label and value set.
                    for (int i = 1; i < FieldList.GetLength(0); i++)
                    {
                        FieldList[i, 0].format = Constant.FormatVLegendeBright;
                    }
                    FieldList[0, 1].format = Constant.FormatHLegendBlueBright;
                    for (int i = 1; i < FieldList.GetLength(0); i++)
                    {
                        FieldList[i, 1].format = Constant.FormatWhiteValueEM;
                    }
                    FieldList[0, 2].format = Constant.FormatHLegendBlueBright;
                    for (int i = 1; i < FieldList.GetLength(0); i++)
                    {
                        FieldList[i, 2].format = Constant.FormatWhiteValueEM;
                    }

                    // Width 100 with page mode on, like the other section tables.
                    return HTMLWriter.Table(FieldList, 0, 0, 100, true).ToString();
                }
                else
                {
                    return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
            }
        }

        /// <summary>
        /// Builds an eight-row table of the INI texts for one event. The previous fault type comes
        /// from the record looked up with the previous event type. Without valid INI data for the
        /// current event, every row below the title reads "n.a.".
        /// </summary>
        string GetHTMLCodeEventDescriptionTab(int EventNr, DIWAhybrid_EventMemEntrie Entrie, EventINIDesciprtionData eventData, EventINIDesciprtionData PriorEventData)
        {
            try
            {
                HtmlTabField[,] FieldList = new HtmlTabField[8, 2];

                FieldList[0, 0].value = rm.GetString("FaultNumber");
                FieldList[1, 0].value = rm.GetString("EM_SetCond");
                FieldList[2, 0].value = rm.GetString("EM_TestCond");
                FieldList[3, 0].value = rm.GetString("EM_AddInfo");
                FieldList[4, 0].value = rm.GetString("EM_PrevFaultType");
                FieldList[5, 0].value = rm.GetString("EM_SystemResponse");
                FieldList[6, 0].value = rm.GetString("EM_Causes");
                FieldList[7, 0].value = rm.GetString("EM_Instruct");

                FieldList[0, 1].value = "N° " + EventNr.ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(Entrie.MussBestandteil.Priority));
                // Only the current record's validity is checked; the previous record is read as
                // returned.
                if (eventData.DataIsValid)
                {
                    FieldList[1, 1].value = eventData.SetConditions;
                    FieldList[2, 1].value = eventData.TestConditions;
                    FieldList[3, 1].value = eventData.VersionsInformation.Replace("???", " ");
                    // "???" in the previous fault type shows as "---", and in the version
                    // information as a blank.
                    FieldList[4, 1].value = PriorEventData.FaultType.Replace("???", "---");
                    FieldList[5, 1].value = eventData.SystemResponse;
                    FieldList[6, 1].value = eventData.PossibleCauses;
                    FieldList[7, 1].value = eventData.Instruction;
                }
                else
                {
                    FieldList[1, 1].value = "n.a.";
                    FieldList[2, 1].value = "n.a.";
                    FieldList[3, 1].value = "n.a.";
                    FieldList[4, 1].value = "n.a.";
                    FieldList[5, 1].value = "n.a.";
                    FieldList[6, 1].value = "n.a.";
                    FieldList[7, 1].value = "n.a.";
                }

                FieldList[0, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[1, 0].format = Constant.FormatVLegendeBright;
                FieldList[2, 0].format = Constant.FormatVLegendeBright;
                FieldList[3, 0].format = Constant.FormatVLegendeBright;
                FieldList[4, 0].format = Constant.FormatVLegendeBright;
                FieldList[5, 0].format = Constant.FormatVLegendeBright;
                FieldList[6, 0].format = Constant.FormatVLegendeBright;
                FieldList[7, 0].format = Constant.FormatVLegendeBright;

                FieldList[0, 1].format = Constant.FormatHLegendBlueBright;
                FieldList[1, 1].format = Constant.FormatWhiteValueEM;
                FieldList[2, 1].format = Constant.FormatWhiteValueEM;
                FieldList[3, 1].format = Constant.FormatWhiteValueEM;
                FieldList[4, 1].format = Constant.FormatWhiteValueEM;
                FieldList[5, 1].format = Constant.FormatWhiteValueEM;
                FieldList[6, 1].format = Constant.FormatWhiteValueEM;
                FieldList[7, 1].format = Constant.FormatWhiteValueEM;

                // Returned inside block 1, the one displayed first.
                return HTMLWriter.Table(FieldList, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_EventDesc") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
            }
        }

        string GetHTMLCodeExpertInformation(int EventNr, DIWAhybrid_EventMemEntrie Entrie, EventINIDesciprtionData eventData)
        {
            try
            {
                string Resulttext = "";
                int SystemDescriptionSize;
                HtmlTabField[,] FieldList;

                string extrNumberCoded = Entrie.MussBestandteil.Ereignissort.ToString("X4") + ("__S1");
                string extrNumberCoded2 = Entrie.MussBestandteil.Ereignissort.ToString("X4") + ("__S2");
                string extrNumberCodedT = Entrie.MussBestandteil.Ereignissort.ToString("X4") + ("_T");

                // Rows come from the INI system description list. The entry's
                // KannBestandteil.SystemDescription values are read at the same index, so that
                // array must hold at least as many elements as the INI list.
                if (eventData.DataIsValid)
                {
                    List<SystemDescriptionEntrie> TempDescription = eventData.SystemDescription;
                    SystemDescriptionSize = TempDescription.Count;

                    if (SystemDescriptionSize > 0)
                    {
                        // Seven columns: number, parameter, raw value, unit, binary, hex and
                        // comment. Row 0 is the header.
                        FieldList = new HtmlTabField[SystemDescriptionSize + 1, 7];

                        FieldList[0, 0].format = Constant.FormatHLegendBlueBright;
                        FieldList[0, 1].format = Constant.FormatHLegendBlueBright;
                        FieldList[0, 2].format = Constant.FormatHLegendBlueBright;
                        FieldList[0, 3].format = Constant.FormatHLegendBlueBright;
                        FieldList[0, 4].format = Constant.FormatHLegendBlueBright;
                        FieldList[0, 5].format = Constant.FormatHLegendBlueBright;
                        FieldList[0, 6].format = Constant.FormatHLegendBlueBright;

                        // The header number cell is right-aligned like the numbers below it.
                        FieldList[0, 0].value = "N° ";
                        FieldList[0, 0].format.align = Alignment.Right;
                        FieldList[0, 1].value = rm.GetString("EM_Parameter");
                        FieldList[0, 2].value = rm.GetString("EM_RawValue");
                        FieldList[0, 3].value = rm.GetString("EM_Unit");
                        FieldList[0, 4].value = rm.GetString("EM_Bin");
                        FieldList[0, 5].value = rm.GetString("EM_Hex");
                        FieldList[0, 6].value = rm.GetString("EM_Comment");

                        for (int i = 0; i < SystemDescriptionSize; i++)
                        {
                            FieldList[i + 1, 0].format = Constant.FormatVLegendeBright;
                            FieldList[i + 1, 0].format.align = Alignment.Right;
                            // The number column is right-aligned at width 50.
                            FieldList[i + 1, 0].format.width = 50;
                            FieldList[i + 1, 1].format = Constant.FormatValueBright;
                            FieldList[i + 1, 2].format = Constant.FormatValueBright;
                            FieldList[i + 1, 3].format = Constant.FormatValueBright;
                            FieldList[i + 1, 4].format = Constant.FormatValueBright;
                            FieldList[i + 1, 5].format = Constant.FormatValueBright;
                            FieldList[i + 1, 6].format = Constant.FormatValueBright;

                            // Rows are numbered from 1 in list order.
                            FieldList[i + 1, 0].value = (i + 1).ToString();
                            FieldList[i + 1, 1].value = TempDescription[i].Identifier;
                            // The error and not-available sentinel values show as "n.a." in the
                            // raw, binary and hex columns. Other values print in decimal, and in
                            // hex with at least four digits (10 gives "000A"); the binary column
                            // converts that hex text.
                            if (Entrie.KannBestandteil.SystemDescription[i] != Constants.i32Error &&
                                  Entrie.KannBestandteil.SystemDescription[i] != Constants.i32NotAvailable)
                                FieldList[i + 1, 2].value = Entrie.KannBestandteil.SystemDescription[i].ToString();
                            else
                                FieldList[i + 1, 2].value = "n.a.";
                            FieldList[i + 1, 3].value = TempDescription[i].Unit;
                            if (Entrie.KannBestandteil.SystemDescription[i] != Constants.i32Error &&
                                   Entrie.KannBestandteil.SystemDescription[i] != Constants.i32NotAvailable)
                                FieldList[i + 1, 4].value = Converter.strHex2Bin(Entrie.KannBestandteil.SystemDescription[i].ToString("X4"));
                            else
                                FieldList[i + 1, 4].value = "n.a.";

                            if (Entrie.KannBestandteil.SystemDescription[i] != Constants.i32Error &&
                                  Entrie.KannBestandteil.SystemDescription[i] != Constants.i32NotAvailable)

                                FieldList[i + 1, 5].value = Entrie.KannBestandteil.SystemDescription[i].ToString("X4");
                            else
                                FieldList[i + 1, 5].value = "n.a.";
                            // Unit and comment come from the INI list and are shown even when the
                            // value is "n.a.".
                            FieldList[i + 1, 6].value = TempDescription[i].Description;
                        }

                        Resulttext += "<br>";
                        Resulttext += HTMLWriter.Table(FieldList, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        // An empty description list gives a message instead of an empty table.
                        return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                    }
                    return Resulttext;
                }
                else
                {

                    // Without valid INI data no expert table is built.
                    return HTMLWriter.CreateMessage(rm.GetString("EM_ExpertInfo") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_ExpertInfo") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
            }
        }

        string GetHTMLCodeAdditionFMITabs(int EventNr, DIWAhybrid_EventMemEntrie EventEntrie, string Software)
        {
            // The first table is 4×5: a header row with an OEM label cell and four supplier
            // columns, then SPN, FMI and Priority rows for the current event, taken from the event
            // table of the vehicle's software version.
            HtmlTabField[,] FieldList = new HtmlTabField[4, 5];
            // These calls run before the try, so exceptions from them reach SingleEventTab's
            // caller rather than the message fallback below.
            EventTabManager EvTabManager = new EventTabManager();
            // Available versions drive the rows of the second table.
            List<string> TempAvailabsvSoftwareVersions = EvTabManager.GetAvailableSoftwareVersions();
            // The event table for the software the vehicle reports, used for the first table only.
            EventTabData TempEventTabObject = EvTabManager.GetEventTabData(Software);

            int EventCode;



            string ResultString = "";
            try
            {

                //first table
                FieldList[0, 0].value = "OEM";
                // Header row: a label cell, then four fixed supplier names. The value columns
                // below follow this order.
                FieldList[0, 1].value = "Zenririx";
                FieldList[0, 2].value = "Fabrikam";
                FieldList[0, 3].value = "TORRONIX";
                FieldList[0, 4].value = "SollaRex";
                FieldList[1, 0].value = "SPN";
                FieldList[2, 0].value = "FMI";
                FieldList[3, 0].value = "Priority";

                FieldList[0, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 1].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 2].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 3].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 4].format = Constant.FormatHLegendBlueBright;
                FieldList[1, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[2, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[3, 0].format = Constant.FormatHLegendBlueBright;

                // Header cells use fixed pixel widths of 150 instead of percentages.
                FieldList[0, 0].format.width = 150;
                FieldList[0, 0].format.prozent = false;
                FieldList[0, 1].format.width = 150;
                FieldList[0, 1].format.prozent = false;
                FieldList[0, 2].format.width = 150;
                FieldList[0, 2].format.prozent = false;
                FieldList[0, 3].format.width = 150;
                FieldList[0, 3].format.prozent = false;
                FieldList[0, 4].format.width = 150;
                FieldList[0, 4].format.prozent = false;

                // The lookup key is the same Ereignissort*256 plus current type code as elsewhere.
                // Find returns the first match or null.
                if (TempEventTabObject.DataIsOK)
                {
                    EventCode = EventEntrie.MussBestandteil.Ereignissort * 256 + EventEntrie.MussBestandteil.EreignisartAktuell;
                    EventTabEntrie TempEntrie = TempEventTabObject.EventTabDataList.Find(delegate(EventTabEntrie Entrie) { return Entrie.EventCode == EventCode; });
                    if (TempEntrie != null)
                    {
                        // SPN prints as 0x plus four hex digits (31 gives "0x001F"), FMI as 0x
                        // plus two hex digits, and priority as two decimal digits. The last
                        // supplier column uses plain decimal SPN and FMI.
                        FieldList[1, 1].value = "0x" + TempEntrie.SPNZenririx.ToString("X4");
                        FieldList[2, 1].value = "0x" + TempEntrie.FMIZenririx.ToString("X2");
                        FieldList[3, 1].value = TempEntrie.PriorityZenririx.ToString("D2");
                        FieldList[1, 2].value = "0x" + TempEntrie.SPNMAN.ToString("X4");
                        FieldList[2, 2].value = "0x" + TempEntrie.FMIMAN.ToString("X2");
                        FieldList[3, 2].value = TempEntrie.PriorityMAN.ToString("D2");
                        FieldList[1, 3].value = "0x" + TempEntrie.SPNTorronix.ToString("X4");
                        FieldList[2, 3].value = "0x" + TempEntrie.FMITorronix.ToString("X2");
                        FieldList[3, 3].value = TempEntrie.PriorityTorronix.ToString("D2");
                        FieldList[1, 4].value = TempEntrie.SPNSollaRex.ToString();
                        FieldList[2, 4].value = TempEntrie.FMISollaRex.ToString();
                        FieldList[3, 4].value = TempEntrie.PrioritySollaRex.ToString("D2");
                    }
                    else
                    {
                        // The event code is missing from the table: every value cell reads "n.a".
                        FieldList[1, 1].value = "n.a";
                        FieldList[2, 1].value = "n.a";
                        FieldList[3, 1].value = "n.a";
                        FieldList[1, 2].value = "n.a";
                        FieldList[2, 2].value = "n.a";
                        FieldList[3, 2].value = "n.a";
                        FieldList[1, 3].value = "n.a";
                        FieldList[2, 3].value = "n.a";
                        FieldList[3, 3].value = "n.a";
                        FieldList[1, 4].value = "n.a";
                        FieldList[2, 4].value = "n.a";
                        FieldList[3, 4].value = "n.a";
                    }
                }
                else
                {
                    // The event table for this software did not load: same "n.a" cells.
                    FieldList[1, 1].value = "n.a";
                    FieldList[2, 1].value = "n.a";
                    FieldList[3, 1].value = "n.a";
                    FieldList[1, 2].value = "n.a";
                    FieldList[2, 2].value = "n.a";
                    FieldList[3, 2].value = "n.a";
                    FieldList[1, 3].value = "n.a";
                    FieldList[2, 3].value = "n.a";
                    FieldList[3, 3].value = "n.a";
                    FieldList[1, 4].value = "n.a";
                    FieldList[2, 4].value = "n.a";
                    FieldList[3, 4].value = "n.a";
                }

                // Value cells get one format, whatever their content.
                FieldList[1, 1].format = Constant.FormatValueBright;
                FieldList[2, 1].format = Constant.FormatValueBright;
                FieldList[3, 1].format = Constant.FormatValueBright;

                FieldList[1, 2].format = Constant.FormatValueBright;
                FieldList[2, 2].format = Constant.FormatValueBright;
                FieldList[3, 2].format = Constant.FormatValueBright;

                FieldList[1, 3].format = Constant.FormatValueBright;
                FieldList[2, 3].format = Constant.FormatValueBright;
                FieldList[3, 3].format = Constant.FormatValueBright;

                FieldList[1, 4].format = Constant.FormatValueBright;
                FieldList[2, 4].format = Constant.FormatValueBright;
                FieldList[3, 4].format = Constant.FormatValueBright;

                // Width 750 with page mode off.
                ResultString = HTMLWriter.Table(FieldList, 0, 0, 750, false).ToString();

                //second table
                FieldList = new HtmlTabField[TempAvailabsvSoftwareVersions.Count + 1, 5];

                // The second table reuses FieldList, with a header row plus one row per available
                // software version, and looks up the same code in each version's table.
                int TempEventCode = EventEntrie.MussBestandteil.Ereignissort * 256 + EventEntrie.MussBestandteil.EreignisartAktuell;

                // Row i shows software version i - 1. The lookup in every row uses the table
                // loaded for that row's version.
                for (int i = 1; i < FieldList.GetLength(0); i++)
                {
                    FieldList[i, 0].format = Constant.FormatValueBright;
                    // The first column names the version the row was loaded from.
                    FieldList[i, 0].value = TempAvailabsvSoftwareVersions[i - 1];

                    EventTabData VersionEventTabObject = EvTabManager.GetEventTabData(TempAvailabsvSoftwareVersions[i - 1]);
                    EventTabEntrie TempEntrie = VersionEventTabObject.EventTabDataList.Find(delegate(EventTabEntrie Entrie) { return Entrie.EventCode == TempEventCode; });
                    if (TempEntrie != null)
                    {
                        FieldList[i, 1].format = Constant.FormatValueBright;
                        FieldList[i, 1].value = "0x" + TempEntrie.SPNZenririx.ToString("X4");
                        FieldList[i, 2].format = Constant.FormatValueBright;
                        FieldList[i, 2].value = "0x" + TempEntrie.FMIZenririx.ToString("X2");
                        FieldList[i, 3].format = Constant.FormatValueBright;
                        FieldList[i, 3].value = TempEntrie.PriorityZenririx.ToString("D2");
                        FieldList[i, 4].format = Constant.FormatValueBright;
                        // The Lock column shows the entry's IsLooked flag as True or False.
                        FieldList[i, 4].value = TempEntrie.IsLooked.ToString();
                        // The row of the vehicle's own software version is highlighted by
                        // switching all five cells to the red legend format.
                        if (Software == TempAvailabsvSoftwareVersions[i - 1])
                        {
                            FieldList[i, 0].format = Constant.FormatHLegendRed;
                            FieldList[i, 1].format = Constant.FormatHLegendRed;
                            FieldList[i, 2].format = Constant.FormatHLegendRed;
                            FieldList[i, 3].format = Constant.FormatHLegendRed;
                            FieldList[i, 4].format = Constant.FormatHLegendRed;
                        }
                    }
                    else
                    {
                        // A version without the event leaves its Lock cell with no value and no
                        // format.
                        FieldList[i, 1].format = Constant.FormatValueBright;
                        FieldList[i, 1].value = "n.a.";
                        FieldList[i, 2].format = Constant.FormatValueBright;
                        FieldList[i, 2].value = "n.a.";
                        FieldList[i, 3].format = Constant.FormatValueBright;
                        FieldList[i, 3].value = "n.a.";
                    }
                }
                // Header cells are set after the loop; the loop starts at row 1 and never touches
                // row 0.
                FieldList[0, 0].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 0].value = "Software-Version:";
                FieldList[0, 1].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 1].value = "SPN";
                FieldList[0, 2].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 2].value = "FMI";
                FieldList[0, 3].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 3].value = "Priority";
                FieldList[0, 4].format = Constant.FormatHLegendBlueBright;
                FieldList[0, 4].value = "Lock";

                // Both tables are joined with a line break.
                ResultString = ResultString + "<br>" + HTMLWriter.Table(FieldList, 0, 0, 750, false).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
            }
            return ResultString;
        }

        string GetHTMLCodeEventTiming(int EventNr, DIWAhybrid_EventMemEntrie Entrie)
        {
            EventOverviewPictureEventData[] ReturnObject;
            // One histogram entry per filtered event, read from EventListAll by index. The array
            // size comes from the summed counters, so EventListAll must hold at least that many
            // entries.
            ReturnObject = new EventOverviewPictureEventData[this.iNrOfEventsPrioFilterConsiderd];

            // P1 carries the relative time flags and P2 the absolute ones for the current event
            // only.
            EventTimeFlagsPictureRelative P1 = new EventTimeFlagsPictureRelative();
            EventTimeFlagsPictureAbsolute P2 = new EventTimeFlagsPictureAbsolute();


            for (int i = 0; i < this.iNrOfEventsPrioFilterConsiderd; i++)
            {
                // Each histogram entry is labelled with the six-digit hex event code.
                ReturnObject[i].EventCode = (EventListAll[i].MussBestandteil.Ereignissort * 256 + EventListAll[i].MussBestandteil.EreignisartAktuell).ToString("X6");

                // Times are passed only when below Int32.MaxValue; Int32.MaxValue itself is shown
                // as 0.
                if (EventListAll[i].MussBestandteil.TimeOfFirstOcc < Int32.MaxValue)
                    ReturnObject[i].FirstOccurenceToRead = (Convert.ToInt32(EventListAll[i].MussBestandteil.TimeOfFirstOcc));
                else
                    ReturnObject[i].FirstOccurenceToRead = 0;

                if (EventListAll[i].MussBestandteil.TimeOfLasttDisappear < Int32.MaxValue)
                    ReturnObject[i].LastDisappearanceToRead = (Convert.ToInt32(EventListAll[i].MussBestandteil.TimeOfLasttDisappear));
                else
                    ReturnObject[i].LastDisappearanceToRead = 0;

                // Occurrence counts go in unclipped, unlike the "> 250" text in the tables.
                ReturnObject[i].OccurenceCounter = (Convert.ToInt32(EventListAll[i].MussBestandteil.OccurenceCounter));

                ReturnObject[i].Highlight = false;
                // Every entry sharing this event's code is highlighted, so duplicates of the same
                // code are all marked.
                if ((Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell) == (EventListAll[i].MussBestandteil.Ereignissort * 256 + EventListAll[i].MussBestandteil.EreignisartAktuell)) ReturnObject[i].Highlight = true;
            }
            P1.OccurenceCounter = Convert.ToInt32(Entrie.MussBestandteil.OccurenceCounter);
            // Relative times pass through GetPictureRelativeTimeString and print in hours, minutes
            // and seconds.
            P1.T1 = GetPictureRelativeTimeString(Entrie.MussBestandteil.TimeOfFirstOccAfterPowerOn);
            P1.T2 = GetPictureRelativeTimeString(Entrie.MussBestandteil.TimeOfLastDisappearAfterPowerOn);
            P1.T3 = GetPictureRelativeTimeString(Entrie.MussBestandteil.TimeOfFirstOcc);
            P1.T4 = GetPictureRelativeTimeString(Entrie.MussBestandteil.TimeOfLasttDisappear);
            // Active means the active storage state only.
            P1.IsActive = IsActive(Entrie.MussBestandteil.StatusOfDTC.DTCStorageState);

            P2.OccurenceCounter = Convert.ToInt32(Entrie.MussBestandteil.OccurenceCounter);
            // Absolute times and dates are formatted part by part; invalid parts give underscore
            // placeholders.
            P2.T1 = GetPictureAbsoluteTimeString(Entrie.MussBestandteil.HoursAtFirstOcc, Entrie.MussBestandteil.MinutesAtFirstOcc, Entrie.MussBestandteil.SecondsAtFirstOcc);
            P2.T2 = GetPictureAbsoluteTimeString(Entrie.MussBestandteil.HoursAtLastDisappear, Entrie.MussBestandteil.MinutesAtLastDisappear, Entrie.MussBestandteil.SecondsAtLastDisappear);
            P2.D1 = GetPictureAbsoluteDateString(Entrie.MussBestandteil.YearAtFirstOcc, Entrie.MussBestandteil.MonthAtFirstOcc, Entrie.MussBestandteil.DayAtFirstOcc);
            P2.D2 = GetPictureAbsoluteDateString(Entrie.MussBestandteil.YearAtLastDisappear, Entrie.MussBestandteil.MonthAtLastDisappear, Entrie.MussBestandteil.DayAtLastDisappea);
            P2.KM1 = GetMilageString(Entrie.MussBestandteil.MileageAtFirstOcc);
            P2.KM2 = GetMilageString(Entrie.MussBestandteil.MileageAtLastDisappear);
            P2.IsActive = IsActive(Entrie.MussBestandteil.StatusOfDTC.DTCStorageState);

            string TitleOverview = "EventOverview";
            string TitelFlagsAbsolute = "EventTimingFlagsAbsolute";
            string TitelFlagsRelative = "EventTimingFlagsRelative";

            // Pictures go into a Timing subfolder, created if missing.
            string DirName = Path.Combine(strPathHTMLReport, "Timing");
            Directory.CreateDirectory(DirName);


            // File names combine a title, the page number and the six-digit hex code. Example:
            // page 2 of event 0x1234 gives "EventOverview2001234.png". The image tags below
            // rebuild the same names, so both places must change together.
            ReportPicture.CreatePictureEventTimimingHistogram(ReturnObject, Path.Combine(DirName, TitleOverview + EventNr.ToString() + (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6") + ".png"));
            ReportPicture.CreatePictureTimeFlagsRelative(P1, Path.Combine(DirName, TitelFlagsRelative + EventNr.ToString() + (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6") + ".png"));
            ReportPicture.CreatePictureTimeFlagsAbsolute(P2, Path.Combine(DirName, TitelFlagsAbsolute + EventNr.ToString() + (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6") + ".png"));

            // The tags list the relative flags, the absolute flags and then the histogram, in a
            // different order from their creation.
            return "<br>"
                + HTMLWriter.TagImg("File:///" + Path.Combine(DirName, TitelFlagsRelative + EventNr.ToString() + (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6") + ".png")) + "<br><br>"
                + HTMLWriter.TagImg("File:///" + Path.Combine(DirName, TitelFlagsAbsolute + EventNr.ToString() + (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6") + ".png")) + "<br><br>"
                + HTMLWriter.TagImg("File:///" + Path.Combine(DirName, TitleOverview + EventNr.ToString() + (Entrie.MussBestandteil.Ereignissort * 256 + Entrie.MussBestandteil.EreignisartAktuell).ToString("X6") + ".png"));
        }

        /// <summary>
        /// check Environmentvalue and create String Value 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string CheckEnvironmentValue(int value)
        {
            // Maps the error sentinel to "Error identifier" and the not-available sentinel to
            // "n.a."; any other value becomes its decimal text.
            if (value == Constants.i32Error) return "Error identifier";
            else if (value == Constants.i32NotAvailable) return "n.a.";
            else return value.ToString();
        }

        //HTML-Part

        /// <summary>
        /// c HTML-Code String für prio image
        /// </summary>
        /// <param name="prio"></param>
        /// <returns></returns>
        string GetPrioImageString(int prio)
        {
            string filename = "";
            // Priorities 1–8 select their own icon. Any other value, such as 0 or 255, gets the
            // Prio255 icon.
            switch (prio)
            {
                case 1: filename = ResourceReportFilenames.FilenameImagePrio1; break;
                case 2: filename = ResourceReportFilenames.FilenameImagePrio2; break;
                case 3: filename = ResourceReportFilenames.FilenameImagePrio3; break;
                case 4: filename = ResourceReportFilenames.FilenameImagePrio4; break;
                case 5: filename = ResourceReportFilenames.FilenameImagePrio5; break;
                case 6: filename = ResourceReportFilenames.FilenameImagePrio6; break;
                case 7: filename = ResourceReportFilenames.FilenameImagePrio7; break;
                case 8: filename = ResourceReportFilenames.FilenameImagePrio8; break;
                default: filename = ResourceReportFilenames.FilenameImagePrio255; break;
            }

            filename = Path.Combine(this.strPathHTMLImages, filename);
            return "<img  alt='Priority' src='file:///" + filename + "' > ";

        }

        /// <summary>
        /// HTML-Code String für active image
        /// </summary>
        /// <param name="aktive"></param>
        /// <returns></returns>
        string GetActiveImageString(DTCStorageStateTyp aktive)
        {
            string filename = "";
            // Only the active state counts as active; every other storage state gets the inactive
            // image.
            if (aktive == DTCStorageStateTyp.active)
                filename = ResourceReportFilenames.FilenameImageAktiveTrue;
            else
                filename = ResourceReportFilenames.FilenameImageAktiveFalse;

            // The alt text "Activity" distinguishes this icon from the priority icon in the same
            // cell.
            filename = Path.Combine(this.strPathHTMLImages, filename);
            return "<img alt='Activity' src='file:///" + filename + "' > ";
        }


        string GetPrioTextINICode(int prio)
        {
            string filename = "";
            // Maps a priority to the six-digit suffix of the category resource keys used as "EM"
            // plus suffix, the same keys that name the major tabs. Priorities 1–2, 3–4, 5/6/8 and
            // 7 each share one suffix.
            switch (prio)
            {
                case 1: filename = "000055"; break;
                case 2: filename = "000055"; break;
                case 3: filename = "000056"; break;
                case 4: filename = "000056"; break;
                case 5: filename = "000057"; break;
                case 6: filename = "000057"; break;
                case 8: filename = "000057"; break;
                case 7: filename = "000058"; break;
            }
            // Unlisted priorities return "", giving the key "EM".
            return filename;
        }


        /// <summary>
        /// generate HTML code for repair manual references
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        string GetRepairManualLinksString(string Code)
        {
            // Looks for an HTML file named code plus "_" plus the current help language in the
            // troubleshooting folder. Example: code "001234" with language "DE" gives
            // "001234_DE.html".
            string strBsFilNam = Path.Combine(FileNameMapping.Instance.PathDIWATroubleShooting, Code + "_" + Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".html");
            if (File.Exists(strBsFilNam))
            {
                // The file exists: the repair-manual icon links to it in a new window.
                strBsFilNam = "<nobr><a href='File:///" + strBsFilNam + "'  target='_blank'  ><img src='File:///" + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0></a>";
                strBsFilNam+= "</no>";
                return strBsFilNam;
            }

            else
            {
                // The file is missing: only the not-available icon, without a link.
                strBsFilNam ="<img src='File:///" + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";
                strBsFilNam+= "</no>";
                return strBsFilNam;
            }
        }

        /// <summary>
        /// translate state into a string
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        string GetEventStateString(DTCStorageStateTyp status)
        {
            // Only the active state reads as active; any other state reads as inactive.
            if (status == DTCStorageStateTyp.active) return rm.GetString("EM_Active");
            else return rm.GetString("EM_Inactive");
        }

        /// <summary>
        /// generate HTML code for time calculations
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        string GetTimeRiseFallString(int sec, TimeImageSources image)
        {

            string Time = "-- : -- : --";
            string Ausgabe = "";
            string picname = "";
            // The icon is picked by TimeImageSources. An unlisted value leaves the name empty, so
            // the path is just the image folder.
            if (image == TimeImageSources.TimeEnd1) picname = ResourceReportFilenames.FilenameImageTimeEnd1;
            if (image == TimeImageSources.TimeEnd2) picname = ResourceReportFilenames.FilenameImageTimeEnd2;
            if (image == TimeImageSources.TimeStart1) picname = ResourceReportFilenames.FilenameImageTimeStart1;
            if (image == TimeImageSources.TimeStart2) picname = ResourceReportFilenames.FilenameImageTimeStart2;
            if (image == TimeImageSources.TimeDate) picname = ResourceReportFilenames.FilenameImageTimeDate;
            string Filenameh = Path.Combine(this.strPathHTMLImages, picname);

            // Only values from 1 up to Int32.MaxValue-1 are formatted; zero, negative or
            // Int32.MaxValue keep the dashes. Example: 3725 gives m = 62, h = 1, then m = 2 and s
            // = 3725 − 120 − 3600 = 5, so "01 : 02 : 05". Hours above 99 print with more digits.
            if ((sec < Int32.MaxValue) && sec > 0)
            {
                int s = 0;//sekunde
                int m = sec / 60;
                int h = m / 60;
                m = m - h * 60;
                s = sec - m * 60;
                s = s - h * 3600;

                Time = h.ToString("D2") + " : " + m.ToString("D2") + " : " + s.ToString("D2");
            }
            // Returns icon, line break, time, line break.
            Ausgabe = "<img  alt='Priority' src='file:///" + Filenameh + "' /><br>" + Time + "<br>";
            return Ausgabe;
        }

        string GetTimeDateString(int year, int month, int day, int hours, int minutes, int seconds, TimeImageSources image)
        {
            string Time = "__ : __ :  __";
            string Date = "____ - __ - __";
            string Year = "";
            string Month = "";
            string Day = "";
            string Hours = "";
            string Minutes = "";
            string Seconds = "";
            string Ausgabe = "";
            string Filename = "";
            // Any image value other than TimeDate selects the alternate date icon.
            if (image == TimeImageSources.TimeDate)
            {
                Filename = Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate);
            }
            else
            {
                Filename = Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate1);
            }

            // Each part is formatted only inside its range. The year is an offset from 2000 (24
            // gives "2024") and must be 1–254. A part outside its range stays empty; e.g. year 0
            // in an otherwise valid date gives " - 05 - 03".
            if (year < 255 && year > 0) Year = (2000 + year).ToString("D4");
            if (month < 13 & month > 0) Month = month.ToString("D2");
            if (day < 32 && day > 0) Day = day.ToString("D2");
            if (hours < 25 && hours >= 0) Hours = hours.ToString("D2");
            if (minutes < 61 && minutes >= 0) Minutes = minutes.ToString("D2");
            if (seconds < 61 && seconds >= 0) Seconds = seconds.ToString("D2");

            // 255 in any part is the no-value marker and shows the underscore placeholders for
            // both date and time. A negative part also shows the placeholders.
            if ((year == 255) || (month == 255) || (day == 255) || (hours == 255) || (minutes == 255) || (seconds == 255))
            {
                Ausgabe = "<img src=\"" + Filename + "\" ><br>" + Date + "<br>" + Time + "<br>";
            }
            else if ((year < 0) || (month < 0) || (day < 0) || (hours < 0) || (minutes < 0) || (seconds < 0))
            {
                Ausgabe = "<img src='File:///" + Filename + "' alt='TimeDate' ><br>" + Date + "<br>" + Time + "<br>";
            }
            else
            {
                // Both strings are rebuilt from the formatted parts; parts blanked by the range
                // checks stay empty.
                Time = Hours + " : " + Minutes + " : " + Seconds;
                Date = Year + " - " + Month + " - " + Day;
                Ausgabe = "<img src='File:///" + Filename + "' alt='TimeDate' ><br>" + Date + "<br>" + Time + "<br>";
            }
            return Ausgabe;
        }

        string GetMilageString(int milage)
        {
            string strRet = "";
            // The unit comes from the application settings at call time.
            Units Unit = Settings.Instance.AllSettings.ApplicationSets.Unit;
            // Metres are the raw unit, as the Expert branch shows. SI divides by 1000 with integer
            // truncation (123456 gives 123 km), and US converts those whole kilometres. Negative
            // values or Int32.MaxValue show dashes in the selected unit, and a unit outside SI, US
            // and Expert returns "".
            if (milage < Int32.MaxValue && milage >= 0)
            {
                if (Unit == Units.SI)
                    strRet = Converter.sFormat.FormatToThousand(milage / 1000) + " km";
                if (Unit == Units.US)
                {
                    // The second argument is the fallback the converter returns on failure;
                    // exactly that value prints as dashes.
                    double dMi = Converter.UnitTransformations.MileageSI2US((milage / 1000), -9.999999e+06);
                    if (dMi == -9.999999e+06) strRet = "---- mi";
                    else strRet = Converter.sFormat.FormatToThousand((int)dMi) + " mi";
                }
                // Expert shows the raw metre value with thousands formatting.
                if (Unit == Units.Expert)
                    strRet = Converter.sFormat.FormatToThousand(milage) + " m";
            }
            else
            {
                // Placeholder dashes keep the unit suffix of the current setting.
                if (Unit == Units.SI) strRet = "---- km";
                if (Unit == Units.US) strRet = "---- mi";
                if (Unit == Units.Expert) strRet = "---- m";
            }
            return strRet;
        }

        string GetPictureRelativeTimeString(int sec)
        {
            string time = "__ : __ :  __";
            // Multiplies by 10 because GetTimeString divides by 10 again, so seconds pass through
            // unchanged: 3725 gives "01 : 02 : 05". Zero, negative and Int32.MaxValue keep the
            // underscores.
            if ((sec < Int32.MaxValue) && sec > 0)
            {
                time = GetTimeString(sec * 10);//Saturn time is 100ms
            }
            return time;
        }

        string GetPictureAbsoluteTimeString(int hours, int minutes, int seconds)
        {
            string time = "__ : __ :  __";
            string Hours = "";
            string Minutes = "";
            string Seconds = "";

            // Parts print only when 1–254, so a zero hour, minute or second becomes an empty field
            // (hour 0 gives " : 05 : 03"). 255 or a negative value in any part gives the
            // underscore placeholder.
            if (hours < 255 && hours > 0) Hours = hours.ToString("D2");
            if (minutes < 255 && minutes > 0) Minutes = minutes.ToString("D2");
            if (seconds < 255 && seconds > 0) Seconds = seconds.ToString("D2");
            if (!(minutes != 255 && hours != 255 && seconds != 255 && hours >= 0 && minutes >= 0 && seconds >= 0))
            {
                time = "__ : __ :  __";
            }
            else
            {
                time = Hours + " : " + Minutes + " : " + Seconds;
            }
            return time;
        }

        string GetPictureAbsoluteDateString(int year, int month, int day)
        {
            string date = "____ - __ - __";
            string years = "";
            string months = "";
            string days = "";
            // The year is an offset from 2000 and prints only for 1–254 (5 gives "2005"); month
            // and day print when 1–254.
            if (year < 255 && year > 0) years = (2000 + year).ToString("D4");
            if (month < 255 && month > 0) months = month.ToString("D2");
            if (day < 255 && day > 0) days = day.ToString("D2");

            // 255 or a negative value in any part returns the underscore placeholder; otherwise
            // blanked parts stay empty between the dashes.
            if (!(year != 255 && month != 255 && day != 255 && year >= 0 && month >= 0 && day >= 0))//pft auch nach jahrzehnten noch klappen soll (wenn das jahr 2000 einfach immer auf (2000 + ) addiert wird)
            {
                date = "____ - __ - __";
            }
            else
            {
                date = years + " - " + months + " - " + days;
            }
            return date;
        }

        bool IsActive(DTCStorageStateTyp status)
        {
            // True only for the active storage state.
            if (status == DTCStorageStateTyp.active) return true;
            else return false;
        }


        public string GetTimeString(int value)
        {
            try
            {
                // Input is in tenths of a second; negative input gives the underscore placeholder.
                if (value < 0) return "__ : __ : __";

                long Tempx;
                long Tempy;
                long Tempz;

                // Example: 37250 gives 3725 s, 62 min and 1 h; the remainders are 2 min and 5 s,
                // giving "01 : 02 : 05".
                Tempx = value / 10;
                Tempy = Tempx / 60;
                Tempz = Tempy / 60;
                // The minutes are reduced to the part below one hour, and the seconds to the part
                // below one minute.
                Tempy = Tempy - Tempz * 60;
                Tempx = Tempx - Tempz * 60* 60- Tempy * 60;


                string DiffString = "";
                // Hours below 10 are padded to two digits. From 10 hours on, the hour part prints
                // all its digits, e.g. "123 : 04 : 05".
                if (Tempz < 10) DiffString = Tempz.ToString("D2") + " : " + Tempy.ToString("D2") + " : " + Tempx.ToString("D2");
                else DiffString = Tempz.ToString("D") + " : " + Tempy.ToString("D2") + " : " + Tempx.ToString("D2");

                return DiffString;
            }
            catch (Exception ex)
            {
                // Any exception is logged and gives the same placeholder as negative input.
                objLogger.Log(ex);
                return "__ : __ : __";
            }
        }


        /// <summary>
        /// Identifies the category page a tab bar is built for. CreateMajorTabPage marks the
        /// matching tab current, and CreateMinorTabPage picks its file name, label, count and list
        /// from it.
        /// </summary>
        enum ReportPages
        {
            Error,
            Fault,
            Note,
            Early,
            General,            
        }           
    }
}
