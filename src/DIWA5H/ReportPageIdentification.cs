/*
 * Builds the identification pages of an HTML report for one ECU file and writes them as files into
 * a report folder. The constructor fixes both target paths. CreatePage always builds the
 * identification table through CreateIdentContent. When the security manager grants advanced
 * reports, it also builds the raw scaling table through CreateIdentScalingContent and gives each
 * page a two-tab strip that links the two files. CreateIdentScalingContent asks GetIdentifierName
 * for a localized label for each hex identifier. Exceptions inside the two content builders become
 * an in-page message, while any other exception in CreatePage comes back as a PageIOError result.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5H {
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using System.Text;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Security;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
    
    
    /// <summary>
    /// Report page for the identification data of a KWP_DIWA5H_ECUFile. rm, objSecurityManager,
    /// objLogger, strPathHTMLReport, strFilenamePage, strHTMLCodeContent, WriteHTMLPage and
    /// JSEndCodeForHeader are not declared here, so they come from the ReportPage base. The two
    /// content fields act as handoff buffers: the private builders fill them and CreatePage reads
    /// them when it writes the files.
    /// </summary>
    public class ReportPageIdentification : ReportPage {
        
        /// <summary>
        /// Full path of the second page, which holds the raw scaling table. The constructor sets
        /// it, but CreatePage writes the file only in the advanced-reports branch, so without that
        /// access no file appears at this path.
        /// </summary>
        private string strFilenamePage2 = "";
        
        /// <summary>
        /// HTML of the scaling table or of its fallback message. CreateIdentScalingContent fills it
        /// and CreatePage reads it. It stays empty until that builder runs, and only the advanced
        /// branch runs it.
        /// </summary>
        private string strHTMLCodeContent2 = "";
        
        /// <summary>
        /// Needs only the report folder. Every label and ID_ key later comes from the resource
        /// manager created here, and the two page paths are fixed once, so one instance always
        /// writes to the same two files.
        /// </summary>
        public ReportPageIdentification(string path) {
            // Every visible string on both pages, including the ID_ keys built in
            // GetIdentifierName, is looked up through this manager. ResourceManager.GetString
            // returns null for a key it cannot find, so a missing entry shows up as an empty cell
            // or an empty part rather than an error.
            this.rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            this.strPathHTMLReport = path;
            // The bare file names combined here also serve as the tab links in CreatePage. The
            // links therefore resolve only because both pages are written into this same folder.
            this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, VALLAREX.ReportingFramework.ResourceReportFilenames.FilenamePageIdentification);
            this.strFilenamePage2 = System.IO.Path.Combine(this.strPathHTMLReport, VALLAREX.ReportingFramework.ResourceReportFilenames.FilenamePageIdentification2);
        }
        
        /// <summary>
        /// Returns a result object rather than throwing. ResultIsValid is true after the page files
        /// are written. A caught exception gives PageIOError with the exception message. Both
        /// content builders must run before the WriteHTMLPage calls, because those calls read the
        /// content fields the builders fill.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject) {
            try {
                // The header generator is built for the Ident page and this ECU file. Its tab HTML
                // is kept in the inherited header field, and the writes below pass
                // JSEndCodeForHeader along with each page.
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Ident, dataObject);
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
                // Decides how many pages exist. With AdvancedReports there are two pages, each
                // with a tab strip. Without it there is one plain identification page and no
                // scaling table.
                if (this.objSecurityManager.AccessReportingService(ALADINReportingService.AdvancedReports)) {
                    string s = "";
                    string s2 = "";
                    // Tab one points at the identification file name and tab two at the raw-table
                    // file name. Both are relative links, so they match the files written next to
                    // each other in the report folder.
                    HTMLTabPage tabItem1 = new HTMLTabPage();
                    tabItem1.Name = this.rm.GetString("Ident_Header");
                    tabItem1.Link = VALLAREX.ReportingFramework.ResourceReportFilenames.FilenamePageIdentification;
                    HTMLTabPage tabItem2 = new HTMLTabPage();
                    tabItem2.Name = this.rm.GetString("Ident_RawTable");
                    tabItem2.Link = VALLAREX.ReportingFramework.ResourceReportFilenames.FilenamePageIdentification2;
                    System.Collections.Generic.List<HTMLTabPage> tabPages = new System.Collections.Generic.List<HTMLTabPage>();
                    // The first strip is rendered with tab one marked current. It is turned into a
                    // string right away because the same two tab objects are flipped below to
                    // render the second strip.
                    tabItem1.Current = true;
                    tabItem2.Current = false;
                    tabPages.Add(tabItem1);
                    tabPages.Add(tabItem2);
                    s = HTMLWriter.TabControl(tabPages).ToString();
                    // The list is emptied and refilled in the same order with the Current flags
                    // swapped. The second page's strip therefore shows the same two tabs, with tab
                    // two highlighted.
                    tabPages.Clear();
                    tabItem1.Current = false;
                    tabItem2.Current = true;
                    tabPages.Add(tabItem1);
                    tabPages.Add(tabItem2);
                    s2 = HTMLWriter.TabControl(tabPages).ToString();
                    // The identification table has to be built before the scaling table is needed,
                    // and both must exist before either write. Each builder catches its own
                    // exceptions, so a failure there still leaves a message in its field instead
                    // of aborting the page.
                    this.CreateIdentContent(dataObject);
                    this.CreateIdentScalingContent(dataObject);
                    // Each page is its own tab strip, three line breaks of spacing, then its
                    // table. The identification page takes the strip with tab one current, and the
                    // raw-table page takes the strip with tab two current.
                    this.WriteHTMLPage(this.strFilenamePage, (s + ("<br><br><br>" + this.strHTMLCodeContent)), "", this.JSEndCodeForHeader);
                    this.WriteHTMLPage(this.strFilenamePage2, (s2 + ("<br><br><br>" + this.strHTMLCodeContent2)), "", this.JSEndCodeForHeader);
                }
                else {
                    // Without advanced access only the identification content is built and
                    // written, with no tab strip. strHTMLCodeContent2 stays empty and the second
                    // file is not created.
                    this.CreateIdentContent(dataObject);
                    this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);
                }
                // Reached only after every write has returned without throwing. No PageState is
                // set here, so the result keeps whatever default ReportPageResult gives it.
                ReportPageResult reportPageSucceed = new ReportPageResult();
                reportPageSucceed.ResultIsValid = true;
                return reportPageSucceed;
            }
            catch (System.Exception ex) {
                // Catches exceptions from the header generator, the security check, the tab
                // rendering and the page writes. Content building cannot land here because both
                // builders swallow their own exceptions. Every such failure is reported as
                // PageIOError, whatever its cause.
                this.objLogger.Log(ex);
                ReportPageResult reportPageError = new ReportPageResult();
                reportPageError.PageState = ReportPageState.PageIOError;
                // The exception text is passed on so the caller can show why the page failed. The
                // logger already holds the full exception.
                reportPageError.Message = ex.Message.ToString();
                reportPageError.ResultIsValid = false;
                return reportPageError;
            }
        }
        
        /// <summary>
        /// Fills strHTMLCodeContent with an 11-by-6 table of identification data. When the data is
        /// flagged invalid, it writes an info-image message instead. When building throws, it
        /// writes the same message with the attention image, so the two images tell missing data
        /// apart from a failure.
        /// </summary>
        private void CreateIdentContent(KWP_DIWA5H_ECUFile dataObject) {
            try {
                // DataIsValid is the only gate. When it is false, no identification field is read
                // at all.
                if (dataObject.IdentificationData.DataIsValid) {
                    bool isMAN = false;
                    bool isMISATIX = false;
                    // Rows 0 to 5 are a header row and five rows: loader, hardware, software, data
                    // set and overall control. Row 6 is a spacer and row 7 is a second header.
                    // Rows 8 to 10 cover the components. The cells are set in place without
                    // creating each element, which only works because HtmlTabField is a value
                    // type; a reference-type array would hold nulls here.
                    HtmlTabField[,] IdentTab = new HtmlTabField[11, 6];
                    // OEMid 1 sets isMAN and OEMid 3 sets isMISATIX. Together they decide whether
                    // the OEM number column is filled.
                    if ((dataObject.IdentificationData.OEMid == 1)) {
                        isMAN = true;
                    }
                    if ((dataObject.IdentificationData.OEMid == 3)) {
                        isMISATIX = true;
                    }
                    // The first header row labels the columns for part, version, SAP number, OEM
                    // number, info and date. The data rows below keep that column order.
                    IdentTab[0, 0].value = this.rm.GetString("Ident_CU");
                    IdentTab[0, 0].format = Constant.FormatHLegendBlueBright;
                    IdentTab[0, 1].value = this.rm.GetString("Ident_Version");
                    IdentTab[0, 1].format = Constant.FormatHLegendBlueBright;
                    IdentTab[0, 2].value = this.rm.GetString("Ident_SAP");
                    IdentTab[0, 2].format = Constant.FormatHLegendBlueBright;
                    IdentTab[0, 3].value = this.rm.GetString("Ident_OEMnr");
                    IdentTab[0, 3].format = Constant.FormatHLegendBlueBright;
                    IdentTab[0, 4].value = this.rm.GetString("Ident_Info");
                    IdentTab[0, 4].format = Constant.FormatHLegendBlueBright;
                    IdentTab[0, 5].value = this.rm.GetString("Ident_Date");
                    IdentTab[0, 5].format = Constant.FormatHLegendBlueBright;
                    // The loader row never shows an OEM number. Its OEM cell is empty for every
                    // OEMid, unlike the next four rows.
                    IdentTab[1, 0].value = this.rm.GetString("Ident_Loader");
                    IdentTab[1, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[1, 1].value = dataObject.IdentificationData.LoaderVersion;
                    IdentTab[1, 1].format = Constant.FormatValueBright;
                    IdentTab[1, 2].value = dataObject.IdentificationData.LoaderMatNr;
                    IdentTab[1, 2].format = Constant.FormatValueBright;
                    IdentTab[1, 3].value = "";
                    IdentTab[1, 3].format = Constant.FormatValueBright;
                    IdentTab[1, 4].value = dataObject.IdentificationData.LoaderInfo;
                    IdentTab[1, 4].format = Constant.FormatValueBright;
                    IdentTab[1, 5].value = dataObject.IdentificationData.LoaderDate;
                    IdentTab[1, 5].format = Constant.FormatValueBright;
                    // The hardware row reads the fields of IdentificationData named for hardware.
                    // Its OEM cell depends on the two OEMid flags.
                    IdentTab[2, 0].value = this.rm.GetString("Ident_HW");
                    IdentTab[2, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[2, 1].value = dataObject.IdentificationData.HardwareVersion;
                    IdentTab[2, 1].format = Constant.FormatValueBright;
                    IdentTab[2, 2].value = dataObject.IdentificationData.HardwareMatNr;
                    IdentTab[2, 2].format = Constant.FormatValueBright;
                    // The OEM number appears only when OEMid is 1 or 3. For example, OEMid 2
                    // leaves the cell as an empty string, and the empty cell still gets the value
                    // format so the grid lines up.
                    if ((isMAN || isMISATIX)) {
                        IdentTab[2, 3].value = dataObject.IdentificationData.HardwareOEM;
                    }
                    else {
                        IdentTab[2, 3].value = "";
                    }
                    IdentTab[2, 3].format = Constant.FormatValueBright;
                    IdentTab[2, 4].value = dataObject.IdentificationData.HardwareInfo;
                    IdentTab[2, 4].format = Constant.FormatValueBright;
                    IdentTab[2, 5].value = dataObject.IdentificationData.HardwareDate;
                    IdentTab[2, 5].format = Constant.FormatValueBright;
                    // The software row follows the same pattern: version, SAP number, conditional
                    // OEM number, info and date.
                    IdentTab[3, 0].value = this.rm.GetString("Ident_SW");
                    IdentTab[3, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[3, 1].value = dataObject.IdentificationData.SoftwareVersion;
                    IdentTab[3, 1].format = Constant.FormatValueBright;
                    IdentTab[3, 2].value = dataObject.IdentificationData.SoftwareMatNr;
                    IdentTab[3, 2].format = Constant.FormatValueBright;
                    if ((isMAN || isMISATIX)) {
                        IdentTab[3, 3].value = dataObject.IdentificationData.SoftwareOEM;
                    }
                    else {
                        IdentTab[3, 3].value = "";
                    }
                    IdentTab[3, 3].format = Constant.FormatValueBright;
                    IdentTab[3, 4].value = dataObject.IdentificationData.SoftwareInfo;
                    IdentTab[3, 4].format = Constant.FormatValueBright;
                    IdentTab[3, 5].value = dataObject.IdentificationData.SoftwareDate;
                    IdentTab[3, 5].format = Constant.FormatValueBright;
                    // The data set row uses the DataSet fields of IdentificationData. Its OEM cell
                    // follows the same two-flag condition.
                    IdentTab[4, 0].value = this.rm.GetString("Ident_Dataset");
                    IdentTab[4, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[4, 1].value = dataObject.IdentificationData.DataSetVersion;
                    IdentTab[4, 1].format = Constant.FormatValueBright;
                    IdentTab[4, 2].value = dataObject.IdentificationData.DataSetMatNr;
                    IdentTab[4, 2].format = Constant.FormatValueBright;
                    if ((isMAN || isMISATIX)) {
                        IdentTab[4, 3].value = dataObject.IdentificationData.DataSetOEM;
                    }
                    else {
                        IdentTab[4, 3].value = "";
                    }
                    IdentTab[4, 3].format = Constant.FormatValueBright;
                    IdentTab[4, 4].value = dataObject.IdentificationData.DataSetInfo;
                    IdentTab[4, 4].format = Constant.FormatValueBright;
                    IdentTab[4, 5].value = dataObject.IdentificationData.DataSetDate;
                    IdentTab[4, 5].format = Constant.FormatValueBright;
                    // The overall-control row takes its OEM number from COMTotalControlOEM rather
                    // than a TotalControl OEM field. Row 8 reuses this cell's final value.
                    IdentTab[5, 0].value = this.rm.GetString("Ident_OverallControl");
                    IdentTab[5, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[5, 1].value = dataObject.IdentificationData.TotalControlVersion;
                    IdentTab[5, 1].format = Constant.FormatValueBright;
                    IdentTab[5, 2].value = dataObject.IdentificationData.TotalControlMatNr;
                    IdentTab[5, 2].format = Constant.FormatValueBright;
                    if ((isMAN || isMISATIX)) {
                        IdentTab[5, 3].value = dataObject.IdentificationData.COMTotalControlOEM;
                    }
                    else {
                        IdentTab[5, 3].value = "";
                    }
                    IdentTab[5, 3].format = Constant.FormatValueBright;
                    IdentTab[5, 4].value = dataObject.IdentificationData.TotalControlInfo;
                    IdentTab[5, 4].format = Constant.FormatValueBright;
                    IdentTab[5, 5].value = dataObject.IdentificationData.TotalControlDate;
                    IdentTab[5, 5].format = Constant.FormatValueBright;
                    // Spacer row. Only the first cell holds a line break, which gives the row
                    // height. The other five are empty, and all six use the empty-value format so
                    // the row draws as a gap.
                    IdentTab[6, 0].value = "<BR>";
                    IdentTab[6, 0].format = Constant.FormatEmptyValue;
                    IdentTab[6, 1].value = "";
                    IdentTab[6, 1].format = Constant.FormatEmptyValue;
                    IdentTab[6, 2].value = "";
                    IdentTab[6, 2].format = Constant.FormatEmptyValue;
                    IdentTab[6, 3].value = "";
                    IdentTab[6, 3].format = Constant.FormatEmptyValue;
                    IdentTab[6, 4].value = "";
                    IdentTab[6, 4].format = Constant.FormatEmptyValue;
                    IdentTab[6, 5].value = "";
                    IdentTab[6, 5].format = Constant.FormatEmptyValue;
                    // The second header repeats the first except for column 4, which labels serial
                    // numbers instead of info. Rows 8 to 10 fill that column with SerialNr fields.
                    IdentTab[7, 0].value = this.rm.GetString("Ident_Component");
                    IdentTab[7, 0].format = Constant.FormatHLegendBlueBright;
                    IdentTab[7, 1].value = this.rm.GetString("Ident_Version");
                    IdentTab[7, 1].format = Constant.FormatHLegendBlueBright;
                    IdentTab[7, 2].value = this.rm.GetString("Ident_SAP");
                    IdentTab[7, 2].format = Constant.FormatHLegendBlueBright;
                    IdentTab[7, 3].value = this.rm.GetString("Ident_OEMnr");
                    IdentTab[7, 3].format = Constant.FormatHLegendBlueBright;
                    IdentTab[7, 4].value = this.rm.GetString("Ident_SerialNr");
                    IdentTab[7, 4].format = Constant.FormatHLegendBlueBright;
                    IdentTab[7, 5].value = this.rm.GetString("Ident_Date");
                    IdentTab[7, 5].format = Constant.FormatHLegendBlueBright;
                    // The component overall-control row reads the Component fields for version,
                    // SAP number, serial number and date.
                    IdentTab[8, 0].value = this.rm.GetString("Ident_OverallControl");
                    IdentTab[8, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[8, 1].value = dataObject.IdentificationData.ComponentTotalControlVersion;
                    IdentTab[8, 1].format = Constant.FormatValueBright;
                    IdentTab[8, 2].value = dataObject.IdentificationData.ComponentTotalControlMatNr;
                    IdentTab[8, 2].format = Constant.FormatValueBright;
                    // Copies the OEM cell of the overall-control row above instead of reading the
                    // data object again. This depends on that row being filled first, and it
                    // carries the OEMid rule along: the cell is empty unless OEMid is 1 or 3.
                    IdentTab[8, 3].value = IdentTab[5, 3].value;
                    IdentTab[8, 3].format = Constant.FormatValueBright;
                    IdentTab[8, 4].value = dataObject.IdentificationData.ComponentTotalControlSerialNr;
                    IdentTab[8, 4].format = Constant.FormatValueBright;
                    IdentTab[8, 5].value = dataObject.IdentificationData.ComponentTotalControlDate;
                    IdentTab[8, 5].format = Constant.FormatValueBright;
                    // The transmission component row always has an empty OEM cell.
                    IdentTab[9, 0].value = this.rm.GetString("Ident_Trans");
                    IdentTab[9, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[9, 1].value = dataObject.IdentificationData.ComponentTransmissionVersion;
                    IdentTab[9, 1].format = Constant.FormatValueBright;
                    IdentTab[9, 2].value = dataObject.IdentificationData.ComponentTransmissionMatNr;
                    IdentTab[9, 2].format = Constant.FormatValueBright;
                    IdentTab[9, 3].value = "";
                    IdentTab[9, 3].format = Constant.FormatValueBright;
                    IdentTab[9, 4].value = dataObject.IdentificationData.ComponentTransmissionSerialNr;
                    IdentTab[9, 4].format = Constant.FormatValueBright;
                    IdentTab[9, 5].value = dataObject.IdentificationData.ComponentTransmissionDate;
                    IdentTab[9, 5].format = Constant.FormatValueBright;
                    // The gear range selector row, the last row at index 10, also always has an
                    // empty OEM cell.
                    IdentTab[10, 0].value = this.rm.GetString("Ident_GearRange");
                    IdentTab[10, 0].format = Constant.FormatVLegendeBright;
                    IdentTab[10, 1].value = dataObject.IdentificationData.ComponentGearRangeSelectorVersion;
                    IdentTab[10, 1].format = Constant.FormatValueBright;
                    IdentTab[10, 2].value = dataObject.IdentificationData.ComponentGearRangeSelectorMatNr;
                    IdentTab[10, 2].format = Constant.FormatValueBright;
                    IdentTab[10, 3].value = "";
                    IdentTab[10, 3].format = Constant.FormatValueBright;
                    IdentTab[10, 4].value = dataObject.IdentificationData.ComponentGearRangeSelectorSerialNr;
                    IdentTab[10, 4].format = Constant.FormatValueBright;
                    IdentTab[10, 5].value = dataObject.IdentificationData.ComponentGearRangeSelectorDate;
                    IdentTab[10, 5].format = Constant.FormatValueBright;
                    // The finished grid is rendered once and stored as a string for CreatePage to
                    // write. Nothing is written to disk here.
                    this.strHTMLCodeContent = HTMLWriter.Table(IdentTab, 0, 0, 100, true).ToString();
                }
                else {
                    // Invalid identification data leaves a one-line "not available" message with
                    // the info image in place of the table. The page is still written.
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Ident_NA"), VALLAREX.ReportingFramework.ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (System.Exception ex) {
                // Any exception while reading fields or rendering is logged and replaced by the
                // same message with the attention image. CreatePage never sees the exception and
                // carries on to write the page.
                this.objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Ident_NA"), VALLAREX.ReportingFramework.ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }
        
        /// <summary>
        /// Fills strHTMLCodeContent2 with one table row per scaling entry plus a header row. It
        /// uses the same fallbacks as the identification table: the info image when the list is
        /// flagged invalid, the attention image on an exception.
        /// </summary>
        private void CreateIdentScalingContent(KWP_DIWA5H_ECUFile dataObject) {
            try {
                if (dataObject.IdentificationDataScalingList.DataIsValid) {
                    // Unlike the identification table, only OEMid 1 switches to the offset label
                    // keys. OEMid 3 and every other value use the base keys in GetIdentifierName.
                    bool IsMAN = false;
                    if (dataObject.IdentificationData.OEMid == 1) {
                        IsMAN = true;
                    }
                    // Row count is entries plus one for the header, and there are seven columns:
                    // offset, identifier, three sizes, designation and contents. For example, 3
                    // scaling entries give a 4-by-7 grid. An empty list gives just the header row.
                    HtmlTabField[,] ScalingTab = new HtmlTabField[(dataObject.IdentificationDataScalingList.ScalingList.Count + 1), 7];
                    // One merge rule spans the first five cells of header row 0. The
                    // "Ident_Scaling" title therefore covers the offset, identifier and size
                    // columns, and the four empty header cells after it sit under that merged
                    // cell. Its fields are set in place, which relies on HtmlTabMergeRow being a
                    // value type.
                    HtmlTabMergeRow[] mergeinfo = new HtmlTabMergeRow[1];
                    mergeinfo[0].row = 0;
                    mergeinfo[0].startpos = 0;
                    mergeinfo[0].NumberOfCells = 5;
                    ScalingTab[0, 0].value = this.rm.GetString("Ident_Scaling");
                    ScalingTab[0, 0].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 1].value = "";
                    ScalingTab[0, 1].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 2].value = "";
                    ScalingTab[0, 2].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 3].value = "";
                    ScalingTab[0, 3].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 4].value = "";
                    ScalingTab[0, 4].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 5].value = this.rm.GetString("Ident_Designation");
                    ScalingTab[0, 5].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 6].value = this.rm.GetString("Ident_Contents");
                    ScalingTab[0, 6].format = Constant.FormatHLegendBlueBright;
                    // counter is captured by the anonymous delegate below, so its increment at the
                    // end of each call carries over to the next entry. Entry n is written to row
                    // n+1.
                    int counter = 0;
                    string Inhalt = "";
                    string Bezeichner = "";
                    // Index into the comma-separated label list for identifiers that name several
                    // values. It is shared by all entries and reset to 0 only by a row whose
                    // identifier has a single label.
                    int StringArrayCounter = 0;
                    // Entries are written in list order, one row each. Bezeichner and Inhalt are
                    // declared outside the delegate but are assigned again on every entry, so no
                    // value leaks from one row to the next.
                    dataObject.IdentificationDataScalingList.ScalingList.ForEach(delegate(KWP_IdentDataScalingValue ScalingValue) {
                        // The raw offset, identifier and three size values are copied unchanged
                        // into the first five columns.
                        ScalingTab[(counter + 1), 0].value = ScalingValue.Offset;
                        ScalingTab[(counter + 1), 1].value = ScalingValue.Identifier;
                        ScalingTab[(counter + 1), 2].value = ScalingValue.ScalingSize1;
                        ScalingTab[(counter + 1), 3].value = ScalingValue.ScalingSize2;
                        ScalingTab[(counter + 1), 4].value = ScalingValue.ScalingSize3;
                        // Looks up the localized label, or the "Identifier" fallback, for this
                        // entry's hex identifier. For 8F, 99 and BC the result is a comma-joined
                        // list that is split below.
                        Bezeichner = this.GetIdentifierName(ScalingValue.Identifier, IsMAN);
                        // Both the shared error marker and the not-available marker are shown as
                        // "---". Any other value, including an empty one, is shown as it is.
                        if (((ScalingValue.Value == VALLAREX.BasicApplicationLayer.Defines.Constants.strError) 
                                    || (ScalingValue.Value == VALLAREX.BasicApplicationLayer.Defines.Constants.strNotAvailable))) {
                            Inhalt = "---";
                        }
                        else {
                            Inhalt = ScalingValue.Value;
                        }
                        // Guards only the designation and contents cells. An exception here puts
                        // "---" in both, and the row still gets its formats and the counter still
                        // advances.
                        try {
                            // Every identifier except 8F, 99 and BC has one label, so the full
                            // label goes in and the multi-label index starts again from 0.
                            if (((ScalingValue.Identifier != "8F") 
                                        && ((ScalingValue.Identifier != "99") 
                                        && (ScalingValue.Identifier != "BC")))) {
                                ScalingTab[(counter + 1), 5].value = Bezeichner;
                                ScalingTab[(counter + 1), 6].value = Inhalt;
                                StringArrayCounter = 0;
                            }
                            else {
                                // A run of consecutive entries with one of these identifiers takes
                                // one part each. For example, three consecutive 8F rows get the
                                // first, second and third of its five labels. Because the join in
                                // GetIdentifierName uses " , ", each part keeps a leading or
                                // trailing space.
                                string[] stringSeparators = new string[] {
                                        ","};
                                string[] split = Bezeichner.Split(stringSeparators, System.StringSplitOptions.None);
                                // A run longer than the label list gets empty designations. For
                                // example, a third consecutive 99 row finds only two parts and
                                // gets "".
                                if ((StringArrayCounter < split.Length)) {
                                    ScalingTab[(counter + 1), 5].value = split[StringArrayCounter];
                                }
                                else {
                                    ScalingTab[(counter + 1), 5].value = "";
                                }
                                ScalingTab[(counter + 1), 6].value = Inhalt;
                                // Advances to the next part only after this row is filled. The
                                // next entry therefore continues the run unless it has a
                                // single-label identifier.
                                StringArrayCounter = (StringArrayCounter + 1);
                            }
                        }
                        catch (System.Exception ex) {
                            this.objLogger.Log(ex);
                            ScalingTab[(counter + 1), 5].value = "---";
                            ScalingTab[(counter + 1), 6].value = "---";
                        }
                        // The first five columns use the legend format. The format value is
                        // assigned whole and only then narrowed, because assigning it after the
                        // width change would overwrite that width.
                        ScalingTab[(counter + 1), 0].format = Constant.FormatVLegendeBright;
                        ScalingTab[(counter + 1), 1].format = Constant.FormatVLegendeBright;
                        ScalingTab[(counter + 1), 2].format = Constant.FormatVLegendeBright;
                        ScalingTab[(counter + 1), 3].format = Constant.FormatVLegendeBright;
                        ScalingTab[(counter + 1), 4].format = Constant.FormatVLegendeBright;
                        // Sets the width field of each cell's format in place. This works only
                        // because both the array element and its format are value types stored in
                        // the array.
                        ScalingTab[(counter + 1), 0].format.width = 20;
                        ScalingTab[(counter + 1), 1].format.width = 20;
                        ScalingTab[(counter + 1), 2].format.width = 20;
                        ScalingTab[(counter + 1), 3].format.width = 20;
                        ScalingTab[(counter + 1), 4].format.width = 20;
                        // Designation and contents use the value format with its default width.
                        ScalingTab[(counter + 1), 5].format = Constant.FormatValueBright;
                        ScalingTab[(counter + 1), 6].format = Constant.FormatValueBright;
                        // Moves to the next table row for the next entry. Without this increment,
                        // every entry would overwrite row 1.
                        counter = (counter + 1);
                    });
                    // Rendered with the merge rule so the title spans the first five columns of
                    // the header row.
                    this.strHTMLCodeContent2 = HTMLWriter.Table(ScalingTab, 0, 0, 100, true, mergeinfo).ToString();
                }
                else {
                    // A scaling list flagged invalid gives the info-image message. The tab strip
                    // still links to this page.
                    this.strHTMLCodeContent2 = HTMLWriter.CreateMessage(this.rm.GetString("Ident_NA"), VALLAREX.ReportingFramework.ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (System.Exception ex) {
                // Any exception outside the per-row guard, such as a null list or a failing
                // lookup, is logged. The whole table is replaced by the attention-image message.
                this.objLogger.Log(ex);
                this.strHTMLCodeContent2 = HTMLWriter.CreateMessage(this.rm.GetString("Ident_NA"), VALLAREX.ReportingFramework.ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }
        
        /// <summary>
        /// Maps a two-character hex identifier to a label from the resource manager. Keys are "ID_"
        /// plus a six-digit number, and when isMAN is set the number is 1000 higher. Comparison is
        /// exact, ordinal string equality, so "8a" or " 8A" fall through to the fallback.
        /// </summary>
        private string GetIdentifierName(string identifier, bool isMAN) {
            // 0 for the base keys, 1000 for the alternative set. The D6 format below pads to six
            // digits. For example, "8A" gives 50 and key ID_000050, or 1050 and key ID_001050 when
            // isMAN is set.
            int offset = 0;
            if (isMAN) {
                offset = 1000;
            }
            string localIdentifier = identifier;
            // Identifiers 86 to 8E map to 10, 20 and so on up to 90, in steps of 10. 86 is
            // ID_000010 and 8E is ID_000090.
            if ((localIdentifier == "86")) {
                return this.rm.GetString(("ID_" + (10 + offset).ToString("D6")));
            }
            else {
                if ((localIdentifier == "87")) {
                    return this.rm.GetString(("ID_" + (20 + offset).ToString("D6")));
                }
                else {
                    if ((localIdentifier == "88")) {
                        return this.rm.GetString(("ID_" + (30 + offset).ToString("D6")));
                    }
                    else {
                        if ((localIdentifier == "89")) {
                            return this.rm.GetString(("ID_" + (40 + offset).ToString("D6")));
                        }
                        else {
                            if ((localIdentifier == "8A")) {
                                return this.rm.GetString(("ID_" + (50 + offset).ToString("D6")));
                            }
                            else {
                                if ((localIdentifier == "8B")) {
                                    return this.rm.GetString(("ID_" + (60 + offset).ToString("D6")));
                                }
                                else {
                                    if ((localIdentifier == "8C")) {
                                        return this.rm.GetString(("ID_" + (70 + offset).ToString("D6")));
                                    }
                                    else {
                                        if ((localIdentifier == "8D")) {
                                            return this.rm.GetString(("ID_" + (80 + offset).ToString("D6")));
                                        }
                                        else {
                                            if ((localIdentifier == "8E")) {
                                                return this.rm.GetString(("ID_" + (90 + offset).ToString("D6")));
                                            }
                                            else {
                                                if ((localIdentifier == "8F")) {
                                                    // 8F names five values. It joins keys 100, 110, 120,
                                                    // 130 and 140 with " , " so
                                                    // CreateIdentScalingContent can hand one part to
                                                    // each of up to five consecutive 8F rows.
                                                    return (((((((((this.rm.GetString(("ID_" + (100 + offset).ToString("D6"))) 
                                                                    + (" , " + this.rm.GetString(("ID_" + (110 + offset).ToString("D6"))))) 
                                                                + (" , " + this.rm.GetString(("ID_" + (120 + offset).ToString("D6"))))) 
                                                            + (" , " + this.rm.GetString(("ID_" + (130 + offset).ToString("D6"))))) 
                                                        + (" , " + this.rm.GetString(("ID_" + (140 + offset).ToString("D6"))))))))));
                                                }
                                                else {
                                                    // 90 to 94 continue at 150 up to 190 in steps of 10.
                                                    if ((localIdentifier == "90")) {
                                                        return this.rm.GetString(("ID_" + (150 + offset).ToString("D6")));
                                                    }
                                                    else {
                                                        if ((localIdentifier == "91")) {
                                                            return this.rm.GetString(("ID_" + (160 + offset).ToString("D6")));
                                                        }
                                                        else {
                                                            if ((localIdentifier == "92")) {
                                                                return this.rm.GetString(("ID_" + (170 + offset).ToString("D6")));
                                                            }
                                                            else {
                                                                if ((localIdentifier == "93")) {
                                                                    return this.rm.GetString(("ID_" + (180 + offset).ToString("D6")));
                                                                }
                                                                else {
                                                                    if ((localIdentifier == "94")) {
                                                                        return this.rm.GetString(("ID_" + (190 + offset).ToString("D6")));
                                                                    }
                                                                    else {
                                                                        // From here the numbers no longer follow the
                                                                        // identifier in steps of 10: 95 uses 210 and 96 uses
                                                                        // 230. Look up each key here rather than deriving
                                                                        // it.
                                                                        if ((localIdentifier == "95")) {
                                                                            return this.rm.GetString(("ID_" + (210 + offset).ToString("D6")));
                                                                        }
                                                                        else {
                                                                            if ((localIdentifier == "96")) {
                                                                                return this.rm.GetString(("ID_" + (230 + offset).ToString("D6")));
                                                                            }
                                                                            else {
                                                                                // 97 to 9F run from 240 up to 320 in steps of 10,
                                                                                // with 99 returning a two-part label.
                                                                                if ((localIdentifier == "97")) {
                                                                                    return this.rm.GetString(("ID_" + (240 + offset).ToString("D6")));
                                                                                }
                                                                                else {
                                                                                    if ((localIdentifier == "98")) {
                                                                                        return this.rm.GetString(("ID_" + (250 + offset).ToString("D6")));
                                                                                    }
                                                                                    else {
                                                                                        if ((localIdentifier == "99")) {
                                                                                            // 99 returns two parts, so two consecutive 99 rows
                                                                                            // each get a designation. Both parts are built from
                                                                                            // the same key, ID_000260 (or ID_001260 when isMAN
                                                                                            // is set).
                                                                                            return (this.rm.GetString(("ID_" + (260 + offset).ToString("D6"))) + (" , " + this.rm.GetString(("ID_" + (260 + offset).ToString("D6")))));
                                                                                        }
                                                                                        else {
                                                                                            if ((localIdentifier == "9A")) {
                                                                                                return this.rm.GetString(("ID_" + (270 + offset).ToString("D6")));
                                                                                            }
                                                                                            else {
                                                                                                if ((localIdentifier == "9B")) {
                                                                                                    return this.rm.GetString(("ID_" + (280 + offset).ToString("D6")));
                                                                                                }
                                                                                                else {
                                                                                                    if ((localIdentifier == "9C")) {
                                                                                                        return this.rm.GetString(("ID_" + (290 + offset).ToString("D6")));
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((localIdentifier == "9D")) {
                                                                                                            return this.rm.GetString(("ID_" + (300 + offset).ToString("D6")));
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((localIdentifier == "9E")) {
                                                                                                                return this.rm.GetString(("ID_" + (310 + offset).ToString("D6")));
                                                                                                            }
                                                                                                            else {
                                                                                                                if ((localIdentifier == "9F")) {
                                                                                                                    return this.rm.GetString(("ID_" + (320 + offset).ToString("D6")));
                                                                                                                }
                                                                                                                else {
                                                                                                                    // After 9F the chain continues at B0. No A0 to AF
                                                                                                                    // identifier is handled, so those values reach the
                                                                                                                    // fallback. B0 to BB run from 330 up to 440.
                                                                                                                    if ((localIdentifier == "B0")) {
                                                                                                                        return this.rm.GetString(("ID_" + (330 + offset).ToString("D6")));
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if ((localIdentifier == "B1")) {
                                                                                                                            return this.rm.GetString(("ID_" + (340 + offset).ToString("D6")));
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if ((localIdentifier == "B2")) {
                                                                                                                                return this.rm.GetString(("ID_" + (350 + offset).ToString("D6")));
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if ((localIdentifier == "B3")) {
                                                                                                                                    return this.rm.GetString(("ID_" + (360 + offset).ToString("D6")));
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if ((localIdentifier == "B4")) {
                                                                                                                                        return this.rm.GetString(("ID_" + (370 + offset).ToString("D6")));
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        if ((localIdentifier == "B5")) {
                                                                                                                                            return this.rm.GetString(("ID_" + (380 + offset).ToString("D6")));
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            if ((localIdentifier == "B6")) {
                                                                                                                                                return this.rm.GetString(("ID_" + (390 + offset).ToString("D6")));
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if ((localIdentifier == "B7")) {
                                                                                                                                                    return this.rm.GetString(("ID_" + (400 + offset).ToString("D6")));
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    if ((localIdentifier == "B8")) {
                                                                                                                                                        return this.rm.GetString(("ID_" + (410 + offset).ToString("D6")));
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        if ((localIdentifier == "B9")) {
                                                                                                                                                            return this.rm.GetString(("ID_" + (420 + offset).ToString("D6")));
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            if ((localIdentifier == "BA")) {
                                                                                                                                                                return this.rm.GetString(("ID_" + (430 + offset).ToString("D6")));
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                if ((localIdentifier == "BB")) {
                                                                                                                                                                    return this.rm.GetString(("ID_" + (440 + offset).ToString("D6")));
                                                                                                                                                                }
                                                                                                                                                                else {
                                                                                                                                                                    // BC joins keys 450 and 460, giving two parts for up
                                                                                                                                                                    // to two consecutive BC rows.
                                                                                                                                                                    if ((localIdentifier == "BC")) {
                                                                                                                                                                        return (this.rm.GetString(("ID_" + (450 + offset).ToString("D6"))) + (" , " + this.rm.GetString(("ID_" + (460 + offset).ToString("D6")))));
                                                                                                                                                                    }
                                                                                                                                                                    else {
                                                                                                                                                                        // BD, BE and BF end the table at 470, 480 and 490.
                                                                                                                                                                        if ((localIdentifier == "BD")) {
                                                                                                                                                                            return this.rm.GetString(("ID_" + (470 + offset).ToString("D6")));
                                                                                                                                                                        }
                                                                                                                                                                        else {
                                                                                                                                                                            if ((localIdentifier == "BE")) {
                                                                                                                                                                                return this.rm.GetString(("ID_" + (480 + offset).ToString("D6")));
                                                                                                                                                                            }
                                                                                                                                                                            else {
                                                                                                                                                                                if ((localIdentifier == "BF")) {
                                                                                                                                                                                    return this.rm.GetString(("ID_" + (490 + offset).ToString("D6")));
                                                                                                                                                                                }
                                                                                                                                                                            }
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Any identifier not in the chain, including lowercase hex, A0 to AF, or null, gives
            // "Identifier " followed by the raw text. Null concatenates as an empty string, so a
            // null identifier gives just "Identifier ".
            return ("Identifier " + identifier);
        }
    }
}
