/*
 * Builds the identification section of an HTML diagnostic report from a KWP_DIWAhybrid data object
 * and writes it to one or two HTML files in the report folder. CreatePage is the entry point: it
 * builds the header, checks the Reporting_Market_Ident service, and then calls CreateIdentContent
 * and, when the service is granted, CreateIdentScalingContent. Each builder leaves its HTML in a
 * field, strHTMLCodeContent or strHTMLCodeContent2, which CreatePage then writes, so the builders
 * must run before the writes. When the service is granted, both pages get a two-tab strip that
 * links them by file name. CreateIdentScalingContent uses GetIdentifierName to turn a hex
 * identifier string into a localized label looked up by a numbered resource key.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.ReportingFramework.Pages;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
    /// <summary>
    /// Report page for identification data: one fixed table of component versions and, for the
    /// market identification service, a second page listing the raw scaling entries.
    /// </summary>
    public class ReportPageIdentification : ReportPage
    {
        /// <summary>
        /// Full path of the second page, built in the constructor from the report folder. It is
        /// written only in the market-identification branch of CreatePage, so in the other branch
        /// no second file is produced.
        /// </summary>
        private string strFilenamePage2 = "";
        /// <summary>
        /// HTML body of the second page. CreateIdentScalingContent fills it, either with the
        /// scaling table or with a message. It stays empty until that method runs.
        /// </summary>
        private string strHTMLCodeContent2 = "";

        /// <summary>
        /// The path is the report output folder. Both page file names are combined with it here, so
        /// every later write goes into that folder.
        /// </summary>
        public ReportPageIdentification(string path)
        {
            // Localized strings for headers, row legends and identifier names all come from this
            // manager. GetString returns null for a missing key, so a missing resource shows up as
            // an empty or missing label rather than an error.
            rm = new ResourceManager(typeof(VALLAREX.Localization.Resources.Reporter).FullName, typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            this.strPathHTMLReport = path;
            // The first page file name comes from the same resource constant that Tab1 uses as its
            // link, so the tab strip points at the file actually written.
            this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification);
            // Same scheme for the second page: the file written here matches Tab2's link.
            this.strFilenamePage2 = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification2);
        }

        /// <summary>
        /// Prozedur, die die HTML-Daten für diese Berichtseite erstellt.
        /// </summary>
        /// <param name="dataObject">Diagnosedatenobjekt zu entnehmenden Informationen</param>
        /// <returns></returns>
        public ReportPageResult CreatePage(KWP_DIWAhybrid dataObject)
        {
            try
            {
                // The header generator is given the page kind and the data object, so the header
                // reflects this diagnosis; it is created before any content so a failure here
                // reaches the outer catch and marks the page invalid.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Identification, dataObject);
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // The second page is written only when the market identification service is
                // granted. Otherwise only the first file is written, and its body is
                // strHTMLCodeContent, built from the identification table in that branch.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.Reporting_Market_Ident))
                {

                    // Tab strip HTML for page one (Tab1 marked current) and page two (Tab2 marked
                    // current). Each page prepends its own strip so the user can switch between
                    // the two files.
                    String strHtmlCodeTab = "";
                    String strHtmlCodeTab2 = "";

                    // Tab links are bare file names, not full paths, so they resolve relative to
                    // the page that contains them; both files sit in the same folder.
                    HTMLTabPage Tab1 = new HTMLTabPage();
                    Tab1.Name = rm.GetString("Ident_Header");
                    Tab1.Link = ResourceReportFilenames.FilenamePageIdentification;

                    HTMLTabPage Tab2 = new HTMLTabPage();
                    Tab2.Name = rm.GetString("Ident_RawTable");
                    Tab2.Link = ResourceReportFilenames.FilenamePageIdentification2;

                    List<HTMLTabPage> TabPages = new List<HTMLTabPage>();
                    // The same two tab objects are used for both strips. Only the Current flags
                    // differ, so the strip for page one must be rendered to a string before the
                    // flags are flipped below.
                    Tab1.Current = true;
                    Tab2.Current = false;
                    TabPages.Add(Tab1);
                    TabPages.Add(Tab2);
                    // ToString is taken right away, so this string keeps Tab1 as current even
                    // after the objects change.
                    strHtmlCodeTab = HTMLWriter.TabControl(TabPages).ToString();

                    // The list is cleared and refilled in the same order, so both strips show the
                    // tabs in the same positions and only the highlighted tab moves.
                    TabPages.Clear();
                    Tab1.Current = false;
                    Tab2.Current = true;
                    TabPages.Add(Tab1);
                    TabPages.Add(Tab2);
                    // Second strip, now with Tab2 current, used only for the second page.
                    strHtmlCodeTab2 = HTMLWriter.TabControl(TabPages).ToString();

                    // Both builders run before either write because WriteHTMLPage reads the fields
                    // they set. Neither throws out, since each catches its own exceptions and puts
                    // a message in its field.
                    CreateIdentContent(dataObject);
                    CreateIdentScalingContent(dataObject);

                    // Page one is tab strip, three line breaks, then the identification table or
                    // its fallback message. The empty third argument and JSEndCodeForHeader are
                    // passed the same way for both pages.
                    WriteHTMLPage(this.strFilenamePage, strHtmlCodeTab + "<br><br><br>" + strHTMLCodeContent, "", JSEndCodeForHeader);
                    WriteHTMLPage(this.strFilenamePage2, strHtmlCodeTab2 + "<br><br><br>" + strHTMLCodeContent2, "", JSEndCodeForHeader);
                }
                else
                {
                    // Without the market service, the scaling data is not read at all and page one
                    // is written with no tab strip, since there is no second page to link to.
                    CreateIdentContent(dataObject);
                    WriteHTMLPage(this.strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                }

                // Reached only if header creation, the access check and the writes did not throw.
                // A table that failed inside a builder still ends here as a valid result, showing
                // its message.
                ReportPageResult oResult = new ReportPageResult();
                oResult.ResultIsValid = true;
                return oResult;
            }
            catch (Exception ex)
            {
                // Any exception that reaches here, from the header, the security check or file
                // writing, is logged and reported as a page I/O error. The exception text goes
                // into Message.
                objLogger.Log(ex);
                ReportPageResult oResult = new ReportPageResult();
                oResult.ResultIsValid = false;
                oResult.PageState = ReportPageState.PageIOError;
                oResult.Message = ex.Message.ToString();

                return oResult;

            }
        }

        /// <summary>
        /// Funktion zur Erstellung des HTML-Inhaltscodes
        /// </summary>
        private void CreateIdentContent(KWP_DIWAhybrid dataObject)
        {
            try
            {
                // When the identification data is flagged invalid, no table is built and the page
                // shows the "Ident_NA" message with the info image instead.
                if (dataObject.IdentificationData.DataIsValid )
                {
                    // Fixed grid of 17 rows by 6 columns: name, version, SAP number, OEM number,
                    // info and date. The cells are assigned in place through the array, so
                    // HtmlTabField must be a value type; a row or column change here must match
                    // every index below.
                    VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabField[,] IdentificationTab = new VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabField[17, 6];
                    // Row 0 is the column header row, in the blue header format.
                    IdentificationTab[0, 0].value = rm.GetString("Ident_CU");
                    IdentificationTab[0, 0].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[0, 1].value = rm.GetString("Ident_Version");
                    IdentificationTab[0, 1].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[0, 2].value = rm.GetString("Ident_SAP");
                    IdentificationTab[0, 2].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[0, 3].value = rm.GetString("Ident_OEMnr");
                    IdentificationTab[0, 3].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[0, 4].value = rm.GetString("Ident_Info");
                    IdentificationTab[0, 4].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[0, 5].value = rm.GetString("Ident_Date");
                    IdentificationTab[0, 5].format = Constant.FormatHLegendBlueBright;

                    // Rows 1 to 4 are the first unit's items (hardware, loader, application
                    // software, dataset). Column 0 holds the localized legend and columns 1 to 5
                    // take the matching IdentificationData properties in the header's column
                    // order.
                    IdentificationTab[1, 0].value = rm.GetString("Ident_HW");
                    IdentificationTab[1, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[1, 1].value = dataObject.IdentificationData.HardwareVersion;
                    IdentificationTab[1, 1].format = Constant.FormatValueBright;
                    IdentificationTab[1, 2].value = dataObject.IdentificationData.HardwareSAPNr;
                    IdentificationTab[1, 2].format = Constant.FormatValueBright;
                    IdentificationTab[1, 3].value = dataObject.IdentificationData.HardwareOEMNr;
                    IdentificationTab[1, 3].format = Constant.FormatValueBright;
                    IdentificationTab[1, 4].value = dataObject.IdentificationData.HardwareInfo;
                    IdentificationTab[1, 4].format = Constant.FormatValueBright;
                    IdentificationTab[1, 5].value = dataObject.IdentificationData.HardwareDate;
                    IdentificationTab[1, 5].format = Constant.FormatValueBright;

                    IdentificationTab[2, 0].value = rm.GetString("Ident_Loader");
                    IdentificationTab[2, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[2, 1].value = dataObject.IdentificationData.LoaderVersion;
                    IdentificationTab[2, 1].format = Constant.FormatValueBright;
                    IdentificationTab[2, 2].value = dataObject.IdentificationData.LoaderSAPNr;
                    IdentificationTab[2, 2].format = Constant.FormatValueBright;
                    IdentificationTab[2, 3].value = dataObject.IdentificationData.LoaderOEMNr;
                    IdentificationTab[2, 3].format = Constant.FormatValueBright;
                    IdentificationTab[2, 4].value = dataObject.IdentificationData.LoaderInfo;
                    IdentificationTab[2, 4].format = Constant.FormatValueBright;
                    IdentificationTab[2, 5].value = dataObject.IdentificationData.LoaderDate;
                    IdentificationTab[2, 5].format = Constant.FormatValueBright;

                    IdentificationTab[3, 0].value = rm.GetString("Ident_SW");
                    IdentificationTab[3, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[3, 1].value = dataObject.IdentificationData.AppSoftwareVersion;
                    IdentificationTab[3, 1].format = Constant.FormatValueBright;
                    IdentificationTab[3, 2].value = dataObject.IdentificationData.AppSoftwareSAPNr;
                    IdentificationTab[3, 2].format = Constant.FormatValueBright;
                    IdentificationTab[3, 3].value = dataObject.IdentificationData.AppSoftwareOEMNr;
                    IdentificationTab[3, 3].format = Constant.FormatValueBright;
                    IdentificationTab[3, 4].value = dataObject.IdentificationData.AppSoftwareInfo;
                    IdentificationTab[3, 4].format = Constant.FormatValueBright;
                    IdentificationTab[3, 5].value = dataObject.IdentificationData.AppSoftwareDate;
                    IdentificationTab[3, 5].format = Constant.FormatValueBright;

                    IdentificationTab[4, 0].value = rm.GetString("Ident_Dataset");
                    IdentificationTab[4, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[4, 1].value = dataObject.IdentificationData.AppDatasetVersion;
                    IdentificationTab[4, 1].format = Constant.FormatValueBright;
                    IdentificationTab[4, 2].value = dataObject.IdentificationData.AppDatasetSAPNr;
                    IdentificationTab[4, 2].format = Constant.FormatValueBright;
                    IdentificationTab[4, 3].value = dataObject.IdentificationData.AppDatasetOEMNr;
                    IdentificationTab[4, 3].format = Constant.FormatValueBright;
                    IdentificationTab[4, 4].value = dataObject.IdentificationData.AppDatasetInfo;
                    IdentificationTab[4, 4].format = Constant.FormatValueBright;
                    IdentificationTab[4, 5].value = dataObject.IdentificationData.AppDatasetDate;
                    IdentificationTab[4, 5].format = Constant.FormatValueBright;

                    // Spacer row: a single line break in column 0 and empty cells, all in the
                    // empty format, separating the first block from the safety control section.
                    IdentificationTab[5, 0].value = "<BR>";
                    IdentificationTab[5, 0].format = Constant.FormatEmptyValue;
                    IdentificationTab[5, 1].value = "";
                    IdentificationTab[5, 1].format = Constant.FormatEmptyValue;
                    IdentificationTab[5, 2].value = "";
                    IdentificationTab[5, 2].format = Constant.FormatEmptyValue;
                    IdentificationTab[5, 3].value = "";
                    IdentificationTab[5, 3].format = Constant.FormatEmptyValue;
                    IdentificationTab[5, 4].value = "";
                    IdentificationTab[5, 4].format = Constant.FormatEmptyValue;
                    IdentificationTab[5, 5].value = "";
                    IdentificationTab[5, 5].format = Constant.FormatEmptyValue;


                    // Section title row for the safety control. Only column 0 has text, but all
                    // six cells get the header format so the band is filled across the table.
                    IdentificationTab[6, 0].value = rm.GetString("Ident_SafetyContrl");
                    IdentificationTab[6, 0].format = Constant.FormatHLegendBlueBright ;
                    IdentificationTab[6, 1].value = "";
                    IdentificationTab[6, 1].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[6, 2].value = "";
                    IdentificationTab[6, 2].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[6, 3].value = "";
                    IdentificationTab[6, 3].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[6, 4].value = "";
                    IdentificationTab[6, 4].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[6, 5].value = "";
                    IdentificationTab[6, 5].format = Constant.FormatHLegendBlueBright;

                    // The safety control has a single software row, laid out like rows 1 to 4.
                    IdentificationTab[7, 0].value = rm.GetString("Ident_SafetySW");
                    IdentificationTab[7, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[7, 1].value = dataObject.IdentificationData.SafetyControlSoftwareVersion;
                    IdentificationTab[7, 1].format = Constant.FormatValueBright;
                    IdentificationTab[7, 2].value = dataObject.IdentificationData.SafetyControlSoftwareSAPNr;
                    IdentificationTab[7, 2].format = Constant.FormatValueBright;
                    IdentificationTab[7, 3].value = dataObject.IdentificationData.SafetyControlSoftwareOEMNr;
                    IdentificationTab[7, 3].format = Constant.FormatValueBright;
                    IdentificationTab[7, 4].value = dataObject.IdentificationData.SafetyControlSoftwareInfo;
                    IdentificationTab[7, 4].format = Constant.FormatValueBright;
                    IdentificationTab[7, 5].value = dataObject.IdentificationData.SafetyControlSoftwareDate;
                    IdentificationTab[7, 5].format = Constant.FormatValueBright;

                    // Spacer before the engine control section, same layout as row 5.
                    IdentificationTab[8, 0].value = "<BR>";
                    IdentificationTab[8, 0].format = Constant.FormatEmptyValue;
                    IdentificationTab[8, 1].value = "";
                    IdentificationTab[8, 1].format = Constant.FormatEmptyValue;
                    IdentificationTab[8, 2].value = "";
                    IdentificationTab[8, 2].format = Constant.FormatEmptyValue;
                    IdentificationTab[8, 3].value = "";
                    IdentificationTab[8, 3].format = Constant.FormatEmptyValue;
                    IdentificationTab[8, 4].value = "";
                    IdentificationTab[8, 4].format = Constant.FormatEmptyValue;
                    IdentificationTab[8, 5].value = "";
                    IdentificationTab[8, 5].format = Constant.FormatEmptyValue;


                    // Section title for the engine control, filled across all six cells like row
                    // 6.
                    IdentificationTab[9, 0].value = rm.GetString("Ident_EngineContrl");
                    IdentificationTab[9, 0].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[9, 1].value = "";
                    IdentificationTab[9, 1].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[9, 2].value = "";
                    IdentificationTab[9, 2].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[9, 3].value = "";
                    IdentificationTab[9, 3].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[9, 4].value = "";
                    IdentificationTab[9, 4].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[9, 5].value = "";
                    IdentificationTab[9, 5].format = Constant.FormatHLegendBlueBright;

                    // Rows 10 and 11 hold the engine control software and dataset, again version,
                    // SAP, OEM, info, date.
                    IdentificationTab[10, 0].value = rm.GetString("Ident_EngineSW");
                    IdentificationTab[10, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[10, 1].value = dataObject.IdentificationData.EngineControlSoftwareVersion;
                    IdentificationTab[10, 1].format = Constant.FormatValueBright;
                    IdentificationTab[10, 2].value = dataObject.IdentificationData.EngineControlSoftwareSAPNr;
                    IdentificationTab[10, 2].format = Constant.FormatValueBright;
                    IdentificationTab[10, 3].value = dataObject.IdentificationData.EngineControlSoftwareOEMNr;
                    IdentificationTab[10, 3].format = Constant.FormatValueBright;
                    IdentificationTab[10, 4].value = dataObject.IdentificationData.EngineControlSoftwareInfo;
                    IdentificationTab[10, 4].format = Constant.FormatValueBright;
                    IdentificationTab[10, 5].value = dataObject.IdentificationData.EngineControlSoftwareDate;
                    IdentificationTab[10, 5].format = Constant.FormatValueBright;

                    IdentificationTab[11, 0].value = rm.GetString("Ident_EngineDS");
                    IdentificationTab[11, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[11, 1].value = dataObject.IdentificationData.EngineControlDataSetVersion;
                    IdentificationTab[11, 1].format = Constant.FormatValueBright;
                    IdentificationTab[11, 2].value = dataObject.IdentificationData.EngineControlDataSetSAPNr;
                    IdentificationTab[11, 2].format = Constant.FormatValueBright;
                    IdentificationTab[11, 3].value = dataObject.IdentificationData.EngineControlDataSetOEMNr;
                    IdentificationTab[11, 3].format = Constant.FormatValueBright;
                    IdentificationTab[11, 4].value = dataObject.IdentificationData.EngineControlDataSetInfo;
                    IdentificationTab[11, 4].format = Constant.FormatValueBright;
                    IdentificationTab[11, 5].value = dataObject.IdentificationData.EngineControlDataSetDate;
                    IdentificationTab[11, 5].format = Constant.FormatValueBright;

                    // Spacer before the overall control system row.
                    IdentificationTab[12, 0].value = "<BR>";
                    IdentificationTab[12, 0].format = Constant.FormatEmptyValue;
                    IdentificationTab[12, 1].value = "";
                    IdentificationTab[12, 1].format = Constant.FormatEmptyValue;
                    IdentificationTab[12, 2].value = "";
                    IdentificationTab[12, 2].format = Constant.FormatEmptyValue;
                    IdentificationTab[12, 3].value = "";
                    IdentificationTab[12, 3].format = Constant.FormatEmptyValue;
                    IdentificationTab[12, 4].value = "";
                    IdentificationTab[12, 4].format = Constant.FormatEmptyValue;
                    IdentificationTab[12, 5].value = "";
                    IdentificationTab[12, 5].format = Constant.FormatEmptyValue;
                                                                                    

                    // Row 13 is a single row for the whole control system. No section title
                    // precedes it, only the spacer above.
                    IdentificationTab[13, 0].value = rm.GetString("Ident_OverallControl");
                    IdentificationTab[13, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[13, 1].value = dataObject.IdentificationData.ControlSystemVersion;
                    IdentificationTab[13, 1].format = Constant.FormatValueBright;
                    IdentificationTab[13, 2].value = dataObject.IdentificationData.ControlSystemSAPNr;
                    IdentificationTab[13, 2].format = Constant.FormatValueBright;
                    IdentificationTab[13, 3].value = dataObject.IdentificationData.ControlSystemOEMNr;
                    IdentificationTab[13, 3].format = Constant.FormatValueBright;
                    IdentificationTab[13, 4].value = dataObject.IdentificationData.ControlSystemInfo;
                    IdentificationTab[13, 4].format = Constant.FormatValueBright;
                    IdentificationTab[13, 5].value = dataObject.IdentificationData.ControlSystemDate;
                    IdentificationTab[13, 5].format = Constant.FormatValueBright;

                    // Spacer before the component block at the end.
                    IdentificationTab[14, 0].value = "<BR>";
                    IdentificationTab[14, 0].format = Constant.FormatEmptyValue;
                    IdentificationTab[14, 1].value = "";
                    IdentificationTab[14, 1].format = Constant.FormatEmptyValue;
                    IdentificationTab[14, 2].value = "";
                    IdentificationTab[14, 2].format = Constant.FormatEmptyValue;
                    IdentificationTab[14, 3].value = "";
                    IdentificationTab[14, 3].format = Constant.FormatEmptyValue;
                    IdentificationTab[14, 4].value = "";
                    IdentificationTab[14, 4].format = Constant.FormatEmptyValue;
                    IdentificationTab[14, 5].value = "";
                    IdentificationTab[14, 5].format = Constant.FormatEmptyValue;


                    // Row 15 repeats the column header of row 0, with "Ident_Component" in place
                    // of the first header, so the last block has its own header.
                    IdentificationTab[15, 0].value = rm.GetString("Ident_Component");
                    IdentificationTab[15, 0].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[15, 1].value = rm.GetString("Ident_Version");
                    IdentificationTab[15, 1].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[15, 2].value = rm.GetString("Ident_SAP");
                    IdentificationTab[15, 2].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[15, 3].value = rm.GetString("Ident_OEMnr");
                    IdentificationTab[15, 3].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[15, 4].value = rm.GetString("Ident_Info");
                    IdentificationTab[15, 4].format = Constant.FormatHLegendBlueBright;
                    IdentificationTab[15, 5].value = rm.GetString("Ident_Date");
                    IdentificationTab[15, 5].format = Constant.FormatHLegendBlueBright;

                    // Last row: product data from the Product* properties, labelled with
                    // "Ident_Trans".
                    IdentificationTab[16, 0].value = rm.GetString("Ident_Trans");
                    IdentificationTab[16, 0].format = Constant.FormatVLegendeBright;
                    IdentificationTab[16, 1].value = dataObject.IdentificationData.ProductVersion;
                    IdentificationTab[16, 1].format = Constant.FormatValueBright;
                    IdentificationTab[16, 2].value = dataObject.IdentificationData.ProductSAPNr;
                    IdentificationTab[16, 2].format = Constant.FormatValueBright;
                    IdentificationTab[16, 3].value = dataObject.IdentificationData.ProductOEMNr;
                    IdentificationTab[16, 3].format = Constant.FormatValueBright;
                    IdentificationTab[16, 4].value = dataObject.IdentificationData.ProductInfo;
                    IdentificationTab[16, 4].format = Constant.FormatValueBright;
                    IdentificationTab[16, 5].value = dataObject.IdentificationData.ProductDate;
                    IdentificationTab[16, 5].format = Constant.FormatValueBright;

                    // Merge descriptors handed to HTMLWriter.Table together with the grid. Each
                    // one names a row, a start column and a cell count.
                    VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabMergeRow[] TabMerge = new VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabMergeRow[2];
                    // Row 5 (the first spacer) is described as six cells starting at column 0, the
                    // full width of the grid.
                    TabMerge[0].row = 5;
                    TabMerge[0].startpos = 0;
                    TabMerge[0].NumberOfCells = 6;
                    // Row 9 (the engine control title) is described the same way: all six columns
                    // from column 0.
                    TabMerge[1].row = 9;
                    TabMerge[1].startpos = 0;
                    TabMerge[1].NumberOfCells = 6;
  
                    // Renders the grid into the field read by CreatePage. The arguments 0, 0, 100
                    // and true are passed unchanged to HTMLWriter.Table.
                    this.strHTMLCodeContent = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(IdentificationTab, 0, 0, 100, true, TabMerge).ToString();
                }
                else
                {
                    // Invalid data gives an info-image message, while an exception (below) gives
                    // the same text with the attention image. The image therefore tells which of
                    // the two cases happened.
                    this.strHTMLCodeContent = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, VALLAREX.BasicApplicationLayer.IO.HTML.HtmlStyle.PngTransparent).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the table, such as a property getter throwing, is
                // logged and replaced by the attention message. CreatePage then still writes the
                // page and returns a valid result.
                objLogger.Log(ex);
                this.strHTMLCodeContent = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, VALLAREX.BasicApplicationLayer.IO.HTML.HtmlStyle.PngTransparent).ToString();
            }
        }

        /// <summary>
        /// Funktion zur Erstellung des HTML-Inhaltscodes
        /// </summary>
        private void CreateIdentScalingContent(KWP_DIWAhybrid dataObject)
        {
            try
            {
                // Only runs in the market-identification branch; an invalid scaling list gives the
                // info message on page two instead of a table.
                if (dataObject.IdentificationDataScalingList.DataIsValid)
                {
                    // One header row plus one row per scaling entry, with 7 columns. For example,
                    // 12 entries give 13 rows. An empty list gives a table with only the header
                    // row.
                    HtmlTabField[,] ScalingTab = new HtmlTabField[dataObject.IdentificationDataScalingList.ScalingList.Count + 1, 7];

                    // One merge descriptor for the header row: five cells from column 0, so the
                    // title spans the five raw columns while "Designation" and "Contents" stay in
                    // columns 5 and 6.
                    VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabMergeRow[] TabMerge = new VALLAREX.BasicApplicationLayer.IO.HTML.HtmlTabMergeRow[1];
                    TabMerge[0].row = 0;
                    TabMerge[0].startpos = 0;
                    TabMerge[0].NumberOfCells = 5;


                    // The header row has the title in column 0, blanks in columns 1 to 4 (covered
                    // by the merge), then the two labels for the decoded name and the value.
                    ScalingTab[0, 0].value = rm.GetString("Ident_Scaling");
                    ScalingTab[0, 0].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 1].value = "";
                    ScalingTab[0, 1].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 2].value = "";
                    ScalingTab[0, 2].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 3].value = "";
                    ScalingTab[0, 3].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 4].value = "";
                    ScalingTab[0, 4].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 5].value = rm.GetString("Ident_Designation");
                    ScalingTab[0, 5].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 6].value = rm.GetString("Ident_Contents");
                    ScalingTab[0, 6].format = Constant.FormatHLegendBlueBright;

                    // counter is the 0-based entry index, so counter + 1 is the table row,
                    // skipping the header. It and the other locals are captured by the lambda
                    // below and change across its calls.
                    int counter = 0;
                    string Inhalt = "";
                    string Bezeichner = "";
                    // Index into the comma-separated name list of a multi-part identifier. It goes
                    // up by one for each consecutive multi-part row and is reset to 0 only by a
                    // row whose identifier is not multi-part.
                    int StringArrayCounter = 0;
                    // ForEach visits the entries in list order. Row order in the table is the list
                    // order, and the multi-part counter relies on that order.
                    dataObject.IdentificationDataScalingList.ScalingList.ForEach(ScalingValue =>
                    {
                        // 1 $86 Teilemodell (Skalierung)
                        // 2 $87 Fahrgestellnummer (Skalierung)
                        // 3 $88 Vorgabe Test-Installations-Datum (Skalierung)
                        // 4 $89 Bezeichner Bauteile-Lieferant (Skalierung)
                        // 5 $8A Bezeichner Hardwareversion des (Skalierung)
                        // 6 $8B Bezeichner Softwareversion des (Skalierung)
                        // 7 $8C Bezeichner Datensatz des (Skalierung)
                        // 8 $8E Freie Dublettennummer (Skalierung)
                        
                        // mehrteilige Bezeichner 8F, 99 und BC


                        ScalingTab[counter + 1, 0].value = ScalingValue.Offset;
                        // Columns 0 to 4 show the raw fields as they come: offset, hex identifier
                        // and three scaling sizes.
                        ScalingTab[counter + 1, 1].value = ScalingValue.Identifier;
                        ScalingTab[counter + 1, 2].value = ScalingValue.ScalingSize1;
                        ScalingTab[counter + 1, 3].value = ScalingValue.ScalingSize2;
  
                        ScalingTab[counter + 1, 4].value = ScalingValue.ScalingSize3;
                        
                        // isMAN is false here, so the resource keys come from the base numbers.
                        // For example, "8A" gives key "ID_000050".
                        Bezeichner =  GetIdentifierName(ScalingValue.Identifier, false);

                        // Entries whose value equals the shared error or not-available constant
                        // show "---"; any other value is shown as it is.
                        if (ScalingValue.Value == VALLAREX.BasicApplicationLayer.Defines.Constants.strError || ScalingValue.Value == VALLAREX.BasicApplicationLayer.Defines.Constants.strNotAvailable)
                            Inhalt = "---";
                        else
                            Inhalt = ScalingValue.Value;


                        try
                        {
                            // Identifiers 8F, 99 and BC map to several names joined with commas.
                            // All other identifiers take their single name and reset the part
                            // counter.
                            if (ScalingValue.Identifier != "8F" && ScalingValue.Identifier != "99" && ScalingValue.Identifier != "BC")
                            {
                                ScalingTab[counter + 1, 5].value = Bezeichner;
                                ScalingTab[counter + 1, 6].value = Inhalt;
                                StringArrayCounter = 0;
                            }
                            else
                            {
                                // Splitting on ',' gives one element per joined name. For 8F that
                                // is five, so five consecutive 8F rows get parts 0 to 4 and a
                                // sixth gets an empty name. The separator is " , ", so each part
                                // keeps its surrounding spaces.
                                string[] Bezeichner_StringArray = Bezeichner.Split(',');
                                // The bounds check keeps a run longer than the name list from
                                // indexing past the array; those rows get an empty name instead.
                                if (StringArrayCounter < Bezeichner_StringArray.Length)
                                    ScalingTab[counter + 1, 5].value = Bezeichner_StringArray[StringArrayCounter];
                                else
                                    ScalingTab[counter + 1, 5].value = "";


                                // The value column is filled the same way in both branches; only
                                // the name is picked per part.
                                ScalingTab[counter + 1, 6].value = Inhalt;
                                // Moves to the next name part for the next row, which only matters
                                // if that row is also multi-part.
                                StringArrayCounter++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while filling the name and value is logged and both cells
                            // show "---". The row is still formatted below and counter still moves
                            // on, so later rows keep their positions.
                            objLogger.Log(ex);
                            ScalingTab[counter + 1, 5].value = "---";
                            ScalingTab[counter + 1, 6].value = "---";
                        }

                        // The raw columns get the legend format before their widths are set.
                        // Setting width first would be overwritten by this assignment, so the
                        // order matters.
                        ScalingTab[counter + 1, 0].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 1].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 2].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 3].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 4].format = Constant.FormatVLegendeBright;
                        // Width 20 is written into the format of each raw cell after it is copied
                        // in, so only these cells change, not the shared constant. Columns 5 and 6
                        // keep the value format's own width.
                        ScalingTab[counter + 1, 0].format.width = 20;
                        ScalingTab[counter + 1, 1].format.width = 20;
                        ScalingTab[counter + 1, 2].format.width = 20;
                        ScalingTab[counter + 1, 3].format.width = 20;
                        ScalingTab[counter + 1, 4].format.width = 20;


                        // The name and value columns use the plain value format, set after the try
                        // so both the normal and the "---" path get it.
                        ScalingTab[counter + 1, 5].format = Constant.FormatValueBright;
                        ScalingTab[counter + 1, 6].format = Constant.FormatValueBright;
                        // counter moves on for every entry, including ones that took the catch
                        // path, which keeps entry i on row i + 1.
                        counter++;
                    });
                    // Renders the scaling grid with its header merge into the second page's body
                    // field.
                    this.strHTMLCodeContent2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(ScalingTab, 0, 0, 100, true, TabMerge).ToString();
                }
                else
                {
                    // Same info-message fallback as the first page, but stored in the second
                    // page's field.
                    this.strHTMLCodeContent2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, VALLAREX.BasicApplicationLayer.IO.HTML.HtmlStyle.PngTransparent).ToString();
                }

            }
            catch (Exception ex)
            {
                // Logs any failure in the scaling section, for example from reading the list, and
                // shows the attention message on page two only; page one is unaffected.
                objLogger.Log(ex);
                this.strHTMLCodeContent2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, VALLAREX.BasicApplicationLayer.IO.HTML.HtmlStyle.PngTransparent).ToString();
            }
        }

        /// <summary>
        /// Maps a two-character uppercase hex identifier to a localized name. The resource key is
        /// "ID_" plus a six-digit number: a base from the case table plus 1000 when isMAN is set.
        /// The only call here passes false.
        /// </summary>
        private string GetIdentifierName(string identifier, bool isMAN)
        {
            // With isMAN true every key shifts by 1000. For example, "86" becomes 10 + 1000 =
            // 1010, formatted "D6" as "001010", key "ID_001010".
            int offset = 0;
            if (isMAN)
                offset = 1000;

            // Matching is exact and case-sensitive, so "8a" does not match "8A" and falls to the
            // default.
            switch (identifier)
            {
                // 1 $86 Teilemodell (Skalierung)
                // 2 $87 Fahrgestellnummer (Skalierung)
                // 3 $88 Vorgabe Test-Installations-Datum (Skalierung)
                // 4 $89 Bezeichner Bauteile-Lieferant (Skalierung)
                // 5 $8A Bezeichner Hardwareversion des (Skalierung)
                // 6 $8B Bezeichner Softwareversion des (Skalierung)
                // 7 $8C Bezeichner Datensatz des (Skalierung)
                // 8 $8E Freie Dublettennummer (Skalierung)
                // mehrteilige Bezeichner 8F, 99 und BC
                case "86":
                    // "D6" pads with leading zeros to six digits: 10 becomes "000010", so the key
                    // is "ID_000010".
                    return rm.GetString("ID_" + (10 + offset).ToString("D6"));

                case "87":
                    return rm.GetString("ID_" + (20 + offset).ToString("D6"));

                case "88":
                    return rm.GetString("ID_" + (30 + offset).ToString("D6"));

                case "89":
                    return rm.GetString("ID_" + (40 + offset).ToString("D6"));

                case "8A":
                    return rm.GetString("ID_" + (50 + offset).ToString("D6"));

                case "8B":
                    return rm.GetString("ID_" + (60 + offset).ToString("D6"));

                case "8C":
                    return rm.GetString("ID_" + (70 + offset).ToString("D6"));

                case "8D":
                    return rm.GetString("ID_" + (80 + offset).ToString("D6"));   // Tester-Identifikation

                case "8E":
                    return rm.GetString("ID_" + (90 + offset).ToString("D6"));

                // Five names joined with " , ". CreateIdentScalingContent splits this on ',' to
                // give each consecutive 8F row its own part.
                case "8F":
                    return rm.GetString("ID_" + (100 + offset).ToString("D6")) + " , " +
                            rm.GetString("ID_" + (110 + offset).ToString("D6")) + " , " +
                            rm.GetString("ID_" + (120 + offset).ToString("D6")) + " , " +
                            rm.GetString("ID_" + (130 + offset).ToString("D6")) + " , " +
                            rm.GetString("ID_" + (140 + offset).ToString("D6"));

                case "90":
                    return rm.GetString("ID_" + (150 + offset).ToString("D6"));

                case "91":
                    return rm.GetString("ID_" + (160 + offset).ToString("D6"));

                case "92":
                    return rm.GetString("ID_" + (170 + offset).ToString("D6"));

                case "93":
                    return rm.GetString("ID_" + (180 + offset).ToString("D6"));

                case "94":
                    return rm.GetString("ID_" + (190 + offset).ToString("D6"));

                // From here the base numbers are not all 10 apart (94 uses 190, 95 uses 210, 96
                // uses 230). A key for a new case has to be taken from the resources rather than
                // worked out from its neighbours.
                case "95":
                    return rm.GetString("ID_" + (210 + offset).ToString("D6"));

                case "96":
                    return rm.GetString("ID_" + (230 + offset).ToString("D6"));

                case "97":
                    return rm.GetString("ID_" + (240 + offset).ToString("D6"));

                case "98":
                    return rm.GetString("ID_" + (250 + offset).ToString("D6"));

                // Returns two parts joined with " , ", so splitting gives two elements and two
                // consecutive 99 rows each get a part.
                case "99":
                    return rm.GetString("ID_" + (260 + offset).ToString("D6")) + " , " +
                            rm.GetString("ID_" + (260 + offset).ToString("D6"));

                case "9A":
                    return rm.GetString("ID_" + (270 + offset).ToString("D6"));

                case "9B":
                    return rm.GetString("ID_" + (280 + offset).ToString("D6"));

                case "9C":
                    return rm.GetString("ID_" + (290 + offset).ToString("D6"));

                case "9D":
                    return rm.GetString("ID_" + (300 + offset).ToString("D6"));

                case "9E":
                    return rm.GetString("ID_" + (310 + offset).ToString("D6"));

                case "9F":
                    return rm.GetString("ID_" + (320 + offset).ToString("D6"));

                // The table jumps from 9F to B0; identifiers from A0 to AF have no case and take
                // the default label.
                case "B0":
                    return rm.GetString("ID_" + (330 + offset).ToString("D6"));

                case "B1":
                    return rm.GetString("ID_" + (340 + offset).ToString("D6"));

                case "B2":
                    return rm.GetString("ID_" + (350 + offset).ToString("D6"));

                case "B3":
                    return rm.GetString("ID_" + (360 + offset).ToString("D6"));

                case "B4":
                    return rm.GetString("ID_" + (370 + offset).ToString("D6"));

                case "B5":
                    return rm.GetString("ID_" + (380 + offset).ToString("D6"));

                case "B6":
                    return rm.GetString("ID_" + (390 + offset).ToString("D6"));

                case "B7":
                    return rm.GetString("ID_" + (400 + offset).ToString("D6"));

                case "B8":
                    return rm.GetString("ID_" + (410 + offset).ToString("D6"));

                case "B9":
                    return rm.GetString("ID_" + (420 + offset).ToString("D6"));

                case "BA":
                    return rm.GetString("ID_" + (430 + offset).ToString("D6"));

                case "BB":
                    return rm.GetString("ID_" + (440 + offset).ToString("D6"));

                // BC yields two parts (keys at 450 and 460), so two consecutive BC rows show one
                // name each.
                case "BC":
                    return rm.GetString("ID_" + (450 + offset).ToString("D6")) + " , " + rm.GetString("ID_" + (460 + offset).ToString("D6"));

                case "BD":
                    return rm.GetString("ID_" + (470 + offset).ToString("D6"));

                case "BE":
                    return rm.GetString("ID_" + (480 + offset).ToString("D6"));

                case "BF":
                    return rm.GetString("ID_" + (490 + offset).ToString("D6"));

                // Unknown identifiers get a readable label instead of a resource lookup, so the
                // table always has a non-null name for them and the split in the caller cannot
                // meet null from this path.
                default:
                    return "Identifier " + identifier;
            }
        }
    }
}
