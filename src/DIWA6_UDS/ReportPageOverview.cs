/*
 * Builds the HTML overview page of an ECU report from a UDS_DIWA6_ECUFile. CreatePage gets the
 * header tab from a header generator, calls CreateOverviewContent to fill strHTMLCodeContent, and
 * then writes the page to the file name set in the constructor. CreateOverviewContent fills a 44
 * by 6 grid of cells row by row. It adds identification data and event memory counts, then key
 * figures, intern information links and adaption status where the security manager grants them,
 * and ends with the uploader's comment. A running row counter places each section, and the
 * separator row before each section is recorded so it can be merged across five cells. The helper
 * methods turn status enums, filter flags and activation switches into text or image tags, and
 * look up identification values by DID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.InternInfo;
using VALLAREX.ReportingFramework.Pages.DIWA6_UDS;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Implementation of overview page
    /// This class is a specialized report page, that is responsible for the creation of the Overview Page
    /// All table entries are initializes with field spcific format definitions. 
    /// The created code is saved in strHTMLCodeContent for write out. 
    /// </summary>
    public class ReportPageOverview : ReportPage
    {

        // internal language for interninfo selection
        String language = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">save path of HTML file</param>
        public ReportPageOverview(String path)
        {
            // set saving parameter
            strPathHTMLReport = path;
            // CreatePage writes to strFilenamePage, which is combined from the report folder once,
            // here. The control language read next is stored in the language field. Later, only
            // the exact string "de" selects the German intern info folder and descriptions; any
            // other value takes the English branch.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview);

            //set language for interninfos
            language = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage.ToString();
        }


        /// <summary>
        /// Creates a complete HTML page.
        /// </summary>
        /// <param name="dataObject">Reference to the ECU data object</param>
        /// <returns>Result message of the page creation as ReportpageResult</returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            // The order of steps matters. The header generator must exist before the header tab is
            // read, and the content must be built before WriteHTMLPage, which writes
            // strHTMLCodeContent as it stands at that moment. CreateOverviewContent catches its
            // own exceptions, so table errors don't reach the catch below; that catch mainly sees
            // failures of header generation or writing.
            try
            {
                // create object
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Overview, dataObject);


                // Set header tab
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // create content
                CreateOverviewContent(dataObject);

                // save page
                // write out to disc as HTML
                WriteHTMLPage(strFilenamePage, 
                              strHTMLCodeContent, "", 
                              JSEndCodeForHeader);


                // return result
                ReportPageResult _result = new ReportPageResult();
                // The result is reported as valid even when the content step fell back to its
                // error message, because that step handles its exceptions itself and returns
                // normally.
                _result.ResultIsValid = true;
                return _result;

            }
            catch (Exception ex)
            {

                //Log
                objLogger.Log(ex);
                // return result
                ReportPageResult _result = new ReportPageResult();
                // Any exception that reaches this catch is reported as PageIOError, whatever its
                // actual cause, and the exception message is passed on in the result.
                _result.PageState = ReportPageState.PageIOError;
                _result.Message = ex.Message.ToString();
                _result.ResultIsValid = false;
                return _result;

            }
        }


        /// <summary>
        /// Initializes a tab with field specific formats
        /// The tab data is saved in strHTMLCodeContent
        /// </summary>
        /// <param name="dataObject">Reference to the ECU data object which may be used for Event Memory detection</param>
        private void CreateOverviewContent(UDS_DIWA6_ECUFile dataObject)
        {
            // The rows form fixed sections. Row 0 is the column header, rows 1 to 10 hold
            // identification with separator row 11, and rows 12 to 17 hold event memory with
            // separator row 18. The optional sections start at row 19. With all three granted, key
            // data takes rows 19 to 25, intern info rows 26 and 27, adaption rows 28 and 29, and
            // the comment takes row 30. So at most 31 of the 44 rows are filled, and the sixth
            // column is never written by any section.
            try
            {
                // init tab
                HtmlTabField[,] lContentTable = new HtmlTabField[44, 6];
                // The merge entries are created only after the optional sections are known,
                // because their count and row indexes depend on which sections were added.
                HtmlTabMergeRow[] lMergeRows;


                // Each Available flag records whether a permission-gated section was added. The
                // matching Pos variable holds the index of the separator row directly above that
                // section, which is the row that gets merged. For example, with no optional
                // sections the comment lands on row 19 and lClosingTablePos becomes 18.
                bool lKeyDataAvailable = false;
                int lKeyDataPos = 0;
                bool lInternInformationAvailable = false;
                int lInternInformationPos = 0;
                bool lAdaptionAvailable = false;
                int lAdaptionPos = 0;
                int lClosingTablePos = 0;

                // init table with default values
                for (int x = 0; x < lContentTable.GetLength(0); x++)
                {
                    // Every cell first gets the plain white format and an empty string. This way,
                    // cells no section writes, including the sixth column and the rows below the
                    // last section, still hold defined values when the table is rendered.
                    for (int y = 0; y < lContentTable.GetLength(1); y++)
                    {
                        lContentTable[x, y].format = Constant.FormatWhiteValue;
                        lContentTable[x, y].value = "";

                    }
                }


                #region Setup table


                #region header
                // Content entrys

                lContentTable[0, 0].value = rm.GetString("OV_Activated");
                // Header row 0 labels the five used columns in order: activation image, subject,
                // description, value and status. Every later section writes its cells into the
                // same column positions.
                lContentTable[0, 1].value = rm.GetString("OV_Subject");
                lContentTable[0, 2].value = rm.GetString("OV_Desc");
                lContentTable[0, 3].value = rm.GetString("OV_Value");
                lContentTable[0, 4].value = rm.GetString("OV_Status");

                // set format
                lContentTable[0, 0].format = Constant.FormatVLegendBright;
                // All five header cells share the bright legend format, which sets them apart from
                // the white default format given to the content rows.
                lContentTable[0, 1].format = Constant.FormatVLegendBright;
                lContentTable[0, 2].format = Constant.FormatVLegendBright;
                lContentTable[0, 3].format = Constant.FormatVLegendBright;
                lContentTable[0, 4].format = Constant.FormatVLegendBright;

                #endregion

                #region identification

                // lCurrentRow is the cursor for every following row, and each section advances it
                // after writing a row. Adding or removing a row therefore shifts everything below
                // it, including the separator row 11 that is merged through a hardcoded index
                // further down.
                int lCurrentRow = 1;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                // Only this first identification row prefixes every one of its cells with <br>, so
                // all five cells of the row start one line lower together.
                lContentTable[lCurrentRow, 1].value = "<br>" + rm.GetString("OV_Ident");
                lContentTable[lCurrentRow, 2].value = "<br>" + rm.GetString("OV_OEM");
                lContentTable[lCurrentRow, 3].value = "<br>" + dataObject.IdentificationData.OEMIdentificationData.OEM;
                // OverviewStatus.Empty has no case in GetOverviewStatus, so this status cell shows
                // the default text "---".
                lContentTable[lCurrentRow, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.Empty);

                // set format
                lContentTable[lCurrentRow, 0].format.align = Alignment.center;
                // Only the subject cell gets the active format. The activation cell keeps its
                // white format, and only its align field is changed to centre the image.
                lContentTable[lCurrentRow, 1].format = Constant.FormatWhiteValueActive;

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Gearbox");
                // Rows 2 to 10 show "n.a." in the value column whenever
                // IdentificationData.DataIsValid is false. The OEM name in row 1 is read
                // regardless of that flag.
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.Value;
                else
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Hw");
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 93");
                else
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Sw");
                // From here on, each row sets "n.a." first and overwrites it only when
                // identification data is valid. This gives the same result as the if/else form
                // used in the rows above.
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.Software;
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Dataset");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.Dataset;
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                // These three DataSet labels are fixed literals rather than resource lookups, so
                // they read the same in every control language. Their values come from DataSetData
                // but are gated on the identification validity flag.
                lContentTable[lCurrentRow, 2].value = "DataSet Info:";
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.DataSetData.DataSetInfo;
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = "DataSet Engine Info:";
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.DataSetData.DatasetEngineInfo;
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = "DataSet Vehicle Info:";
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.DataSetData.DatasetVehicleInfo;
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Loader");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.Value;
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_SerialECU");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.IdentificationData.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 8C");
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "<hr>";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = "";
                lContentTable[lCurrentRow, 3].value = "";
                lContentTable[lCurrentRow, 4].value = "";

                lCurrentRow++;

                #endregion

                #region event Memory

                // These counters are computed only from valid event memory data. When the data is
                // invalid, the count rows below show "n.a." instead of 0.
                int lFaults = 0;
                int lMalfunctions = 0;
                int lNotes = 0;
                int lEarlyWarnings = 0;

                if (dataObject.EventMemory.DataIsValid == true)
                {
                    foreach (UDS_DIWA5_EventMem_Entrie item in dataObject.EventMemory.EventMemChrono)
                    {
                        // Priorities 1 and 2 count as faults, 3 and 4 as malfunctions, 5, 6 and 8
                        // as notes, and 7 as early warnings. An entry is counted only when the
                        // filter flag for its own priority is set. For example, priorities 1, 3,
                        // 7, 7 and 8 with every flag on give faults 1, malfunctions 1, early
                        // warnings 2 and notes 1. With Prio7 off, early warnings drop to 0.
                        // Entries with any other priority are not counted.
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 == true &&
                           item.Priority == 1)
                        {
                            lFaults++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 == true &&
                            item.Priority == 2)
                        {
                            lFaults++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 == true &&
                            item.Priority == 3)
                        {
                            lMalfunctions++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 == true &&
                            item.Priority == 4)
                        {
                            lMalfunctions++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 == true &&
                            item.Priority == 5)
                        {
                            lNotes++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 == true &&
                            item.Priority == 6)
                        {
                            lNotes++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 == true &&
                            item.Priority == 8)
                        {
                            lNotes++;
                        }
                        if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 == true &&
                            item.Priority == 7)
                        {
                            lEarlyWarnings++;
                        }
                    }
                }


                // Create event memory table entrys

                lContentTable[lCurrentRow, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                lContentTable[lCurrentRow, 1].value = rm.GetString("OV_EM");
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Filter");
                lContentTable[lCurrentRow, 3].value = "";
                // The filter status reads the same filter settings used for counting above. It
                // shows ON when at least one of the eight priority flags is set, and OFF
                // otherwise.
                lContentTable[lCurrentRow, 4].value = GetFilterInformation(VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter);

                // set format
                lContentTable[lCurrentRow, 0].format.align = Alignment.center;
                lContentTable[lCurrentRow, 1].format = Constant.FormatWhiteValueActive;

                // move to next line
                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_ECU");
                lContentTable[lCurrentRow, 3].value = "";
                // The status defaults to "n.a.". It becomes the deleted or not-deleted text only
                // when event memory data is valid.
                lContentTable[lCurrentRow, 4].value = "n.a.";

                // Content entrys
                if (dataObject.EventMemory.DataIsValid == true)
                {
                    // EventMemoryIsDeleted alone chooses between the two texts. The counts below
                    // are still taken from EventMemChrono in either case.
                    if (dataObject.EventMemory.EventMemoryIsDeleted == true)
                        lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.Deleted);
                    else
                        lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.NotDeleted);
                }

                // move to next line
                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Faults");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = lFaults.ToString();
                lContentTable[lCurrentRow, 4].value = "";

                // move to next line
                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Malfunctions");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = lMalfunctions.ToString();
                lContentTable[lCurrentRow, 4].value = "";

                // move to next line
                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                // The rows run in the order faults, malfunctions, early warnings, notes, which
                // differs from the order the counters are computed in. The layout follows these
                // row assignments, not the counting loop.
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_EarlyWarn");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = lEarlyWarnings.ToString();
                lContentTable[lCurrentRow, 4].value = "";

                // move to next line
                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = rm.GetString("OV_Notes");
                lContentTable[lCurrentRow, 3].value = "n.a.";
                if (dataObject.EventMemory.DataIsValid == true)
                    lContentTable[lCurrentRow, 3].value = lNotes.ToString();
                lContentTable[lCurrentRow, 4].value = "";

                // move to next line
                lCurrentRow++;

                // Content entrys
                lContentTable[lCurrentRow, 0].value = "<hr>";
                lContentTable[lCurrentRow, 1].value = "";
                lContentTable[lCurrentRow, 2].value = "";
                lContentTable[lCurrentRow, 3].value = "";
                lContentTable[lCurrentRow, 4].value = "";

                // move to next line
                lCurrentRow++;

                #endregion

                #region Key Data

                // lKeyData stays null when runtime data is invalid. Every key figure value below
                // then keeps "n.a.", while the section rows themselves are still added.
                DIWAKeyFigues lKeyData = null;
                // The key data section is added only when the security manager grants
                // OverviewPageKeyData. Without that grant, no rows are written and the following
                // sections move up.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.OverviewPageKeyData) == true)
                {
                    lKeyDataAvailable = true;
                     // The key data section always follows event memory directly, so this position
                     // is always row 18, the event memory separator.
                     lKeyDataPos = lCurrentRow - 1;

                    // get key data
                    if (dataObject.RuntimeData.DataIsValid == true)
                    {
                        KeyFigureManager ekea = new KeyFigureManager();
                        // The key figures are computed from the first and the eighth runtime data
                        // fields, always with ProjectTyp.L3F. If DataFields holds fewer than eight
                        // fields, the indexing throws, and the outer catch replaces the whole
                        // table with the error message.
                        lKeyData = ekea.GetDIWAKeyFigures(dataObject.RuntimeData.DataFields[0],
                                                          dataObject.RuntimeData.DataFields[7],
                                                          ProjectTyp.L3F);
                    }

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    lContentTable[lCurrentRow, 1].value = rm.GetString("OV_Indices");
                    lContentTable[lCurrentRow, 2].value = rm.GetString("OV_TotalMiles");
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                    if (lKeyData != null)
                        if (lKeyData.E300keyData.DataIsValid == true)
                            lContentTable[lCurrentRow, 3].value = lKeyData.E300keyData.TotalMileage.FormatedValue + " " + lKeyData.E300keyData.TotalMileage.FormatedUnit;
                    lContentTable[lCurrentRow, 4].value = "";

                    // set format
                    lContentTable[lCurrentRow, 0].format.align = Alignment.center;
                    lContentTable[lCurrentRow, 1].format = Constant.FormatWhiteValueActive;

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = rm.GetString("OV_MilesDB");
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                    if (lKeyData != null)
                        if (lKeyData.E300keyData.DataIsValid == true)
                            lContentTable[lCurrentRow, 3].value = dataObject.UploadInformationData.MileageDashBoard;
                    lContentTable[lCurrentRow, 4].value = "";


                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = rm.GetString("OV_MilesCAN");
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = rm.GetString("OV_OpTime");
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                    if (lKeyData != null)
                        if (lKeyData.E300keyData.DataIsValid == true)
                            lContentTable[lCurrentRow, 3].value = lKeyData.E300keyData.TotalTime.FormatedValue + " " + lKeyData.E300keyData.TotalTime.FormatedUnit;
                    // This status cell shows "---", because OverviewStatus.Empty falls to the
                    // default branch of GetOverviewStatus.
                    lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.Empty);

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = rm.GetString("OV_AvgSpeed");
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                    if (lKeyData != null)
                        if (lKeyData.E300keyData.DataIsValid == true)
                            lContentTable[lCurrentRow, 3].value = lKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedValue + " " + lKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = rm.GetString("OV_OpDataVersion");
                    lContentTable[lCurrentRow, 3].value = "n.a.";
                    if (lKeyData != null)
                        if (lKeyData.E300keyData.DataIsValid == true)
                            lContentTable[lCurrentRow, 3].value = lKeyData.E300keyData.RuntimeVersion.ToString();
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "<hr>";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = "";
                    lContentTable[lCurrentRow, 3].value = "";
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;


                }
                #endregion

                #region Intern Information


                // The intern information section is added only with the LIM reporting service. It
                // adds one information row and one separator row.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.LIM) == true)
                {
                    lInternInformationAvailable = true;
                    lInternInformationPos = lCurrentRow - 1;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "";
                    // The subject cell stacks two header strings, separated by a </br> line break.
                    lContentTable[lCurrentRow, 1].value = rm.GetString("InternInfo_Header1") + "</br>" + rm.GetString("InternInfo_Header2");

                    // set format
                    lContentTable[lCurrentRow, 0].format.align = Alignment.center;
                    lContentTable[lCurrentRow, 1].format = Constant.FormatWhiteValueActive;

                    # region get list

                    // The serial number object must exist, and its value must be neither empty nor
                    // "n.a.". Otherwise the else branch shows the not-available text. The &&
                    // conditions short-circuit, so Value is never read from a null object.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber != null && dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value != "" && dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value != "n.a.")
                    {

                        // receive informations
                        InternInfoManager test = new InternInfoManager();
                        // A non-numeric or out-of-range serial number makes Convert.ToInt32 throw.
                        // That reaches the outer catch, which replaces the whole table with the
                        // error message. A value such as "12345" becomes 12345.
                        Int32 ts = Convert.ToInt32(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value);
                        // The TS label and serial number go into the value column before the
                        // lookup, so they appear whether or not any relevant infos are found.
                        lContentTable[lCurrentRow, 3].value = rm.GetString("InternInfo_TS") + "</br>" + ts;

                        ProjectTyp project;
                        // Any identification value containing the substring ".6" anywhere selects
                        // Diwa6_UDS, including one such as "1.65". Every other value selects L3F.
                        if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.Value.Contains(".6") == true)
                        {
                            project = ProjectTyp.Diwa6_UDS;
                        }
                        else
                        {
                            project = ProjectTyp.L3F;
                        }

                        List<InternInformation> infos = test.GetRelevantInfos(ts, project);

                        // Find returns only the first entry named "II 2016-05". That entry is kept
                        // only when the OEM string equals the literal compared below; for any
                        // other OEM it is removed before infos.Count is checked.
                        InternInformation iiNov2016 = infos.Find(x => x.Name == "II 2016-05");
                        if (iiNov2016 != null)
                        {
                            if (dataObject.IdentificationData.OEMIdentificationData.OEM != "MAN")
                            {
                                infos.Remove(iiNov2016);
                            }
                        }

                        if (infos.Count > 0)
                        {
                            // The base folder for intern info PDFs comes from the file name
                            // mapping. A language subfolder "de" or "en" is appended below.
                            String filepath = VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathInternInfos;
                            String link = "";
                            String linkLoc = "";

                            // The comparison is exact and case-sensitive, so only the string "de"
                            // takes the German branch.
                            if (language == "de")
                            {
                                // select path
                                filepath = Path.Combine(filepath, "de");


                                // create data
                                foreach (InternInformation item in infos)
                                {

                                    // set link
                                    linkLoc = Path.Combine(filepath, item.Name + ".pdf");
                                    // Each info becomes one line of the form "Name: description",
                                    // ending in </br>. The description is a link to Name.pdf in
                                    // the language folder only when that file exists. A missing
                                    // PDF leaves the description as plain text.
                                    if (File.Exists(linkLoc) == true)
                                    {
                                        link = link + item.Name + ": <a target='_blank' href='File:///" + linkLoc + " ' >" + item.DescDE + "</a></br>";
                                    }
                                    else
                                    {
                                        link = link + item.Name + ": " + item.DescDE + "</br>";
                                    }
                                }

                            }
                            else
                            {
                                // select path
                                filepath = Path.Combine(filepath, "en");


                                // create data
                                foreach (InternInformation item in infos)
                                {
                                    // set link
                                    linkLoc = Path.Combine(filepath, item.Name + ".pdf");
                                    // The English branch builds the same lines as the German one,
                                    // but uses DescEN and the "en" folder.
                                    if (File.Exists(linkLoc) == true)
                                    {
                                        link = link + item.Name + ": <a href='File:///" + linkLoc + " ' target='blank' >" + item.DescEN + "</a></br>";
                                    }
                                    else
                                    {
                                        link = link + item.Name + ": " + item.DescEN + "</br>";
                                    }
                                }

                            }
                            // The whole concatenated list goes into the description column. The TS
                            // value set above stays in the value column.
                            lContentTable[lCurrentRow, 2].value = link;
                        }
                        else
                        {
                            // This branch is reached when no infos remain after the OEM filter.
                            // The TS value is written again with the same content set before the
                            // lookup.
                            lContentTable[lCurrentRow, 2].value = rm.GetString("InternInfo_NA");
                            lContentTable[lCurrentRow, 3].value = rm.GetString("InternInfo_TS") + "</br>" + ts;
                        }
                    }
                    else
                    {
                        lContentTable[lCurrentRow, 2].value = rm.GetString("InternInfo_NA");
                        lContentTable[lCurrentRow, 3].value = rm.GetString("InternInfo_TS") + "n.a.";

                    }

                    #endregion

                    // The intern information row never carries a status.
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "<hr>";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = "";
                    lContentTable[lCurrentRow, 3].value = "";
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;

                }
                #endregion

                #region Adaptions

                // The adaption section is added only when the security manager grants
                // OverviewPageAdaption. Like the other optional sections, it records the separator
                // above it for merging.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.OverviewPageAdaption) == true)
                {
                    lAdaptionAvailable = true;
                    lAdaptionPos = lCurrentRow - 1;

                    // create analysis
                    DIWAAdaptionManager adm = new DIWAAdaptionManager();
                    // The analysis is built even when adaption data is invalid, but its Status is
                    // read only when DataIsValid is true.
                    DIWAAdaptionAnalysis da = adm.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    lContentTable[lCurrentRow, 1].value = rm.GetString("OV_Adapt");
                    lContentTable[lCurrentRow, 2].value = "";
                    lContentTable[lCurrentRow, 3].value = "";
                    lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                    // The statuses Error, Warning, NotAvailable and OK map to the overview
                    // statuses of the same name. For example, Warning shows the OV_Warning text.
                    // Invalid data, or any other analysis status, leaves "n.a." from the line
                    // above.
                    if (dataObject.AdaptionData.DataIsValid == true)
                        if (da.Status == DIWAAdaptionStatus.Error)
                            lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.Error);
                        else if (da.Status == DIWAAdaptionStatus.Warning)
                            lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.Warning);
                        else if (da.Status == DIWAAdaptionStatus.NotAvailable)
                            lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                        else if (da.Status == DIWAAdaptionStatus.OK)
                            lContentTable[lCurrentRow, 4].value = GetOverviewStatus(OverviewStatus.OK);

                    // set format
                    lContentTable[lCurrentRow, 0].format.align = Alignment.center;
                    lContentTable[lCurrentRow, 1].format = Constant.FormatWhiteValueActive;

                    // move to next line
                    lCurrentRow++;

                    // Content entrys
                    lContentTable[lCurrentRow, 0].value = "<hr>";
                    lContentTable[lCurrentRow, 1].value = "";
                    lContentTable[lCurrentRow, 2].value = "";
                    lContentTable[lCurrentRow, 3].value = "";
                    lContentTable[lCurrentRow, 4].value = "";

                    // move to next line
                    lCurrentRow++;

                }
                #endregion

                // The comment row is always the last row written. The separator directly above it
                // gets the closing merge entry.
                lClosingTablePos = lCurrentRow - 1;
                // Content entrys
                lContentTable[lCurrentRow, 1].value = rm.GetString("OV_Comment");
                // DataIsValid is checked first, so UserInformation is compared only for valid
                // upload data. The text must differ from Constants.strError and
                // Constants.strNotAvailable, and must not be blank after trimming. A comment of
                // only spaces counts as absent and shows the inactive image.
                if ((dataObject.UploadInformationData.DataIsValid == true) &&
                    (dataObject.UploadInformationData.UserInformation != Constants.strError)  &&
                    (dataObject.UploadInformationData.UserInformation != Constants.strNotAvailable) &&
                    (dataObject.UploadInformationData.UserInformation.Trim() != ""))
                {
                    lContentTable[lCurrentRow, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    // The text is HTML-encoded first, so markup typed by the user is escaped, and
                    // only then are "upLINEfeed" markers turned into <br> tags. Reversing the
                    // order would escape the inserted tags too. For example, "a<b upLINEfeed c"
                    // becomes "a&lt;b <br> c".
                    lContentTable[lCurrentRow, 2].value = System.Net.WebUtility.HtmlEncode(dataObject.UploadInformationData.UserInformation).Replace("upLINEfeed", "<br>");
                }
                else
                {
                    lContentTable[lCurrentRow, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                    lContentTable[lCurrentRow, 2].value = "";
                }
                lContentTable[lCurrentRow, 3].value = "";
                lContentTable[lCurrentRow, 4].value = "";
                // set format
                lContentTable[lCurrentRow, 0].format.align = Alignment.center;
                lContentTable[lCurrentRow, 1].format = Constant.FormatWhiteValueActive;
                // The subject label is aligned to the top, so it stays at the first line when a
                // long comment spreads over several lines.
                lContentTable[lCurrentRow, 1].format.valign = Valignment.top;

                #endregion

                #region Merge

                // set merge tabel entry count
                int iNoOfMergeRows = 2;
                // Two merge entries are always needed: the fixed identification separator and the
                // closing separator. Each granted optional section adds one more. So the array
                // holds 2 to 5 entries, and all of them are filled by the code below.
                if (lKeyDataAvailable == true)
                    iNoOfMergeRows++;
                if (lAdaptionAvailable == true)
                    iNoOfMergeRows++;
                if (lInternInformationAvailable == true)
                    iNoOfMergeRows++;


                lMergeRows = new HtmlTabMergeRow[iNoOfMergeRows];

                // currect is the index of the next free merge entry. The first entry uses the
                // hardcoded row 11, which matches the identification separator only while that
                // section keeps exactly ten rows after the header.
                int currect = 0;


                // header spalbe
                lMergeRows[currect].row = 11;
                lMergeRows[currect].startpos = 0;
                lMergeRows[currect].NumberOfCells = 5;
                currect++;


                // store key data merge
                if (lKeyDataAvailable == true)
                {
                    // The entries are added in page order (key data, intern info, adaption), so
                    // their rows ascend. For example, with all sections granted the merged rows
                    // are 11, 18, 25, 27 and 29; with none they are 11 and 18.
                    lMergeRows[currect].row = lKeyDataPos;
                    lMergeRows[currect].startpos = 0;
                    lMergeRows[currect].NumberOfCells = 5;
                    currect++;
                }

                // intern infos merge
                if (lInternInformationAvailable == true)
                {
                    lMergeRows[currect].row = lInternInformationPos;
                    lMergeRows[currect].startpos = 0;
                    lMergeRows[currect].NumberOfCells = 5;
                    currect++;
                }

                // store adaption merge
                if (lAdaptionAvailable == true)
                {
                    lMergeRows[currect].row = lAdaptionPos;
                    lMergeRows[currect].startpos = 0;
                    lMergeRows[currect].NumberOfCells = 5;
                    currect++;
                }

                // comment merge
                lMergeRows[currect].row = lClosingTablePos;
                // The closing entry fills the last slot, so currect is not advanced afterwards.
                // Then the grid and merge entries are passed to HTMLWriter.Table with the fixed
                // arguments 0, 0, 100 and true, and its result becomes strHTMLCodeContent.
                lMergeRows[currect].startpos = 0;
                lMergeRows[currect].NumberOfCells = 5;

                #endregion

                // set content attribute
                strHTMLCodeContent = HTMLWriter.Table(lContentTable, 
                                                      0, 
                                                      0, 
                                                      100, 
                                                      true, 
                                                      lMergeRows).ToString();


            }
            catch (Exception ex)
            {
                // On any exception, the partly filled grid is discarded. strHTMLCodeContent
                // becomes a message with the status evaluation error text and the attention image,
                // which CreatePage then writes as the page body.
                objLogger.Log(ex);

                // create error message
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),
                                                              ResourceReportFilenames.FilenameImageAttention,
                                                              HtmlStyle.NoStyle).ToString();
            }
        }

        /// <summary>
        /// Return varibale for drivecycle status
        /// </summary>
        public enum OverviewStatus
        {
            /// <summary>
            /// GetOverviewStatus maps every value except Empty to a text of its own. Empty, like
            /// any undefined value, falls to the default "---".
            /// </summary>
            NotAvailable = 0,
            OK = 1,
            Warning = 2,
            Error = 3,
            NoChanges = 4,
            Changes = 5,
            Deleted = 6,
            NotDeleted = 7,
            Empty = 8,

        }

        /// <summary>
        /// Activation state of an overview entry
        /// </summary>
        public enum ActivationSwitch
        {
            /// <summary>
            /// Activ resolves to the SelectON.gif image tag and NotActive to the SelectOFF.gif
            /// image tag in GetActivationSwitchImage.
            /// </summary>
            Activ = 0,
            NotActive = 1,
        }


        /// <summary>
        /// Resolves the key for overview status
        /// </summary>
        /// <param name="value">Cycle Status</param>
        /// <returns>language specific string</returns>
        private String GetOverviewStatus(OverviewStatus value)
        {

            // All seven texts are read from the resource manager on each call, although only one
            // is returned. NotAvailable uses the literal "n.a.", which matches the placeholder
            // written into the table.
            String deleted = rm.GetString("OV_Deleted");
            String notDeleted = rm.GetString("OV_NotDeleted");
            String ok = rm.GetString("OV_Ok");
            String warning = rm.GetString("OV_Warning");
            String error = rm.GetString("OV_Error");
            String changes = rm.GetString("OV_Changes");
            String noChanges = rm.GetString("OV_NoChanges");
            String notavailable = "n.a.";


            // For example, OverviewStatus.Deleted returns the OV_Deleted text. Empty and any value
            // outside the enum return "---".
            switch (value)
            {
                case OverviewStatus.Changes:
                    {
                        return changes;
                    }
                case OverviewStatus.NoChanges:
                    {
                        return noChanges;
                    }
                case OverviewStatus.Deleted:
                    {
                        return deleted;
                    }
                case OverviewStatus.NotDeleted:
                    {
                        return notDeleted;
                    }
                case OverviewStatus.OK:
                    {
                        return ok;
                    }
                case OverviewStatus.Error:
                    {
                        return error;
                    }
                case OverviewStatus.Warning:
                    {
                        return warning;
                    }
                case OverviewStatus.NotAvailable:
                    {
                        return notavailable;
                    }

                default:
                    {
                        return "---";

                    }
            }

        }

        /// <summary>
        /// Gets the active filter information
        /// </summary>
        /// <param name="filterValue">Used Filter</param>
        /// <returns>Available/ NotAvailable</returns>
        private String GetFilterInformation(CustomeEventMemory filterValue)
        {
            // The result is ON as soon as any of the eight priority flags is set. For example,
            // only Prio5 set gives ON, and no flag set gives OFF.
            Boolean filter = false;

            if (filterValue.Prio1 == true)
                filter = true;

            if (filterValue.Prio2 == true)
                filter = true;

            if (filterValue.Prio3 == true)
                filter = true;

            if (filterValue.Prio4 == true)
                filter = true;

            if (filterValue.Prio5 == true)
                filter = true;

            if (filterValue.Prio6 == true)
                filter = true;

            if (filterValue.Prio7 == true)
                filter = true;

            if (filterValue.Prio8 == true)
                filter = true;

            // ON and OFF are fixed literals rather than resource lookups, so they read the same in
            // every language.
            String onString = "ON";
            String offString = "OFF";

            if (filter == true)
                return onString;
            else
                return offString;
        }

        /// <summary>
        /// Gets the active switch
        /// </summary>
        /// <param name="value">Used active switch</param>
        /// <returns>Paths to Images</returns>
        private String GetActivationSwitchImage(ActivationSwitch value)
        {

            String activString = "SelectON.gif";
            String notActivString = "SelectOFF.gif";

            activString = Path.Combine(strPathHTMLImages, activString);
            notActivString = Path.Combine(strPathHTMLImages, notActivString);

            // The alt text "active" or "inactive" is written into each tag next to its source
            // path.
            activString = "<img src='File:///" + activString + "' alt='active' >";
            notActivString = "<img src='File:///" + notActivString + "' alt='inactive' >";

            switch (value)
            {
                case ActivationSwitch.Activ:
                    {
                        return activString;
                    }
                case ActivationSwitch.NotActive:
                    {
                        return notActivString;
                    }

                default:
                    {
                        // A value outside the enum yields "---" instead of an image tag.
                        return "---";
                    }
            }

        }

        /// <summary>
        /// CheckForValue returns the value of the first field whose DID string matches exactly. For
        /// example, "F1 93" matches only that spelling, so "F193" or a different case gives "n.a.".
        /// </summary>
        private String CheckForValue(List<UDSIdentifactionDataField> parameterList, String did)
        {
            // Any exception during the lookup, such as one caused by a null list, is logged and
            // treated as not available. So a single failed lookup cannot abort the identification
            // section.
            try
            {
                // find data field
                UDSIdentifactionDataField lField = parameterList.Find(x => x.DID == did);

                // look for null value
                if (lField != null)
                {
                    // The field value is returned as stored, so it can itself be empty.
                    return lField.Value;
                }
                else
                {
                    // No field with the requested DID gives the same "n.a." placeholder the table
                    // uses for invalid data.
                    return "n.a.";
                }
            }
            catch (Exception ex)
            {
                // log 
                objLogger.Log(ex);

                // cosiderate as not available
                return "n.a.";
            }

        }


    }
}
