/*
 * Builds the ECU overview page of an HTML report from a KWP_DIWA5_ECUFile. CreatePage first
 * generates the page header, then lets CreateOverviewContent fill a 44-by-6 grid of HtmlTabField
 * cells, and finally writes header, content and script code to the page file. The grid is filled
 * top to bottom with one running row index, section after section. The runtime data, intern
 * information, adaption, scourcer, EOL and SP configuration sections appear only when the security
 * manager grants the matching reporting service, while identification, fault memory, GPS and
 * comment sections are written in every run. Every section after the identification block follows
 * an <hr> separator row whose index is remembered, so the renderer can merge that separator across
 * five cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EOL;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.SPconfiguration;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
  /// <summary>
  /// Class to create the ECU overview page.
  /// </summary>
  public class ReportPageOverview : ReportPage
  {
    /// <summary>
    /// Defines the overview activation switch values.
    /// </summary>
    public enum ActivationSwitch
    {
      /// <summary>
      /// The checkbox is activated.
      /// </summary>
      Activ = 0,
      /// <summary>
      /// The checkbox is inactive.
      /// </summary>
      NotActive,
    }

    /// <summary>
    /// Defines the overview status values.
    /// </summary>
    public enum OverviewStatus
    {
      /// <summary>
      /// The value is not available.
      /// </summary>
      NotAvailable = 0,
      /// <summary>
      /// All is okay.
      /// </summary>
      OK,
      /// <summary>
      /// Something is not okay - warning.
      /// </summary>
      Warning,
      /// <summary>
      /// Something is not okay - error.
      /// </summary>
      Error,
      /// <summary>
      /// The object/value is not changed.
      /// </summary>
      NoChanges,
      /// <summary>
      /// The object/value is changed.
      /// </summary>
      Changes,
      /// <summary>
      /// The object/value is deleted.
      /// </summary>
      Deleted,
      /// <summary>
      /// The object/value is not deleted.
      /// </summary>
      NotDeleted,
      /// <summary>
      /// The value is empty.
      /// </summary>
      Empty
    }


    /// <summary>
    /// Two-letter control language code captured once in the constructor; the intern information
    /// section compares it with "de" to pick the German texts and document folder, and any other
    /// value selects English.
    /// </summary>
    string language = "";

    /// <summary>
    /// Initializes a new instance of the <see cref="ReportPageOverview"/> class.
    /// </summary>
    /// <param name="path">The report path.</param>
    public ReportPageOverview(string path)
    {
      // strPathHTMLReport and strFilenamePage are inherited from ReportPage; the page file name is
      // fixed here, so one instance always writes to the same file.
      strPathHTMLReport   = path;
      strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview);
      // The language is read at construction time, so a change of the control language afterwards
      // does not affect pages created by this instance.
      language  = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
    }

    #region SteeringMethods-------------------------

    /// <summary>
    /// Creates the complete overview page.
    /// </summary>
    /// <param name="dataObject">PassThru (K-Line) ECU file object.</param>
    /// <returns>The ReportPageResult instance.</returns>
    public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
    {
      // Every path through the method creates a fresh ReportPageResult, so the caller never
      // receives null.
      ReportPageResult result;

      try
      {
        // The header is generated before the content; both are stored in inherited fields
        // (strHTMLCodeHeader, strHTMLCodeContent) that WriteHTMLPage and the base class read.
        objPageHeaderGen  = new ReportPageHeaderGenerator(ReportContentPages.PageOverview, dataObject);
        strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
        
        // CreateOverviewContent catches its own exceptions and replaces the content with an error
        // message, so a failure while evaluating ECU data still produces a written page with
        // ResultIsValid true.
        CreateOverviewContent(dataObject);

        // Writes the content produced above together with the header script; strHTMLCodeContent
        // must already be set at this point, which is why the content is built first.
        WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

        result = new ReportPageResult();
        result.ResultIsValid = true;
      }
      catch (Exception ex)
      {
        // Only failures from header generation or page writing reach this handler, because content
        // errors are handled inside CreateOverviewContent.
        objLogger.Log(ex);

        result = new ReportPageResult();
        // Any exception caught here is reported as PageIOError, whatever its actual cause.
        result.PageState      = ReportPageState.PageIOError;
        result.Message        = ex.Message.ToString();
        result.ResultIsValid  = false;
      }

      return result;
    }

    #endregion
    #region HTMLCreationMethods---------------------

    /// <summary>
    /// Creates the HTML code for the transmission
    /// overview content tabs
    /// with data from ecu file.
    /// </summary>
    private void CreateOverviewContent(KWP_DIWA5_ECUFile dataObject)
    {
      try
      {
        // 44 rows match the largest layout: with every reporting service granted the rows run from
        // 0 (legend) to 43 (comment). The counts are 11 identification rows including the
        // separator, 7 fault memory rows, 7 runtime rows, 2 each for intern info, adaption,
        // scourcer and EOL, 5 SP rows, 4 GPS rows and 1 comment row. Adding a row to any section
        // requires enlarging this array.
        HtmlTabField[,] field = new HtmlTabField[44, 6];
        
        // Each write flag records whether an optional section was emitted, and the matching
        // position holds the index of the <hr> row just above that section; both are consumed when
        // the merge list is built at the end.
        bool writeRuntimedataMergeEntry = false;
        int posOfRuntimedataMergeRow = 0;
        bool writeInternInfoMergeEntry = false;
        int posOfInternInfoMergeRow = 0;
        bool writeAdaptionData = false;
        int posOfAdaptionDataMergeRow = 0;
        bool writeScourcerData = false;
        int posOfScourcerMergeRow = 0;
        bool writeEOLInfoMergeEntry = false;
        int posOfEOLInfoMergeRow = 0;
        bool writeSPConfiugrationMergeEntry = false;
        int posOfSPConfiguratioMergeRow = 0;
        int posOfGPSMergeRow = 0;
        int posOfCommentMergeRow = 0;
        // Row 11 is the separator after the ten identification rows (rows 1 to 10). It is a
        // constant rather than a captured row - 1 like the others, so inserting or removing an
        // identification row means this value must be changed by hand.
        const int posOfFaultMemoryMergeRow = 11;

        // Gives every cell a white format and empty text, so later code only sets the cells that
        // differ and any cell never touched renders as an empty white cell.
        for (int r = 0; r < field.GetLength(0); r++)
        {
          for (int c = 0; c < field.GetLength(1); c++)
          {
            field[r, c].format = Constant.FormatWhiteValue;
            field[r, c].value = "";
          }
        }
        // Row 0 is the legend row with localized column titles; column 5 gets no title and keeps
        // the default from the loop above.
        field[0, 0].value = rm.GetString("OV_Activated");
        field[0, 1].value = rm.GetString("OV_Subject");
        field[0, 2].value = rm.GetString("OV_Desc");
        field[0, 3].value = rm.GetString("OV_Value");
        field[0, 4].value = rm.GetString("OV_Status");
        field[0, 0].format = Constant.FormatVLegendBright;
        field[0, 1].format = Constant.FormatVLegendBright;
        field[0, 2].format = Constant.FormatVLegendBright;
        field[0, 3].format = Constant.FormatVLegendBright;
        field[0, 4].format = Constant.FormatVLegendBright;

        #region ECU-Data-----------------------------------------------

        int row = 1;

        // Every cell of the first identification row starts with a line break, which adds vertical
        // space below the legend row.
        field[row, 0].value   = "<br>" + this.GetActivationSwitchImage(ActivationSwitch.Activ);
        field[row, 1].value   = "<br>" + rm.GetString("OV_Ident");
        field[row, 2].value   = "<br>" + rm.GetString("OV_OEM");
        // The OEM value is written without checking IdentificationData.DataIsValid, unlike the
        // following identification rows.
        field[row, 3].value = "<br>" + dataObject.IdentificationData.OEM;
        field[row, 4].value   = "<br>" + this.GetOverviewStatus(OverviewStatus.Empty);
        field[row, 0].format.align = Alignment.center;
        // Assigning a whole format to column 1 replaces the default white format, while column 0
        // only has its alignment changed and keeps the rest of the default.
        field[row, 1].format  = Constant.FormatWhiteValueActive;
        row++;

        field[row, 0].value = "";
        field[row, 1].value = "";
        field[row, 2].value = rm.GetString("OV_Gearbox");
        // Invalid identification data yields the literal "n.a." rather than whatever the data
        // object holds.
        if (dataObject.IdentificationData.DataIsValid)
          field[row, 3].value = dataObject.IdentificationData.ComponentTransmissionVersion;
        else
          field[row, 3].value = "n.a.";
        field[row, 4].value   = "";
        row++;
        field[row, 0].value = "";
        field[row, 1].value = "";
        field[row, 2].value   = rm.GetString("OV_Hw");
        if (dataObject.IdentificationData.DataIsValid)
          field[row, 3].value = dataObject.IdentificationData.HardwareVersion;
        else
          field[row, 3].value = "n.a.";
        field[row, 4].value   = "";
        row++;
        field[row, 0].value = "";
        field[row, 1].value = "";
        field[row, 2].value = rm.GetString("OV_Sw");
        // The software version row, like the rows after it, first writes "n.a." and overwrites it
        // only when the data is valid; the result equals the if/else form used above.
        field[row, 3].value   = "n.a.";
        if (dataObject.IdentificationData.DataIsValid)
          field[row, 3].value   = dataObject.IdentificationData.SoftwareVersion;
        field[row, 4].value   = "";
        row++;
        field[row, 0].value = "";
        field[row, 1].value = "";
        field[row, 2].value = rm.GetString("OV_Dataset");
        field[row, 3].value   = "n.a.";
        if (dataObject.IdentificationData.DataIsValid)
          field[row, 3].value   = dataObject.IdentificationData.DataSetVersion;
        field[row, 4].value   = "";
        row++;
                field[row, 0].value = "";
                field[row, 1].value = "";
                field[row, 2].value = "DataSet Info:";
                field[row, 3].value = "n.a.";
                // The three dataset rows read from DataSetData but are gated by the identification
                // data's validity flag, so they show "n.a." whenever identification data is
                // invalid, regardless of the dataset data.
                if (dataObject.IdentificationData.DataIsValid)
                    field[row, 3].value = dataObject.DataSetData.DataSetInfo;
                field[row, 4].value = "";
                row++;
                field[row, 0].value = "";
                field[row, 1].value = "";
                field[row, 2].value = "DataSet Engine Info:";
                field[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    field[row, 3].value = dataObject.DataSetData.DatasetEngineInfo;
                field[row, 4].value = "";
                row++;
                field[row, 0].value = "";
                field[row, 1].value = "";
                field[row, 2].value = "DataSet Vehicle Info:";
                field[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    field[row, 3].value = dataObject.DataSetData.DatasetVehicleInfo;
                field[row, 4].value = "";
                row++;
        field[row, 0].value = "";
        field[row, 1].value = "";
        field[row, 2].value = rm.GetString("OV_Loader");
        field[row, 3].value = "n.a.";
        if (dataObject.IdentificationData.DataIsValid)
          field[row, 3].value = dataObject.IdentificationData.LoaderVersion;
        field[row, 4].value   = "";
        row++;
        field[row, 0].value = "";
        field[row, 1].value = "";
        field[row, 2].value = rm.GetString("OV_SerialECU");
        field[row, 3].value = "n.a.";
        if (dataObject.IdentificationData.DataIsValid)
          field[row, 3].value = dataObject.IdentificationData.ComponentTotalControlSerialNr;
        field[row, 4].value = "";
        row++;

        // Separator row 11; posOfFaultMemoryMergeRow points here so the renderer merges it across
        // five cells.
        field[row, 0].value = "<hr>";
        field[row, 1].value = "";
        field[row, 2].value = "";
        field[row, 3].value = "";
        field[row, 4].value = "";
        row++;

        #endregion
        #region Fault-Memory-------------------------------------------

        // Icon
        field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
        // Group
        field[row, 1].value   = rm.GetString("OV_EM");
        // Filter
        field[row, 2].value   = rm.GetString("OV_Filter");
        field[row, 3].value = "";
        // Without the FilterFaultMemory service the filter description and ON/OFF value are
        // cleared, and the row shows only icon and group title.
        if (objSecurityManager.AccessReportingService(ALADINReportingService.FilterFaultMemory))
        {
          // Value
          field[row, 4].value = GetFilterInformation(VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter);
        }
        else
        {
          field[row, 2].value = "";
          field[row, 4].value = "";
        }
        field[row, 0].format.align = Alignment.center;
        field[row, 1].format  = Constant.FormatWhiteValueActive;
        row++;

        // Counters per category; nbtotal is incremented alongside the others but is not written
        // into the grid.
        uint nbtotal = 0;
        uint nbf = 0;
        uint nbm = 0;
        uint nbw = 0;
        uint nbn = 0;
        // When event memory data is invalid or the event array is null, all counters stay 0, and
        // the rows below print "n.a." instead of these counts.
        if (dataObject.EventMemory.DataIsValid)
        {
          if (dataObject.EventMemory.ArrayOfEvents != null)
          {
            // Column 5 of each event row holds the priority. A priority is counted only when the
            // filter flag for that priority is set. Priorities 1 and 2 are counted as faults, 3
            // and 4 as malfunctions, 5, 6 and 8 as notes, and 7 as early warnings; any other value
            // is not counted. Example with all flags set and priorities 1, 3, 7, 7: nbf = 1, nbm =
            // 1, nbw = 2, nbn = 0.
            for (int a = 0; a < dataObject.EventMemory.ArrayOfEvents.GetLength(0); a++)
            {
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 1) // prio 1
                {                
                  nbf++;
                  nbtotal++;
                }
              }
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 2)
                {
                  nbf++;
                  nbtotal++;
                }
              }
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 3)
                {
                  nbm++;
                  nbtotal++;
                }
              }
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 4)
                {
                  nbm++;
                  nbtotal++;
                }
              }
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 5)
                {
                  nbn++;
                  nbtotal++;
                }
              }
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 6)
                {
                  nbn++;
                  nbtotal++;
                }
              }
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 8)
                {
                  nbn++;
                  nbtotal++;
                }
              }
              // The Prio7 check comes after Prio8; each check tests a different priority value, so
              // the order does not change any count.
              if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7)
              {
                if (dataObject.EventMemory.ArrayOfEvents[a, 5] == 7)
                {
                  nbw++;
                  nbtotal++;
                }
              }
            }
          }
        }
        
        // Icon
        field[row, 0].value   = "";
        // Group
        field[row, 1].value   = "";
        // Number
        field[row, 2].value   = rm.GetString("OV_ECU");
        field[row, 3].value = "";
        // Value
        field[row, 4].value   = "n.a.";
        if (dataObject.EventMemory.DataIsValid)
        {
          // The deletion state comes from StatusNumberOfCurrentEvents, independent of the filtered
          // counts: zero current events shows "deleted", any other number "not deleted".
          if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0)
            field[row, 4].value = GetOverviewStatus(OverviewStatus.Deleted);
          else
            field[row, 4].value = GetOverviewStatus(OverviewStatus.NotDeleted);
        }
        row++;

        // Icon
        field[row, 0].value   = "";
        // Group
        field[row, 1].value   = "";
        // Number
        field[row, 2].value   = rm.GetString("OV_Faults");
        field[row, 3].value   = "n.a.";
        // Value
        if (dataObject.EventMemory.DataIsValid)
          field[row, 3].value   = nbf.ToString();
        field[row, 4].value   = "";
        row++;

        // Icon
        field[row, 0].value   = "";
        // Group
        field[row, 1].value   = "";
        // Number
        field[row, 2].value   = rm.GetString("OV_Malfunctions");
        field[row, 3].value   = "n.a.";
        // Value
        if (dataObject.EventMemory.DataIsValid)
          field[row, 3].value   = nbm.ToString();
        field[row, 4].value   = "";
        row++;

        // Icon
        field[row, 0].value   = "";
        // Group
        field[row, 1].value   = "";
        // Number
        field[row, 2].value   = rm.GetString("OV_EarlyWarn");
        field[row, 3].value   = "n.a.";
        // Value
        if (dataObject.EventMemory.DataIsValid)
          field[row, 3].value   = nbw.ToString();
        field[row, 4].value   = "";
        row++;

        // Icon
        field[row, 0].value   = "";
        // Group
        field[row, 1].value   = "";
        // Number
        field[row, 2].value   = rm.GetString("OV_Notes");
        field[row, 3].value   = "n.a.";
        // Value
        if (dataObject.EventMemory.DataIsValid)
          field[row, 3].value   = nbn.ToString();
        field[row, 4].value   = "";
        row++;

        field[row, 0].value = "<hr>";
        field[row, 1].value = "";
        field[row, 2].value = "";
        field[row, 3].value = "";
        field[row, 4].value = "";
        row++;

        #endregion
        #region RunTimeData--------------------------------------------

        // Stays null unless the OpDataOverview service is granted and the runtime data is valid;
        // every key figure row then falls back to "n.a.".
        DIWAKeyFigues runtimeData = null;

        // Reused at the end as the length of the merge row array, not as a runtime data count.
        int mergePossibilityRuntimedata = 0;

        if (objSecurityManager.AccessReportingService(ALADINReportingService.OpDataOverview))
        {
          writeRuntimedataMergeEntry = true;
          // row - 1 is the separator written just before this section, i.e. the row the renderer
          // merges.
          posOfRuntimedataMergeRow   = row - 1;

          // read relevanzindices
          if (dataObject.RuntimeData.DataIsValid)
          {
            KeyFigureManager kfm = new KeyFigureManager();
            // DataFields[0] and DataFields[7] are passed as stored, and the project type is always
            // the standard type here, unlike the intern info section, which chooses it from the
            // transmission version.
            runtimeData = kfm.GetDIWAKeyFigures(dataObject.RuntimeData.DataFields[0], dataObject.RuntimeData.DataFields[7], VALLAREX.DiagnosticLayer.Defines.ProjectTyp.e_WTEC_P_standard);
          }

          // Icon
          field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
          // Group
          field[row, 1].value = rm.GetString("OV_Indices");
          // Number
          field[row, 2].value = rm.GetString("OV_TotalMiles");
          // Each key figure row shows value and unit separated by a space, and only when
          // E300keyData reports valid data.
          field[row, 3].value = "n.a.";
          if (runtimeData != null)
          {
            if (runtimeData.E300keyData.DataIsValid)
              field[row, 3].value   = runtimeData.E300keyData.TotalMileage.FormatedValue + " " + runtimeData.E300keyData.TotalMileage.FormatedUnit;
          }
          // Value
          field[row, 4].value   = "";

          field[row, 0].format.align = Alignment.center;
          field[row, 1].format  = Constant.FormatWhiteValueActive;

          row++;

          // Icon
          field[row, 0].value = "";
          // Group
          field[row, 1].value = "";
          // Number
          field[row, 2].value = rm.GetString("OV_MilesDB");
          field[row, 3].value = "n.a.";
          if (runtimeData != null)
          {
            if (runtimeData.E300keyData.DataIsValid)
              field[row, 3].value = dataObject.UploadInformationData.MileageDashBoard;
          }
          // Value
          field[row, 4].value = "";
          row++;

          // Icon
          field[row, 0].value = "";
          // Group
          field[row, 1].value = "";
          // Number
          field[row, 2].value = rm.GetString("OV_MilesCAN");
          // Value

          // ODO meter from Ecu
          int countSidValues = dataObject.SIDData.SIDValues.Count;
          // Searches for the SID entry whose request text is exactly "21 1D"; if several match,
          // the loop keeps the last one.
          LID_SID_DataValue sidValue = null;
          for (int x = 0; x < countSidValues; x++)
          {
            if(dataObject.SIDData.SIDValues[x].Request == "21 1D")
            {
              sidValue = dataObject.SIDData.SIDValues[x];
            }
          }
          if (sidValue != null)
          {
            // A positive response is decoded from its space-separated byte tokens 6 to 9, joined
            // into one hex string and read big-endian as a 32-bit value. Example: tokens "00 01 86
            // A0" give 0x000186A0 = 100000, and 100000 / 1000 = 100, printed as "100 km". Integer
            // division drops the remainder, so 123456 becomes 123.
            if (sidValue.ResponseTyp == VALLAREX.DiagnosticLayer.Defines.ResponseTyp.Positive)
            { 
              string[] subStrBlocks = sidValue.Response.Split(' ');
              // A positive response with fewer than ten tokens shows "n.a." directly, without
              // trying the SmartBox mileage.
              if (subStrBlocks.Length >= 10)
              {
                string workValues = subStrBlocks[6] + subStrBlocks[7] + subStrBlocks[8] + subStrBlocks[9];
                uint workValint = VALLAREX.BasicApplicationLayer.Converter.Converter.sHex2UINT32(workValues, VALLAREX.BasicApplicationLayer.Converter.Endian.e_BigEndian);
                field[row, 3].value = (workValint / 1000).ToString("##,#") + " km";
              }
              else
              {
                field[row, 3].value = "n.a.";
              }
            }
            // from smartbox
            else if (dataObject.SmartBoxInfoData.Mileage > 0)
            {
              field[row, 3].value = (dataObject.SmartBoxInfoData.Mileage / 1000).ToString("##,#") + " km";
            }
            else
            {
              field[row, 3].value = "n.a.";
            }        
          }
          else if (dataObject.SmartBoxInfoData.Mileage > 0)
          {
            field[row, 3].value = (dataObject.SmartBoxInfoData.Mileage / 1000).ToString("##,#") + " km";
          }
          else
          {
            field[row, 3].value = "n.a.";
          }
          field[row, 4].value = "";
          row++;

          // Icon
          field[row, 0].value = "";
          // Group
          field[row, 1].value = "";
          // Number
          field[row, 2].value = rm.GetString("OV_OpTime");
          field[row, 3].value = "n.a.";
          // Value
          if (runtimeData != null)
          {
            if (runtimeData.E300keyData.DataIsValid)
              field[row, 3].value = runtimeData.E300keyData.TotalTime.FormatedValue + " " + runtimeData.E300keyData.TotalTime.FormatedUnit;
          }
          // OverviewStatus.Empty has no case in GetOverviewStatus, so this status cell shows
          // "---".
          field[row, 4].value = this.GetOverviewStatus(OverviewStatus.Empty);
          row++;

          // Icon
          field[row, 0].value = "";
          // Group
          field[row, 1].value = "";
          // Number
          field[row, 2].value = rm.GetString("OV_AvgSpeed");
          field[row, 3].value = "n.a.";
          // Value
          if (runtimeData != null)
          {
            if (runtimeData.E300keyData.DataIsValid)
              field[row, 3].value = runtimeData.E300keyData.AverageSpeedForwardEngaged.FormatedValue + " " + runtimeData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;
          }
          field[row, 4].value = "";
          row++;

          // Icon
          field[row, 0].value = "";
          // Group
          field[row, 1].value = "";
          // Number
          field[row, 2].value = rm.GetString("OV_OpDataVersion");
          field[row, 3].value = "n.a.";
          // Value
          if (runtimeData != null)
          {
            if (runtimeData.E300keyData.DataIsValid)
              field[row, 3].value = runtimeData.E300keyData.RuntimeVersion.ToString();
          }
          field[row, 4].value = "";
          row++;

          // Closing separator of the runtime section; it doubles as the merge row of the next
          // section that is written.
          field[row, 0].value = "<hr>";
          field[row, 1].value = "";
          field[row, 2].value = "";
          field[row, 3].value = "";
          field[row, 4].value = "";
          row++;
        }


        #endregion
        #region InternInfo---------------------------------------------
        // Without the InternInfo service the section and its separator are left out entirely, and
        // the later sections move up by two rows.
        if (objSecurityManager.AccessReportingService(ALADINReportingService.InternInfo))
        {
          writeInternInfoMergeEntry = true;
          posOfInternInfoMergeRow   = row - 1;

          field[row, 0].value   = "";
          // The group title spans two lines, joined by a line break tag from two resource strings.
          field[row, 1].value   = rm.GetString("InternInfo_Header1") + "</br>" + rm.GetString("InternInfo_Header2");
          field[row, 0].format.align = Alignment.center;
          field[row, 1].format  = Constant.FormatWhiteValueActive;

          // Null, empty and the literal "n.a." are all treated as no serial number. Any other text
          // goes through Convert.ToInt32, and a non-numeric value throws, which the outer catch
          // turns into an error message for the whole page.
          if (dataObject.IdentificationData.ComponentTransmissionSerialNr != null && dataObject.IdentificationData.ComponentTransmissionSerialNr != "" && dataObject.IdentificationData.ComponentTransmissionSerialNr != "n.a.")
          {
            InternInfoManager iiInfo = new InternInfoManager();
            int tempTransSerialNr = Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr);
            field[row, 3].value = rm.GetString("InternInfo_TS") + "</br>" + tempTransSerialNr;

            VALLAREX.DiagnosticLayer.Defines.ProjectTyp tempType;
            // A transmission version containing ".6" selects the alternative project type for the
            // lookup; any other version uses the standard type. The version must not be null at
            // this point.
            if (dataObject.IdentificationData.ComponentTransmissionVersion.Contains(".6"))
            {
              tempType = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.WTEC_P_ang_x;
            }
            else
            {
              tempType = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.e_WTEC_P_standard;
            }

            List<InternInformation> relevantIIs = iiInfo.GetRelevantInfos(tempTransSerialNr, tempType);
            // One specific named entry is kept only when the OEM equals the literal compared
            // below; for every other OEM it is removed before display.
            InternInformation specialInfo = relevantIIs.Find(x => x.Name == "II 2016-05");
            if (specialInfo != null)
            {
              if (dataObject.IdentificationData.OEM != "MAN")
              {
                relevantIIs.Remove(specialInfo);
              }
            }
            // The list is only read after the filtering above, so removing the special entry can
            // leave it empty and lead to the "not available" text.
            if (relevantIIs.Count > 0)
            {
              string iiPath = FileNameMapping.Instance.PathInternInfos;
              string tempString = "";
              string fullPath = "";
              // German builds links from the "de" folder and DescDE; every other language uses the
              // "en" folder and DescEN.
              if (language == "de")
              {
                iiPath = Path.Combine(iiPath, "de");
                foreach (InternInformation tempII in relevantIIs)
                {
                    // Each entry becomes one line "Name: description". The description is a file
                    // link when a PDF named after the entry exists in the language folder, and
                    // plain text otherwise.
                    fullPath = Path.Combine(iiPath, tempII.Name + ".pdf");
                    if (File.Exists(fullPath))
                    {
                      tempString += tempII.Name + ": " + "<a target='_blank' href='File:///" + fullPath + " ' >" + tempII.DescDE + "</a></br>";
                    }
                    else
                    {
                      tempString += tempII.Name + ": " + tempII.DescDE + "</br>";
                    }
                }
              }
              else
              {
                iiPath = Path.Combine(iiPath, "en");
                foreach (InternInformation tempII in relevantIIs)
                {
                    fullPath = Path.Combine(iiPath, tempII.Name + ".pdf");
                    if (File.Exists(fullPath))
                    {
                      tempString += tempII.Name + ": " + "<a href='File:///" + fullPath + " ' target='blank' >" + tempII.DescEN + "</a></br>";
                    }
                    else
                    {
                      tempString += tempII.Name + ": " + tempII.DescEN + "</br>";
                    }
                }
              }
              // The transmission serial number line in column 3 was already written before the
              // lookup, so only the description column is set here.
              field[row, 2].value = tempString;
            }
            else
            {
              field[row, 2].value = rm.GetString("InternInfo_NA");
              field[row, 3].value = rm.GetString("InternInfo_TS") + "</br>" + tempTransSerialNr;
            }
          }
          else
          {
            field[row, 2].value = rm.GetString("InternInfo_NA");
            // Unlike the other branches, no line break separates label and "n.a." here.
            field[row, 3].value = rm.GetString("InternInfo_TS") + "n.a.";
          }
          field[row, 4].value   = "";
          row++;

          field[row, 0].value = "<hr>";
          field[row, 1].value = "";
          field[row, 2].value = "";
          field[row, 3].value = "";
          field[row, 4].value = "";
          row++;
        }
        #endregion
        #region Adaption-----------------------------------------------
        // The adaption analysis is computed whenever the service is granted, even if the adaption
        // data is invalid; its status is only used when DataIsValid is true.
        if (objSecurityManager.AccessReportingService(ALADINReportingService.AdaptionDataOverview))
        {
          writeAdaptionData = true;
          posOfAdaptionDataMergeRow = row - 1;

          DIWAAdaptionManager adapMan = new DIWAAdaptionManager();
          DIWAAdaptionAnalysis adapResult = adapMan.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);
          // Icon
          field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
          // Group
          field[row, 1].value   = rm.GetString("OV_Adapt");
          // Number
          field[row, 2].value   = "";
          // Value
          field[row, 3].value   = "";
          // Status
          field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.NotAvailable);
          // The status starts as "n.a." and is replaced only for valid data with one of the four
          // known analysis states; any other state leaves "n.a.".
          if (dataObject.AdaptionData.DataIsValid)
          {
            if(adapResult.Status == DIWAAdaptionStatus.e_Error)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.Error);
            else if (adapResult.Status == DIWAAdaptionStatus.e_Warning)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.Warning);
            else if (adapResult.Status == DIWAAdaptionStatus.e_NA)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.NotAvailable);
            else if (adapResult.Status == DIWAAdaptionStatus.e_Okay)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.OK);
          }

          field[row, 0].format.align = Alignment.center;
          field[row, 1].format  = Constant.FormatWhiteValueActive;
          row++;

          field[row, 0].value = "<hr>";
          field[row, 1].value = "";
          field[row, 2].value = "";
          field[row, 3].value = "";
          field[row, 4].value = "";
          row++;
        }
        #endregion
        #region Scourcer-----------------------------------------------
        // The icon depends on DataIsAvailable, while the status depends on DataIsValid, so an
        // active icon can appear next to an "n.a." status.
        if (objSecurityManager.AccessReportingService(ALADINReportingService.Scourcer))
        {
          writeScourcerData = true;
          posOfScourcerMergeRow = row - 1;

          // Icon
          if (dataObject.ScourcerData.DataIsAvailable)
            field[row, 0].value = this.GetActivationSwitchImage(ActivationSwitch.Activ);
          else
            field[row, 0].value = this.GetActivationSwitchImage(ActivationSwitch.NotActive);
          // Group
          field[row, 1].value   = rm.GetString("OV_Scourcer");
          // Number
          field[row, 2].value   = rm.GetString("OV_Protocol");
          // Value
          field[row, 3].value   = dataObject.ScourcerData.CANProtocol.ToString();
          // "n.a." is used when the data is invalid; for valid data every state other than error,
          // warning and OK also maps to "n.a.".
          field[row, 4].value   = "n.a.";
          if (dataObject.ScourcerData.DataIsValid)
          {
            if (dataObject.ScourcerData.ScourcerState == ScourcerState.e_Error)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.Error);
            else if (dataObject.ScourcerData.ScourcerState == ScourcerState.e_Warning)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.Warning);
            else if (dataObject.ScourcerData.ScourcerState == ScourcerState.e_OK)
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.OK);
            else
              field[row, 4].value = this.GetOverviewStatus(OverviewStatus.NotAvailable);
          }

          field[row, 0].format.align = Alignment.center;
          field[row, 1].format  = Constant.FormatWhiteValueActive;
          row++;

          field[row, 0].value = "<hr>";
          field[row, 1].value = "";
          field[row, 2].value = "";
          field[row, 3].value = "";
          field[row, 4].value = "";
          row++;
        }
        #endregion
        #region EOL----------------------------------------------------
        if (objSecurityManager.AccessReportingService(ALADINReportingService.EOLConfiguration))
        {
          writeEOLInfoMergeEntry = true;
          posOfEOLInfoMergeRow = row - 1;

          // The EOL configuration is only evaluated when SID data is valid and the ECU software
          // version is at least 50800; below that threshold the icon is inactive and the status
          // "n.a.".
          if (dataObject.SIDData.DataIsValid && dataObject.SoftwareVersion >= 50800)
          {
            EOLManager eolManager = new EOLManager();
            // The EOL data is decoded from the full SID value list with the standard project type.
            EOLConfiguration eolConfig = eolManager.GetEOLData(dataObject.SIDData.SIDValues, VALLAREX.DiagnosticLayer.Defines.ProjectTyp.e_WTEC_P_standard);

            // Icon
            field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
            // Group
            field[row, 1].value   = rm.GetString("OV_Eol");
            // Number
            field[row, 2].value   = "";
            // Value
            field[row, 3].value   = "";

            // When the decoded configuration is not OK the row is rebuilt with an inactive icon
            // and "n.a." status.
            if (eolConfig.DataIsOk)
            {
              // eol analyzation
              if (eolConfig.EOLValidSoftwareSerialized <= dataObject.SoftwareVersion)
              {
                if (eolConfig.EOLisConfigured)
                  field[row, 4].value = this.GetOverviewStatus(OverviewStatus.Changes);
                else
                  field[row, 4].value = this.GetOverviewStatus(OverviewStatus.NoChanges);
              }
              else
              {
                // the eol value field is not checked if it is old
                field[row, 3].value = rm.GetString("OV_EolOld");
                field[row, 4].value = this.GetOverviewStatus(OverviewStatus.NotAvailable);
              }

              field[row, 0].format.align = Alignment.center;
              field[row, 1].format  = Constant.FormatWhiteValueActive;
            }
            else
            {
              // Icon
              field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.NotActive);
              // Group
              field[row, 1].value   = rm.GetString("OV_Eol");
              // Number
              field[row, 2].value   = "";
              // Value
              field[row, 3].value   = "";
              field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.NotAvailable);


              field[row, 0].format.align = Alignment.center;
              field[row, 1].format  = Constant.FormatWhiteValueActive;
            }
          }
          else
          {
            // Icon
            if (dataObject.SoftwareVersion >= 50800)
              field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
            else
              field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.NotActive);
            // Group
            field[row, 1].value   = rm.GetString("OV_Eol");
            // Number
            field[row, 2].value   = "";
            // Value
            field[row, 3].value   = "";
            field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.NotAvailable);


            field[row, 0].format.align = Alignment.center;
            field[row, 1].format  = Constant.FormatWhiteValueActive;
          }

          // Every EOL branch writes exactly one row, so the separator always follows directly.
          row++;

          field[row, 0].value = "<hr>";
          field[row, 1].value = "";
          field[row, 2].value = "";
          field[row, 3].value = "";
          field[row, 4].value = "";
          row++;
        }
        #endregion
        #region SPconfiguration----------------------------------------
        // Every branch of this section writes four rows before the separator, keeping the SP block
        // at five rows regardless of data validity, which the 44-row sizing depends on.
        if (objSecurityManager.AccessReportingService(ALADINReportingService.SPConfiguration))
        {
          writeSPConfiugrationMergeEntry = true;
          posOfSPConfiguratioMergeRow = row - 1;

          if (dataObject.SIDData.DataIsValid)
          {
            // Icon
            field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);

            DIWASPManager spConfigMan = new DIWASPManager();
            // The SP configuration is decoded from the SID data; DataIsValid on the result decides
            // between real values and "n.a." rows.
            DIWASPConfiguration spConfigData = spConfigMan.GetDIWASPConfiguration(dataObject.SIDData);
            if (spConfigData.DataIsValid)
            {
              // Group
              field[row, 1].value   = rm.GetString("OV_SP");
              // Number
              field[row, 2].value   = rm.GetString("OV_SpOpen");
              // Each connection type (open, GND, 24 V) shows the first of SP1 to SP6 that is
              // active, checked in ascending order; if none is active it shows "n.a.".
              if (spConfigData.ConfigurationOPEN.SP1 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 1";
              else if (spConfigData.ConfigurationOPEN.SP2 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 2";
              else if (spConfigData.ConfigurationOPEN.SP3 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 3";
              else if (spConfigData.ConfigurationOPEN.SP4 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 4";
              else if (spConfigData.ConfigurationOPEN.SP5 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 5";
              else if (spConfigData.ConfigurationOPEN.SP6 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 6";
              else
                field[row, 3].value = "n.a.";
              // Value
              field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.Empty);

              field[row, 0].format.align = Alignment.center;
              field[row, 1].format  = Constant.FormatWhiteValueActive;
              row++;

              // Icon
              field[row, 0].value   = "";
              // Group
              field[row, 1].value   = "";
              // Number
              field[row, 2].value   = rm.GetString("OV_SpGnd");
              if (spConfigData.ConfigurationGND.SP1 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 1";
              else if (spConfigData.ConfigurationGND.SP2 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 2";
              else if (spConfigData.ConfigurationGND.SP3 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 3";
              else if (spConfigData.ConfigurationGND.SP4 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 4";
              else if (spConfigData.ConfigurationGND.SP5 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 5";
              else if (spConfigData.ConfigurationGND.SP6 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 6";
              else
                field[row, 3].value = "n.a.";
              // Value
              field[row, 4].value   = "";
              row++;

              // Icon
              field[row, 0].value   = "";
              // Group
              field[row, 1].value   = "";
              // Number
              field[row, 2].value   = rm.GetString("OV_SpV");
              if (spConfigData.ConfigurationV24.SP1 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 1";
              else if (spConfigData.ConfigurationV24.SP2 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 2";
              else if (spConfigData.ConfigurationV24.SP3 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 3";
              else if (spConfigData.ConfigurationV24.SP4 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 4";
              else if (spConfigData.ConfigurationV24.SP5 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 5";
              else if (spConfigData.ConfigurationV24.SP6 == DIWAECUSwitchStates.e_Active)
                field[row, 3].value = "SP 6";
              else
                field[row, 3].value = "n.a.";
              // Value
              field[row, 4].value   = "";
              // The switch position row sets only columns 2 and 3; the other cells keep the
              // defaults from the initialization loop.
              row++;

              
              // Number
              field[row, 2].value = rm.GetString("OV_SpSwitch");
              // Any switch position other than GND, open and +24V is shown as "n.a.".
              if (spConfigData.SPPosition == DIWASPPosition.e_Gnd)
                field[row, 3].value = "GND";
              else if (spConfigData.SPPosition == DIWASPPosition.e_Open)
                field[row, 3].value = "open";
              else if (spConfigData.SPPosition == DIWASPPosition.e_24V)
                field[row, 3].value = "+24V";
              else
                field[row, 3].value = "n.a.";
              row++;
            }
            else
            {
              // Group
              field[row, 1].value   = rm.GetString("OV_SP");
              // Number
              field[row, 2].value   = rm.GetString("OV_SpOpen");
              // Invalid decoded SP data still keeps the labels of all four rows and only replaces
              // the values with "n.a.".
              field[row, 3].value   = "n.a.";
              // Value
              field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.NotAvailable);

              field[row, 0].format.align = Alignment.center;
              field[row, 1].format  = Constant.FormatWhiteValueActive;
              row++;


              // Icon
              field[row, 0].value   = "";
              // Group
              field[row, 1].value   = "";
              // Number
              field[row, 2].value   = rm.GetString("OV_SpGnd");
              field[row, 3].value   = "n.a.";
              // Value
              field[row, 4].value   = "";
              row++;

              // Icon
              field[row, 0].value   = "";
              // Group
              field[row, 1].value   = "";
              // Number
              field[row, 2].value   = rm.GetString("OV_SpV");
              field[row, 3].value   = "n.a.";
              // Value
              field[row, 4].value   = "";
              row++;


              // Number
              field[row, 2].value = rm.GetString("OV_SpSwitch");
              field[row, 3].value = "n.a.";
              row++;
            }
          }
          else
          {
            // Icon
            field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
            // Group
            field[row, 1].value   = rm.GetString("OV_SP");
            // Number
            field[row, 2].value   = "";
            // Value
            field[row, 3].value   = "";
            field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.NotAvailable);

            field[row, 0].format.align = Alignment.center;
            field[row, 1].format  = Constant.FormatWhiteValueActive;
            row++;
            
            // Icon
            field[row, 0].value   = "";
            // Group
            field[row, 1].value   = "";
            // Number
            field[row, 2].value   = "";
            // Value
            field[row, 3].value   = "";
            field[row, 4].value   = "";
            row++;

            // Icon
            field[row, 0].value = "";
            // Group
            field[row, 1].value = "";
            // Number
            field[row, 2].value = "";
            // Value
            field[row, 3].value = "";
            field[row, 4].value = "";
            row++;

            // Icon
            field[row, 0].value = "";
            // Group
            field[row, 1].value = "";
            // Number
            field[row, 2].value = "";
            // Value
            field[row, 3].value = "";
            field[row, 4].value = "";
            row++;
          }

          field[row, 0].value = "<hr>";
          field[row, 1].value = "";
          field[row, 2].value = "";
          field[row, 3].value = "";
          field[row, 4].value = "";
          row++;
        }
        #endregion
        #region GPS----------------------------------------------------
        // The GPS separator index is captured unconditionally because the GPS section is always
        // written and always has a merge entry.
        posOfGPSMergeRow  = row - 1;

        // Valid GPS data prints degrees, minutes, seconds (always two decimals, e.g. 7.5 becomes
        // "07.50") and direction, plus a map link built from the data object's map URL.
        if (dataObject.GPS.DataIsValid)
        {
          // Icon
          field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
          // Group
          field[row, 1].value   = rm.GetString("OV_GPS");
          // Number
          field[row, 2].value   = rm.GetString("OV_Long");
          // Value
          field[row, 3].value   = dataObject.GPS.DegreeOfLongitude.ToString() + "°  "
                                  + dataObject.GPS.MinutesOfLongitude.ToString() + "'   "
                                  + dataObject.GPS.SecondsOfLongitude.ToString("00.00") + "  "
                                  + dataObject.GPS.DirectionOfLongitude.ToString();
          // The status here is the literal "OK", not a localized text from GetOverviewStatus.
          field[row, 4].value   = "OK";

          field[row, 0].format.align = Alignment.center;
          field[row, 1].format  = Constant.FormatWhiteValueActive;
          row++;

          // Icon
          field[row, 0].value   = "";
          // Group
          field[row, 1].value   = "";
          // Number
          field[row, 2].value   = rm.GetString("OV_Lat");
          // Value
          field[row, 3].value   = dataObject.GPS.DegreeOfLatitude.ToString() + "°  "
                                  + dataObject.GPS.MinutesOfLatitude.ToString() + "'   "
                                  + dataObject.GPS.SecondsOfLatitude.ToString("00.00") + "  "
                                  + dataObject.GPS.DirectionOfLatitude.ToString();
          field[row, 4].value   = "";
          row++;

          // Icon
          field[row, 0].value   = "";
          // Group
          field[row, 1].value   = "";
          // Number
          field[row, 2].value   = rm.GetString("OV_Maps");
          // Value
          field[row, 3].value   = "<a href='" + dataObject.GPS.BingMapsString + "' target='_blank'  >Map</a>";
          field[row, 4].value   = "";
          row++;
        }
        else
        {
          // Without GPS but with valid SmartBox info, the section is active and "OK" while all
          // three values show "n.a.".
          if (dataObject.SmartBoxInfoData.DataIsValid)
          {
            // Icon
            field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.Activ);
            // Group
            field[row, 1].value   = rm.GetString("OV_GPS");
            // Number
            field[row, 2].value   = rm.GetString("OV_Long");
            // Value
            field[row, 3].value   = "n.a.";
            field[row, 4].value   = "OK";

            field[row, 0].format.align = Alignment.center;
            field[row, 1].format  = Constant.FormatWhiteValueActive;
            row++;

            // Icon
            field[row, 0].value   = "";
            // Group
            field[row, 1].value   = "";
            // Number
            field[row, 2].value   = rm.GetString("OV_Lat");
            // Value
            field[row, 3].value   = "n.a.";
            field[row, 4].value   = "";
            row++;

            // Icon
            field[row, 0].value   = "";
            // Group
            field[row, 1].value   = "";
            // Number
            field[row, 2].value   = rm.GetString("OV_Maps");
            // Value
            field[row, 3].value   = "n.a.";
            field[row, 4].value   = "";
            row++;
          }
          else
          {
            // Icon
            field[row, 0].value   = this.GetActivationSwitchImage(ActivationSwitch.NotActive);
            // Group
            field[row, 1].value   = rm.GetString("OV_GPS");
            // Number
            field[row, 2].value   = rm.GetString("OV_Long");
            // Value
            field[row, 3].value   = "n.a.";
            field[row, 4].value   = this.GetOverviewStatus(OverviewStatus.Empty);

            field[row, 0].format.align = Alignment.center;
            field[row, 1].format  = Constant.FormatWhiteValueActive;
            row++;

            // Icon
            field[row, 0].value   = "";
            // Group
            field[row, 1].value   = "";
            // Number
            field[row, 2].value   = rm.GetString("OV_Lat");
            // Value
            field[row, 3].value   = "n.a.";
            field[row, 4].value   = "";
            row++;

            // Icon
            field[row, 0].value   = "";
            // Group
            field[row, 1].value   = "";
            // Number
            field[row, 2].value   = rm.GetString("OV_Maps");
            // Value
            field[row, 3].value   = "n.a.";
            field[row, 4].value   = "";
            row++;
          }
        }
        // This separator is the merge row of the comment section, captured below as row - 1.
        field[row, 0].value = "<hr>";
        field[row, 1].value = "";
        field[row, 2].value = "";
        field[row, 3].value = "";
        field[row, 4].value = "";
        row++;
        #endregion
        #region Comments-----------------------------------------------

        posOfCommentMergeRow = row - 1;
        
        field[row, 1].value   = rm.GetString("OV_Comment");
        // A comment is shown only for valid upload information whose user text is neither the
        // error marker, nor the not-available marker, nor blank after trimming.
        if (dataObject.UploadInformationData.DataIsValid && dataObject.UploadInformationData.UserInformation != BasicApplicationLayer.Defines.Constants.strError && dataObject.UploadInformationData.UserInformation != BasicApplicationLayer.Defines.Constants.strNotAvailable && dataObject.UploadInformationData.UserInformation.Trim() != "")
        {
          field[row, 0].value = this.GetActivationSwitchImage(ActivationSwitch.Activ);
          // The text is HTML-encoded first and the line break marker is replaced afterwards, so
          // the inserted <br> tags stay markup while everything the user typed is escaped.
          field[row, 2].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.UserInformation).Replace("upLINEfeed", "<br>");
        }
        else
        {
          field[row, 0].value = this.GetActivationSwitchImage(ActivationSwitch.NotActive);
          field[row, 2].value = "";
        }

        field[row, 3].value   = "";
        field[row, 4].value   = "";
        
        field[row, 0].format.align = Alignment.center;
        field[row, 1].format  = Constant.FormatWhiteValueActive;
        // The group title is aligned to the top because the comment text can span several lines.
        field[row, 1].format.valign = Valignment.top;
        row++;

        #endregion

        #region MergeRows----------------------------------------------
        // Three entries are always present (fault memory, GPS and comment), and each optional
        // section written adds one. Example: with only OpDataOverview and Scourcer granted the
        // array has 5 entries.
        mergePossibilityRuntimedata = 3;
        if (writeRuntimedataMergeEntry) mergePossibilityRuntimedata++;
        if (writeInternInfoMergeEntry) mergePossibilityRuntimedata++;
        if (writeAdaptionData) mergePossibilityRuntimedata++;
        if (writeScourcerData) mergePossibilityRuntimedata++;
        if (writeEOLInfoMergeEntry) mergePossibilityRuntimedata++;
        if (writeSPConfiugrationMergeEntry) mergePossibilityRuntimedata++;
        
        HtmlTabMergeRow[] htmlMergeRows = new HtmlTabMergeRow[mergePossibilityRuntimedata];
        // wField is advanced once per entry in the same order the array size was counted, so the
        // comment entry always lands in the last slot.
        int wField = 0;

        // Every merge entry starts at column 0 and covers five cells, spanning the separator line
        // across columns 0 to 4.
        htmlMergeRows[wField].row = posOfFaultMemoryMergeRow;
        htmlMergeRows[wField].startpos = 0;
        htmlMergeRows[wField].NumberOfCells = 5;
        wField++;

        if (writeRuntimedataMergeEntry)
        {
          htmlMergeRows[wField].row = posOfRuntimedataMergeRow;
          htmlMergeRows[wField].startpos = 0;
          htmlMergeRows[wField].NumberOfCells = 5;
          wField++;
        }

        if (writeInternInfoMergeEntry)
        {
          htmlMergeRows[wField].row = posOfInternInfoMergeRow;
          htmlMergeRows[wField].startpos = 0;
          htmlMergeRows[wField].NumberOfCells = 5;
          wField++;
        }

        if (writeAdaptionData)
        {
          htmlMergeRows[wField].row = posOfAdaptionDataMergeRow;
          htmlMergeRows[wField].startpos = 0;
          htmlMergeRows[wField].NumberOfCells = 5;
          wField++;
        }
        if (writeScourcerData)
        {
          htmlMergeRows[wField].row = posOfScourcerMergeRow;
          htmlMergeRows[wField].startpos = 0;
          htmlMergeRows[wField].NumberOfCells = 5;
          wField++;
        }
        if (writeEOLInfoMergeEntry)
        {
          htmlMergeRows[wField].row = posOfEOLInfoMergeRow;
          htmlMergeRows[wField].startpos = 0;
          htmlMergeRows[wField].NumberOfCells = 5;
          wField++;
        }
        if (writeSPConfiugrationMergeEntry)
        {
          htmlMergeRows[wField].row = posOfSPConfiguratioMergeRow;
          htmlMergeRows[wField].startpos = 0;
          htmlMergeRows[wField].NumberOfCells = 5;
          wField++;
        }

        htmlMergeRows[wField].row = posOfGPSMergeRow;
        htmlMergeRows[wField].startpos = 0;
        htmlMergeRows[wField].NumberOfCells = 5;
        wField++;

        htmlMergeRows[wField].row = posOfCommentMergeRow;
        htmlMergeRows[wField].startpos = 0;
        htmlMergeRows[wField].NumberOfCells = 5;
        #endregion

        // The whole grid is rendered together with the merge list in one call; the resulting
        // string is stored in the inherited content field that CreatePage writes.
        strHTMLCodeContent = HTMLWriter.Table(field, 0, 0, 100, true, htmlMergeRows).ToString();
      }
      catch (Exception ex)
      {
        objLogger.Log(ex);

        // Any exception during evaluation discards the partly filled grid and leaves only a
        // localized error message with an attention image as the page content.
        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Message).ToString();
      }
    }

    /// <summary>
    /// Gets the overview status.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The status or not available.</returns>
    private string GetOverviewStatus(OverviewStatus value)
    {
      // All localized texts are loaded on every call, even though only one of them is returned.
      string deleted = rm.GetString("OV_Deleted");
      string notDeleted = rm.GetString("OV_NotDeleted");
      string ok = rm.GetString("OV_Ok");
      string warning = rm.GetString("OV_Warning");
      string error = rm.GetString("OV_Error");
      string changes = rm.GetString("OV_Changes");
      string nochanges = rm.GetString("OV_NoChanges");
      // NotAvailable is the fixed text "n.a." rather than a resource string, matching the literal
      // used throughout the grid.
      string na = "n.a.";

      switch (value)
      {
        case OverviewStatus.Changes:        return changes;
        case OverviewStatus.NoChanges:      return nochanges;
        case OverviewStatus.Deleted:        return deleted;
        case OverviewStatus.NotDeleted:     return notDeleted;
        case OverviewStatus.OK:             return ok;
        case OverviewStatus.Error:          return error;
        case OverviewStatus.Warning:        return warning;
        case OverviewStatus.NotAvailable:   return na;
        // Values without a case, such as OverviewStatus.Empty, return "---".
        default:                            return "---";
      }
    }

    /// <summary>
    /// Gets the filter information.
    /// </summary>
    /// <param name="filterValue">The filter value.</param>
    /// <returns>The filter status is filter npm is ON/OFF.</returns>
    private string GetFilterInformation(CustomeEventMemory filterValue)
    {
      // count of all filter values
      bool filterIsActive = false;
      // The filter counts as ON if at least one of the eight priority flags is set; only when all
      // eight are cleared does it return OFF.
      if (filterValue.Prio1) filterIsActive = true;
      if (filterValue.Prio2) filterIsActive = true;
      if (filterValue.Prio3) filterIsActive = true;
      if (filterValue.Prio4) filterIsActive = true;
      if (filterValue.Prio5) filterIsActive = true;
      if (filterValue.Prio6) filterIsActive = true;
      if (filterValue.Prio7) filterIsActive = true;
      if (filterValue.Prio8) filterIsActive = true;

      // switch ON or OFF
      string status_on  = "ON";
      string status_off = "OFF";
      if (filterIsActive)
        return status_on;
      else
        return status_off;
    }

    /// <summary>
    /// Gets the activation switch image.
    /// </summary>
    /// <param name="value">The value of the activation switch.</param>
    /// <returns>The image tag with the image.</returns>
    private string GetActivationSwitchImage(ActivationSwitch value)
    {
      string strImageActive   = "SelectON.gif";
      string strImageInactive = "SelectOFF.gif";

      // Both image paths are built from the inherited strPathHTMLImages on every call, before the
      // requested one is chosen.
      strImageActive   = Path.Combine(strPathHTMLImages, strImageActive);
      strImageInactive = Path.Combine(strPathHTMLImages, strImageInactive);

      // The tags reference the images by local file URL, so the page displays them only where that
      // image folder is reachable.
      strImageActive   = "<img src='File:///" + strImageActive + "' alt='active' >";
      strImageInactive = "<img src='File:///" + strImageInactive + "' alt='inactive' >";

      switch (value)
      {
        case ActivationSwitch.Activ:        return strImageActive;
        case ActivationSwitch.NotActive:    return strImageInactive;
      }
      // Reached only for numeric values outside the two defined enum members.
      return "---";
    }

    #endregion
  }
}
