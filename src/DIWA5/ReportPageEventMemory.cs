/*
 * Builds the event-memory section of an HTML diagnostic report from an ECU file. The stored event
 * rows are filtered by the eight priority flags in the reporting settings and split into error,
 * fault, note and early-warning groups. The code then writes one overview table plus one detail
 * page per event in each group. CreatePage is the entry point for a full report:
 * CreateEventMemContent filters the rows, builds the status header and the major and minor tab
 * strips, then produces the overview content and writes every group page. CreatePageHTMLCode
 * repeats the filtering and returns only the overview table. The filtered arrays and their
 * counters are instance fields read later by GeneralEventTab, the tab builders and
 * GetHTMLCodeEventTiming, so they must be filled before those run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

// VALLAREX Diagnostischichten

using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.DiagnosticLayer.EventTabFile;

// VALLAREX.BasicApplicationLayer
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Settings;
using Constants = VALLAREX.BasicApplicationLayer.Defines.Constants;


// Name Space für Reports - benachbarte Gruppe
namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
  /// <summary>
  /// Enthält alle für den den Zugriff auf die ECU-Datei bewöitigte Informationen
  /// </summary>
  public class ReportPageEventMemory : ReportPage
  {

    // Lokale Variablen ********************************************************************************************

    // Variable für Zwischen-Speicherung HTML-Seite EventMemory unter Major-Tab Error
    private string strHTMLCodeEventMemHeader = "";
    /// <summary>
    /// Tab-strip markup built once per report in CreateEventMemContent. Each major string is the
    /// same five-tab strip with a different tab marked current, and it is prepended to every page
    /// of its group so the reader can switch between groups.
    /// </summary>
    private string strHTMLCodeEventMemNavMajorError = "";
    private string strHTMLCodeEventMemNavMajorFault = "";
    private string strHTMLCodeEventMemNavMajorNote = "";
    private string strHTMLCodeEventMemNavMajorGeneral = "";
    private string strHTMLCodeEventMemNavMajorEarly = "";
    /// <summary>
    /// Minor strips are arrays indexed by zero-based event position within a group: element i-1 is
    /// the strip shown on page "i_" of that group, with tab i marked current. When the group has
    /// one event or none, the array holds a single "&lt;br&gt;" entry that callers never index.
    /// </summary>
    private string[] strHTMLCodeEventMemNavMinorError;
    private string[] strHTMLCodeEventMemNavMinorFault;
    private string[] strHTMLCodeEventMemNavMinorNote;
    private string[] strHTMLCodeEventMemNavMinorEarly;

    /// <summary>
    /// Chooses which major tab CreateMajorTabPage marks as current, and which group array, label
    /// and file name CreateMinorTabPage uses. The numeric values are not read anywhere else in this
    /// class.
    /// </summary>
    private enum ReportPages
    {
      Error = 0,
      Fault = 1,
      Note = 2,
      Early = 3,
      General = 4
    }

    /// <summary>
    /// Filtered copies of the ECU event table. Each row keeps every column of its source row in the
    /// same order. Column 5 is the priority compared with the filter, and columns 2 and 3 form the
    /// event code as col2 * 256 + col3. AllEventsArray holds every row that passes the filter. The
    /// other four split those rows by priority: 1–2 errors, 3–4 faults, 5, 6 and 8 notes, and 7
    /// early warnings. Within each array, rows keep their source order.
    /// </summary>
    private uint[,] AllEventsArray;              // Array mit allen Einträgen
    private uint[,] AllErrorsArray;              // Array mit allen Errors
    private uint[,] AllFaultsArray;              // Array mit allen Faults
    private uint[,] AllNotesArray;               // Array mit allen Notes
    private uint[,] AllEarlyWarningsArray;       // Array mit allen Early Warnings

    /// <summary>
    /// Row counts for the arrays above, found in a counting pass before the arrays are allocated.
    /// iNrOfEvents is the sum of the four group counts, because each passing row has exactly one
    /// priority and so falls into exactly one group. The counts also set the tab labels, the number
    /// of pages written per group and the number of overview columns.
    /// </summary>
    private uint iNrOfEvents = 0;                // Gesamtanzahl der Events (gefiltert duch Event Filter)
    private uint iNrOfErrors = 0;                // Gesamtanzahl der Errors (gefiltert duch Event Filter)
    private uint iNrOfFaults = 0;                // Gesamtanzahl der Faults (gefiltert duch Event Filter)
    private uint iNrOfNotes = 0;                 // Gesamtanzahl der Notes (gefiltert duch Event Filter)
    private uint iNrOfEarlyWarnings = 0;         // Gesamtanzahl der Early Warnings (gefiltert duch Event Filter)

    /// <summary>
    /// Control language as text, read once in the constructor. Only the exact value "de" selects
    /// the German intern-info folder and German descriptions. Any other value uses the "en" folder
    /// and English descriptions.
    /// </summary>
    private string language;

    /// <summary>
    /// Set once in the constructor from the security manager. When it is true and the intern-info
    /// list is not empty, the overview table and the single-event table each gain one extra row
    /// (extrarow) for internal information.
    /// </summary>
    private bool showInternInfo = false;

    // eigene Manager
    private EventINIManager EvINImanager;
    /// <summary>
    /// Passed with the "???" default to every GetEventINIData lookup, and holds the single entry
    /// "|". EvINImanager is created anew by CreateEventMemContent and CreatePageHTMLCode, and must
    /// exist before GeneralEventTab or SingleEventTab look up event descriptions.
    /// </summary>
    private List<string> ReplaceList;

    // Allgemeine Konstanten für Navigation
    private string IDchapterEventDescription = "IDEventDescription";
    /// <summary>
    /// Each chapter ID links three pieces in the overview table: the clickable heading built by
    /// CreateEventMemOVerviewTableToggelChapter, the HTMLTableBodyArea that wraps that chapter's
    /// rows, and the ToggleEventMemChapter call added to the page script. Renaming one of these
    /// requires the other two uses to change to match.
    /// </summary>
    private string IDchapterEventTiming = "IDEventTiming";
    private string IDchapterEventEnvironment = "IDEventEnvironment";
    private string IDchapterEventHistogram = "IDEventHistogram";

    // Javascript zur Kontrolle der Filteranzeige Ein-Aus
    private string JSSpecealScriptOverviewTable = "";


    /// <summary>
    /// CTOR
    /// </summary>
    /// <param name="path">Path to create HTML Code</param>
    public ReportPageEventMemory(string path)
      : base()
    {
      // A null path leaves strPathHTMLReport and strFilenamePage as the base constructor set them.
      // Otherwise the overview page file is placed directly in the report folder, under the
      // general event-memory resource file name.
      if (path != null)
      {
        this.strPathHTMLReport = path;
        this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageEventMemoryGeneral);
      }

      // The replace list, the permission flag and the language are all read once here. Settings
      // changed after construction therefore have no effect on this instance.
      this.ReplaceList = new List<string>();
      this.ReplaceList.Add("|");
      // The internal-info permission is checked once here. GeneralEventTab and
      // GetHTMLCodeEventOverviewTab combine it with the intern-info list count to decide whether
      // to add the extra row.
      this.showInternInfo = objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.EM_InternInfo);
      // The language enum is stored as its string form, so the later check compares against the
      // literal "de".
      this.language = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
    }

    /// <summary>
    /// Erstellt die Seite und gibt das Ergenis des Vorgangs im ReportingPageResult zurück.
    /// </summary>
    /// <param name="dataObject">Datenobjekt aus dem die Informationen entnommen werden sollen</param>
    /// <returns>Ergebnis der Erstellung im ReportPageResult</returns>
    public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
    {
      try
      {
        // The header generator must exist before CreateEventMemContent runs, because that method
        // rebuilds strHTMLCodeHeader through objPageHeaderGen with the event-memory status block.
        // The plain header set on the next line is what remains when the event data is invalid, or
        // when an exception hits before the status block is built.
        this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EventMemory, dataObject);
        this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
        // CreateEventMemContent catches its own exceptions and turns them into a message in
        // strHTMLCodeContent, so the overview page below is still written. The group detail pages
        // are written inside that call as a side effect.
        CreateEventMemContent(dataObject);
        // Writes the overview page with the accumulated content. The last argument carries the
        // ToggleEventMemChapter calls that GeneralEventTab appended for the four collapsible
        // chapters.
        WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSSpecealScriptOverviewTable);
        ReportPageResult result = new ReportPageResult();
        result.ResultIsValid = true;
        return result;
      }
      catch (Exception ex)
      {
        // Only failures outside CreateEventMemContent reach this point, such as building the
        // header or writing the overview file. They are logged and reported as PageIOError, with
        // the exception text as the message and ResultIsValid false.
        this.objLogger.Log(ex);
        ReportPageResult result = new ReportPageResult();
        result.PageState = ReportPageState.PageIOError;
        result.Message = ex.Message.ToString();
        result.ResultIsValid = false;
        return result;
      }
    }

    /// <summary>
    /// Gibt den HTML-Code der Eventmemory-Seite aus dem übergebenen Object
    /// </summary>
    /// <param name="dataObject">Datenobjekt aus dem die Informationen entnommen werden sollen</param>
    /// <param name="nr">Nummer des Snapshots / 0 = activ Snapshot / -1 = gesamter Snapshot was auftreten kann</param>
    /// <returns>HTML-Code</returns>
    public string CreatePageHTMLCode(KWP_DIWA5_ECUFile dataObject, int nr)
    {
      // Event Ini Files laden
      this.EvINImanager = new EventINIManager();

      // Filter anwenden um die Anzahl der anzuzeigenden Events zu ermitteln
      if ((dataObject.EventMemory.ArrayOfEvents != null))
      {
        // Events nach Filter zählen
        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
        {
          // Counting pass: a row is counted only when its priority in column 5 has its filter flag
          // set. Priority 7 is tested last but still counts as an early warning. A value outside
          // 1–8, or one whose flag is off, is counted nowhere and is dropped in the copy pass.
          // Example: priorities 1, 3, 7, 3 with all flags on give errors 1, faults 2, early
          // warnings 1 and events 4. This loop mirrors the one in CreateEventMemContent.
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1))
          {
            this.iNrOfErrors++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
          {
            this.iNrOfErrors++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3))
          {
            this.iNrOfFaults++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
          {
            this.iNrOfFaults++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5))
          {
            this.iNrOfNotes++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 6))
          {
            this.iNrOfNotes++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
          {
            this.iNrOfNotes++;
            this.iNrOfEvents++;
          }
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7))
          {
            this.iNrOfEarlyWarnings++;
            this.iNrOfEvents++;
          }
        }

        // Arrays anlegen
        this.AllEventsArray = new uint[this.iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
        // Each array gets exactly the counted number of rows and the source's column count. The
        // copy pass below must therefore accept exactly the same rows: accepting more would push a
        // cursor past the last row, and accepting fewer would leave all-zero rows at the end.
        this.AllErrorsArray = new uint[this.iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
        this.AllFaultsArray = new uint[this.iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
        this.AllNotesArray = new uint[this.iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
        this.AllEarlyWarningsArray = new uint[this.iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];

        // Zählervariablen
        int counterEv = 0;
        // Each array has its own write cursor. A cursor advances only when a row is copied into
        // its array, which keeps rows in source order within every group.
        int counterEr = 0;
        int counterF = 0;
        int counterN = 0;
        int counterEW = 0;

        // wieder alle Einträge durchlaufen und in eigene Arrays übertragen
        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
        {
          // Copy pass: this combined test accepts exactly the rows the eight counting tests
          // counted, since a row has only one priority value. The group tests inside no longer
          // check the flags; they rely on this outer test having already required the row's flag.
          if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7) ||
              (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
          {
            // Übernehmen
            for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
            {
              // Full row copy across every column. Later code reads columns 52 onward and column
              // 92, so rows narrower than that would throw when the pages are built.
              this.AllEventsArray[counterEv, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
            }
            counterEv += 1;

            // Seperates für Errors
            if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
            {
              for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
              {
                this.AllErrorsArray[counterEr, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
              }
              counterEr += 1;
            }
            // Seperates für Faults
            if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
            {
              for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
              {
                this.AllFaultsArray[counterF, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
              }
              counterF += 1;
            }
            // Seperates für Notes
            if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 6 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
            {
              // Priority 8 joins 5 and 6 in the notes group, while 7 alone forms the early-warning
              // group. This matches the resource codes returned by GetPrioTextINICode.
              for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
              {
                this.AllNotesArray[counterN, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
              }
              counterN += 1;
            }
            // Seperates für EarlyWarnings
            if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
            {
              for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
              {
                this.AllEarlyWarningsArray[counterEW, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
              }
              counterEW += 1;
            }
          }

        }
      }
      // Returns only the overview table markup; no HTML page is written here, but the histogram
      // PNG is. nr becomes part of the histogram file name, for example EventOverview2.png for nr
      // 2, or EventOverview.png for -1. On a fresh instance with a null event table, the counters
      // stay zero and the no-entry message is returned.
      return GeneralEventTab(dataObject, nr); // in dem Fall für generelle Übersicht mit Histogramm, ...
    }


    // Private Funktionen ********************************************************************************************

    /// <summary>
    /// Erstellt den HTML-Report der EventMemory-Seite
    /// </summary>
    /// <param name="dataObject">Enthält alle für den den Zugriff auf das Event-Memory bewöitigte Informationen</param>
    private void CreateEventMemContent(KWP_DIWA5_ECUFile dataObject)
    {
      // Drives the full report: checks the data, filters and groups the rows, builds the status
      // header and tab strips, then fills the overview content and writes every group page. Any
      // exception, including one raised while writing a page, is logged and replaces the content
      // with the ErrorStatusEvaluation message. Pages already written before the exception stay on
      // disk.
      try
      {
        // When the event memory data is invalid, everything is skipped. Only the
        // ErrorStatusEvaluation info message is produced, no group pages are written, and the
        // header keeps the plain form set in CreatePage.
        if ((dataObject.EventMemory.DataIsValid))
        {
          // This flag only chooses the full or empty image and the text of the status block. It
          // does not limit which rows are shown.
          bool EventMemIsDeleted = false;

          // Event Ini Files laden
          this.EvINImanager = new EventINIManager();

          // Filter anwenden um die Anzahl der anzuzeigenden Events zu ermitteln
          if ((dataObject.EventMemory.ArrayOfEvents != null))
          {
            // Events nach Filter zählen
            for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
            {
              // Same counting pass as in CreatePageHTMLCode. The two copies must stay identical,
              // or the overview returned there and the pages written here would disagree on which
              // rows the filter keeps.
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1))
              {
                this.iNrOfErrors++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 2))
              {
                this.iNrOfErrors++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3))
              {
                this.iNrOfFaults++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 4))
              {
                this.iNrOfFaults++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5))
              {
                this.iNrOfNotes++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 6))
              {
                this.iNrOfNotes++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
              {
                this.iNrOfNotes++;
                this.iNrOfEvents++;
              }
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7) && (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7))
              {
                this.iNrOfEarlyWarnings++;
                this.iNrOfEvents++;
              }
            }

            // Arrays anlegen
            this.AllEventsArray = new uint[this.iNrOfEvents, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
            // Arrays are sized from the counts just found, with the source column count, before
            // any row is copied.
            this.AllErrorsArray = new uint[this.iNrOfErrors, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
            this.AllFaultsArray = new uint[this.iNrOfFaults, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
            this.AllNotesArray = new uint[this.iNrOfNotes, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];
            this.AllEarlyWarningsArray = new uint[this.iNrOfEarlyWarnings, dataObject.EventMemory.ArrayOfEvents.GetLength(1)];

            // Zählervariablen
            int counterEv = 0;
            int counterEr = 0;
            int counterF = 0;
            int counterN = 0;
            int counterEW = 0;

            // wieder alle Einträge durchlaufen und in eigene Arrays übertragen
            for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
            {
              // Copy pass with the same acceptance test as the count. The nested group tests sort
              // each accepted row into exactly one of the four group arrays.
              if ((Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7) ||
                  (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8))
              {
                // Übernehmen
                for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                {
                  // The row goes into the combined array first. Overview column order therefore
                  // follows source order across all groups.
                  this.AllEventsArray[counterEv, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                }
                counterEv += 1;

                // Seperates für Errors
                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 1 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                {
                  for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                  {
                    this.AllErrorsArray[counterEr, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                  }
                  counterEr += 1;
                }
                // Seperates für Faults
                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 3 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                {
                  for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                  {
                    this.AllFaultsArray[counterF, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                  }
                  counterF += 1;
                }
                // Seperates für Notes
                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 5 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 6 || dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                {
                  for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                  {
                    this.AllNotesArray[counterN, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                  }
                  counterN += 1;
                }
                // Seperates für EarlyWarnings
                if (dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                {
                  for (int j = 0; j < dataObject.EventMemory.ArrayOfEvents.GetLength(1); j++)
                  {
                    this.AllEarlyWarningsArray[counterEW, j] = dataObject.EventMemory.ArrayOfEvents[i, j];
                  }
                  counterEW += 1;
                }
              }

            }

            // Ab hier findet die eigentliche Ausgabe bzw. das generieren der HTML-Seiten statt ------------------------

            // Prüfen ob EventMemory gelöscht wurde
            if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0) { EventMemIsDeleted = true; } else { EventMemIsDeleted = false; }

            // jetzt die Unterseiten für die Status erstellen

            this.strHTMLCodeEventMemHeader = CreateEventMemStatusCode(EventMemIsDeleted);
            // strHTMLCodeEventMemHeader weiter in Variable für alle Seiten sichern
            this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab(this.strHTMLCodeEventMemHeader);

            // Navigationsdatein für Major und Minor Tabs erstellen
            this.strHTMLCodeEventMemNavMajorError = CreateMajorTabPage(ReportPages.Error);
            // The memory counts as deleted when StatusNumberOfCurrentEvents is 0, whatever the
            // number of rows that passed the filter. The five major strips differ only in which
            // tab is current. They, and the minor strips, must be built after the counters and
            // group arrays are final, because the tabs show the counts and the minor tab names
            // read event codes from the arrays.
            this.strHTMLCodeEventMemNavMajorFault = CreateMajorTabPage(ReportPages.Fault);
            this.strHTMLCodeEventMemNavMajorNote = CreateMajorTabPage(ReportPages.Note);
            this.strHTMLCodeEventMemNavMajorEarly = CreateMajorTabPage(ReportPages.Early);
            this.strHTMLCodeEventMemNavMajorGeneral = CreateMajorTabPage(ReportPages.General);
            // Minor strips are built once here for every page of the group. If CreateMinorTabPage
            // fails it returns null; for a group with more than one event, the first index below
            // then throws and control lands in this method's catch.
            this.strHTMLCodeEventMemNavMinorError = CreateMinorTabPage(ReportPages.Error);
            this.strHTMLCodeEventMemNavMinorFault = CreateMinorTabPage(ReportPages.Fault);
            this.strHTMLCodeEventMemNavMinorNote = CreateMinorTabPage(ReportPages.Note);
            this.strHTMLCodeEventMemNavMinorEarly = CreateMinorTabPage(ReportPages.Early);

            // Es muss für jeden Unter-Tab-Seite die Navigation vorhanden sein und dynamische bleiben !!

            // Die Seiteninhalte für die Unter-Pages erstellen  - dabei wird dynmaische Aussehen eines HMTLTabs und Links entsprechend angepasst z.B. Current aktiv
            // zuerst für die allgemeine Seite  
            this.strHTMLCodeContent = this.strHTMLCodeContent + this.strHTMLCodeEventMemNavMajorGeneral + "<br>" + GeneralEventTab(dataObject, -1);

            // Jetzt ersten Errors für alle  .html-Seiten für die gefiltertee Eventmenge erstellen
            if (this.iNrOfErrors > 1)
            {
              // With more than one event, page i (counted from 1) is named "{i}_" plus the group
              // file name. It shows the major strip, minor strip i-1 and the detail blocks. The
              // minor tab links use the same names, so the numbering must match. Example: three
              // errors produce pages 1_, 2_ and 3_.
              for (int i = 1; i <= this.iNrOfErrors; i++)
              {
                // HTMLContent[0] is the page body. HTMLContent[1] is the script that calls
                // CheckEventTabCookieSetting, placed ahead of JSEndCodeForHeader in the last
                // argument.
                string[] HTMLContent = SingleEventTab(i, this.AllErrorsArray, dataObject);
                WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, i + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                        this.strHTMLCodeEventMemNavMajorError + "<br class='comment01'>" +
                            this.strHTMLCodeEventMemNavMinorError[i - 1] +
                            "<br  class='comment01'>" + HTMLContent[0],
                        ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
              }
            }
            else
            {
              // With one event or none, a single 1_ page is still written, because the group's
              // major tab always links to its 1_ page. With no events, SingleEventTab finds that
              // row 1 does not exist and returns the EventMem_EntryNA message instead of the
              // detail blocks. No minor strip is shown on this page.
              string[] HTMLContent = SingleEventTab(1, this.AllErrorsArray, dataObject);
              WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryError),
                      this.strHTMLCodeEventMemNavMajorError +
                      "<br  class='comment01'>" + HTMLContent[0],
                      ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
            }
            // Jetzt Faults
            if (this.iNrOfFaults > 1)
            {
              // Faults use the same page scheme as errors: one page per fault when there are two
              // or more, otherwise a single 1_ page.
              for (int i = 1; i <= this.iNrOfFaults; i++)
              {
                string[] HTMLContent = SingleEventTab(i, this.AllFaultsArray, dataObject);
                WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, i + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                    this.strHTMLCodeEventMemNavMajorFault + "<br class='comment01'>" +
                        this.strHTMLCodeEventMemNavMinorFault[i - 1] +
                        "<br class='comment01'>" + HTMLContent[0],
                    ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
              }
            }
            else
            {
              // Single or empty fault group: one 1_ page without a minor strip, so the Faults
              // major tab always has a target.
              string[] HTMLContent = SingleEventTab(1, this.AllFaultsArray, dataObject);
              WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryFault),
                  this.strHTMLCodeEventMemNavMajorFault +
                  "<br class='comment01'>" + HTMLContent[0],
                  ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
            }
            // Jetzt Notifications
            if (this.iNrOfNotes > 1)
            {
              // Notes (priorities 5, 6 and 8) use the same page scheme.
              for (int i = 1; i <= this.iNrOfNotes; i++)
              {
                string[] HTMLContent = SingleEventTab(i, this.AllNotesArray, dataObject);
                WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, i + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                    this.strHTMLCodeEventMemNavMajorNote + "<br class='comment01'>" +
                        this.strHTMLCodeEventMemNavMinorNote[i - 1] +
                        "<br class='comment01'>" + HTMLContent[0],
                    ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
              }
            }
            else
            {
              // Single or empty note group: one 1_ page with only the major strip and the content
              // or the entry-not-available message.
              string[] HTMLContent = SingleEventTab(1, this.AllNotesArray, dataObject);
              WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryNote),
                  this.strHTMLCodeEventMemNavMajorNote +
                  "<br class='comment01'>" + HTMLContent[0],
                  ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
            }
            // Jetzt Early Warnings
            if (this.iNrOfEarlyWarnings > 1)
            {
              // Early warnings (priority 7) use the same page scheme.
              for (int i = 1; i <= this.iNrOfEarlyWarnings; i++)
              {
                string[] HTMLContent = SingleEventTab(i, this.AllEarlyWarningsArray, dataObject);
                WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, i + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                    this.strHTMLCodeEventMemNavMajorEarly + "<br class='comment01'>" +
                        this.strHTMLCodeEventMemNavMinorEarly[i - 1] +
                        "<br class='comment01'>" + HTMLContent[0],
                     ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
              }
            }
            else
            {
              // Single or empty early-warning group: one 1_ page, so the last group tab also has a
              // target.
              string[] HTMLContent = SingleEventTab(1, this.AllEarlyWarningsArray, dataObject);
              WriteHTMLPage(System.IO.Path.Combine(this.strPathHTMLReport, "1" + "_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning),
                  this.strHTMLCodeEventMemNavMajorEarly +
                  "<br class='comment01'>" + HTMLContent[0],
                  ResourceReportHTMLCode.HTMLCodeJSEventMem, HTMLContent[1] + this.JSEndCodeForHeader);
            }

            // Ab hier findet Ausgabe ende -----------------------------------------------------------------------------


          }
          else
          {
            // kein Evenmemory vorhanden - nur Hinweis anzeigen - Filter einstellung dazu anzeigen
            this.strHTMLCodeEventMemHeader = CreateEventMemStatusCode(true);
            // With no event table at all, the status block is built as if the memory were deleted.
            // The content is only the EventMem_NoEntry message, and no group pages are written in
            // this branch.
            this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab(this.strHTMLCodeEventMemHeader);
            // The content is replaced here rather than appended to, unlike the overview branch
            // above.
            this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
          }
        }
        else
        {
          // Invalid event data gives the same ErrorStatusEvaluation text as an exception, but with
          // the info image instead of the attention image.
          this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
        }
      }
      catch (Exception ex)
      {
        // The attention image tells a failure during building apart from simply invalid data.
        this.objLogger.Log(ex);
        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Small).ToString();
      }
    }

    /// <summary>
    /// erzeugt die Tab-Seite mit den allgemeinen Daten der Events, incl. Übersichtsbild
    /// </summary>
    /// <param name="dataObject">Datenobjekt</param>
    /// <param name="nr">Nummer für Dateinamenerzeugung, -1 = gesamter Snapshot / Snapshotnummer</param>
    /// <returns>HTMLCode für Seiten</returns>
    private string GeneralEventTab(KWP_DIWA5_ECUFile dataObject, int nr)
    {
      // Builds the overview as one table with a label column and one column per filtered event.
      // Rows sit at fixed positions, and every row from 5 onward moves down by extrarow when the
      // intern-info row is present. With no events it returns the no-entry message and draws no
      // picture.
      int colEvents = Convert.ToInt32(this.iNrOfEvents);
      if (colEvents != 0)
      {
        // This manager is created here to test whether any intern info exists at all. The same
        // instance answers the per-event lookups in the loop below.
        InternInfoManager ii = new InternInfoManager();
        // Gelb unterlegen im EventTab, wenn internes Info vorhanden        
        bool yellow = false;
        int extrarow = 0;
        // The intern-info row needs both the permission and at least one entry. Row 5 then becomes
        // that row and everything below it shifts by one. Example: FaultLoc moves from row 5 to
        // row 6, and the histogram image from row 54 to row 55.
        if (this.showInternInfo && ii.InfoList.Count > 0)
        {
          extrarow = 1;
          yellow = true;
        }
        // 56 rows plus the optional one. Column 0 holds the labels, and column i+1 holds the event
        // at index i of AllEventsArray.
        HtmlTabField[,] htmlField = new HtmlTabField[56 + extrarow, colEvents + 1];
        // Five merged rows, set after the event loop. The four chapter headings span the label
        // column and all event columns; the histogram row spans only the event columns.
        HtmlTabMergeRow[] rMerg = new HtmlTabMergeRow[5];

        List<HTMLTableBodyArea> htmlTableBodyAreas = new List<HTMLTableBodyArea>();

        bool EventBlockSelect = true;
        int EventBlockSelectWidth = 100;
        // A single event turns off the column-block mode and raises the width argument from 100 to
        // 500. Both values are passed to HTMLWriter.Table at the end.
        if (this.iNrOfEvents == 1)
        {
          EventBlockSelect = false;
          EventBlockSelectWidth = 500;
        }

        // Anpassen
        htmlField[0, 0].value = "";
        // Rows 0 and 1 carry no label; row 1 shows each event's priority and activity images. Rows
        // 11, 19, 30 and 53 (plus extrarow) are the chapter headings, built as toggle links.
        htmlField[1, 0].value = "";
        htmlField[2, 0].value = this.rm.GetString("FaultNumber");
        htmlField[3, 0].value = this.rm.GetString("FaultCode");
        htmlField[4, 0].value = this.rm.GetString("RepairManual") + " <BR> " + this.rm.GetString("ExpertInfo");
        // Row 5 gets the intern-info label only when yellow is true. Otherwise the FaultLoc line
        // right after this one writes row 5 itself, because extrarow is 0.
        if (yellow)
          htmlField[5, 0].value = this.rm.GetString("InterneInfosEM");
        htmlField[5 + extrarow, 0].value = this.rm.GetString("FaultLoc");
        htmlField[6 + extrarow, 0].value = this.rm.GetString("FaultType");
        htmlField[7 + extrarow, 0].value = this.rm.GetString("EM_State");
        htmlField[8 + extrarow, 0].value = this.rm.GetString("Occurance");
        htmlField[9 + extrarow, 0].value = this.rm.GetString("PrioLevel");
        htmlField[10 + extrarow, 0].value = this.rm.GetString("PrioDesc");
        // Chapter heading cells hold a whole small table from
        // CreateEventMemOVerviewTableToggelChapter, not plain text. The merge entries below
        // stretch them across all columns.
        htmlField[11 + extrarow, 0].value = CreateEventMemOVerviewTableToggelChapter(this.rm.GetString("EM_EventDesc"), this.IDchapterEventDescription);
        htmlField[12 + extrarow, 0].value = this.rm.GetString("EM_SetCond");
        htmlField[13 + extrarow, 0].value = this.rm.GetString("EM_TestCond");
        htmlField[14 + extrarow, 0].value = this.rm.GetString("EM_AddInfo");
        htmlField[15 + extrarow, 0].value = this.rm.GetString("EM_PrevFaultType");
        htmlField[16 + extrarow, 0].value = this.rm.GetString("EM_SystemResponse");
        htmlField[17 + extrarow, 0].value = this.rm.GetString("EM_Causes");
        htmlField[18 + extrarow, 0].value = this.rm.GetString("EM_Instruct");
        htmlField[19 + extrarow, 0].value = CreateEventMemOVerviewTableToggelChapter(this.rm.GetString("EM_Timing"), this.IDchapterEventTiming);
        // The two time-flag captions sit in column 1 of rows 20 and 25 (plus extrarow). The event
        // loop only changes alignment in those rows, so each caption stays in the first event
        // column.
        htmlField[20 + extrarow, 1].value = this.rm.GetString("EM_TimeFlags1");
        htmlField[21 + extrarow, 0].value = this.rm.GetString("EM_Between");
        htmlField[22 + extrarow, 0].value = this.rm.GetString("EM_After");
        htmlField[23 + extrarow, 0].value = this.rm.GetString("EM_Date") + " <BR> " + this.rm.GetString("EM_Time");
        htmlField[24 + extrarow, 0].value = this.rm.GetString("EM_Mileage");
        htmlField[25 + extrarow, 1].value = this.rm.GetString("EM_TimeFlags2");
        htmlField[26 + extrarow, 0].value = this.rm.GetString("EM_Between");
        htmlField[27 + extrarow, 0].value = this.rm.GetString("EM_After");
        htmlField[28 + extrarow, 0].value = this.rm.GetString("EM_Date") + " <BR> " + this.rm.GetString("EM_Time");
        htmlField[29 + extrarow, 0].value = this.rm.GetString("EM_Mileage");
        htmlField[30 + extrarow, 0].value = CreateEventMemOVerviewTableToggelChapter(this.rm.GetString("EM_AmbientCond"), this.IDchapterEventEnvironment);
        htmlField[31 + extrarow, 0].value = this.rm.GetString("OperatingStatus");
        htmlField[32 + extrarow, 0].value = this.rm.GetString("EM_ShiftManager");
        htmlField[33 + extrarow, 0].value = this.rm.GetString("EM_BrakeManager");
        htmlField[34 + extrarow, 0].value = this.rm.GetString("VehicleSpeed");
        htmlField[35 + extrarow, 0].value = this.rm.GetString("EngineSpeed");
        htmlField[36 + extrarow, 0].value = this.rm.GetString("OilTempSump");
        htmlField[37 + extrarow, 0].value = this.rm.GetString("OilTempRet");
        htmlField[38 + extrarow, 0].value = this.rm.GetString("OilLevel");
        htmlField[39 + extrarow, 0].value = this.rm.GetString("AccPedalPosition");
        htmlField[40 + extrarow, 0].value = this.rm.GetString("BrakePedalPosition");
        htmlField[41 + extrarow, 0].value = this.rm.GetString("EngineTorque");
        htmlField[42 + extrarow, 0].value = this.rm.GetString("RetarderTorque");
        htmlField[43 + extrarow, 0].value = this.rm.GetString("ValveEK");
        htmlField[44 + extrarow, 0].value = this.rm.GetString("ValveDK");
        htmlField[45 + extrarow, 0].value = this.rm.GetString("ValveSK");
        htmlField[46 + extrarow, 0].value = this.rm.GetString("ValvePB");
        htmlField[47 + extrarow, 0].value = this.rm.GetString("ValveRBK");
        htmlField[48 + extrarow, 0].value = this.rm.GetString("ValveTB");
        htmlField[49 + extrarow, 0].value = this.rm.GetString("ValveWP");
        htmlField[50 + extrarow, 0].value = this.rm.GetString("ValveWR");
        htmlField[51 + extrarow, 0].value = this.rm.GetString("ValveRBG");
        htmlField[52 + extrarow, 0].value = this.rm.GetString("ValveSolenoid");
        htmlField[53 + extrarow, 0].value = CreateEventMemOVerviewTableToggelChapter(this.rm.GetString("EM_Histogram"), this.IDchapterEventHistogram);
        htmlField[54 + extrarow, 0].value = "";

        htmlField[0, 0].format = Constant.FormatEmptyValue;
        htmlField[1, 0].format = Constant.FormatEmptyValue;
        // The label formats give the number row and the four chapter rows the blue heading style,
        // and the other label rows the legend style.
        htmlField[2, 0].format = Constant.FormatHLegendBlueBright;
        htmlField[3, 0].format = Constant.FormatVLegendeBright;
        htmlField[4, 0].format = Constant.FormatVLegendeBright;
        htmlField[5, 0].format = Constant.FormatVLegendeBright;
        htmlField[5 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[6 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[7 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[8 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[9 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[10 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[11 + extrarow, 0].format = Constant.FormatHLegendBlueBright;
        htmlField[12 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[13 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[14 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[15 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[16 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[17 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[18 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[19 + extrarow, 0].format = Constant.FormatHLegendBlueBright;
        htmlField[20 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[21 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[21 + extrarow, 1].format = Constant.FormatHLegendBlueBright;
        htmlField[22 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[23 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[24 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[25 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[26 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[27 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[27 + extrarow, 1].format = Constant.FormatHLegendBlueBright;
        htmlField[28 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[29 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[30 + extrarow, 0].format = Constant.FormatHLegendBlueBright;
        htmlField[31 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[32 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[33 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[34 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[35 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[36 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[37 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[38 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[39 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[40 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[41 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[42 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[43 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[44 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[45 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[46 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[47 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[48 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[49 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[50 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[51 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[52 + extrarow, 0].format = Constant.FormatVLegendeBright;
        htmlField[53 + extrarow, 0].format = Constant.FormatHLegendBlueBright;

        // Events verarbeiten

        #region EVENTS

        // Iteration über alle Events verarbeiten
        for (int i = 0; i < this.iNrOfEvents; i++)
        {
          #region FILL_DATA

          // highlight is reset for each event. It becomes true only when intern-info entries are
          // found for that event's fault code.
          bool highlight = false;

          // Two lookups per event. The first finds the description for code col2 * 256 + col3. The
          // second uses col2 * 256 + col4, and its FaultType fills the previous-fault-type row.
          // Example: columns 2, 3 and 4 holding 0x12, 0x34 and 0x20 look up 0x1234 and 0x1220.
          EventINIDesciprtionData eventData = this.EvINImanager.GetEventINIData((int)this.AllEventsArray[i, 2] * 256 + (int)this.AllEventsArray[i, 3], ECUHardwareTyp.Transmission, ProjectTyp.Bus, "???", this.ReplaceList);
          EventINIDesciprtionData PrioEventData = this.EvINImanager.GetEventINIData((int)this.AllEventsArray[i, 2] * 256 + (int)this.AllEventsArray[i, 4], ECUHardwareTyp.Transmission, ProjectTyp.Bus, "???", this.ReplaceList);
          htmlField[0, i + 1].value = "";
          // Row 1 joins two images: the priority image from column 5, where values outside 1–8 use
          // the Prio255 image, and the activity image from column 1, where 0x60 and above counts
          // as active.
          htmlField[1, i + 1].value = GetPrioImageString(this.AllEventsArray[i, 5]) + GetActiveImageString(this.AllEventsArray[i, 1]);
          // Row 2 joins column 92 with the group label. GetPrioTextINICode maps the priority to
          // the same resource key the major tab names use, so a priority 3 event reads with the
          // fault label.
          htmlField[2, i + 1].value = "N° " + this.AllEventsArray[i, 92] + " / " + this.rm.GetString("EM" + this.GetPrioTextINICode(this.AllEventsArray[i, 5]));

          // Without a valid description, only the raw hex code and "n.a." cells are shown. The
          // timing and environment rows below are filled either way.
          if (eventData.DataIsValid)
          {
            htmlField[3, i + 1].value = eventData.FaultCodeHex;
            htmlField[4, i + 1].value = this.GetRepairManualLinksString(eventData.FaultCodeHex);
            
            // check for internal infos
            if (yellow)
            {
              // The hex fault code is converted to an integer and sent, together with the
              // transmission serial number, to the intern-info lookup. The size of the result list
              // decides the row text.
              int dtc = Converter.strHex2Int32(eventData.FaultCodeHex, Endian.Little);
              List<InternInformation> les = ii.GetInfosForDTC(dtc, Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr));
              string sDesc = "";
              if (les.Count > 0)
              {
                // PDF paths are built from PathInternInfos, a "de" or "en" subfolder and the entry
                // name plus ".pdf". A link is made only when that file exists; otherwise just the
                // name is listed.
                string path = FileNameMapping.Instance.PathInternInfos;
                highlight = true;

                if (this.language == "de")
                {
                  path = System.IO.Path.Combine(path, "de");                  
                }
                else
                {
                  path = System.IO.Path.Combine(path, "en");                  
                }

                string filename = "";
                foreach (InternInformation info in les)
                {
                  filename = System.IO.Path.Combine(path, info.Name + ".pdf");
                  if (System.IO.File.Exists(filename))
                  {
                    sDesc = sDesc + "<a target='_blank' href='File:///" + filename + " ' >" + info.Name + "</a></br>";
                  }
                  else
                    sDesc = sDesc + info.Name + "</br>";
                }
                // The row index is fixed at 5 because this branch only runs when yellow is true,
                // which makes row 5 the intern-info row.
                htmlField[5, i + 1].value = sDesc;
              }
              else
              {
                // Intern info exists in general but none matches this code: the row shows the
                // No_II text and stays unhighlighted.
                htmlField[5, i + 1].value = this.rm.GetString("No_II");
              }
            }


            htmlField[5 + extrarow, i + 1].value = eventData.FaultLocation;
            htmlField[6 + extrarow, i + 1].value = eventData.FaultType;
            htmlField[7 + extrarow, i + 1].value = GetEventStateString(this.AllEventsArray[i, 1]);
            // Occurrence counts above 250 are shown as "> 250" instead of the stored number.
            if (this.AllEventsArray[i, 7] <= 250)
              htmlField[8 + extrarow, i + 1].value = this.AllEventsArray[i, 7].ToString();
            else
              htmlField[8 + extrarow, i + 1].value = "> 250";

            // The priority is printed as a single digit. The row 10 text comes from resource key
            // "ID" plus priority + 10 as six digits, so priority 3 reads key ID000013.
            htmlField[9 + extrarow, i + 1].value = this.AllEventsArray[i, 5].ToString("D1");
            htmlField[10 + extrarow, i + 1].value = this.rm.GetString("ID" + (this.AllEventsArray[i, 5] + 10).ToString("D6"));
            htmlField[12 + extrarow, i + 1].value = eventData.SetConditions;
            htmlField[13 + extrarow, i + 1].value = eventData.TestConditions;
            // The "???" default returned by the lookup becomes a blank in the additional-info row
            // and "---" in the previous-fault-type row.
            htmlField[14 + extrarow, i + 1].value = eventData.VersionsInformation.Replace("???", " ");
            htmlField[15 + extrarow, i + 1].value = PrioEventData.FaultType.Replace("???", "---");
            htmlField[16 + extrarow, i + 1].value = eventData.SystemResponse;
            htmlField[17 + extrarow, i + 1].value = eventData.PossibleCauses;
            htmlField[18 + extrarow, i + 1].value = eventData.Instruction;
          }
          else
          {
            // Without a description, the code is shown as six hex digits from the raw columns, and
            // rows 4 through 17 + extrarow are set to "n.a.". That range includes the intern-info
            // row when it exists.
            htmlField[3, i + 1].value = (this.AllEventsArray[i, 2] * 256 + (int)this.AllEventsArray[i, 3]).ToString("X6");
            for (int j = 4; j < (18 + extrarow); j++)
            {
              htmlField[j, i + 1].value = "n.a.";
            }
          }
          // Timing rows are filled for every event, whatever the description lookup returned.
          // Columns 8 and 10 are the start times, 9 and 11 the end times, 39–44 and 45–50 the two
          // date/time stamps, and 37 and 38 the two mileages.
          htmlField[21 + extrarow, i + 1].value = GetTimeRiseFallString(this.AllEventsArray[i, 8], TimeImageSources.TimeStart1);
          htmlField[22 + extrarow, i + 1].value = GetTimeRiseFallString(this.AllEventsArray[i, 10], TimeImageSources.TimeStart2);
          // Columns 39 to 44 are passed as seconds, minutes, hours, day, month, year, in reverse
          // order to match GetTimeDateString's parameters.
          htmlField[23 + extrarow, i + 1].value = GetTimeDateString(this.AllEventsArray[i, 44], this.AllEventsArray[i, 43], this.AllEventsArray[i, 42], this.AllEventsArray[i, 41], this.AllEventsArray[i, 40], this.AllEventsArray[i, 39], TimeImageSources.TimeDate);
          htmlField[24 + extrarow, i + 1].value = GetMilageString(this.AllEventsArray[i, 37]);
          htmlField[26 + extrarow, i + 1].value = GetTimeRiseFallString(this.AllEventsArray[i, 9], TimeImageSources.TimeEnd1);
          htmlField[27 + extrarow, i + 1].value = GetTimeRiseFallString(this.AllEventsArray[i, 11], TimeImageSources.TimeEnd2);
          htmlField[28 + extrarow, i + 1].value = GetTimeDateString(this.AllEventsArray[i, 50], this.AllEventsArray[i, 49], this.AllEventsArray[i, 48], this.AllEventsArray[i, 47], this.AllEventsArray[i, 46], this.AllEventsArray[i, 45], TimeImageSources.TimeDate);
          htmlField[29 + extrarow, i + 1].value = GetMilageString(this.AllEventsArray[i, 38]);
          // Environment rows. Column 6 feeds three decoders: the operating state from its high
          // byte, the shift manager from its low byte, and the brake manager from its high byte.
          // Columns 12–19 and 21 are the analogue values, and columns 23–32 are the ten valve
          // states.
          htmlField[31 + extrarow, i + 1].value = GetECUstateString(this.AllEventsArray[i, 6]);
          htmlField[32 + extrarow, i + 1].value = GetSMANstateString(this.AllEventsArray[i, 6]);
          htmlField[33 + extrarow, i + 1].value = GetBMANstateString(this.AllEventsArray[i, 6]);
          htmlField[34 + extrarow, i + 1].value = GetSpeedString(this.AllEventsArray[i, 17]);
          htmlField[35 + extrarow, i + 1].value = GetEngineSpeedString(this.AllEventsArray[i, 16]);
          // Columns 18 and 19 both pass through the oil-temperature decoder with its offset of 40.
          htmlField[36 + extrarow, i + 1].value = GetOilTempString(this.AllEventsArray[i, 18]);
          htmlField[37 + extrarow, i + 1].value = GetOilTempString(this.AllEventsArray[i, 19]);
          htmlField[38 + extrarow, i + 1].value = GetOilLevelString(this.AllEventsArray[i, 21]);
          htmlField[39 + extrarow, i + 1].value = GetPedalLevelString(this.AllEventsArray[i, 12]);
          htmlField[40 + extrarow, i + 1].value = GetPedalLevelString(this.AllEventsArray[i, 13]);
          htmlField[41 + extrarow, i + 1].value = GetTorqueString(this.AllEventsArray[i, 14]);
          htmlField[42 + extrarow, i + 1].value = GetTorqueString(this.AllEventsArray[i, 15]);
          htmlField[43 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 23]);
          htmlField[44 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 24]);
          htmlField[45 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 25]);
          htmlField[46 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 26]);
          htmlField[47 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 27]);
          htmlField[48 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 28]);
          htmlField[49 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 29]);
          htmlField[50 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 30]);
          htmlField[51 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 31]);
          htmlField[52 + extrarow, i + 1].value = GetMVStateString(this.AllEventsArray[i, 32]);

          htmlField[0, i + 1].format = Constant.FormatEmptyValue;
          htmlField[1, i + 1].format = Constant.FormatEmptyValue;
          htmlField[2, i + 1].format = Constant.FormatHLegendBlueBright;
          htmlField[3, i + 1].format = Constant.FormatValueBright;
          htmlField[4, i + 1].format = Constant.FormatValueBright;
          htmlField[5, i + 1].format = Constant.FormatValueBright;
          htmlField[5 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[6 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[7 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[8 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[9 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[10 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[12 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[13 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[14 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[15 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[16 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[17 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[18 + extrarow, i + 1].format = Constant.FormatValueBright;
          // Rows 20 and 25 only get a left alignment. In column 1 they keep their caption; in the
          // other event columns they are empty cells.
          htmlField[20 + extrarow, i + 1].format.align = Alignment.left;
          htmlField[21 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[22 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[23 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[24 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[21 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[22 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[23 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[24 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[26 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[27 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[28 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[29 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[25 + extrarow, i + 1].format.align = Alignment.left;
          htmlField[26 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[27 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[28 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[29 + extrarow, i + 1].format.align = Alignment.center;
          htmlField[31 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[32 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[33 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[34 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[35 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[36 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[37 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[38 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[39 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[40 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[41 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[42 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[43 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[44 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[45 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[46 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[47 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[48 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[49 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[50 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[51 + extrarow, i + 1].format = Constant.FormatValueBright;
          htmlField[52 + extrarow, i + 1].format = Constant.FormatValueBright;
          // A highlighted event gets the blue II format on its intern-info cell. Only row 5 of
          // that event's column changes.
          if (highlight)
          {
            htmlField[5, i + 1].format = Constant.FormatHLegendBlueII;
            htmlField[5, i + 1].format = Constant.FormatHLegendBlueII;
          }

          #endregion
        }
        #endregion

        // Anpassen
        rMerg[0].row = 11 + extrarow;
        // Merge rows match the chapter heading rows, so each heading spans the label column and
        // all event columns: iNrOfEvents + 1 cells, starting at position 0.
        rMerg[0].startpos = 0;
        rMerg[0].NumberOfCells = (int)this.iNrOfEvents + 1;
        rMerg[1].row = 19 + extrarow;
        rMerg[1].startpos = 0;
        rMerg[1].NumberOfCells = (int)this.iNrOfEvents + 1;
        rMerg[2].row = 30 + extrarow;
        rMerg[2].startpos = 0;
        rMerg[2].NumberOfCells = (int)this.iNrOfEvents + 1;
        rMerg[3].row = 53 + extrarow;
        rMerg[3].startpos = 0;
        rMerg[3].NumberOfCells = (int)this.iNrOfEvents + 1;
        // The histogram row starts at column 1 and spans only the event columns, leaving the empty
        // label cell in column 0.
        rMerg[4].row = 54 + extrarow;
        rMerg[4].startpos = 1;
        rMerg[4].NumberOfCells = (int)this.iNrOfEvents;

        // Each body area wraps the rows under one chapter heading and carries that chapter's ID,
        // so the toggle script can treat those rows as one block. The ranges are description
        // 12–18, timing 20–29, environment 31–52 and histogram 54, each plus extrarow.
        var tableBodyArea = new HTMLTableBodyArea();
        tableBodyArea.StartRow = 12 + extrarow;
        tableBodyArea.EndRow = 18 + extrarow;
        tableBodyArea.ID = this.IDchapterEventDescription;
        htmlTableBodyAreas.Add(tableBodyArea);
        var tableBodyArea2 = new HTMLTableBodyArea();
        tableBodyArea2.StartRow = 20 + extrarow;
        tableBodyArea2.EndRow = 29 + extrarow;
        tableBodyArea2.ID = this.IDchapterEventTiming;
        htmlTableBodyAreas.Add(tableBodyArea2);
        var tableBodyArea3 = new HTMLTableBodyArea();
        tableBodyArea3.StartRow = 31 + extrarow;
        tableBodyArea3.EndRow = 52 + extrarow;
        tableBodyArea3.ID = this.IDchapterEventEnvironment;
        htmlTableBodyAreas.Add(tableBodyArea3);
        var tableBodyArea4 = new HTMLTableBodyArea();
        tableBodyArea4.StartRow = 54 + extrarow;
        tableBodyArea4.EndRow = 54 + extrarow;
        tableBodyArea4.ID = this.IDchapterEventHistogram;
        htmlTableBodyAreas.Add(tableBodyArea4);

        // Erstellendes Javascript zu Navigation / Ausklappen

        this.JSSpecealScriptOverviewTable = this.JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + this.IDchapterEventDescription + "' ,2);</script>";
        // One ToggleEventMemChapter(ID, 2) call per chapter is appended to the page script; the
        // clickable headings call the same function with 1. The field is added to rather than
        // replaced, so every GeneralEventTab call on the same instance appends four more calls.
        this.JSSpecealScriptOverviewTable = this.JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + this.IDchapterEventTiming + "' ,2);</script>";
        this.JSSpecealScriptOverviewTable = this.JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + this.IDchapterEventEnvironment + "' ,2);</script>";
        this.JSSpecealScriptOverviewTable = this.JSSpecealScriptOverviewTable + "<script type=\"text/javascript\"> ToggleEventMemChapter('" + this.IDchapterEventHistogram + "' ,2);</script>";


        // Daten für das Timing-Histogram bereitstellen
        EventOverviewPictureEventData[] TimingHistogramData = new EventOverviewPictureEventData[this.iNrOfEvents];
        // Histogram input has one entry per filtered event: its six-digit hex code, first
        // occurrence (column 8), last disappearance (column 9) and occurrence counter (column 7).
        for (int i = 0; i < this.iNrOfEvents; i++)
        {
          TimingHistogramData[i].EventCode = (this.AllEventsArray[i, 2] * 256 + (int)this.AllEventsArray[i, 3]).ToString("X6");

          // Values at or above int.MaxValue become 0 before Convert.ToInt32, so large values
          // cannot overflow the conversion.
          if (this.AllEventsArray[i, 8] < int.MaxValue)
            TimingHistogramData[i].FirstOccurenceToRead = Convert.ToInt32(this.AllEventsArray[i, 8]);
          else
            TimingHistogramData[i].FirstOccurenceToRead = 0;
          if (this.AllEventsArray[i, 9] < int.MaxValue)
            TimingHistogramData[i].LastDisappearanceToRead = Convert.ToInt32(this.AllEventsArray[i, 9]);
          else
            TimingHistogramData[i].LastDisappearanceToRead = 0;
          TimingHistogramData[i].OccurenceCounter = Convert.ToInt32(this.AllEventsArray[i, 7]);
          TimingHistogramData[i].Highlight = false;
        }

        // Verzeichnis anlegen - sicher ist sicher
        string PathImagesForPage = System.IO.Path.Combine(this.strPathHTMLReport, "Timing");
        // CreateDirectory does nothing when the Timing folder already exists, so calling it on
        // every run is harmless.
        System.IO.Directory.CreateDirectory(PathImagesForPage);

        // Bildchen erstellen
        string tempPicString;
        // nr keeps histogram files apart when several overviews are produced.
        // CreateEventMemContent passes -1, which gives EventOverview.png; nr 2 would give
        // EventOverview2.png.
        if (nr != -1)
          tempPicString = "EventOverview" + nr + ".png";
        else
          tempPicString = "EventOverview.png";
        ReportPicture.CreatePictureEventTimimingHistogram(TimingHistogramData, System.IO.Path.Combine(PathImagesForPage, tempPicString));

        htmlField[54 + extrarow, 1].value = "<br>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImagesForPage, tempPicString));

        // Tabelle generieren
        return HTMLWriter.Table(htmlField, 0, 0, EventBlockSelectWidth, EventBlockSelect, rMerg, htmlTableBodyAreas).ToString();
      }
      else
      {
        // No filtered events: only the EventMem_NoEntry message, with no table, picture or toggle
        // script.
        return GetHTMLCodeNoEvent();
      }
    }

    /// <summary>
    /// Erzeugt die Überschriften innerhalb der General-Seite von EventMemory die zun Verstecken/Einblenden in der Übersicht genutzt werden
    /// </summary>
    /// <param name="Title">Überschrift</param>
    /// <param name="IDname">Eindzutieg Bezeichner innerhlab der HTML_Page</param>
    /// <returns></returns>
    private string CreateEventMemOVerviewTableToggelChapter(string Title, string IDname)
    {
      // picture Verzeichnis holen
      string PathImage = System.IO.Path.Combine(FileNameMapping.Instance.PathReports, "Images");
      // Builds a one-row, two-cell table that serves as a chapter heading inside the overview. The
      // icon cell holds two divs, {ID}HeaderOpen and {ID}HeaderClose, each with one icon, and both
      // cells call ToggleEventMemChapter(ID, 1) on click. The icons are taken from the Images
      // folder under PathReports.
      string PathImageCloseHeader = System.IO.Path.Combine(PathImage, ResourceReportFilenames.FilenameCloseHeaderIcon);
      string PathImageOpenchevron = System.IO.Path.Combine(PathImage, ResourceReportFilenames.FilenameOpenHeaderIcon);

      // Header 
      // HMTL-Codeieren des Headers
      HtmlTabField[,] TempEventMemOverviewHeaderField = new HtmlTabField[1, 2];
      // The div IDs are built from IDname, so the toggle script can find this heading's icons
      // through the same ID it uses for the matching body area.
      TempEventMemOverviewHeaderField[0, 0].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\"><div  id=\"" + IDname + "HeaderOpen\"> <img alt='Expander' border='0' src=\"File:///" + PathImageCloseHeader + "\" ></div><div  id=\"" + IDname + "HeaderClose\"> <img alt='Expander' border='0' src=\"File:///" + PathImageOpenchevron + "\" ></div></a>";
      TempEventMemOverviewHeaderField[0, 0].format.align = Alignment.left;
      TempEventMemOverviewHeaderField[0, 0].format.valign = Valignment.middle;
      // The icon cell is fixed at 30 with prozent set to false, so the width is absolute rather
      // than a percentage.
      TempEventMemOverviewHeaderField[0, 0].format.width = 30;
      TempEventMemOverviewHeaderField[0, 0].format.prozent = false;
      // The title is a link too, so clicking the text toggles the chapter the same way as clicking
      // the icon.
      TempEventMemOverviewHeaderField[0, 1].value = "<a href=\"#\" onclick=\"ToggleEventMemChapter('" + IDname + "' ,1)\">" + Title + "</a>";
      TempEventMemOverviewHeaderField[0, 1].format.align = Alignment.left;
      TempEventMemOverviewHeaderField[0, 1].format.valign = Valignment.middle;

      // Header erstellen
      return HTMLWriter.Table(TempEventMemOverviewHeaderField, "TableID" + IDname).ToString();
    }

    /// <summary>
    /// Erstellt die Eventmemorytabellen für einzelenes Event
    /// </summary>    
    /// <param name="EventNr">Nummer des Events - startet 1 - aus dem Array muss also -1 entnommen werden</param> 
    /// <param name="EventsArray">Eventarray für das einzelne Event</param> 
    /// <param name="dataObject">Datenobjekt für übergreifendne Andfragen</param>
    /// <returns>Array mit 2 HTML-String -> Array[0] = BodyCode, Array[1] = DynFuncCode (+ JaS)</returns>
    private string[] SingleEventTab(int EventNr, uint[,] EventsArray, KWP_DIWA5_ECUFile dataObject)
    {
      // Returns two strings: [0] the detail body and [1] a script that calls
      // CheckEventTabCookieSetting. EventNr counts from 1.
      string[] returnvalue = new string[2];
      // Any EventNr above the row count yields the EventMem_EntryNA message and an empty script.
      // This is how an empty group still gets a valid 1_ page.
      if (EventNr <= EventsArray.GetLength(0))
      {
        string HTMLCode = "";
        string strHTMLCodeEventOverviewSingle = "";
        string strHTMLCodeEventDescriptionSingle = "";
        string strHTMLCodeEventEnvironmentSingle = "";
        string strHTMLCodeEventTiming = "";
        string strHTMLCodeExpert = "";
        string strHTMLCodeAdditionFMI = "";
        string strHTMLCodeEventRegTabs = "";

        // From here on EventNr is a zero-based row index, and every builder below receives it in
        // that form.
        EventNr -= 1; // In Übergabe wird EventNr zu 1 begonnen gezählt - hier muss also -1 genutz werden

        // Eventbeschreibung und -namen holen
        EventINIDesciprtionData eventData = this.EvINImanager.GetEventINIData((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3], ECUHardwareTyp.Transmission, ProjectTyp.Bus, "???", this.ReplaceList);
        // The same two lookups as in the overview: the event's own code from columns 2 and 3, and
        // the previous fault type from columns 2 and 4.
        EventINIDesciprtionData PrioEventData = this.EvINImanager.GetEventINIData((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 4], ECUHardwareTyp.Transmission, ProjectTyp.Bus, "???", this.ReplaceList);
        // Most builders return markup or their own fallback message. GetHTMLCodeEventTiming and
        // GetHTMLCodeEventRegTabs have no catch of their own, so their failures propagate to
        // CreateEventMemContent.
        strHTMLCodeEventOverviewSingle = GetHTMLCodeEventOverviewTab(EventNr, EventsArray, eventData, Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr));
        strHTMLCodeEventDescriptionSingle = GetHTMLCodeEventDescriptionTab(EventNr, EventsArray, eventData, PrioEventData);
        strHTMLCodeEventEnvironmentSingle = GetHTMLCodeEventEnvironmentTab(EventNr, EventsArray, eventData);
        strHTMLCodeEventTiming = GetHTMLCodeEventTiming(EventNr, EventsArray);
        strHTMLCodeExpert = GetHTMLCodeExpertInformation(EventNr, EventsArray, eventData);
        // The software version string from the data object selects which event table the FMI
        // builder loads for the first table and for the red highlight.
        strHTMLCodeAdditionFMI = GetHTMLCodeAdditionFMITabs(EventNr, EventsArray, dataObject.Software);
        strHTMLCodeEventRegTabs = GetHTMLCodeEventRegTabs();
        // Page order is the tab strip, the overview table, then five blocks.
        HTMLCode = strHTMLCodeEventRegTabs + "<br><br>";

        // Übersichtstabelle
        HTMLCode = HTMLCode + strHTMLCodeEventOverviewSingle + "<br>";

        HTMLCode = HTMLCode + "<br>";
        // Only block 1, the description, starts visible. The block order must match the tab order
        // in GetHTMLCodeEventRegTabs, because tab n calls ShowEMBn() and each block's ID ends in
        // the same number.
        HTMLCode = HTMLCode + "<div id='EventMemBlockID1'  style='display:block'>" + strHTMLCodeEventDescriptionSingle + "</div>";
        HTMLCode = HTMLCode + "<div id='EventMemBlockID2'  style='display:none'>" + strHTMLCodeEventEnvironmentSingle + "</div>";
        HTMLCode = HTMLCode + "<div id='EventMemBlockID3'  style='display:none'>" + strHTMLCodeEventTiming + "</div>";
        HTMLCode = HTMLCode + "<div id='EventMemBlockID4'  style='display:none'>" + strHTMLCodeExpert + "</div>";
        HTMLCode = HTMLCode + "<div id='EventMemBlockID5'  style='display:none'>" + strHTMLCodeAdditionFMI + "</div>";

        // The body and the script are returned separately, so the caller can place the script
        // after the page content.
        returnvalue[0] = HTMLCode;
        returnvalue[1] = "<script type='text/javascript'> CheckEventTabCookieSetting();  </script>";
        return returnvalue;
      }
      else
      {
        // The message needs no script, so element [1] is empty.
        returnvalue[0] = HTMLWriter.CreateMessage(rm.GetString("EventMem_EntryNA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
        returnvalue[1] = "";
        return returnvalue;
      }
    }

    /// <summary>
    /// Erstellt die Tabelle mit keinein Event im Eventmemory
    /// </summary>  
    /// <returns>HTMLCode für die Tabelle</returns>
    private string GetHTMLCodeNoEvent()
    {
      // Used when no filtered events exist. It wraps the same EventMem_NoEntry message that
      // CreateEventMemContent shows when the event table is null.
      StringBuilder sHTML = new StringBuilder("");

      sHTML.Append(HTMLWriter.CreateMessage(this.rm.GetString("EventMem_NoEntry"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString());

      return sHTML.ToString();
    }

    /// <summary>
    /// Erzeugt HTML-Code für die Major Tabs in der Kopfzeile
    /// Der Tab für einen Major-Tap der auf einer bestimmten Seite zeigt der Current-Status auf true gesetzt werden sonst false !   
    /// </summary>
    /// <param name="hotPage">gibt die aktuell anzuzeigende Page an</param>
    /// <returns>HTML-Code für die Tabs</returns>
    private string CreateMajorTabPage(ReportPages hotPage)
    {
      // Five tabs in fixed order: errors, faults, notes, early warnings, overview. Each label
      // shows its count in parentheses.
      HTMLTabPage hTmlTabErrors = new HTMLTabPage();
      // Labels EM000055 to EM000058 are the same resource keys that GetPrioTextINICode maps
      // priorities to, so tab names and event labels read alike.
      hTmlTabErrors.Name = this.rm.GetString("EM000055") + " (" + this.iNrOfErrors + ") ";
      hTmlTabErrors.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryError;
      HTMLTabPage hTmlTabFaults = new HTMLTabPage();
      hTmlTabFaults.Name = this.rm.GetString("EM000056") + " (" + this.iNrOfFaults + ") ";
      hTmlTabFaults.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryFault;
      HTMLTabPage hTmlTabNotes = new HTMLTabPage();
      hTmlTabNotes.Name = this.rm.GetString("EM000057") + " (" + this.iNrOfNotes + ") ";
      hTmlTabNotes.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryNote;
      HTMLTabPage hTmlTabEarlyWarnings = new HTMLTabPage();
      hTmlTabEarlyWarnings.Name = this.rm.GetString("EM000058") + " (" + this.iNrOfEarlyWarnings + ") ";
      hTmlTabEarlyWarnings.Link = "1_" + ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
      HTMLTabPage hTmlTabGeneral = new HTMLTabPage();
      hTmlTabGeneral.Name = this.rm.GetString("EventMemory") + " (" + this.iNrOfEvents + ") ";
      // The group tabs link to the 1_ page of their group, which CreateEventMemContent always
      // writes. The overview tab links to the main page file without a number.
      hTmlTabGeneral.Link = ResourceReportFilenames.FilenamePageEventMemoryGeneral;

      // Liste besorgen von HTMLTabPage - wird später in die TapControll-Funktion übergeben
      List<HTMLTabPage> TabPageList = new List<HTMLTabPage>();

      // Exactly one tab, the one matching hotPage, is marked current; all others are cleared.
      if (hotPage == ReportPages.Error)
        hTmlTabErrors.Current = true;
      else
        hTmlTabErrors.Current = false;
      if (hotPage == ReportPages.Fault)
        hTmlTabFaults.Current = true;
      else
        hTmlTabFaults.Current = false;
      if (hotPage == ReportPages.Note)
        hTmlTabNotes.Current = true;
      else
        hTmlTabNotes.Current = false;
      if (hotPage == ReportPages.Early)
        hTmlTabEarlyWarnings.Current = true;
      else
        hTmlTabEarlyWarnings.Current = false;
      if (hotPage == ReportPages.General)
        hTmlTabGeneral.Current = true;
      else
        hTmlTabGeneral.Current = false;

      // The order of adding decides the left-to-right order in the rendered strip.
      TabPageList.Add(hTmlTabErrors);
      TabPageList.Add(hTmlTabFaults);
      TabPageList.Add(hTmlTabNotes);
      TabPageList.Add(hTmlTabEarlyWarnings);
      TabPageList.Add(hTmlTabGeneral);

      // TabControl turns the list into the final markup string that is cached in the
      // strHTMLCodeEventMemNavMajor fields.
      return HTMLWriter.TabControl(TabPageList).ToString();
    }

    /// <summary>
    /// Erzeugt HTML-Code für die Minor Tabs in der Kopfzeile
    /// Der Tab für einen Major-Tap der auf einer bestimmten Seite zeigt der Current-Status auf true gesetzt werden sonst false !   
    /// </summary>
    /// <param name="hotPage">gibt die aktuell anzuzeigende Page an</param>
    /// <returns>Arrray für die HML-Code-Tabs für die einzelnen Seiten</returns>
    private string[] CreateMinorTabPage(ReportPages hotPage)
    {
      try
      {
        // strPage, strMinor and iNrOfMinor stay empty or zero if hotPage matches no case, which
        // makes the method return the single "<br>" entry.
        string strPage = "";     // Dateiname
        string strMinor = "";    // Bezeichnung der Minor-Tabs
        int iNrOfMinor = 0;      // Anzahl der Minor-Tabs pro Seite
        uint[,] EventArray = null;      // Array mit Ereignissen

        // Picks the page file, tab label, count and source array for the requested group.
        // CreateEventMemContent never asks for General here.
        switch (hotPage)
        {
          case ReportPages.Early:
            strPage = ResourceReportFilenames.FilenamePageEventMemoryEarlyWarning;
            strMinor = this.rm.GetString("EM000058");
            iNrOfMinor = (int)this.iNrOfEarlyWarnings;
            EventArray = new uint[this.AllEarlyWarningsArray.GetLength(0), this.AllEarlyWarningsArray.GetLength(1)];
            EventArray = this.AllEarlyWarningsArray;
            break;
          case ReportPages.Error:
            strPage = ResourceReportFilenames.FilenamePageEventMemoryError;
            strMinor = this.rm.GetString("EM000055");
            iNrOfMinor = (int)this.iNrOfErrors;
            EventArray = new uint[this.AllErrorsArray.GetLength(0), this.AllErrorsArray.GetLength(1)];
            EventArray = this.AllErrorsArray;
            break;
          case ReportPages.Fault:
            strPage = ResourceReportFilenames.FilenamePageEventMemoryFault;
            strMinor = this.rm.GetString("EM000056");
            iNrOfMinor = (int)this.iNrOfFaults;
            EventArray = new uint[this.AllFaultsArray.GetLength(0), this.AllFaultsArray.GetLength(1)];
            EventArray = this.AllFaultsArray;
            break;
          case ReportPages.General:
            strPage = ResourceReportFilenames.FilenamePageEventMemoryGeneral;
            strMinor = "";
            iNrOfMinor = (int)this.iNrOfEvents;
            EventArray = new uint[this.AllEventsArray.GetLength(0), this.AllEventsArray.GetLength(1)];
            EventArray = this.AllEventsArray;
            break;
          case ReportPages.Note:
            strPage = ResourceReportFilenames.FilenamePageEventMemoryNote;
            strMinor = this.rm.GetString("EM000057");
            iNrOfMinor = (int)this.iNrOfNotes;
            EventArray = new uint[this.AllNotesArray.GetLength(0), this.AllNotesArray.GetLength(1)];
            EventArray = this.AllNotesArray;
            break;
        }

        string[] strReturnvalue = null;
        // With n > 1 events, the method returns n strips of n tabs each. Strip i marks tab i
        // current. Every tab is labeled with the group text plus that event's six-digit hex code,
        // and links to "j_" plus the page file. Example: three faults give three strips whose tabs
        // link to 1_, 2_ and 3_, and strip 2 highlights the second tab. The work grows with n
        // squared.
        if (iNrOfMinor > 1)
        {
          // dynamische anzahl von Tabpages für den einzelenen Eventseiten 
          strReturnvalue = new string[iNrOfMinor];
          // fortlaufende Nummer bezogen auf die jeweilige Seite - da Nummern für jede Seite aufs neue begonnen werden
          for (int i = 1; i <= iNrOfMinor; i++)
          {
            // neue Minortabs erstllen
            List<HTMLTabPage> TabPageList = new List<HTMLTabPage>();
            for (int j = 1; j <= iNrOfMinor; j++)
            {
              HTMLTabPage hTabMinor = new HTMLTabPage();
              // Events with the same code produce tabs with identical names; only their link
              // numbers differ.
              hTabMinor.Name = strMinor + " " + ((int)EventArray[j - 1, 2] * 256 + (int)EventArray[j - 1, 3]).ToString("X6");
              hTabMinor.Link = j + "_" + strPage;
              if (i == j)
                hTabMinor.Current = true;
              else
                hTabMinor.Current = false;
              TabPageList.Add(hTabMinor);
            }
            strReturnvalue[i - 1] = HTMLWriter.TabControl(TabPageList).ToString();
          }
        }
        else
        {
          // With one event or none, a single "<br>" is returned. Callers index minor strips only
          // when the count exceeds one.
          strReturnvalue = new string[1];
          strReturnvalue[0] = "<br>";
        }
        return strReturnvalue;
      }
      catch (Exception ex)
      {
        // On failure the exception is logged and null is returned. For a group with more than one
        // event, CreateEventMemContent then throws at the first index and lands in its own catch.
        this.objLogger.Log(ex);
        return null;
      }

    }

    /// <summary>
    /// Erzeugt den HTML-Report der einzelne Events nach Filter EventMemory-Seite
    /// </summary>
    /// <returns>HTML-Code als String</returns>
    private string CreateEventMemStatusCode(bool EventMemIsDeleted)
    {
      // Variabel für Rückgabemeldung
      string strGeneralInfo = "";
      // Builds the status block for the page header. It shows the filter state text and a picture
      // of the eight priority flags, both only with the EM filter permission. Below that come the
      // full or empty memory image and the deleted or not-deleted text. Priority.png is redrawn on
      // every call.
      string strStatus = "";
      string strPriorityPictureFilename = "";
      string strDeletedPictureFilename = "";

      // The folder is created first because CreatePictureFilterPriorities saves into it. That
      // method catches and logs its own failures, so this block is built even when the PNG is
      // missing.
      System.IO.Directory.CreateDirectory(System.IO.Path.Combine(this.strPathHTMLReport, "EventMem"));
      strPriorityPictureFilename = System.IO.Path.Combine(this.strPathHTMLReport, "EventMem\\Priority.png");
      this.CreatePictureFilterPriorities(
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7,
              Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8,
              strPriorityPictureFilename);

      // strFilter reads "OFF" only when all eight flags are set, meaning nothing is filtered out.
      // Any cleared flag gives "ON". Example: every flag set except Prio7 gives ON.
      string strFilter = "ON";
      // Text für Filter anpassen wenn gefiltert wird
      if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 &&
                  Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
        strFilter = "OFF";
      // The two branches differ only in the status text and the image (the full or empty gif, with
      // a path relative to the report folder). The filter text is the same in both.
      if (!EventMemIsDeleted)
      {
        strGeneralInfo = this.rm.GetString("EM_PrioFilter") + ": " + strFilter;
        strStatus = this.rm.GetString("EM_State");
        strStatus = strStatus + ": " + this.rm.GetString("EM_NotDeleted");
        strDeletedPictureFilename = System.IO.Path.Combine(this.strPathHTMLReport, "../images\\E300full.gif");
      }
      else
      {
        strGeneralInfo = this.rm.GetString("EM_PrioFilter") + ": " + strFilter;
        strStatus = this.rm.GetString("EM_State");
        strStatus = strStatus + ": " + this.rm.GetString("EM_Deleted");
        strDeletedPictureFilename = System.IO.Path.Combine(this.strPathHTMLReport, "../images\\E300empty.gif");
      }

      // Status-Code erzeugen
      StringBuilder strHTMLCodeEventMemHeader = new StringBuilder();
      strHTMLCodeEventMemHeader.Append("<table>");
      strHTMLCodeEventMemHeader.Append("<tr><td></td><td   class='comment01'>");
      // The permission is checked separately for the text row and the picture row. Without it,
      // both rows stay as empty cells, so the table layout does not change.
      if (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.EM_Filtert))
        strHTMLCodeEventMemHeader.Append(strGeneralInfo);
      strHTMLCodeEventMemHeader.Append("</td></tr>");
      strHTMLCodeEventMemHeader.Append("<tr><td></td><td>");
      if (this.objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.EM_Filtert))
        strHTMLCodeEventMemHeader.Append("<img alt='i' src='file:///" + strPriorityPictureFilename + "' />");
      strHTMLCodeEventMemHeader.Append("</td></tr>");
      strHTMLCodeEventMemHeader.Append("<tr><td><img alt='i' src='file:///" + strDeletedPictureFilename + "' /></td>");
      strHTMLCodeEventMemHeader.Append("<td  class='comment01' valign='top'>");
      strHTMLCodeEventMemHeader.Append(strStatus);
      strHTMLCodeEventMemHeader.Append("</td></tr>");
      strHTMLCodeEventMemHeader.Append("</table>");

      return strHTMLCodeEventMemHeader.ToString();
    }


    /// <summary>
    /// Erstellt das Bild mit den Filtereinstellungen für die Anzeige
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
    private string CreatePictureFilterPriorities(bool Prio1, bool Prio2, bool Prio3, bool Prio4, bool Prio5, bool Prio6, bool Prio7, bool Prio8, string Filename)
    {
      try
      {
        // Draws a 192 × 36 PNG: a white background, eight 13 × 13 check or unchecked icons 24
        // pixels apart at y 12, and the digits 1 to 8 above them in a small bold font. Returns the
        // file name, or an empty string after logging when drawing or saving fails. The caller
        // does not use the return value.
        Graphics Bild;
        Bitmap Gebiet;
        // The bitmap size fits eight 24-pixel slots side by side, with room for the label line
        // above the icons.
        Gebiet = new Bitmap(192, 36);
        Bild = Graphics.FromImage(Gebiet);

        // Erstmal die Punkt festlegen
        // Prio 1
        System.Drawing.Point p1 = new System.Drawing.Point(0, 12);
        // Prio 2
        System.Drawing.Point p2 = new System.Drawing.Point(24, 12);
        // Prio 3
        System.Drawing.Point p3 = new System.Drawing.Point(48, 12);
        // Prio 4
        System.Drawing.Point p4 = new System.Drawing.Point(72, 12);
        // Prio 5
        System.Drawing.Point p5 = new System.Drawing.Point(96, 12);
        // Prio 6
        System.Drawing.Point p6 = new System.Drawing.Point(120, 12);
        // Prio 7
        System.Drawing.Point p7 = new System.Drawing.Point(144, 12);
        // Prio 8
        System.Drawing.Point p8 = new System.Drawing.Point(168, 12);


        // Bild mit weißem Hintergrund initialisieren
        Bild.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 192, 36));

        // imgChecked holds flag 1's icon and imgUnchecked holds flag 2's. Each variable, like
        // imgChecked3 to imgChecked8, is the Check or UnChecked resource depending on its own
        // flag.
        System.Drawing.Image imgChecked;
        System.Drawing.Image imgUnchecked;
        // p1
        if (Prio1) imgChecked = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p2
        if (Prio2) imgUnchecked = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgUnchecked = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p3
        System.Drawing.Image imgChecked3;
        if (Prio3) imgChecked3 = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked3 = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p4
        System.Drawing.Image imgChecked4;
        if (Prio4) imgChecked4 = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked4 = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p5
        System.Drawing.Image imgChecked5;
        if (Prio5) imgChecked5 = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked5 = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p6
        System.Drawing.Image imgChecked6;
        if (Prio6) imgChecked6 = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked6 = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p7
        System.Drawing.Image imgChecked7;
        if (Prio7) imgChecked7 = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked7 = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;
        // p8
        System.Drawing.Image imgChecked8;
        if (Prio8) imgChecked8 = VALLAREX.ReportingFramework.ResourceReportEventMem.Check;
        else imgChecked8 = VALLAREX.ReportingFramework.ResourceReportEventMem.UnChecked;

        int imgWidth = 13;
        int imgHeigth = 13;
        // Every icon uses p1.Y for its height position, so only the x values of p2 to p8 matter:
        // 0, 24, 48 and so on up to 168.
        Bild.DrawImage(imgChecked, p1.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgUnchecked, p2.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgChecked3, p3.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgChecked4, p4.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgChecked5, p5.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgChecked6, p6.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgChecked7, p7.X, p1.Y, imgWidth, imgHeigth);
        Bild.DrawImage(imgChecked8, p8.X, p1.Y, imgWidth, imgHeigth);

        Font font = new Font("Arial", 7, FontStyle.Bold);
        Brush brush = new SolidBrush(Color.Black);
        // Point(3) uses the packed-int constructor: the low 16 bits give X = 3 and the high bits
        // give Y = 0. Each label sits at its icon's x + 3 on the top line.
        Bild.DrawString("1", font, brush, new System.Drawing.Point(3));
        Bild.DrawString("2", font, brush, new System.Drawing.Point(27, 00));
        Bild.DrawString("3", font, brush, new System.Drawing.Point(51, 0));
        Bild.DrawString("4", font, brush, new System.Drawing.Point(75, 0));
        Bild.DrawString("5", font, brush, new System.Drawing.Point(99, 0));
        Bild.DrawString("6", font, brush, new System.Drawing.Point(123, 0));
        Bild.DrawString("7", font, brush, new System.Drawing.Point(147, 0));
        Bild.DrawString("8", font, brush, new System.Drawing.Point(171, 0));

        // The file name is fixed, so each report run overwrites the previous Priority.png in the
        // same folder.
        Gebiet.Save(Filename, System.Drawing.Imaging.ImageFormat.Png);
        return Filename;
      }
      catch (Exception ex)
      {
        this.objLogger.Log(ex);
        return "";
      }
    }

    #region Helferfunktionen für allgemeine Darstellung

    private string GetFilterInformation(BasicApplicationLayer.Settings.CustomeEventMemory filterValue)
    {
      // Returns the OV_On text when all eight flags of the given filter are set, and OV_Off as
      // soon as any flag is cleared.
      bool all = true;
      if (!filterValue.Prio1)
        all = false;
      if (!filterValue.Prio2)
        all = false;
      if (!filterValue.Prio3)
        all = false;
      if (!filterValue.Prio4)
        all = false;
      if (!filterValue.Prio5)
        all = false;
      if (!filterValue.Prio6)
        all = false;
      if (!filterValue.Prio7)
        all = false;
      if (!filterValue.Prio8)
        all = false;

      // Both texts are fetched before the decision; only one is returned.
      string on = this.rm.GetString("OV_On");
      string off = this.rm.GetString("OV_Off");

      if (all)
        return on;
      else
        return off;
    }

    /// <summary>
    /// Erstellt die HTML-Code für die Tabs für Unter-Pages
    /// </summary>
    /// <returns></returns>
    private string GetHTMLCodeEventRegTabs()
    {
      // The five detail tabs link to script calls ShowEMB1() to ShowEMB5() instead of files, carry
      // IDs EventMemTabID1 to EventMemTabID5, and only the first starts as current. The order must
      // match the blocks in SingleEventTab.
      HTMLTabPage hTmlTabElement = new HTMLTabPage();
      hTmlTabElement.Name = this.rm.GetString("EM_EventDesc");
      hTmlTabElement.Link = "ShowEMB1()";
      hTmlTabElement.Current = true;
      hTmlTabElement.ID = "EventMemTabID1";

      HTMLTabPage hTab1Element = new HTMLTabPage();
      hTab1Element.Name = this.rm.GetString("EM_AmbientCond");
      hTab1Element.Link = "ShowEMB2()";
      hTab1Element.ID = "EventMemTabID2";

      HTMLTabPage hTab2Element = new HTMLTabPage();
      hTab2Element.Name = this.rm.GetString("EM_Timing");
      hTab2Element.Link = "ShowEMB3()";
      hTab2Element.ID = "EventMemTabID3";

      HTMLTabPage hTab3Element = new HTMLTabPage();
      hTab3Element.Name = this.rm.GetString("EM_ExpertInfo");
      hTab3Element.Link = "ShowEMB4()";
      hTab3Element.ID = "EventMemTabID4";

      HTMLTabPage hTab4Element = new HTMLTabPage();
      hTab4Element.Name = this.rm.GetString("EM_SPNprio");
      hTab4Element.Link = "ShowEMB5()";
      hTab4Element.ID = "EventMemTabID5";

      // Liste besorgen von HTMLTabPage - wird später in die TapControll-Funktion übergeben
      List<HTMLTabPage> TabPageList = new List<HTMLTabPage>();

      TabPageList.Add(hTmlTabElement);
      TabPageList.Add(hTab1Element);
      TabPageList.Add(hTab2Element);
      TabPageList.Add(hTab3Element);
      TabPageList.Add(hTab4Element);

      // TabControl receives an extra true here, unlike the file-link strips built for the major
      // and minor tabs.
      return HTMLWriter.TabControl(TabPageList, true).ToString();
    }

    #region Event-Overview



    /// <summary>
    /// Erstellt HTML-Code für die Beschreibung zum Event und die gemesssenen Timings in einer allgemeinen Übersichtstabelle
    /// </summary>
    /// <param name="EventNr">Nummer des Events im Array</param>
    /// <param name="Array">Arra mit allen Events</param>
    /// <param name="eventData">FaulttypDescEN, SetConditions, TestConditions, VersionsInformation</param>
    /// <returns>HTML-String</returns>
    private string GetHTMLCodeEventOverviewTab(int EventNr, uint[,] EventsArray, EventINIDesciprtionData eventData, int transNr)
    {
      try
      {
        // A two-column summary for one event, with labels on the left and values on the right. The
        // rows are number, code, repair manual, the optional intern info, location, type, state,
        // priority and occurrences. extrarow shifts every row after the optional one.
        string HTMLCode = "";
        // internal info
        InternInfoManager iim = new InternInfoManager();
        // Gelb unterlegen im EventTab, wenn internes Info vorhanden        
        bool yellow = false;
        bool highlight = false;
        int extrarow = 0;
        // Same rule as in the overview: the extra row needs both the permission and a non-empty
        // intern-info list.
        if (this.showInternInfo && iim.InfoList.Count > 0)
        {
          extrarow = 1;
          yellow = true;
        }
        // The table has eight rows plus the optional one, and two columns.
        HtmlTabField[,] htmlField = new HtmlTabField[8 + extrarow, 2];

        // Anpassen
        htmlField[0, 0].value = this.rm.GetString("FaultNumber");
        htmlField[1, 0].value = this.rm.GetString("FaultCode");
        htmlField[2, 0].value = this.rm.GetString("RepairManual") + " <BR> " + this.rm.GetString("ExpertInfo");
        if (yellow)
          htmlField[3, 0].value = this.rm.GetString("InterneInfosEM");
        htmlField[3 + extrarow, 0].value = this.rm.GetString("FaultLoc");
        htmlField[4 + extrarow, 0].value = this.rm.GetString("FaultType");
        htmlField[5 + extrarow, 0].value = this.rm.GetString("EM_State");
        htmlField[6 + extrarow, 0].value = this.rm.GetString("PrioLevel");
        htmlField[7 + extrarow, 0].value = this.rm.GetString("Occurance");

        // The number row is filled before the validity check, so it always shows column 92 and the
        // group label.
        htmlField[0, 1].value = "N° " + EventsArray[EventNr, 92] + " / " + this.rm.GetString("EM" + this.GetPrioTextINICode(EventsArray[EventNr, 5]));
        if (eventData.DataIsValid)
        {
          htmlField[1, 1].value = eventData.FaultCodeHex;
          htmlField[2, 1].value = this.GetRepairManualLinksString(eventData.FaultCodeHex);
          
          // check for internal infos
          if (yellow)
          {
            // The intern-info lookup works as in GeneralEventTab, but here each line also adds the
            // entry's description in the chosen language after its name.
            int dtc = Converter.strHex2Int32(eventData.FaultCodeHex, Endian.Little);
            List<InternInformation> les = iim.GetInfosForDTC(dtc, Convert.ToInt32(transNr));
            string sDesc = "";
            if (les.Count > 0)
            {
              highlight = true;
              string path = FileNameMapping.Instance.PathInternInfos;
              string filename = "";
              string htmlDesc = "";
              
              // The language decides both the PDF subfolder and whether DescDE or DescEN is shown.
              if (this.language == "de")
              {
                path = System.IO.Path.Combine(path, "de");
                
                foreach (InternInformation info in les)
                {
                  filename = System.IO.Path.Combine(path, info.Name + ".pdf");
                  if (System.IO.File.Exists(filename))
                  {
                    htmlDesc = htmlDesc + "<a target='_blank' href='File:///" + filename + " ' >" + info.Name + ": " + info.DescDE + "</a></br>";
                  }
                  else
                  {
                    htmlDesc = htmlDesc + info.Name + ": " + info.DescDE + "</br>";
                  }
                }
              }
              else
              {
                path = System.IO.Path.Combine(path, "en");
                foreach (InternInformation info in les)
                {
                  filename = System.IO.Path.Combine(path, info.Name + ".pdf");
                  if (System.IO.File.Exists(filename))
                  {
                    htmlDesc = htmlDesc + "<a href='File:///" + filename + " ' target='blank' >" + info.Name + ": " + info.DescEN + "</a></br>";
                  }
                  else
                  {
                    htmlDesc = htmlDesc + info.Name + ": " + info.DescEN + "</br>";
                  }
                }
              }
              htmlField[3, 1].value = htmlDesc;
            }
            else
            {
              htmlField[3, 1].value = this.rm.GetString("No_II");
            }
          }

          htmlField[3 + extrarow, 1].value = eventData.FaultLocation;
          htmlField[4 + extrarow, 1].value = eventData.FaultType;
          htmlField[5 + extrarow, 1].value = GetEventStateString(EventsArray[EventNr, 1]);
          htmlField[6 + extrarow, 1].value = EventsArray[EventNr, 5].ToString("D1");


        }
        else
        {
          // Without a description, the raw code is shown as six hex digits and every row from 2
          // down becomes "n.a.". The occurrence row is filled afterwards, so it always shows the
          // count.
          htmlField[1, 1].value = (EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3]).ToString("X6");
          for (int j = 2; j < htmlField.GetLength(0); j++)
          {
            htmlField[j, 1].value = "n.a.";
          }
        }
        // As in the overview, counts above 250 are shown as "> 250".
        if (EventsArray[EventNr, 7] <= 250)
          htmlField[7 + extrarow, 1].value = EventsArray[EventNr, 7].ToString();
        else
          htmlField[7 + extrarow, 1].value = "> 250";

        // Row 0 is styled as a heading across both cells. Later rows use the legend style on the
        // left and the EM value style on the right.
        for (int i = 0; i < htmlField.GetLength(0); i++)
        {
          if (i == 0)
          {
            htmlField[i, 0].format = Constant.FormatHLegendBlueBright;
            htmlField[i, 1].format = Constant.FormatHLegendBlueBright;
          }
          else
          {
            htmlField[i, 0].format = Constant.FormatVLegendeBright;
            htmlField[i, 1].format = Constant.FormatWhiteValueEM;
          }

        }

        // Highlighting is applied after the general formats so that it overrides them on row 3.
        if (highlight)
        {
          htmlField[3, 0].format = Constant.FormatHLegendBlueII;
          htmlField[3, 1].format = Constant.FormatHLegendBlueII;
        }

        // Tabelle übergeben
        HTMLCode = HTMLWriter.Table(htmlField, 0, 0, 100, true).ToString();

        return HTMLCode;
      }
      catch (Exception ex)
      {
        this.objLogger.Log(ex);
        return HTMLWriter.CreateMessage(this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
      }
    }

    private string GetHTMLCodeEventEnvironmentTab(int EventNr, uint[,] EventsArray, EventINIDesciprtionData eventData)
    {
      try
      {
        // Shows the same 22 environment values, with the same decoders and columns, as overview
        // rows 31 to 52. They are laid out as label/value pairs under a heading row with the fault
        // number and group label. Any exception yields an "ambient condition not available"
        // message.
        HtmlTabField[,] htmlField = new HtmlTabField[23, 2];
        htmlField[0, 0].value = this.rm.GetString("EM_AmbientCond");
        htmlField[1, 0].value = this.rm.GetString("OperatingStatus");
        htmlField[2, 0].value = this.rm.GetString("EM_ShiftManager");
        htmlField[3, 0].value = this.rm.GetString("EM_BrakeManager");
        htmlField[4, 0].value = this.rm.GetString("VehicleSpeed");
        htmlField[5, 0].value = this.rm.GetString("EngineSpeed");
        htmlField[6, 0].value = this.rm.GetString("OilTempSump");
        htmlField[7, 0].value = this.rm.GetString("OilTempRet");
        htmlField[8, 0].value = this.rm.GetString("OilLevel");
        htmlField[9, 0].value = this.rm.GetString("AccPedalPosition");
        htmlField[10, 0].value = this.rm.GetString("BrakePedalPosition");
        htmlField[11, 0].value = this.rm.GetString("EngineTorque");
        htmlField[12, 0].value = this.rm.GetString("RetarderTorque");
        htmlField[13, 0].value = this.rm.GetString("ValveEK");
        htmlField[14, 0].value = this.rm.GetString("ValveDK");
        htmlField[15, 0].value = this.rm.GetString("ValveSK");
        htmlField[16, 0].value = this.rm.GetString("ValvePB");
        htmlField[17, 0].value = this.rm.GetString("ValveRBK");
        htmlField[18, 0].value = this.rm.GetString("ValveTB");
        htmlField[19, 0].value = this.rm.GetString("ValveWP");
        htmlField[20, 0].value = this.rm.GetString("ValveWR");
        htmlField[21, 0].value = this.rm.GetString("ValveRBG");
        htmlField[22, 0].value = this.rm.GetString("ValveSolenoid");

        htmlField[0, 1].value = "N° " + EventsArray[EventNr, 92] + " / " + this.rm.GetString("EM" + this.GetPrioTextINICode(EventsArray[EventNr, 5]));
        // Column 6 is decoded three times: the operating state and the brake manager from its high
        // byte, and the shift manager from its low byte.
        htmlField[1, 1].value = this.GetECUstateString(EventsArray[EventNr, 6]);
        htmlField[2, 1].value = this.GetSMANstateString(EventsArray[EventNr, 6]);
        htmlField[3, 1].value = this.GetBMANstateString(EventsArray[EventNr, 6]);
        htmlField[4, 1].value = this.GetSpeedString(EventsArray[EventNr, 17]);
        htmlField[5, 1].value = this.GetEngineSpeedString(EventsArray[EventNr, 16]);
        htmlField[6, 1].value = this.GetOilTempString(EventsArray[EventNr, 18]);
        htmlField[7, 1].value = this.GetOilTempString(EventsArray[EventNr, 19]);
        htmlField[8, 1].value = this.GetOilLevelString(EventsArray[EventNr, 21]);
        htmlField[9, 1].value = this.GetPedalLevelString(EventsArray[EventNr, 12]);
        htmlField[10, 1].value = this.GetPedalLevelString(EventsArray[EventNr, 13]);
        htmlField[11, 1].value = this.GetTorqueString(EventsArray[EventNr, 14]);
        htmlField[12, 1].value = this.GetTorqueString(EventsArray[EventNr, 15]);
        htmlField[13, 1].value = this.GetMVStateString(EventsArray[EventNr, 23]);
        htmlField[14, 1].value = this.GetMVStateString(EventsArray[EventNr, 24]);
        htmlField[15, 1].value = this.GetMVStateString(EventsArray[EventNr, 25]);
        htmlField[16, 1].value = this.GetMVStateString(EventsArray[EventNr, 26]);
        htmlField[17, 1].value = this.GetMVStateString(EventsArray[EventNr, 27]);
        htmlField[18, 1].value = this.GetMVStateString(EventsArray[EventNr, 28]);
        htmlField[19, 1].value = this.GetMVStateString(EventsArray[EventNr, 29]);
        htmlField[20, 1].value = this.GetMVStateString(EventsArray[EventNr, 30]);
        htmlField[21, 1].value = this.GetMVStateString(EventsArray[EventNr, 31]);
        htmlField[22, 1].value = this.GetMVStateString(EventsArray[EventNr, 32]);

        htmlField[0, 0].format = Constant.FormatHLegendBlueBright;
        htmlField[1, 0].format = Constant.FormatVLegendeBright;
        htmlField[2, 0].format = Constant.FormatVLegendeBright;
        htmlField[3, 0].format = Constant.FormatVLegendeBright;
        htmlField[4, 0].format = Constant.FormatVLegendeBright;
        htmlField[5, 0].format = Constant.FormatVLegendeBright;
        htmlField[6, 0].format = Constant.FormatVLegendeBright;
        htmlField[7, 0].format = Constant.FormatVLegendeBright;
        htmlField[8, 0].format = Constant.FormatVLegendeBright;
        htmlField[9, 0].format = Constant.FormatVLegendeBright;
        htmlField[10, 0].format = Constant.FormatVLegendeBright;
        htmlField[11, 0].format = Constant.FormatVLegendeBright;
        htmlField[12, 0].format = Constant.FormatVLegendeBright;
        htmlField[13, 0].format = Constant.FormatVLegendeBright;
        htmlField[14, 0].format = Constant.FormatVLegendeBright;
        htmlField[15, 0].format = Constant.FormatVLegendeBright;
        htmlField[16, 0].format = Constant.FormatVLegendeBright;
        htmlField[17, 0].format = Constant.FormatVLegendeBright;
        htmlField[18, 0].format = Constant.FormatVLegendeBright;
        htmlField[19, 0].format = Constant.FormatVLegendeBright;
        htmlField[20, 0].format = Constant.FormatVLegendeBright;
        htmlField[21, 0].format = Constant.FormatVLegendeBright;
        htmlField[22, 0].format = Constant.FormatVLegendeBright;

        htmlField[0, 1].format = Constant.FormatHLegendBlueBright;
        htmlField[1, 1].format = Constant.FormatWhiteValueEM;
        htmlField[2, 1].format = Constant.FormatWhiteValueEM;
        htmlField[3, 1].format = Constant.FormatWhiteValueEM;
        htmlField[4, 1].format = Constant.FormatWhiteValueEM;
        htmlField[5, 1].format = Constant.FormatWhiteValueEM;
        htmlField[6, 1].format = Constant.FormatWhiteValueEM;
        htmlField[7, 1].format = Constant.FormatWhiteValueEM;
        htmlField[8, 1].format = Constant.FormatWhiteValueEM;
        htmlField[9, 1].format = Constant.FormatWhiteValueEM;
        htmlField[10, 1].format = Constant.FormatWhiteValueEM;
        htmlField[11, 1].format = Constant.FormatWhiteValueEM;
        htmlField[12, 1].format = Constant.FormatWhiteValueEM;
        htmlField[13, 1].format = Constant.FormatWhiteValueEM;
        htmlField[14, 1].format = Constant.FormatWhiteValueEM;
        htmlField[15, 1].format = Constant.FormatWhiteValueEM;
        htmlField[16, 1].format = Constant.FormatWhiteValueEM;
        htmlField[17, 1].format = Constant.FormatWhiteValueEM;
        htmlField[18, 1].format = Constant.FormatWhiteValueEM;
        htmlField[19, 1].format = Constant.FormatWhiteValueEM;
        htmlField[20, 1].format = Constant.FormatWhiteValueEM;
        htmlField[21, 1].format = Constant.FormatWhiteValueEM;
        htmlField[22, 1].format = Constant.FormatWhiteValueEM;

        // Tabelle übergeben
        return HTMLWriter.Table(htmlField, 0, 0, 100, true).ToString();
      }
      catch (Exception ex)
      {
        this.objLogger.Log(ex);
        return HTMLWriter.CreateMessage(this.rm.GetString("EM_AmbientCond") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
      }
    }


    /// <summary>
    /// Erstellt HTML-Code für die Beschreibung zum Event in einer Tabelle
    /// </summary>
    /// <param name="EventNr">Nummer des Events im Array</param>
    /// <param name="Array">Arra mit allen Events</param>
    /// <param name="eventData">FaulttypDescEN, SetConditions, TestConditions, VersionsInformation</param>
    /// <returns>HTML-String</returns>
    private string GetHTMLCodeEventDescriptionTab(int EventNr, uint[,] EventsArray, EventINIDesciprtionData eventData, EventINIDesciprtionData PrioEventData)
    {
      try
      {
        // Eight rows. An invalid description fills rows 1 to 7 with "n.a.", while the heading row
        // always shows the number and group label.
        HtmlTabField[,] htmlField = new HtmlTabField[8, 2];

        htmlField[0, 0].value = this.rm.GetString("FaultNumber");
        htmlField[1, 0].value = this.rm.GetString("EM_SetCond");
        htmlField[2, 0].value = this.rm.GetString("EM_TestCond");
        htmlField[3, 0].value = this.rm.GetString("EM_AddInfo");
        htmlField[4, 0].value = this.rm.GetString("EM_PrevFaultType");
        htmlField[5, 0].value = this.rm.GetString("EM_SystemResponse");
        htmlField[6, 0].value = this.rm.GetString("EM_Causes");
        htmlField[7, 0].value = this.rm.GetString("EM_Instruct");

        htmlField[0, 1].value = "N° " + EventsArray[EventNr, 92] + " / " + this.rm.GetString("EM" + this.GetPrioTextINICode(EventsArray[EventNr, 5]));
        // The additional-info and previous-fault-type rows replace "???" exactly as the overview
        // does, so both views show the same text.
        if (eventData.DataIsValid)
        {
          htmlField[1, 1].value = eventData.SetConditions;
          htmlField[2, 1].value = eventData.TestConditions;
          htmlField[3, 1].value = eventData.VersionsInformation.Replace("???", " ");
          htmlField[4, 1].value = PrioEventData.FaultType.Replace("???", "---");
          htmlField[5, 1].value = eventData.SystemResponse;
          htmlField[6, 1].value = eventData.PossibleCauses;
          htmlField[7, 1].value = eventData.Instruction;
        }
        else
        {
          htmlField[1, 1].value = "n.a.";
          htmlField[2, 1].value = "n.a.";
          htmlField[3, 1].value = "n.a.";
          htmlField[4, 1].value = "n.a.";
          htmlField[5, 1].value = "n.a.";
          htmlField[6, 1].value = "n.a.";
          htmlField[7, 1].value = "n.a.";
        }

        htmlField[0, 0].format = Constant.FormatHLegendBlueBright;
        htmlField[1, 0].format = Constant.FormatVLegendeBright;
        htmlField[2, 0].format = Constant.FormatVLegendeBright;
        htmlField[3, 0].format = Constant.FormatVLegendeBright;
        htmlField[4, 0].format = Constant.FormatVLegendeBright;
        htmlField[5, 0].format = Constant.FormatVLegendeBright;
        htmlField[6, 0].format = Constant.FormatVLegendeBright;
        htmlField[7, 0].format = Constant.FormatVLegendeBright;

        htmlField[0, 1].format = Constant.FormatHLegendBlueBright;
        htmlField[1, 1].format = Constant.FormatWhiteValueEM;
        htmlField[2, 1].format = Constant.FormatWhiteValueEM;
        htmlField[3, 1].format = Constant.FormatWhiteValueEM;
        htmlField[4, 1].format = Constant.FormatWhiteValueEM;
        htmlField[5, 1].format = Constant.FormatWhiteValueEM;
        htmlField[6, 1].format = Constant.FormatWhiteValueEM;
        htmlField[7, 1].format = Constant.FormatWhiteValueEM;

        // Tabelle übergeben
        return HTMLWriter.Table(htmlField, 0, 0, 100, true).ToString();
      }
      catch (Exception ex)
      {
        this.objLogger.Log(ex);
        return HTMLWriter.CreateMessage(this.rm.GetString("EM_EventDesc") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
      }
    }


    /// <summary>
    /// Erstellt HTML-Code für die Timing-Picturechen
    /// </summary>
    /// <param name="EventNr">Nummer inder Eventliste</param>
    /// <param name="EventsArray">Array mit allen gefilterten Events</param> 
    /// <returns></returns>
    private string GetHTMLCodeEventTiming(int EventNr, uint[,] EventsArray)
    {
      // Draws three PNGs for one event under the Timing folder: the histogram of every filtered
      // event with this event's code highlighted, the relative time flags and the absolute time
      // flags. Returns img tags in the order relative, absolute, histogram. EventNr is already
      // zero-based here. There is no catch, so a drawing failure propagates.
      EventOverviewPictureEventData[] TimingHistogramData = new EventOverviewPictureEventData[this.iNrOfEvents];
      EventTimeFlagsPictureRelative TimeFlagsDataR = new EventTimeFlagsPictureRelative();
      EventTimeFlagsPictureAbsolute TimeFlagsDataA = new EventTimeFlagsPictureAbsolute();
      string picname1;
      string picname2;
      string picname3;
      string strPathPictures;


      // Bildchen erstellen
      for (int i = 0; i < this.iNrOfEvents; i++)
      {
        // The histogram reads AllEventsArray, not the group array, so every detail page shows all
        // filtered events side by side.
        TimingHistogramData[i].EventCode = (this.AllEventsArray[i, 2] * 256 + (int)this.AllEventsArray[i, 3]).ToString("X6");

        if (this.AllEventsArray[i, 8] < int.MaxValue)
          TimingHistogramData[i].FirstOccurenceToRead = Convert.ToInt32(this.AllEventsArray[i, 8]);
        else
          TimingHistogramData[i].FirstOccurenceToRead = 0;
        if (this.AllEventsArray[i, 9] < int.MaxValue)
          TimingHistogramData[i].LastDisappearanceToRead = Convert.ToInt32(this.AllEventsArray[i, 9]);
        else
          TimingHistogramData[i].LastDisappearanceToRead = 0;
        TimingHistogramData[i].OccurenceCounter = Convert.ToInt32(this.AllEventsArray[i, 7]);
        TimingHistogramData[i].Highlight = false;
        // The highlight compares event codes, not positions, so every event sharing this event's
        // code is highlighted.
        if ((int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3] == (int)this.AllEventsArray[i, 2] * 256 + (int)this.AllEventsArray[i, 3])
          TimingHistogramData[i].Highlight = true;
      }


      // Relative flags take T1 and T2 from columns 10 and 11, and T3 and T4 from columns 8 and 9,
      // each converted by GetPictureRelativeTimeString. The event counts as active when column 1
      // is at least 0x60.
      TimeFlagsDataR.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
      TimeFlagsDataR.T1 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 10]);
      TimeFlagsDataR.T2 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 11]);
      TimeFlagsDataR.T3 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 8]);
      TimeFlagsDataR.T4 = this.GetPictureRelativeTimeString(EventsArray[EventNr, 9]);
      TimeFlagsDataR.IsActive = this.IsActive(EventsArray[EventNr, 1]);
      // Absolute flags take times from columns 41–39 and 47–45 and dates from columns 44–42 and
      // 50–48, passed as hours, minutes, seconds or year, month, day. Mileage comes from columns
      // 37 and 38.
      TimeFlagsDataA.OccurenceCounter = Convert.ToInt32(EventsArray[EventNr, 7]);
      TimeFlagsDataA.T1 = this.GetPictureAbsoluteTimeString(EventsArray[EventNr, 41], EventsArray[EventNr, 40], EventsArray[EventNr, 39]);
      TimeFlagsDataA.T2 = this.GetPictureAbsoluteTimeString(EventsArray[EventNr, 47], EventsArray[EventNr, 46], EventsArray[EventNr, 45]);
      TimeFlagsDataA.D1 = this.GetPictureAbsoluteDateString(EventsArray[EventNr, 44], EventsArray[EventNr, 43], EventsArray[EventNr, 42]);
      TimeFlagsDataA.D2 = this.GetPictureAbsoluteDateString(EventsArray[EventNr, 50], EventsArray[EventNr, 49], EventsArray[EventNr, 48]);
      TimeFlagsDataA.KM1 = this.GetMilageString(EventsArray[EventNr, 37]);
      TimeFlagsDataA.KM2 = this.GetMilageString(EventsArray[EventNr, 38]);
      TimeFlagsDataA.IsActive = this.IsActive(EventsArray[EventNr, 1]);

      // Dateinmanevenschema 
      picname1 = "EventOverview";
      // File names are the base name, then the zero-based index, then the priority digit. Example:
      // index 0 with priority 3 gives EventOverview03.png.
      picname2 = "EventTimingFlagsAbsolute";
      picname3 = "EventTimingFlagsRelative";

      // Pfad übergeben
      strPathPictures = System.IO.Path.Combine(this.strPathHTMLReport, "Timing");
      // CreateDirectory does nothing when the folder exists, so this matches the call in
      // GeneralEventTab.
      System.IO.Directory.CreateDirectory(strPathPictures);

      // Bilder malen
      ReportPicture.CreatePictureEventTimimingHistogram(TimingHistogramData, System.IO.Path.Combine(strPathPictures, picname1 + EventNr + EventsArray[EventNr, 5] + ".png"));
      ReportPicture.CreatePictureTimeFlagsRelative(TimeFlagsDataR, System.IO.Path.Combine(strPathPictures, picname3 + EventNr + EventsArray[EventNr, 5] + ".png"));
      ReportPicture.CreatePictureTimeFlagsAbsolute(TimeFlagsDataA, System.IO.Path.Combine(strPathPictures, picname2 + EventNr + EventsArray[EventNr, 5] + ".png"));

      // Tabelle übergeben
      return "<br>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(strPathPictures, picname3 + EventNr + EventsArray[EventNr, 5] + ".png")) +
                              "<br><br>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(strPathPictures, picname2 + EventNr + EventsArray[EventNr, 5] + ".png")) +
                              "<br><br>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(strPathPictures, picname1 + EventNr + EventsArray[EventNr, 5] + ".png"));
    }


    private string GetHTMLCodeExpertInformation(int EventNr, uint[,] EventsArray, EventINIDesciprtionData eventData)
    {
      try
      {
        // Lists the system parameters from the event description. Entry i shows its identifier,
        // unit and description next to raw column 52 + i of the event row, in decimal, binary and
        // hex. Example: entry 0 reads column 52 and entry 3 reads column 55. A description with no
        // entries gives just "<br>"; an invalid one gives the not-available message.
        string HTMLCode = "";
        string strSystemParameterShow;
        string strSystemRawParameterShow;
        string strTempParameterShow;
        HtmlTabField[,] _htmlField;
        int Eintraege = 0;

        strSystemParameterShow = EventsArray[EventNr, 2].ToString("X4") + "__S1";
        strSystemRawParameterShow = EventsArray[EventNr, 2].ToString("X4") + "__S2";
        strTempParameterShow = EventsArray[EventNr, 2].ToString("X4") + "_T";

        // Only a valid description provides the parameter list; an invalid one falls through to
        // the message after this block.
        if (eventData.DataIsValid)
        {
          List<SystemDescriptionEntrie> SystemParameterList = eventData.SystemDescription;
          Eintraege = SystemParameterList.Count;
          if (Eintraege > 0)
          {
            // One header row plus one row per entry, with seven columns.
            _htmlField = new HtmlTabField[Eintraege + 1, 7];

            _htmlField[0, 0].format = Constant.FormatHLegendBlueBright;
            _htmlField[0, 1].format = Constant.FormatHLegendBlueBright;
            _htmlField[0, 2].format = Constant.FormatHLegendBlueBright;
            _htmlField[0, 3].format = Constant.FormatHLegendBlueBright;
            _htmlField[0, 4].format = Constant.FormatHLegendBlueBright;
            _htmlField[0, 5].format = Constant.FormatHLegendBlueBright;
            _htmlField[0, 6].format = Constant.FormatHLegendBlueBright;

            _htmlField[0, 0].value = "N° ";
            _htmlField[0, 0].format.align = Alignment.right;
            _htmlField[0, 1].value = this.rm.GetString("EM_Parameter");
            _htmlField[0, 2].value = this.rm.GetString("EM_RawValue");
            _htmlField[0, 3].value = this.rm.GetString("EM_Unit");
            _htmlField[0, 4].value = this.rm.GetString("EM_Bin");
            _htmlField[0, 5].value = this.rm.GetString("EM_Hex");
            _htmlField[0, 6].value = this.rm.GetString("EM_Comment");

            for (int i = 0; i < Eintraege; i++)
            {
              _htmlField[i + 1, 0].format = Constant.FormatVLegendeBright;
              _htmlField[i + 1, 0].format.align = Alignment.right;
              _htmlField[i + 1, 0].format.width = 50;
              _htmlField[i + 1, 1].format = Constant.FormatValueBright;
              _htmlField[i + 1, 2].format = Constant.FormatValueBright;
              _htmlField[i + 1, 3].format = Constant.FormatValueBright;
              _htmlField[i + 1, 4].format = Constant.FormatValueBright;
              _htmlField[i + 1, 5].format = Constant.FormatValueBright;
              _htmlField[i + 1, 6].format = Constant.FormatValueBright;

              _htmlField[i + 1, 0].value = (i + 1).ToString();
              _htmlField[i + 1, 1].value = SystemParameterList[i].Identifier;
              // A list longer than the columns after 52 would throw here; the catch turns that
              // into the not-available message.
              _htmlField[i + 1, 2].value = EventsArray[EventNr, i + 52].ToString();
              _htmlField[i + 1, 3].value = SystemParameterList[i].Unit;
              // The binary column is produced from the same int2Hex result that the hex column
              // shows, so the two always agree.
              _htmlField[i + 1, 4].value = Converter.strHex2Bin(Converter.int2Hex((int)EventsArray[EventNr, i + 52], 4, Endian.Little));
              _htmlField[i + 1, 5].value = Converter.int2Hex((int)EventsArray[EventNr, i + 52], 4, Endian.Little);
              _htmlField[i + 1, 6].value = SystemParameterList[i].Description;
            }
            HTMLCode += "<br>";
            HTMLCode += HTMLWriter.Table(_htmlField, 0, 0, 100, true).ToString();
          }
          else
          {
            HTMLCode = "<br>";
          }

          return HTMLCode;
        }
        return HTMLWriter.CreateMessage(this.rm.GetString("EM_ExpertInfo") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
      }
      catch (Exception ex)
      {
        this.objLogger.Log(ex);
        return HTMLWriter.CreateMessage(this.rm.GetString("EM_ExpertInfo") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
      }
    }

    private string GetHTMLCodeAdditionFMITabs(int EventNr, uint[,] EventsArray, string Software)
    {
      // Builds two tables for one event. The first is a 6 × 7 grid of SPN, FMI, priority, severity
      // and self-healing per OEM column, taken from the event table of the ECU's own software
      // version. The second lists each available software version with that version's first-column
      // values and lock flag.
      HtmlTabField[,] htmlField = new HtmlTabField[6, 7];

      // One manager supplies the version list and all per-version tables used below.
      EventTabManager _eventTabManager = new EventTabManager();
      List<String> Versions = _eventTabManager.GetAvailableSoftwareVersions();


      // The tab data for the ECU's own software version is loaded here. Loading happens
      // before the try, so a failure here is not caught by this method.
      EventTabData eventTabData = _eventTabManager.GetEventTabData(Software, null);

      string OEMDataTable = "";


      try
      {
        // Row 0 holds the column names and column 0 holds the row names.
        htmlField[0, 0].value = "OEM";
        htmlField[0, 1].value = "Zenririx";
        htmlField[0, 2].value = "MAN";
        htmlField[0, 3].value = "TORRONIX";
        htmlField[0, 4].value = "SollaRex";
        htmlField[0, 5].value = "Ixrano";
        htmlField[0, 6].value = "Braritia";
        htmlField[1, 0].value = "SPN";
        htmlField[2, 0].value = "FMI";
        htmlField[3, 0].value = "Priority";
        htmlField[4, 0].value = "Severity";
        htmlField[5, 0].value = "SelfHealing";

        // Every header cell gets the blue heading style, and the top row is a fixed 150 wide
        // rather than a percentage.
        for (int i = 0; i < htmlField.GetLength(0); i++)
        {
          for (int j = 0; j < htmlField.GetLength(1); j++)
          {
            if (i == 0 || j == 0)
            {
              htmlField[i, j].format = Constant.FormatHLegendBlueBright;
              if (i == 0)
              {
                htmlField[i, j].format.width = 150;
                htmlField[i, j].format.prozent = false;
              }
            }
            else
            {
              htmlField[i, j].format = Constant.FormatValueBright;
            }
          }
        }

        // GetNATabValues is applied before filling; any cell not written below keeps whatever it
        // left there.
        htmlField = CommonFunctions.GetNATabValues(htmlField);


        // If the event table for this software did not load correctly, the grid stays as
        // prefilled, but the version table is still built.
        if (eventTabData.DataIsOK)
        {
          // The event code is formed from columns 2 and 3 again, so it matches the code used for
          // the description lookups.
          int EventCode = (int)EventsArray[EventNr,2] * 256 + (int)EventsArray[EventNr,3];

          // Find returns the first entry with this code, or null; with no match the grid keeps its
          // prefilled values.
          EventTabEntrie Entrie = eventTabData.EventTabDataList.Find(delegate(EventTabEntrie entry) { return entry.EventCode == EventCode; });

          if (Entrie != null)
          {
            // The first three OEM columns print SPN as 0x plus four hex digits and FMI as 0x plus
            // two. Example: SPN 500 prints as 0x01F4.
            htmlField[1, 1].value = "0x" + Entrie.SPNZenririx.ToString("X4");
            htmlField[2, 1].value = "0x" + Entrie.FMIZenririx.ToString("X2");
            htmlField[3, 1].value = Entrie.PriorityZenririx.ToString("D2");

            htmlField[1, 2].value = "0x" + Entrie.SPNMAN.ToString("X4");
            htmlField[2, 2].value = "0x" + Entrie.FMIMAN.ToString("X2");
            htmlField[3, 2].value = Entrie.PriorityMAN.ToString("D2");

            htmlField[1, 3].value = "0x" + Entrie.SPNTorronix.ToString("X4");
            htmlField[2, 3].value = "0x" + Entrie.FMITorronix.ToString("X2");
            htmlField[3, 3].value = Entrie.PriorityTorronix.ToString("D2");

            // The fourth OEM column prints SPN and FMI in plain decimal, so SPN 500 appears as 500
            // there.
            htmlField[1, 4].value = Entrie.SPNSollaRex.ToString();
            htmlField[2, 4].value = Entrie.FMISollaRex.ToString();
            htmlField[3, 4].value = Entrie.PrioritySollaRex.ToString("D2");
            // Severity and self-healing come only from UDSDataTab. Each value is shown with two
            // digits when CheckAvailable accepts it, and as "n.a." otherwise; the first column's
            // two values are printed without that check.
            if (Entrie.UDSDataTab != null)
            {
              htmlField[4, 1].value = Entrie.UDSDataTab.SeverityZenririx.ToString("D2");
              htmlField[5, 1].value = Entrie.UDSDataTab.SelfHealingZenririx.ToString("D2");
              htmlField[4, 2].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SeverityMAN)) ? Entrie.UDSDataTab.SeverityMAN.ToString("D2") : "n.a.";
              htmlField[5, 2].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SelfHealingMAN)) ? Entrie.UDSDataTab.SelfHealingMAN.ToString("D2") : "n.a.";
              htmlField[4, 3].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SeverityTorronix)) ? Entrie.UDSDataTab.SeverityTorronix.ToString("D2") : "n.a.";
              htmlField[5, 3].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SelfHealingTorronix)) ? Entrie.UDSDataTab.SelfHealingTorronix.ToString("D2") : "n.a.";
              htmlField[4, 4].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SeveritySollaRex)) ? Entrie.UDSDataTab.SeveritySollaRex.ToString("D2") : "n.a.";
              htmlField[5, 4].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SelfHealingSollaRex)) ? Entrie.UDSDataTab.SelfHealingSollaRex.ToString("D2") : "n.a.";
              // The priority of column 5 is set to "n.a." explicitly; its SPN and FMI cells are
              // not written here.
              htmlField[3, 5].value = "n.a.";
              htmlField[4, 5].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SeverityIxrano)) ? Entrie.UDSDataTab.SeverityIxrano.ToString("D2") : "n.a.";
              htmlField[5, 5].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SelfHealingIxrano)) ? Entrie.UDSDataTab.SelfHealingIxrano.ToString("D2") : "n.a.";
              // The last column takes all five values from UDSDataTab, each behind a
              // CheckAvailable test.
              htmlField[1, 6].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SPNBraritia)) ? Entrie.UDSDataTab.SPNBraritia.ToString("D2") : "n.a.";
              htmlField[2, 6].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.FMIBraritia)) ? Entrie.UDSDataTab.FMIBraritia.ToString("D2") : "n.a.";
              htmlField[3, 6].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.PriorityBraritia)) ? Entrie.UDSDataTab.PriorityBraritia.ToString("D2") : "n.a.";
              htmlField[4, 6].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SeverityBraritia)) ? Entrie.UDSDataTab.SeverityBraritia.ToString("D2") : "n.a.";
              htmlField[5, 6].value = (CommonFunctions.CheckAvailable(Entrie.UDSDataTab.SelfHealingBraritia)) ? Entrie.UDSDataTab.SelfHealingBraritia.ToString("D2") : "n.a.";
              
            }
          }
        }


        // The OEM grid is a fixed 750 wide, the same as the version table appended below.
        OEMDataTable = HTMLWriter.Table(htmlField, 0, 0, 750, false).ToString();

        // Row 0 is the header, and rows 1 to n hold the versions in the order
        // GetAvailableSoftwareVersions returns them.
        HtmlTabField[,] htmlField2 = new HtmlTabField[Versions.Count + 1, 5];
        int EventCode2 = (int)EventsArray[EventNr, 2] * 256 + (int)EventsArray[EventNr, 3];
        for (int i = 1; i < htmlField2.GetLength(0); i++)
        {
          htmlField2[i, 0].format = Constant.FormatValueBright;
          htmlField2[i, 0].value = Versions[i - 1];
          // Every row searches the table loaded for its own version. The row whose version
          // equals Software is shown in red.
          EventTabData versionTabData = _eventTabManager.GetEventTabData(Versions[i - 1], null);
          EventTabEntrie Entrie = versionTabData.EventTabDataList.Find(delegate(EventTabEntrie entry) { return entry.EventCode == EventCode2; });
          // When a version has no entry for this code, only the first three value cells become
          // "n.a."; the Lock cell stays empty.
          if (Entrie != null)
          {
            htmlField2[i, 1].format = Constant.FormatValueBright;
            htmlField2[i, 1].value = "0x" + Entrie.SPNZenririx.ToString("X4");

            htmlField2[i, 2].format = Constant.FormatValueBright;
            htmlField2[i, 2].value = "0x" + Entrie.FMIZenririx.ToString("X2");

            htmlField2[i, 3].format = Constant.FormatValueBright;
            htmlField2[i, 3].value = Entrie.PriorityZenririx.ToString("D2");

            htmlField2[i, 4].format = Constant.FormatValueBright;
            // IsLooked is printed with its default text, so the Lock column reads True or False.
            htmlField2[i, 4].value = Entrie.IsLooked.ToString();

            // The red highlight is applied only inside the found-entry branch, so the ECU's own
            // version is not marked when it has no entry for this code.
            if (Software == Versions[i - 1])
            {
              htmlField2[i, 0].format = Constant.FormatHLegendRed;
              htmlField2[i, 1].format = Constant.FormatHLegendRed;
              htmlField2[i, 2].format = Constant.FormatHLegendRed;
              htmlField2[i, 3].format = Constant.FormatHLegendRed;
              htmlField2[i, 4].format = Constant.FormatHLegendRed;
            }
          }
          else
          {
            htmlField2[i, 1].format = Constant.FormatValueBright;
            htmlField2[i, 1].value = "n.a.";
            htmlField2[i, 2].format = Constant.FormatValueBright;
            htmlField2[i, 2].value = "n.a.";
            htmlField2[i, 3].format = Constant.FormatValueBright;
            htmlField2[i, 3].value = "n.a.";
          }
        }
        // The header row is written last, after the version rows.
        htmlField2[0, 0].format = Constant.FormatHLegendBlueBright;
        htmlField2[0, 0].value = "Software-Version:";
        htmlField2[0, 1].format = Constant.FormatHLegendBlueBright;
        htmlField2[0, 1].value = "SPN";
        htmlField2[0, 2].format = Constant.FormatHLegendBlueBright;
        htmlField2[0, 2].value = "FMI";
        htmlField2[0, 3].format = Constant.FormatHLegendBlueBright;
        htmlField2[0, 3].value = "Priority";
        htmlField2[0, 4].format = Constant.FormatHLegendBlueBright;
        htmlField2[0, 4].value = "Lock";

        // Both tables are returned as one string, separated by a line break.
        OEMDataTable = OEMDataTable + "<br>" + HTMLWriter.Table(htmlField2, 0, 0, 750, false).ToString();
        return OEMDataTable;

      }
      catch (Exception ex)
      {
        // Failures inside the try, including loading a per-version table, yield the SPN/priority
        // not-available message.
        this.objLogger.Log(ex);
        return HTMLWriter.CreateMessage(this.rm.GetString("EM_SPNprio") + " : " + this.rm.GetString("View_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Small).ToString();
      }
    }



    #endregion

    #endregion

    #region Wandlungsfunktionen (Konvertierungsfunktionen) für Ausgaben

    /// <summary>
    /// Erzeugt Link zu einer EINE Page die das entsprechende Repsir-Manual beinhaltet
    /// </summary>
    /// <param name="Code">Code des Fehlers</param>
    /// <returns>Linkstring</returns>
    private string GetRepairManualLinksString(string Code)
    {
      // Looks in the troubleshooting folder for a file named after the code, an underscore, the
      // help-language setting and ".html".
      string repairManualPath = System.IO.Path.Combine(FileNameMapping.Instance.PathDIWATroubleShooting, Code + "_" + Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage + ".html");
      if (System.IO.File.Exists(repairManualPath))
      {

        // When the file exists, the result is the repair icon wrapped in a link that opens the
        // file in a new window.
        repairManualPath = "<nobr><a href='File:///" + repairManualPath + "'  target='_blank' >";
        repairManualPath += "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManual) + "' alt='repair manual' border = 0></a>";
        repairManualPath += "</no>";
        return repairManualPath;
      }
      else
      {
        // When the file is missing, only the not-available icon is shown, with no link.
        repairManualPath = "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageRepairManualNA) + "' alt='repair manual' border = 0>";
        repairManualPath += "</no>";
        return repairManualPath;
      }
    }


    /// <summary>
    /// Erzeugt HTML-Codes für Time bzw. Date und Time
    /// </summary>
    /// <param name="year">Jahreswert</param>
    /// <param name="montyh">Monat</param>
    /// <param name="day">Tag</param>
    /// <param name="hours">Stunden</param>
    /// <param name="minutes">Minuten</param>
    /// <param name="seconds">Sekunden</param>
    /// <param name="image">gibt an ob nur Zeit oder Datum+Uhrzeit verarbeitet werden soll</param>
    /// <returns>HTMLCode</returns>
    private string GetTimeDateString(uint year, uint month, uint day, uint hours, uint minutes, uint seconds, TimeImageSources image)
    {
      // Builds an image plus a date line and a time line. The year value is an offset from 2000,
      // so a stored n prints as 2000 + n with four digits.
      string strTime = "__ : __ :  __";
      string strDate = "____ - __ - __";
      string strYear = "";
      string strMonth = "";
      string strDay = "";
      string strHours = "";
      string strMinutes = "";
      string strSeconds = "";
      string strReturnvalue = "";
      string ImagPath = "";
      // TimeDate selects the first date image; any other source uses the second.
      if (image == TimeImageSources.TimeDate) { ImagPath = System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate); }
      else { ImagPath = System.IO.Path.Combine(this.strPathHTMLImages, ResourceReportFilenames.FilenameImageTimeDate1); }

      // Each part is formatted only when it is below 255.
      if (year < 255) strYear = (2000 + year).ToString("D4");
      if (month < 255) strMonth = month.ToString("D2");
      if (day < 255) strDay = day.ToString("D2");
      if (hours < 255) strHours = hours.ToString("D2");
      if (minutes < 255) strMinutes = minutes.ToString("D2");
      if (seconds < 255) strSeconds = seconds.ToString("D2");
      // If any part equals 255, the whole stamp shows the underscore placeholders instead of
      // partial values.
      if (year == 255 || month == 255 || day == 255 || hours == 255 || minutes == 255 || seconds == 255)
      {
        strReturnvalue = "<img src='File:///" + ImagPath + "' alt='TimeDate' ><br>" + strDate + "<br>" + strTime + "<br>";
      }
      else
      {
        strTime = strHours + " : " + strMinutes + " : " + strSeconds;
        strDate = strYear + " - " + strMonth + " - " + strDay;
        strReturnvalue = "<img src='File:///" + ImagPath + "' alt='TimeDate' ><br>" + strDate + "<br>" + strTime + "<br>";
      }
      return strReturnvalue;
    }

    /// <summary>
    /// Erzeugt HTML-Codes für Relative Eventzeit anhand Sekindenwert und Anzeigebild - da Anzeigebild nicht für später verwendete Ausgabetabelle
    /// </summary>
    /// <param name="sec">Sekundenwert der Eventzeit als Uint</param>
    /// <param name="image">gibt an welches Bild angezeigt werden soll</param>
    /// <returns>HTMLCode</returns>
    private string GetTimeRiseFallString(uint sec, TimeImageSources image)
    {
      // Formats a seconds count as hours : minutes : seconds, under the image for the given time
      // source.
      string strTime = "-- : -- : --";
      string strReturnvalue = "";

      string Filename = "";

      // Each source selects its own image; a source with no match leaves the name empty, and the
      // path is then just the image folder.
      if (image == TimeImageSources.TimeEnd1) Filename = ResourceReportFilenames.FilenameImageTimeEnd1;
      if (image == TimeImageSources.TimeEnd2) Filename = ResourceReportFilenames.FilenameImageTimeEnd2;
      if (image == TimeImageSources.TimeStart1) Filename = ResourceReportFilenames.FilenameImageTimeStart1;
      if (image == TimeImageSources.TimeStart2) Filename = ResourceReportFilenames.FilenameImageTimeStart2;
      if (image == TimeImageSources.TimeDate) Filename = ResourceReportFilenames.FilenameImageTimeDate;

      string strImg = System.IO.Path.Combine(this.strPathHTMLImages, Filename);


      // Values at or above int.MaxValue keep the "-- : -- : --" text.
      if (sec < int.MaxValue)
      {
        uint hours = 0;

        // Trace for 3725 seconds: tem = 62, min = 1, tem becomes 2, hours = 3725 − 120 − 3600 = 5.
        // The text is 01 : 02 : 05.
        uint tem = sec / 60;
        uint min = tem / 60;
        tem -= min * 60;
        hours = sec - (tem * 60);
        hours -= (3600 * min);
        strTime = min.ToString("D2") + " : " + tem.ToString("D2") + " : " + hours.ToString("D2");

      }
      // The image and the time text are stacked with line breaks to fit a table cell.
      strReturnvalue = "<img  alt='Priority' src='file:///" + strImg + "' /><br>" + strTime + "<br>";

      return strReturnvalue;
    }

    /// <summary>
    /// Erzeugt HTMLCode für Millage - in Abhänigkeit von der Einheit
    /// </summary>
    /// <param name="milage">Kilometerstand als Uint</param>
    /// <returns>HTMLCode</returns>
    private string GetMilageString(uint milage)
    {
      // The raw mileage is treated as metres. SI divides by 1000 and prints km, US converts the
      // kilometre value and prints mi, and Expert prints the raw value in m. Example: 123456 gives
      // 123 km in SI (integer division) and 123456 m in Expert, before thousand formatting. A unit
      // setting other than these three returns empty text.
      string km = "";
      VALLAREX.BasicApplicationLayer.Units einheit = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit;
      if (milage < int.MaxValue)
      {
        // Exactly one of the three unit checks can match, so at most one text is set.
        if (einheit == Units.SI)
          km = Converter.sFormat.FormatToThousand((int)(milage / 1000)) + " km";
        if (einheit == Units.US)
        {
          // The converter receives -9999999.0 as its fallback, and that value is checked to detect
          // a failed conversion.
          double mileUS = Converter.UnitTransformations.MileageSI2US(milage / 1000, -9999999.0);
          if (mileUS == -9999999.0)
            km = "---- mi";
          else
            km = Converter.sFormat.FormatToThousand((int)mileUS) + " mi";
        }
        if (einheit == Units.Expert)
          km = Converter.sFormat.FormatToThousand((int)milage) + " m";
      }
      else
      {
        // Values at or above int.MaxValue show dashes with the unit of the current setting.
        if (einheit == Units.SI)
          km = "---- km";
        if (einheit == Units.US)
          km = "---- mi";
        if (einheit == Units.Expert)
          km = "---- m";
      }

      return km;
    }

    /// <summary>
    /// Ermittelt ob Event zr Zeit TT das eventevorliegende aktive oder passive Event ist
    /// </summary>
    /// <param name="EventState">Zustand</param>
    /// <returns>Event ist aktiv JA/NEIN</returns>
    private string GetEventStateString(uint EventState)
    {
      // Below 0x60 counts as inactive, and 0x60 or above as active. IsActive and
      // GetActiveImageString use the same cutoff.
      if (EventState < 0x60)
        return this.rm.GetString("EM_Inactive");
      else
        return this.rm.GetString("EM_Active");
    }

    /// <summary>
    /// Ermittelt ob Event zr Zeit TT das eventevorliegende aktive oder passive Event ist
    /// </summary>
    /// <param name="EventState">Zustand</param>
    /// <returns>Event ist aktiv JA/NEIN</returns>
    private bool IsActive(uint Activevalue)
    {
      // Returns the same split as GetEventStateString, as a bool for the time-flag pictures.
      if (Activevalue >= 0x60)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Ermittelt den Priotätslevelspezifischen Bildtext für das Priotritätsbild und gibt einen HTML-String zurück
    /// </summary>
    /// <param name="prio">Prioritätslevel des Events</param>
    /// <returns>HTML-img-String mit enstprechendem Bild und Titletext -> geht die timingsrelevanten Einstellungen für Statuscodeanzeige aus</returns>
    private string GetPrioImageString(uint prio)
    {
      // Priorities 1 to 8 each have their own image; any other value uses the Prio255 image.
      string ImageFile = "";

      switch (prio)
      {
        case 1:
          ImageFile = ResourceReportFilenames.FilenameImagePrio1;
          break;
        case 2:
          ImageFile = ResourceReportFilenames.FilenameImagePrio2;
          break;
        case 3:
          ImageFile = ResourceReportFilenames.FilenameImagePrio3;
          break;
        case 4:
          ImageFile = ResourceReportFilenames.FilenameImagePrio4;
          break;
        case 5:
          ImageFile = ResourceReportFilenames.FilenameImagePrio5;
          break;
        case 6:
          ImageFile = ResourceReportFilenames.FilenameImagePrio6;
          break;
        case 7:
          ImageFile = ResourceReportFilenames.FilenameImagePrio7;
          break;
        case 8:
          ImageFile = ResourceReportFilenames.FilenameImagePrio8;
          break;
        default:
          ImageFile = ResourceReportFilenames.FilenameImagePrio255;
          break;
      }

      // The image name is joined with the HTML image folder, and the result is returned as an img
      // tag with a trailing space so it can be followed by the activity image.
      ImageFile = System.IO.Path.Combine(this.strPathHTMLImages, ImageFile);

      return "<img  alt='Priority' src='file:///" + ImageFile + "' > ";
    }

    /// <summary>
    /// Ermittelt das Bild für den Aktivitätszustand des Events und gibt einen HTML-String zurück
    /// </summary>
    /// <param name="aktive">Zustand des Events</param>
    /// <returns>HTML-img-String mit enstprechendem Bild</returns>
    private string GetActiveImageString(uint aktive)
    {
      // The not-available and error markers give "---" instead of an image.
      if (aktive != Constants.Ui32NotAvailable && aktive != Constants.Ui32Error)
      {
        string ImageFile = "";

        // The same 0x60 cutoff as the state text decides the active or inactive image.
        if (aktive >= 0x60) ImageFile = ResourceReportFilenames.FilenameImageAktiveTrue;
        else ImageFile = ResourceReportFilenames.FilenameImageAktiveFalse;

        ImageFile = System.IO.Path.Combine(this.strPathHTMLImages, ImageFile);

        return "<img alt='Activity' src='file:///" + ImageFile + "' > ";
      }
      else
        return "---";
    }

    /// <summary>
    /// Ermittelt den INI-File-Code den der aktuelle Prioritätslevelspezifischen Bildtext bekommt
    /// </summary>
    /// <param name="prio">Prioritätslevel des Events</param>
    /// <returns>ECU-Code</returns>
    private string GetPrioTextINICode(uint prio)
    {
      // Maps a priority to a resource suffix: 1–2 give 000055, 3–4 give 000056, 5, 6 and 8 give
      // 000057, and 7 gives 000058, matching the group split. Any other value gives an empty
      // string, so the lookup key becomes just "EM".
      string INICode = "";

      switch (prio)
      {
        case 1:
          INICode = "000055";
          break;
        case 2:
          INICode = "000055";
          break;
        case 3:
          INICode = "000056";
          break;
        case 4:
          INICode = "000056";
          break;
        case 5:
          INICode = "000057";
          break;
        case 6:
          INICode = "000057";
          break;
        case 8:
          INICode = "000057";
          break;
        case 7:
          INICode = "000058";
          break;
      }

      return INICode;
    }

    /// <summary>
    /// Lokalisiert den konkreten ECU-Status - hier 2 Byte Codierung - funktion auch für ECU 1.0 Event-DIWA5 geeignet
    /// </summary>
    /// <param name="ECUstate">Bitkodierung</param>
    /// <returns>Zustand Klartext</returns>
    private string GetECUstateString(uint ECUstate)
    {
      // Formats the value as at least four hex digits and takes characters 0–1 as High and 2–3 as
      // Low. FFFF means not available.
      if (ECUstate != Constants.Ui32NotAvailable && ECUstate != Constants.Ui32Error)
      {
        string HexString = ECUstate.ToString("X4");
        string High = HexString.Substring(0, 2);
        string Low = HexString.Substring(2, 2);

        if (HexString == "FFFF") return this.rm.GetString("General_NA");
        else
        {
          // When Low is FF, the key is OPState plus High in decimal; any other low byte maps to
          // OPState01. Example: 0x03FF gives OPState03, and 0x0312 gives OPState01.
          if (Low == "FF")
          {
            string INICode = "OPState" + Convert.ToInt32(High, 16).ToString("D2");
            return this.rm.GetString(INICode);
          }
          else  // ECU 1.0
            return this.rm.GetString("OPState01");
        }
      }
      else return "---";
    }

    /// <summary>
    /// Lokalisiert den konkreten ECU-Status SMAN - hier 2 Byte Codierung
    /// </summary>
    /// <param name="ECUstate">Bitkodierung</param>
    /// <returns>Zustand Klartext</returns>
    private string GetSMANstateString(uint ECUstate)
    {
      // Uses the same split, but the shift-manager key is taken from the low byte.
      if (ECUstate != Constants.Ui32NotAvailable && ECUstate != Constants.Ui32Error)
      {
        string HexString = ECUstate.ToString("X4");
        string High = HexString.Substring(0, 2);
        string Low = HexString.Substring(2, 2);

        if (HexString == "FFFF") return this.rm.GetString("General_NA");
        else
        {
          // A low byte of FF gives "----". Otherwise the key is SMAN plus the low byte in decimal.
          // Example: 0x0312 gives SMAN18.
          if (Low == "FF") return "----";
          else
          {
            string INICode = "SMAN" + Convert.ToInt32(Low, 16).ToString("D2");
            return this.rm.GetString(INICode);
          }
        }
      }
      else return "---";
    }

    /// <summary>
    /// Lokalisiert den konkreten ECU-Status BMAN - hier 2 Byte Codierung als Uint
    /// </summary>
    /// <param name="ECUstate">Bitkodierung</param>
    /// <returns>Zustand Klartext</returns>
    private string GetBMANstateString(uint ECUstate)
    {
      // Uses the same split; the brake-manager key comes from the high byte.
      if (ECUstate != Constants.Ui32NotAvailable && ECUstate != Constants.Ui32Error)
      {
        string HexString = ECUstate.ToString("X4");
        string High = HexString.Substring(0, 2);
        string Low = HexString.Substring(2, 2);

        if (HexString == "FFFF") return this.rm.GetString("General_NA");
        else
        {
          // A low byte of FF gives "----". Otherwise the key is MANState plus the high byte in
          // decimal. Example: 0x0312 gives MANState03.
          if (Low == "FF") return "----";
          else
          {
            string INICode = "MANState" + Convert.ToInt32(High, 16).ToString("D2");
            return this.rm.GetString(INICode);
          }
        }
      }
      else return "---";
    }

    /// <summary>
    /// Gibt eine gerundeten Geschwindigkeit zurück
    /// </summary>
    /// <param name="speed">Geschwindigkeit (Int) in km/h</param>
    /// <returns>Filltext</returns>
    private string GetSpeedString(uint speed)
    {
      // Speeds above 120 show "---".
      if (speed != Constants.Ui32NotAvailable && speed != Constants.Ui32Error)
      {
        string result = "---";

        if (speed > 120) return "---";
        else
        {
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI) result = speed.ToString() + " km/h";
          // The conversion runs for every unit, but its result is used only for US. If it returns
          // the -999999 fallback, the result stays "---". SI and Expert print km/h.
          double tempval = Converter.UnitTransformations.MileageSI2US(speed, -999999d);
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
            if (tempval != -999999d)
              result = tempval.ToString() + " mph";
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.Expert) result = speed.ToString() + " km/h";

          return result;
        }
      }
      else return "---";
    }

    /// <summary>
    /// Gibt eine gerundeten Geschwindigkeit zurück
    /// </summary>
    /// <param name="speed">Geschwindigkeit (Int) in 1/min</param>
    /// <returns>Filltext</returns>
    private string GetEngineSpeedString(uint speed)
    {
      // The unit setting changes only the suffix; the number is never converted.
      if (speed != Constants.Ui32NotAvailable && speed != Constants.Ui32Error)
      {
        string result = "";

        // Values above 3000 show "----", and an unknown unit yields empty text.
        if (speed > 3000) return "----";
        else
        {
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI) result = speed.ToString() + " 1/min";
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US) result = speed.ToString() + " rpm";
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.Expert) result = speed.ToString() + " U/min";

          return result;
        }
      }
      else return "---";
    }

    /// <summary>
    /// Gibt eine gerundete Temperaturangabe zurück
    /// </summary>
    /// <param name="temp2">Hex-wert der Temperatur mit Offset</param>
    /// <returns>Filltext</returns>
    private string GetOilTempString(uint temp2)
    {
      // The raw value carries an offset of 40. Example: 130 gives 90 °C.
      string result = "";

      if (temp2 != Constants.Ui32NotAvailable && temp2 != Constants.Ui32Error)
      {

        // Offset rausrechnen
        int temp = Convert.ToInt32(temp2);
        temp -= 40;

        // Results outside −40 to 210 show "----".
        if (temp > 210 || temp < -40) return "----";
        else
        {
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.SI) result = temp.ToString() + " °C";
          // US converts to °F, unless the converter returns its -999999 fallback, in which case
          // the result stays empty; SI and Expert print °C.
          double usTemp = Converter.UnitTransformations.TemperatureSI2US(temp, -999999d);
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
            if (usTemp != -999999d) result = usTemp.ToString() + " °F";
          if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.Expert) result = temp.ToString() + " °C";

          return result;
        }
      }
      else return "---";
    }

    /// <summary>
    /// Gibt den Ölstand zurück
    /// </summary>
    /// <param name="level">Level in %</param>
    /// <returns>Filltext</returns>
    private string GetOilLevelString(uint level)
    {
      // The level is a percentage from 0 to 100, printed without decimals. Above 100 shows "----".
      if (level != Constants.Ui32NotAvailable && level != Constants.Ui32Error)
      {
        string result = "";

        if (level > 100) result = "----";
        else
          result = level.ToString("F0") + "%";

        return result;
      }
      else
      {
        return "---";
      }
    }

    /// <summary>
    /// Gibt die prozentuale Stellug eine Pedales zurück
    /// </summary>
    /// <param name="level">Level</param>
    /// <returns>Filltext</returns>
    private string GetPedalLevelString(uint level)
    {
      // The raw value is in tenths of a percent.
      if (level != Constants.Ui32NotAvailable && level != Constants.Ui32Error)
      {
        string result = "";
        // Integer division by 10 truncates: 755 becomes 75%, and raw 1005 still prints as 100%. A
        // quotient above 100 (raw 1010 or more) shows "----".
        level /= 10;

        if (level > 100) result = "----";
        else
          result = level.ToString("F0") + "%";

        return result;
      }
      else
      {
        return "---";
      }
    }

    /// <summary>
    /// Gibt das Drehmoment zurück
    /// </summary>
    /// <param name="torque">Drehmoment</param>
    /// <returns>Filltext</returns>
    private string GetTorqueString(uint torque)
    {
      // Above 2000 shows "----"; otherwise the raw number is printed with Nm.
      if (torque != Constants.Ui32NotAvailable && torque != Constants.Ui32Error)
      {
        string result = "";
        if (torque > 2000)
          result = "----";
        else
          result = torque + " Nm";

        return result;
      }
      else
      {
        return "---";
      }
    }

    /// <summary>
    /// Lokalisiert den MV-Status und liefert den entsprechenden Basiscode mit Bild zurück
    /// 0x00 -> Magnetventil ist ausgeschaltet
    /// 0x01 -> Magnetventil ist eingeschaltet
    /// 0x02 -> Magnetventil wird überwacht
    /// 0x03 -> Magnetventil wird ausgelöst
    /// 0xFE -> Fehler 
    /// 0xff -> nicht verwendet
    /// </summary>
    /// <param name="mvstate">Bitkodierung</param>
    /// <returns>Zustand Klartext + Bild + Alt-Text</returns>
    private string GetMVStateString(uint mvstate)
    {
      // The not-available and error markers give "---" before any image is chosen.
      if (mvstate != Constants.Ui32NotAvailable && mvstate != Constants.Ui32Error)
      {
        // Bilder einlesen
        string Img0 = ResourceReportFilenames.FilenameImageMVstateOff;
        string Img1 = ResourceReportFilenames.FilenameImageMVstateOn;
        string Img2 = ResourceReportFilenames.FilenameImageMVstateControl;
        string Img3 = ResourceReportFilenames.FilenameImageMVstateControl;
        string ImgF = ResourceReportFilenames.FilenameImageMVstateFault;
        string Img255 = ResourceReportFilenames.FilenameImageMVstateNotAvailable;
        string Img000 = ResourceReportFilenames.FilenameImageMVstateNotAvailable;

        // 0x02 and 0x03 share the control image but differ in text. 0xFF and any unlisted value
        // share the not-available image and text.
        switch (mvstate)
        {
          case 0x00:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Img0) + "' alt='OFF'> OFF";
          case 0x01:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Img1) + "' alt='ON'> ON";
          case 0x02:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Img2) + "' alt='Controlled'> Controlled";
          case 0x03:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Img3) + "' alt='Triggered'> Triggered";
          case 0xFE:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, ImgF) + "' alt='Fault'> Fault";
          case 0xFF:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Img255) + "' alt='Not available'> Not available";
          default:
            return "<img src='File:///" + System.IO.Path.Combine(this.strPathHTMLImages, Img000) + "' alt='Not available'> Not available";
        }
      }
      else return "---";
    }
    #endregion

    #region Wandlungsfunktionen (Konvertierungsfunktionen) für relative Timingbilder

    private string GetPictureRelativeTimeString(uint sec)
    {
      // Returns the placeholder for values at or above int.MaxValue.
      string strTime = "__ : __ :  __";
      if (sec < int.MaxValue)
      {
        // Seconds are multiplied by 10 because GetTimeString expects tenths of a second. Example:
        // 3725 becomes 37250, which gives 01 : 02 : 05.
        strTime = this.GetTimeString((int)sec * 10);
      }
      return strTime;
    }

    #endregion

    #region Wandlungsfunktionen (Konvertierungsfunktionen) für absolute Timingbilder

    private string GetPictureAbsoluteTimeString(uint hours, uint minutes, uint seconds)
    {
      // A value of 255 in any part means not set and gives the placeholder; otherwise each part is
      // printed with two digits.
      string strTime = "__ : __ :  __";

      string strHours = "";
      string strMinutes = "";
      string strSeconds = "";

      if (hours < 255) strHours = hours.ToString("D2");
      if (minutes < 255) strMinutes = minutes.ToString("D2");
      if (seconds < 255) strSeconds = seconds.ToString("D2");
      // Values other than 255 but above it are not caught here; only exactly 255 selects the
      // placeholder.
      if (hours == 255 || minutes == 255 || seconds == 255)
      {
        strTime = "__ : __ :  __";
      }
      else
      {
        strTime = strHours + " : " + strMinutes + " : " + strSeconds;
      }
      return strTime;
    }

    private string GetPictureAbsoluteDateString(uint year, uint month, uint day)
    {
      // Same rule for dates. The year is 2000 plus the stored value, with four digits.
      string strDate = "____ - __ - __";

      string strYear = "";
      string strMonth = "";
      string strDay = "";

      if (year < 255) strYear = (2000 + year).ToString("D4");
      if (month < 255) strMonth = month.ToString("D2");
      if (day < 255) strDay = day.ToString("D2");

      // Any part equal to 255 gives the underscore placeholder instead of a partial date.
      if (year == 255 || month == 255 || day == 255)
      {
        strDate = "____ - __ - __";
      }
      else
      {
        strDate = strYear + " - " + strMonth + " - " + strDay;
      }
      return strDate;
    }

    #endregion

    public string GetTimeString(int value)
    {
      // Takes tenths of a second and returns hours : minutes : seconds. Integer division drops the
      // last tenth, so 37259 gives 01 : 02 : 05.
      try
      {
        // Zeit umrechnen in Sekundenwert
        long sec = value / 10;

        // Zählvariable für Minuten
        long minutes = sec / 60;

        // Zählvariable für Stunden
        long hours = minutes / 60;

        // gesamt Minuten übertragen
        minutes -= hours * 60;

        // jetzt die restlichen Sekunden an die Time übergeben
        sec = sec - (hours * 60 * 60) - (minutes * 60);

        // jetzt die Strings zusammensetzen)
        string htmlCode = "";

        // Hours below 10 are zero-padded to two digits; from 10 on they print as they are, so
        // 360000 gives 10 : 00 : 00.
        if (hours < 10)
        {
          htmlCode = hours.ToString("D2") + " : " + minutes.ToString("D2") + " : " + sec.ToString("D2");
        }
        else
        {
          htmlCode = hours.ToString("D") + " : " + minutes.ToString("D2") + " : " + sec.ToString("D2");
        }
        return htmlCode;
      }
      catch (Exception ex)
      {
        // Any exception is logged and gives the underscore placeholder.
        this.objLogger.Log(ex);
        return "__ : __ : __";
      }
    }
  }


}
