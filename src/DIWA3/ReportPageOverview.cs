/*
 * Builds the "Overview" page of an HTML diagnostic report from one ECU file object. CreatePage
 * first renders the shared page header, then calls CreateOverviewContent, which fills a 44-row,
 * 6-column grid of cells section by section: identification, event memory, the sections the
 * security manager permits, then GPS and the user comment. While filling, it notes the separator
 * row in front of each section and passes the grid and those merge entries to HTMLWriter.Table,
 * storing the HTML in strHTMLCodeContent for CreatePage to write to the page file. Three helpers
 * turn status values, filter flags and on/off switches into localized text or image tags.
 */
#region using...

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Converter;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EOL;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using VALLAREX.DiagnosticLayer.InternInfo;

#endregion

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Diese Klasse ist für die Erstellung des Reportseite "Overview" verantwortlich.
    /// </summary>
    public class ReportPageOverview : ReportPage
    {
        /// <summary>
        /// Switch zur Kennzeichnung, ob jeweilige Bereiche in der Overview des Report ausgefüllt sind.
        /// </summary>
        public enum ActivationSwitch
        {
            /// <summary>
            /// Gefuellt
            /// </summary>
            Activ,
            /// <summary>
            /// nicht gefuellt
            /// </summary>
            NotActive
        }

        /// <summary>
        /// Each value is turned into display text by GetOverviewStatus. Empty has no case there and
        /// falls through to "---", so rows that need a placeholder in the status column pass Empty.
        /// NotAvailable yields the literal "n.a.", and the other values map to localized resource
        /// strings.
        /// </summary>
        public enum OverviewStatus
        {
            /// <summary>
            /// n.a.
            /// </summary>
            NotAvailable,
            /// <summary>
            /// OK
            /// </summary>
            OK,
            /// <summary>
            /// Warning
            /// </summary>
            Warning,
            /// <summary>
            /// Error
            /// </summary>
            Error,
            /// <summary>
            /// NoChanges
            /// </summary>
            NoChanges,
            /// <summary>
            /// Changes
            /// </summary>
            Changes,
            /// <summary>
            /// Deleted
            /// </summary>
            Deleted,
            /// <summary>
            /// NotDeleted
            /// </summary>
            NotDeleted,
            /// <summary>
            /// Empty
            /// </summary>
            Empty
        }

        /// <summary>
        /// Holds the name of the active control language, read once in the constructor. Only the
        /// exact value "de" selects the German subfolder and German descriptions for the servicing
        /// documents; every other value takes the English branch.
        /// </summary>
        private string language = "";

        /// <summary>
        /// Konstruktor der Page. 
        /// </summary>
        /// <param name="path">Pfad in dem die HTML-Datei gespeichert werden soll.</param>
        public ReportPageOverview(string path)
        {
            // Both paths are stored in inherited fields. strFilenamePage is the full target file
            // (report folder plus the fixed overview file name) that CreatePage later passes to
            // WriteHTMLPage.
            this.strPathHTMLReport = path;
            this.strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview);

            // The enum setting is stored as its name string so CreateOverviewContent can compare
            // it with "de". Because it is read only here, a language change made after this
            // instance is constructed does not affect the page it builds.
            language = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
        }

        /// <summary>
        /// Methode erstellt die HTML-Seite der Overview des Reports.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Steps run in a fixed order: build the header HTML, fill strHTMLCodeContent through
            // CreateOverviewContent, then write the file. WriteHTMLPage reads strHTMLCodeContent,
            // so the content call must come before the write.
            try
            {
                this.objPageHeaderGen   = new ReportPageHeaderGenerator(ReportContentPages.Overview, dataObject);
                this.strHTMLCodeHeader  = this.objPageHeaderGen.GetHeaderHTMLTab();

                // Exceptions while building the content are caught inside CreateOverviewContent
                // and replaced by a warning message as the content, so the page is still written
                // and reported as valid. Only exceptions from header generation or from writing
                // the file reach the catch block below.
                this.CreateOverviewContent(dataObject);
                
                base.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);
                
                // Only ResultIsValid is set on success; PageState and Message keep whatever
                // defaults ReportPageResult provides.
                ReportPageResult objResult = new ReportPageResult();
                objResult.ResultIsValid = true;
                
                return objResult;
            }
            catch (Exception ex)
            {
                // Whichever step failed, the exception is logged and returned as PageIOError with
                // its message, and ResultIsValid is false, so callers must check the flag rather
                // than assume the page file exists.
                this.objLogger.Log(ex);
                ReportPageResult objResult = new ReportPageResult();
                objResult.PageState = ReportPageState.PageIOError;
                objResult.Message   = ex.Message.ToString();
                objResult.ResultIsValid = false;
                return objResult;
            }
        }

        /// <summary>
        /// Methode zur Erstellung der Übersicht über die gefüllten Reportseiten.
        /// </summary>
        private void CreateOverviewContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // 44 rows are exactly enough when every optional section is shown: 12 rows for the
                // header, identification and its separator, 7 for event memory, 7 for runtime
                // data, 2 each for servicing, adaptation, scourcer and EOL, 5 for shift points, 4
                // for GPS and 1 for the comment (12+7+7+2+2+2+2+5+4+1 = 44, last index 43). Adding
                // a row to any section therefore needs a larger grid. Columns 0 to 4 carry content
                // and column 5 keeps its blank initial cell.
                HtmlTabField[,] objTabField   = new HtmlTabField[44, 6];
                HtmlTabMergeRow[] objMergeArry;

                // Each flag and row pair records whether an optional section was written and the
                // index of the separator row just before it. After all rows are filled, these feed
                // the merge list so those separator rows span five cells.
                bool    isIVNSetupVisable               = false;
                int     IVNSetupVisableRow              = 0;
                bool    isServiceInfoVisable            = false;
                int     serviceInfoVisableRow           = 0;
                bool    isAdaptionVisable               = false;
                int     adaptionVisableRow              = 0;
                bool    isScourcerVisable               = false;
                int     scourcerVisableRow              = 0;
                bool    isEOLVisable                    = false;
                int     EOLVisableRow                   = 0;
                bool    isSPConfigurationVisable        = false;
                int     SPConfigurationVisableRow       = 0;

                // Running row cursor. Every block writes at the current row and then increments
                // it, so a section's row positions depend on which sections before it were shown.
                int row = 0;

                // Every cell is first reset to the white value format and empty text. Rows left
                // unused by hidden sections, and column 5 throughout, therefore render as blank
                // white cells instead of carrying undefined content.
                for (int tabrow = 0; tabrow < objTabField.GetLength(0); tabrow++)
                {
                    for (int tabcol = 0; tabcol < objTabField.GetLength(1); tabcol++)
                    {              
                        objTabField[tabrow, tabcol].format  = Constant.FormatWhiteValue;
                        objTabField[tabrow, tabcol].value   = "";
                    }
                }

                // Header
                objTabField[0, 0].value = rm.GetString("OV_Activated");
                objTabField[0, 1].value = rm.GetString("OV_Subject");
                objTabField[0, 2].value = rm.GetString("OV_Desc");
                objTabField[0, 3].value = rm.GetString("OV_Value");
                objTabField[0, 4].value = rm.GetString("OV_Status");
                // Row 0 is the column header: five localized titles in the bright legend format.
                // The data rows below keep the white format unless a cell is changed explicitly.
                objTabField[0, 0].format = Constant.FormatVLegendBright;
                objTabField[0, 1].format = Constant.FormatVLegendBright;
                objTabField[0, 2].format = Constant.FormatVLegendBright;
                objTabField[0, 3].format = Constant.FormatVLegendBright;
                objTabField[0, 4].format = Constant.FormatVLegendBright;

                // Identdaten
                row = 1;
                // Each cell of this first identification row is prefixed with "<br>", which adds a
                // line break above its content. The status column gets the "---" placeholder via
                // Empty.
                objTabField[row, 0].value = "<br>" + GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                objTabField[row, 1].value = "<br>" + rm.GetString("OV_Ident");
                objTabField[row, 2].value = "<br>" + rm.GetString("OV_OEM");
                objTabField[row, 3].value = "<br>" + WebUtility.HtmlEncode(dataObject.IdentificationData.OEM);
                objTabField[row, 4].value = "<br>" + GetOverviewStatus(ReportPageOverview.OverviewStatus.Empty);
                // Column 0 keeps the white format from the initial loop and only its alignment is
                // changed. Column 1 receives the whole active format, so any alignment set on it
                // beforehand would be lost.
                objTabField[row, 0].format.align = Alignment.Center;
                objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Gearbox");
                // Each identification row shows its value only when IdentificationData.DataIsValid
                // is true, otherwise "n.a.". Values coming from the ECU file are HTML-encoded
                // before they go into the table.
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ComponentTransmissionVersion);
                else
                    objTabField[row, 3].value = "n.a.";
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Hw");
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.HardwareVersion);
                else
                    objTabField[row, 3].value = "n.a.";
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Sw");
                // This row sets "n.a." first and overwrites it when the data is valid, which gives
                // the same result as the if/else form used in the rows above.
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.SoftwareVersion);
                objTabField[row, 4].value = "";
                row++;              
                
                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Dataset");
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetVersion);
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                // The three DataSet rows use fixed English labels instead of resource strings.
                // They read from DataSetData but are gated on IdentificationData.DataIsValid, not
                // on a flag of DataSetData.
                objTabField[row, 2].value = @"DataSet Info:";
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.DataSetData.DataSetInfo);
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = @"DataSet Engine Info:";
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.DataSetData.DatasetEngineInfo);
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = @"DataSet Vehicle Info:";
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.DataSetData.DatasetVehicleInfo);
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Loader");
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.LoaderVersion);
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_SerialECU");
                objTabField[row, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid)
                    objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ComponentTotalControlSerialNr);
                objTabField[row, 4].value = "";
                // After the tenth identification row the cursor stands at 11, so the separator
                // below lands on row 11. That index is hard-coded in the first merge entry, so
                // adding or removing an identification row means changing that number too.
                row++;

                // Leerzeile
                objTabField[row, 0].value = "<hr>";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = "";
                objTabField[row, 3].value = "";
                objTabField[row, 4].value = "";
                row++;

                // Event Memory
                objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                objTabField[row, 1].value = rm.GetString("OV_EM");
                objTabField[row, 2].value = rm.GetString("OV_Filter");
                objTabField[row, 3].value = "";
                // The filter state is shown only for users with the QualityAnalysisOverview
                // service. Without it, both the filter label and its value are cleared, leaving
                // just the image and the section title in this row.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.QualityAnalysisOverview))
                {
                    objTabField[row, 4].value = GetFilterInformation(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter);
                }
                else
                {
                    objTabField[row, 2].value = "";
                    objTabField[row, 4].value = "";
                }
                objTabField[row, 0].format.align = Alignment.Center;
                objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                row++;

                // Per-category counters for the event memory. An event is counted only when its
                // priority's filter flag is switched on in the reporting settings.
                // CountOfAllEvents accumulates every counted event, but no row of the table reads
                // it.
                int CountOfAllEvents = 0;
                int CountOfFaults = 0;
                int CountOfMalfunctions = 0;
                int CountOfNotes = 0;
                int CountOfEarlyWarnings = 0;

                // Column 5 of each event row holds its priority. Priorities 1 and 2 count as
                // faults, 3 and 4 as malfunctions, 5, 6 and 8 as notes, and 7 as early warnings.
                // For example, with Prio1 and Prio7 switched on, events with priorities 1, 1, 3
                // and 7 give faults 2, malfunctions 0, early warnings 1 and notes 0.
                if (dataObject.EventMemory.DataIsValid)
                {
                    if (dataObject.EventMemory.ArrayOfEvents != null)
                    {
                        // The loop runs over dimension 0 of the event array. Each priority check
                        // compares one value against a different number, so an event matches at
                        // most one block and is counted at most once; the Prio8 block coming
                        // before Prio7 has no effect on the totals.
                        for (int eventrow = 0; eventrow < dataObject.EventMemory.ArrayOfEvents.GetLength(0); eventrow++)
                        {
                            #region Filter

                            // check filter
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 1)
                            {
                                CountOfFaults++;
                                CountOfAllEvents++;
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 2)
                            {
                                CountOfFaults++;
                                CountOfAllEvents++;                                
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 3)
                            {
                                CountOfMalfunctions++;
                                CountOfAllEvents++;                                
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 4)
                            {
                                CountOfMalfunctions++;
                                CountOfAllEvents++;                                
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 5)
                            {
                                CountOfNotes++;
                                CountOfAllEvents++;                                
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 6)
                            {
                                CountOfNotes++;
                                CountOfAllEvents++;                                
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 8)
                            {
                                CountOfNotes++;
                                CountOfAllEvents++;                                
                            }

                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7
                                && dataObject.EventMemory.ArrayOfEvents[eventrow, 5] == 7)
                            {
                                CountOfEarlyWarnings++;
                                CountOfAllEvents++;
                            }
                            #endregion
                        }
                    }
                }

                // The ECU row shows "n.a." unless the event memory is valid. In that case, zero
                // current events means the memory reads as deleted, and any other count reads as
                // not deleted.
                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_ECU");
                objTabField[row, 3].value = "";
                objTabField[row, 4].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                {
                    if(dataObject.EventMemory.StatusNumberOfCurrentEvents == 0)
                        objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Deleted);
                    else
                        objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotDeleted);
                }
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Faults");
                objTabField[row, 3].value = "n.a.";
                // Counts are shown only for a valid event memory. A valid memory with every
                // priority filter switched off shows 0 in all four count rows, because nothing
                // passes the filter.
                if (dataObject.EventMemory.DataIsValid)
                    objTabField[row, 3].value = CountOfFaults.ToString();
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Malfunctions");
                objTabField[row, 1].value = "";
                objTabField[row, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabField[row, 3].value = CountOfMalfunctions.ToString();
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_EarlyWarn");
                objTabField[row, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabField[row, 3].value = CountOfEarlyWarnings.ToString();
                objTabField[row, 4].value = "";
                row++;

                objTabField[row, 0].value = "";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = rm.GetString("OV_Notes");
                objTabField[row, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid)
                    objTabField[row, 3].value = CountOfNotes.ToString();
                objTabField[row, 4].value = "";
                row++;

                // Leerzeile
                objTabField[row, 0].value = "<hr>";
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = "";
                objTabField[row, 3].value = "";
                objTabField[row, 4].value = "";
                row++;

                // Runtime Data
                DIWAKeyFigues objKeyFigures = null;
                // The runtime block is shown only with the DeliveryCause service. Its merge row is
                // the separator just above it; with the default layout the event-memory separator
                // is row 18, so IVNSetupVisableRow becomes 18.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.DeliveryCause))
                {
                    isIVNSetupVisable = true;
                    IVNSetupVisableRow = row - 1;
                    
                    if (dataObject.RuntimeData.DataIsValid)
                    {
                        // Laufzeitdaten auswerten
                        KeyFigureManager objKeyFigureMng = new KeyFigureManager();
                        // Key figures are computed only from valid runtime data. Otherwise
                        // objKeyFigures stays null and every key-figure row of this block shows
                        // "n.a."; only the CAN mileage row has its own sources.
                        objKeyFigures = objKeyFigureMng.GetDIWAKeyFigures(dataObject.RuntimeData.DataFields[0], dataObject.RuntimeData.DataFields[7], ProjectTyp.WCScan);
                    }

                    objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                    objTabField[row, 1].value = rm.GetString("OV_Indices");
                    objTabField[row, 2].value = rm.GetString("OV_TotalMiles");
                    objTabField[row, 3].value = "n.a.";
                    if (objKeyFigures != null)
                    {
                        if(objKeyFigures.E300keyData.DataIsValid)
                        {
                            objTabField[row, 3].value = objKeyFigures.E300keyData.TotalMileage.FormatedValue + " " + objKeyFigures.E300keyData.TotalMileage.FormatedUnit;
                        } 
                    }                   
                    objTabField[row, 4].value = "";
                    objTabField[row, 0].format.align = Alignment.Center;
                    objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                    row++;
                    
                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_MilesDB");
                    objTabField[row, 3].value = "n.a.";
                    if (objKeyFigures != null)
                    {
                        if(objKeyFigures.E300keyData.DataIsValid)
                        {
                            // The dashboard mileage comes from the upload information, but it is
                            // shown only when the runtime key figures are valid, so it reads
                            // "n.a." whenever they are not.
                            objTabField[row, 3].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.MileageDashBoard);
                        }
                    }
                    objTabField[row, 4].value = "";
                    row++;

                    // SID Data fuer CAN
                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_MilesCAN");
                    // The search scans every SID entry without stopping, so if several have the
                    // request "21 1D", the last one is used. If none has it, objSIDData stays null
                    // and the SmartBox fallback below decides the value.
                    int nbrOfSIDdata = dataObject.SIDData.SIDValues.Count;
                    LID_SID_DataValue objSIDData = null;
                    for (int sidrow = 0; sidrow < nbrOfSIDdata; sidrow++ )
                    {
                        if (dataObject.SIDData.SIDValues[sidrow].Request == "21 1D")
                        {
                            objSIDData = dataObject.SIDData.SIDValues[sidrow];
                        }
                    }
                    if (objSIDData != null)
                    {
                        if (objSIDData.ResponseTyp == ResponseTyp.Response)
                        {
                            // The response is split on single spaces and needs at least 10 tokens.
                            // Tokens 6 to 9 are joined into one hex string read as a big-endian
                            // 32-bit value. For example, "00 01 E2 40" gives "0001E240" = 123456,
                            // which after integer division by 1000 becomes 123 and is shown as
                            // "123 km".
                            string[] strValues = objSIDData.Response.Split(' ');
                            if (strValues.Length >= 10)
                            {
                                string strTmp = strValues[6] + strValues[7] + strValues[8] + strValues[9];

                                uint nbrMiles = Converter.sHex2UINT32(strTmp, Endian.BigEndian);
                                // The "##,#" pattern has only optional digits and a group
                                // separator taken from the current culture. 1234567 gives 1234
                                // shown as "1,234" under English settings, while a result of 0
                                // (any value below 1000) formats as an empty string, leaving only
                                // " km".
                                objTabField[row, 3].value = (nbrMiles / 1000).ToString("##,#") + " km";
                            }
                            else
                            {
                                objTabField[row, 3].value = "n.a.";
                            }
                        }
                        else if (dataObject.SmartBoxInfoData.Mileage > 0)
                        {
                            objTabField[row, 3].value = (dataObject.SmartBoxInfoData.Mileage / 1000).ToString("##,#") + " km";
                        }
                        else
                        {
                            objTabField[row, 3].value = "n.a.";
                        }
                    }
                    else if (dataObject.SmartBoxInfoData.Mileage > 0)
                    {
                        objTabField[row, 3].value = (dataObject.SmartBoxInfoData.Mileage / 1000).ToString("##,#") + " km";
                    }
                    else
                    {
                        objTabField[row, 3].value = "n.a.";
                    }

                    objTabField[row, 4].value = "";
                    row++;

                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_OpTime");
                    objTabField[row, 3].value = "n.a.";
                    if (objKeyFigures != null)
                    {
                        if (objKeyFigures.E300keyData.DataIsValid)
                        {
                            objTabField[row, 3].value = objKeyFigures.E300keyData.TotalTime.FormatedValue + " " + objKeyFigures.E300keyData.TotalTime.FormatedUnit;
                        }
                    }
                    // The operating-time row is the only row of this block that fills the status
                    // column, and it gets the "---" placeholder from Empty.
                    objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Empty);
                    row++;

                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_AvgSpeed");
                    objTabField[row, 3].value = "n.a.";
                    if (objKeyFigures != null)
                    {
                        if (objKeyFigures.E300keyData.DataIsValid)
                        {
                            objTabField[row, 3].value = objKeyFigures.E300keyData.AverageSpeedForwardEngaged.FormatedValue + " " + objKeyFigures.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;
                        }
                    }
                    objTabField[row, 4].value = "";
                    row++;

                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_OpDataVersion");
                    objTabField[row, 3].value = "n.a.";
                    if (objKeyFigures != null)
                    {
                        if (objKeyFigures.E300keyData.DataIsValid)
                        {
                            // The runtime data version is shown as its plain ToString text,
                            // without the value and unit formatting used for the other key
                            // figures.
                            objTabField[row, 3].value = objKeyFigures.E300keyData.RuntimeVersion.ToString();
                        }
                    }
                    objTabField[row, 4].value = "";
                    row++;

                    // Leerzeile
                    objTabField[row, 0].value = "<hr>";
                    // The separator closing the runtime block becomes the merge row recorded by
                    // the next visible section, or by GPS if no further optional section is shown.
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = "";
                    row++;
                }

                // Servicing Informations
                if (objSecurityManager.AccessReportingService(ALADINReportingService.ServicingInformations))
                {
                    // The servicing block has a single row plus a separator. Its merge row is
                    // whichever separator precedes it: runtime if shown, otherwise event memory.
                    isServiceInfoVisable    = true;
                    serviceInfoVisableRow   = row - 1;

                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = rm.GetString("InternInfo_Header1") + "</br>" + rm.GetString("InternInfo_Header2");
                    objTabField[row, 0].format.align = Alignment.Center;
                    objTabField[row, 1].format = Constant.FormatWhiteValueActive;

                    // The transmission serial number must be non-null, non-empty and not the
                    // literal "n.a." before it is used. Any other text goes on to the integer
                    // conversion below.
                    if (dataObject.IdentificationData.ComponentTransmissionSerialNr != null &&
                        dataObject.IdentificationData.ComponentTransmissionSerialNr != "" &&
                        dataObject.IdentificationData.ComponentTransmissionSerialNr != "n.a.")
                    {
                        InternInfoManager objInternInfoMng = new InternInfoManager();
                        // The serial number is used as a production date and converted with
                        // Convert.ToInt32. Non-numeric text throws here, and the outer catch then
                        // replaces the whole overview table with the error message, not just this
                        // row.
                        int producedDate = Convert.ToInt32(dataObject.IdentificationData.ComponentTransmissionSerialNr);
                        objTabField[row, 3].value = rm.GetString("InternInfo_TS") + "</br>" + producedDate;
                        // The relevant documents are chosen by production date and project type.
                        // The date already appears in column 3 before the list is known, but it is
                        // replaced by "n.a." when the list turns out empty.
                        List<InternInformation> listInternInfos = objInternInfoMng.GetRelevantInfos(producedDate, dataObject.ProjectTyp);
                        if (listInternInfos.Count > 0)
                        {
                            String pathInternInfo = FileNameMapping.Instance.PathInternInfos;
                            String valueInternInfo = "";
                            String filenameInternInfo = "";
                            // The language decides both the document subfolder ("de" or "en") and
                            // which description is shown. Any language other than "de" uses the
                            // English folder and DescEN.
                            if (language == "de")
                            {
                                pathInternInfo = Path.Combine(pathInternInfo, "de");
                                foreach (InternInformation item in listInternInfos)
                                {
                                    // For each document, a link to the PDF named after the item is
                                    // written only if that file exists under the language folder.
                                    // Otherwise the name and description appear as plain text, so
                                    // a missing file never produces a broken link.
                                    filenameInternInfo = Path.Combine(pathInternInfo, item.Name + ".pdf");
                                    if (File.Exists(filenameInternInfo))
                                        valueInternInfo = valueInternInfo + item.Name + ": <a target='_blank' href='File:///" + filenameInternInfo + " ' >" + item.DescDE + "</a></br>";
                                    else
                                        valueInternInfo = valueInternInfo + item.Name + ": " + item.DescDE + "</br>";
                                }
                            }
                            else
                            {
                                pathInternInfo = Path.Combine(pathInternInfo, "en");
                                foreach (InternInformation item in listInternInfos)
                                {
                                    filenameInternInfo = Path.Combine(pathInternInfo, item.Name + ".pdf");
                                    if (File.Exists(filenameInternInfo))
                                        valueInternInfo = valueInternInfo + item.Name + ": <a href='File:///" + filenameInternInfo + " ' target='blank' >" + item.DescEN + "</a></br>";
                                    else
                                        valueInternInfo = valueInternInfo + item.Name + ": " + item.DescEN + "</br>";
                                }
                            }
                            // Column 2 receives all entries joined, each ending in a line break,
                            // so one table row lists every relevant document.
                            objTabField[row, 2].value = valueInternInfo;
                        }
                        else
                        {
                            objTabField[row, 2].value = rm.GetString("InternInfo_NA");
                            objTabField[row, 3].value = rm.GetString("InternInfo_TS") + "n.a.";
                        }
                    }
                    else
                    {
                        objTabField[row, 2].value = rm.GetString("InternInfo_NA");
                        objTabField[row, 3].value = rm.GetString("InternInfo_TS") + "n.a.";
                    }                    
                    objTabField[row, 4].value = "";
                    row++;

                    // Leerzeile
                    objTabField[row, 0].value = "<hr>";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = "";
                    row++;
                }

                // Adaptation
                if (objSecurityManager.AccessReportingService(ALADINReportingService.AdaptationAdaption))
                {
                    // The adaptation block is shown only with the AdaptationAdaption service and
                    // records the separator above it as its merge row.
                    isAdaptionVisable = true;
                    adaptionVisableRow = row - 1;

                    DIWAAdaptionManager objAdaptionMng = new DIWAAdaptionManager();
                    // The analysis is requested even when the adaptation data is invalid, but its
                    // status is only read when DataIsValid is true. The status cell starts as
                    // "n.a.", and a status matching none of the four branches leaves it unchanged.
                    DIWAAdaptionAnalysis newData = objAdaptionMng.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                    objTabField[row, 1].value = rm.GetString("OV_Adapt");
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                    if (dataObject.AdaptionData.DataIsValid)
                    {                        
                        if (newData.Status == DIWAAdaptionStatus.Error)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Error);
                        else if (newData.Status == DIWAAdaptionStatus.Warning)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Warning);
                        else if (newData.Status == DIWAAdaptionStatus.NotAvailable)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                        else if (newData.Status == DIWAAdaptionStatus.OK)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.OK);
                    }
                    objTabField[row, 0].format.align = Alignment.Center;
                    objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                    row++;

                    // Leerzeile
                    objTabField[row, 0].value = "<hr>";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = "";
                    row++;
                }

                // Scourcer Data Report
                if (objSecurityManager.AccessReportingService(ALADINReportingService.StatusScourcer))
                {
                    isScourcerVisable = true;
                    scourcerVisableRow = row - 1;

                    // Two flags are used here: DataIsAvailable chooses the on or off image, while
                    // DataIsValid decides whether a state is evaluated. The CAN protocol text
                    // appears in every case, and any state other than Error, Warning or OK shows
                    // "n.a.".
                    if (dataObject.ScourcerData.DataIsAvailable == true)
                        objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                    else
                        objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.NotActive);
                    objTabField[row, 1].value = rm.GetString("OV_Scourcer");
                    objTabField[row, 2].value = rm.GetString("OV_Protocol");
                    objTabField[row, 3].value = dataObject.ScourcerData.CANProtocol.ToString();
                    objTabField[row, 4].value = "n.a.";
                    if (dataObject.ScourcerData.DataIsValid)
                    {
                        if (dataObject.ScourcerData.ScourcerState == ScourcerState.Error)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Error);
                        else if (dataObject.ScourcerData.ScourcerState == ScourcerState.Warning)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Warning);
                        else if (dataObject.ScourcerData.ScourcerState == ScourcerState.OK)
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.OK);
                        else
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                    }
                    objTabField[row, 0].format.align = Alignment.Center;
                    objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                    row++;

                    // Leerzeile
                    objTabField[row, 0].value = "<hr>";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = "";
                    row++;
                }

                // EOL Identification Tab
                if (objSecurityManager.AccessReportingService(ALADINReportingService.EOLIdentificaitonTable))
                {
                    isEOLVisable = true;
                    EOLVisableRow = row - 1;

                    // EOL data is evaluated only when the SID data is valid and the ECU software
                    // version is at least 50800. Both conditions must hold; otherwise the default
                    // display below is used.
                    if (dataObject.SIDData.DataIsValid && dataObject.SoftwareVersion >= 50800)
                    {
                        EOLManager objEOLManager = new EOLManager();
                        EOLConfiguration objEOLConfig = objEOLManager.GetEOLData(dataObject.SIDData.SIDValues, ProjectTyp.WCScan);

                        #region Auswertung
                        if (objEOLConfig.DataIsOk)
                        {
                            objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                            objTabField[row, 1].value = rm.GetString("OV_Eol");
                            objTabField[row, 2].value = "";
                            objTabField[row, 3].value = "";

                            // When the ECU software is at least the version the EOL configuration
                            // requires, the status shows Changes if EOL is configured and
                            // NoChanges if not. An older ECU gets the OV_EolOld note in the value
                            // column and "n.a." as status.
                            if (objEOLConfig.EOLValidSoftwareSerialized <= dataObject.SoftwareVersion)
                            {                                
                                if (objEOLConfig.EOLisConfigured)
                                    objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Changes);
                                else
                                    objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NoChanges);                                
                            }
                            else
                            {                              
                                objTabField[row, 3].value = rm.GetString("OV_EolOld");
                                objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                            }
                            objTabField[row, 0].format.align = Alignment.Center;
                            objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                        }
                        else
                        {
                            // A configuration that failed its own check switches the image off and
                            // shows "n.a.", even though the software version qualified.
                            objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.NotActive);
                            objTabField[row, 1].value = rm.GetString("OV_Eol");
                            objTabField[row, 2].value = "";
                            objTabField[row, 3].value = "";
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                            objTabField[row, 0].format.align = Alignment.Center;
                            objTabField[row, 1].format = Constant.FormatWhiteValueActive;                            
                        }
                        #endregion
                    }
                    else
                    {
                        #region Anzeige default
                        // Without usable SID data, the image still reflects only whether the
                        // software version reaches 50800, and the status shows "n.a.".
                        if (dataObject.SoftwareVersion >= 50800)
                            objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                        else
                            objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.NotActive);
                        objTabField[row, 1].value = rm.GetString("OV_Eol");
                        objTabField[row, 2].value = "";
                        objTabField[row, 3].value = "";
                        objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                        objTabField[row, 0].format.align = Alignment.Center;
                        objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                        #endregion
                    }
                    // Every EOL branch writes exactly one row, so the separator below always ends
                    // up one row after the section's merge row.
                    row++;

                    // Leerzeile
                    objTabField[row, 0].value = "<hr>";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = "";
                    row++;
                }

                // Aktivierte Shift Points
                if (objSecurityManager.AccessReportingService(ALADINReportingService.SPConfiguration))
                {
                    // The shift-point section writes four rows plus a separator in every branch.
                    // Its size stays fixed at 5 rows, which is what the 44-row grid allows for.
                    isSPConfigurationVisable = true;
                    SPConfigurationVisableRow = row - 1;

                    if (dataObject.SIDData.DataIsValid)
                    {
                        objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);

                        DIWASPManager objSPMng              = new DIWASPManager();
                        DIWASPConfiguration objSPConfig     = objSPMng.GetDIWASPConfiguration(dataObject.SIDData);

                        // The first active switch from SP1 to SP6 is shown, and later active ones
                        // are ignored; "n.a." appears when none is active. The same rule is
                        // repeated for the open, GND and 24 V configurations.
                        if (objSPConfig.DataIsValid)
                        {
                            objTabField[row, 1].value = rm.GetString("OV_SP");
                            objTabField[row, 2].value = rm.GetString("OV_SpOpen");                          

                            if (objSPConfig.ConfigurationOPEN.SP1 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 1";
                            else if (objSPConfig.ConfigurationOPEN.SP2 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 2";
                            else if (objSPConfig.ConfigurationOPEN.SP3 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 3";
                            else if (objSPConfig.ConfigurationOPEN.SP4 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 4";
                            else if (objSPConfig.ConfigurationOPEN.SP5 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 5";
                            else if (objSPConfig.ConfigurationOPEN.SP6 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 6";
                            else
                                objTabField[row, 3].value = "n.a.";

                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Empty);
                            objTabField[row, 0].format.align = Alignment.Center;
                            objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                            row++;

                            objTabField[row, 0].value = "";
                            objTabField[row, 1].value = "";
                            objTabField[row, 2].value = rm.GetString("OV_SpGnd");

                            if (objSPConfig.ConfigurationGND.SP1 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 1";
                            else if (objSPConfig.ConfigurationGND.SP2 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 2";
                            else if (objSPConfig.ConfigurationGND.SP3 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 3";
                            else if (objSPConfig.ConfigurationGND.SP4 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 4";
                            else if (objSPConfig.ConfigurationGND.SP5 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 5";
                            else if (objSPConfig.ConfigurationGND.SP6 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 6";
                            else
                                objTabField[row, 3].value = "n.a.";

                            objTabField[row, 4].value = "";
                            row++;

                            objTabField[row, 0].value = "";
                            objTabField[row, 1].value = "";
                            objTabField[row, 2].value = rm.GetString("OV_SpV");

                            if (objSPConfig.ConfigurationV24.SP1 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 1";
                            else if (objSPConfig.ConfigurationV24.SP2 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 2";
                            else if (objSPConfig.ConfigurationV24.SP3 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 3";
                            else if (objSPConfig.ConfigurationV24.SP4 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 4";
                            else if (objSPConfig.ConfigurationV24.SP5 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 5";
                            else if (objSPConfig.ConfigurationV24.SP6 == DIWAECUSwitchStates.Active)
                                objTabField[row, 3].value = "SP 6";
                            else
                                objTabField[row, 3].value = "n.a.";

                            objTabField[row, 4].value = "";
                            row++;

                            objTabField[row, 0].value = "";
                            objTabField[row, 1].value = "";
                            objTabField[row, 2].value = rm.GetString("OV_SpSwitch");
                            // The switch position maps to the labels "GND", "open" or "+24V"; any
                            // other position reads "n.a.".
                            if (objSPConfig.SPPosition == DIWASPPosition.GND)
                                objTabField[row, 3].value = "GND";
                            else if (objSPConfig.SPPosition == DIWASPPosition.Open)
                                objTabField[row, 3].value = "open";
                            else if (objSPConfig.SPPosition == DIWASPPosition.P24V)
                                objTabField[row, 3].value = "+24V";
                            else
                                objTabField[row, 3].value = "n.a.";
                            objTabField[row, 4].value = "";
                            row++;
                        }
                        else
                        {
                            // If the decoded configuration is invalid, the four labeled rows are
                            // kept but every value is "n.a." and the status is NotAvailable, so
                            // the table keeps the same shape as in the valid case.
                            objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                            objTabField[row, 1].value = rm.GetString("OV_SP");
                            objTabField[row, 2].value = rm.GetString("OV_SpOpen");                         
                            objTabField[row, 3].value = "n.a.";                         
                            objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                            objTabField[row, 0].format.align = Alignment.Center;
                            objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                            row++;

                            objTabField[row, 0].value = "";
                            objTabField[row, 1].value = "";
                            objTabField[row, 2].value = rm.GetString("OV_SpGnd");
                            objTabField[row, 3].value = "n.a.";                     
                            objTabField[row, 4].value = "";
                            row++;

                            objTabField[row, 0].value = "";
                            objTabField[row, 1].value = "";
                            objTabField[row, 2].value = rm.GetString("OV_SpV");
                            objTabField[row, 3].value = "n.a.";                  
                            objTabField[row, 4].value = "";
                            row++;

                            objTabField[row, 0].value = "";
                            objTabField[row, 1].value = "";
                            objTabField[row, 2].value = rm.GetString("OV_SpSwitch");
                            objTabField[row, 3].value = "n.a.";                  
                            objTabField[row, 4].value = "";
                            row++;                           
                        }
                    }
                    else
                    {
                        // With invalid SID data, only the title row carries content and the three
                        // rows after it stay empty. They are still consumed so that the section
                        // keeps its four rows.
                        objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                        objTabField[row, 1].value = rm.GetString("OV_SP");
                        objTabField[row, 2].value = "";
                        objTabField[row, 3].value = "";
                        objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.NotAvailable);
                        objTabField[row, 0].format.align = Alignment.Center;
                        objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = "";
                        objTabField[row, 3].value = "";
                        objTabField[row, 4].value = "";
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = "";
                        objTabField[row, 3].value = "";
                        objTabField[row, 4].value = "";
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = "";
                        objTabField[row, 3].value = "";
                        objTabField[row, 4].value = "";
                        row++;
                    }
                    // Leerzeile
                    objTabField[row, 0].value = "<hr>";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = "";
                    objTabField[row, 3].value = "";
                    objTabField[row, 4].value = "";
                    row++;
                }
                
                // The separator row just before the GPS block is recorded here and always becomes
                // a merge entry. It is the last separator written so far, which is the
                // event-memory separator if no optional section was shown.
                int GPSValueRow = row - 1;
                // GPS-Daten
                if (dataObject.GPS.DataIsValid)
                {
                    // Valid GPS data fills longitude and latitude as degrees, minutes and seconds.
                    // Seconds are padded to two integer and two decimal digits, so 5.3 becomes
                    // "05.30", and the compass direction follows.
                    objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                    objTabField[row, 1].value = rm.GetString("OV_GPS");
                    objTabField[row, 2].value = rm.GetString("OV_Long");
                    objTabField[row, 3].value = dataObject.GPS.DegreeOfLongitude.ToString() + "°  " 
                                                + dataObject.GPS.MinutesOfLongitude.ToString() + "'   " 
                                                + dataObject.GPS.SecondsOfLongitude.ToString("00.00") + "  "
                                                + dataObject.GPS.DirectionOfLongitude.ToString();
                    // The status column gets the literal text "OK" here and in the SmartBox
                    // branch, rather than the localized OV_Ok string returned by
                    // GetOverviewStatus.
                    objTabField[row, 4].value = "OK";
                    objTabField[row, 0].format.align = Alignment.Center;
                    objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                    row++;

                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_Lat");
                    objTabField[row, 3].value = dataObject.GPS.DegreeOfLatitude.ToString() + "°  "
                                                + dataObject.GPS.MinutesOfLatitude.ToString() + "'   "
                                                + dataObject.GPS.SecondsOfLatitude.ToString("00.00") + "  "
                                                + dataObject.GPS.DirectionOfLatitude.ToString();
                    objTabField[row, 4].value = "";
                    row++;

                    objTabField[row, 0].value = "";
                    objTabField[row, 1].value = "";
                    objTabField[row, 2].value = rm.GetString("OV_Maps");
                    // The map row is a link that opens the stored map address in a new window.
                    objTabField[row, 3].value = "<a href='" + dataObject.GPS.BingMapsString + "' target='_blank'  >Map</a>";
                    objTabField[row, 4].value = "";
                    row++;
                }
                else
                {
                    // Without GPS data but with valid SmartBox info, the section is marked active
                    // with status "OK" while all three values read "n.a.". If neither source is
                    // valid, the image is switched off and the status shows the "---" placeholder.
                    if (dataObject.SmartBoxInfoData.DataIsValid)
                    {
                        objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                        objTabField[row, 1].value = rm.GetString("OV_GPS");
                        objTabField[row, 2].value = rm.GetString("OV_Long");
                        objTabField[row, 3].value = "n.a.";
                        objTabField[row, 4].value = "OK";
                        objTabField[row, 0].format.align = Alignment.Center;
                        objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = rm.GetString("OV_Lat");
                        objTabField[row, 3].value = "n.a.";
                        objTabField[row, 4].value = "";
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = rm.GetString("OV_Maps");
                        objTabField[row, 3].value = "n.a.";
                        objTabField[row, 4].value = "";
                        row++;
                    }
                    else
                    {
                        objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.NotActive);
                        objTabField[row, 1].value = rm.GetString("OV_GPS");
                        objTabField[row, 2].value = rm.GetString("OV_Long");
                        objTabField[row, 3].value = "n.a.";
                        objTabField[row, 4].value = GetOverviewStatus(ReportPageOverview.OverviewStatus.Empty);
                        objTabField[row, 0].format.align = Alignment.Center;
                        objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = rm.GetString("OV_Lat");
                        objTabField[row, 3].value = "n.a.";
                        objTabField[row, 4].value = "";
                        row++;

                        objTabField[row, 0].value = "";
                        objTabField[row, 1].value = "";
                        objTabField[row, 2].value = rm.GetString("OV_Maps");
                        objTabField[row, 3].value = "n.a.";
                        objTabField[row, 4].value = "";
                        row++;
                    }
                }

                // Leerzeile
                objTabField[row, 0].value = "<hr>";
                // This separator closes the GPS block. Its row index is stored just below as the
                // final merge entry.
                objTabField[row, 1].value = "";
                objTabField[row, 2].value = "";
                objTabField[row, 3].value = "";
                objTabField[row, 4].value = "";
                row++;

                // NotPossibleEntry is the separator between GPS and the user comment, at row 42
                // when every section is shown. It becomes the last merge entry.
                int NotPossibleEntry = row - 1;
                // Benutzerinformationen
                objTabField[row, 1].value = rm.GetString("OV_Comment");
                // The comment is shown only for valid upload information whose text is neither the
                // error marker, nor the not-available marker, nor only whitespace. Otherwise the
                // image is switched off and the text cell stays empty.
                if (dataObject.UploadInformationData.DataIsValid == true
                    && dataObject.UploadInformationData.UserInformation != Constants.strError
                    && dataObject.UploadInformationData.UserInformation != Constants.strNotAvailable
                    && dataObject.UploadInformationData.UserInformation.Trim() != "")
                {
                    objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.Activ);
                    // The text is HTML-encoded first, and only then is each "upLINEfeed" marker
                    // turned into "<br>". Encoding afterwards would turn the inserted break tags
                    // into visible text.
                    objTabField[row, 2].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.UserInformation).Replace("upLINEfeed", "<br>");
                }
                else
                {
                    objTabField[row, 0].value = GetActivationSwitchImage(ReportPageOverview.ActivationSwitch.NotActive);
                    objTabField[row, 2].value = "";
                }
                objTabField[row, 3].value = "";
                objTabField[row, 4].value = "";
                objTabField[row, 0].format.align = Alignment.Center;
                objTabField[row, 1].format = Constant.FormatWhiteValueActive;
                // The vertical alignment has to be set after the active format is assigned,
                // because assigning the whole format would discard it.
                objTabField[row, 1].format.valign = Valignment.Top;
                row++;

                // The base count of 3 covers the identification separator, the separator before
                // GPS and the one before the comment. Each visible optional section adds one, so
                // with every section shown the array holds 9 entries.
                int nbrOfMerges = 3;
                if (isIVNSetupVisable)           nbrOfMerges++;
                if (isServiceInfoVisable)        nbrOfMerges++;
                if (isAdaptionVisable)           nbrOfMerges++;
                if (isScourcerVisable)           nbrOfMerges++;
                if (isEOLVisable)                nbrOfMerges++;
                if (isSPConfigurationVisable)    nbrOfMerges++;

                objMergeArry = new HtmlTabMergeRow[nbrOfMerges];
                // Entries are filled in row order with nextPos as the write index. It must reach
                // exactly nbrOfMerges - 1 before the last entry, which holds as long as each flag
                // checked in the count is checked again below.
                int nextPos = 0;
                
                // Trennzeile nach den Identdaten zusammenführen
                objMergeArry[nextPos].row = 11;
                objMergeArry[nextPos].startpos = 0;
                objMergeArry[nextPos].NumberOfCells = 5;
                nextPos++;

                if (isIVNSetupVisable)
                {                    
                    // Each merged separator starts at column 0 and spans five cells, so the "<hr>"
                    // in column 0 draws across all content columns.
                    objMergeArry[nextPos].row = IVNSetupVisableRow;
                    objMergeArry[nextPos].startpos = 0;
                    objMergeArry[nextPos].NumberOfCells = 5;
                    nextPos++;                  
                }

                if (isServiceInfoVisable)
                {
                    objMergeArry[nextPos].row = serviceInfoVisableRow;
                    objMergeArry[nextPos].startpos = 0;
                    objMergeArry[nextPos].NumberOfCells = 5;
                    nextPos++;                  
                }
                if (isAdaptionVisable)
                {
                    objMergeArry[nextPos].row = adaptionVisableRow;
                    objMergeArry[nextPos].startpos = 0;
                    objMergeArry[nextPos].NumberOfCells = 5;
                    nextPos++;                  
                }
                if (isScourcerVisable)
                {                   
                    objMergeArry[nextPos].row = scourcerVisableRow;
                    objMergeArry[nextPos].startpos = 0;
                    objMergeArry[nextPos].NumberOfCells = 5;
                    nextPos++;                  
                }
                if (isEOLVisable)
                {
                    objMergeArry[nextPos].row = EOLVisableRow;
                    objMergeArry[nextPos].startpos = 0;
                    objMergeArry[nextPos].NumberOfCells = 5;
                    nextPos++;                  
                }
                if (isSPConfigurationVisable)
                {
                    objMergeArry[nextPos].row = SPConfigurationVisableRow;
                    objMergeArry[nextPos].startpos = 0;
                    objMergeArry[nextPos].NumberOfCells = 5;
                    nextPos++;
                }

                // The separator before GPS is always merged. Each optional section merges the
                // separator in front of it, so the separator after the last visible section is
                // covered only by this entry.
                objMergeArry[nextPos].row = GPSValueRow;
                objMergeArry[nextPos].startpos = 0;
                objMergeArry[nextPos].NumberOfCells = 5;
                nextPos++;

                // notPossible entry ist der letzte
                objMergeArry[nextPos].row = NotPossibleEntry;
                // The final entry fills the last array slot, so nextPos is not advanced after it.
                objMergeArry[nextPos].startpos = 0;
                objMergeArry[nextPos].NumberOfCells = 5;

                // Grid and merge list are turned into the table HTML and stored in
                // strHTMLCodeContent, which CreatePage then writes to the page file.
                this.strHTMLCodeContent = HTMLWriter.Table(objTabField, 0, 0, 100, true, objMergeArry).ToString();
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);
                // On any error while building the table, the partly filled grid is discarded and
                // the content becomes a warning box with the evaluation-error text and the
                // attention image. CreatePage still writes it as a valid page.
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Warning).ToString();
            }
        }
        #region Zusatzmethoden

        /// <summary>
        /// Methode liefert String Wert zurück, der gesetzt werden soll.
        /// </summary>
        /// <param name="value">
        /// Status, dessen String zurückgeliefert werden soll.
        /// </param>
        private string GetOverviewStatus(ReportPageOverview.OverviewStatus value)
        {
            // The localized texts are looked up from the resource manager on every call, before
            // the switch picks one of them.
            string strDeleted = rm.GetString("OV_Deleted");
            string strNotDeleted = rm.GetString("OV_NotDeleted");
            string strOk = rm.GetString("OV_Ok");
            string strWarning = rm.GetString("OV_Warning");
            string strError = rm.GetString("OV_Error");
            string strChanges = rm.GetString("OV_Changes");
            string strNoChanges = rm.GetString("OV_NoChanges");
            const string strNotAvail = "n.a.";

            switch (value)
            {
                case OverviewStatus.Changes:        return strChanges;
                case OverviewStatus.NoChanges:      return strNoChanges;
                case OverviewStatus.Deleted:        return strDeleted;
                case OverviewStatus.NotDeleted:     return strNotDeleted;
                case OverviewStatus.OK:             return strOk;
                case OverviewStatus.Error:          return strError;
                case OverviewStatus.Warning:        return strWarning;
                case OverviewStatus.NotAvailable:   return strNotAvail;
                // Empty and any value without a case fall through to "---", which is the
                // placeholder seen in status cells.
                default:                            return "---";
            }
        }

        /// <summary>
        /// Returns "ON" when at least one of the eight priority filter flags is set, and "OFF" only
        /// when all eight are cleared. The event counting above uses the same flags one priority at
        /// a time.
        /// </summary>
        private string GetFilterInformation(CustomeEventMemory filterValue)
        {
            bool isSet = false;
            const string filterOn   = "ON";
            const string filterOff  = "OFF";

            if(filterValue.Prio1)
                isSet = true;
            if (filterValue.Prio2)
                isSet = true;
            if (filterValue.Prio3)
                isSet = true;
            if (filterValue.Prio4)
                isSet = true;
            if (filterValue.Prio5)
                isSet = true;
            if (filterValue.Prio6)
                isSet = true;
            if (filterValue.Prio7)
                isSet = true;
            if (filterValue.Prio8)
                isSet = true;

            if(isSet)
                return filterOn;

            return filterOff;
        }

        /// <summary>
        /// Builds an image tag pointing to the on or off picture in the report's image folder
        /// through a file URI. strPathHTMLImages is an inherited field and must already be set when
        /// this runs.
        /// </summary>
        private string GetActivationSwitchImage(ReportPageOverview.ActivationSwitch value)
        {
            string imgOn   = "SelectON.gif";
            string imgOff  = "SelectOFF.gif";
            imgOn   = Path.Combine(strPathHTMLImages, imgOn);
            imgOff  = Path.Combine(strPathHTMLImages, imgOff);

            // Both tags are built on every call, and the switch returns the one matching the
            // requested state. The alt texts "active" and "inactive" appear when the image file
            // cannot be loaded.
            imgOn   = "<img src='File:///" + imgOn + "' alt='active' >";
            imgOff  = "<img src='File:///" + imgOff + "' alt='inactive' >";
            switch (value)
            {
                case ActivationSwitch.Activ:
                    return imgOn;
                case ActivationSwitch.NotActive:
                    return imgOff;
                // Only the two defined switch values are expected, and any other value returns
                // "---" instead of an image tag.
                default:
                    return "---";
            }
        }

        #endregion
    }
}
