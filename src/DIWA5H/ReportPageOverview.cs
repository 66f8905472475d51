/*
 * Builds the HTML overview page of a DIWA5H report from a KWP_DIWA5H_ECUFile. CreatePage creates
 * the page header, calls CreateOverviewContent to fill the table, then writes the page file and
 * returns a success or I/O-error result. CreateOverviewContent fills a fixed 44 by 6 grid of
 * HtmlTabField cells row by row, using one running row counter, for sections on identification,
 * event memory, key figures, internal information, adaption, Scourcer, EOL, SP, GPS and comment.
 * Several of those sections appear only when the security manager grants the matching reporting
 * service. Each section after identification starts below a separator row whose index is recorded,
 * so the grid can be rendered with those rows merged across five cells. Paths, the resource
 * manager, logger, security manager and the generated HTML strings are fields not declared in this
 * class; the content string must be filled before the page is written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Net;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using VALLAREX.DiagnosticLayer.EOL;




namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Produces one overview page file per instance; the target file path is fixed by the
    /// constructor and reused by CreatePage.
    /// </summary>
    public class ReportPageOverview : ReportPage
    {

        /// <summary>
        /// Control language captured at construction. The internal-information section compares it
        /// with "de" to choose the German PDF folder and descriptions; any other value falls back
        /// to English.
        /// </summary>
        private string language = "";

        /// <summary>
        /// Stores the report folder and the page file name derived from it, and takes a snapshot of
        /// the current control language, so a later change of that setting does not reach this
        /// instance.
        /// </summary>
        public ReportPageOverview(string path)
        {
            strPathHTMLReport = path;
            // Path.Combine joins the report folder with the overview file name from the resource
            // table; this is the file CreatePage writes.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview);

            // The setting's ToString result is stored as is; only the exact string "de" selects
            // German later.
            language = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
        }



        /// <summary>
        /// Generates and writes the overview page. On success it returns a result with
        /// ResultIsValid true; any exception that reaches this level is logged and returned as a
        /// PageIOError result carrying the exception message instead of being rethrown.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {                
                // The header generator is created per call for the overview page and this ECU
                // file, and its tab HTML is stored before the content is built.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Page_Overview, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // CreateOverviewContent catches its own exceptions and puts an error message in
                // place of the table, so a bad data object still leads to a written page.
                // Exceptions raised outside that handler, such as in the header generator or the
                // file write, end in the catch below.
                CreateOverviewContent(dataObject);          


                // Must follow CreateOverviewContent, which is what fills strHTMLCodeContent; the
                // header script JSEndCodeForHeader is passed along with the content.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // The success result sets only ResultIsValid; PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                // The exception is logged before the result is built, so the log still has the
                // full exception when only its message goes back to the caller.
                objLogger.Log(ex);

                ReportPageResult result = new ReportPageResult();
                // Every exception type is reported as a page I/O error here, whatever its cause.
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }



        #region HTML Content Erstellen


        //Methode erstellt den notwendigen HTML-Content für die Übersichtsseite
        private void CreateOverviewContent(KWP_DIWA5H_ECUFile dataObject)
        {
            // Builds the whole table in memory and assigns strHTMLCodeContent only at the end. A
            // failure part way through therefore never publishes a half-filled table: the catch
            // handler writes a warning message instead.
            try
            {
                // Grid of 44 rows by 6 columns. With every optional section granted, the row
                // counter ends at exactly 44, with the comment in row 43, so adding a row to any
                // section needs a larger array or the resulting index exception turns the page
                // into the error message. Only columns 0 to 4 receive text; column 5 keeps its
                // blank default.
                HtmlTabField[,] objTabolature = new HtmlTabField[44, 6];

                // Each saveLable flag records that an optional section was emitted, and the
                // matching intLable holds the index of the separator row just above it; both feed
                // the merge list at the end. intLable8 and intLable9, for GPS and comment, have no
                // flag because those sections are always written.
                bool saveLable1 = false;
                int intLable1 = 0;
                bool saveLable2 = false;
                int intLable2 = 0;
                bool saveLable3 = false;
                int intLable3 = 0;
                bool saveLable4 = false;
                int intLable4 = 0;
                bool saveLable5 = false;
                int intLable5 = 0;
                bool saveLable6 = false;
                int intLable6 = 0;
                int intLable8 = 0;
                int intLable9 = 0;


                // Gives every cell the white value format and empty text first, so cells a section
                // leaves untouched still render as blank, correctly formatted cells.
                for (int i = 0; i < objTabolature.GetLength(0); i++)
                {
                    for (int j = 0; j < objTabolature.GetLength(1); j++)
                    {
                        objTabolature[i, j].format = Constant.FormatWhiteValue;
                        objTabolature[i, j].value = "";
                    }
                }

                // Row 0 is the column legend: activation image, subject, description, value and
                // status, each in the bright legend format.
                objTabolature[0, 0].value = rm.GetString("OV_Activated");
                objTabolature[0, 1].value = rm.GetString("OV_Subject");
                objTabolature[0, 2].value = rm.GetString("OV_Desc");
                objTabolature[0, 3].value = rm.GetString("OV_Value");
                objTabolature[0, 4].value = rm.GetString("OV_Status"); 

                objTabolature[0, 0].format = Constant.FormatVLegendBright;
                objTabolature[0, 1].format = Constant.FormatVLegendBright;
                objTabolature[0, 2].format = Constant.FormatVLegendBright;
                objTabolature[0, 3].format = Constant.FormatVLegendBright;
                objTabolature[0, 4].format = Constant.FormatVLegendBright;


                // Index of the next free row. Every section advances it after each row it fills,
                // so the row a later section lands in depends on which earlier sections were
                // emitted.
                int intCounter = 1;

                //section ECU
                objTabolature[intCounter, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                // Each cell of the first data row starts with a line break, which puts a blank
                // line between the legend and the identification block.
                objTabolature[intCounter, 1].value = "<br>" + rm.GetString("OV_Ident");
                objTabolature[intCounter, 2].value = "<br>" + rm.GetString("OV_OEM");
                objTabolature[intCounter, 3].value = "<br>" + dataObject.IdentificationData.OEM;
                // The OEM row's status uses Empty, which GetOverviewStatus has no case for, so the
                // cell shows "---".
                objTabolature[intCounter, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.Empty);
                // Centering column 0 for the image and giving column 1 the active format marks the
                // first row of a section; the same pair recurs at the start of every section
                // below.
                objTabolature[intCounter, 0].format.align = Alignment.Center;
                objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                
                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Gearbox");
                // Rows 2 to 10 show identification and data set fields. Each shows "n.a." unless
                // IdentificationData.DataIsValid; this includes the three data set rows, which
                // read DataSetData but are gated on the identification flag.
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.IdentificationData.ComponentTransmissionVersion;
                else
                    objTabolature[intCounter, 3].value = "n.a.";
                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Hw");
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.IdentificationData.HardwareVersion;
                else
                    objTabolature[intCounter, 3].value = "n.a.";
                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Sw");
                // Here the "n.a." default is written first and overwritten when the data is valid,
                // which yields the same cell as the if/else form used for the rows above.
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.IdentificationData.SoftwareVersion;
                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Dataset");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.IdentificationData.DataSetVersion;
               
                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                // These three data set labels are fixed English text rather than resource strings,
                // so they do not follow the report language.
                objTabolature[intCounter, 2].value = "DataSet Info:";
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.DataSetData.DataSetInfo;

                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = "DataSet Engine Info:";
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.DataSetData.DatasetEngineInfo;

                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = "DataSet Vehicle Info:";
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.DataSetData.DatasetVehicleInfo;

                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Loader");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.IdentificationData.LoaderVersion;

                objTabolature[intCounter, 4].value = "";

                intCounter++;
                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_SerialECU");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabolature[intCounter, 3].value = dataObject.IdentificationData.ComponentTotalControlSerialNr;

                objTabolature[intCounter, 4].value = "";

                //section EM
                intCounter++;
                // Row 11 is the separator before the event memory section. The merge list refers
                // to it by the literal 11, which holds only because the identification block
                // always fills rows 1 to 10.
                objTabolature[intCounter, 0].value = "<hr>";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = "";
                objTabolature[intCounter, 3].value = "";
                objTabolature[intCounter, 4].value = ""; 

                intCounter++;
                // The event memory header row is always shown active, whatever the state of the
                // event data.
                objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                objTabolature[intCounter, 1].value = rm.GetString("OV_EM");
                objTabolature[intCounter, 2].value = rm.GetString("OV_Filter");
                objTabolature[intCounter, 3].value = "";
                // The filter state is shown only when the EMSummary service is granted; otherwise
                // the filter label and value are cleared, while the section title stays.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.EMSummary))
                {
                    objTabolature[intCounter, 4].value = GetFilterInformation(VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter);
                }
                else
                {
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 4].value = "";
                }
                objTabolature[intCounter, 0].format.align = Alignment.Center;
                objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive; 

                intCounter++;


                // Counters for the summary rows, filled from the event table below; they stay 0
                // when the event memory is invalid or has no event array.
                uint intCounterFaults = 0;
                uint intCounterFaultsX13 = 0;
                uint intCounterMalfunctions = 0;
                uint intCounterNotes = 0;
                uint intCounterEW = 0;

                if (dataObject.EventMemory.DataIsValid)
                {
                    if (dataObject.EventMemory.ArrayOfEvents != null)
                    {
                        // GetLength(0) is the number of event rows, and column 5 of each row holds
                        // its priority.
                        for (int i = 0; i < dataObject.EventMemory.ArrayOfEvents.GetLength(0); i++)
                        {
                            // A priority is counted only when the matching Prio flag of the event
                            // memory filter in the reporting settings is on: 1 and 2 count as
                            // faults, 3 and 4 as malfunctions, 5, 6 and 8 as notes, and 7 as early
                            // warnings. Example: priorities 1, 3, 7, 7 with all flags on give
                            // faults 1, malfunctions 1, early warnings 2 and notes 0; with Prio7
                            // off the early warnings stay 0. Priorities outside 1 to 8 are not
                            // counted.
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 1)
                            {
                                intCounterFaultsX13++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 2)
                            {
                                intCounterFaultsX13++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 3)
                            {
                                intCounterMalfunctions++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 4)
                            {
                                intCounterMalfunctions++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 5)
                            {
                                intCounterNotes++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 6)
                            {
                                intCounterNotes++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 8)
                            {
                                intCounterNotes++;
                                intCounterFaults++;
                            }
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && dataObject.EventMemory.ArrayOfEvents[i, 5] == 7)
                            {
                                intCounterEW++;
                                intCounterFaults++;
                            }
                        }
                    }
                }

                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                // The ECU status is "n.a." when event memory is invalid, the deleted text when
                // StatusNumberOfCurrentEvents is 0, and the not-deleted text for any other count.
                objTabolature[intCounter, 2].value = rm.GetString("OV_ECU");
                objTabolature[intCounter, 3].value = "";
                objTabolature[intCounter, 4].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                {
                    if (dataObject.EventMemory.StatusNumberOfCurrentEvents == 0)
                        objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Deleted); 
                    else
                        objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotDeleted); 
                }
                intCounter++;

                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                // The faults row shows the combined priority 1 and 2 count. This row and the next
                // three show "n.a." for invalid event memory instead of their zero counters.
                objTabolature[intCounter, 2].value = rm.GetString("OV_Faults");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabolature[intCounter, 3].value = intCounterFaultsX13.ToString();
                objTabolature[intCounter, 4].value = "";
                intCounter++;

                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Malfunctions");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabolature[intCounter, 3].value = intCounterMalfunctions.ToString();
                objTabolature[intCounter, 4].value = "";
                intCounter++;

                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_EarlyWarn");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabolature[intCounter, 3].value = intCounterEW.ToString();
                objTabolature[intCounter, 4].value = "";
                intCounter++;

                objTabolature[intCounter, 0].value = "";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = rm.GetString("OV_Notes");
                objTabolature[intCounter, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabolature[intCounter, 3].value = intCounterNotes.ToString();
                objTabolature[intCounter, 4].value = "";

                //section Activity
                intCounter++;
                // Separator closing the event memory block, row 18. It is also the separator
                // recorded by whichever optional section is written next, or by GPS if none is.
                objTabolature[intCounter, 0].value = "<hr>";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = "";
                objTabolature[intCounter, 3].value = "";
                objTabolature[intCounter, 4].value = "";

                intCounter++;
                // Declared outside the access check so it stays null when runtime data is invalid;
                // every key figure value row then shows "n.a.".
                DIWAKeyFigues keyFigures = null;
                // The key figures section is emitted only with the KeyFigures service and takes
                // seven rows: six value rows and a closing separator.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.KeyFigures))
                {
                    saveLable1 = true;
                    // intCounter - 1 is the separator just written above, row 18, which the merge
                    // list spans across the table.
                    intLable1 = intCounter - 1;

                    if (dataObject.RuntimeData.DataIsValid)
                    {
                        KeyFigureManager objKeyFigManager = new KeyFigureManager();
                        // Runtime data fields 0 and 7 are passed to the key figure manager for the
                        // DIWA5H project. Its result is used only when E300keyData is marked
                        // valid.
                        keyFigures = objKeyFigManager.GetDIWAKeyFigures(dataObject.RuntimeData.DataFields[0],
                                 dataObject.RuntimeData.DataFields[7], ProjectTyp.DIWA5H);
                    }

                    objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    objTabolature[intCounter, 1].value = rm.GetString("OV_Indices");
                    objTabolature[intCounter, 2].value = rm.GetString("OV_TotalMiles");
                    objTabolature[intCounter, 3].value = "n.a.";
                    // Value and unit are the key figure's formatted strings joined by one space;
                    // the same pattern is used for the operating time and average speed rows.
                    if (keyFigures != null && keyFigures.E300keyData.DataIsValid)
                        objTabolature[intCounter, 3].value = keyFigures.E300keyData.TotalMileage.FormatedValue + " " + keyFigures.E300keyData.TotalMileage.FormatedUnit;
                    objTabolature[intCounter, 4].value = "";
                    objTabolature[intCounter, 0].format.align = Alignment.Center;
                    objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive; 

                    intCounter++;
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_MilesDB"); 
                    objTabolature[intCounter, 3].value = "n.a.";
                    // The dashboard mileage comes from the upload information, but it is shown
                    // only when the key figures are valid.
                    if (keyFigures != null && keyFigures.E300keyData.DataIsValid)
                        objTabolature[intCounter, 3].value = dataObject.UploadInformationData.MileageDashBoard;
                    objTabolature[intCounter, 4].value = "";

                    intCounter++;
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_MilesCAN");

                    // Scans all SID values for the request "21 1D". The loop has no break, so when
                    // several entries match, the last one wins.
                    int intCountSIDDataReq = dataObject.SIDData.SIDValues.Count;
                    LID_SID_DataValue objM21XData = null;
                    for (int i = 0; i < intCountSIDDataReq; i++)
                    {
                        if (dataObject.SIDData.SIDValues[i].Request == "21 1D")
                        {
                            objM21XData = dataObject.SIDData.SIDValues[i];
                        }
                    }

                    // Only a positive answer to "21 1D" is parsed. Otherwise the SmartBox mileage
                    // is used if it is above 0, and "n.a." is shown when neither source applies.
                    if (objM21XData != null && objM21XData.ResponseTyp == ResponseTyp.Answer_Positive)
                    {
                        // The response is split on single spaces into tokens; the mileage is read
                        // from fixed token positions.
                        string[] value = objM21XData.Response.Split(' ');
                        // Ten tokens are needed so that indices 6 to 9 exist. A shorter positive
                        // response shows "n.a." and does not fall back to the SmartBox mileage.
                        if (value.Length >= 10)
                        {
                            // Tokens 6 to 9 are joined without separators into one hex string,
                            // which is converted to an unsigned 32-bit value using the byte order
                            // selected by Endian.IsNoMotorolaFormat.
                            string strMileage = value[6] + value[7] + value[8] + value[9];
                            uint untMileage = Converter.sHex2UINT32(strMileage, Endian.IsNoMotorolaFormat);
                            // Integer division by 1000 drops the remainder, and "##,#" adds group
                            // separators. Example: 123456789 becomes 123456, shown as "123,456 km"
                            // under a culture that groups with commas.
                            objTabolature[intCounter, 3].value = (untMileage / 1000).ToString("##,#") + " km";
                        }
                        else
                        {
                            objTabolature[intCounter, 3].value = "n.a.";
                        }
                    }
                    else if(dataObject.SmartBoxInfoData.Mileage > 0)
                    {
                        // SmartBox fallback, divided by 1000 and formatted with the same pattern
                        // as the CAN value.
                        objTabolature[intCounter, 3].value = (dataObject.SmartBoxInfoData.Mileage / 1000).ToString("##,#") + " km";
                    }
                    else
                    {
                        objTabolature[intCounter, 3].value = "n.a.";
                    }

                    objTabolature[intCounter, 4].value = "";

                    intCounter++;
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_OpTime"); 
                    objTabolature[intCounter, 3].value = "n.a.";
                    if (keyFigures != null && keyFigures.E300keyData.DataIsValid)
                        objTabolature[intCounter, 3].value = keyFigures.E300keyData.TotalTime.FormatedValue + " " + keyFigures.E300keyData.TotalTime.FormatedUnit;
                    // The operating time row carries the Empty status, shown as "---".
                    objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Empty); 

                    intCounter++;
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_AvgSpeed");
                    objTabolature[intCounter, 3].value = "n.a.";
                    if (keyFigures != null && keyFigures.E300keyData.DataIsValid)
                        objTabolature[intCounter, 3].value = keyFigures.E300keyData.AverageSpeedForwardEngaged.FormatedValue + " " + keyFigures.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;
                    objTabolature[intCounter, 4].value = ""; 

                    intCounter++;
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_OpDataVersion");
                    objTabolature[intCounter, 3].value = "n.a.";
                    // The runtime data version is shown through its ToString, with no unit.
                    if (keyFigures != null && keyFigures.E300keyData.DataIsValid)
                        objTabolature[intCounter, 3].value = keyFigures.E300keyData.RuntimeVersion.ToString();
                    objTabolature[intCounter, 4].value = "";


                    intCounter++;
                    // Closing separator of the key figures block. The next emitted section records
                    // this row as its own separator through intCounter - 1.
                    objTabolature[intCounter, 0].value = "<hr>";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    objTabolature[intCounter, 4].value = ""; 
                    intCounter++;
                }

                //section internal information
                if (objSecurityManager.AccessReportingService(ALADINReportingService.InternalInformation))
                {
                    saveLable2 = true;
                    // intCounter - 1 is the separator that closed the previous section, either the
                    // key figures block or, when that was skipped, the event memory block at row
                    // 18.
                    intLable2 = intCounter - 1;

                    objTabolature[intCounter, 0].value = "";
                    // Internal information takes one row plus a separator: column 1 holds a
                    // two-line title, column 2 the list of infos and column 3 the serial number.
                    objTabolature[intCounter, 1].value = rm.GetString("InternInfo_Header1") + "</br>" + rm.GetString("InternInfo_Header2");
                    objTabolature[intCounter, 0].format.align = Alignment.Center;
                    objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;


                    // Infos are looked up only for a serial that is present and not "n.a.".
                    // Convert.ToInt32 throws FormatException for a non-numeric serial and
                    // OverflowException outside the Int32 range; either reaches the outer catch
                    // and replaces the whole table with the error message.
                    if (dataObject.IdentificationData.ComponentTransmissionSerialNr != null &&
                        dataObject.IdentificationData.ComponentTransmissionSerialNr != "" &&
                        dataObject.IdentificationData.ComponentTransmissionSerialNr != "n.a.")
                    {
                        InternInfoManager objInternInfoManager = new InternInfoManager();
                        int ts = Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr);
                        // The serial is shown as the parsed integer, so leading zeros of the
                        // stored string do not appear; for example "00123" shows as 123.
                        objTabolature[intCounter, 3].value = rm.GetString("InternInfo_TS") + "</br>" + ts;
                        // Infos are selected by serial and project type. An empty list shows the
                        // not-available text and also reports the serial as "n.a.", although it
                        // was parsed.
                        List<InternInformation> infos = objInternInfoManager.GetRelevantInfos(ts, dataObject.ProjectTyp);

                        if (infos.Count > 0)
                        {
                            // FileNameMapping supplies the base folder for internal-information
                            // PDFs, and the language subfolder is appended below.
                            string path = FileNameMapping.Instance.PathInternInfos;
                            string html = "";
                            string pathtotalPDF = "";

                            // For "de" the German descriptions and the de subfolder are used; any
                            // other language uses English descriptions and the en subfolder. Each
                            // info adds one line of the form "Name: description".
                            if (language == "de")
                            {
                                path = Path.Combine(path, "de");
                                foreach (InternInformation tempLbl in infos)
                                {
                                    pathtotalPDF = Path.Combine(path, tempLbl.Name + ".pdf");
                                    if (File.Exists(pathtotalPDF))
                                    {
                                        html += tempLbl.Name + ": <a target='_blank' href='File:///" + pathtotalPDF + " ' >" + tempLbl.DescDE + "</a></br>";
                                    }
                                    else
                                    {
                                        html += tempLbl.Name + ": " + tempLbl.DescDE + "</br>"; 
                                    }
                                }
                            }
                            else
                            {
                                path = Path.Combine(path, "en");
                                foreach (InternInformation tempLbl in infos)
                                {
                                    pathtotalPDF = Path.Combine(path, tempLbl.Name + ".pdf");
                                    if (File.Exists(pathtotalPDF))
                                    {
                                        html += tempLbl.Name + ": <a href='File:///" + pathtotalPDF + " ' target='blank' >" + tempLbl.DescEN + "</a></br>"; 
                                    }
                                    else
                                    {
                                        html += tempLbl.Name + ": " + tempLbl.DescEN + "</br>"; 
                                    }
                                }
                            }

                            // All info lines, each ending in a line break tag, go into the
                            // description column of the single section row.
                            objTabolature[intCounter, 2].value = html;
                        }
                        else
                        {
                            objTabolature[intCounter, 2].value = rm.GetString("InternInfo_NA");
                            objTabolature[intCounter, 3].value = rm.GetString("InternInfo_TS") + "n.a.";
                        }
                    }
                    else
                    {
                        // Without a usable serial, the same not-available texts as for an empty
                        // info list are shown.
                        objTabolature[intCounter, 2].value = rm.GetString("InternInfo_NA");
                        objTabolature[intCounter, 3].value = rm.GetString("InternInfo_TS") + "n.a.";
                    }

                    objTabolature[intCounter, 4].value = "";

                    intCounter++;
                    objTabolature[intCounter, 0].value = "<hr>";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    objTabolature[intCounter, 4].value = ""; 
                    // After the separator the counter points at the next free row, as every
                    // section leaves it.
                    intCounter++;
                }

                //section ADP
                if (objSecurityManager.AccessReportingService(ALADINReportingService.Adaption))
                {
                    saveLable3 = true;
                    // As in the other optional sections, the recorded row is the separator closing
                    // the previous section.
                    intLable3 = intCounter - 1;


                    DIWAAdaptionManager objAdpManager = new DIWAAdaptionManager();
                    // The adaption analysis is requested before the validity check; its status is
                    // used only when AdaptionData.DataIsValid.
                    DIWA5HybridAdaptionAnalysis objAdpAnylisis = objAdpManager.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    objTabolature[intCounter, 1].value = rm.GetString("OV_Adapt");
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    // "n.a." is the default status. Valid data maps ErrorStatus,
                    // WarningUnadaptedChanges, NothingKnown and OK to the error, warning, "n.a."
                    // and OK texts; any other status leaves "n.a.".
                    objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                    if (dataObject.AdaptionData.DataIsValid)
                    {
                        if(objAdpAnylisis.Status == DIWAAdaptionStatus.ErrorStatus)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Error); 
                        else if(objAdpAnylisis.Status == DIWAAdaptionStatus.WarningUnadaptedChanges)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Warning); 
                        else if(objAdpAnylisis.Status == DIWAAdaptionStatus.NothingKnown)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable); 
                        else if(objAdpAnylisis.Status == DIWAAdaptionStatus.OK)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.OK); 
                    }
                    objTabolature[intCounter, 0].format.align = Alignment.Center;
                    objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;

                    intCounter++;
                    objTabolature[intCounter, 0].value = "<hr>";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    objTabolature[intCounter, 4].value = ""; 
                    intCounter++;
                }


                //section Scourcer 
                if (objSecurityManager.AccessReportingService(ALADINReportingService.Scourcer))
                {
                    saveLable4 = true;
                    intLable4 = intCounter - 1;

                    // The Scourcer image is active only when data is available, while the status
                    // below depends on a separate validity flag.
                    if (dataObject.ScourcerData.DataIsAvailable)
                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    else
                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);

                    objTabolature[intCounter, 1].value = rm.GetString("OV_Scourcer");
                    objTabolature[intCounter, 2].value = rm.GetString("OV_Protocol");
                    // The CAN protocol is written from CANProtocol whether or not the Scourcer
                    // data is available or valid.
                    objTabolature[intCounter, 3].value = dataObject.ScourcerData.CANProtocol.ToString();
                    objTabolature[intCounter, 4].value = "n.a.";
                    // The status stays "n.a." unless the data is valid. Error, Warning and Ok map
                    // to their texts, and any other state shows "n.a.".
                    if (dataObject.ScourcerData.DataIsValid)
                    {
                        if (dataObject.ScourcerData.ScourcerState == ScourcerState.Error)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Error); 
                        else if (dataObject.ScourcerData.ScourcerState == ScourcerState.Warning)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Warning);
                        else if (dataObject.ScourcerData.ScourcerState == ScourcerState.Ok)
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.OK);
                        else
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable); 
                    }
                    objTabolature[intCounter, 0].format.align = Alignment.Center;
                    objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;

                    intCounter++;
                    objTabolature[intCounter, 0].value = "<hr>";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    objTabolature[intCounter, 4].value = ""; 
                    intCounter++;
                }




                //section EOL
                if (objSecurityManager.AccessReportingService(ALADINReportingService.EOL))
                {
                    saveLable5 = true;
                    // The recorded row is the separator closing the previous section, as above.
                    intLable5 = intCounter - 1;

                    // EOL data is read only when SID data is valid and the ECU software version is
                    // at least 50800; below that threshold the else branch is taken even for valid
                    // SID data.
                    if (dataObject.SIDData.DataIsValid && dataObject.SoftwareVersion >= 50800)
                    {   
                        EOLManager objEManager = new EOLManager();
                        // GetEOLData evaluates the SID values for the DIWA5H project. DataIsOk,
                        // EOLisConfigured and EOLValidSoftwareSerialized drive the status below.
                        EOLConfiguration e = objEManager.GetEOLData(dataObject.SIDData.SIDValues, ProjectTyp.DIWA5H);

                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                        objTabolature[intCounter, 1].value = rm.GetString("OV_Eol"); 
                        objTabolature[intCounter, 2].value = "";
                        objTabolature[intCounter, 3].value = "";
                        if (e.DataIsOk)
                        {
                            // The configuration is judged only when the ECU software is at least
                            // EOLValidSoftwareSerialized. Example: software 50900 with
                            // EOLValidSoftwareSerialized 51000 gives the old-version text and
                            // "n.a."; with 50900 and 50800 the status shows changes when
                            // EOLisConfigured, otherwise no changes.
                            if (e.EOLValidSoftwareSerialized <= dataObject.SoftwareVersion)
                            {
                                if (e.EOLisConfigured)
                                    objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Changes); 
                                else
                                    objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NoChanges); 
                            }
                            else
                            {
                                objTabolature[intCounter, 3].value = rm.GetString("OV_EolOld"); 
                                objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable); 
                            }

                            objTabolature[intCounter, 0].format.align = Alignment.Center;
                            objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                        }
                        else
                        {
                            // EOL data that is not OK turns the image inactive and the status
                            // "n.a.", with no value text.
                            objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                            objTabolature[intCounter, 1].value = rm.GetString("OV_Eol");
                            objTabolature[intCounter, 2].value = "";
                            objTabolature[intCounter, 3].value = "";
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable); 
                            objTabolature[intCounter, 0].format.align = Alignment.Center;
                            objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                        }
                    }
                    else
                    {
                        // Without usable SID data, the image depends only on the version
                        // threshold, active from 50800 upward and inactive below, and the status
                        // is "n.a.".
                        if (dataObject.SoftwareVersion >= 50800) objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ); 
                        else objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                        
                        objTabolature[intCounter, 1].value = rm.GetString("OV_Eol"); 
                        objTabolature[intCounter, 2].value = "";
                        objTabolature[intCounter, 3].value = "";
                        objTabolature[intCounter, 4].value =  GetOverviewStatus(OverviewStatus.NotAvailable);
                        objTabolature[intCounter, 0].format.align = Alignment.Center;
                        objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                    }

                    intCounter++;
                    objTabolature[intCounter, 0].value = "<hr>";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    objTabolature[intCounter, 4].value = ""; 
                    intCounter++;
                }




                //section SP
                if (objSecurityManager.AccessReportingService(ALADINReportingService.SP))
                {
                    saveLable6 = true;
                    // The SP section always writes four rows plus a closing separator, whichever
                    // branch runs, which keeps the row total within the grid size.
                    intLable6 = intCounter - 1;

                    // With invalid SID data the SP configuration is not evaluated; the else branch
                    // writes the header row and three blank rows.
                    if (dataObject.SIDData.DataIsValid)
                    {
                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);

                        DIWASPManager objSPManager = new DIWASPManager();
                        // The SP configuration is derived from the SID data; its DataIsValid
                        // chooses between real values and "n.a." rows.
                        DIWASPConfiguration tSPConfig = objSPManager.GetDIWASPConfiguration(dataObject.SIDData);

                        if (tSPConfig.DataIsValid)
                        {
                            objTabolature[intCounter, 1].value = rm.GetString("OV_SP"); 
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpOpen"); 
                            // For ConfigurationOPEN, ConfigurationGND and ConfigurationV24, the
                            // first of SP1 to SP6 that is active is shown, checked in that order;
                            // for example, with SP2 and SP5 both active the cell shows "SP 2".
                            // With none active it shows "n.a.".
                            if (tSPConfig.ConfigurationOPEN.SP1 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 1";
                            else if (tSPConfig.ConfigurationOPEN.SP2 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 2";
                            else if (tSPConfig.ConfigurationOPEN.SP3 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 3";
                            else if (tSPConfig.ConfigurationOPEN.SP4 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 4";
                            else if (tSPConfig.ConfigurationOPEN.SP5 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 5";
                            else if (tSPConfig.ConfigurationOPEN.SP6 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 6";
                            else objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Empty);
                            objTabolature[intCounter, 0].format.align = Alignment.Center;
                            objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                            
                            intCounter++;
                            objTabolature[intCounter, 0].value = "";
                            objTabolature[intCounter, 1].value = "";
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpGnd"); 
                            if (tSPConfig.ConfigurationGND.SP1 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 1";
                            else if (tSPConfig.ConfigurationGND.SP2 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 2";
                            else if (tSPConfig.ConfigurationGND.SP3 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 3";
                            else if (tSPConfig.ConfigurationGND.SP4 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 4";
                            else if (tSPConfig.ConfigurationGND.SP5 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 5";
                            else if (tSPConfig.ConfigurationGND.SP6 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 6";
                            else objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = ""; 

                            intCounter++;
                            objTabolature[intCounter, 0].value = "";
                            objTabolature[intCounter, 1].value = "";
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpV"); 
                            if (tSPConfig.ConfigurationV24.SP1 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 1";
                            else if (tSPConfig.ConfigurationV24.SP2 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 2";
                            else if (tSPConfig.ConfigurationV24.SP3 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 3";
                            else if (tSPConfig.ConfigurationV24.SP4 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 4";
                            else if (tSPConfig.ConfigurationV24.SP5 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 5";
                            else if (tSPConfig.ConfigurationV24.SP6 == DIWAECUSwitchStates.Activ) objTabolature[intCounter, 3].value = "SP 6";
                            else objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = ""; 

                            intCounter++;
                            // The switch position row sets only columns 2 and 3; the other cells
                            // keep their blank defaults. Open, Ground and PossitiveVoltage map to
                            // "open", "GND" and "+24V", and any other position to "n.a.".
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpSwitch");
                            if (tSPConfig.SPPosition == DIWASPPosition.Open) objTabolature[intCounter, 3].value = "open";
                            else if (tSPConfig.SPPosition == DIWASPPosition.Ground) objTabolature[intCounter, 3].value = "GND";
                            else if (tSPConfig.SPPosition == DIWASPPosition.PossitiveVoltage) objTabolature[intCounter, 3].value = "+24V";
                            else objTabolature[intCounter, 3].value = "n.a.";
                            intCounter++;
                        }
                        else
                        {
                            // An invalid SP configuration keeps the same four labels with "n.a."
                            // values, and the status is "n.a.".
                            objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ); 
                            objTabolature[intCounter, 1].value = rm.GetString("OV_SP"); 
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpOpen"); 
                            objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable); 
                            objTabolature[intCounter, 0].format.align = Alignment.Center;
                            objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                            
                            intCounter++;
                            objTabolature[intCounter, 0].value = "";
                            objTabolature[intCounter, 1].value = "";
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpGnd"); 
                            objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = "";
                            
                            intCounter++;
                            objTabolature[intCounter, 0].value = "";
                            objTabolature[intCounter, 1].value = "";
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpV"); 
                            objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = ""; 

                            intCounter++;
                            objTabolature[intCounter, 0].value = "";
                            objTabolature[intCounter, 1].value = "";
                            objTabolature[intCounter, 2].value = rm.GetString("OV_SpSwitch"); 
                            objTabolature[intCounter, 3].value = "n.a.";
                            objTabolature[intCounter, 4].value = "";
                            
                            intCounter++;
                        }
                    }
                    else
                    {
                        // With invalid SID data only the header row has text; the three blank rows
                        // keep the section at its fixed height.
                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                        
                        objTabolature[intCounter, 1].value = rm.GetString("OV_SP"); 
                        objTabolature[intCounter, 2].value = "";
                        objTabolature[intCounter, 3].value = "";
                        objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                        objTabolature[intCounter, 0].format.align = Alignment.Center;
                        objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                        
                        intCounter++;
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = ""; 
                        objTabolature[intCounter, 3].value = "";
                        objTabolature[intCounter, 4].value = ""; 
                        
                        intCounter++;
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = "";
                        objTabolature[intCounter, 3].value = "";
                        objTabolature[intCounter, 4].value = ""; 
                        
                        intCounter++;
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = "";
                        objTabolature[intCounter, 3].value = "";
                        objTabolature[intCounter, 4].value = ""; 
                        intCounter++;
                    }

                    // Shared closing separator for all three SP branches.
                    objTabolature[intCounter, 0].value = "<hr>";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = "";
                    objTabolature[intCounter, 3].value = "";
                    objTabolature[intCounter, 4].value = "";
                    intCounter++; 
                }


                // Set unconditionally because the GPS section is always written. With no optional
                // section granted, this is the event memory separator, row 18.
                intLable8 = intCounter - 1;
                //section GPS 
                if (dataObject.GPS.DataIsValid)
                {
                    objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    objTabolature[intCounter, 1].value = rm.GetString("OV_GPS"); 
                    objTabolature[intCounter, 2].value = rm.GetString("OV_Long"); 
                    objTabolature[intCounter, 3].value = dataObject.GPS.DegreeOfLongitude.ToString() + "°  " + dataObject.GPS.MinutesOfLongitude.ToString() + "'   " + dataObject.GPS.SecondsOfLongitude.ToString("00.00") + "  " + dataObject.GPS.DirectionOfLongitude.ToString();
                    // The status here is the literal "OK", not a resource string, so it is not
                    // translated.
                    objTabolature[intCounter, 4].value = "OK"; 
                    objTabolature[intCounter, 0].format.align = Alignment.Center;
                    objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                    
                    intCounter++;
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_Lat"); 
                    objTabolature[intCounter, 3].value = dataObject.GPS.DegreeOfLatitude.ToString() +"°  "+ dataObject.GPS.MinutesOfLatitude.ToString() +"'   "+ dataObject.GPS.SecondsOfLatitude.ToString("00.00") + "  " + dataObject.GPS.DirectionOfLatitude.ToString(); 
                    objTabolature[intCounter, 4].value = ""; 
                    intCounter++;
                    
                    objTabolature[intCounter, 0].value = "";
                    objTabolature[intCounter, 1].value = "";
                    objTabolature[intCounter, 2].value = rm.GetString("OV_Maps");
                    // The map cell is a link whose target is BingMapsString, inserted as given.
                    objTabolature[intCounter, 3].value = "<a href='" + dataObject.GPS.BingMapsString + "' target='_blank'  >Map</a>"; 
                    objTabolature[intCounter, 4].value = ""; 
                    intCounter++;
                }
                else
                {
                    // Without GPS data but with valid SmartBox info, the section is shown active
                    // with status "OK" and all values "n.a.".
                    if (dataObject.SmartBoxInfoData.DataIsValid)
                    {
                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                        objTabolature[intCounter, 1].value = rm.GetString("OV_GPS"); 
                        objTabolature[intCounter, 2].value = rm.GetString("OV_Long"); 
                        objTabolature[intCounter, 3].value = "n.a.";
                        objTabolature[intCounter, 4].value = "OK";
                        objTabolature[intCounter, 0].format.align = Alignment.Center;
                        objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                        
                        intCounter++;
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = rm.GetString("OV_Lat"); 
                        objTabolature[intCounter, 3].value = "n.a.";
                        objTabolature[intCounter, 4].value = ""; 
                        intCounter++;
                        
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = rm.GetString("OV_Maps");
                        objTabolature[intCounter, 3].value = "n.a.";
                        objTabolature[intCounter, 4].value = ""; 
                        intCounter++;
                    }
                    else
                    {
                        // With neither source, the section is inactive and shows the Empty status,
                        // "---".
                        objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                        objTabolature[intCounter, 1].value = rm.GetString("OV_GPS");
                        objTabolature[intCounter, 2].value = rm.GetString("OV_Long");
                        objTabolature[intCounter, 3].value = "n.a.";
                        objTabolature[intCounter, 4].value = GetOverviewStatus(OverviewStatus.Empty);
                        objTabolature[intCounter, 0].format.align = Alignment.Center;
                        objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                        
                        intCounter++;
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = rm.GetString("OV_Lat"); 
                        objTabolature[intCounter, 3].value = "n.a.";
                        objTabolature[intCounter, 4].value = ""; 
                        intCounter++;
                        
                        objTabolature[intCounter, 0].value = "";
                        objTabolature[intCounter, 1].value = "";
                        objTabolature[intCounter, 2].value = rm.GetString("OV_Maps"); 
                        objTabolature[intCounter, 3].value = "n.a.";
                        objTabolature[intCounter, 4].value = ""; 
                        intCounter++;
                    }
                }


                // Separator before the comment row; intLable9 records it for merging.
                objTabolature[intCounter, 0].value = "<hr>";
                objTabolature[intCounter, 1].value = "";
                objTabolature[intCounter, 2].value = "";
                objTabolature[intCounter, 3].value = "";
                objTabolature[intCounter, 4].value = "";
                intCounter++;




                //section Comment
                intLable9 = intCounter - 1;
                objTabolature[intCounter, 1].value = rm.GetString("OV_Comment");
                // The user text is shown only when upload information is valid and the text is
                // neither the shared error constant nor the not-available constant nor blank after
                // trimming.
                if (dataObject.UploadInformationData.DataIsValid && dataObject.UploadInformationData.UserInformation != VALLAREX.BasicApplicationLayer.Defines.Constants.strError &&
                    dataObject.UploadInformationData.UserInformation != VALLAREX.BasicApplicationLayer.Defines.Constants.strNotAvailable &&
                    dataObject.UploadInformationData.UserInformation.Trim() != "")
                {
                    objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    // The text is HTML-encoded first and the "upLINEfeed" marker is then replaced
                    // with a line break tag. In the opposite order the inserted tags would be
                    // encoded and appear as visible text.
                    objTabolature[intCounter, 2].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.UserInformation).Replace("upLINEfeed", "<br>");
                }
                else
                {
                    objTabolature[intCounter, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                    objTabolature[intCounter, 2].value = "";
                }
                objTabolature[intCounter, 3].value = "";
                objTabolature[intCounter, 4].value = "";
                objTabolature[intCounter, 0].format.align = Alignment.Center;
                objTabolature[intCounter, 1].format = Constant.FormatWhiteValueActive;
                // Top vertical alignment keeps the comment label next to the first line of a
                // multi-line comment.
                objTabolature[intCounter, 1].format.valign = Valignment.Top;
                intCounter++;




                //Merge Lables 

                //Merge Setup 
                int intNrMergeLables = 3;
                // Three merges are always present, for row 11, the GPS separator and the comment
                // separator, plus one for each optional section emitted. For example, with only
                // the KeyFigures and SP services granted the array holds 5 entries.
                if (saveLable1) intNrMergeLables++;
                if (saveLable2) intNrMergeLables++;
                if (saveLable3) intNrMergeLables++;
                if (saveLable4) intNrMergeLables++;
                if (saveLable5) intNrMergeLables++;
                if (saveLable6) intNrMergeLables++;

                // The array is sized exactly to the entries written below, and mCnt indexes the
                // next free entry; the last entry therefore needs no increment.
                HtmlTabMergeRow[] lblMerge = new HtmlTabMergeRow[intNrMergeLables];
                int mCnt = 0;

                // Each entry joins five cells from column 0 of a separator row, so the rule in
                // column 0 spans all used columns. Entries are added in the same top-to-bottom
                // order in which the sections were written.
                lblMerge[mCnt].row = 11; //Activity EM
                lblMerge[mCnt].startpos = 0;
                lblMerge[mCnt].NumberOfCells = 5;
                mCnt++;

                if (saveLable1)
                {
                    lblMerge[mCnt].row = intLable1; //Activity
                    lblMerge[mCnt].startpos = 0;
                    lblMerge[mCnt].NumberOfCells = 5;
                    mCnt++;
                }

                if (saveLable2)
                {
                    lblMerge[mCnt].row = intLable2; //Internal Info 
                    lblMerge[mCnt].startpos = 0;
                    lblMerge[mCnt].NumberOfCells = 5;
                    mCnt++;
                }

                if (saveLable3)
                {
                    lblMerge[mCnt].row = intLable3; //Adaption 
                    lblMerge[mCnt].startpos = 0;
                    lblMerge[mCnt].NumberOfCells = 5;
                    mCnt++;
                }

                if (saveLable4)
                {
                    lblMerge[mCnt].row = intLable4; //Scourcer 
                    lblMerge[mCnt].startpos = 0;
                    lblMerge[mCnt].NumberOfCells = 5;
                    mCnt++;
                }

                if (saveLable5)
                {
                    lblMerge[mCnt].row = intLable5; //EOL 
                    lblMerge[mCnt].startpos = 0;
                    lblMerge[mCnt].NumberOfCells = 5;
                    mCnt++;
                }

                if (saveLable6)
                {
                    lblMerge[mCnt].row = intLable6; //SP Configuration
                    lblMerge[mCnt].startpos = 0;
                    lblMerge[mCnt].NumberOfCells = 5;
                    mCnt++;
                }

                // The GPS separator is always merged, using the row recorded before the GPS
                // section.
                lblMerge[mCnt].row = intLable8; //GPS 
                lblMerge[mCnt].startpos = 0;
                lblMerge[mCnt].NumberOfCells = 5;
                mCnt++;

                // Last entry; it fills the final slot counted in intNrMergeLables.
                lblMerge[mCnt].row = intLable9; //Comment 
                lblMerge[mCnt].startpos = 0;
                lblMerge[mCnt].NumberOfCells = 5;



                //Ausgabeanweisung
                strHTMLCodeContent = HTMLWriter.Table(objTabolature, 0, 0, 100, true, lblMerge).ToString();
            }
            catch (Exception ex)
            {
                // Any exception discards the partly built table; the content becomes a warning
                // message with the attention image instead.
                objLogger.Log(ex);               
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Warning).ToString();
            }
        }

        #endregion

        #region Colouring

        //Methode gibt zureück ob der ausgewählte Filter true oder false ist.
        private string GetFilterInformation(CustomeEventMemory filterValue)
        {
            // Returns "ON" when at least one of Prio1 to Prio8 is enabled and "OFF" when all eight
            // are off. For example, only Prio7 on still gives "ON".
            bool bAllOffAlertCode = false;


            if (filterValue.Prio1)
                bAllOffAlertCode = true;

            if (filterValue.Prio2)
                bAllOffAlertCode = true;

            if (filterValue.Prio3)
                bAllOffAlertCode = true;

            if (filterValue.Prio4)
                bAllOffAlertCode = true;

            if (filterValue.Prio5)
                bAllOffAlertCode = true;

            if (filterValue.Prio6)
                bAllOffAlertCode = true;

            if (filterValue.Prio7)
                bAllOffAlertCode = true;

            if (filterValue.Prio8)
                bAllOffAlertCode = true;


            // Both labels are fixed text, not resource strings, so they stay the same in every
            // report language.
            string On = "ON"; 
            string Off = "OFF"; 

            if (!bAllOffAlertCode)
                return Off;
            else
                return On;
        }

        #endregion

        #region Colour-, Icon and String Characters


        //Methode gibt das zum Aktivitätszustand gehörende Aktivitätsbild zurück
        private string GetActivationSwitchImage(ActivationSwitch value)
        {
            string strActiveImage = "SelectON.gif";
            string strNotActiveImage = "SelectOFF.gif";

            strActiveImage = Path.Combine(strPathHTMLImages, strActiveImage);
            strNotActiveImage = Path.Combine(strPathHTMLImages, strNotActiveImage);
            strActiveImage = "<img src='File:///" + strActiveImage + "' alt='active' >";
            strNotActiveImage = "<img src='File:///" + strNotActiveImage + "' alt='inactive' >";

            switch (value)
            {
                case ActivationSwitch.Activ: return strActiveImage;
                case ActivationSwitch.NotActive: return strNotActiveImage;
            }
            // Reached only for a value other than the two enum members, which then shows "---" in
            // place of an image.
            return "---";
        }

        //Methode gibt der benötigten Zeichenkette das Aktivitätsschlüsselwort zurück, bei welchem der Aktivitätsstatus in der 
        //Landessprache zu entnehmen ist.
        private string GetOverviewStatus(OverviewStatus value)
        {
            // Loads every status text from the resource manager on each call, then returns the one
            // for the requested state.
            string strDeleted = rm.GetString("OV_Deleted");
            string strNotDeleted = rm.GetString("OV_NotDeleted");

            string strOK = rm.GetString("OV_Ok");
            string strWarning = rm.GetString("OV_Warning");
            string strError = rm.GetString("OV_Error");

            string strChanges = rm.GetString("OV_Changes");
            string strNoChanges = rm.GetString("OV_NoChanges");

            // NotAvailable maps to this literal "n.a." instead of a resource string, matching the
            // "n.a." literals written directly elsewhere on the page.
            string strNA = "n.a.";

            switch (value)
            {
                case OverviewStatus.Changes: return strChanges;
                case OverviewStatus.NoChanges: return strNoChanges;

                case OverviewStatus.Deleted: return strDeleted;
                case OverviewStatus.NotDeleted: return strNotDeleted;

                case OverviewStatus.OK: return strOK;
                case OverviewStatus.Error: return strError;
                case OverviewStatus.Warning: return strWarning;
                case OverviewStatus.NotAvailable: return strNA;
            }
            // Empty has no case and falls through to this "---", as any unknown value does.
            return "---";
        }

        #endregion

        #region Enum

        //Enumeration stellt die möglichen Aktiviätszustände dar.
        public enum ActivationSwitch
        {
            /// <summary>
            /// Activ selects the SelectON image and NotActive the SelectOFF image in
            /// GetActivationSwitchImage.
            /// </summary>
            Activ,
            NotActive
        }

        //Enumeration stellt die Diagnoseergebnisse der Übersicht dar.
        public enum OverviewStatus
        {
            /// <summary>
            /// NotAvailable renders as "n.a." and Empty as "---"; the other members map to
            /// localized resource texts.
            /// </summary>
            NotAvailable,
            OK,
            Warning,
            Error,
            NoChanges,
            Changes,
            Deleted,
            NotDeleted,
            Empty
        }

        #endregion

    }
}
