/*
 * Builds the overview report page for a KWP_DIWAhybrid data object and writes it as an HTML file
 * in the folder given to the constructor, under a name taken from ResourceReportFilenames.
 * CreatePage first builds the header tab. CreateOverviewContent then fills an 18 by 6 grid of
 * HtmlTabField cells with an identification block, an event memory block shaped by the event
 * memory filter in the reporting settings, separator rows and a user comment row. It renders that
 * grid through HTMLWriter.Table into strHTMLCodeContent, which WriteHTMLPage then writes out. The
 * helper methods turn status, filter and switch values into text or image tags for the grid cells.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using ReportHelper = VALLAREX.DiagnosticLayer.ECUFile.Helper;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
  /// <summary>
  /// Applikations Generische Klasse für die Erstellung der Übersichtsreportseite
  /// </summary>
  public class ReportPageOverview : ReportPage
  {
    #region Constructor
    /// <summary>
    /// Konstrucktor
    /// </summary>
    /// <param name="path">Ablageordner für die erstellten Report Dateien</param>
    public ReportPageOverview(string path)
    {
      // The folder is stored before the file name is combined from it. The name itself comes from
      // ResourceReportFilenames, so every instance given the same folder targets the same file.
      strPathHTMLReport = path;
      strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview);
    }
    #endregion

    #region Public Funktion
    /// <summary>
    /// Startet das erstellen der Übersichtsreportseite
    /// </summary>
    /// <param name="dataObject">Datenobjekt des bestimmten Servicemodells</param>
    /// <returns>ergebnis</returns>
    public ReportPageResult CreatePage(KWP_DIWAhybrid dataObject)
    {
      // Header and content are built into inherited fields before WriteHTMLPage runs, so these
      // three steps must keep this order. CreateOverviewContent catches its own exceptions and
      // puts an error message in place of the table, so a content failure still writes a page and
      // returns a valid result. This catch only sees failures from header generation and writing.
      try
      {
        // Header vorbereiten 
        objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Overview, dataObject);
        // A new header generator is created on each call with the overview page id and this data
        // object, and its HTML tab is kept in the inherited header field.
        strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
        // Content Mitte vorbereiten
        CreateOverviewContent(dataObject);

        // Html Seite zeichen und abspeichern
        WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

        // On success only ResultIsValid is set; PageState and Message keep whatever
        // ReportPageResult gives them by default.
        ReportPageResult res = new ReportPageResult();
        res.ResultIsValid = true;
        return res;
      }
      catch (Exception ex)
      {
        // Any exception is logged and returned as a PageIOError result carrying the exception
        // message, so callers get a result instead of an exception.
        objLogger.Log(ex);
        ReportPageResult res = new ReportPageResult();
        res.ResultIsValid = false;
        res.PageState = ReportPageState.PageIOError;
        res.Message = ex.Message.ToString();
        return res;
      }
    }
    #endregion

    #region Private functions
    /// <summary>
    /// Erstellt den Content Teil für die Übersichtsreport Seite
    /// </summary>
    /// <param name="dataObject">Datenobjekt des bestimmten Servicemodells</param>
    private void CreateOverviewContent(KWP_DIWAhybrid dataObject)
    {
      // A failure anywhere below, such as a failed conversion or a null member of the data object,
      // throws away the partly filled grid and replaces the content with the localized attention
      // message.
      try
      {
        // sechs Spalte diese müssen nicht alle genutz werden
        // 1. Spalte aktiv/nicht aktiv
        // 2. Spalte Bezeichnung
        // 3. Spalte OEM ID
        // 4. Spalte Informationen
        // 5. Spalte zusätzliche Inormationne
        // 6. Spalte wird nicht mehr genutzt alles zum letztenm ergenbis

        // hardware Info
        // programm Info
        // eventmemory Info
        HtmlTabField[,] OverviewTab = new HtmlTabField[18, 6];
        // Every cell starts with the white value format and an empty string. Cells that no branch
        // writes later keep this state and render blank, for example the sixth column of every row
        // and row 10 when the event memory data is not valid.
        for (int iRow = 0; iRow < 18; iRow++)
        {
          for (int iCol = 0; iCol < 6; iCol++)
          {
            OverviewTab[iRow, iCol].format = Constant.FormatWhiteValue;
            OverviewTab[iRow, iCol].value = "";
          }
        }

        // Überschriftenzeile
        OverviewTab[0, 0].value = rm.GetString("OV_Activated");
        // Row 0 is the heading row: five labels come from the resource manager, and the sixth
        // column stays empty.
        OverviewTab[0, 1].value = rm.GetString("OV_Subject");
        OverviewTab[0, 2].value = rm.GetString("OV_Desc");
        OverviewTab[0, 3].value = rm.GetString("OV_Value");
        OverviewTab[0, 4].value = rm.GetString("OV_Status");
        // CheckBox
        OverviewTab[0, 0].format = Constant.FormatVLegendBright;
        // Subjekt
        OverviewTab[0, 1].format = Constant.FormatVLegendBright;
        // Beschreibung
        OverviewTab[0, 2].format = Constant.FormatVLegendBright;
        // Wert
        OverviewTab[0, 3].format = Constant.FormatVLegendBright;
        // Status Information
        OverviewTab[0, 4].format = Constant.FormatVLegendBright;

        #region Device Information
        // The identification block fills rows 1 to 8. With valid data, row 1 shows the OEM name
        // looked up from the supplier OEM id after Convert.ToInt32; a value that cannot be
        // converted throws and sends the whole table to the catch below. Rows 2 to 7 show six
        // version strings passed through WebUtility.HtmlEncode, so markup characters in device
        // data show as text. Row 1's status uses OverviewStatus.Empty, which has no case in
        // GetOverviewStatus and so shows "---".
        if (((ECUField)dataObject.IdentificationData).DataIsValid)
        {
          //CheckBox
          OverviewTab[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
          // Subjekt
          OverviewTab[1, 1].value = "<br>" + rm.GetString("OV_Ident");
          // OEM ID
          OverviewTab[1, 2].value = "<br>" + rm.GetString("OV_OEM");
          // Beschreibung
          OverviewTab[1, 3].value = "<br>" + ReportHelper.GetOEMiD(Convert.ToInt32(dataObject.IdentificationData.ZenririxSystemSupplierOEMid));
          // Wert
          OverviewTab[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.Empty);

          // Style
          OverviewTab[1, 0].format.align = Alignment.Center;
          // Style Subjekt orange
          OverviewTab[1, 1].format = Constant.FormatWhiteValueActive;

          // CheckBox
          OverviewTab[2, 0].value = "";
          // Subjekt
          OverviewTab[2, 1].value = "";
          // Beschreibung
          OverviewTab[2, 2].value = rm.GetString("OV_Inverter");
          // Wert
          OverviewTab[2, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ProductVersion);
          // Status Information
          OverviewTab[2, 4].value = "";

          // CheckBox
          OverviewTab[3, 0].value = "";
          // Subjekt
          OverviewTab[3, 1].value = "";
          // Beschreibung
          OverviewTab[3, 2].value = rm.GetString("OV_Hw");
          // Wert
          OverviewTab[3, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.HardwareVersion);
          // Status Information
          OverviewTab[3, 4].value = "";

          // CheckBox
          OverviewTab[4, 0].value = "";
          // Subjekt
          OverviewTab[4, 1].value = "";
          // Beschreibung
          OverviewTab[4, 2].value = rm.GetString("OV_Sw");
          // Wert
          OverviewTab[4, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.AppSoftwareVersion);
          // Status Information
          OverviewTab[4, 4].value = "";

          // CheckBox
          OverviewTab[5, 0].value = "";
          // Subjekt
          OverviewTab[5, 1].value = "";
          // Beschreibung
          OverviewTab[5, 2].value = rm.GetString("OV_Dataset");
          // Wert
          OverviewTab[5, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.AppDatasetVersion);
          // Status Information
          OverviewTab[5, 4].value = "";

          // CheckBox
          OverviewTab[6, 0].value = "";
          // Subjekt
          OverviewTab[6, 1].value = "";
          // Beschreibung
          OverviewTab[6, 2].value = rm.GetString("OV_Loader");
          // Wert
          OverviewTab[6, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.LoaderVersion);
          // Status Information
          OverviewTab[6, 4].value = "";

          // CheckBox
          OverviewTab[7, 0].value = "";
          // Subjekt
          OverviewTab[7, 1].value = "";
          // Beschreibung
          OverviewTab[7, 2].value = rm.GetString("OV_Overall");
          // Wert
          OverviewTab[7, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ControlSystemVersion);
          // Status Information
          OverviewTab[7, 4].value = "";

          // CheckBox
          OverviewTab[8, 0].value = "<hr>";
          // Subjekt
          OverviewTab[8, 1].value = "";
          // Beschreibung
          OverviewTab[8, 2].value = "";
          // Wert
          OverviewTab[8, 3].value = "";
          // Status Information
          OverviewTab[8, 4].value = "";
        }
        else
        {
          // CheckBox
          OverviewTab[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ); ;
          // This assignment replaces the one above, so without valid identification data the
          // switch cell holds only a line break and no image. Rows 2 to 7 are then cleared, and
          // row 8 still gets the separator rule.
          OverviewTab[1, 0].value = "<br>";
          // Subjekt
          OverviewTab[1, 1].value = "<br>" + rm.GetString("OV_Ident");
          // Beschreibung
          OverviewTab[1, 2].value = "<br>-";
          // Systsem ID
          OverviewTab[1, 3].value = "<br>-";
          // Status Information
          OverviewTab[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.NotAvailable);

          // Style
          OverviewTab[1, 0].format.align = Alignment.Center;
          // Style Subjekt orange
          OverviewTab[1, 1].format = Constant.FormatWhiteValueActive;

          // ersten Block leeren
          // CheckBox
          OverviewTab[2, 0].value = "";
          // Subjekt
          OverviewTab[2, 1].value = "";
          // Beschreibung
          OverviewTab[2, 2].value = "";
          // DeviceCode
          OverviewTab[2, 3].value = "";
          // Status Information
          OverviewTab[2, 4].value = "";

          // CheckBox
          OverviewTab[3, 0].value = "";
          // Subjekt
          OverviewTab[3, 1].value = "";
          // Beschreibung
          OverviewTab[3, 2].value = "";
          // DeviceCode
          OverviewTab[3, 3].value = "";
          // Status Information
          OverviewTab[3, 4].value = "";

          // CheckBox
          OverviewTab[4, 0].value = "";
          // Subjekt
          OverviewTab[4, 1].value = "";
          // Beschreibung
          OverviewTab[4, 2].value = "";
          // DeviceCode
          OverviewTab[4, 3].value = "";
          // Status Information
          OverviewTab[4, 4].value = "";

          // CheckBox
          OverviewTab[5, 0].value = "";
          // Subjekt
          OverviewTab[5, 1].value = "";
          // Beschreibung
          OverviewTab[5, 2].value = "";
          // DeviceCode
          OverviewTab[5, 3].value = "";
          // Status Information
          OverviewTab[5, 4].value = "";

          // CheckBox
          OverviewTab[6, 0].value = "";
          // Subjekt
          OverviewTab[6, 1].value = "";
          // Beschreibung
          OverviewTab[6, 2].value = "";
          // DeviceCode
          OverviewTab[6, 3].value = "";
          // Status Information
          OverviewTab[6, 4].value = "";

          // CheckBox
          OverviewTab[7, 0].value = "";
          // Subjekt
          OverviewTab[7, 1].value = "";
          // Beschreibung
          OverviewTab[7, 2].value = "";
          // DeviceCode
          OverviewTab[7, 3].value = "";
          // Status Information
          OverviewTab[7, 4].value = "";

          // Trennzeile
          // CheckBox
          OverviewTab[8, 0].value = "<hr>";
          // Subjekt
          OverviewTab[8, 1].value = "";
          // Beschreibung
          OverviewTab[8, 2].value = "";
          // DeviceCode
          OverviewTab[8, 3].value = "";
          // Status Information
          OverviewTab[8, 4].value = "";
        }
        #endregion Device Information

        #region EM Service Data satus
        // The event memory block fills rows 9 to 15. Row 9 always shows the active switch image.
        // With valid data, its status cell shows ON if the configured filter enables any priority
        // and OFF otherwise.
        if (((ECUField)dataObject.EventMemory).DataIsValid)
        {
          // CheckBox
          OverviewTab[9, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
          // Subjekt
          OverviewTab[9, 1].value = rm.GetString("OV_EM");
          // Beschreibung
          OverviewTab[9, 2].value = rm.GetString("OV_Filter");
          // DeviceCode
          OverviewTab[9, 3].value = "";
          // Status Information
          OverviewTab[9, 4].value = GetFilterInformation(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter);

          // Style 
          OverviewTab[9, 0].format.align = Alignment.Center;
          // Style Subjekt orange
          OverviewTab[9, 1].format = Constant.FormatWhiteValueActive;


          // The counters start at zero, so a priority switched off in the filter adds nothing and
          // its row shows 0. Row 10 below shows whether the event memory is marked deleted. Rows
          // 11 to 14 show the fault, malfunction, early warning and note counts in that order.
          int iTotalNumberOfEntries = 0;
          int iSelectedNumberOfFailures = 0;
          int iSelectedNumberOfMalfunctions = 0;
          int iSelectedNumberOfEarlyInformationen = 0;
          int iSelectedNumberOfInformation = 0;

          #region Anzahl

          // Priorities map to display groups: 1 and 2 are faults, 3 and 4 malfunctions, 5, 6 and 8
          // notes, and 7 early warnings. The first priority of each group assigns and the rest
          // add; this gives the same sum because every counter starts at zero. Example: with only
          // Prio1 and Prio3 enabled and NrOfPrio1 = 2, NrOfPrio2 = 5, NrOfPrio3 = 1, faults show 2
          // and malfunctions show 1, and the five Prio2 entries are left out.
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1)
          {
            iSelectedNumberOfFailures = dataObject.EventMemory.NrOfPrio1;
            // The total starts from the Prio1 count here, and each later enabled priority adds its
            // own count.
            iTotalNumberOfEntries = iSelectedNumberOfFailures;
          }
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)
          {
            // With Prio1 off, this adds to zero, so the fault count equals NrOfPrio2 alone.
            iSelectedNumberOfFailures = iSelectedNumberOfFailures + dataObject.EventMemory.NrOfPrio2;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio2;
            
          }
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3)
          {
            iSelectedNumberOfMalfunctions = dataObject.EventMemory.NrOfPrio3;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio3;
          }
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)
          {
            iSelectedNumberOfMalfunctions = iSelectedNumberOfMalfunctions + dataObject.EventMemory.NrOfPrio4;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio4;
          }
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5)
          {
            iSelectedNumberOfInformation = dataObject.EventMemory.NrOfPrio5;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio5;
          }
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6)
          {
            iSelectedNumberOfInformation = iSelectedNumberOfInformation + dataObject.EventMemory.NrOfPrio6;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio6;
          }
          // Prio8 joins the notes group before Prio7 is handled. Each group has its own counter,
          // so the order of these checks changes no result.
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
          {
            iSelectedNumberOfInformation = iSelectedNumberOfInformation + dataObject.EventMemory.NrOfPrio8;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio8;
          }
          // Prio7 alone makes up the early warning count.
          if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7)
          {
            iSelectedNumberOfEarlyInformationen = dataObject.EventMemory.NrOfPrio7;
            iTotalNumberOfEntries = iTotalNumberOfEntries + dataObject.EventMemory.NrOfPrio7;
          }

          #endregion


          // CheckBox
          OverviewTab[10, 0].value = "";
          // Subjekt
          OverviewTab[10, 1].value = "";
          // Beschreibung
          OverviewTab[10, 2].value = rm.GetString("OV_ECU");
          // DeviceCode
          OverviewTab[10, 3].value = "";
          // Status Information
          if (dataObject.EventMemory.EventMemoryIsDeleted)
            OverviewTab[10, 4].value = GetOverviewStatus(OverviewStatus.Deleted);
          else
            OverviewTab[10, 4].value = GetOverviewStatus(OverviewStatus.NotDeleted);


          // CheckBox
          OverviewTab[11, 0].value = "";
          // Subjekt
          OverviewTab[11, 1].value = "";
          // Beschreibung
          OverviewTab[11, 2].value = rm.GetString("OV_Faults");
          // DeviceCode
          OverviewTab[11, 3].value = iSelectedNumberOfFailures.ToString();
          // Status Information
          OverviewTab[11, 4].value = "";

          // CheckBox
          OverviewTab[12, 0].value = "";
          // Subjekt
          OverviewTab[12, 1].value = "";
          // Beschreibung
          OverviewTab[12, 2].value = rm.GetString("OV_Malfunctions");
          // DeviceCode
          OverviewTab[12, 3].value = iSelectedNumberOfMalfunctions.ToString();
          // Status Information
          OverviewTab[12, 4].value = "";


         


          // CheckBox
          OverviewTab[13, 0].value = "";
          // Subjekt
          OverviewTab[13, 1].value = "";
          // Beschreibung
          OverviewTab[13, 2].value = rm.GetString("OV_EarlyWarn");
          // DeviceCode
          OverviewTab[13, 3].value = iSelectedNumberOfEarlyInformationen.ToString();
          // Status Information
          OverviewTab[13, 4].value = "";


         

          // CheckBox
          OverviewTab[14, 0].value = "";
          // Subjekt
          OverviewTab[14, 1].value = "";
          // Beschreibung
          OverviewTab[14, 2].value = rm.GetString("OV_Notes");
          // DeviceCode
          OverviewTab[14, 3].value = iSelectedNumberOfInformation.ToString();
          // Status Information
          OverviewTab[14, 4].value = "";

          


          // Trennzeile
          // CheckBox
          OverviewTab[15, 0].value = "<hr>";
          // Subjekt
          OverviewTab[15, 1].value = "";
          // Beschreibung
          OverviewTab[15, 2].value = "";
          // DeviceCode
          OverviewTab[15, 3].value = "";
          // Status Information
          OverviewTab[15, 4].value = "";

        }
        else
        {
          // CheckBox
          OverviewTab[9, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
          // Subjekt
          OverviewTab[9, 1].value = rm.GetString("OV_EM");
          // Beschreibung
          OverviewTab[9, 2].value = "";
          // DeviceCode
          OverviewTab[9, 3].value = "";
          // Status Information
          OverviewTab[9, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
          // Without valid event memory data, the status cell shows "n.a." in the active format and
          // no filter state is shown. Rows 11 to 14 are cleared, and row 10 keeps its initial
          // blank.
          OverviewTab[9, 4].format = Constant.FormatWhiteValueActive;

          // Style 
          OverviewTab[9, 0].format.align = Alignment.Center;
          // Style Subjekt orange
          OverviewTab[9, 1].format = Constant.FormatWhiteValueActive;

          // CheckBox
          OverviewTab[11, 0].value = "";
          // Subjekt
          OverviewTab[11, 1].value = "";
          // Beschreibung
          OverviewTab[11, 2].value = "";
          // DeviceCode
          OverviewTab[11, 3].value = "";
          // Status Information
          OverviewTab[11, 4].value = "";

          // CheckBox
          OverviewTab[12, 0].value = "";
          // Subjekt
          OverviewTab[12, 1].value = "";
          // Beschreibung
          OverviewTab[12, 2].value = "";
          // DeviceCode
          OverviewTab[12, 3].value = "";
          // Status Information
          OverviewTab[12, 4].value = "";

          // CheckBox
          OverviewTab[13, 0].value = "";
          // Subjekt
          OverviewTab[13, 1].value = "";
          // Beschreibung
          OverviewTab[13, 2].value = "";
          // DeviceCode
          OverviewTab[13, 3].value = "";
          // Status Information
          OverviewTab[13, 4].value = "";

          // CheckBox
          OverviewTab[14, 0].value = "";
          // Subjekt
          OverviewTab[14, 1].value = "";
          // Beschreibung
          OverviewTab[14, 2].value = "";
          // DeviceCode
          OverviewTab[14, 3].value = "";
          // Status Information
          OverviewTab[14, 4].value = "";

          // Trennzeile
          // CheckBox
          OverviewTab[15, 0].value = "<hr>";
          // Subjekt
          OverviewTab[15, 1].value = "";
          // Beschreibung
          OverviewTab[15, 2].value = "";
          // DeviceCode
          OverviewTab[15, 3].value = "";
          // Status Information
          OverviewTab[15, 4].value = "";
        }
        #endregion

        #region Value
        // keine weiteren Werte 

        // Trennzeile
        // CheckBox
        OverviewTab[16, 0].value = "<hr>";
        // Subjekt
        OverviewTab[16, 1].value = "";
        // Beschreibung
        OverviewTab[16, 2].value = "";
        // DeviceCode
        OverviewTab[16, 3].value = "";
        // Status Information
        OverviewTab[16, 4].value = "";

        #endregion

        #region Bemerkung
        // Subjekt
        OverviewTab[17, 1].value = rm.GetString("OV_Comment");
        // UserInformation
        if ((((ECUField)dataObject.UploadInformationData).DataIsValid) 
      && (dataObject.UploadInformationData.UserInformation != Constants.strError) 
      && (dataObject.UploadInformationData.UserInformation != Constants.strNotAvailable) 
      && (dataObject.UploadInformationData.UserInformation.Trim() != ""))
        {
          // CheckBox
          OverviewTab[17, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
          // UserInformation
          OverviewTab[17, 2].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.UserInformation).Replace("upLINEfeed", "<br>");
        }
        else
        {
          // CheckBox
          OverviewTab[17, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
          // The comment row shows the user text only when the upload information is valid and the
          // text is not the error marker, not the not-available marker and not blank. Otherwise
          // the switch shows the inactive image and the text cell stays empty.
          OverviewTab[17, 2].value = "";
        }
        // DeviceCode
        OverviewTab[17, 3].value = "";
        // Status Information
        OverviewTab[17, 4].value = "";


        // Style 
        OverviewTab[17, 0].format.align = Alignment.Center;
        // Style Subjekt orange
        OverviewTab[17, 1].format = Constant.FormatWhiteValueActive;
        // The user text is HTML-encoded before its upLINEfeed markers become <br>, so only those
        // inserted breaks act as markup. Top alignment keeps the subject label next to the first
        // line of such multi-line text.
        OverviewTab[17, 1].format.valign = Valignment.Top;
        #endregion

        #region Merge
        // There are four merges. Rows 8, 15 and 16 join five cells from position 0, so the <hr> in
        // column 0 spans columns 0 to 4. Row 17 joins three cells from position 2, so the comment
        // text uses the description, value and status columns. The sixth column is never part of a
        // merge.
        HtmlTabMergeRow[] MergeRow = new HtmlTabMergeRow[4];
        MergeRow[0].row = 8;
        MergeRow[0].startpos = 0;
        MergeRow[0].NumberOfCells = 5;

        MergeRow[1].row = 15;
        MergeRow[1].startpos = 0;
        MergeRow[1].NumberOfCells = 5;

       
        MergeRow[2].row = 16;
        MergeRow[2].startpos = 0;
        MergeRow[2].NumberOfCells = 5;

        MergeRow[3].row = 17;
        MergeRow[3].startpos = 2;
        MergeRow[3].NumberOfCells = 3;
        #endregion
   
        // The rendered table becomes the page content that CreatePage writes after this method
        // returns.
        strHTMLCodeContent = HTMLWriter.Table(OverviewTab, 0, 0, 100, true, MergeRow).ToString();
      }
      catch (Exception ex)
      {
        objLogger.Log(ex);
        // On any failure the content becomes a localized error message with the attention image
        // instead of the table.
        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.External).ToString();
      }
    }

    /// <summary>
    /// Liefert die Übersetzung des Übergabewertes
    /// </summary>
    /// <param name="value">Wert</param>
    /// <returns>Übersetzung</returns>
    private string GetOverviewStatus(OverviewStatus value)
    {
      // Each call fetches all seven localized strings. NotAvailable returns the fixed text "n.a."
      // rather than a resource, and any value without a case, such as Empty, returns "---".
      string DeletedOut = rm.GetString("OV_Deleted");
      string NoDeletedOut = rm.GetString("OV_NotDeleted");
      string OKOut = rm.GetString("OV_Ok");
      string WarningOut = rm.GetString("OV_Warning");
      string ErrorOut = rm.GetString("OV_Error");
      string ChangesOut = rm.GetString("OV_Changes");
      string NoChangesOut = rm.GetString("OV_NoChanges");
      string strNotAvailable = "n.a.";

      switch (value)
      {
        case OverviewStatus.Changes:
          return ChangesOut;

        case OverviewStatus.NoChanges:
          return NoChangesOut;

        case OverviewStatus.Deleted:
          return DeletedOut;

        case OverviewStatus.NotDeleted:
          return NoDeletedOut;

        case OverviewStatus.OK:
          return OKOut;

        case OverviewStatus.Error:
          return ErrorOut;

        case OverviewStatus.Warning:
          return WarningOut;

        case OverviewStatus.NotAvailable:
          return strNotAvailable;
          

        default:
          return "---";
      }
    }

    /// <summary>
    /// Erstiet Informationen über den verwendet  Filter
    /// </summary>
    /// <param name="filterValue">Wert der Filtereinstellung</param>
    /// <returns>Übersetzungstext des Filters</returns>
    private string GetFilterInformation(CustomeEventMemory filterValue)
    {
      // Active becomes true if any of the eight priority flags is set. Example: only Prio5 set
      // gives ON; no flag set gives OFF.
      bool Active = false;
      if (filterValue.Prio1)
        Active = true;
      if (filterValue.Prio2)
        Active = true;
      if (filterValue.Prio3)
        Active = true;
      if (filterValue.Prio4)
        Active = true;
      if (filterValue.Prio5)
        Active = true;
      if (filterValue.Prio6)
        Active = true;
      if (filterValue.Prio7)
        Active = true;
      if (filterValue.Prio8)
        Active = true;

      // The returned texts are fixed strings, not resource lookups, so they are not translated.
      string strOnValue = "ON";
      string strOffValue = "OFF";

      if (Active)
        return strOnValue;
      else
        return strOffValue;
    }

    /// <summary>
    /// Erstellt die Umschaltergrafik
    /// </summary>
    /// <param name="value">Anzuzeigender Wert</param>
    /// <returns>grafik Html Tag</returns>
    private string GetActivationSwitchImage(ActivationSwitch value)
    {
      string strImageSelectON = "SelectON.gif";
      string strImageSelectOFF = "SelectOFF.gif";

      // Load Images
      strImageSelectON = Path.Combine(strPathHTMLImages, strImageSelectON);
      strImageSelectOFF = Path.Combine(strPathHTMLImages, strImageSelectOFF);
      strImageSelectON = "<img src='File:///" + strImageSelectON + "' alt='active' >";
      strImageSelectOFF = "<img src='File:///" + strImageSelectOFF + "' alt='inactive' >";

      // Activ returns the ON tag and NotActive the OFF tag; any other value returns "---".
      switch (value)
      {
        case ActivationSwitch.Activ:
          return strImageSelectON;

        case ActivationSwitch.NotActive:
          return strImageSelectOFF;

        default:
          return "---";
      }
    }
    #endregion

    #region Enumeration

    /// <summary>
    /// Umschalterstatus
    /// </summary>
    public enum ActivationSwitch : int
    {
      /// <summary>
      /// Aktiv
      /// </summary>
      Activ = 0,
      /// <summary>
      /// nicht aktiv
      /// </summary>
      NotActive = 1,
    }

    /// <summary>
    /// Übersichtsstatus
    /// </summary>
    public enum OverviewStatus : int
    {
      /// <summary>
      /// Nicht zur verfügung
      /// </summary>
      NotAvailable =0,
      /// <summary>
      /// Mit Erfolg durchgeführt
      /// </summary>
      OK =1,
      /// <summary>
      /// Mit Warnung durchgeführt
      /// </summary>
      Warning =2,
      /// <summary>
      /// Mit fehler durchgeführt
      /// </summary>
      Error =3,
      /// <summary>
      /// Keine Änderungen vorhanden
      /// </summary>
      NoChanges=4,
      /// <summary>
      /// Änderungen vorhanden
      /// </summary>
      Changes = 5,
      /// <summary>
      /// Speicher gelöscht
      /// </summary>
      Deleted=6,
      /// <summary>
      /// Speicher nicht gelöscht
      /// </summary>
      NotDeleted = 7,
      /// <summary>
      /// Leerer Status
      /// </summary>
      Empty = 8,
    }
    #endregion

  }
}
