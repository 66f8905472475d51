/*
 * Builds the event-memory part of an HTML report from a diagnostic data object. CreatePage calls
 * CreateEventMemContent, which filters the event table using the priority switches in the
 * settings. It copies the selected rows into an all-events array and four class arrays, then
 * writes one overview page and one page per event of each class. The counters and arrays filled
 * there are instance state that the tab strips, the overview table and the per-event views read
 * later, so the filtering must finish before any of them runs. The remaining helpers turn raw
 * event values (times, dates, mileage, states) into display text or image tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using dotnetCHARTING;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.EventTabFile;
using VALLAREX.BasicApplicationLayer.IO;
using System.IO;


#pragma warning disable 1591

namespace VALLAREX.ReportingFramework.Pages.VIAB
{
    /// <summary>
    /// The counters in this class start at zero and are only ever incremented inside
    /// CreateEventMemContent. Every later builder (tab strips, overview table, timing histogram)
    /// takes its loop bounds and table sizes from them. The class arrays must therefore be filled
    /// before any of those builders is called.
    /// </summary>
    public class ReportPageEventMemory : ReportPage
    {
        /// <summary>
        /// One navigation strip per event of the class, indexed by zero-based event position.
        /// CreateMinorTabPage fills them, and they are read only when the class holds more than one
        /// event.
        /// </summary>
        string[] strHTMLCodeEventMemNavMinorError;
        string[] strHTMLCodeEventMemNavMinorFault;
        string[] strHTMLCodeEventMemNavMinorNote;
        string[] strHTMLCodeEventMemNavMinorEarly;
        /// <summary>
        /// Status block with the filter state, filter picture and deleted state. It is stored here
        /// and also handed to the page header generator, so the header and the pages share the same
        /// block.
        /// </summary>
        string strHTMLCodeEventMemHeader = "";
        string strHTMLCodeEventMemNavMajorError = "";
        string strHTMLCodeEventMemNavMajorFault = "";
        string strHTMLCodeEventMemNavMajorNote = "";
        string strHTMLCodeEventMemNavMajorGeneral = "";
        string strHTMLCodeEventMemNavMajorEarly = "";
        /// <summary>
        /// Filtered copies of the source event table. Each row is a whole source row in source
        /// order, and every array has the same column count as the source. AllEventsArray holds all
        /// rows that pass the priority filter; the other four hold the subsets by priority class.
        /// </summary>
        uint[,] AllEventsArray;
        uint[,] AllErrorsArray;
        uint[,] AllFaultsArray;
        uint[,] AllNotesArray;
        uint[,] AllEarlyWarningsArray;
        /// <summary>
        /// Row counts for the arrays above, taken in a first pass so the arrays can be allocated at
        /// exactly that size before the copy pass. iNrOfEvents equals the sum of the four class
        /// counts, because each of the priorities 1 to 8 belongs to exactly one class.
        /// </summary>
        uint iNrOfEvents = 0;
        uint iNrOfErrors = 0;
        uint iNrOfFaults = 0;
        uint iNrOfNotes = 0;
        uint iNrOfEarlyWarnings = 0;

        /// <summary>
        /// Created anew in CreateEventMemContent before any lookup is made. GeneralEventTab and
        /// SingleEventTab both use it to fetch the text description for an event code.
        /// </summary>
        EventINIManager EvINImanager;
        /// <summary>
        /// This same list is passed unchanged to every description lookup.
        /// </summary>
        List<String> ReplaceList;


        public ReportPageEventMemory(string path)
            : base()
        {
            // The output folder and the general page file name are both fixed here. Every page,
            // picture and directory written later is placed at or below strPathHTMLReport.
            strPathHTMLReport = path;
            ReplaceList = new List<String>();
            ReplaceList.Add("|");  //always reset the EOL CHAR for all cases
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);
        }

        /// <summary>
        /// Erzeuge die Event Memory Seiten
        /// </summary>
        /// <param name="dataObject">diagnostic data object</param>
        public ReportPageResult CreatePage(KWP_VIAB_ECUFile dataObject)
        {
            try
            {
                // The header generator is kept in a field because CreateEventMemContent calls it
                // again to rebuild the header with the status block. The header built here stays
                // in place when the memory data is invalid or when a failure happens before that
                // rebuild.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EventMemory, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // Fills strHTMLCodeContent and strHTMLCodeHeader and writes the class pages
                // directly. It catches its own exceptions and leaves an error message as content,
                // so the general page below is still written and reported as valid.
                CreateEventMemContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception e)
            {
                // Reached when header generation or the write of the general page throws. The
                // result then carries PageIOError instead of a valid state, and nothing is
                // rethrown to the caller.
                objLogger.Log(e);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = false;
                result.PageState = ReportPageState.PageIOError;
                return result;
            }
        }

        /// <summary>
        /// Erzeuge den HTML Code für den Hauptteil der Event Memory 1 Seite
        /// </summary>
        /// <param name="dataObject">diagnostic data object</param>
        void CreateEventMemContent(KWP_VIAB_ECUFile dataObject)
        {
            try
            {
                // When the memory data is flagged invalid, the content is only an evaluation error
                // message. No counters, arrays, status block or class pages are produced in that
                // case.
                if (dataObject.EventMemory.DataIsValid)
                {
                    Boolean MemIsDeleted = false;
                    // Must exist before GeneralEventTab and SingleEventTab run, since both call it
                    // once per event they display.
                    EvINImanager = new EventINIManager();
                    // A null event table is treated like an empty memory. The status block is
                    // built in the deleted state, the content becomes a no-entry message, and no
                    // class pages are written.
                    if (dataObject.EventMemory.ArrayOfEvents != null)
                    {
                        //get number of Event in EventMemory to select the corect filter
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                        {
                            // filter selection
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1)
                            {
                                // First pass, which only counts. Column 5 carries the priority,
                                // and a row counts only when the switch for its priority is
                                // enabled. Priorities 1 and 2 are errors, 3 and 4 faults, 5, 6 and
                                // 8 notes, and 7 early warnings. Example: rows with priorities 1,
                                // 3, 3 and 7, with switches 1 to 6 on, give 1 error, 2 faults, 0
                                // early warnings and 3 events.
                                iNrOfErrors++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                            {
                                iNrOfErrors++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3)
                            {
                                iNrOfFaults++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                            {
                                iNrOfFaults++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                            {
                                iNrOfEarlyWarnings++;
                                iNrOfEvents++;
                            }
                        }

                        // Allocation uses the counts from the first pass, so the copy pass below
                        // must apply exactly the same filter test. A row accepted there but not
                        // counted here would write past the end of an array. A count of zero gives
                        // an array with no rows, which later code treats as an empty class.
                        AllEventsArray = new UInt32[iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllErrorsArray = new UInt32[iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllFaultsArray = new UInt32[iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllNotesArray = new UInt32[iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        AllEarlyWarningsArray = new UInt32[iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
                        //make temporary tables after selected filter
                        int iactualerror = 0;
                        // Write positions into each target array. Each one advances only after a
                        // row is copied, so rows keep their source order within every array.
                        int iactualfault = 0;
                        int iactualnote = 0;
                        int iactualearly = 0;
                        int iactualevent = 0;
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                        {
                            // The same eight filter terms as in the counting pass, combined with
                            // or. Only rows that pass are copied anywhere.
                            if (
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7) ||
                                (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                                )
                            {

                                for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                {
                                    // All columns of the row are copied, so later code can read
                                    // any column by its source index.
                                    AllEventsArray[iactualevent, y] = dataObject.EventMemory.ArrayOfEvents[i, y]; //make allevent array with the selected items from filter
                                }
                                iactualevent++;
                                // Class split inside the filtered branch. The row already passed
                                // the filter for its own priority, so exactly one of these four
                                // branches matches, and its write position cannot exceed the size
                                // counted earlier.
                                if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                    {
                                        AllErrorsArray[iactualerror, y] = dataObject.EventMemory.ArrayOfEvents[i, y];  //make error array with the selected items from filter
                                    }
                                    iactualerror++;
                                }
                                if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                    {
                                        AllFaultsArray[iactualfault, y] = dataObject.EventMemory.ArrayOfEvents[i, y];   //make fault array with the selected items from filter
                                    }
                                    iactualfault++;
                                }
                                if ((dataObject.EventMemory.ArrayOfEvents[i, 5] == 5) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 6) || (dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                    {
                                        AllNotesArray[iactualnote, y] = dataObject.EventMemory.ArrayOfEvents[i, y]; //make note array with the selected items from filter
                                    }
                                    iactualnote++;
                                }
                                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                                {
                                    for (int y = 0; y < dataObject.EventMemory.ArrayOfEvents.GetLength(1); y++)
                                    {
                                        AllEarlyWarningsArray[iactualearly, y] = dataObject.EventMemory.ArrayOfEvents[i, y];   //make early warning array with the selected items from filter
                                    }
                                    iactualearly++;
                                }
                            }
                        }
                        // A current-event count of zero in the memory status selects the deleted
                        // state for the status block. This does not depend on how many rows the
                        // table holds or how many passed the filter.
                        if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0)
                            MemIsDeleted = true;
                        else
                            MemIsDeleted = false;
                        // The status block does not read the counters, but building it writes the
                        // filter picture to disk.
                        strHTMLCodeEventMemHeader = CreateEventMemStatusCode(MemIsDeleted);
                        // Replaces the first header with one that embeds the status block.
                        strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);
                        // Reihenfolge und Aufteilung der Seite bestimmen
                        strHTMLCodeEventMemNavMajorError = CreateMajorTabPage(ReportPages.Error);
                        // The five major strips all show the five class tabs with their counts, so
                        // they must be built after counting. Only the tab marked current differs
                        // between them.
                        strHTMLCodeEventMemNavMajorFault = CreateMajorTabPage(ReportPages.Fault);
                        strHTMLCodeEventMemNavMajorNote = CreateMajorTabPage(ReportPages.Note);
                        strHTMLCodeEventMemNavMajorEarly = CreateMajorTabPage(ReportPages.Early);
                        strHTMLCodeEventMemNavMajorGeneral = CreateMajorTabPage(ReportPages.General);
                        // Reihenfolgen und Aufteilung der Seite bestimmen
                        strHTMLCodeEventMemNavMinorError = CreateMinorTabPage(ReportPages.Error);
                        // Minor strips per event exist only when a class has more than one event.
                        // Otherwise the array holds a single break entry, which the single-page
                        // branches below do not read.
                        strHTMLCodeEventMemNavMinorFault = CreateMinorTabPage(ReportPages.Fault);
                        strHTMLCodeEventMemNavMinorNote = CreateMinorTabPage(ReportPages.Note);
                        strHTMLCodeEventMemNavMinorEarly = CreateMinorTabPage(ReportPages.Early);

                        // Event - Overview Seite
                        strHTMLCodeContent = strHTMLCodeContent + strHTMLCodeEventMemNavMajorGeneral + "<br>" + GeneralEventTab(dataObject);
                        // Error - Overview Seite
                        if (iNrOfErrors > 1)
                        {
                            // With more than one event, pages 1_ to N_ are written. Each joins the
                            // major strip, the minor strip at index i - 1 and the event view, plus
                            // the event-memory script resource and the per-page script call.
                            // Example: three errors give three files named 1_, 2_ and 3_ followed
                            // by the error page name.
                            for (int i = 1; i <= iNrOfErrors; i++)
                            {
                                string[] jstransfer = SingleEventTab(i, AllErrorsArray, dataObject);
                                WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError), strHTMLCodeEventMemNavMajorError + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorError[i - 1] + "<br  class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                            }
                        }
                        else
                        {
                            // With one event or none, only page 1_ is written, without a minor
                            // strip. With no events, SingleEventTab finds position 1 beyond the
                            // empty array and returns a not-available message, so the major tab's
                            // 1_ link still has a target.
                            string[] jstransfer = SingleEventTab(1, AllErrorsArray, dataObject);
                            WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError), strHTMLCodeEventMemNavMajorError + "<br  class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                        }
                        // Fault - Overview Seite
                        if (iNrOfFaults > 1)
                        {
                            // Same page scheme as the error pages, using the fault array, the
                            // fault strips and the fault file name.
                            for (int i = 1; i <= iNrOfFaults; i++)
                            {
                                string[] jstransfer = SingleEventTab(i, AllFaultsArray, dataObject);
                                WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault), strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorFault[i - 1] + "<br class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                            }
                        }
                        else
                        {
                            string[] jstransfer = SingleEventTab(1, AllFaultsArray, dataObject);
                            WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault), strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                        }
                        // Notes - Overview Seite
                        if (iNrOfNotes > 1)
                        {
                            // Same page scheme, using the note array, note strips and note file
                            // name.
                            for (int i = 1; i <= iNrOfNotes; i++)
                            {
                                string[] jstransfer = SingleEventTab(i, AllNotesArray, dataObject);
                                WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote), strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorNote[i - 1] + "<br class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                            }
                        }
                        else
                        {
                            string[] jstransfer = SingleEventTab(1, AllNotesArray, dataObject);
                            WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote), strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                        }
                        // Early Warning - Overview Seite
                        if (iNrOfEarlyWarnings > 1)
                        {
                            // Same page scheme, using the early-warning array, early-warning
                            // strips and its file name.
                            for (int i = 1; i <= iNrOfEarlyWarnings; i++)
                            {
                                string[] jstransfer = SingleEventTab(i, AllEarlyWarningsArray, dataObject);
                                WriteHTMLPage(Path.Combine(strPathHTMLReport, i.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning), strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + strHTMLCodeEventMemNavMinorEarly[i - 1] + "<br class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                            }
                        }
                        else
                        {
                            string[] jstransfer = SingleEventTab(1, AllEarlyWarningsArray, dataObject);
                            WriteHTMLPage(Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning), strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" + jstransfer[0], ResourceReportHTMLCode.HTMLCodeJSEventMem, jstransfer[1]);
                        }
                    }
                    else
                    {
                        // Shown as deleted because there are no rows to report; the counters stay
                        // at their current values.
                        strHTMLCodeEventMemHeader = CreateEventMemStatusCode(true);
                        strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
                    }
                }
                else
                {
                    // The memory data was flagged invalid, so only the status evaluation message
                    // is shown, with the info image.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
                }
            }
            catch (Exception e)
            {
                objLogger.Log(e);
                // Any exception during the build ends here, including those from helpers that do
                // not catch their own. Class pages already written before the failure stay on
                // disk, and the general page gets the error message with the attention image.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Red).ToString();
            }
        }

        /// <summary>
        /// Erzeuge HTML Code für die Event - Overview - Seite
        /// </summary>
        /// <param name="dataObject">diagnostic data object</param>
        /// <returns></returns>
        string GeneralEventTab(KWP_VIAB_ECUFile dataObject)
        {
            // Schleife 1, Event-Auswahl, Overview Page

            if (iNrOfEvents != 0)  // make event overview all events available
            {

                // Rows are fields and columns are events. Column 0 holds the legends and column i
                // + 1 holds event i of AllEventsArray, giving 28 rows by iNrOfEvents + 1 columns.
                // Example: 4 filtered events give a 28 by 5 table.
                HtmlTabField[,] lTableGeneral = new HtmlTabField[28, iNrOfEvents + 1];
                // Table rows 18 and 23 are merged so that the cell in column 1 becomes a heading
                // spanning every event column.
                HtmlTabMergeRow[] lMerge = new HtmlTabMergeRow[2];

                bool alternateline = true;  // alternate color setting for event overview table
                int widthevoverview = 100; // width event overview table


                // With a single event, the table uses 500 as its width argument instead of 100 and
                // has no alternating line colours.
                if (iNrOfEvents == 1)  // only numbers in event overview table got alternate color setting
                {
                    alternateline = false;
                    widthevoverview = 500;
                }
                // make the Event Overview table line per line
                lTableGeneral[0, 0].value = "";
                // Table row 0 is empty in every column, and row 1 carries the priority and
                // activity images, so neither row has a legend text.
                lTableGeneral[1, 0].value = "";
                lTableGeneral[2, 0].value = rm.GetString("FaultNumber");
                lTableGeneral[3, 0].value = rm.GetString("FaultCode");
                lTableGeneral[4, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                lTableGeneral[5, 0].value = rm.GetString("FaultLoc");
                lTableGeneral[6, 0].value = rm.GetString("FaultType");
                lTableGeneral[7, 0].value = rm.GetString("EM_SetCond");
                lTableGeneral[8, 0].value = rm.GetString("EM_TestCond");
                lTableGeneral[9, 0].value = rm.GetString("EM_AddInfo");
                lTableGeneral[10, 0].value = rm.GetString("EM_PrevFaultType");
                lTableGeneral[11, 0].value = rm.GetString("EM_SystemResponse");
                lTableGeneral[12, 0].value = rm.GetString("EM_Causes");
                lTableGeneral[13, 0].value = rm.GetString("EM_Instruct");
                lTableGeneral[14, 0].value = rm.GetString("EM_State");
                lTableGeneral[15, 0].value = rm.GetString("PrioLevel");
                lTableGeneral[16, 0].value = rm.GetString("PrioDesc");
                lTableGeneral[17, 0].value = rm.GetString("Occurance");
                // The heading for the first time-flag block sits in column 1, not in the legend
                // column. The merge at the end spreads it over all event columns; the second
                // block's heading in row 23 works the same way.
                lTableGeneral[18, 1].value = rm.GetString("EM_TimeFlags1");
                lTableGeneral[19, 0].value = rm.GetString("EM_Between");
                lTableGeneral[20, 0].value = rm.GetString("EM_After");
                lTableGeneral[21, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                lTableGeneral[22, 0].value = rm.GetString("EM_Mileage");
                lTableGeneral[23, 1].value = rm.GetString("EM_TimeFlags2");
                lTableGeneral[24, 0].value = rm.GetString("EM_Between");
                lTableGeneral[25, 0].value = rm.GetString("EM_After");
                lTableGeneral[26, 0].value = rm.GetString("EM_Date") + " <BR> " + rm.GetString("EM_Time");
                lTableGeneral[27, 0].value = rm.GetString("EM_Mileage");
                // Formats follow the values: header styling for the number row, legend styling for
                // the other rows, and header styling for the two heading cells in column 1 of rows
                // 18 and 23.
                lTableGeneral[0, 0].format = Constant.FormatEmptyValue;
                lTableGeneral[1, 0].format = Constant.FormatEmptyValue;
                lTableGeneral[2, 0].format = Constant.FormatHLegendBlueBright;
                lTableGeneral[3, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[4, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[5, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[6, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[7, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[8, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[9, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[10, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[11, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[12, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[13, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[14, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[15, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[16, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[17, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[18, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[18, 1].format = Constant.FormatHLegendBlueBright;
                lTableGeneral[19, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[20, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[21, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[22, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[23, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[23, 1].format = Constant.FormatHLegendBlueBright;
                lTableGeneral[24, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[24, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[25, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[26, 0].format = Constant.FormatVLegendeBright;
                lTableGeneral[27, 0].format = Constant.FormatVLegendeBright;

                // One column per filtered event, in the order produced by the copy pass.
                for (int i = 0; i < iNrOfEvents; i++)
                {
                    // The event code is built from columns 2 and 3 as high and low byte. Example:
                    // 0x12 and 0x34 give 18 * 256 + 52 = 4660, shown as 001234 in six hex digits.
                    // The same formula is used everywhere an event is matched or labelled.
                    EventINIDesciprtionData actualEventDesc = EvINImanager.GetEventINIData(((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]), ECUHardwareTyp.Kessler_C5_RetClip, ProjectTyp.Projekt_NC4, "???", ReplaceList);
                    lTableGeneral[0, i + 1].value = "";
                    // The priority from column 5 and the activity value from column 1 become two
                    // image tags in one cell.
                    lTableGeneral[1, i + 1].value = GetPrioImageString(AllEventsArray[i, 5]) + GetActiveImageString(AllEventsArray[i, 1]);  // prio level und active status
                    // Column 92 supplies the number after "N°". The priority text key is "EM" plus
                    // the class code, so priorities 1 and 2 both show the error class name also
                    // used on the major tab.
                    lTableGeneral[2, i + 1].value = "N° " + AllEventsArray[i, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(AllEventsArray[i, 5])); // eventnumber and prio level text
                    // Without a valid description, every text row shows "n.a." and the code is
                    // rebuilt from the raw bytes instead of taken from the description.
                    if (actualEventDesc.DataIsValid)
                    {
                        lTableGeneral[3, i + 1].value = actualEventDesc.FaultCodeHex;   // event code as hex
                        lTableGeneral[4, i + 1].value = GetRepairManualLinksString(actualEventDesc.FaultCodeHex);   // repair manual link
                        lTableGeneral[5, i + 1].value = actualEventDesc.FaultLocation;
                        lTableGeneral[6, i + 1].value = actualEventDesc.FaultType;
                        lTableGeneral[7, i + 1].value = (actualEventDesc.SetConditions);
                        lTableGeneral[8, i + 1].value = (actualEventDesc.TestConditions);
                        // The "???" text that is passed to the lookup is replaced by a space
                        // before display.
                        lTableGeneral[9, i + 1].value = (actualEventDesc.VersionsInformation).Replace("???", " ");
                        lTableGeneral[10, i + 1].value = (actualEventDesc.FaultType);
                        lTableGeneral[11, i + 1].value = (actualEventDesc.SystemResponse);
                        lTableGeneral[12, i + 1].value = (actualEventDesc.PossibleCauses);
                        lTableGeneral[13, i + 1].value = (actualEventDesc.Instruction);
                    }
                    else
                    {
                        lTableGeneral[3, i + 1].value = (((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6"));   // event code as hex
                        lTableGeneral[4, i + 1].value = "n.a.";   // repair manual link
                        lTableGeneral[5, i + 1].value = "n.a.";
                        lTableGeneral[6, i + 1].value = "n.a.";
                        lTableGeneral[7, i + 1].value = "n.a.";
                        lTableGeneral[8, i + 1].value = "n.a.";
                        lTableGeneral[9, i + 1].value = "n.a.";
                        lTableGeneral[10, i + 1].value = "n.a.";
                        lTableGeneral[11, i + 1].value = "n.a.";
                        lTableGeneral[12, i + 1].value = "n.a.";
                        lTableGeneral[13, i + 1].value = "n.a.";
                    }
                    lTableGeneral[14, i + 1].value = GetEventStateString(AllEventsArray[i, 1]);
                    lTableGeneral[15, i + 1].value = (AllEventsArray[i, 5].ToString("D1"));   // priority level as number
                    // The priority description key is "ID" plus priority + 10 in six digits.
                    // Example: priority 3 gives "ID000013".
                    lTableGeneral[16, i + 1].value = (rm.GetString("ID" + (AllEventsArray[i, 5] + 10).ToString("D6")));   // event suffix as text
                    // Occurrence counts above 250 are not shown exactly, only as "> 250".
                    if (AllEventsArray[i, 7] <= 250)
                        lTableGeneral[17, i + 1].value = AllEventsArray[i, 7].ToString();
                    else
                        lTableGeneral[17, i + 1].value = ("> 250");
                    // Start flags use column 8 with the first start image and column 10 with the
                    // second. The end flags further down use columns 9 and 11 with the end images.
                    lTableGeneral[19, i + 1].value = GetTimeRiseFallString(AllEventsArray[i, 8], TimeImageSources.TimeStart1);
                    lTableGeneral[20, i + 1].value = GetTimeRiseFallString(AllEventsArray[i, 10], TimeImageSources.TimeStart2);
                    // Date and time come from columns 44 down to 39, passed as year, month, day,
                    // hours, minutes and seconds. The second block uses columns 50 down to 45.
                    // Mileage comes from columns 37 and 38.
                    lTableGeneral[21, i + 1].value = GetTimeDateString(AllEventsArray[i, 44], AllEventsArray[i, 43], AllEventsArray[i, 42], AllEventsArray[i, 41], AllEventsArray[i, 40], AllEventsArray[i, 39], TimeImageSources.TimeDate);
                    lTableGeneral[22, i + 1].value = GetMilageString(AllEventsArray[i, 37]);
                    lTableGeneral[24, i + 1].value = GetTimeRiseFallString(AllEventsArray[i, 9], TimeImageSources.TimeEnd1);
                    lTableGeneral[25, i + 1].value = GetTimeRiseFallString(AllEventsArray[i, 11], TimeImageSources.TimeEnd2);
                    lTableGeneral[26, i + 1].value = GetTimeDateString(AllEventsArray[i, 50], AllEventsArray[i, 49], AllEventsArray[i, 48], AllEventsArray[i, 47], AllEventsArray[i, 46], AllEventsArray[i, 45], TimeImageSources.TimeDate);
                    lTableGeneral[27, i + 1].value = GetMilageString(AllEventsArray[i, 38]);
                    lTableGeneral[0, i + 1].format = Constant.FormatEmptyValue;
                    lTableGeneral[1, i + 1].format = Constant.FormatEmptyValue;
                    lTableGeneral[2, i + 1].format = Constant.FormatHLegendBlueBright;
                    lTableGeneral[3, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[4, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[5, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[6, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[7, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[8, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[9, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[10, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[11, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[12, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[13, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[14, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[15, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[16, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[17, i + 1].format = Constant.FormatValueBright;
                    // The heading rows 18 and 23 keep their default cell format and only get left
                    // alignment. The time cells around them are centred after their format is set.
                    lTableGeneral[18, i + 1].format.align = Alignment.Left;
                    lTableGeneral[19, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[20, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[21, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[22, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[19, i + 1].format.align = Alignment.Center;
                    lTableGeneral[20, i + 1].format.align = Alignment.Center;
                    lTableGeneral[21, i + 1].format.align = Alignment.Center;
                    lTableGeneral[22, i + 1].format.align = Alignment.Center;
                    lTableGeneral[24, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[25, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[26, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[27, i + 1].format = Constant.FormatValueBright;
                    lTableGeneral[23, i + 1].format.align = Alignment.Left;
                    lTableGeneral[24, i + 1].format.align = Alignment.Center;
                    lTableGeneral[25, i + 1].format.align = Alignment.Center;
                    lTableGeneral[26, i + 1].format.align = Alignment.Center;
                    lTableGeneral[27, i + 1].format.align = Alignment.Center;
                }
                // Both heading rows start at column 1 and span every event column, which is why
                // their heading text was placed in column 1.
                lMerge[0].row = 18;
                lMerge[0].startpos = 1;
                lMerge[0].NumberOfCells = (int)iNrOfEvents;
                lMerge[1].row = 23;
                lMerge[1].startpos = 1;
                lMerge[1].NumberOfCells = (int)iNrOfEvents;
                // Width and alternating colour come from the single-event check made at the start.
                return HTMLWriter.Table(lTableGeneral, 0, 0, widthevoverview, alternateline, lMerge).ToString();
            }
            else
            {
                // No filtered events: only a no-entry message, with no table.
                return GetHTMLCodeNoEvent();
            }
        }

        /// <summary>
        /// Erzeuge HTML Code für Schleife 2 mit Angabe der Event - Nummer
        /// </summary>
        /// <param name="EventNr">event number</param>
        /// <param name="EventsArray">event data array to be used</param>
        /// <param name="dataObject">diagnostic data object</param>
        /// <returns></returns>
        string[] SingleEventTab(int EventNr, UInt32[,] EventsArray, KWP_VIAB_ECUFile dataObject)
        {
            // Result pair: index 0 is the HTML for the event view, index 1 a script tag the caller
            // passes on as page script. EventNr arrives one-based, so position 1 with an empty
            // array, or any position past the row count, takes the not-available branch.
            string[] htmlCode = new string[2];
            //Event - Nummer
            if (EventNr <= EventsArray.GetLength(0))
            {
                string strHTMLCodeSingleEvent = "";
                string strHTMLCodeEventEnvironment = "";
                string strHTMLCodeEventOverview = "";
                string strHTMLCodeEventDesc = "";
                string strHTMLCodeExpertInformation = "";
                string strHTMLCodeTiming = "";
                string strHTMLCodeAdditionFMITab = "";
                string strHTMLCodeEventReg = "";

                // From here on EventNr is zero-based, and every helper below receives the row
                // index directly.
                EventNr -= 1;
                // The description is looked up once and shared by the overview, description,
                // environment and expert views.
                EventINIDesciprtionData actualEventDesc = EvINImanager.GetEventINIData(((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]), ECUHardwareTyp.Kessler_C5_RetClip, ProjectTyp.Projekt_NC4, "???", ReplaceList);

                strHTMLCodeEventOverview = GetHTMLCodeEventOverviewTab(EventNr, EventsArray, actualEventDesc);
                strHTMLCodeEventDesc = GetHTMLCodeEventDescriptionTab(EventNr, EventsArray, actualEventDesc);
                strHTMLCodeEventEnvironment = GetHTMLCodeEventEnvironmentTab(EventNr, EventsArray, actualEventDesc);
                strHTMLCodeTiming = GetHTMLCodeEventTiming(EventNr, EventsArray);
                strHTMLCodeExpertInformation = GetHTMLCodeExpertInformation(EventNr, EventsArray, actualEventDesc);
                // The software text of the data object decides which event tab data is treated as
                // current in the SPN/FMI view.
                strHTMLCodeAdditionFMITab = GetHTMLCodeAdditionFMITabs(EventNr, EventsArray, dataObject.Software);
                strHTMLCodeEventReg = GetHTMLCodeEventRegTabs();
                // Layout: tab register, overview table, then five blocks. Their ids
                // EventMemBlockID1 to 5 pair with the register's tab ids EventMemTabID1 to 5 and
                // the links ShowEMB1() to ShowEMB5(). Only block 1 is visible at first, yet all
                // five are built, so the timing pictures are written for every event page.
                strHTMLCodeSingleEvent = strHTMLCodeEventReg + "<br><br>" + strHTMLCodeEventOverview + "<br>";
                strHTMLCodeSingleEvent += "<br>";
                strHTMLCodeSingleEvent = strHTMLCodeSingleEvent + "<div id='EventMemBlockID1'  style='display:block'>" + strHTMLCodeEventDesc + "</div>"; ;
                strHTMLCodeSingleEvent = strHTMLCodeSingleEvent + "<div id='EventMemBlockID2'  style='display:none'>" + strHTMLCodeEventEnvironment + "</div>"; ;
                strHTMLCodeSingleEvent = strHTMLCodeSingleEvent + "<div id='EventMemBlockID3'  style='display:none'>" + strHTMLCodeTiming + "</div>"; ;
                strHTMLCodeSingleEvent = strHTMLCodeSingleEvent + "<div id='EventMemBlockID4'  style='display:none'>" + strHTMLCodeExpertInformation + "</div>"; ;
                strHTMLCodeSingleEvent = strHTMLCodeSingleEvent + "<div id='EventMemBlockID5'  style='display:none'>" + strHTMLCodeAdditionFMITab + "</div>"; ;
            
                htmlCode[0] = strHTMLCodeSingleEvent;   // HTML - Code insert
                // This script call is placed on each event page after the markup above.
                htmlCode[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";  // javascript setting selection
                return htmlCode;
            }
            else
            {
                // The not-available message comes with an empty script, so the caller writes no
                // script call for it.
                htmlCode[0] = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
                htmlCode[1] = "";
                return htmlCode;
            }
        }

        /// <summary>
        /// Textmeldung: Fehlerspeicher Status
        /// </summary>
        /// <returns></returns>
        string GetHTMLCodeNoEvent()
        {
            // Same no-entry message as in CreateEventMemContent, returned as a string.
            StringBuilder strHTMLCode = new StringBuilder("");
            strHTMLCode.Append(HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString());
            return strHTMLCode.ToString();
        }

        // Enumerator für die Seiteninformationen
        private enum ReportPages
        {
            /// <summary>
            /// Selects the tab marked current in both strip builders. In CreateMinorTabPage it also
            /// selects the array, counter, label and file name used.
            /// </summary>
            Error, Fault, Note, Early, General
        }
        /// <summary>
        /// Erstelle die Navigationsmenü Tab die immer angezeigt wird
        /// </summary>
        /// <param name="hotPage"></param>
        /// <returns></returns>
        string CreateMajorTabPage(ReportPages hotPage)
        {
            // Five tabs in fixed order: error, fault, note, early warning, general. Each name
            // carries its class count, and each class link points at that class's first page 1_,
            // which is written even when the class is empty. Only the tab matching hotPage is
            // marked current.
            HTMLTabPage majortabpage1 = new HTMLTabPage();
            majortabpage1.Name = rm.GetString("EM000055") + " (" + iNrOfErrors.ToString() + ") ";
            majortabpage1.Link = "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryError;
            HTMLTabPage majortabpage2 = new HTMLTabPage();
            majortabpage2.Name = rm.GetString("EM000056") + " (" + iNrOfFaults.ToString() + ") ";
            majortabpage2.Link = "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault;
            HTMLTabPage majortabpage3 = new HTMLTabPage();
            majortabpage3.Name = rm.GetString("EM000057") + " (" + iNrOfNotes.ToString() + ") ";
            majortabpage3.Link = "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote;
            HTMLTabPage majortabpage4 = new HTMLTabPage();
            majortabpage4.Name = rm.GetString("EM000058") + " (" + iNrOfEarlyWarnings.ToString() + ") ";
            majortabpage4.Link = "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
            HTMLTabPage majortabpage5 = new HTMLTabPage();
            majortabpage5.Name = rm.GetString("EventMemory") + " (" + iNrOfEvents.ToString() + ") ";
            majortabpage5.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
            List<HTMLTabPage> tabpages = new List<HTMLTabPage>();
            if (hotPage == ReportPages.Error) majortabpage1.Current = true; else majortabpage1.Current = false;
            if (hotPage == ReportPages.Fault) majortabpage2.Current = true; else majortabpage2.Current = false;
            if (hotPage == ReportPages.Note) majortabpage3.Current = true; else majortabpage3.Current = false;
            if (hotPage == ReportPages.Early) majortabpage4.Current = true; else majortabpage4.Current = false;
            if (hotPage == ReportPages.General) majortabpage5.Current = true; else majortabpage5.Current = false;
            tabpages.Add(majortabpage1);
            tabpages.Add(majortabpage2);
            tabpages.Add(majortabpage3);
            tabpages.Add(majortabpage4);
            tabpages.Add(majortabpage5);
            return HTMLWriter.TabControl(tabpages).ToString();
        }

        /// <summary>
        /// Erstelle die Navigationsmenü Tab für die die einzelnen Events
        /// </summary>
        /// <param name="hotPage"></param>
        /// <returns></returns>
        string[] CreateMinorTabPage(ReportPages hotPage)
        {
           // For a class with N > 1 events, builds N strips of N tabs each. Strip i marks tab i as
           // current, so every page shows the same tab row with a different highlight. Example:
           // three faults give three strings, the second with tab 2 current. Any exception is
           // logged and null is returned.
           try
            
                    {
                        string htmlFilename = "";
                        string htmlName = "";
                        int NumberOfEvents = 0;
                        UInt32[,] temparrayEvents = null;
                        switch (hotPage)
                        {
                            case ReportPages.Early:
                                htmlFilename = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
                                htmlName = rm.GetString("EM000058");
                                NumberOfEvents = (int)iNrOfEarlyWarnings;
                                temparrayEvents = new UInt32[AllEarlyWarningsArray.GetLength(0), AllEarlyWarningsArray.GetLength(1)];
                                temparrayEvents = AllEarlyWarningsArray;
                                break;
                            case ReportPages.Error:
                                htmlFilename = ResourceReportFilenames.FilenamePageEventMemoryError;
                                htmlName = rm.GetString("EM000055");
                                NumberOfEvents = (int)iNrOfErrors;
                                temparrayEvents = new UInt32[AllErrorsArray.GetLength(0), AllErrorsArray.GetLength(1)];
                                temparrayEvents = AllErrorsArray;
                                break;
                            case ReportPages.Fault:
                                htmlFilename = ResourceReportFilenames.FilenamePageEventMemoryFault;
                                htmlName = rm.GetString("EM000056");
                                NumberOfEvents = (int)iNrOfFaults;
                                temparrayEvents = new UInt32[AllFaultsArray.GetLength(0), AllFaultsArray.GetLength(1)];
                                temparrayEvents = AllFaultsArray;
                                break;
                            case ReportPages.General:
                                htmlFilename = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
                                htmlName = "";
                                NumberOfEvents = (int)iNrOfEvents;
                                temparrayEvents = new UInt32[AllEventsArray.GetLength(0), AllEventsArray.GetLength(1)];
                                temparrayEvents = AllEventsArray;
                                break;
                            case ReportPages.Note:
                                htmlFilename = ResourceReportFilenames.FilenamePageEventMemoryNote;
                                htmlName = rm.GetString("EM000057");
                                NumberOfEvents = (int)iNrOfNotes;
                                temparrayEvents = new UInt32[AllNotesArray.GetLength(0), AllNotesArray.GetLength(1)];
                                temparrayEvents = AllNotesArray;
                                break;
                        }

                        string[] html = null;
                        if (NumberOfEvents > 1)
                        {
                            html = new string[NumberOfEvents];
                            for (int i = 1; i <= NumberOfEvents; i++)
                            {
                                List<HTMLTabPage> tabpages = new List<HTMLTabPage>();
                                for (int j = 1; j <= NumberOfEvents; j++)
                                {
                                    HTMLTabPage tabpage = new HTMLTabPage();
                                    // The tab label is the class name plus the event code in six
                                    // hex digits; the link is the page file of event j.
                                    tabpage.Name = htmlName + " " + (((int)temparrayEvents[j - 1, 2] * 256 + (int)temparrayEvents[j - 1, 3])).ToString("X6");
                                    tabpage.Link = j.ToString() + "_" + htmlFilename;
                                    if (i == j) tabpage.Current = true; else tabpage.Current = false;
                                    tabpages.Add(tabpage);
                                }
                                html[i - 1] = HTMLWriter.TabControl(tabpages).ToString();
                            }
                        }
                        else
                        {
                            // One event or none: no strip, only a break.
                            html = new string[1];
                            html[0] = "<br>";
                        }
                        return html;
                    }
            catch (Exception e)
            {
                objLogger.Log(e);
                return null;
            }
        }

        /// <summary>
        /// create status field for event memory with priority filter and status info
        /// </summary>
        /// <param name="EventMemIsDeleted"></param>
        /// <returns></returns>
        string CreateEventMemStatusCode(Boolean EventMemIsDeleted)
        {
            // The filter picture is written to EventMem\Priority.png below the report folder,
            // creating that folder if needed. The markup refers to the picture by an absolute file
            // URI.
            string filterstatus = "";
            string deleteststatus = "";
            string filenamepicture = "";
            string filenameimage = "";
            Directory.CreateDirectory(Path.Combine(strPathHTMLReport, "EventMem"));
            filenamepicture = Path.Combine(strPathHTMLReport, "EventMem\\Priority.png");
            CreatePictureFilterPriorities(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7, Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8, filenamepicture);
            // The filter is reported ON when at least one priority is switched off, and OFF only
            // when all eight are on, since only then nothing is removed.
            string priozustand = "ON";
            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4
           && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                priozustand = "OFF";
            // The deleted and not-deleted cases differ only in the state text and the memory
            // image; the filter text is the same in both.
            if (EventMemIsDeleted == false)
{
                filterstatus = rm.GetString("EM_PrioFilter") +": "+ priozustand;
                deleteststatus = rm.GetString("EM_State");
                deleteststatus = deleteststatus + ": " + rm.GetString("EM_NotDeleted");
                filenameimage = Path.Combine(strPathHTMLReport, "../images\\E300full.gif");
            }
            else
            {
                filterstatus = rm.GetString("EM_PrioFilter") + ": " + priozustand;
                deleteststatus = rm.GetString("EM_State");
                deleteststatus = deleteststatus + ": " + rm.GetString("EM_Deleted");
                filenameimage = Path.Combine(strPathHTMLReport, "../images\\E300empty.gif");
            }

            StringBuilder temphtmlCode = new StringBuilder();
            temphtmlCode.Append("<table>");
            temphtmlCode.Append("<tr><td></td><td   class='comment01'>");
            // The filter text and filter picture appear only when the security manager grants the
            // filter-status service. The table rows are written either way and stay empty when the
            // service is not granted.
            if (objSecurityManager.AccessReportingService(ALADINReportingService.EventMemoryFilterStatus))   // filter only for smart documentation
            {
                temphtmlCode.Append(filterstatus);
            }
            temphtmlCode.Append("</td></tr>");

            temphtmlCode.Append("<tr><td></td><td>");
            if (objSecurityManager.AccessReportingService(ALADINReportingService.EventMemoryFilterStatus))   // filter only for smart documentation
            {
                temphtmlCode.Append("<img alt='i' src='file:///" + filenamepicture + "' />");   // inserting picture
            }
            temphtmlCode.Append("</td></tr>");

            // The memory image path goes one folder up from the report folder into images.
            temphtmlCode.Append("<tr><td><img alt='i' src='file:///" + filenameimage + "' /></td>");
            temphtmlCode.Append("<td  class='comment01' valign='top'>");
            temphtmlCode.Append(deleteststatus);
            temphtmlCode.Append("</td></tr>");
            temphtmlCode.Append("</table>");
            return temphtmlCode.ToString();
        }

        /// <summary>
        /// creates the priority filter status symbol
        /// </summary>
        /// <param name="Prio1"></param>
        /// <param name="Prio2"></param>
        /// <param name="Prio3"></param>
        /// <param name="Prio4"></param>
        /// <param name="Prio5"></param>
        /// <param name="Prio6"></param>
        /// <param name="Prio7"></param>
        /// <param name="Prio8"></param>
        /// <param name="Filename"></param>
        /// <returns></returns>
        string CreatePictureFilterPriorities(Boolean Prio1, Boolean Prio2, Boolean Prio3, Boolean Prio4, Boolean Prio5, Boolean Prio6, Boolean Prio7, Boolean Prio8, string Filename)
        {
            try
            {

                Graphics gfx;
                // The image is 192 by 36 pixels with eight slots 24 pixels apart. Each slot has a
                // 13 by 13 checked or unchecked image at y = 12 and its number drawn at y = 0, 3
                // pixels right of the slot start. Example: slot 5 starts at x = 96, with its digit
                // at x = 99.
                Bitmap pic = new Bitmap(192, 36);
                gfx = Graphics.FromImage(pic);
                Point TopLeft = new Point(0, 12);
                Point TopLeftP2 = new Point(24, 12);
                Point TopLeftP3 = new Point(48, 12);
                Point TopLeftP4 = new Point(72, 12);
                Point TopLeftP5 = new Point(96, 12);
                Point TopLeftP6 = new Point(120, 12);
                Point TopLeftP7 = new Point(144, 12);
                Point TopLeftP8 = new Point(168, 12);
              
                // The white background is painted first, so areas left empty by the images and
                // text do not stay transparent in the PNG.
                gfx.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 192, 36));
                    Image image1, image2, image3, image4, image5, image6,image7,image8;
                    if (Prio1)
                        image1 = ResourceReportEventMem.Check;
                    else
                        image1 = ResourceReportEventMem.UnChecked;
                    if (Prio2)
                        image2 = ResourceReportEventMem.Check;
                    else
                        image2 = ResourceReportEventMem.UnChecked;
                    if (Prio3)
                        image3 = ResourceReportEventMem.Check;
                    else
                        image3 = ResourceReportEventMem.UnChecked;
                    if (Prio4)
                        image4 = ResourceReportEventMem.Check;
                    else
                        image4 = ResourceReportEventMem.UnChecked;
                    if (Prio5)
                        image5 = ResourceReportEventMem.Check;
                    else
                        image5 = ResourceReportEventMem.UnChecked;
                    if (Prio6)
                        image6 = ResourceReportEventMem.Check;
                    else
                        image6 = ResourceReportEventMem.UnChecked;
                    if (Prio7)
                        image7 = ResourceReportEventMem.Check;
                    else
                        image7 = ResourceReportEventMem.UnChecked;
                    if (Prio8)
                        image8 = ResourceReportEventMem.Check;
                    else
                        image8 = ResourceReportEventMem.UnChecked;
                    int pw = 13, ph = 13;
                    // Every draw uses the y of the first slot, which works because all slots share
                    // y = 12.
                    gfx.DrawImage(image1, TopLeft.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image2, TopLeftP2.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image3, TopLeftP3.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image4, TopLeftP4.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image5, TopLeftP5.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image6, TopLeftP6.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image7, TopLeftP7.X, TopLeft.Y, pw, ph);
                    gfx.DrawImage(image8, TopLeftP8.X, TopLeft.Y, pw, ph);
                    // Digits are drawn in a bold 7-point font above the check images, one per
                    // priority switch.
                    Font actualFont = new Font("Arial", 7, System.Drawing.FontStyle.Bold);
                    Brush actualBrush = new SolidBrush(Color.Black);
                    gfx.DrawString("1", actualFont, actualBrush, new Point(3, 0));
                    gfx.DrawString("2", actualFont, actualBrush, new Point(27, 0));
                    gfx.DrawString("3", actualFont, actualBrush, new Point(51, 0));
                    gfx.DrawString("4", actualFont, actualBrush, new Point(75, 0));
                    gfx.DrawString("5", actualFont, actualBrush, new Point(99, 0));
                    gfx.DrawString("6", actualFont, actualBrush, new Point(123, 0));
                    gfx.DrawString("7", actualFont, actualBrush, new Point(147, 0));
                    gfx.DrawString("8", actualFont, actualBrush, new Point(171, 0));
                    // Returns the file name on success and an empty string when drawing or saving
                    // throws.
                    pic.Save(Filename, System.Drawing.Imaging.ImageFormat.Png);
                    return Filename;
              
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "";
            }

        }

        /// <summary>
        /// Get the Event Memory View Register
        /// </summary>
        /// <returns></returns>
        string GetHTMLCodeEventRegTabs()
        {
            // The tab links are script calls rather than page files. The ids EventMemTabID1 to 5
            // match the blocks built in SingleEventTab, and only the first tab starts as current,
            // matching the one block that starts visible.
            HTMLTabPage tabpage1 = new HTMLTabPage();
            tabpage1.Name = rm.GetString("EM_EventDesc");
            tabpage1.Link = "ShowEMB1()";
            tabpage1.Current = true;
            tabpage1.ID = "EventMemTabID1";
            HTMLTabPage tabpage2 = new HTMLTabPage();
            tabpage2.Name = rm.GetString("EM_AmbientCond");
            tabpage2.Link = "ShowEMB2()";
            tabpage2.ID = "EventMemTabID2";
            HTMLTabPage tabpage3 = new HTMLTabPage();
            tabpage3.Name = rm.GetString("EM_Timing");
            tabpage3.Link = "ShowEMB3()";
            tabpage3.ID = "EventMemTabID3";
            HTMLTabPage tabpage4 = new HTMLTabPage();
            tabpage4.Name = rm.GetString("EM_ExpertInfo");
            tabpage4.Link = "ShowEMB4()";
            tabpage4.ID = "EventMemTabID4";
            HTMLTabPage tabpage5 = new HTMLTabPage();
            tabpage5.Name = rm.GetString("EM_SPNprio");
            tabpage5.Link = "ShowEMB5()";
            tabpage5.ID = "EventMemTabID5";
            List<HTMLTabPage> EventRegpages = new List<HTMLTabPage>();
            EventRegpages.Add(tabpage1);
            EventRegpages.Add(tabpage2);
            EventRegpages.Add(tabpage3);
            EventRegpages.Add(tabpage4);
            EventRegpages.Add(tabpage5);
            return HTMLWriter.TabControl(EventRegpages, true).ToString();
        }

        /// <summary>
        /// Create Overview Eventtab
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="EventsArray"></param>
        /// <param name="eventData"></param>
        /// <returns></returns>
        string GetHTMLCodeEventOverviewTab(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData)
        {
            try
            {
                // Eight rows of legend and value for the zero-based row EventNr of the given
                // array. State and priority are filled in both branches; only the code, manual
                // link, location and type depend on a valid description.
                HtmlTabField[,] tableEventOverview = new HtmlTabField[8, 2];

                tableEventOverview[0, 0].value = rm.GetString("FaultNumber");
                tableEventOverview[1, 0].value = rm.GetString("FaultCode");
                tableEventOverview[2, 0].value = rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                tableEventOverview[3, 0].value = rm.GetString("FaultLoc");
                tableEventOverview[4, 0].value =  rm.GetString("FaultType");
                tableEventOverview[5, 0].value =  rm.GetString("EM_State");
                tableEventOverview[6, 0].value =  rm.GetString("PrioLevel");
                tableEventOverview[7, 0].value =  rm.GetString("Occurance");
                tableEventOverview[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5])); // eventnumber and prio level text
                if (eventData.DataIsValid)
                {
                    tableEventOverview[1, 1].value = eventData.FaultCodeHex;
                    tableEventOverview[2, 1].value = GetRepairManualLinksString(eventData.FaultCodeHex);
                    tableEventOverview[3, 1].value = eventData.FaultLocation;
                    tableEventOverview[4, 1].value = eventData.FaultType;
                    tableEventOverview[5, 1].value = GetEventStateString(EventsArray[EventNr, 1]);
                    tableEventOverview[6, 1].value = (EventsArray[EventNr, 5].ToString("D1"));
                }
                else
                {
                    // The fallback code is rebuilt from the raw bytes with the same high/low
                    // formula as on the overview page.
                    tableEventOverview[1, 1].value = (((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6"));   // event code as hex
                    tableEventOverview[2, 1].value = "n.a.";   // repair manual link
                    tableEventOverview[3, 1].value = "n.a.";
                    tableEventOverview[4, 1].value = "n.a.";
                    tableEventOverview[5, 1].value = GetEventStateString(EventsArray[EventNr, 1]);
                    tableEventOverview[6, 1].value = EventsArray[EventNr, 5].ToString("D1"); 
                }
                // Occurrence counts above 250 are not shown exactly, only as "> 250".
                if (EventsArray[EventNr, 7] <= 250)
                    tableEventOverview[7, 1].value = EventsArray[EventNr, 7].ToString();
                else
                    tableEventOverview[7, 1].value = ("> 250");

                tableEventOverview[0, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[1, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[2, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[3, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[4, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[5, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[6, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[7, 0].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[0, 1].format = Constant.FormatHLegendBlueBright;
                tableEventOverview[1, 1].format = Constant.FormatWhiteValue;
                tableEventOverview[2, 1].format = Constant.FormatWhiteValue;
                tableEventOverview[3, 1].format = Constant.FormatWhiteValue;
                tableEventOverview[4, 1].format = Constant.FormatWhiteValue;
                tableEventOverview[5, 1].format = Constant.FormatWhiteValue;
                tableEventOverview[6, 1].format = Constant.FormatWhiteValue;
                tableEventOverview[7, 1].format = Constant.FormatWhiteValue;

                return HTMLWriter.Table(tableEventOverview, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                // Any failure gives a not-available message in place of the table.
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
            }
        }

        /// <summary>
        /// Get the event environment tab - but is a place holder for now
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="EventsArray"></param>
        /// <param name="eventData"></param>
        /// <returns></returns>
        string GetHTMLCodeEventEnvironmentTab(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData)
        {
            //Schleife 3, Unterseite 2: Event - Umgebungsbedingungen
            try
            {
                // The ambient-condition block is always a fixed project-not-available message;
                // none of the arguments change it.
                return HTMLWriter.CreateMessage(rm.GetString("EM_AmbientCond") + " : " + rm.GetString("View_NAproject"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_AmbientCond") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
            }
        }

        /// <summary>
        /// Create event description view
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="EventsArray"></param>
        /// <param name="eventData"></param>
        /// <returns></returns>
        string GetHTMLCodeEventDescriptionTab(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData)
        {
            //Schleife 3, Unterseite 1: Event - Beschreibung
            try
            {
                // Eight rows: the event number header, then the description texts taken from the
                // lookup result.
                HtmlTabField[,] tableEventNC4 = new HtmlTabField[8, 2];
                tableEventNC4[0, 0].value = rm.GetString("FaultNumber");
                tableEventNC4[1, 0].value = (rm.GetString("EM_SetCond"));
                tableEventNC4[2, 0].value = (rm.GetString("EM_TestCond"));
                tableEventNC4[3, 0].value = (rm.GetString("EM_AddInfo"));
                tableEventNC4[4, 0].value = (rm.GetString("EM_PrevFaultType"));
                tableEventNC4[5, 0].value = (rm.GetString("EM_SystemResponse"));
                tableEventNC4[6, 0].value = (rm.GetString("EM_Causes"));
                tableEventNC4[7, 0].value = (rm.GetString("EM_Instruct"));
                tableEventNC4[0, 1].value = "N° " + EventsArray[EventNr, 92].ToString() + " / " + rm.GetString("EM" + GetPrioTextINICode(EventsArray[EventNr, 5])); // eventnumber and prio level text
                tableEventNC4[1, 1].value = (eventData.SetConditions);
                tableEventNC4[2, 1].value = (eventData.TestConditions);
                tableEventNC4[3, 1].value = (eventData.VersionsInformation).Replace("???"," ");
                tableEventNC4[4, 1].value = (eventData.FaultType);
                tableEventNC4[5, 1].value = (eventData.SystemResponse);
                tableEventNC4[6, 1].value = (eventData.PossibleCauses);
                tableEventNC4[7, 1].value = (eventData.Instruction);
                tableEventNC4[0, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[1, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[2, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[3, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[4, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[5, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[6, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[7, 0].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[0, 1].format = Constant.FormatHLegendBlueBright;
                tableEventNC4[1, 1].format = Constant.FormatWhiteValue;
                tableEventNC4[2, 1].format = Constant.FormatWhiteValue;
                tableEventNC4[3, 1].format = Constant.FormatWhiteValue;
                tableEventNC4[4, 1].format = Constant.FormatWhiteValue;
                tableEventNC4[5, 1].format = Constant.FormatWhiteValue;
                tableEventNC4[6, 1].format = Constant.FormatWhiteValue;
                tableEventNC4[7, 1].format = Constant.FormatWhiteValue;
                return HTMLWriter.Table(tableEventNC4, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
            }
        }

        /// <summary>
        /// Get all image links for the timing session
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="EventsArray"></param>
        /// <returns></returns>
        string GetHTMLCodeEventTiming(int EventNr, UInt32[,] EventsArray)
        {
            //chart 1 including all events fr timing

            EventOverviewPictureEventData[] dataArray = new EventOverviewPictureEventData[iNrOfEvents];
            // The histogram covers every filtered event, not only the current class, so its
            // entries come from AllEventsArray and number iNrOfEvents.
            for (int i = 0; i < iNrOfEvents; i++)
            {
                dataArray[i].EventCode = ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6");
                // Time values at or above Int32.MaxValue cannot be converted to int and are
                // plotted as 0.
                if (AllEventsArray[i, 8] < Int32.MaxValue)
                    dataArray[i].FirstOccurenceToRead = Convert.ToInt32(AllEventsArray[i, 8]);
                else
                    dataArray[i].FirstOccurenceToRead = 0;
                if (AllEventsArray[i, 9] < Int32.MaxValue)
                    dataArray[i].LastDisappearanceToRead = Convert.ToInt32(AllEventsArray[i, 9]);
                else
                    dataArray[i].LastDisappearanceToRead = 0;
                dataArray[i].OccurenceCounter = Convert.ToInt32(AllEventsArray[i, 7]);
                dataArray[i].Highlight = false;
                // The current event is highlighted by comparing hex codes. Every filtered row with
                // the same code is highlighted, whatever its class.
                if (((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6") == ((int)AllEventsArray[i, 2] * 256 + (int)AllEventsArray[i, 3]).ToString("X6"))
                    dataArray[i].Highlight = true;
            }

            //chart 2 including relative timing flags 1
            EventTimeFlagsPictureRelative dataObject = new EventTimeFlagsPictureRelative();
            // Relative chart: T1 and T2 come from columns 10 and 11, T3 and T4 from columns 8 and
            // 9, each as an hh : mm : ss string.
            dataObject.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
            dataObject.T1 = GetPictureRelativeTimeString((EventsArray[EventNr, 10]));
            dataObject.T2 = GetPictureRelativeTimeString((EventsArray[EventNr, 11]));
            dataObject.T3 = GetPictureRelativeTimeString((EventsArray[EventNr, 8]));
            dataObject.T4 = GetPictureRelativeTimeString((EventsArray[EventNr, 9]));
            dataObject.IsActive = IsActive(EventsArray[EventNr, 1]);

            //chart 3 including absolute timing flags 2
            EventTimeFlagsPictureAbsolute dataObject2 = new EventTimeFlagsPictureAbsolute();
            dataObject2.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
            // Absolute chart: times come from columns 41 to 39 and 47 to 45, dates from 44 to 42
            // and 50 to 48, and mileage from 37 and 38.
            dataObject2.T1 = GetPictureAbsoluteTimeString((EventsArray[EventNr, 41]), (EventsArray[EventNr, 40]), (EventsArray[EventNr, 39]));
            dataObject2.T2 = GetPictureAbsoluteTimeString((EventsArray[EventNr, 47]), (EventsArray[EventNr, 46]), (EventsArray[EventNr, 45]));
            dataObject2.D1 = GetPictureAbsoluteDateString((EventsArray[EventNr, 44]), (EventsArray[EventNr, 43]), (EventsArray[EventNr, 42]));
            dataObject2.D2 = GetPictureAbsoluteDateString((EventsArray[EventNr, 50]), (EventsArray[EventNr, 49]), (EventsArray[EventNr, 48]));
            dataObject2.KM1 = GetMilageString((EventsArray[EventNr, 37]));
            dataObject2.KM2 = GetMilageString((EventsArray[EventNr, 38]));
            dataObject2.IsActive = IsActive(EventsArray[EventNr, 1]);

            // File names join the base name, the zero-based index and the priority digit. Example:
            // index 0 with priority 3 gives EventOverview03.png. Classes share no priority value
            // and the priority is a single digit, so names from different classes do not clash.
            string picturefilename1 = "EventOverview";
            string picturename2 = "EventTimingFlagsAbsolute";
            string picturename3 = "EventTimingFlagsRelative";
            string directorypath = Path.Combine(strPathHTMLReport, "Timing");
            Directory.CreateDirectory(directorypath);

            // The pictures are written to the Timing folder before the markup that refers to them
            // is returned; each call receives the full path.
            ReportPicture.CreatePictureEventTimimingHistogram(dataArray, Path.Combine(directorypath, picturefilename1 + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
            ReportPicture.CreatePictureTimeFlagsRelative(dataObject, Path.Combine(directorypath, picturename3 + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
            ReportPicture.CreatePictureTimeFlagsAbsolute(dataObject2, Path.Combine(directorypath, picturename2 + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
            
            // Order on the page: the relative chart, the absolute chart, then the histogram,
            // separated by breaks.
            return "<br>" +
                    HTMLWriter.TagImg("File:///" + Path.Combine(directorypath, picturename3 + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png")) +
                    "<br>" +
                    "<br>" +
                    HTMLWriter.TagImg("File:///" + Path.Combine(directorypath, picturename2 + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png")) +
                    "<br>" +
                    "<br>" +
                    HTMLWriter.TagImg("File:///" + Path.Combine(directorypath, picturefilename1 + EventNr.ToString() + EventsArray[EventNr, 5].ToString() + ".png"));
        }

        /// <summary>
        /// Get the expert information view tab
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="EventsArray"></param>
        /// <param name="eventData"></param>
        /// <returns></returns>
        string GetHTMLCodeExpertInformation(int EventNr, UInt32[,] EventsArray, EventINIDesciprtionData eventData)
        {
            try
            {
                // One table row per system description entry of the lookup. Entry i reads its raw
                // value from column 52 + i. Example: the fourth entry (i = 3) reads column 55.
                string returnkommando = "";
                HtmlTabField[,] tableSystemDescriptions;
                int nrOfLines = 0;
                string filenamesection1 = EventsArray[EventNr, 2].ToString("X4") + "__S1";
                string filenamesection2 = EventsArray[EventNr, 2].ToString("X4") + "__S2";
                string filenametimimg = EventsArray[EventNr, 2].ToString("X4") + "_T";

                List<SystemDescriptionEntrie> SystemEntries = eventData.SystemDescription;

                nrOfLines = SystemEntries.Count;
                // No entries give only a break and no table.
                if (nrOfLines > 0)
                {
                    tableSystemDescriptions = new HtmlTabField[nrOfLines + 1, 7];

                    tableSystemDescriptions[0, 0].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 1].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 2].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 3].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 4].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 5].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 6].format = Constant.FormatHLegendBlueBright;
                    tableSystemDescriptions[0, 0].value = "N° ";
                    tableSystemDescriptions[0, 0].format.align = Alignment.Right;
                    tableSystemDescriptions[0, 1].value = rm.GetString("EM_Parameter");
                    tableSystemDescriptions[0, 2].value = rm.GetString("EM_RawValue");
                    tableSystemDescriptions[0, 3].value = rm.GetString("EM_Unit");
                    tableSystemDescriptions[0, 4].value = rm.GetString("EM_Bin");
                    tableSystemDescriptions[0, 5].value = rm.GetString("EM_Hex");
                    tableSystemDescriptions[0, 6].value = rm.GetString("EM_Comment");
                    for (int i = 0; i < nrOfLines; i++)
                    {
                        tableSystemDescriptions[i + 1, 0].format = Constant.FormatHLegendBlueBright;
                        tableSystemDescriptions[i + 1, 0].format.align = Alignment.Right;
                        tableSystemDescriptions[i + 1, 0].format.width = 50;
                        tableSystemDescriptions[i + 1, 1].format = Constant.FormatValueBright;
                        tableSystemDescriptions[i + 1, 2].format = Constant.FormatValueBright;
                        tableSystemDescriptions[i + 1, 3].format = Constant.FormatValueBright;
                        tableSystemDescriptions[i + 1, 4].format = Constant.FormatValueBright;
                        tableSystemDescriptions[i + 1, 5].format = Constant.FormatValueBright;
                        tableSystemDescriptions[i + 1, 6].format = Constant.FormatValueBright;
                        tableSystemDescriptions[i + 1, 0].value = (i + 1).ToString();
                        tableSystemDescriptions[i + 1, 1].value = (SystemEntries[i].Identifier);
                        tableSystemDescriptions[i + 1, 2].value = (EventsArray[EventNr, i + 52].ToString());
                        tableSystemDescriptions[i + 1, 3].value = (SystemEntries[i].Unit);
                        // The raw value is shown three ways: decimal, binary converted from the
                        // hex text, and hex with at least four digits. Example: 300 shows as 012C
                        // in hex.
                        tableSystemDescriptions[i + 1, 4].value = (Converter.strHex2Bin(EventsArray[EventNr, i + 52].ToString("X4")));
                        tableSystemDescriptions[i + 1, 5].value = (EventsArray[EventNr, i + 52].ToString("X4"));
                        tableSystemDescriptions[i + 1, 6].value = (SystemEntries[i].Description);
                    }

                    returnkommando +="<br>" ;
                    returnkommando +=HTMLWriter.Table(tableSystemDescriptions, 0, 0, 100, true).ToString();
                   
                }
                else
                {
                    returnkommando = "<br>";
                }
                return returnkommando;
            }
            catch (Exception ex)
            {
                // A failure anywhere, including a column index beyond the array, ends in a
                // not-available message for the expert view.
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_ExpertInfo") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
            }
        }

        /// <summary>
        /// Create the additional information view tabs
        /// </summary>
        /// <param name="EventNr"></param>
        /// <param name="EventsArray"></param>
        /// <param name="Software"></param>
        /// <returns></returns>
        string GetHTMLCodeAdditionFMITabs(int EventNr, UInt32[,] EventsArray, string Software)
        {         
            // The manager, the list of software versions and the data for the current software are
            // obtained before the try block, so exceptions from them reach the caller's handler.
            HtmlTabField[,] tableFMIconvert = new HtmlTabField[4, 5];
            EventTabManager manager = new EventTabManager();
            List<String> softwareversions = manager.GetAvailableSoftwareVersions();
            EventTabData resultEventData = manager.GetEventTabData(Software, null);
            string returnhtmlcode = "";
            try
            {
                // The first table has five columns: legends in column 0 and four naming schemes in
                // columns 1 to 4. Its rows are SPN, FMI and priority.
                tableFMIconvert[0, 0].value = "OEM";
                tableFMIconvert[0, 1].value = "Zenririx";
                tableFMIconvert[0, 2].value = "OEM-B";
                tableFMIconvert[0, 3].value = "TORRONIX";
                tableFMIconvert[0, 4].value = "SollaRex";
                tableFMIconvert[1, 0].value = "SPN";
                tableFMIconvert[2, 0].value = "FMI";
                tableFMIconvert[3, 0].value = "Priority";
                tableFMIconvert[0, 0].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[0, 1].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[0, 2].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[0, 3].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[0, 4].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[1, 0].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[2, 0].format = Constant.FormatHLegendBlueBright;
                tableFMIconvert[3, 0].format = Constant.FormatHLegendBlueBright;
                // The header cells get a fixed width of 150 with the percent flag cleared.
                tableFMIconvert[0, 0].format.width = 150;
                tableFMIconvert[0, 0].format.prozent = false;
                tableFMIconvert[0, 1].format.width = 150;
                tableFMIconvert[0, 1].format.prozent = false;
                tableFMIconvert[0, 2].format.width = 150;
                tableFMIconvert[0, 2].format.prozent = false;
                tableFMIconvert[0, 3].format.width = 150;
                tableFMIconvert[0, 3].format.prozent = false;
                tableFMIconvert[0, 4].format.width = 150;
                tableFMIconvert[0, 4].format.prozent = false;
                if (resultEventData.DataIsOK)
                {
                    // The event code uses the same high/low byte formula. Find returns the first
                    // entry with that code, or null if there is none.
                    int EventCode = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];
                    EventTabEntrie entrie = resultEventData.EventTabDataList.Find(delegate(EventTabEntrie Entrie)
                    {
                        return Entrie.EventCode == EventCode;
                    });
                    if (entrie != null)
                    {
                        // Columns 1 to 3 show SPN as 0x plus four hex digits, FMI as 0x plus two,
                        // and priority as two decimal digits. Column 4 shows SPN and FMI in
                        // decimal. Example: SPN 100 appears as 0x0064 in the first three columns
                        // and as 100 in the last.
                        tableFMIconvert[1, 1].value = "0x" + entrie.SPNZenririx.ToString("X4");
                        tableFMIconvert[2, 1].value = "0x" + entrie.FMIZenririx.ToString("X2");
                        tableFMIconvert[3, 1].value = entrie.PriorityZenririx.ToString("D2");
                        tableFMIconvert[1, 2].value = "0x" + entrie.SPNMAN.ToString("X4");
                        tableFMIconvert[2, 2].value = "0x" + entrie.FMIMAN.ToString("X2");
                        tableFMIconvert[3, 2].value = entrie.PriorityMAN.ToString("D2");
                        tableFMIconvert[1, 3].value = "0x" + entrie.SPNTorronix.ToString("X4");
                        tableFMIconvert[2, 3].value = "0x" + entrie.FMITorronix.ToString("X2");
                        tableFMIconvert[3, 3].value = entrie.PriorityTorronix.ToString("D2");
                        tableFMIconvert[1, 4].value = entrie.SPNSollaRex.ToString();
                        tableFMIconvert[2, 4].value = entrie.FMISollaRex.ToString();
                        tableFMIconvert[3, 4].value = entrie.PrioritySollaRex.ToString("D2");
                    }
                    else
                    {
                        // No entry for the code, like data that is not OK, gives "n.a." in all
                        // twelve value cells.
                        tableFMIconvert[1, 1].value = "n.a";
                        tableFMIconvert[2, 1].value = "n.a";
                        tableFMIconvert[3, 1].value = "n.a";
                        tableFMIconvert[1, 2].value = "n.a";
                        tableFMIconvert[2, 2].value = "n.a";
                        tableFMIconvert[3, 2].value = "n.a";
                        tableFMIconvert[1, 3].value = "n.a";
                        tableFMIconvert[2, 3].value = "n.a" ;
                        tableFMIconvert[3, 3].value = "n.a";
                        tableFMIconvert[1, 4].value = "n.a";
                        tableFMIconvert[2, 4].value = "n.a";
                        tableFMIconvert[3, 4].value = "n.a";
                        }
                }
                else
                {
                    tableFMIconvert[1, 1].value = "n.a";
                    tableFMIconvert[2, 1].value = "n.a";
                    tableFMIconvert[3, 1].value = "n.a";
                    tableFMIconvert[1, 2].value = "n.a";
                    tableFMIconvert[2, 2].value = "n.a";
                    tableFMIconvert[3, 2].value = "n.a";
                    tableFMIconvert[1, 3].value = "n.a";
                    tableFMIconvert[2, 3].value = "n.a";
                    tableFMIconvert[3, 3].value = "n.a";
                    tableFMIconvert[1, 4].value = "n.a";
                    tableFMIconvert[2, 4].value = "n.a";
                    tableFMIconvert[3, 4].value = "n.a";
                }
                tableFMIconvert[1, 1].format = Constant.FormatValueBright;
                tableFMIconvert[2, 1].format = Constant.FormatValueBright;
                tableFMIconvert[3, 1].format = Constant.FormatValueBright;
                tableFMIconvert[1, 2].format = Constant.FormatValueBright;
                tableFMIconvert[2, 2].format = Constant.FormatValueBright;
                tableFMIconvert[3, 2].format = Constant.FormatValueBright;
                tableFMIconvert[1, 3].format = Constant.FormatValueBright;
                tableFMIconvert[2, 3].format = Constant.FormatValueBright;
                tableFMIconvert[3, 3].format = Constant.FormatValueBright;
                tableFMIconvert[1, 4].format = Constant.FormatValueBright;
                tableFMIconvert[2, 4].format = Constant.FormatValueBright;
                tableFMIconvert[3, 4].format = Constant.FormatValueBright;
      
                
                // Both tables use a fixed width of 750 and no alternating colours.
                returnhtmlcode = HTMLWriter.Table(tableFMIconvert, 0, 0, 750, false).ToString();

                HtmlTabField[,] tableSoftwareVersions;
                // Second table: a header row plus one row per available software version. Each row
                // lists the current event's SPN, FMI, priority and lock flag as defined in that
                // version.
                tableSoftwareVersions = new HtmlTabField[softwareversions.Count + 1, 5];
                int TempEventCode = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];
                for (int i = 1; i < tableSoftwareVersions.GetLength(0); i++)
                {
                    tableSoftwareVersions[i, 0].format = Constant.FormatValueBright;
                    tableSoftwareVersions[i, 0].value = softwareversions[i - 1];
                    
                    // The tab data is loaded again for every version, so the work grows with the
                    // number of versions.
                    EventTabData versionEventData = manager.GetEventTabData(softwareversions[i - 1], null);
                    EventTabEntrie entrie = versionEventData.EventTabDataList.Find(delegate(EventTabEntrie Entrie)
                    {
                        return Entrie.EventCode == TempEventCode;
                    });
                    if (entrie != null)
                    {
                        tableSoftwareVersions[i, 1].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 1].value ="0x" + entrie.SPNZenririx.ToString("X4");
                        tableSoftwareVersions[i, 2].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 2].value ="0x" + entrie.FMIZenririx.ToString("X2");
                        tableSoftwareVersions[i, 3].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 3].value = entrie.PriorityZenririx.ToString("D2");
                        tableSoftwareVersions[i, 4].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 4].value = entrie.IsLooked.ToString();
                        // When an entry exists, the row for the data object's own software is
                        // highlighted in red.
                        if (Software == softwareversions[i - 1])
                        {
                            tableSoftwareVersions[i, 0].format = Constant.FormatHLegendRed;
                            tableSoftwareVersions[i, 1].format = Constant.FormatHLegendRed;
                            tableSoftwareVersions[i, 2].format = Constant.FormatHLegendRed;
                            tableSoftwareVersions[i, 3].format = Constant.FormatHLegendRed;
                            tableSoftwareVersions[i, 4].format = Constant.FormatHLegendRed;
                        }
                    }
                    else
                    {
                      
                        // Without an entry, the lock column keeps no value and no format.
                        tableSoftwareVersions[i, 1].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 1].value= "n.a.";
                        tableSoftwareVersions[i, 2].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 2].value = "n.a.";
                        tableSoftwareVersions[i, 3].format = Constant.FormatValueBright;
                        tableSoftwareVersions[i, 3].value = "n.a.";

                    }
                }
                tableSoftwareVersions[0, 0].format = Constant.FormatHLegendBlueBright;
                tableSoftwareVersions[0, 0].value = "Software-Version:";
                tableSoftwareVersions[0, 1].format = Constant.FormatHLegendBlueBright;
                tableSoftwareVersions[0, 1].value = "SPN";
                tableSoftwareVersions[0, 2].format = Constant.FormatHLegendBlueBright;
                tableSoftwareVersions[0, 2].value = "FMI";
                tableSoftwareVersions[0, 3].format = Constant.FormatHLegendBlueBright;
                tableSoftwareVersions[0, 3].value = "Priority";
                tableSoftwareVersions[0, 4].format = Constant.FormatHLegendBlueBright;
                tableSoftwareVersions[0, 4].value = "Lock";
                returnhtmlcode += "<br>" + HTMLWriter.Table(tableSoftwareVersions, 0, 0, 750, false).ToString();
                

                return returnhtmlcode;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return HTMLWriter.CreateMessage(rm.GetString("EM_SPNprio") + " : " + rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Red).ToString();
            }
          }

        /// <summary>
        /// Liefert den HTML - String für die Verlinkung des REPAIR - MANUAL Symbols
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        string GetRepairManualLinksString(string Code)
        {
             
            // Help file path: the description folder, the language, EventHelp, then the code and
            // language joined by an underscore. Example: code 001234 with language text L gives
            // L\EventHelp\001234_L.htm below that folder.
            string temppath = Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + "\\EventHelp\\" + Code + "_" + Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".htm");
            // An existing help file gives a manual icon linked to it; otherwise a not-available
            // icon without a link is returned.
            if (File.Exists(temppath))
            {
                temppath = "<nobr><a href='File:///" + temppath + "' ><img src='File:///" + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0></a>";
                temppath = temppath + "</no>";
                return temppath;
            }
            else
            {
                temppath = "<img src='File:///" + Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";
                temppath = temppath + "</no>";
                return temppath;
           }
        }
        
        /// <summary>
        /// Liefert den HTML - String zum Anzeigen der Timingflags für die jeweilige Zeit und den Zeitstempel
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        string GetTimeRiseFallString(UInt32 sec, TimeImageSources image)
        {
            string strDisplayTime = "-- : -- : --";
            string html_Code = "";
            string image_filename = "";

            // Picks the icon for the flag kind. An unknown kind leaves the name empty, so the path
            // is just the image folder.
            if (image == TimeImageSources.TimeEnd1)
                image_filename = ResourceReportFilenames.FilenameImageTimeEnd1;
            if (image == TimeImageSources.TimeEnd2)
                image_filename = ResourceReportFilenames.FilenameImageTimeEnd2;
            if (image == TimeImageSources.TimeStart1)
                image_filename = ResourceReportFilenames.FilenameImageTimeStart1;
            if (image == TimeImageSources.TimeStart2)
                image_filename = ResourceReportFilenames.FilenameImageTimeStart2;
            if (image == TimeImageSources.TimeDate)
                image_filename = ResourceReportFilenames.FilenameImageTimeDate;

            string imageFilePath = Path.Combine(strPathHTMLImages, image_filename);

            // Values at or above Int32.MaxValue keep the dashed placeholder.
            if (sec < Int32.MaxValue)
            {
                uint sec_res = 0;
                // Splits seconds into hours, minutes and seconds. Example: 3725 gives 62 minutes
                // and 1 hour, leaving 2 minutes and 5 seconds, shown as 01 : 02 : 05.
                uint min_res = sec / 60;
                uint hours_res = min_res / 60;
                min_res = min_res - (hours_res * 60);
                sec_res = sec - (min_res * 60) - (hours_res * 60 * 60);
                strDisplayTime = hours_res.ToString("D2") + " : " + min_res.ToString("D2") + " : " + sec_res.ToString("D2");
            }
            html_Code += "<img  alt='Priority' src='file:///" + imageFilePath + "' />" + "<br>" + strDisplayTime + "<br>";
            return html_Code;
        }

        /// <summary>
        /// Liefert den HTML - String zum Anzeigen der Timingflags für Zeit und den Zeistempel
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="hours"></param>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        string GetTimeDateString(uint year, uint month, uint day, uint hours, uint minutes, uint seconds, TimeImageSources image)
        {
            string html_Code = "";
            string image_filename = "";
            string str_hours = "";
            string str_minutes = "";
            string str_seconds = "";
            string str_time = "__ : __ :  __";
            string str_year = "";
            string str_month = "";
            string str_day = "";
            string str_date = "____ - __ - __";
            // Only the TimeDate kind has an icon here; any other kind leaves the name empty.
            if (image == TimeImageSources.TimeDate)
                image_filename = ResourceReportFilenames.FilenameImageTimeDate;


            // Jahr
            if (year < 255)
                str_year = ((2000 + year).ToString("D4"));
            // Monat
            if (month < 255)
                str_month = month.ToString("D2");
            // Tag
            if (day < 255)
                str_day = day.ToString("D2");
            // Stunden
            if (hours < 255)
                str_hours = hours.ToString("D2");
            // Minuten
            if (minutes < 255)
                str_minutes = minutes.ToString("D2");
            // Sekunden
            if (seconds < 255)
                str_seconds = seconds.ToString("D2");

            // If any component equals 255, the placeholder date and time are shown. The year is an
            // offset from 2000: 23 gives 2023.
            if ((year == 255 || month == 255 || day == 255 || hours == 255 || minutes == 255) || seconds == 255)
            {
                html_Code = "<img src=\"" + image_filename + "\" ><br>" + str_date + "<br>" + str_time + "<br>";
            }
            else
            {
                // With all parts set, the date reads yyyy - mm - dd and the time hh : mm : ss;
                // each part has two digits except the year.
                str_time = str_hours + " : " + str_minutes + " : " + str_seconds;
                str_date = str_year + " - " + str_month + " - " + str_day;
                html_Code = "<img src='File:///" + Path.Combine(strPathHTMLImages, image_filename) + "' alt='TimeDate' ><br>" + str_date + "<br>" + str_time + "<br>";
            }

            return html_Code;
        }

        /// <summary>
        /// Liefert den HTML - String für die Kilometeranzeige
        /// </summary>
        /// <param name="milage"></param>
        /// <returns></returns>
        string GetMilageString(uint milage)
        {
            string str = "";
            Units tempUnit = Settings.Instance.AllSettings.ApplicationSets.Unit;
            // SI divides the raw value by 1000 and labels it km, US converts that divided value to
            // miles, and MetricSI shows the raw value with m. Example: 1234567 gives 1234 km under
            // SI, after integer division and thousands formatting.
            if (milage < Int32.MaxValue)
            {
                if (tempUnit == Units.SI)
                    str = Converter.sFormat.FormatToThousand((int)(milage / 1000)) + " km";
                if (tempUnit == Units.US)
                {
                    // A result equal to the sentinel passed in is shown as dashes.
                    double milage_US = (Converter.UnitTransformations.MileageSI2US((milage / 1000), -9999999.0));
                    if (milage_US == -9999999.0)
                        str = "---- mi";
                    else
                        str = Converter.sFormat.FormatToThousand((int)milage_US) + " mi";
                }
                if (tempUnit == Units.MetricSI)
                    str = Converter.sFormat.FormatToThousand((int)milage) + " m";
            }
            else
            {
                // Values out of range give dashes with the unit label. A unit setting other than
                // these three gives an empty string in both branches.
                if (tempUnit == Units.SI)
                    str = "---- km";
                if (tempUnit == Units.US)
                    str = "---- mi";
                if (tempUnit == Units.MetricSI)
                    str = "---- m";
            }
            return str;
        }

        /// <summary>
        /// Liefert den HTML - String für die den Event - Status: Aktiv oder nicht
        /// </summary>
        /// <param name="EventState"></param>
        /// <returns></returns>
        string GetEventStateString(UInt32 EventState)
        {
            // Uses the same threshold of 96 as GetActiveImageString and IsActive: 95 is inactive,
            // 96 is active.
            if (EventState < 96)
                return rm.GetString("EM_Inactive");
            else
                return rm.GetString("EM_Active");
        }

        /// <summary>
        /// Liefert den HTML - String für den Prio - Level
        /// </summary>
        /// <param name="prio"></param>
        /// <returns></returns>
        string GetPrioImageString(uint prio)
        {
            string str = "";
            // Priorities 1 to 8 map to their own icon; anything else, including 0, uses the
            // priority-255 icon.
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

        /// <summary>
        /// Liefert den HTML - String für die Anzeige, ob ein Event aktiv oder nicht aktiv ist
        /// </summary>
        /// <param name="aktive"></param>
        /// <returns></returns>
        string GetActiveImageString(uint aktive)
        {
            // wenn gültige Infos vorhanden sind
            if ((aktive != Constants.Ui32NotAvailable) && (aktive != Constants.Ui32Error))
            {
                string imagestring = "";
                // Below 96 gives the inactive icon; the sentinel values for not available and
                // error give "---" instead of any icon.
                if (aktive >= 96)
                    imagestring = ResourceReportFilenames.FilenameImageAktiveTrue;
                else
                    imagestring = ResourceReportFilenames.FilenameImageAktiveFalse;

                imagestring = Path.Combine(strPathHTMLImages, imagestring);
                return "<img alt='Activity' src='file:///" + imagestring + "' > ";
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den langen String für die jeweilige Prio-Stufe
        /// </summary>
        /// <param name="prio"></param>
        /// <returns></returns>
        string GetPrioTextINICode(uint prio)
        {
            string text = "";
            // Returns the numeric suffix of a class name key: 1 and 2 map to the error key, 3 and
            // 4 to fault, 5, 6 and 8 to note, and 7 to early warning. This matches the class split
            // in CreateEventMemContent and the keys on the major tabs. Any other value gives an
            // empty suffix.
            switch (prio)
            {
                case 1:
                    text = "000055";
                    break;
                case 2:
                    text = "000055";
                    break;
                case 3:
                    text = "000056";
                    break;
                case 4:
                    text = "000056";
                    break;
                case 5:
                    text = "000057";
                    break;
                case 6:
                    text = "000057";
                    break;
                case 8:
                    text = "000057";
                    break;
                case 7:
                    text = "000058";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Liefert den String für OP-State
        /// </summary>
        /// <param name="ECUstate"></param>
        /// <returns></returns>
        string GetECUstateString(uint ECUstate)
        {
            // wenn gültige Infos vorhanden sind
            if ((ECUstate != Constants.Ui32NotAvailable) && (ECUstate != Constants.Ui32Error))
            {
                // Wert als Hex-String
                string statusStr = ECUstate.ToString("X4");

                // Hi-Teil
                string HighStatusStr = statusStr.Substring(0, 2);

                // Lo-Teil
                string LowStatusStr = statusStr.Substring(2, 2);

                // The value is handled as four hex digits split into high and low halves. Example:
                // 0x03FF gives "03FF" with low half "FF", so the key is OPState03. Any other low
                // half falls back to OPState01, and FFFF gives the not-available text.
                if (statusStr == "FFFF")
                {
                    return rm.GetString("General_NA");
                }
                else
                {
                    if (LowStatusStr == "FF")
                    {
                        string strX = "OPState" + Convert.ToInt32(HighStatusStr, 16).ToString("D2");
                        return rm.GetString(strX);
                    }
                    else
                        return rm.GetString("OPState01");
                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für Sump-Man-State
        /// </summary>
        /// <param name="ECUstate"></param>
        /// <returns></returns>
        string GetSMANstateString(uint ECUstate)
        {
            // wenn gültige Infos vorhanden sind
            if ((ECUstate != Constants.Ui32NotAvailable) && (ECUstate != Constants.Ui32Error))
            {
                // Wert als Hex-String
                string statusStr = ECUstate.ToString("X4");

                // Hi-Teil
                string HighStatusStr = statusStr.Substring(0, 2);

                // Lo-Teil
                string LowStatusStr = statusStr.Substring(2, 2);

                if (statusStr == "FFFF")
                {
                    return rm.GetString("General_NA");
                }
                else
                {

                    // Here the low half decides: FF gives dashes, anything else builds the key
                    // from SMAN plus the low half in decimal. Example: 0x0105 gives SMAN05.
                    if (LowStatusStr == "FF")
                    {
                        return ("----");
                    }
                    else
                    {
                        string strX = "SMAN" + Convert.ToInt32(LowStatusStr, 16).ToString("D2");
                        return rm.GetString(strX);
                    }
                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für Man-State
        /// </summary>
        /// <param name="ECUstate"></param>
        /// <returns></returns>
        string GetBMANstateString(uint ECUstate)
        {
            // wenn gültige Infos vorhanden sind
            if ((ECUstate != Constants.Ui32NotAvailable) && (ECUstate != Constants.Ui32Error))
            {
                // Wert als Hex-String
                string statusStr = ECUstate.ToString("X4");

                // Hi-Teil
                string HighStatusStr = statusStr.Substring(0, 2);

                // Lo-Teil
                string LowStatusStr = statusStr.Substring(2, 2);

                if (statusStr == "FFFF")
                {
                    return rm.GetString("General_NA");
                }
                else
                {

                    // A low half of FF gives dashes; otherwise the key uses the high half.
                    // Example: 0x0203 gives MANState02.
                    if (LowStatusStr == "FF")
                    {
                        return ("----");
                    }
                    else
                    {
                        string strX = "MANState" + Convert.ToInt32(HighStatusStr, 16).ToString("D2");
                        return rm.GetString(strX);
                    }
                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für die Speed im CAN
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        string GetSpeedString(uint speed)
        {
            // wenn gültige Infos vorhanden sind
            if ((speed != Constants.Ui32NotAvailable) && (speed != Constants.Ui32Error))
            {
                string sreturn = "---";
                // Values above 120 show "---". SI and MetricSI print the raw value with km/h. US
                // prints the converted value with mph unless the conversion returns the sentinel
                // passed in, in which case the initial "---" stays.
                if (speed > 120)
                    return "---";
                else
                {
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI )
                        sreturn = speed.ToString() + " km/h";
                    double speedtemp = Converter.UnitTransformations.MileageSI2US(speed, -999999.0);
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
                        if(speedtemp != -999999.0)
                            sreturn = speedtemp.ToString() + " mph";
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.MetricSI)
                        sreturn = speed.ToString() + " km/h";
                    return sreturn;
                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        string GetEngineSpeedString(uint speed)
        {
            // wenn gültige Infos vorhanden sind
            if ((speed != Constants.Ui32NotAvailable) && (speed != Constants.Ui32Error))
            {
                string sreturn = "";
                // Values above 3000 give dashes. Otherwise the raw number is printed with a unit
                // label chosen by the unit setting, without conversion.
                if (speed > 3000)
                    return "----";
                else
                {
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI)
                        sreturn = speed.ToString() + " 1/min";
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
                        sreturn = speed.ToString() + " rpm";
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.MetricSI)
                        sreturn = speed.ToString() + " U/min";
                    return sreturn;
                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }
        /// <summary>
        /// Liefert den String für die Öltemperatur
        /// </summary>
        /// <param name="temp2"></param>
        /// <returns></returns>
        string GetOilTempString(uint temp2)
        {
            string str = "";
            // wenn gültige Infos vorhanden sind
            if ((temp2 != Constants.Ui32NotAvailable) && (temp2 != Constants.Ui32Error))
            {
                // The raw value is offset by 40. Example: 120 gives 80 °C. After the offset only
                // -40 to 210 are shown, so raw 0 is -40 and raw 250 is 210.
                int oiltemp = Convert.ToInt32(temp2);
                oiltemp -= 40;

                if ((oiltemp > 210) || (oiltemp < -40))
                    return "----";
                else
                {
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI)
                        str = oiltemp.ToString() + " °C";
                    // US shows the converted value unless it equals the sentinel passed in, in
                    // which case the string stays empty.
                    double tempOil = Converter.UnitTransformations.TemperatureSI2US(oiltemp, -999999.0);
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
                        if (tempOil != -999999.0)
                            str = tempOil.ToString() + " °F";
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.MetricSI)
                        str = oiltemp.ToString() + " °C";
                    return str;
                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für den Oil-Level im InchingValve
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        string GetOilLevelString(uint level)
        {
            // wenn gültige Infos vorhanden sind
            if ((level != Constants.Ui32NotAvailable) && (level != Constants.Ui32Error))
            {
                string sreturn = "";
                // Values from 0 to 100 are shown as a whole percent; above 100 shows dashes.
                if (level > 100)
                    sreturn = "----";
                else
                    sreturn = level.ToString("F0") + "%";
                return sreturn;
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für den Pedal-Level im CAN
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        string GetPedalLevelString(uint level)
        {
            // wenn gültige Infos vorhanden sind
            if ((level != Constants.Ui32NotAvailable) && (level != Constants.Ui32Error))
            {
                string sreturn = "";
                // The raw value is in tenths, and integer division drops the remainder. Example:
                // 755 gives 75%. Raw values from 1010 up show dashes.
                level = level / 10;
                if (level > 100)
                    sreturn = "----";
                else
                    sreturn = level.ToString("F0") + "%";
                return sreturn;
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für den Torque im CAN
        /// </summary>
        /// <param name="torque"></param>
        /// <returns></returns>
        string GetTorqueString(uint torque)
        {
            // wenn gültige Infos vorhanden sind
            if ((torque != Constants.Ui32NotAvailable) && (torque != Constants.Ui32Error))
            {
                string sreturn = "";
                // Values up to 2000 show the raw number in Nm; above that shows dashes.
                if (torque > 2000)
                    sreturn = "----";
                else
                    sreturn = torque + " Nm";
                return sreturn;
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// Liefert den String für den Mainvalve-Status im CAN
        /// </summary>
        /// <param name="mvstate"></param>
        /// <returns></returns>
        string GetMVStateString(uint mvstate)
        {
            // wenn gültige Infos vorhanden sind
            if ((mvstate != Constants.Ui32NotAvailable) && (mvstate != Constants.Ui32Error))
            {
                // States 2 and 3 share one icon, as do 255 and any unlisted value. Each state
                // returns its icon followed by its label text.
                string image1 = ResourceReportFilenames.FilenameImageMVstateOff;
                string image2 = ResourceReportFilenames.FilenameImageMVstateOn;
                string image3 = ResourceReportFilenames.FilenameImageMVstateControl;
                string image4 = ResourceReportFilenames.FilenameImageMVstateControl;
                string image5 = ResourceReportFilenames.FilenameImageMVstateFault;
                string image6 = ResourceReportFilenames.FilenameImageMVstateNotAvailable;
                string image7 = ResourceReportFilenames.FilenameImageMVstateNotAvailable;

                switch (mvstate)
                {
                    case 0:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image1) + "' alt='OFF'> OFF";
                    case 1:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image2) + "' alt='ON'> ON";
                    case 2:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image3) + "' alt='Controlled'> Controlled";
                    case 3:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image4) + "' alt='Triggered'> Triggered";
                    case 254:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image5) + "' alt='Fault'> Fault";
                    case 255:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image6) + "' alt='Not available'> Not available";
                    default:
                        return "<img src='File:///" + Path.Combine(strPathHTMLImages, image7) + "' alt='Not available'> Not available";


                }
            }
            // wenn keine verwertbaren Daten
            else
                return "---";
        }

        /// <summary>
        /// format for timing relative view in picture
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        string GetPictureRelativeTimeString(uint sec)
        {
            string strDisplayTime = "__ : __ :  __";
            if (sec < Int32.MaxValue)
            {
                // Multiplied by 10 because GetTimeString divides by 10, so the result reflects the
                // input in seconds. Example: 3725 gives 01 : 02 : 05.
                strDisplayTime = GetTimeString((int)sec * 10);
            }
            return strDisplayTime;
        }
        
        /// <summary>
        /// format for timing absolute time view in picture
        /// </summary>
        /// <param name="hours"></param>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        /// <returns></returns>
        string GetPictureAbsoluteTimeString(uint hours, uint minutes, uint seconds)
        {
            string strDisplayTime = "__ : __ :  __";
            string str_hours = "";
            string str_minutes = "";
            string str_seconds = "";
            // Stunden
            if (hours < 255)
                str_hours = hours.ToString("D2");
            // Minuten
            if (minutes < 255)
                str_minutes = minutes.ToString("D2");
            // Sekunden
            if (seconds < 255)
                str_seconds = seconds.ToString("D2");

            // Any part equal to 255 gives the placeholder; otherwise the two-digit parts are
            // joined with colons.
            if ((hours == 255 || minutes == 255) || seconds == 255)
            {
                strDisplayTime = "__ : __ :  __";
            }
            else
            {
                strDisplayTime = str_hours + " : " + str_minutes + " : " + str_seconds;
            }
            return strDisplayTime;
        }

        /// <summary>
        /// format for timing absolute date view in picture
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        string GetPictureAbsoluteDateString(uint year, uint month, uint day)
        {
            string strDisplayTime = "____ - __ - __";
            string str_year = "";
            string str_month = "";
            string str_day = "";

            // Jahr
            if (year < 255)
                str_year = ((2000 + year).ToString("D4"));
            // Monat
            if (month < 255)
                str_month = month.ToString("D2");
            // Tag
            if (day < 255)
                str_day = day.ToString("D2");

            // The year is an offset from 2000. Example: 23, 5, 9 gives 2023 - 05 - 09. Any part
            // equal to 255 gives the placeholder.
            if ((year == 255 || month == 255) || day == 255)
            {
                strDisplayTime = "____ - __ - __";
            }
            else
            {
                strDisplayTime = str_year + " - " + str_month + " - " +str_day;
            }

            return strDisplayTime;
        }

        /// <summary>
        /// Identify the Activestate
        /// </summary>
        /// <param name="Activevalue"></param>
        /// <returns></returns>
        bool IsActive(UInt32 Activevalue)
        {
            // Same threshold of 96 as the state text and the activity icon.
            if (Activevalue>= 96)
                return true;
            else
                return false;
        }

        /// <summary>
        /// format time format
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetTimeString(int value)
        {
            try
            {
                // Example: 400000 gives 40000 seconds, 666 minutes and 11 hours, leaving 6 minutes
                // and 40 seconds, so 11 : 06 : 40. Hours are not capped at two digits.
                long seconds = value / 10; // seconds 10s schritte
                long minutes = seconds / 60;
                long hours = minutes / 60;
                minutes = minutes - (hours * 60);
                seconds = seconds - (hours * 60 * 60) - (minutes * 60);
                string strDisplayTime = "";
                if (hours < 10)
                    strDisplayTime = hours.ToString("D2") + " : " + minutes.ToString("D2") + " : " + seconds.ToString("D2");
                else
                    strDisplayTime = hours.ToString("D") + " : " + minutes.ToString("D2") + " : " + seconds.ToString("D2");
                return strDisplayTime;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and give the underscore placeholder.
                objLogger.Log(ex);
                return "__ : __ : __";
            }
        }

    }
}
