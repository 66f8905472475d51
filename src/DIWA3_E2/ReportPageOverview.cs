/*
 * Renders the overview page of an HTML report for one DIWA3 E200 ECU file. CreatePage builds a tab
 * header, then has CreateOverviewContent fill a 29-by-6 grid of cells, and writes header and
 * content to the page file. The grid has a header row followed by blocks for identification, event
 * memory, operating key figures, adaption, GPS and a user comment. Each block is filled one way
 * when its data block reports DataIsValid and another way when it does not. Separator rows hold a
 * horizontal rule that is merged across five columns. The content method leaves its HTML in the
 * shared field strHTMLCodeContent, which CreatePage reads afterwards, so it must run before the
 * page is written.
 */
using System.IO;
using System.Net;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using System;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    /// <summary>
    /// Page object whose constructor fixes the output file and whose CreatePage call produces it.
    /// The header and content HTML it writes live in inherited fields and are overwritten on every
    /// CreatePage call.
    /// </summary>
    public class ReportPageOverview : ReportPage
    {
        #region CONSTRUCTOR

        /// <summary>
        /// The report folder is kept for later use by the page, and the page file is that folder
        /// combined with the resource file name for the overview page. Every instance built with
        /// the same folder therefore writes to the same file.
        /// </summary>
        public ReportPageOverview(string path)
        {
            strPathHTMLReport = path;
            // Path.Combine only joins the two parts; the folder is not checked or created here, so
            // a missing folder surfaces later, when the page is written.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageOverview);
        }

        /// <summary>
        /// Runs three steps in a fixed order: build the header for the Overview tab of this ECU
        /// file, render the content grid, then write both to strFilenamePage. On success
        /// ResultIsValid is true and PageState is left untouched; PageState is set only on failure.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            ReportPageResult objReportPageResult = new ReportPageResult();
            try
            {
                // The header generator needs the page identifier so its tab HTML can mark this
                // page; its output is stored before the content is built.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Overview, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                CreateOverviewContent(dataObject);
                // The write takes the content and the header script. Errors while building the
                // grid never reach the catch below, because CreateOverviewContent swaps in an
                // attention message instead, so the page is still written. An exception here comes
                // from the header step or from the write itself.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                objReportPageResult.ResultIsValid = true;
                return objReportPageResult;
            }
            catch (Exception excep)
            {
                // The exception is logged and its message copied into the result, so the caller
                // gets a failed result marked PageIOError instead of an exception.
                objLogger.Log(excep);
                objReportPageResult.PageState = ReportPageState.PageIOError;
                objReportPageResult.Message = excep.Message.ToString();
                objReportPageResult.ResultIsValid = false;
                return objReportPageResult;
            }
        }

        #endregion CONSTRUCTOR


        /// <summary>
        /// Fills the grid row by row and renders it into strHTMLCodeContent. Layout: row 0 is the
        /// legend, rows 1-7 identification, 9-14 event memory, 16-20 key figures, 22 adaption,
        /// 24-26 GPS and 28 the comment. Rows 8, 15, 21, 23 and 27 are separators. Changing the row
        /// count of a block means shifting every later index and the merge list at the end.
        /// </summary>
        private void CreateOverviewContent(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                // 29 rows by 6 columns; only columns 0 to 4 are written below, so column 5 keeps
                // the blank default from the loop.
                HtmlTabField[,] OverviewContentField = new HtmlTabField[29, 6];
                HtmlTabMergeRow[] MergeRowsList;

                // Every cell first gets the plain white format and an empty value. Any cell a
                // branch below leaves out then renders blank with the default format.
                for (int i = 0; i < OverviewContentField.GetLength(0); i++)
                {
                    for (int j = 0; j < OverviewContentField.GetLength(1); j++)
                    {
                        OverviewContentField[i, j].format = Constant.FormatWhiteValue;
                        OverviewContentField[i, j].value = "";
                    }
                }

                // Row 0 is the column legend: activation image, subject, description, value and
                // status, all in the bright legend format.
                OverviewContentField[0, 0].value = rm.GetString("OV_Activated");
                OverviewContentField[0, 1].value = rm.GetString("OV_Subject");
                OverviewContentField[0, 2].value = rm.GetString("OV_Desc");
                OverviewContentField[0, 3].value = rm.GetString("OV_Value");
                OverviewContentField[0, 4].value = rm.GetString("OV_Status");
                OverviewContentField[0, 0].format = Constant.FormatVLegendBright;
                OverviewContentField[0, 1].format = Constant.FormatVLegendBright;
                OverviewContentField[0, 2].format = Constant.FormatVLegendBright;
                OverviewContentField[0, 3].format = Constant.FormatVLegendBright;
                OverviewContentField[0, 4].format = Constant.FormatVLegendBright;


                //row1,2,3,4,5,6,7: Identification
                if (dataObject.IdentificationData.DataIsValid)
                {
                    // Every cell of row 1 starts with <br>, so the first line of the
                    // identification block is pushed down by one line in all columns alike.
                    OverviewContentField[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[1, 1].value = "<br>" + rm.GetString("OV_Ident");
                    OverviewContentField[1, 2].value = "<br>" + rm.GetString("OV_OEM");
                    OverviewContentField[1, 3].value = "<br>---";
                    // Empty has no case in GetOverviewStatus and falls to its default, so this
                    // status cell shows "---".
                    OverviewContentField[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.Empty);
                    // Only the image column of the title row is centered and only its subject cell
                    // gets the active format; the detail rows keep the white default.
                    OverviewContentField[1, 0].format.align = Alignment.ALIGN_CENTER;
                    OverviewContentField[1, 1].format = Constant.FormatWhiteValueActive;
                    OverviewContentField[2, 0].value = "";
                    OverviewContentField[2, 1].value = "";
                    OverviewContentField[2, 2].value = rm.GetString("OV_Gearbox");
                    // Identification strings come from the ECU data, so each is HTML-encoded
                    // before being placed in a cell that is emitted as markup.
                    OverviewContentField[2, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ComponentTransmissionVersion);
                    OverviewContentField[2, 4].value = "";
                    OverviewContentField[3, 0].value = "";
                    OverviewContentField[3, 1].value = "";
                    OverviewContentField[3, 2].value = rm.GetString("OV_Hw");
                    OverviewContentField[3, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.HardwareInfo);
                    OverviewContentField[3, 4].value = "";
                    OverviewContentField[4, 0].value = "";
                    OverviewContentField[4, 1].value = "";
                    OverviewContentField[4, 2].value = rm.GetString("OV_Sw");
                    OverviewContentField[4, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.SoftwareVersion);
                    OverviewContentField[4, 4].value = "";
                    OverviewContentField[5, 0].value = "";
                    OverviewContentField[5, 1].value = "";
                    OverviewContentField[5, 2].value = rm.GetString("OV_Dataset");
                    OverviewContentField[5, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetVersion);
                    OverviewContentField[5, 4].value = "";
                    OverviewContentField[6, 0].value = "";
                    OverviewContentField[6, 1].value = "";
                    OverviewContentField[6, 2].value = rm.GetString("OV_Loader");
                    // The loader version has no source on this page and is shown as a fixed "---".
                    OverviewContentField[6, 3].value = "---";
                    OverviewContentField[6, 4].value = "";
                    OverviewContentField[7, 0].value = "";
                    OverviewContentField[7, 1].value = "";
                    OverviewContentField[7, 2].value = rm.GetString("OV_Overall");
                    OverviewContentField[7, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.TotalControlMatNr);
                    OverviewContentField[7, 4].value = "";
                    // Separator row: the <hr> sits in column 0, and the merge list at the end
                    // spans that cell over columns 0 to 4.
                    OverviewContentField[8, 0].value = "<hr>";
                    OverviewContentField[8, 1].value = "";
                    OverviewContentField[8, 2].value = "";
                    OverviewContentField[8, 3].value = "";
                    OverviewContentField[8, 4].value = "";
                }
                else
                {
                    OverviewContentField[1, 0].value = "<br>" + GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[1, 0].value = "<br>";
                    // Without valid identification only the title row carries content: dashes and
                    // an n.a. status. Rows 2 to 7 are still written blank, so the table has the
                    // same rows as in the valid case.
                    OverviewContentField[1, 1].value = "<br>" + rm.GetString("OV_Ident");
                    OverviewContentField[1, 2].value = "<br>-";
                    OverviewContentField[1, 3].value = "<br>-";
                    OverviewContentField[1, 4].value = "<br>" + GetOverviewStatus(OverviewStatus.NotAvailable);
                    OverviewContentField[1, 0].format.align = Alignment.ALIGN_CENTER;
                    OverviewContentField[1, 1].format = Constant.FormatWhiteValueActive;
                    OverviewContentField[2, 0].value = "";
                    OverviewContentField[2, 1].value = "";
                    OverviewContentField[2, 2].value = "";
                    OverviewContentField[2, 3].value = "";
                    OverviewContentField[2, 4].value = "";
                    OverviewContentField[3, 0].value = "";
                    OverviewContentField[3, 1].value = "";
                    OverviewContentField[3, 2].value = "";
                    OverviewContentField[3, 3].value = "";
                    OverviewContentField[3, 4].value = "";
                    OverviewContentField[4, 0].value = "";
                    OverviewContentField[4, 1].value = "";
                    OverviewContentField[4, 2].value = "";
                    OverviewContentField[4, 3].value = "";
                    OverviewContentField[4, 4].value = "";
                    OverviewContentField[5, 0].value = "";
                    OverviewContentField[5, 1].value = "";
                    OverviewContentField[5, 2].value = "";
                    OverviewContentField[5, 3].value = "";
                    OverviewContentField[5, 4].value = "";
                    OverviewContentField[6, 0].value = "";
                    OverviewContentField[6, 1].value = "";
                    OverviewContentField[6, 2].value = "";
                    OverviewContentField[6, 3].value = "";
                    OverviewContentField[6, 4].value = "";
                    OverviewContentField[7, 0].value = "";
                    OverviewContentField[7, 1].value = "";
                    OverviewContentField[7, 2].value = "";
                    OverviewContentField[7, 3].value = "";
                    OverviewContentField[7, 4].value = "";
                    OverviewContentField[8, 0].value = "<hr>";
                    OverviewContentField[8, 1].value = "";
                    OverviewContentField[8, 2].value = "";
                    OverviewContentField[8, 3].value = "";
                    OverviewContentField[8, 4].value = "";
                }

                //row9,10,11,12,13,14: Event memory
                if (dataObject.EventMemoryData.DataIsValid)
                {
                    // Row 9 heads the event-memory block. Its status column shows ON or OFF for
                    // the report's event-memory filter rather than a data status.
                    OverviewContentField[9, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[9, 1].value = rm.GetString("OV_EM");
                    OverviewContentField[9, 2].value = rm.GetString("OV_Filter");
                    OverviewContentField[9, 3].value = "";
                    // The filter comes from the global settings; the same flags decide below which
                    // priorities are counted.
                    OverviewContentField[9, 4].value = GetFilterInformation(Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter);
                    OverviewContentField[9, 0].format.align = Alignment.ALIGN_CENTER;
                    OverviewContentField[9, 1].format = Constant.FormatWhiteValueActive;
                    // One counter per group. They stay 0 when the event list is null, in which
                    // case rows 11 to 14 show 0.
                    UInt32 iNrOfEvents = 0;
                    UInt32 iNrOfErrors = 0;
                    UInt32 iNrOfFaults = 0;
                    UInt32 iNrOfNotes = 0;
                    UInt32 iNrOfEarlyWarnings = 0;
                    // The counting runs only if an event list exists; otherwise the counters keep
                    // their zero start values.
                    if (dataObject.EventMemoryData != null && dataObject.EventMemoryData.DataIsValid && dataObject.EventMemoryData.EventList != null)
                    {
                        // An event is counted only when the filter flag for its priority is set.
                        // Priorities 1 and 2 go to iNrOfErrors, 3 and 4 to iNrOfFaults, 5, 6 and 8
                        // to iNrOfNotes, and 7 to iNrOfEarlyWarnings; any other priority is
                        // ignored. Example with all flags on and priorities 1, 3, 7, 7, 9: errors
                        // 1, faults 1, early warnings 2, notes 0.
                        dataObject.EventMemoryData.EventList.ForEach(Event =>
                        {
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio1 && Event.Priority == 1)
                            {
                                iNrOfErrors++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio2 && Event.Priority == 2)
                            {
                                iNrOfErrors++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio3 && Event.Priority == 3)
                            {
                                iNrOfFaults++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio4 && Event.Priority == 4)
                            {
                                iNrOfFaults++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio5 && Event.Priority == 5)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio6 && Event.Priority == 6)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            // Priority 8 is tested before 7. Each event matches at most one
                            // priority test, so the order of these checks does not change the
                            // counts.
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio8 && Event.Priority == 8)
                            {
                                iNrOfNotes++;
                                iNrOfEvents++;
                            }
                            if (Settings.Instance.AllSettings.ReportingSets.EventMemoryFilter.Prio7 && Event.Priority == 7)
                            {
                                iNrOfEarlyWarnings++;
                                iNrOfEvents++;
                            }
                        });
                    }
                    OverviewContentField[10, 0].value = "";
                    OverviewContentField[10, 1].value = "";
                    OverviewContentField[10, 2].value = rm.GetString("OV_ECU");
                    OverviewContentField[10, 3].value = "";
                    // Row 10 reports whether the ECU's event memory was deleted, taken directly
                    // from EventMemoryIsDeleted.
                    if (dataObject.EventMemoryData.EventMemoryIsDeleted)
                        OverviewContentField[10, 4].value = GetOverviewStatus(OverviewStatus.Deleted);
                    else
                        OverviewContentField[10, 4].value = GetOverviewStatus(OverviewStatus.NotDeleted);
                    OverviewContentField[11, 0].value = "";
                    OverviewContentField[11, 1].value = "";
                    OverviewContentField[11, 2].value = rm.GetString("OV_Faults");
                    // iNrOfErrors (priorities 1 and 2) fills the row labelled OV_Faults, and
                    // iNrOfFaults (priorities 3 and 4) fills the row labelled OV_Malfunctions.
                    // Keep this pairing when changing either row.
                    OverviewContentField[11, 3].value = iNrOfErrors.ToString();
                    OverviewContentField[11, 4].value = "";
                    OverviewContentField[12, 0].value = "";
                    OverviewContentField[12, 1].value = "";
                    OverviewContentField[12, 2].value = rm.GetString("OV_Malfunctions");
                    OverviewContentField[12, 3].value = iNrOfFaults.ToString();
                    OverviewContentField[12, 4].value = "";
                    OverviewContentField[13, 0].value = "";
                    OverviewContentField[13, 1].value = "";
                    OverviewContentField[13, 2].value = rm.GetString("OV_EarlyWarn");
					// Early warnings are the priority-7 events that pass the filter.
					OverviewContentField[13, 3].value = iNrOfEarlyWarnings.ToString();					
                    OverviewContentField[13, 4].value = "";
                    OverviewContentField[14, 0].value = "";
                    OverviewContentField[14, 1].value = "";
                    OverviewContentField[14, 2].value = rm.GetString("OV_Notes");
                    // Notes combine priorities 5, 6 and 8 when their flags are set.
                    OverviewContentField[14, 3].value = iNrOfNotes.ToString();
                    OverviewContentField[14, 4].value = "";
                    OverviewContentField[15, 0].value = "<hr>";
                    OverviewContentField[15, 1].value = "";
                    OverviewContentField[15, 2].value = "";
                    OverviewContentField[15, 3].value = "";
                    OverviewContentField[15, 4].value = "";
                }
                else
                {
                    // With invalid event memory the title row still shows the active image and
                    // title, with n.a. as status. Row 10 is not written here and keeps the blank
                    // default.
                    OverviewContentField[9, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[9, 1].value = rm.GetString("OV_EM");
                    OverviewContentField[9, 2].value = "";
                    OverviewContentField[9, 3].value = "";
                    OverviewContentField[9, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                    OverviewContentField[9, 0].format.align = Alignment.ALIGN_CENTER;
                    OverviewContentField[9, 1].format = Constant.FormatWhiteValueActive;
                    OverviewContentField[11, 0].value = "";
                    OverviewContentField[11, 1].value = "";
                    OverviewContentField[11, 2].value = "";
                    OverviewContentField[11, 3].value = "";
                    OverviewContentField[11, 4].value = "";
                    OverviewContentField[12, 0].value = "";
                    OverviewContentField[12, 1].value = "";
                    OverviewContentField[12, 2].value = "";
                    OverviewContentField[12, 3].value = "";
                    OverviewContentField[12, 4].value = "";
                    OverviewContentField[13, 0].value = "";
                    OverviewContentField[13, 1].value = "";
                    OverviewContentField[13, 2].value = "";
                    OverviewContentField[13, 3].value = "";
                    OverviewContentField[13, 4].value = "";
                    OverviewContentField[14, 0].value = "";
                    OverviewContentField[14, 1].value = "";
                    OverviewContentField[14, 2].value = "";
                    OverviewContentField[14, 3].value = "";
                    OverviewContentField[14, 4].value = "";

                    OverviewContentField[15, 0].value = "<hr>";
                    OverviewContentField[15, 1].value = "";
                    OverviewContentField[15, 2].value = "";
                    OverviewContentField[15, 3].value = "";
                    OverviewContentField[15, 4].value = "";
                }

                //row16,17,18,19,20: Operation Data Values
                if (dataObject.RuntimeData.DataIsValid)
                {
                    // Key figures are derived from the runtime data together with the project type
                    // and the SmartBox axle and dynamic tyre radius. Those SmartBox values are
                    // read here without checking SmartBoxInfoData.DataIsValid.
                    KeyFigureManager kfManager = new KeyFigureManager();
                    DIWAKeyFigues DIWAKeyFigures = kfManager.GetDIWAKeyFigures(dataObject.RuntimeData, ProjectTyp.DIWA3_BusDBox, dataObject.SmartBoxInfoData.Axle, dataObject.SmartBoxInfoData.DynamicTyreRadius);
                    // Both the overall result and its E200 part must be valid; otherwise the block
                    // falls back to a title row with an n.a. status.
                    if (DIWAKeyFigures.DataIsValid && DIWAKeyFigures.E200keyData.DataIsValid)
                    {
                        OverviewContentField[16, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                        OverviewContentField[16, 1].value = rm.GetString("OV_Indices");
                        OverviewContentField[16, 2].value = rm.GetString("OV_TotalMiles");
                        // Each key figure is shown as its formatted value and formatted unit,
                        // joined by a single space.
                        OverviewContentField[16, 3].value = DIWAKeyFigures.E200keyData.TotalMileage.FormatedValue + " " + DIWAKeyFigures.E200keyData.TotalMileage.FormatedUnit;
                        OverviewContentField[16, 4].value = GetOverviewStatus(OverviewStatus.Empty);
                        OverviewContentField[16, 0].format.align = Alignment.ALIGN_CENTER;
                        OverviewContentField[16, 1].format = Constant.FormatWhiteValueActive;
                        OverviewContentField[17, 0].value = "";
                        OverviewContentField[17, 1].value = "";
                        OverviewContentField[17, 2].value = rm.GetString("OV_MilesDB");
                        OverviewContentField[17, 3].value = "n.a.";
                        // Dashboard mileage comes from the upload information rather than the key
                        // figures and is HTML-encoded. Row 17 is filled the same way in all three
                        // branches, so it appears even when no key figures exist.
                        OverviewContentField[17, 3].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.MileageDashBoard);
                        OverviewContentField[17, 4].value = "";
                        OverviewContentField[18, 0].value = "";
                        OverviewContentField[18, 1].value = "";
                        OverviewContentField[18, 2].value = rm.GetString("OV_OpTime");
                        OverviewContentField[18, 3].value = DIWAKeyFigures.E200keyData.TotalTime.FormatedValue + " " + DIWAKeyFigures.E200keyData.TotalTime.FormatedUnit;
                        OverviewContentField[18, 4].value = "";
                        OverviewContentField[19, 0].value = "";
                        OverviewContentField[19, 1].value = "";
                        OverviewContentField[19, 2].value = rm.GetString("OV_AvgSpeed");
                        OverviewContentField[19, 3].value = DIWAKeyFigures.E200keyData.AverageSpeed.FormatedValue + " " + DIWAKeyFigures.E200keyData.AverageSpeed.FormatedUnit;
                        OverviewContentField[19, 4].value = "";
                        OverviewContentField[20, 0].value = "";
                        OverviewContentField[20, 1].value = "";
                        OverviewContentField[20, 2].value = rm.GetString("OV_OpDataVersion");
                        // The operating-data version has no source here and always shows "---".
                        OverviewContentField[20, 3].value = "---";
                        OverviewContentField[20, 4].value = "";
                    }
                    else
                    {
                        // Key figures could not be derived: the title row gets an n.a. status, the
                        // dashboard mileage is still shown, and rows 18 to 20 are blank.
                        OverviewContentField[16, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                        OverviewContentField[16, 1].value = rm.GetString("OV_Indices");
                        OverviewContentField[16, 2].value = "";
                        OverviewContentField[16, 3].value = "";
                        OverviewContentField[16, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                        OverviewContentField[16, 0].format.align = Alignment.ALIGN_CENTER;
                        OverviewContentField[16, 1].format = Constant.FormatWhiteValueActive;
                        OverviewContentField[17, 0].value = "";
                        OverviewContentField[17, 1].value = "";
                        OverviewContentField[17, 2].value = rm.GetString("OV_MilesDB");
                        OverviewContentField[17, 3].value = "n.a.";
                        OverviewContentField[17, 3].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.MileageDashBoard);
                        OverviewContentField[17, 4].value = "";
                        OverviewContentField[18, 0].value = "";
                        OverviewContentField[18, 1].value = "";
                        OverviewContentField[18, 2].value = "";
                        OverviewContentField[18, 3].value = "";
                        OverviewContentField[18, 4].value = "";
                        OverviewContentField[19, 0].value = "";
                        OverviewContentField[19, 1].value = "";
                        OverviewContentField[19, 2].value = "";
                        OverviewContentField[19, 3].value = "";
                        OverviewContentField[19, 4].value = "";
                        OverviewContentField[20, 0].value = "";
                        OverviewContentField[20, 1].value = "";
                        OverviewContentField[20, 2].value = "";
                        OverviewContentField[20, 3].value = "";
                        OverviewContentField[20, 4].value = "";
                    }
                }
                else
                {
                	 // Runtime data invalid: same as the fallback above, except that column 0 of
                	 // row 16 gets no activation image and keeps its blank default.
                	 OverviewContentField[16, 1].value = rm.GetString("OV_Indices");
                        OverviewContentField[16, 2].value = "";
                        OverviewContentField[16, 3].value = "";
                        OverviewContentField[16, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                        OverviewContentField[16, 0].format.align = Alignment.ALIGN_CENTER;
                        OverviewContentField[16, 1].format = Constant.FormatWhiteValueActive;
                        OverviewContentField[17, 0].value = "";
                        OverviewContentField[17, 1].value = "";
                        OverviewContentField[17, 2].value = rm.GetString("OV_MilesDB");
                        OverviewContentField[17, 3].value = "n.a.";
                        OverviewContentField[17, 3].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.MileageDashBoard);
                        OverviewContentField[17, 4].value = "";
                        OverviewContentField[18, 0].value = "";
                        OverviewContentField[18, 1].value = "";
                        OverviewContentField[18, 2].value = "";
                        OverviewContentField[18, 3].value = "";
                        OverviewContentField[18, 4].value = "";
                        OverviewContentField[19, 0].value = "";
                        OverviewContentField[19, 1].value = "";
                        OverviewContentField[19, 2].value = "";
                        OverviewContentField[19, 3].value = "";
                        OverviewContentField[19, 4].value = "";
                        OverviewContentField[20, 0].value = "";
                        OverviewContentField[20, 1].value = "";
                        OverviewContentField[20, 2].value = "";
                        OverviewContentField[20, 3].value = "";
                        OverviewContentField[20, 4].value = "";
                        
                }


                // This separator is written once after the runtime block, whichever branch ran,
                // unlike the earlier separators written inside each branch.
                OverviewContentField[21, 0].value = "<hr>";
                OverviewContentField[21, 1].value = "";
                OverviewContentField[21, 2].value = "";
                OverviewContentField[21, 3].value = "";
                OverviewContentField[21, 4].value = "";

                //row21,22: Adaption figures
                if (dataObject.AdaptionData.DataIsValid)
                {
                    // The adaption manager reduces the adaption data to an analysis whose single
                    // Status picks the text in the status column.
                    DIWAAdaptionManager AdaptionManager = new DIWAAdaptionManager();
                    DIWAAdaptionAnalysis AdaptionAnalysis = AdaptionManager.GetDIWAAdaptionAnalysis(dataObject.AdaptionData);
                    OverviewContentField[22, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[22, 1].value = rm.GetString("OV_Adapt");
                    OverviewContentField[22, 2].value = "";
                    OverviewContentField[22, 3].value = "";
                    // n.a. is set first, so any status other than the four tested below leaves it
                    // in place. Example: Warning gives the warning text and OK the OK text.
                    OverviewContentField[22, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                    if (AdaptionAnalysis.Status == DIWAAdaptionStatus.Error)
                        OverviewContentField[22, 4].value = GetOverviewStatus(OverviewStatus.Error);
                    else if (AdaptionAnalysis.Status == DIWAAdaptionStatus.Warning)
                        OverviewContentField[22, 4].value = GetOverviewStatus(OverviewStatus.Warning);
                    else if (AdaptionAnalysis.Status == DIWAAdaptionStatus.NoData)
                        OverviewContentField[22, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                    else if (AdaptionAnalysis.Status == DIWAAdaptionStatus.OK)
                        OverviewContentField[22, 4].value = GetOverviewStatus(OverviewStatus.OK);
                    // Centering and the active format are applied only after the status is chosen;
                    // they do not depend on it.
                    OverviewContentField[22, 0].format.align = Alignment.ALIGN_CENTER;
                    OverviewContentField[22, 1].format = Constant.FormatWhiteValueActive;
                }
                else
                {
                    // Invalid adaption data shows the same title row with an n.a. status and no
                    // analysis is run.
                    OverviewContentField[22, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[22, 1].value = rm.GetString("OV_Adapt");
                    OverviewContentField[22, 2].value = "";
                    OverviewContentField[22, 3].value = "";
                    OverviewContentField[22, 4].value = GetOverviewStatus(OverviewStatus.NotAvailable);
                    OverviewContentField[22, 0].format.align = Alignment.ALIGN_CENTER;
                    OverviewContentField[22, 1].format = Constant.FormatWhiteValueActive;
                }

                OverviewContentField[23, 0].value = "<hr>";
                OverviewContentField[23, 1].value = "";
                OverviewContentField[23, 2].value = "";
                OverviewContentField[23, 3].value = "";
                OverviewContentField[23, 4].value = "";

                //GPS
                if (dataObject.GPS.DataIsValid)
                {
                    // Valid GPS data: longitude and latitude are shown as degrees, minutes,
                    // seconds with two decimals, then the direction. Example: 8, 15, 3.5 with
                    // direction E renders as 8°  15'   03.50  E. The "00.00" format pads the
                    // seconds to two integer digits and uses the current culture's decimal
                    // separator.
                    OverviewContentField[24, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    OverviewContentField[24, 1].value = rm.GetString("OV_GPS");
                    OverviewContentField[24, 2].value = rm.GetString("OV_Long");
                    OverviewContentField[24, 3].value = dataObject.GPS.DegreeOfLongitude.ToString() + "°  " + dataObject.GPS.MinutesOfLongitude.ToString() + "'   " + dataObject.GPS.SecondsOfLongitude.ToString("00.00") + "  " + WebUtility.HtmlEncode(dataObject.GPS.DirectionOfLongitude.ToString());
                    // The status column holds a literal OK, not resource text.
                    OverviewContentField[24, 4].value = "OK";                    
                    OverviewContentField[25, 0].value = "";
                    OverviewContentField[25, 1].value = "";
                    OverviewContentField[25, 2].value = rm.GetString("OV_Lat");
                    OverviewContentField[25, 3].value = dataObject.GPS.DegreeOfLatitude.ToString() + "°  " + dataObject.GPS.MinutesOfLatitude.ToString() + "'   " + dataObject.GPS.SecondsOfLatitude.ToString("00.00") + "  " + WebUtility.HtmlEncode(dataObject.GPS. DirectionOfLatitude.ToString());
                    OverviewContentField[25, 4].value = "";                    
                    OverviewContentField[26, 0].value = "";
                    OverviewContentField[26, 1].value = "";
                    OverviewContentField[26, 2].value = rm.GetString("OV_Maps");
                    // The map URL is HTML-encoded, so quotes or ampersands in it are escaped
                    // inside the href attribute; target='_blank' opens the link in a new window.
                    OverviewContentField[26, 3].value = "<a href=\"" + WebUtility.HtmlEncode(dataObject.GPS.BingMapsString) + "\" target='_blank'  >Map</a>";
                    OverviewContentField[26, 4].value = "";
                }
                else
                {
                    // Without valid GPS, SmartBox validity decides the look. A valid SmartBox
                    // keeps the row active with an OK status and n.a. values. Otherwise the
                    // inactive image is shown, and the status is "---" from the Empty default.
                    if (dataObject.SmartBoxInfoData.DataIsValid)
                    {
                        OverviewContentField[24, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                        OverviewContentField[24, 1].value = rm.GetString("OV_GPS");
                        OverviewContentField[24, 2].value = rm.GetString("OV_Long");
                        OverviewContentField[24, 3].value = "n.a.";
                        OverviewContentField[24, 4].value = "OK";                    
                        OverviewContentField[25, 0].value = "";
                        OverviewContentField[25, 1].value = "";
                        OverviewContentField[25, 2].value = rm.GetString("OV_Lat");
                        OverviewContentField[25, 3].value = "n.a.";
                        OverviewContentField[25, 4].value = "";                    
                        OverviewContentField[26, 0].value = "";
                        OverviewContentField[26, 1].value = "";
                        OverviewContentField[26, 2].value = rm.GetString("OV_Maps");
                        OverviewContentField[26, 3].value = "n.a.";
                        OverviewContentField[26, 4].value = "";
                    }
                    else
                    {
                        OverviewContentField[24, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                        OverviewContentField[24, 1].value = rm.GetString("OV_GPS");
                        OverviewContentField[24, 2].value = rm.GetString("OV_Long");
                        OverviewContentField[24, 3].value = "n.a.";
                        OverviewContentField[24, 4].value = GetOverviewStatus(OverviewStatus.Empty);
                        OverviewContentField[25, 0].value = "";
                        OverviewContentField[25, 1].value = "";
                        OverviewContentField[25, 2].value = rm.GetString("OV_Lat");
                        OverviewContentField[25, 3].value = "n.a.";
                        OverviewContentField[25, 4].value = "";
                        OverviewContentField[26, 0].value = "";
                        OverviewContentField[26, 1].value = "";
                        OverviewContentField[26, 2].value = rm.GetString("OV_Maps");
                        OverviewContentField[26, 3].value = "n.a.";
                        OverviewContentField[26, 4].value = "";
                    }
                }
                // Applied after all branches, so the GPS title row gets the same centering and
                // active format whichever branch ran.
                OverviewContentField[24, 0].format.align = Alignment.ALIGN_CENTER;
                OverviewContentField[24, 1].format = Constant.FormatWhiteValueActive;

                // Separator between the GPS block and the comment row.
                OverviewContentField[27, 0].value = "<hr>";
                OverviewContentField[27, 1].value = "";
                OverviewContentField[27, 2].value = "";
                OverviewContentField[27, 3].value = "";
                OverviewContentField[27, 4].value = "";

                //Comment
                OverviewContentField[28, 1].value = rm.GetString("OV_Comment");
                // The comment is shown only if the upload data is valid, the user text is neither
                // the error marker nor the not-available marker, and it is not blank after
                // trimming. Any other case shows the inactive image and an empty comment.
                if (dataObject.UploadInformationData.DataIsValid && dataObject.UploadInformationData.UserInformation != Constants.strError && dataObject.UploadInformationData.UserInformation != Constants.strNotAvailable && dataObject.UploadInformationData.UserInformation.Trim() != "")
                {
                    OverviewContentField[28, 0].value = GetActivationSwitchImage(ActivationSwitch.Activ);
                    // Encoding runs before the replace, so the <br> tags inserted for each
                    // upLINEfeed marker stay markup while markup in the user text is escaped.
                    // Example: x<yupLINEfeedz becomes x&lt;y<br>z.
                    OverviewContentField[28, 2].value = WebUtility.HtmlEncode(dataObject.UploadInformationData.UserInformation).Replace("upLINEfeed", "<br>");
                }
                else
                {
                    // The inactive image marks that no comment is shown; the label in column 1 is
                    // still written.
                    OverviewContentField[28, 0].value = GetActivationSwitchImage(ActivationSwitch.NotActive);
                    OverviewContentField[28, 2].value = "";
                }
                OverviewContentField[28, 3].value = "";
                OverviewContentField[28, 4].value = "";

                OverviewContentField[28, 0].format.align = Alignment.ALIGN_CENTER;
                OverviewContentField[28, 1].format = Constant.FormatWhiteValueActive;
                // The label is top-aligned because the comment beside it can span several lines.
                OverviewContentField[28, 1].format.valign = Valignment.VA_TOP;

                //MergeRows
                MergeRowsList = new HtmlTabMergeRow[5];
                // One entry per separator row (8, 15, 21, 23 and 27), each merging five cells from
                // column 0 so the <hr> spans columns 0 to 4. The array length and these row
                // indices must follow any change to the grid layout.
                MergeRowsList[0].row = 8;
                MergeRowsList[0].startpos = 0;
                MergeRowsList[0].NumberOfCells = 5;
                MergeRowsList[1].row = 15;
                MergeRowsList[1].startpos = 0;
                MergeRowsList[1].NumberOfCells = 5;
                MergeRowsList[2].row = 21;
                MergeRowsList[2].startpos = 0;
                MergeRowsList[2].NumberOfCells = 5;
                MergeRowsList[3].row = 23;
                MergeRowsList[3].startpos = 0;
                MergeRowsList[3].NumberOfCells = 5;
                MergeRowsList[4].row = 27;
                MergeRowsList[4].startpos = 0;
                MergeRowsList[4].NumberOfCells = 5;

                // The rendered table becomes the page content that CreatePage writes.
                strHTMLCodeContent = HTMLWriter.Table(OverviewContentField, 0, 0, 100, true, MergeRowsList).ToString();
            }
            catch (System.Exception excep)
            {
                // Any exception while filling the grid, such as a null data block, is logged and
                // the content is replaced by an attention message. The page file is then still
                // written and CreatePage still returns ResultIsValid true.
                objLogger.Log(excep);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.STYLE_MSG_ATTENTION).ToString();
            }
        }

        /// <summary>
        /// Maps a status to display text. All resource strings are looked up on each call even
        /// though only one is returned. NotAvailable gives the literal n.a., not resource text, and
        /// Empty, which has no case, returns "---".
        /// </summary>
        private String GetOverviewStatus(OverviewStatus value)
        {
            string maybeDeleted = rm.GetString("OV_Deleted");
            string maybeNotDeleted = rm.GetString("OV_NotDeleted");
            string okText = rm.GetString("OV_Ok");
            string warningText = rm.GetString("OV_Warning");
            string errorText = rm.GetString("OV_Error");
            string changesText = rm.GetString("OV_Changes");
            string noChangesText = rm.GetString("OV_NoChanges");
            // n.a. is the same literal used directly in cells elsewhere on this page, so both
            // forms look the same in the report.
            string notAvailableText = "n.a.";

            switch (value)
            {
                case OverviewStatus.Changes: return changesText;
                case OverviewStatus.NoChanges: return noChangesText;
                case OverviewStatus.Deleted: return maybeDeleted;
                case OverviewStatus.NotDeleted: return maybeNotDeleted;
                case OverviewStatus.OK: return okText;
                case OverviewStatus.Error: return errorText;
                case OverviewStatus.Warning: return warningText;
                case OverviewStatus.NotAvailable: return notAvailableText;
                default: return "---";
            }
        }

        /// <summary>
        /// Returns ON if at least one of the eight priority flags is set, and OFF only when all are
        /// false; it does not say which priorities are selected. Example: only Prio3 set gives ON.
        /// </summary>
        private String GetFilterInformation(CustomeEventMemory filterValue)
        {
            Boolean filterIsActive = false;
            if (filterValue.Prio1)
                filterIsActive = true;
            if (filterValue.Prio2)
                filterIsActive = true;
            if (filterValue.Prio3)
                filterIsActive = true;
            if (filterValue.Prio4)
                filterIsActive = true;
            if (filterValue.Prio5)
                filterIsActive = true;
            if (filterValue.Prio6)
                filterIsActive = true;
            if (filterValue.Prio7)
                filterIsActive = true;
            if (filterValue.Prio8)
                filterIsActive = true;
            String FilterOn = "ON";
            String FilterOff = "OFF";
            if (filterIsActive)
                return FilterOn;
            return FilterOff;
        }

        /// <summary>
        /// Activ selects the SelectON image and NotActive the SelectOFF image in
        /// GetActivationSwitchImage.
        /// </summary>
        public enum ActivationSwitch { Activ, NotActive }
        /// <summary>
        /// Empty has no case in GetOverviewStatus and renders as "---"; Changes and NoChanges are
        /// mapped there but not used by this class.
        /// </summary>
        public enum OverviewStatus { NotAvailable, OK, Warning, Error, NoChanges, Changes, Deleted, NotDeleted, Empty }

        /// <summary>
        /// Builds both img tags from the images folder and returns the one matching the value. Any
        /// value outside the two enum members, for example a cast integer, returns "---".
        /// </summary>
        private string GetActivationSwitchImage(ActivationSwitch value)
        {
            string active = "SelectON.gif";
            string nonactive = "SelectOFF.gif";
            active = Path.Combine(strPathHTMLImages, active);
            nonactive = Path.Combine(strPathHTMLImages, nonactive);

            string htmlActive = "<img src='File:///" + active + "' alt='active' >";
            string htmlNonActive = "<img src='File:///" + nonactive + "' alt='inactive' >";

            switch (value)
            {
                case ActivationSwitch.Activ: return htmlActive;
                case ActivationSwitch.NotActive: return htmlNonActive;
            }
            return "---";
        }

    }
}
