/*
 * Writes the two linked identification pages of a report for one ECU file. The first page is a
 * compact grid of key hardware, software, dataset and component identifiers. The second page is a
 * full list of every identification entry with its DID, decoded content, raw data and byte layout.
 * CreatePage drives the process: it renders the header and two tab strips, then calls
 * CreateIdentContent and CreateIdentCompleteList, which fill two per-instance content fields, and
 * writes each field to its own file. Both builders check the validity flags of the shared data
 * object and fall back to a localized not-available message on invalid data or on any exception.
 * CheckForValue, CheckRawValue and GetTypDescription turn raw entries into cell text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Resources;
using System.Reflection;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer;
using VALLAREX.Localization.Resources;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Besides the two fields declared here, the class uses members it does not declare: rm,
    /// strPathHTMLReport, strFilenamePage, strHTMLCodeContent, strHTMLCodeHeader, objPageHeaderGen,
    /// objLogger, WriteHTMLPage and JSEndCodeForHeader. So an instance is usable only after its
    /// constructor has set the resource manager and both file paths. Both content strings are
    /// instance state that each CreatePage call overwrites, so two concurrent calls on one instance
    /// would write into the same fields.
    /// </summary>
    public class ReportPageIdentification : ReportPage
    {
        #region Variables

        /// <summary>
        /// Full path of the complete-list page, built in the constructor. CreatePage writes
        /// strHTMLCodeContent2 to this file, while the grid page goes to strFilenamePage.
        /// </summary>
        string strFilenamePage2 = "";

        /// <summary>
        /// HTML body of the complete-list page. Every path through CreateIdentCompleteList assigns
        /// it: the table, the not-available message, or the error message in its catch. If the
        /// builder itself throws out, CreatePage skips both writes, so this empty initial value is
        /// never what ends up in the file.
        /// </summary>
        string strHTMLCodeContent2 = "";
        #endregion

        #region Constructor
        /// <summary>
        /// path is the report output folder. Both page files are placed directly inside it, under
        /// the names from ResourceReportFilenames. The tab links in CreatePage use those same bare
        /// names, so they resolve as sibling files in that folder.
        /// </summary>
        public ReportPageIdentification(string path)
        {
            // Resolves localized strings from the Reporter resource set in the assembly that holds
            // the Reporter type. Every caption, header label and not-available text below is
            // fetched by key through rm.GetString. For a key that has no entry, GetString returns
            // null rather than throwing, which leaves that caption empty.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification);
            // Path.Combine inserts a directory separator between folder and file name when needed.
            // If the file name were rooted, it would replace the folder.
            strFilenamePage2 = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification2);
        }
        #endregion

        #region Create Page
        /// <summary>
        /// Builds and writes both pages for dataObject and reports the outcome. The order is fixed:
        /// header, the two tab strips, content of page 1, content of page 2, then the two writes.
        /// Each write reads the field that the matching builder has just filled, so moving a write
        /// before its builder would write stale or empty content. Data problems are absorbed inside
        /// the builders. Anything else that throws is logged and returned as a PageIOError result
        /// with ResultIsValid set to false.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // The header generator is bound to the Identification content page and to this
                // data object. Its tab-form HTML is stored in strHTMLCodeHeader and is not part of
                // the bodies assembled below.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Identification, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // Two separate strips are needed because each page must show its own tab as the
                // current one. strTabs has the first tab current and goes to page 1; strTabs2 has
                // the second tab current and goes to page 2.
                string strTabs="";
                string strTabs2="";

                //Tab erstellen 
                HTMLTabPage Tab1 = new HTMLTabPage();
                // Captions come from resources. Link is only the file name, not the full path, so
                // the generated links are relative and resolve against the folder of the page that
                // contains them. Both pages live in the same folder, so each tab points at its
                // sibling file.
                Tab1.Name = rm.GetString("Ident_Header");
                Tab1.Link = ResourceReportFilenames.FilenamePageIdentification;

                HTMLTabPage Tab2 = new HTMLTabPage();
                Tab2.Name = rm.GetString("Ident_EntireList");
                Tab2.Link = ResourceReportFilenames.FilenamePageIdentification2;

                List<HTMLTabPage> lstTabs = new List<HTMLTabPage>();
                // The Current flags are set before the tabs are added and rendered. TabControl's
                // output is converted to a string at once, so flipping the flags afterwards for
                // the second strip leaves strTabs unchanged.
                Tab1.Current = true;
                Tab2.Current = false;
                lstTabs.Add(Tab1);
                lstTabs.Add(Tab2);
                strTabs = HTMLWriter.TabControl(lstTabs).ToString();

                // The list is emptied and refilled so the second strip receives the same two tabs
                // in the same order, now with Current on the second tab. The list order is the
                // order in which TabControl gets them, which keeps both strips visually identical
                // apart from the highlight.
                lstTabs.Clear();
                Tab1.Current = false;
                Tab2.Current = true;
                lstTabs.Add(Tab1);
                lstTabs.Add(Tab2);
                strTabs2 = HTMLWriter.TabControl(lstTabs).ToString();

               

                //Content Seite 1
                CreateIdentContent(dataObject);

                //Content Seite 2
                CreateIdentCompleteList(dataObject);

                //Schreiben der HTML-Seite 1
                WriteHTMLPage(strFilenamePage, strTabs + "<br><br><br>" + strHTMLCodeContent, "", JSEndCodeForHeader);

                //Schreiben der HTML-Seite 2
                WriteHTMLPage(strFilenamePage2, strTabs2 + "<br><br><br>" + strHTMLCodeContent2, "", JSEndCodeForHeader);


                //Ergebnis
                ReportPageResult objResult = new ReportPageResult();
                // This point is reached only after both builders and both WriteHTMLPage calls have
                // returned. The builders catch their own exceptions and leave a message in their
                // field. So invalid or broken identification data still produces two written pages
                // and a valid result; only a failing header, tab render or file write leads to the
                // catch.
                objResult.ResultIsValid = true;
                return objResult;
            }
            catch (Exception ex)
            {
                // Covers failures from header generation, tab rendering and either write; if the
                // first write succeeded and the second failed, page 1 is already on disk. The
                // exception is logged, and its message travels back in the result so the caller
                // can show why the page was not produced. PageState is set only on this path; on
                // success it keeps whatever ReportPageResult starts with.
                objLogger.Log(ex);
                ReportPageResult objResult = new ReportPageResult();
                objResult.PageState = ReportPageState.PageIOError;
                objResult.Message = ex.Message.ToString();
                objResult.ResultIsValid = false;
                return objResult;
            }
            
        } 
        #endregion

        #region Content Seite 1
        /// <summary>
        /// Fills strHTMLCodeContent with an 11 by 6 grid. Rows 0 to 5 form the control unit block:
        /// header, loader, hardware, software, dataset and overall control. Row 6 is a blank
        /// spacer. Rows 7 to 10 form the component block: header, overall control, transmission and
        /// gear range selector. Columns are label, version, SAP number, OEM number, info or serial
        /// number, and date. A cell is filled from a Zenririx entry when that entry is valid, from
        /// the OEM list by DID through CheckForValue, or with a fixed placeholder.
        /// </summary>
        private void CreateIdentContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // The grid needs both the overall identification flag and the Zenririx block flag.
                // OEMIdentificationData.DataIsValid is not part of this test; OEM-sourced cells
                // depend on CheckForValue, which answers n.a. when the DID is absent or the lookup
                // throws.
                if (dataObject.IdentificationData.DataIsValid && dataObject.IdentificationData.ZenririxIdentificationData.DataIsValid)
                {
                    // The size must cover the highest indices used, rows 0 to 10 and columns 0 to
                    // 5, which gives 66 cells. Each of them is assigned below. Adding a row or
                    // column without enlarging the array makes the new index throw
                    // IndexOutOfRangeException, and the catch then replaces the whole page with
                    // the error message.
                    HtmlTabField[,] resultValue = new HtmlTabField[11, 6];

                    #region CU

                    //Table Header
                    resultValue[0, 0].value = rm.GetString("Ident_CU");                     //Header Table
                    // Row 0 is the header of the control unit block. All six header cells share
                    // FormatHLegendBlueBright, while the row labels in column 0 of the following
                    // rows use FormatVLegendeBright, which sets headers apart from labels.
                    resultValue[0, 0].format = Constant.FormatHLegendBlueBright;

                    resultValue[0, 1].value = rm.GetString("Ident_Version");                //Header Table
                    resultValue[0, 1].format = Constant.FormatHLegendBlueBright;

                    resultValue[0, 2].value = rm.GetString("Ident_SAP");                    //Header Table
                    resultValue[0, 2].format = Constant.FormatHLegendBlueBright;

                    resultValue[0, 3].value = rm.GetString("Ident_OEMnr");                  //Header Table
                    resultValue[0, 3].format = Constant.FormatHLegendBlueBright;

                    resultValue[0, 4].value = rm.GetString("Ident_Info");                   //Header Table
                    resultValue[0, 4].format = Constant.FormatHLegendBlueBright;

                    resultValue[0, 5].value = rm.GetString("Ident_Date");                   //Header Table
                    resultValue[0, 5].format = Constant.FormatHLegendBlueBright;

                    //Loader Version
                    resultValue[1, 0].value = rm.GetString("Ident_Loader");
                    // The loader row has one real source, the Zenririx boot loader version in the
                    // version column. The other four value cells are fixed placeholder texts,
                    // whatever the data holds.
                    resultValue[1, 0].format = Constant.FormatVLegendeBright;

                    // Each Zenririx entry has its own DataIsValid flag, separate from the block
                    // flag tested above. A valid block can still contain an invalid entry, and
                    // such an entry shows n.a. here instead of its Value.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.DataIsValid)
                        resultValue[1, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.Value;
                    else
                        resultValue[1, 1].value = "n.a.";
                    // The format is assigned after the if/else so both branches get the same value
                    // style. The same pattern repeats for every conditional cell below.
                    resultValue[1, 1].format = Constant.FormatValueBright;

                    resultValue[1, 2].value = "n.a";
                    resultValue[1, 2].format = Constant.FormatValueBright;

                    resultValue[1, 3].value = "n.a.";
                    resultValue[1, 3].format = Constant.FormatValueBright;

                    resultValue[1, 4].value = "n.a";
                    resultValue[1, 4].format = Constant.FormatValueBright;

                    resultValue[1, 5].value = "n.a";
                    resultValue[1, 5].format = Constant.FormatValueBright;

                    //Hardware
                    resultValue[2, 0].value = rm.GetString("Ident_HW");
                    // The hardware row mixes sources. Version, SAP and OEM number come from the
                    // OEM list under DIDs F1 93, F1 92 and F1 91. Info comes from the Zenririx
                    // hardware information entry, and the date from DID FD 05.
                    resultValue[2, 0].format = Constant.FormatVLegendeBright;

                    // The DID text must match the DID string of a list entry exactly, including
                    // the space between the byte pairs and the letter case of the hex digits. A
                    // spelling such as "F193" or "f1 93" finds no entry and the cell shows n.a.
                    resultValue[2, 1].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 93");
                    resultValue[2, 1].format = Constant.FormatValueBright;

                    resultValue[2, 2].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 92");
                    resultValue[2, 2].format = Constant.FormatValueBright;

                    resultValue[2, 3].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 91");
                    resultValue[2, 3].format = Constant.FormatValueBright;

                    // Info is taken from the Zenririx hardware information entry, not from the OEM
                    // list. The same entry appears in the complete list as its own row, with raw
                    // data and type description.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.DataIsValid)
                        resultValue[2, 4].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.Value;
                    else
                        resultValue[2, 4].value = "n.a.";
                    resultValue[2, 4].format = Constant.FormatValueBright;

                    // The hardware date is looked up under FD 05 in the OEM list, not taken from
                    // the Zenririx hardware manufacturing date. That Zenririx entry appears only
                    // on the complete-list page.
                    resultValue[2, 5].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "FD 05");
                    resultValue[2, 5].format = Constant.FormatValueBright;
                    resultValue[2, 5].format = Constant.FormatValueBright;

                    //Software 
                    resultValue[3, 0].value = rm.GetString("Ident_SW");
                    // Software row: version and SAP number come from DIDs F1 95 and F1 94, info
                    // from the Zenririx software information entry, and the date from the
                    // application software manufacturing date. The OEM number column has no source
                    // and is a fixed n.a.
                    resultValue[3, 0].format = Constant.FormatVLegendeBright;

                    resultValue[3, 1].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 95");
                    resultValue[3, 1].format = Constant.FormatValueBright;

                    resultValue[3, 2].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 94");
                    resultValue[3, 2].format = Constant.FormatValueBright;

                    resultValue[3, 3].value = "n.a.";
                    resultValue[3, 3].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.DataIsValid)
                        resultValue[3, 4].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.Value;
                    else
                        resultValue[3, 4].value = "n.a.";
                    resultValue[3, 4].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.DataIsValid)
                        resultValue[3, 5].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.Value;
                    else
                        resultValue[3, 5].value = "n.a.";
                    resultValue[3, 5].format = Constant.FormatValueBright;

                    //Dataset
                    resultValue[4, 0].value = rm.GetString("Ident_Dataset");
                    // The dataset row draws only on Zenririx entries: dataset version, dataset
                    // identification, dataset information and application dataset manufacturing
                    // date, in the version, SAP, info and date columns. The OEM number column is a
                    // fixed n.a.
                    resultValue[4, 0].format = Constant.FormatVLegendeBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.DataIsValid)
                        resultValue[4, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.Value;
                    else
                        resultValue[4, 1].value = "n.a.";
                    resultValue[4, 1].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.DataIsValid)
                        resultValue[4, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.Value;
                    else
                        resultValue[4, 2].value = "n.a.";
                    resultValue[4, 2].format = Constant.FormatValueBright;

                    resultValue[4, 3].value = "n.a.";
                    resultValue[4, 3].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.DataIsValid)
                        resultValue[4, 4].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.Value;
                    else
                        resultValue[4, 4].value = "n.a.";
                    resultValue[4, 4].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.DataIsValid)
                        resultValue[4, 5].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.Value;
                    else
                        resultValue[4, 5].value = "n.a.";
                    resultValue[4, 5].format = Constant.FormatValueBright;

                    //Overall Control
                    resultValue[5, 0].value = rm.GetString("Ident_OverallControl");
                    // Overall control row: version from ECU identification, OEM number from DID F1
                    // 87, date from ECU programming date. Row 8 in the component block reads the
                    // same three sources, so both rows show identical version, OEM number and
                    // date.
                    resultValue[5, 0].format = Constant.FormatVLegendeBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.DataIsValid)
                        resultValue[5, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.Value;
                    else
                        resultValue[5, 1].value = "n.a.";
                    resultValue[5, 1].format = Constant.FormatValueBright;

                    resultValue[5, 2].value = "n.a.";
                    resultValue[5, 2].format = Constant.FormatValueBright;

                    resultValue[5, 3].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 87");
                    resultValue[5, 3].format = Constant.FormatValueBright;

                    resultValue[5, 4].value = "n.a.";
                    resultValue[5, 4].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.DataIsValid)
                        resultValue[5, 5].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.Value;
                    else
                        resultValue[5, 5].value = "n.a.";
                    resultValue[5, 5].format = Constant.FormatValueBright;

                    #endregion

                    #region Component 

                    //leere zeile
                    resultValue[6, 0].value = "<BR>";
                    // Row 6 separates the two blocks. Column 0 holds a line break so the row has
                    // visible height, and the other five cells are empty strings. All six use
                    // FormatEmptyValue, so the spacer is not styled like a data row.
                    resultValue[6, 0].format = Constant.FormatEmptyValue;

                    resultValue[6, 1].value = "";
                    resultValue[6, 1].format = Constant.FormatEmptyValue;

                    resultValue[6, 2].value = "";
                    resultValue[6, 2].format = Constant.FormatEmptyValue;

                    resultValue[6, 3].value = "";
                    resultValue[6, 3].format = Constant.FormatEmptyValue;

                    resultValue[6, 4].value = "";
                    resultValue[6, 4].format = Constant.FormatEmptyValue;

                    resultValue[6, 5].value = "";
                    resultValue[6, 5].format = Constant.FormatEmptyValue;

                    //Header
                    resultValue[7, 0].value = rm.GetString("Ident_Component");                     //Header Table
                    // Row 7 repeats the row 0 header with one exception: column 4 is labelled
                    // serial number instead of info, because the component rows put serial numbers
                    // in that column.
                    resultValue[7, 0].format = Constant.FormatHLegendBlueBright;

                    resultValue[7, 1].value = rm.GetString("Ident_Version");                //Header Table
                    resultValue[7, 1].format = Constant.FormatHLegendBlueBright;

                    resultValue[7, 2].value = rm.GetString("Ident_SAP");                    //Header Table
                    resultValue[7, 2].format = Constant.FormatHLegendBlueBright;

                    resultValue[7, 3].value = rm.GetString("Ident_OEMnr");                  //Header Table
                    resultValue[7, 3].format = Constant.FormatHLegendBlueBright;

                    resultValue[7, 4].value = rm.GetString("Ident_SerialNr");                   //Header Table
                    resultValue[7, 4].format = Constant.FormatHLegendBlueBright;

                    resultValue[7, 5].value = rm.GetString("Ident_Date");                   //Header Table
                    resultValue[7, 5].format = Constant.FormatHLegendBlueBright;

                    //Overall Control
                    resultValue[8, 0].value = rm.GetString("Ident_OverallControl");
                    // Row 8 repeats row 5 except column 4, which holds the serial number from OEM
                    // DID F1 8C instead of a placeholder.
                    resultValue[8, 0].format = Constant.FormatVLegendeBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.DataIsValid)
                        resultValue[8, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.Value;
                    else
                        resultValue[8, 1].value = "n.a.";
                    resultValue[8, 1].format = Constant.FormatValueBright;

                    resultValue[8, 2].value = "n.a.";
                    resultValue[8, 2].format = Constant.FormatValueBright;

                    resultValue[8, 3].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 87");
                    resultValue[8, 3].format = Constant.FormatValueBright;

                    // F1 8C is the only OEM lookup in the component block besides F1 87. Like
                    // every CheckForValue cell it shows the first matching entry's Value, or n.a.
                    resultValue[8, 4].value = CheckForValue(dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList, "F1 8C");
                    resultValue[8, 4].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.DataIsValid)
                        resultValue[8, 5].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.Value;
                    else
                        resultValue[8, 5].value = "n.a.";
                    resultValue[8, 5].format = Constant.FormatValueBright;

                    //Transmission
                    resultValue[9, 0].value = rm.GetString("Ident_Trans");
                    // The transmission row takes identification, serial number and manufacturing
                    // date from the Zenririx object entries. Its SAP and OEM number cells are
                    // empty strings rather than n.a., so they render blank instead of showing a
                    // placeholder.
                    resultValue[9, 0].format = Constant.FormatVLegendeBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.DataIsValid)
                        resultValue[9, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.Value;
                    else
                        resultValue[9, 1].value = "n.a.";
                    resultValue[9, 1].format = Constant.FormatValueBright;

                    resultValue[9, 2].value = "";
                    resultValue[9, 2].format = Constant.FormatValueBright;

                    resultValue[9, 3].value = "";
                    resultValue[9, 3].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.DataIsValid)
                        resultValue[9, 4].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value;
                    else
                        resultValue[9, 4].value = "n.a.";
                    resultValue[9, 4].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.DataIsValid)
                        resultValue[9, 5].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.Value;
                    else
                        resultValue[9, 5].value = "n.a.";
                    resultValue[9, 5].format = Constant.FormatValueBright;

                    //Gear Selector
                    resultValue[10, 0].value = rm.GetString("Ident_GearRange");
                    // Gear range selector row: the selector number goes in the version column and
                    // its identification in the SAP column, followed by serial number and
                    // manufacturing date. The OEM number column is an empty string.
                    resultValue[10, 0].format = Constant.FormatVLegendeBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.DataIsValid)
                        resultValue[10, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.Value;
                    else
                        resultValue[10, 1].value = "n.a.";
                    resultValue[10, 1].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.DataIsValid)
                        resultValue[10, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.Value;
                    else
                        resultValue[10, 2].value = "n.a.";
                    resultValue[10, 2].format = Constant.FormatValueBright;

                    resultValue[10, 3].value = "";
                    resultValue[10, 3].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.DataIsValid)
                        resultValue[10, 4].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.Value;
                    else
                        resultValue[10, 4].value = "n.a.";
                    resultValue[10, 4].format = Constant.FormatValueBright;

                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.DataIsValid)
                        resultValue[10, 5].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.Value;
                    else
                        resultValue[10, 5].value = "n.a.";
                    resultValue[10, 5].format = Constant.FormatValueBright;

                    #endregion

                    // The rendered table replaces the previous content of strHTMLCodeContent.
                    // CreatePage then prefixes it with the page 1 tab strip and writes it to
                    // strFilenamePage.
                    strHTMLCodeContent = HTMLWriter.Table(resultValue, 0, 0, 100, true).ToString();
                }
                else
                {
                    // Invalid data gets the message with the info image. The catch below uses the
                    // same resource text with the attention image, so the only visible difference
                    // between missing data and a failure while building is the image.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Information).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling the grid, for example a null Zenririx entry whose
                // DataIsValid is read, discards the partly built grid. The exception is logged,
                // and page 1 gets the not-available message instead of a half-filled table.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Information).ToString();
            }
            
        }

        /// <summary>
        /// Returns the Value of the first entry in parameterList whose DID equals did, or n.a. when
        /// none matches. The string equality is ordinal and case-sensitive. The entry's own
        /// DataIsValid flag is not consulted, so a matched entry shows whatever Value it holds, and
        /// a null Value comes back as null. A null list makes the Find call throw; that is caught,
        /// logged and also answered with n.a., so a failed lookup never propagates to
        /// CreateIdentContent.
        /// </summary>
        private String CheckForValue(List<UDSIdentifactionDataField> parameterList, String did)
        {
            try
            {
                // Find scans in list order and stops at the first match, so when several entries
                // share a DID, only the earliest one can appear on page 1. When nothing matches,
                // Find returns null, which the test below turns into n.a.
                UDSIdentifactionDataField param = parameterList.Find(x => x.DID == did);
                if (param != null)
                    return param.Value;
                else
                    return "n.a.";
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "n.a.";
            }
        }
        #endregion

        #region Content Seite 2
        /// <summary>
        /// Fills strHTMLCodeContent2 with a five-column list: name, DID, content, raw data, type.
        /// Row 0 carries the configuration version, rows 1 and 2 are spacers, row 3 is the column
        /// header and row 4 opens the Zenririx section. Rows 5 to 31 hold 27 fixed Zenririx
        /// entries. When the OEM block is valid, row 32 opens it and its entries follow, one per
        /// row. Array size and merge descriptors are settled first, because both depend on whether
        /// the OEM block will be written.
        /// </summary>
        private void CreateIdentCompleteList(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // Base row count: 5 leading rows (0 to 4) plus 27 fixed Zenririx rows gives 32, so
                // iRowIndex is exactly 32 after the last fixed entry. Adding or removing a fixed
                // entry means changing this number and the merge row index 32 in the OEM branch
                // together; otherwise rows run out of range or the merge lands on the wrong row.
                int iLenghtArray = 32;
                // Merge descriptors for the layout without an OEM block. Row 0 starts at column 3
                // and spans 2 cells, covering the two right-hand columns where the configuration
                // version sits. Row 4, the Zenririx section header, starts at column 0 and spans 4
                // cells. They are passed to HTMLWriter.Table together with the grid.
                HtmlTabMergeRow[] iTabMergeRow = new HtmlTabMergeRow[2];
                iTabMergeRow[0].row = 0;
                iTabMergeRow[0].startpos = 3;
                iTabMergeRow[0].NumberOfCells = 2;
                iTabMergeRow[1].row = 4;
                iTabMergeRow[1].startpos = 0;
                iTabMergeRow[1].NumberOfCells = 4;
                
                // The same two-level validity test as on page 1. When it fails, the preset array
                // length and merges above go unused and only the not-available message is
                // produced.
                if (dataObject.IdentificationData.DataIsValid && dataObject.IdentificationData.ZenririxIdentificationData.DataIsValid)
                {
                    // Only a valid OEM block changes the layout. Example: with 10 entries in
                    // IdentificationDataList, iLenghtArray becomes 32 + 1 + 10 = 43. The OEM
                    // section header lands on row 32 and the entries on rows 33 to 42, so the last
                    // index written equals the last index allocated.
                    if (dataObject.IdentificationData.OEMIdentificationData.DataIsValid)
                    {
                        // The 1 reserves the OEM section header row. Count reserves one row per
                        // list entry, valid or not, because the loop below writes a row for every
                        // entry. An empty list still adds the header row: 32 + 1 + 0 = 33 rows.
                        iLenghtArray = iLenghtArray + 1 + dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList.Count;
                        // The merge array is replaced rather than extended: it now holds three
                        // descriptors. The row 0 entry is unchanged, the Zenririx header on row 4
                        // now spans 5 cells instead of 4, and a third entry covers the OEM section
                        // header on row 32, also 5 cells from column 0.
                        iTabMergeRow = new HtmlTabMergeRow[3];
                        iTabMergeRow[0].row = 0;
                        iTabMergeRow[0].startpos = 3;
                        iTabMergeRow[0].NumberOfCells = 2;
                        iTabMergeRow[1].row = 4;
                        iTabMergeRow[1].startpos = 0;
                        iTabMergeRow[1].NumberOfCells = 5;
                        // Row 32 equals the base length of 32, which is where the OEM header is
                        // written once the fixed rows are done. These two numbers describe the
                        // same row and must stay equal.
                        iTabMergeRow[2].row = 32;
                        iTabMergeRow[2].startpos = 0;
                        iTabMergeRow[2].NumberOfCells = 5;
                    }

                    // Cells are assigned in place without being created first. Cells that are
                    // never assigned keep their default value, for example columns 1 to 4 of rows
                    // 1 and 2, and columns 1 to 4 of row 4.
                    HtmlTabField[,] resultValue = new HtmlTabField[iLenghtArray, 5];

                    // The configuration revision is shown as upper.lower; for example, upper 3 and
                    // lower 7 produce "UDS Configuration Version: 3.7". This read of
                    // OEMIdentificationData is not guarded by the OEM validity check further down,
                    // so it runs whenever the two outer flags are true.
                    resultValue[0, 4].value = "UDS Configuration Version: " + dataObject.IdentificationData.OEMIdentificationData.ConfigurationRevisionNumberUpper.ToString() + "." + dataObject.IdentificationData.OEMIdentificationData.ConfigurationRevisionNumberLower.ToString();
                    resultValue[0, 4].format = Constant.FormatWhiteValue;
                    // Alignment is changed after the white format is assigned. Assigning the whole
                    // format again later would drop the right alignment. The first merge
                    // descriptor names this row with start column 3 and 2 cells, so the text sits
                    // in the merged right-hand part of the line.
                    resultValue[0, 4].format.align = Alignment.Right;
                    // Columns 0 to 3 of row 0 get the same white format but no value, which leaves
                    // the left part of the version line blank in the same style.
                    resultValue[0, 3].format = Constant.FormatWhiteValue;
                    resultValue[0, 2].format = Constant.FormatWhiteValue;
                    resultValue[0, 1].format = Constant.FormatWhiteValue;
                    resultValue[0, 0].format = Constant.FormatWhiteValue;
                    
                    // Rows 1 and 2 hold only a non-breaking space in column 0 as vertical spacing.
                    // Their formats are not set, so they render with the default cell format.
                    resultValue[1, 0].value = "&nbsp;";
                    resultValue[2, 0].value = "&nbsp;";
                    // Row 3 is the column header. Its order, name, DID, content, raw data and
                    // type, is the order every data row below must follow, column by column.
                    resultValue[3, 0].value = rm.GetString("Ident_Name");                             //Header Table
                    resultValue[3, 0].format = Constant.FormatHLegendBlueBright;
                    resultValue[3, 1].value = rm.GetString("Ident_Did");                            //Header Table
                    resultValue[3, 1].format = Constant.FormatHLegendBlueBright;
                    resultValue[3, 2].value = rm.GetString("Ident_Content");                         //Header Table
                    resultValue[3, 2].format = Constant.FormatHLegendBlueBright;
                    resultValue[3, 3].value = rm.GetString("Ident_RawData");                         //Header Table
                    resultValue[3, 3].format = Constant.FormatHLegendBlueBright;
                    resultValue[3, 4].value = rm.GetString("Ident_Type");                            //Header Table
                    resultValue[3, 4].format = Constant.FormatHLegendBlueBright;

                    // iRowIndex is the next free row. Each entry block writes one row and then
                    // advances it, so an entry's row depends on every block above it. Inserting a
                    // block shifts all following rows down by one.
                    int iRowIndex = 4;

                    //Zenririx Identification
                    resultValue[iRowIndex, 0].value = rm.GetString("Ident_Zenririx");
                    // Row 4 is the Zenririx section header. Only column 0 has text, and the row 4
                    // merge descriptor spans it over 4 or 5 cells depending on the layout chosen
                    // above.
                    resultValue[iRowIndex, 0].format = Constant.FormatHLegendBlueBright;
                    iRowIndex++;

                    // First fixed entry, on row 5. The valid and invalid branches differ only in
                    // column 2: the Value with a trailing non-breaking space, or n.a. Name, DID,
                    // raw data and type are shown either way, so an unreadable entry still shows
                    // which DID was expected. On page 1 this entry fills the info cell of the
                    // software row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.DataIsValid)
                    {
                        // nobr keeps the name on a single line in the first column. The spaces
                        // before the closing tag vary from block to block and render only as
                        // trailing whitespace.
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        // "&nbsp;" is appended so the cell has content even when Value is empty.
                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        // CheckRawValue replaces the not-available and error marker strings with
                        // n.a. Any other raw string is shown as it is.
                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        // GetTypDescription turns the parameter list into one line per parameter.
                        // For example, a 4-byte parameter becomes "4 Bytes" followed by its data
                        // type text.
                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    else
                    {
                        // Name and DID are read on this path too. Concatenating a null Name just
                        // yields an empty nobr tag, but a null entry object throws, and the catch
                        // then replaces the whole page with the error message.
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        // n.a. is written without the trailing non-breaking space that the valid
                        // branch appends to Value.
                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSoftwareInformation.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    iRowIndex++;

                    // Boot loader version on row 6. On page 1 this entry is the only live value in
                    // the loader row, in the version column.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxBootLoaderVersion.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;  
                    }
                    iRowIndex++;

                    // Dataset information on row 7. On page 1 it fills the info cell of the
                    // dataset row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetInformation.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                  
                    }
                    iRowIndex++;

                    // Hardware information on row 8. On page 1 it fills the info cell of the
                    // hardware row, next to the OEM-sourced version, SAP and OEM number.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareInformation.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    iRowIndex++;

                    // Dataset identification on row 9. On page 1 it fills the SAP column of the
                    // dataset row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    iRowIndex++;

                    // Dataset version on row 10. On page 1 it fills the version column of the
                    // dataset row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDataSetVersion.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                   
                    }
                    iRowIndex++;

                    // Gear range selector identification on row 11. On page 1 it fills the SAP
                    // column of the gear range selector row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                      
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    iRowIndex++;

                    // Gear range selector serial number on row 12. On page 1 it fills the serial
                    // number column of the gear range selector row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorSerialNumber.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;           
                    }
                    iRowIndex++;

                    // Gear range selector manufacturing date on row 13. On page 1 it fills the
                    // date column of the gear range selector row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;          
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                   
                    }
                    iRowIndex++;

                    // Gear range selector number on row 14. On page 1 it fills the version column
                    // of the gear range selector row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                   
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxGearRangeSelectorNumber.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    iRowIndex++;

                    // Object identification on row 15. On page 1 it fills the version column of
                    // the transmission row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                    }
                    iRowIndex++;

                    // Object serial number on row 16. On page 1 it fills the serial number column
                    // of the transmission row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;           
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectSerialNumber.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                 
                    }
                    iRowIndex++;

                    // Object manufacturing date on row 17. On page 1 it fills the date column of
                    // the transmission row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;          
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;               
                    }
                    iRowIndex++;

                    // Object revision date on row 18. This entry does not appear on page 1, so
                    // this row is its only place in the report.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxObjectRevisionDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                  
                    }
                    iRowIndex++;

                    // ECU identification on row 19. On page 1 it appears twice, as the version of
                    // both overall control rows, 5 and 8.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;          
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUIdentification.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                   
                    }
                    iRowIndex++;

                    // Diagnostic object on row 20. It has no cell on page 1.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDiagnosticObject.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;              
                    }
                    iRowIndex++;

                    // ECU programming date on row 21. On page 1 it is the date of both overall
                    // control rows.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;           
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxECUProgrammingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                  
                    }
                    iRowIndex++;

                    // Application software manufacturing date on row 22. On page 1 it fills the
                    // date column of the software row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationSoftwareManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    iRowIndex++;

                    // Application dataset manufacturing date on row 23. On page 1 it fills the
                    // date column of the dataset row.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;          
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxApplicationDataSetManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }
                    iRowIndex++;

                    // Hardware manufacturing date on row 24. Page 1 takes the hardware date from
                    // OEM DID FD 05 instead, so the two pages can show different hardware dates.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxHardwareManufacturingDate.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;                  
                    }
                    iRowIndex++;

                    // Security access fingerprint on row 25. This and the following fixed entries
                    // have no cell on page 1.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;          
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprint.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }
                    iRowIndex++;

                    // Tester fingerprint on row 26. Like the other fingerprint rows, it appears
                    // only on this page.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprint.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }
                    iRowIndex++;

                    // Related document versions on row 27. GetTypDescription prints one line per
                    // parameter, so an entry with several parameters makes this type cell several
                    // lines tall.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.Name + "  </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;           
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxRelatedDocumentVersions.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }
                    iRowIndex++;

                    // DID list on row 28. Its name, DID, raw data and type are shown even when the
                    // entry is flagged invalid.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;           
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxDIDList.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;               
                    }
                    iRowIndex++;

                    // OEM id on row 29, still inside the fixed Zenririx section even though its
                    // name refers to the OEM. It is separate from the OEM list rendered after row
                    // 32.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxOEMId.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }
                    iRowIndex++;

                    // Last security access fingerprint on row 30, the second to last fixed entry.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;           
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.Name + "</nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxSecurityAccessFingerprintLast.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    iRowIndex++;

                    // Last tester fingerprint on row 31, the 27th and final fixed entry. It fills
                    // the last row of the 32-row base allocation.
                    if (dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.DataIsValid)
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.Value + "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;            
                    }
                    else
                    {
                        resultValue[iRowIndex, 0].value = "<nobr>" + dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.Name + " </nobr>";
                        resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 1].value = dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.DID;
                        resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 2].value = "n.a.";
                        resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 3].value = CheckRawValue(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.RawValue);
                        resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                        resultValue[iRowIndex, 4].value = GetTypDescription(dataObject.IdentificationData.ZenririxIdentificationData.ZenririxTesterFingerprintLast.ParameterList);
                        resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;             
                    }             
                    // iRowIndex is now 32, the row reserved for the OEM section header and named
                    // by the third merge descriptor.
                    iRowIndex++;

                    //OEM Identification
                    if (dataObject.IdentificationData.OEMIdentificationData.DataIsValid)
                    {
                        // This block runs only when the OEM block is valid, which is also the only
                        // case in which the array was sized with room for it. In a 32-row array,
                        // indices end at 31, so writing row 32 without this guard would throw and
                        // send the page to the catch.
                        resultValue[iRowIndex, 0].value = rm.GetString("Ident_OEM");
                        resultValue[iRowIndex, 0].format = Constant.FormatHLegendBlueBright;

                        // The other four header cells get a non-breaking space and the same header
                        // format, so the section header is styled across all five columns rather
                        // than in column 0 alone.
                        resultValue[iRowIndex, 1].value = "&nbsp;";
                        resultValue[iRowIndex, 1].format = Constant.FormatHLegendBlueBright;

                        resultValue[iRowIndex, 2].value = "&nbsp;";
                        resultValue[iRowIndex, 2].format = Constant.FormatHLegendBlueBright;

                        resultValue[iRowIndex, 3].value = "&nbsp;";
                        resultValue[iRowIndex, 3].format = Constant.FormatHLegendBlueBright;

                        resultValue[iRowIndex, 4].value = "&nbsp;";
                        resultValue[iRowIndex, 4].format = Constant.FormatHLegendBlueBright;
                        // The OEM entries start on row 33.
                        iRowIndex++;

                        // Writes one row per list entry, in list order, including entries whose
                        // DataIsValid is false; this matches the Count added to iLenghtArray, so
                        // each entry has exactly one reserved row. Unlike the DID lookups on page
                        // 1, duplicates are not collapsed: two entries with the same DID produce
                        // two rows.
                        foreach (UDSIdentifactionDataField identParameter in dataObject.IdentificationData.OEMIdentificationData.IdentificationDataList)
                        {
                            // Same split as for the fixed entries: only the content column changes
                            // between a valid and an invalid entry.
                            if (identParameter.DataIsValid)
                            {
                                resultValue[iRowIndex, 0].value = "<nobr>" + identParameter.Name + "</nobr>";
                                resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 1].value = identParameter.DID;
                                resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 2].value = identParameter.Value + "&nbsp;";
                                resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 3].value = CheckRawValue(identParameter.RawValue);
                                resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 4].value = GetTypDescription(identParameter.ParameterList);
                                resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                            }
                            else
                            {
                                // Invalid OEM entries still list name, DID, raw data and type, so
                                // the full set of requested DIDs stays visible.
                                resultValue[iRowIndex, 0].value = "<nobr>" + identParameter.Name + "</nobr>";
                                resultValue[iRowIndex, 0].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 1].value = identParameter.DID;
                                resultValue[iRowIndex, 1].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 2].value = "n.a.";
                                resultValue[iRowIndex, 2].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 3].value = CheckRawValue(identParameter.RawValue);
                                resultValue[iRowIndex, 3].format = Constant.FormatVLegendeBright;

                                resultValue[iRowIndex, 4].value = GetTypDescription(identParameter.ParameterList);
                                resultValue[iRowIndex, 4].format = Constant.FormatVLegendeBright;
                            }
                            // After the loop, iRowIndex equals iLenghtArray. With 10 entries it
                            // ends at 33 + 10 = 43, the allocated length.
                            iRowIndex++;
                        }
                    }


                    // Sets width 50 on the DID column of every row, spacer and header rows
                    // included. It must stay after the cell fills, because a later assignment of a
                    // whole format to a column 1 cell would replace the width set here. The bound
                    // is iLenghtArray, so the OEM rows are covered exactly when they were
                    // allocated.
                    for (int i = 0; i < iLenghtArray; i++)
                    {
                        resultValue[i, 1].format.width = 50;
                    }

                    // This Table overload also receives the merge descriptors chosen at the top.
                    // The three-descriptor set is only ever passed with the 32 + 1 + Count rows it
                    // was built for, and the two-descriptor set with the 32-row array.
                    strHTMLCodeContent2 = HTMLWriter.Table(resultValue, 0, 0, 100, true, iTabMergeRow).ToString();
                }
                else
                {
                    // As on page 1, invalid data yields the not-available message with the info
                    // image.
                    strHTMLCodeContent2 = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Information).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling discards the whole list. Examples: a null Zenririx
                // entry, a null parameter list reaching GetTypDescription, or a row index beyond
                // the array. The exception is logged, and page 2 shows the not-available message
                // with the attention image.
                objLogger.Log(ex);
                strHTMLCodeContent2 = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Information).ToString();
            }

        }

        /// <summary>
        /// Maps the two marker strings, Constants.strNotAvailable and Constants.strError, to n.a.
        /// and returns every other value unchanged, including an empty string or null. The
        /// comparison is ordinal and case-sensitive, so a marker in a different case passes through
        /// as is. Constants here is a different class from the Constant class that supplies the
        /// cell formats.
        /// </summary>
        private string CheckRawValue(string value)
        {
            if (value == Constants.strNotAvailable || value == Constants.strError)
                return "n.a.";
            else
                return value;
        }

        /// <summary>
        /// Builds the type column text as one nobr line per parameter, each followed by a br tag.
        /// NrofBytes -1 is printed as "all Bytes", 1 as "1 Byte", and any other count, including 0,
        /// as the number followed by "Bytes". Example: counts 2 and -1 with type texts T and U give
        /// "&lt;nobr&gt; 2 Bytes T&lt;/nobr&gt;&lt;br&gt;&lt;nobr&gt; all Bytes U
        /// &lt;/nobr&gt;&lt;br&gt;". An empty list returns an empty string; a null list throws in
        /// the foreach, and the caller's catch handles that.
        /// </summary>
        private string GetTypDescription(List<UDSIdentificationParameter> parameterList)
        {
            string desc = "";
            foreach (UDSIdentificationParameter parameter in parameterList)
            {
                // The cases are tested in this order, with the -1 form first. That form also has a
                // space before its closing tag that the other two lack, which shows only as
                // trailing whitespace.
                if (parameter.NrofBytes == -1)
                    desc = desc + "<nobr> all Bytes " + parameter.DataTyp.ToString() + " </nobr><br>";
                else if (parameter.NrofBytes == 1)
                    desc = desc + "<nobr> 1 Byte " + parameter.DataTyp.ToString() + "</nobr><br>";
                else
                    desc = desc + "<nobr> " + parameter.NrofBytes.ToString() + " Bytes " + parameter.DataTyp.ToString() + "</nobr><br>";
            }
            // Whenever the list has at least one parameter, the text ends with a br tag, so the
            // type cell carries a trailing line break below its last line.
            return desc;
        }
        #endregion
    }
}
