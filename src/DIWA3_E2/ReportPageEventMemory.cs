/*
 * Builds the HTML event-memory pages of a report from an ECU data object. It produces a general
 * table of every event that passes the per-priority filter in the settings, and one detail page
 * per event in each of four categories: priorities 1–2, 3–4, 5/6/8 and 7. CreatePage first creates
 * the header generator and then calls CreateEventMemContent. That method counts and sorts the
 * events into fields, builds the status header and the tab strips from those fields, writes every
 * category page, and leaves the general page in strHTMLCodeContent for CreatePage to save.
 * CreatePageHTMLCode repeats the counting and sorting, but only returns the general table as a
 * string and writes no files.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;

    using VALLAREX.BasicApplicationLayer;
    using VALLAREX.BasicApplicationLayer.Converter;
    using VALLAREX.BasicApplicationLayer.Defines;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
    using VALLAREX.DiagnosticLayer.E200;


    /// <summary>
    /// Report page for the event memory. The counters and category lists below are shared state:
    /// the counting and sorting pass fills them, and the tab strip builders and page writers read
    /// them afterwards.
    /// </summary>
    public class ReportPageEventMemory : ReportPage
    {

        /// <summary>
        /// HTML table showing the priority filter and the deletion state. It is built by
        /// CreateEventMemStatusCode and passed into the page header.
        /// </summary>
        private String strHTMLCodeEventMemHeader = "";
        /// <summary>
        /// Major tab strip HTML, one per category plus the general page. Each strip is built with
        /// its own category marked current and sits at the top of every page of that category.
        /// </summary>
        private String strHTMLCodeEventMemNavMajorError = "";
        private String strHTMLCodeEventMemNavMajorFault = "";
        private String strHTMLCodeEventMemNavMajorNote = "";
        private String strHTMLCodeEventMemNavMajorGeneral = "";
        private String strHTMLCodeEventMemNavMajorEarly = "";
        /// <summary>
        /// Minor tab strip HTML per category, indexed from 0 so that entry j-1 belongs to detail
        /// page j. When a category has one entry or none, the array holds a single "&lt;br&gt;" and
        /// the page writers do not read it.
        /// </summary>
        private String[] strHTMLCodeEventMemNavMinorError;
        private String[] strHTMLCodeEventMemNavMinorFault;
        private String[] strHTMLCodeEventMemNavMinorNote;
        private String[] strHTMLCodeEventMemNavMinorEarly;

        /// <summary>
        /// Event totals from the counting pass. Only events whose priority is enabled in the filter
        /// are counted. iNrOfEvents is the sum of the other four, and only priorities 1 to 8 reach
        /// any counter.
        /// </summary>
        private UInt32 iNrOfEvents = 0;
        private UInt32 iNrOfErrors = 0;
        private UInt32 iNrOfFaults = 0;
        private UInt32 iNrOfNotes = 0;
        private UInt32 iNrOfEarlyWarnings = 0;

        /// <summary>
        /// Filtered events per category, in the order of the source event list. The detail pages
        /// index these lists, so position 0 becomes page "1_" of its category. They are recreated
        /// on every run of the sorting pass.
        /// </summary>
        private List<E200_EcuEvent> AllEventsArray;
        private List<E200_EcuEvent> AllErrorsArray;
        private List<E200_EcuEvent> AllFaultsArray;
        private List<E200_EcuEvent> AllNotesArray;
        private List<E200_EcuEvent> AllEarlyWarningsArray;

        /// <summary>
        /// Holds the single entry "|". It is filled in the constructor and not changed afterwards.
        /// </summary>
        private List<String> ReplaceList;

        /// <summary>
        /// Selects which tab is marked current in CreateMajorTabPage, and which counter and list
        /// CreateMinorTabPage uses.
        /// </summary>
        private enum ReportPages { Error, Fault, Note, Early, General }

        /// <summary>
        /// Stores the report folder and derives the general page file name from it. With a null
        /// path both values stay as the base class holds them.
        /// </summary>
        public ReportPageEventMemory(String path)
        {
            // Both strPathHTMLReport and strFilenamePage are set only here. Every detail page file
            // is combined with strPathHTMLReport later, so the folder given here also receives all
            // category pages.
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);
            }

            //avoid conflicts between html code and the rows of the table
            ReplaceList = new List<String>();
            ReplaceList.Add("|");
        }


        /// <summary>
        /// Builds and saves the whole event-memory page set and reports success or an I/O-style
        /// failure in a ReportPageResult.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                //create page header
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EventMemory, dataObject);
                // The header generator must exist before CreateEventMemContent runs, because that
                // method calls it again to rebuild the header with the filter and deletion status.
                // The plain header set here remains only when there are no events or the data is
                // invalid.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                //create page
                CreateEventMemContent(dataObject);

                //save page
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                //ok
                ReportPageResult objReportResult = new ReportPageResult();
                // CreateEventMemContent catches its own exceptions and turns them into a message
                // in strHTMLCodeContent. So a valid result here only means that header creation
                // and the final write of the general page did not throw.
                objReportResult.ResultIsValid = true;
                return objReportResult;
            }
            catch (System.Exception ex)
            {
                // Any exception from header creation or writing is logged twice, to the debug
                // output and to the logger, before the failure result is built.
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                ReportPageResult objReportResult = new ReportPageResult();
                // Every exception is reported as PageIOError with its message, whatever its actual
                // cause.
                objReportResult.PageState = ReportPageState.PageIOError;
                objReportResult.Message = ex.Message.ToString();
                objReportResult.ResultIsValid = false;
                return objReportResult;
            }
        }

        /// <summary>
        /// Returns the general event table as an HTML string, without writing any file. It runs the
        /// same counting and sorting as CreateEventMemContent because GeneralEventTab relies on
        /// iNrOfEvents.
        /// </summary>
        public string CreatePageHTMLCode(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // The header is cleared because this path returns content only. No header generator is
            // needed or created here.
            strHTMLCodeHeader = "";
            try
            {
                // Invalid event memory data leads to the evaluation error message. An empty or
                // missing list leads to the no-entry message. Both messages go into
                // strHTMLCodeContent, which is returned at the end.
                if (dataObject.EventMemoryData.DataIsValid)
                {
                    if (dataObject.EventMemoryData.EventList != null)
                    {
                        if (dataObject.EventMemoryData.EventList.Count > 0)
                        {
                            // The counters are reset on each call, so repeated calls on the same
                            // instance do not add up totals from earlier data.
                            iNrOfErrors = 0;
                            iNrOfEvents = 0;
                            iNrOfEarlyWarnings = 0;
                            iNrOfFaults = 0;
                            iNrOfNotes = 0;

                            // Each event adds to one category counter only if its priority flag is
                            // enabled. For example, priorities [1,3,7,8,2] with all flags on give
                            // errors 2, faults 1, notes 1, early warnings 1 and events 5.
                            for (int i = 0; i < dataObject.EventMemoryData.EventList.Count; i++)
                            {
                                // Priorities 1 and 2 both count as errors. With Prio2 off, a list
                                // [1,2,2] gives iNrOfErrors 1 and iNrOfEvents 1.
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 1)
                                    {
                                        iNrOfErrors++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 2)
                                    {
                                        iNrOfErrors++;
                                        iNrOfEvents++;
                                    }
                                }
                                // Priorities 3 and 4 both count as faults.
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 3)
                                    {
                                        iNrOfFaults++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 4)
                                    {
                                        iNrOfFaults++;
                                        iNrOfEvents++;
                                    }
                                }
                                // Priorities 5, 6 and 8 count as notes. Priority 8 is tested after
                                // 6 and before 7, but the order makes no difference because each
                                // priority matches only one branch.
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 5)
                                    {
                                        iNrOfNotes++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 6)
                                    {
                                        iNrOfNotes++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 8)
                                    {
                                        iNrOfNotes++;
                                        iNrOfEvents++;
                                    }
                                }
                                // Priority 7 alone counts as an early warning. An event whose
                                // priority lies outside 1 to 8 matches no branch and is counted
                                // nowhere.
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 7)
                                    {
                                        iNrOfEarlyWarnings++;
                                        iNrOfEvents++;
                                    }
                                }

                            }

                            // The category lists are rebuilt from scratch here. This keeps them in
                            // step with the counters just computed, because both use the same
                            // filter flags.
                            AllEventsArray = new List<E200_EcuEvent>();
                            AllErrorsArray = new List<E200_EcuEvent>();
                            AllFaultsArray = new List<E200_EcuEvent>();
                            AllNotesArray = new List<E200_EcuEvent>();
                            AllEarlyWarningsArray = new List<E200_EcuEvent>();

                            Int32 nrErrors = 0;
                            Int32 nrFaults = 0;
                            Int32 nrNotes = 0;
                            Int32 nrNotesToBeDeleted = 0;
                            Int32 nrWarnings = 0;

                            for (int i = 0; i < dataObject.EventMemoryData.EventList.Count; i++)
                            {
                                // This uses the same filter as the counting loop. As a result,
                                // each list's Count equals the matching counter, for example
                                // AllErrorsArray.Count == iNrOfErrors.
                                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemoryData.EventList[i].Priority == 1) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemoryData.EventList[i].Priority == 2) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemoryData.EventList[i].Priority == 3) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemoryData.EventList[i].Priority == 4) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemoryData.EventList[i].Priority == 5) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemoryData.EventList[i].Priority == 6) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemoryData.EventList[i].Priority == 7) ||
                                   (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemoryData.EventList[i].Priority == 8))
                                {
                                    // Every event that passes the filter goes into AllEventsArray,
                                    // and also into exactly one category list below, depending on
                                    // its priority.
                                    AllEventsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                    nrErrors++;


                                    // The grouping here must match the counter grouping above
                                    // (1–2, 3–4, 5/6/8, 7). The tab strips pair each counter with
                                    // its list and index the list up to the counter.
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 1 ||
                                        dataObject.EventMemoryData.EventList[i].Priority == 2)
                                    {
                                        AllErrorsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrFaults++;
                                    }
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 3 ||
                                        dataObject.EventMemoryData.EventList[i].Priority == 4)
                                    {
                                        AllFaultsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrNotes++;
                                    }
                                    if ((dataObject.EventMemoryData.EventList[i].Priority == 5 ||
                                       dataObject.EventMemoryData.EventList[i].Priority == 6) ||
                                      dataObject.EventMemoryData.EventList[i].Priority == 8)
                                    {
                                        AllNotesArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrNotesToBeDeleted++;
                                    }
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 7)
                                    {
                                        AllEarlyWarningsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrWarnings++;
                                    }
                                }
                            }


                            // Only the general table is returned from this branch. The category
                            // lists filled above are not turned into pages by this method.
                            return GeneralEventTab(dataObject);
                        }
                        else
                        {
                            // This message is used both for an empty event list and for a null one
                            // (see the next branch), so the page looks the same in both cases.
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                        }
                    }
                    else
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                    }
                }
                else
                {
                    // The data validity flag is checked before the list. Invalid data gives the
                    // evaluation error message even when the list has entries.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                // On an exception the message uses the attention image instead of the info image,
                // which sets it apart from the ordinary "no entry" case.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.INFO).ToString();
            }

            // Returns the error or no-entry message stored in strHTMLCodeContent. When events
            // exist, the method has already returned the general table from inside the nested
            // branches.
            return strHTMLCodeContent;
        }
       
        /// <summary>
        /// Does the counting and sorting, builds the header status and all tab strips, writes one
        /// file per category detail page, and appends the general page HTML to strHTMLCodeContent
        /// for CreatePage to save.
        /// </summary>
        private void CreateEventMemContent(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                if (dataObject.EventMemoryData.DataIsValid)
                {
                    if (dataObject.EventMemoryData.EventList != null)
                    {
                        if (dataObject.EventMemoryData.EventList.Count > 0)
                        {
                            // The counters are reset before counting, so that the category tabs
                            // show totals for this data object only.
                            iNrOfErrors = 0;
                            iNrOfEvents = 0;
                            iNrOfEarlyWarnings = 0;
                            iNrOfFaults = 0;
                            iNrOfNotes = 0;

                            // This is the same priority-to-category counting as in
                            // CreatePageHTMLCode: 1–2 errors, 3–4 faults, 5/6/8 notes, 7 early
                            // warnings. Each counted event also adds one to iNrOfEvents.
                            for (int i = 0; i < dataObject.EventMemoryData.EventList.Count; i++)
                            {
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 1)
                                    {
                                        iNrOfErrors++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 2)
                                    {
                                        iNrOfErrors++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 3)
                                    {
                                        iNrOfFaults++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 4)
                                    {
                                        iNrOfFaults++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 5)
                                    {
                                        iNrOfNotes++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 6)
                                    {
                                        iNrOfNotes++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 8)
                                    {
                                        iNrOfNotes++;
                                        iNrOfEvents++;
                                    }
                                }
                                if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7)
                                {
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 7)
                                    {
                                        iNrOfEarlyWarnings++;
                                        iNrOfEvents++;
                                    }
                                }

                            }

                           
                            // The lists must be filled before CreateMinorTabPage runs below. That
                            // method reads entry i-1 of them for i up to the counter.
                            AllEventsArray = new List<E200_EcuEvent>();
                            AllErrorsArray = new List<E200_EcuEvent>();
                            AllFaultsArray = new List<E200_EcuEvent>();
                            AllNotesArray = new List<E200_EcuEvent>();
                            AllEarlyWarningsArray = new List<E200_EcuEvent>();


                            Int32 nrErrors = 0;
                            Int32 nrFaults = 0;
                            Int32 nrNotes = 0;
                            Int32 nrNotesToBeDeleted = 0;
                            Int32 nrWarnings = 0;

                            for (int i = 0; i < dataObject.EventMemoryData.EventList.Count; i++)
                            {
                                // The filter is the same as in the counting loop. This keeps each
                                // list's Count equal to its counter, which the per-event page
                                // loops below depend on.
                                if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemoryData.EventList[i].Priority == 1) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemoryData.EventList[i].Priority == 2) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemoryData.EventList[i].Priority == 3) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemoryData.EventList[i].Priority == 4) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemoryData.EventList[i].Priority == 5) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemoryData.EventList[i].Priority == 6) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemoryData.EventList[i].Priority == 7) ||
                                    (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemoryData.EventList[i].Priority == 8))
                                {
                                    AllEventsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                    nrErrors++;

                                    // Each filtered event is added to exactly one category list.
                                    // The order within a list follows the source list, and that
                                    // order fixes the page numbers 1_, 2_, and so on.
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 1 || dataObject.EventMemoryData.EventList[i].Priority == 2)
                                    {
                                        AllErrorsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrFaults++;
                                    }
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 3 || dataObject.EventMemoryData.EventList[i].Priority == 4)
                                    {
                                        AllFaultsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrNotes++;
                                    }
                                    if ((dataObject.EventMemoryData.EventList[i].Priority == 5 || dataObject.EventMemoryData.EventList[i].Priority == 6) || dataObject.EventMemoryData.EventList[i].Priority == 8)
                                    {
                                        AllNotesArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrNotesToBeDeleted++;
                                    }
                                    if (dataObject.EventMemoryData.EventList[i].Priority == 7)
                                    {
                                        AllEarlyWarningsArray.Add(dataObject.EventMemoryData.EventList[i]);
                                        nrWarnings++;
                                    }

                                }
                            }

                            // The deletion flag selects the state text and image in the status
                            // table. That table is then passed into the page header.
                            bool EventMemFlag = dataObject.EventMemoryData.EventMemoryIsDeleted;
                            strHTMLCodeEventMemHeader = CreateEventMemStatusCode(EventMemFlag);
                            // The header is rebuilt with the status table. It replaces the plain
                            // header made in CreatePage, so the general page is saved with filter
                            // and deletion information.
                            strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEventMemHeader);

                            // The major strips are built after counting because their tab names
                            // show the counts. For example, with 3 faults the fault tab name ends
                            // in " (3) ".
                            strHTMLCodeEventMemNavMajorError = CreateMajorTabPage(ReportPages.Error);
                            strHTMLCodeEventMemNavMajorFault = CreateMajorTabPage(ReportPages.Fault);
                            strHTMLCodeEventMemNavMajorNote = CreateMajorTabPage(ReportPages.Note);
                            strHTMLCodeEventMemNavMajorEarly = CreateMajorTabPage(ReportPages.Early);
                            strHTMLCodeEventMemNavMajorGeneral = CreateMajorTabPage(ReportPages.General);

                            // The minor strips must be built after the lists are filled. For a
                            // category with n > 1 entries the array has n strips, one for each
                            // detail page.
                            strHTMLCodeEventMemNavMinorError = CreateMinorTabPage(ReportPages.Error);
                            strHTMLCodeEventMemNavMinorFault = CreateMinorTabPage(ReportPages.Fault);
                            strHTMLCodeEventMemNavMinorNote = CreateMinorTabPage(ReportPages.Note);
                            strHTMLCodeEventMemNavMinorEarly = CreateMinorTabPage(ReportPages.Early);


                            //for the general site
                            strHTMLCodeContent = strHTMLCodeContent + strHTMLCodeEventMemNavMajorGeneral
                                + "<br>" + GeneralEventTab(dataObject);

                            //for the errors
                            //save same nv tab/html code as special tab page but only on the correct page
                            if (iNrOfErrors > 1)//if only one --> Tabpage is already the right one
                            {
                                // With more than one entry, one file is written per entry, named
                                // j_ plus the category file name. Each file combines the major
                                // strip, the minor strip for that entry and the detail body. For
                                // example, 3 errors give 1_, 2_ and 3_ error pages.
                                for (int j = 1; j <= iNrOfErrors; j++)
                                {
                                    // SingleEventTab takes the 1-based page number j and returns
                                    // the body in element 0 and a trailing script in element 1.
                                    // The script is passed as the last argument of WriteHTMLPage.
                                    String[] arrayEvents = SingleEventTab(j, AllErrorsArray);
                                    WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, j.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                                        strHTMLCodeEventMemNavMajorError + "<br class='comment01'>"
                                        + strHTMLCodeEventMemNavMinorError[j - 1] 
                                        + "<br  class='comment01'>" + arrayEvents[0],
                                        ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                        arrayEvents[1]);
                                }
                            }
                            else
                            {
                                // With one error or none, only page 1_ is written, without a minor
                                // strip. With zero errors the list is empty, so SingleEventTab
                                // returns the "entry not available" message. The 1_ link in the
                                // major strip still finds a file.
                                String[] arrayEvents = SingleEventTab(1, AllErrorsArray);
                                WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                                    strHTMLCodeEventMemNavMajorError + "<br  class='comment01'>"
                                    + arrayEvents[0],
                                     ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                     arrayEvents[1]);
                            }

                            //for the faults
                            if (iNrOfFaults > 1)
                            {
                                // Faults follow the same rule as errors. More than one fault gives
                                // one file per fault, each with its own minor strip entry marked
                                // current.
                                for (int j = 1; j <= iNrOfFaults; j++)
                                {
                                    String[] arrayEvents = SingleEventTab(j, AllFaultsArray);
                                    WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, j.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                                        strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>"
                                        + strHTMLCodeEventMemNavMinorFault[j - 1]
                                        + "<br class='comment01'>" + arrayEvents[0],
                                         ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                         arrayEvents[1]);
                                }
                            }
                            else
                            {
                                // Zero or one fault: a single 1_ fault page. With zero faults its
                                // body is the "entry not available" message from SingleEventTab.
                                String[] arrayEvents = SingleEventTab(1, AllFaultsArray);
                                WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                                    strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>"
                                    + arrayEvents[0],
                                     ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                     arrayEvents[1]);
                            }


                            //for the notes
                            //save same nv tab/html code as special tab page but only on the correct page
                            if (iNrOfNotes > 1)//if only one --> Tabpage is already the right one
                            {
                                // Notes cover priorities 5, 6 and 8, and this block writes
                                // iNrOfNotes files. For example, one priority 5 and one priority 8
                                // note give pages 1_ and 2_.
                                for (int j = 1; j <= iNrOfNotes; j++)
                                {
                                    String[] arrayEvents = SingleEventTab(j, AllNotesArray);
                                    WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, j.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                                        strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>"
                                        + strHTMLCodeEventMemNavMinorNote[j - 1]
                                        + "<br class='comment01'>" + arrayEvents[0],
                                         ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                         arrayEvents[1]);
                                }
                            }
                            else
                            {
                                // Zero or one note: only the 1_ note page is written, so the major
                                // strip link to it always has a target.
                                String[] arrayEvents = SingleEventTab(1, AllNotesArray);
                                WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                                    strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>"
                                    + arrayEvents[0],
                                     ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                     arrayEvents[1]);
                            }

                            //for early warnings
                            //save same nv tab/html code as special tab page but only on the correct page
                            if (iNrOfEarlyWarnings > 1)//if only one --> Tabpage is already the right one
                            {
                                // Early warnings (priority 7) are written in the same way, one
                                // file per warning when there is more than one.
                                for (int j = 1; j <= iNrOfEarlyWarnings; j++)
                                {
                                    String[] arrayEvents = SingleEventTab(j, AllEarlyWarningsArray);
                                    WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, j.ToString() + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                                        strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>"
                                        + strHTMLCodeEventMemNavMinorEarly[j - 1]
                                        + "<br class='comment01'>" + arrayEvents[0],
                                         ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                         arrayEvents[1]);
                                }
                            }
                            else
                            {
                                // Zero or one early warning: a single 1_ page without a minor
                                // strip.
                                String[] arrayEvents = SingleEventTab(1, AllEarlyWarningsArray);
                                WriteHTMLPage(System.IO.Path.Combine(strPathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                                    strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>"
                                    + arrayEvents[0],
                                     ResourceReportHTMLCode.HTMLCodeJSEventMem,
                                     arrayEvents[1]);
                            }

                        }
                        else
                        {
                            // No events at all: only this message becomes the general page. No
                            // category pages are written, and the header stays without a status
                            // table.
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                        }
                    }
                    else
                    {
                        // A null event list is treated the same as an empty one.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                    }
                }
                else
                {
                    // Invalid event memory data gives the evaluation error message, and no
                    // category pages are written.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                // An exception anywhere above, including while writing category files, replaces
                // the content with the attention message. Pages already written before the
                // exception stay on disk.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.INFO).ToString();
            }
        }

        /// <summary>
        /// Builds the general table: 13 rows, with column 0 as the legend and one column per event
        /// that passes the filter. If iNrOfEvents is 0 or the data is invalid, it returns the
        /// no-entry message instead.
        /// </summary>
        private string GeneralEventTab(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // iNrOfEvents comes from the counting pass. If a list holds only priority 5 events and
            // Prio5 is off, iNrOfEvents is 0 and the no-entry message is shown even though the
            // list is not empty.
            if (iNrOfEvents > 0 && dataObject.EventMemoryData.DataIsValid)
            {
                // The column count iNrOfEvents + 1 relies on the filter below selecting exactly
                // the events that the counting pass counted. Each shown event then fills one
                // column, from 1 to iNrOfEvents.
                EventDataManager EventDataMgr = new EventDataManager();
                //colum = 0 is for the name rows
                HtmlTabField[,] strRefProTab = new HtmlTabField[13, iNrOfEvents + 1];

                //first column - legend
                strRefProTab[0, 0].value = "";
                // Rows 0 and 1 have an empty legend. In the event columns, row 1 carries the
                // priority image and row 0 stays empty.
                strRefProTab[1, 0].value = "";
                strRefProTab[2, 0].value=rm.GetString("FaultNumber");
                strRefProTab[3, 0].value=rm.GetString("FaultCode");
                strRefProTab[4, 0].value=rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                strRefProTab[5, 0].value=  rm.GetString("FaultLoc");
                strRefProTab[6, 0].value = rm.GetString("FaultType");
                strRefProTab[7, 0].value=rm.GetString("PrioLevel");
                strRefProTab[8, 0].value=rm.GetString("PrioDesc");
                strRefProTab[9, 0].value=rm.GetString("Occurance");
                strRefProTab[10, 0].value=rm.GetString("OilTemperature");
                strRefProTab[11, 0].value= rm.GetString("EngineSpeed");
                strRefProTab[12, 0].value=rm.GetString("OperatingStatus");
                // Legend formats: row 2 (fault number) uses the blue header style, and rows 3 to
                // 12 use the legend style.
                strRefProTab[0, 0].format = Constant.FormatEmptyValue;
                strRefProTab[1, 0].format = Constant.FormatEmptyValue;
                strRefProTab[2, 0].format = Constant.FormatHLegendBlueBright;
                strRefProTab[3, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[4, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[5, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[6, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[7, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[8, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[9, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[10, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[11, 0].format = Constant.FormatVLegendeBright;
                strRefProTab[12, 0].format = Constant.FormatVLegendeBright;

                // eventsToDisplay picks the next free column, minus one, and counts only events
                // that pass the filter. eventCount counts every event in the list, whether shown
                // or not.
                int eventsToDisplay = 0;
                int eventCount = 1;
                foreach (E200_EcuEvent theEvent in dataObject.EventMemoryData.EventList)
                {
                    // This is the same filter condition as in the counting pass. Events that fail
                    // it get no column, but they still advance eventCount.
                    if (((theEvent.Priority == 1) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) ||
                    ((theEvent.Priority == 2) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) ||
                    ((theEvent.Priority == 3) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) ||
                    ((theEvent.Priority == 4) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) ||
                    ((theEvent.Priority == 5) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) ||
                    ((theEvent.Priority == 6) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) ||
                    ((theEvent.Priority == 7) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) ||
                    ((theEvent.Priority == 8) && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8))
                    {
                        // GetEventData supplies the readable details for the raw event. Its
                        // DataIsValid decides between real values and "n.a." cells.
                        E200_EventData eventData = EventDataMgr.GetEventData(theEvent);

                        if (eventData.DataIsValid)
                        {

                            strRefProTab[0, eventsToDisplay + 1].value ="";
                            // Row 1 shows the image for the priority. Priorities outside 1 to 8
                            // fall back to the Prio255 image in GetPrioImageString.
                            strRefProTab[1, eventsToDisplay + 1].value =
                                    GetPrioImageString(eventData.Priority);
                            // The number shown is the event's position in the full, unfiltered
                            // list. For priorities [1,5,2] with Prio5 off, the two columns read
                            // "N° 1" and "N° 3".
                            strRefProTab[2,eventsToDisplay + 1].value= "N° " + eventCount.ToString();

                            // The fault code shows location and type as at least three uppercase
                            // hex digits followed by "h". For example, location 26 and type 5 give
                            // "01Ah   005h".
                            strRefProTab[3,eventsToDisplay + 1].value = eventData.ErrorLocation.ToString("X3") + "h   " + eventData.ErrorTyp.ToString("X3") + "h";
                            strRefProTab[4,eventsToDisplay + 1].value = GetRepairManualLinksString(eventData);
                            strRefProTab[5, eventsToDisplay + 1].value = eventData.Fehlerort;
                            // When the fault type holds the error marker, "---" is shown instead.
                            if(eventData.Fehlerart != Constants.strError)
                                strRefProTab[6,eventsToDisplay + 1].value = (eventData.Fehlerart);
                            else
                                strRefProTab[6,eventsToDisplay + 1].value = "---";
                            strRefProTab[7, eventsToDisplay + 1].value = eventData.Priority.ToString();
                            // The description key is "EM" plus the code for the priority group.
                            // For example, priority 4 gives "EM000056", the same key used for the
                            // fault tab name. A priority outside 1 to 8 gives the key "EM" alone.
                            strRefProTab[8, eventsToDisplay + 1].value = rm.GetString("EM" + GetPrioTextINICode(eventData.Priority));
                            strRefProTab[9, eventsToDisplay + 1].value = eventData.Frequency.ToString();
                            // The oil temperature is shown in the configured unit, or as dashes
                            // when it is missing or out of range (see GetOilTempString).
                            strRefProTab[10, eventsToDisplay + 1].value = GetOilTempString((eventData.Öltemperatur));
                            // The engine speed is shown with a unit suffix, or as dashes when it
                            // is above 3000 or marked as an error.
                            strRefProTab[11, eventsToDisplay + 1].value = GetEngineSpeedString(eventData.Motordrehzahl);

                            // As with the fault type, the error marker in the operating status is
                            // shown as "---".
                            if(eventData.Betriebszustand != Constants.strError)
                                strRefProTab[12, eventsToDisplay + 1].value = eventData.Betriebszustand;
                            else
                                strRefProTab[12, eventsToDisplay + 1].value = "---";
                        }
                        else
                        {
                            // If the event details are invalid, rows 2 to 12 show "n.a." The
                            // column still takes its slot, so later events keep their positions.
                            strRefProTab[2, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[3, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[4, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[5, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[6, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[7, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[8, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[9, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[10, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[11, eventsToDisplay + 1].value = "n.a.";
                            strRefProTab[12, eventsToDisplay + 1].value = "n.a.";

                        }

                        // Formats are set for every shown column, whether its data was valid or
                        // not. Column 2 keeps the blue header style used in the legend.
                        strRefProTab[0, eventsToDisplay + 1].format = Constant.FormatEmptyValue;
                        strRefProTab[1, eventsToDisplay + 1].format = Constant.FormatEmptyValue;
                        strRefProTab[2, eventsToDisplay + 1].format = Constant.FormatHLegendBlueBright;
                        strRefProTab[3, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[4, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[5, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[6, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[7, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[8, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[9, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[10, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[11, eventsToDisplay + 1].format = Constant.FormatValueBright;
                        strRefProTab[12, eventsToDisplay + 1].format = Constant.FormatValueBright;

                        // The column index advances only for shown events. This keeps the filled
                        // columns contiguous, from 1 to iNrOfEvents.
                        eventsToDisplay++;
                    }
                    // eventCount advances for every event, which is why the "N°" labels can skip
                    // numbers when the filter hides events.
                    eventCount++;

                }
                // The filled grid is handed to the HTML table writer, and the result is returned
                // as a string.
                return (HTMLWriter.Table(strRefProTab, 0, 0, 100,true).ToString());
            }
            else
            {
                return GetHTMLCodeNoEvent();
            }
        }

        /// <summary>
        /// Builds the body of one detail page for the 1-based page number EventNr from the given
        /// category list. It returns the body in element 0 and a script tag in element 1.
        /// </summary>
        private string[] SingleEventTab(int EventNr,List<E200_EcuEvent> EventsArray)
        {
            string[] arrayEvent = new string[2];
            // If the number is larger than the list length, the message path below is taken. With
            // an empty list even number 1 lands there, which is how the 1_ page of an empty
            // category gets its text.
            if (EventNr <= EventsArray.Count)
            {
                // Only the overview table is filled. The general, condition, expert and support
                // sections are set to empty strings, so their blocks below stay empty.
                String strHTMLCodePage = "";
                String strHTMLCodeTab = "";
                
                String strHTMLCodeChart = "";
                String strHTMLCodeGeneralTab = "";
                String strHTMLCodeTimeConditionTab = "";
                String strHTMLCodeEnvConditionTab = "";
                String strHTMLCodeSPAnalysisTab = "";
                String strHTMLCodeExpertTab = "";

                // Turns the number into a 0-based list index. From here on EventNr is the index;
                // the overview tab shows it 1-based again, "N° 1" for the first event.
                EventNr--;
                //firstly the tab array is started at 0, so at the beginning of every prepare task its counter is reduced!

                // prepare data themselves

                //tab with event overview as well as easy understandable
                strHTMLCodeTab = GetHTMLCodeEventOverviewTab(EventNr, EventsArray);

                //general tab
                strHTMLCodeGeneralTab = "";

                //condition tab
                strHTMLCodeEnvConditionTab = "";
                strHTMLCodeTimeConditionTab = "";

                //expert tab
                strHTMLCodeExpertTab = "";
                //support tab
                strHTMLCodeSPAnalysisTab = "";

                // The chart string is empty, so the page starts with two line breaks and then the
                // overview table.
                strHTMLCodeChart = "";

                // put all together
                strHTMLCodePage = strHTMLCodeChart + "<br><br>" + strHTMLCodeTab + "<br>";
                strHTMLCodePage += "<br>";


                // The five blocks are numbered 1 to 5, and only block 1 is visible at first. The
                // numbers match the ShowEMB1 to ShowEMB5 links and tab IDs in
                // GetHTMLCodeEventRegTabs; for example, block 2 holds the environment condition
                // section and block 3 the time condition section.
                strHTMLCodePage = strHTMLCodePage +
              "<div id='EventMemBlockID1'  style='display:block'>" +
              strHTMLCodeGeneralTab +
              "</div>" + "<div id='EventMemBlockID2'  style='display:none'>" +
              strHTMLCodeEnvConditionTab +
              "</div>" + "<div id='EventMemBlockID3'  style='display:none'>" +
              strHTMLCodeTimeConditionTab +
              "</div>" + "<div id='EventMemBlockID4'  style='display:none'>" +
              strHTMLCodeExpertTab +
              "</div>" + "<div id='EventMemBlockID5'  style='display:none'>" +
              strHTMLCodeSPAnalysisTab +
              "</div>";


                // The body is returned apart from the script, so the caller can pass the script to
                // WriteHTMLPage on its own. The script calls CheckEventTabCookieSetting once the
                // page content is in place.
                arrayEvent[0] = strHTMLCodePage;
                arrayEvent[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";
            }
            else
            {
                // For a number beyond the list, the body is the "entry not available" message and
                // no script is added.
                arrayEvent[0] = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
                arrayEvent[1] = "";

            }
            return arrayEvent;
        }

        /// <summary>
        /// Wraps the info-styled no-entry message. GeneralEventTab uses it when no event passes the
        /// filter.
        /// </summary>
        private string GetHTMLCodeNoEvent()
        {
            StringBuilder output = new StringBuilder("");

            output.Append(HTMLWriter.CreateMessage(rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString());
            return output.ToString();
        }

        /// <summary>
        /// Returns the cell HTML for the repair manual column. It is a linked manual image when the
        /// event's help page exists on disk, and the "not available" image otherwise.
        /// </summary>
        private String GetRepairManualLinksString(E200_EventData EventData)
        {
            String eventLink = EventData.EventHelpPage;

            // File.Exists decides the link. A missing or empty help page path gives the "not
            // available" image, without a link.
            if (System.IO.File.Exists(EventData.EventHelpPage))
            {
                // design the table in a way that it fits to the paramter table option
                eventLink = "<nobr><a href='File:///" + eventLink + "'  target='_blank'  ><img src='File:///" + System.IO.Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0></a>";

                eventLink += "</no>";
                return eventLink;
            }
            else
            {
                //design the table in a way that it fits to the paramter table option
                eventLink = "<img src='File:///" + System.IO.Path.Combine(strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";

                eventLink += "</no>";
                return eventLink;
            }
        }

        //find information and data about the EM-state
        private String GetEventStateString(UInt32 EventState)
        {
            // States below 96 give the inactive text, and 96 and above give the active text. For
            // example, 95 gives EM_Inactive and 96 gives EM_Active.
            if (EventState < 96)
                return rm.GetString("EM_Inactive");
            else
                return rm.GetString("EM_Active");
        }

        //find information and data about the EM-priorities
        //data given in the path to the image
        private String GetPrioImageString(int prio)
        {
            String PrioImageName = "";

            switch (prio)
            {
                case 1: PrioImageName = ResourceReportFilenames.FilenameImagePrio1; break;
                case 2: PrioImageName = ResourceReportFilenames.FilenameImagePrio2; break;
                case 3: PrioImageName = ResourceReportFilenames.FilenameImagePrio3; break;
                case 4: PrioImageName = ResourceReportFilenames.FilenameImagePrio4; break;
                case 5: PrioImageName = ResourceReportFilenames.FilenameImagePrio5; break;
                case 6: PrioImageName = ResourceReportFilenames.FilenameImagePrio6; break;
                case 7: PrioImageName = ResourceReportFilenames.FilenameImagePrio7; break;
                case 8: PrioImageName = ResourceReportFilenames.FilenameImagePrio8; break;
                // Any priority other than 1 to 8, such as 0 or 255, uses the Prio255 image.
                default: PrioImageName = ResourceReportFilenames.FilenameImagePrio255; break;
            }

            PrioImageName = System.IO.Path.Combine(strPathHTMLImages, PrioImageName);

            return "<img  alt='Priority' src='file:///" + PrioImageName + "' > ";
        }

        //find information and data about the EM operation time - active or not
        //data given in the path to the image
        private String GetActiveImageString(Int32 aktive)
        {
            // Both marker values give "---". Other values use the same 96 threshold as
            // GetEventStateString: 96 and above pick the "true" image, and below 96 the "false"
            // image.
            if ((aktive != Constants.Ui32NotAvailable) && (aktive != Constants.Ui32Error))
            {
                String AktiveImageName = "";
                if (!(aktive < 96))
                    AktiveImageName = ResourceReportFilenames.FilenameImageAktiveTrue;
                else
                    AktiveImageName = ResourceReportFilenames.FilenameImageAktiveFalse;

                AktiveImageName = System.IO.Path.Combine(strPathHTMLImages, AktiveImageName);

                return "<img alt='Activity' src='file:///" + AktiveImageName + "' > ";
            }
            else
                return "---";
        }

        /// <summary>
        /// Returns the six-digit suffix of the resource key for a priority's group text. Priorities
        /// 1–2, 3–4, 5/6/8 and 7 share suffixes, matching the four category groups.
        /// </summary>
        private String GetPrioTextINICode(int prio)
        {
            String PrioTextINICode = "";

            // No default case is present, so any other priority returns "" and callers look up the
            // bare key "EM".
            switch (prio)
            {
                case 1: PrioTextINICode = "000055"; break;
                case 2: PrioTextINICode = "000055"; break;
                case 3: PrioTextINICode = "000056"; break;
                case 4: PrioTextINICode = "000056"; break;
                case 5: PrioTextINICode = "000057"; break;
                case 6: PrioTextINICode = "000057"; break;
                case 8: PrioTextINICode = "000057"; break;
                case 7: PrioTextINICode = "000058"; break;
            }
            return PrioTextINICode;
        }

        /// <summary>
        /// Formats a speed with the unit from the settings. Marker values and speeds above 120 give
        /// "---".
        /// </summary>
        private String GetSpeedString(UInt32 speed)
        {
            if ((speed != Constants.Ui32NotAvailable) && (speed != Constants.Ui32Error))
            {
                // The "---" start value is also the result when the unit setting matches none of
                // the three branches below.
                String speedString = "---";
                if (speed > 120)
                    return "---";
                else
                {
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.METRIC)
                        speedString = speed.ToString() + " km/h";

                    // The conversion is given -999999 as its fallback. If it returns that value,
                    // the imperial branch leaves speedString as "---".
                    Double uSspeed = Converter.UnitTransformations.MileageSI2US(speed, -999999d);
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.IMPERIAL)
                        if (uSspeed != -999999d)
                            speedString = uSspeed.ToString() + " mph";

                    // INTERNATIONAL uses the same km/h text as METRIC. For example, 80 gives "80
                    // km/h".
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.INTERNATIONAL)
                        speedString = speed.ToString() + " km/h";

                    return speedString;
                }
            }
            else
                return "---";
        }

        /// <summary>
        /// Formats an engine speed with the suffix for the configured unit. The error marker gives
        /// "---", and values above 3000 give "----".
        /// </summary>
        private String GetEngineSpeedString(Int32 speed)
        {
            if ((speed != Constants.i32Error) && (speed != Constants.i32Error))
            {
                // If the unit matches none of the three branches, the result is an empty string
                // and not dashes.
                String engineSpeedString = "";
                if (speed > 3000)
                    return "----";
                else
                {
                    // Only the suffix changes with the unit; the number is not converted. For
                    // example, 1500 gives "1500 1/min" for METRIC, "1500 rpm" for IMPERIAL and
                    // "1500 U/min" for INTERNATIONAL.
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.METRIC)
                        engineSpeedString = speed.ToString() + " 1/min";
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.IMPERIAL)
                        engineSpeedString = speed.ToString() + " rpm";
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.INTERNATIONAL)
                        engineSpeedString = speed.ToString() + " U/min";

                    return engineSpeedString;
                }
            }
            else
                return "---";
        }

        /// <summary>
        /// Formats an oil temperature. Marker values give "---", values outside -40 to 210 give
        /// "----", and the unit setting picks °C or converted °F.
        /// </summary>
        private String GetOilTempString(Int32 temp2)
        {
            String strTemperature = "";
            if ((temp2 != Constants.Ui32NotAvailable) && (temp2 != Constants.Ui32Error))
            {
                Int32 temp = Convert.ToInt32(temp2);
                // The limits are inclusive. For example, -40 and 210 are shown, while 211 gives
                // "----".
                if (temp > 210 || temp < -40)
                    return "----";
                else
                {
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.METRIC)
                        strTemperature = temp.ToString() + " °C";

                    // The conversion fallback -999999 marks a failed conversion. In that case the
                    // imperial result stays "", so the cell is empty.
                    Double uSTemp = Converter.UnitTransformations.TemperatureSI2US(temp, -999999d);
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.IMPERIAL)
                        if (uSTemp != -999999d)
                            strTemperature = uSTemp.ToString() + " °F";

                    // METRIC and INTERNATIONAL both show the raw value in °C. For example, 90
                    // gives "90 °C".
                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.INTERNATIONAL)
                        strTemperature = temp.ToString() + " °C";

                    return strTemperature;
                }
            }
            else
                return "---";
        }

    
        
        /// <summary>
        /// Builds the small status table for the header. The filter row and its picture appear only
        /// when the security manager allows it, and the deletion state row is always shown.
        /// </summary>
        private String CreateEventMemStatusCode(Boolean EventMemIsDeleted)
        {
            String strPrioFilter = "";
            String strState = "";
            String strImage = "";
            String strPicture = "";


            // The EventMem subfolder must exist before the picture is saved into it.
            // Directory.CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(System.IO.Path.Combine(strPathHTMLReport, "EventMem"));
            //create picture for legend 
            strPicture = System.IO.Path.Combine(strPathHTMLReport, "EventMem\\Priority.png");
            // The picture shows each of the eight filter flags, and CreatePictureFilterPriorities
            // writes it to EventMem\Priority.png. If drawing or saving fails there, the error is
            // logged and the img tag below still refers to the path.
            CreatePictureFilterPriorities(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7,
                Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8,
                strPicture);

            // The filter reads "OFF" only when all eight priorities are enabled, meaning nothing
            // is hidden. Any disabled priority makes it "ON".
            String strFilter = "ON";
            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
                strFilter = "OFF";

            // The deletion flag picks the state text and the status image. The filter text is the
            // same in both branches.
            if (!EventMemIsDeleted)
            {
                strPrioFilter = rm.GetString("EM_PrioFilter") + ": " + strFilter;
                strState = rm.GetString("EM_State");
                strState += ": " + rm.GetString("EM_NotDeleted");
                // The image path is relative to the report folder and goes up one level into
                // images.
                strImage = System.IO.Path.Combine(strPathHTMLReport, "../images\\E300full.gif");
            }
            else
            {
                strPrioFilter = rm.GetString("EM_PrioFilter") + ": " + strFilter;
                strState = rm.GetString("EM_State");
                strState += ": " + rm.GetString("EM_Deleted");
                strImage = System.IO.Path.Combine(strPathHTMLReport, "../images\\E300empty.gif");
            }

            StringBuilder strHTMLCode = new StringBuilder();
            // design the table
            strHTMLCode.Append("<table>");
            //filet priority filter
            strHTMLCode.Append("<tr><td></td><td   class='comment01'>");
            // Without access to the filter display service, the filter row and picture row are
            // still written but left empty, so the table layout stays the same.
            if (objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.DAQShow_EventMemoryFilter))
            {
                strHTMLCode.Append(strPrioFilter);
            }
            strHTMLCode.Append("</td></tr>");
            //pictures of filter
            strHTMLCode.Append("<tr><td></td><td>");
            if (objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.DAQShow_EventMemoryFilter))
            {
                strHTMLCode.Append("<img alt='i' src='file:///" + strPicture + "' />");
            }
            strHTMLCode.Append("</td></tr>");
            //last deletion state
            strHTMLCode.Append("<tr><td><img alt='i' src='file:///" + strImage + "' /></td>");

            strHTMLCode.Append("<td  class='comment01' valign='top'>");
            strHTMLCode.Append(strState);
            strHTMLCode.Append("</td></tr>");
            strHTMLCode.Append("</table>");
            // The table has three rows: filter text, filter picture, and status image with state
            // text.
            return strHTMLCode.ToString();
        }

        /// <summary>
        /// Draws a 192×36 PNG with eight 24-pixel slots, one per priority. Each slot shows a 13×13
        /// checked or unchecked box at y = 12 and the priority number above it. It returns the file
        /// name, or "" if drawing or saving threw.
        /// </summary>
        private String CreatePictureFilterPriorities(Boolean Prio1,
            Boolean Prio2,
            Boolean Prio3,
            Boolean Prio4,
            Boolean Prio5,
            Boolean Prio6,
            Boolean Prio7,
            Boolean Prio8,
            String Filename)
        {
            try
            {
                Graphics myGraphics;
                Bitmap myImage = new Bitmap(192, 36);
                myGraphics = Graphics.FromImage(myImage);

                // Slot n starts at x = (n-1)*24. For example, priority 5 sits at x = 96 and
                // priority 8 at x = 168, the last slot ending at 192.
                Point rectPrio1 = new Point(0, 12);
                Point rectPrio2 = new Point(24, 12);
                Point rectPrio3 = new Point(48, 12);
                Point rectPrio4 = new Point(72, 12);
                Point rectPrio5 = new Point(96, 12);
                Point rectPrio6 = new Point(120, 12);
                Point rectPrio7 = new Point(144, 12);
                Point rectPrio8 = new Point(168, 12);

                // The background is filled white first, so the unpainted bitmap does not show
                // through the gaps.
                myGraphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 192, 36));

                Image img1, img2, img3, img4, img5, img6, img7, img8;
                // An enabled priority gets the check image and a disabled one the unchecked image.
                if (Prio1) img1 = ResourceReportEventMem.Check; else img1 = ResourceReportEventMem.UnChecked;
                if (Prio2) img2 = ResourceReportEventMem.Check; else img2 = ResourceReportEventMem.UnChecked;
                if (Prio3) img3 = ResourceReportEventMem.Check; else img3 = ResourceReportEventMem.UnChecked;
                if (Prio4) img4 = ResourceReportEventMem.Check; else img4 = ResourceReportEventMem.UnChecked;
                if (Prio5) img5 = ResourceReportEventMem.Check; else img5 = ResourceReportEventMem.UnChecked;
                if (Prio6) img6 = ResourceReportEventMem.Check; else img6 = ResourceReportEventMem.UnChecked;
                if (Prio7) img7 = ResourceReportEventMem.Check; else img7 = ResourceReportEventMem.UnChecked;
                if (Prio8) img8 = ResourceReportEventMem.Check; else img8 = ResourceReportEventMem.UnChecked;

                int width = 13;
                int height = 13;

                myGraphics.DrawImage(img1, rectPrio1.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img2, rectPrio2.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img3, rectPrio3.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img4, rectPrio4.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img5, rectPrio5.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img6, rectPrio6.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img7, rectPrio7.X, rectPrio1.Y, width, height);
                myGraphics.DrawImage(img8, rectPrio8.X, rectPrio1.Y, width, height);

                //numbers of priorities
                Font font = new Font("Arial", 7f, FontStyle.Bold);
                Brush brush = new SolidBrush(Color.Black);
                // Point(3) takes the low 16 bits as X and the high 16 bits as Y, so it equals (3,
                // 0), matching the other labels at slot X + 3 and Y = 0.
                myGraphics.DrawString("1", font, brush, new Point(3));
                myGraphics.DrawString("2", font, brush, new Point(24 + 3, 0));
                myGraphics.DrawString("3", font, brush, new Point(48 + 3, 0));
                myGraphics.DrawString("4", font, brush, new Point(72 + 3, 0));
                myGraphics.DrawString("5", font, brush, new Point(96 + 3, 0));
                myGraphics.DrawString("6", font, brush, new Point(120 + 3, 0));
                myGraphics.DrawString("7", font, brush, new Point(144 + 3, 0));
                myGraphics.DrawString("8", font, brush, new Point(168 + 3, 0));


                // The PNG is saved to the given path, overwriting any earlier file there. The
                // path's folder must already exist, which CreateEventMemStatusCode ensures.
                myImage.Save(Filename, ImageFormat.Png);
                return Filename;

            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                // A failed draw or save is logged and "" is returned. The caller does not use the
                // return value.
                return "";
            }
        }

        /// <summary>
        /// Returns the OV_On text only when all eight priority flags of the given filter are set,
        /// and the OV_Off text otherwise.
        /// </summary>
        private String GetFilterInformation(CustomeEventMemory filterValue)
        {
            //detect whether all priorities are checked
            Boolean allPrioOn = true;
            if (!filterValue.Prio1) allPrioOn = false;
            if (!filterValue.Prio2) allPrioOn = false;
            if (!filterValue.Prio3) allPrioOn = false;
            if (!filterValue.Prio4) allPrioOn = false;
            if (!filterValue.Prio5) allPrioOn = false;
            if (!filterValue.Prio6) allPrioOn = false;
            if (!filterValue.Prio7) allPrioOn = false;
            if (!filterValue.Prio8) allPrioOn = false;

            String strOn = rm.GetString("OV_On");
            String strOff = rm.GetString("OV_Off");
            if (allPrioOn)
                return strOn;
            else
                return strOff;
        }

        /// <summary>
        /// Builds the strip of five major tabs: errors, faults, notes, early warnings and general.
        /// Each shows its count, and hotPage marks which one is current.
        /// </summary>
        private String CreateMajorTabPage(ReportPages hotPage)
        {
            HTMLTabPage singlePage1 = new HTMLTabPage();
            // The tab names use the same resource keys as the priority descriptions. For example,
            // "EM000055" with 2 errors gives the name text followed by " (2) ".
            singlePage1.Name = rm.GetString("EM000055") + " (" + iNrOfErrors.ToString() + ") ";
            // Category tabs link to page 1_ of their category. That is why CreateEventMemContent
            // always writes a 1_ page, even for an empty category.
            singlePage1.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryError;

            HTMLTabPage singlePage2 = new HTMLTabPage();
            singlePage2.Name = rm.GetString("EM000056") + " (" + iNrOfFaults.ToString() + ") ";
            singlePage2.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault;

            HTMLTabPage singlePage3 = new HTMLTabPage();
            singlePage3.Name = rm.GetString("EM000057") + " (" + iNrOfNotes.ToString() + ") ";
            singlePage3.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote;

            HTMLTabPage singlePage4 = new HTMLTabPage();
            singlePage4.Name = rm.GetString("EM000058") + " (" + iNrOfEarlyWarnings.ToString() + ") ";
            singlePage4.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;

            HTMLTabPage singlePage5 = new HTMLTabPage();
            singlePage5.Name = rm.GetString("EventMemory") + " (" + iNrOfEvents.ToString() + ") ";
            // The general tab links to the general page file that CreatePage saves.
            singlePage5.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;

            //insert all HTMLTabPages into an HTMLTabPage-list
            List<HTMLTabPage> tabPageList = new List<HTMLTabPage>();
            //set the one which really holds the information to current true
            if (hotPage == ReportPages.Error)
                singlePage1.Current = true;
            else
                singlePage1.Current = false;
            // Exactly one tab is marked current: the one matching hotPage.
            if (hotPage == ReportPages.Fault)
                singlePage2.Current = true;
            else
                singlePage2.Current = false;
            if (hotPage == ReportPages.Note)
                singlePage3.Current = true;
            else
                singlePage3.Current = false;
            if (hotPage == ReportPages.Early)
                singlePage4.Current = true;
            else
                singlePage4.Current = false;
            if (hotPage == ReportPages.General)
                singlePage5.Current = true;
            else
                singlePage5.Current = false;

            // The strip order is fixed: errors, faults, notes, early warnings, general.
            tabPageList.Add(singlePage1);
            tabPageList.Add(singlePage2);
            tabPageList.Add(singlePage3);
            tabPageList.Add(singlePage4);
            tabPageList.Add(singlePage5);

            //prepare HTMLTabControl to send it to HTML writer to get with TabControl HTMLTabPage ready HTML code
            return HTMLWriter.TabControl(tabPageList).ToString();
        }

        /// <summary>
        /// Builds the per-entry navigation for a category. For n &gt; 1 entries it returns n tab
        /// strips, each listing all n entries with a different entry marked current. Otherwise it
        /// returns a single "&lt;br&gt;". It returns null if an exception is caught.
        /// </summary>
        private String[] CreateMinorTabPage(ReportPages hotPage)
        {
            try
            {
                String LinkBeginning = "";
                String VarName = "";
                int NrOfEntries = 0;
                List<E200_EcuEvent> ArrayEvents = null;
                // The category picks the link file name, the tab label prefix, the counter and the
                // list. The list and the counter must come from the same sorting pass so that they
                // agree.
                switch (hotPage)
                {
                    case ReportPages.Early:
                        LinkBeginning = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;

                        VarName = rm.GetString("EM000058");
                        NrOfEntries = (int)iNrOfEarlyWarnings;
                        ArrayEvents = new List<E200_EcuEvent>();
                        // ArrayEvents refers to the field list filled by the sorting pass, so this
                        // method must run after that pass.
                        ArrayEvents = AllEarlyWarningsArray;
                        break;

                    case ReportPages.Error:
                        LinkBeginning = ResourceReportFilenames.FilenamePageEventMemoryError;

                        VarName = rm.GetString("EM000055");
                        NrOfEntries = (int)iNrOfErrors;
                        ArrayEvents = new List<E200_EcuEvent>();
                        ArrayEvents = AllErrorsArray;
                        break;

                    case ReportPages.Fault:
                        LinkBeginning = ResourceReportFilenames.FilenamePageEventMemoryFault;

                        VarName = rm.GetString("EM000056");
                        NrOfEntries = (int)iNrOfFaults;
                        ArrayEvents = new List<E200_EcuEvent>();
                        ArrayEvents = AllFaultsArray;
                        break;

                    // The general case uses an empty label prefix and the list of all filtered
                    // events.
                    case ReportPages.General:
                        LinkBeginning = ResourceReportFilenames.FilenamePageEventMemoryGeneral;

                        VarName = "";
                        NrOfEntries = (int)iNrOfEvents;
                        ArrayEvents = new List<E200_EcuEvent>();
                        ArrayEvents = AllEventsArray;
                        break;

                    case ReportPages.Note:
                        LinkBeginning = ResourceReportFilenames.FilenamePageEventMemoryNote;

                        VarName = rm.GetString("EM000057");
                        NrOfEntries = (int)iNrOfNotes;
                        ArrayEvents = new List<E200_EcuEvent>();
                        ArrayEvents = AllNotesArray;
                        break;
                }

                String[] strHTMLCodeMinorTab;
                // With one entry or none, no strip is needed, since the single detail page is
                // written without one.
                if (NrOfEntries > 1)
                {
                    // Building n strips of n tabs each takes n² tab entries. For example, 4 notes
                    // give 4 strips of 4 tabs.
                    strHTMLCodeMinorTab = new String[NrOfEntries];
                    //mehrere Objekte auswerten!!
                    //create so many tapPages as there are events
                    for (int j = 1; j <= NrOfEntries; j++)
                    {
                        //insert all HTMLTabPages into an HTMLTabPage-list
                        List<HTMLTabPage> tabPageList = new List<HTMLTabPage>();
                        // prepare all events as a list with corresponding links to each of them
                        for (int i = 1; i <= NrOfEntries; i++)
                        {
                            HTMLTabPage singlePage = new HTMLTabPage();
                            // The tab label is the category name followed by the hex location and
                            // type codes, formatted as in the overview table.
                            singlePage.Name = VarName + " " + ArrayEvents[i-1].ErrorLocation.ToString("X3") + "h   "
                                            + ArrayEvents[i-1].ErrorTyp.ToString("X3") + "h";
                            // Tab i links to page i_ of the category, matching the file names
                            // written in CreateEventMemContent.
                            singlePage.Link = i.ToString() + "_" + LinkBeginning;
                            //set the one which really holds the information to current true
                            if (j == i)
                                singlePage.Current = true;
                            else
                                singlePage.Current = false;
                            // In strip j, only tab j is current. Strip j is stored at index j-1
                            // and used on detail page j.
                            tabPageList.Add(singlePage);
                        }
                        //get together the HTML code for the tabPages from the list created before
                        strHTMLCodeMinorTab[j-1] = HTMLWriter.TabControl(tabPageList).ToString();
                    }

                }
                else
                {
                    strHTMLCodeMinorTab = new String[1];
                    strHTMLCodeMinorTab[0] = "<br>";
                }
                return strHTMLCodeMinorTab;
            } //return the Minor tab

            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                // Null is returned when an exception is caught. The caller then stores null in the
                // matching minor tab field.
                return null;
            }
            
        }

        /// <summary>
        /// Builds a strip of five tabs that switch sections with JavaScript calls instead of page
        /// links. The first tab is current, and each tab's ID and ShowEMB number match one
        /// EventMemBlockID div.
        /// </summary>
        private String GetHTMLCodeEventRegTabs()
        {
            
            HTMLTabPage singlePage1 = new HTMLTabPage();
            singlePage1.Name = rm.GetString("EM_EventDesc");
            // The link holds a JavaScript call, ShowEMB1() to ShowEMB5(), and the number names the
            // block it targets.
            singlePage1.Link = "ShowEMB1()";
            singlePage1.Current = true;
            singlePage1.ID = "EventMemTabID1";

            HTMLTabPage singlePage2 = new HTMLTabPage();
            singlePage2.Name = rm.GetString("EM_Timing");
            // The timing tab targets block 3, which holds the time condition section.
            singlePage2.Link = "ShowEMB3()";
            singlePage2.ID = "EventMemTabID3";

            HTMLTabPage singlePage3 = new HTMLTabPage();
            singlePage3.Name = rm.GetString("EM_AmbientCond");
            singlePage3.Link = "ShowEMB2()";
            singlePage3.ID = "EventMemTabID2";

            HTMLTabPage singlePage4 = new HTMLTabPage();
            singlePage4.Name = rm.GetString("EM_ExpertInfo");
            singlePage4.Link = "ShowEMB4()";
            singlePage4.ID = "EventMemTabID4";

            HTMLTabPage singlePage5 = new HTMLTabPage();
            singlePage5.Name = rm.GetString("EM_SPNprio");
            singlePage5.Link = "ShowEMB5()";
            singlePage5.ID = "EventMemTabID5";

            // The display order is description, ambient, timing, expert, support. The ambient tab
            // (block 2) is shown before timing (block 3), even though it is declared third.
            List<HTMLTabPage> tablist = new List<HTMLTabPage>();
            tablist.Add(singlePage1);
            tablist.Add(singlePage3);
            tablist.Add(singlePage2);
            tablist.Add(singlePage4);
            tablist.Add(singlePage5);

            return HTMLWriter.TabControl(tablist,true).ToString();

        }

        /// <summary>
        /// Builds the two-column table for one event of a category, with the legend in column 0 and
        /// the values in column 1. EventNr is the 0-based index into the list, and any exception
        /// yields the View_NA message.
        /// </summary>
        private string GetHTMLCodeEventOverviewTab(int EventNr, List<E200_EcuEvent> EventsArray)
        {
            try
            {

                // 13 rows by 2 columns: the same 13 row legends as the general table, but for a
                // single event.
                HtmlTabField[,] eventArray = new HtmlTabField[13,2];

                eventArray[0, 0].value="";
                eventArray[1, 0].value="";
                eventArray[2, 0].value=rm.GetString("FaultNumber");
                eventArray[3, 0].value=rm.GetString("FaultCode");
                eventArray[4, 0].value=rm.GetString("RepairManual") + " <BR> " + rm.GetString("ExpertInfo");
                eventArray[5, 0].value=rm.GetString("FaultLoc");
                eventArray[6, 0].value=rm.GetString("FaultType");
                eventArray[7, 0].value=rm.GetString("PrioLevel");
                eventArray[8, 0].value=rm.GetString("PrioDesc");
                eventArray[9, 0].value=rm.GetString("Occurance");
                eventArray[10, 0].value=rm.GetString("OilTemperature");
                eventArray[11, 0].value=rm.GetString("EngineSpeed");
                eventArray[12, 0].value=rm.GetString("OperatingStatus");

                EventDataManager manager = new EventDataManager();
                // Indexing with EventNr throws for an index outside the list. The catch below then
                // returns the View_NA message in place of the table.
                E200_EventData eventData = manager.GetEventData(EventsArray[EventNr]);
                if (eventData.DataIsValid)
                {
                    eventArray[0, 1].value= "";
                    eventArray[1, 1].value= "";
                    // The number shown is the position within this category's list, counted from
                    // 1. It is not the position in the full list that the general table shows.
                    eventArray[2, 1].value="N° " + (EventNr + 1).ToString();
                    eventArray[3, 1].value= eventData.ErrorLocation.ToString("X3") + "h   " + eventData.ErrorTyp.ToString("X3") + "h";
                    eventArray[4, 1].value= GetRepairManualLinksString(eventData);
                    eventArray[5, 1].value= eventData.Fehlerort;
                    if (eventData.Fehlerart != Constants.strError)
                        eventArray[6, 1].value = eventData.Fehlerart;
                    else
                        eventArray[6, 1].value = "---";
                    eventArray[7, 1].value= eventData.Priority.ToString();
                    eventArray[8, 1].value= rm.GetString("EM" + GetPrioTextINICode(eventData.Priority));
                    eventArray[9, 1].value= eventData.Frequency.ToString();
                    eventArray[10, 1].value= GetOilTempString(eventData.Öltemperatur);
                    eventArray[11, 1].value= GetEngineSpeedString(eventData.Motordrehzahl);
                    if (eventData.Betriebszustand != Constants.strError)
                        eventArray[12, 1].value = (eventData.Betriebszustand);                        
                    else
                        eventArray[12, 1].value = "---";
                }
                else
                {
                    eventArray[2, 1].value="n.a.";
                    eventArray[3, 1].value="n.a.";
                    eventArray[4, 1].value="n.a.";
                    eventArray[5, 1].value="n.a.";
                    eventArray[6, 1].value="n.a.";
                    eventArray[7, 1].value="n.a.";
                    eventArray[8, 1].value="n.a.";
                    eventArray[9, 1].value="n.a.";
                    eventArray[10, 1].value="n.a.";
                    eventArray[11, 1].value="n.a.";
                    eventArray[12, 1].value="n.a.";
                }

                // Legend formats match the general table.
                eventArray[0, 0].format = Constant.FormatEmptyValue;
                eventArray[1, 0].format = Constant.FormatEmptyValue;
                eventArray[2, 0].format = Constant.FormatHLegendBlueBright;
                eventArray[3, 0].format = Constant.FormatVLegendeBright;
                eventArray[4, 0].format = Constant.FormatVLegendeBright;
                eventArray[5, 0].format = Constant.FormatVLegendeBright;
                eventArray[6, 0].format = Constant.FormatVLegendeBright;
                eventArray[7, 0].format = Constant.FormatVLegendeBright;
                eventArray[8, 0].format = Constant.FormatVLegendeBright;
                eventArray[9, 0].format = Constant.FormatVLegendeBright;
                eventArray[10, 0].format = Constant.FormatVLegendeBright;
                eventArray[11, 0].format = Constant.FormatVLegendeBright;
                eventArray[12, 0].format = Constant.FormatVLegendeBright;

                //formatting value column!
                eventArray[0, 1].format = Constant.FormatEmptyValue;
                // The value column uses the white event-memory style, unlike the bright value
                // style of the general table.
                eventArray[1, 1].format = Constant.FormatEmptyValue;
                eventArray[2, 1].format = Constant.FormatHLegendBlueBright;
                eventArray[3, 1].format = Constant.FormatWhiteValueEM;
                eventArray[4, 1].format = Constant.FormatWhiteValueEM;
                eventArray[5, 1].format = Constant.FormatWhiteValueEM;
                eventArray[6, 1].format = Constant.FormatWhiteValueEM;
                eventArray[7, 1].format = Constant.FormatWhiteValueEM;
                eventArray[8, 1].format = Constant.FormatWhiteValueEM;
                eventArray[9, 1].format = Constant.FormatWhiteValueEM;
                eventArray[10, 1].format = Constant.FormatWhiteValueEM;
                eventArray[11, 1].format = Constant.FormatWhiteValueEM;
                eventArray[12, 1].format = Constant.FormatWhiteValueEM;

                // The finished grid is turned into HTML through the same table writer call the
                // general table uses.
                return HTMLWriter.Table(eventArray, 0, 0, 100, true).ToString();
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                objLogger.Log(ex);
                // Any failure while building the table, such as an index outside the list, returns
                // an info message instead of the table.
                return HTMLWriter.CreateMessage(rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.INFO).ToString();
            }
        }
    
    }
    
}
