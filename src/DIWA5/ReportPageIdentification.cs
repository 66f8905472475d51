/*
 * Turns the identification data of a KWP_DIWA5_ECUFile into HTML report pages. CreatePage builds a
 * page header and then asks the security manager whether the Identification reporting service is
 * accessible. With access, it writes two pages linked by a two-tab strip: one holds the ECU and
 * component identification table, the other the scaling list table. Without access, it writes only
 * the first page, with no tabs. The private builders write no files; they leave their HTML in
 * strHTMLCodeContent and strHTMLCodeContent2, so they must run before CreatePage writes.
 * GetIdentifierName supplies the localized designations used by the scaling table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using System.Reflection;

using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Derives from ReportPage and uses its inherited fields rm, strFilenamePage,
    /// strHTMLCodeContent, objLogger and objSecurityManager; the two fields below do the same jobs
    /// for the second page.
    /// </summary>
    public class ReportPageIdentification : ReportPage
    {
        /// <summary>
        /// Full path of the second, scaling list page; it is set once in the constructor and
        /// written only when the Identification service is accessible.
        /// </summary>
        private string strFilenamePage2 = "";
        /// <summary>
        /// HTML body of the second page, filled only by CreateIdentScalingContent; it stays empty
        /// on the no-access path, where that method is never called.
        /// </summary>
        private string strHTMLCodeContent2 = "";


        /// <summary>
        /// Only prepares the resource manager and the two file paths; no file is touched until
        /// CreatePage runs.
        /// </summary>
        public ReportPageIdentification(string path)
        {            
            // Every localized label, header text and ID_ key used by GetIdentifierName is read
            // through this manager, so it must exist before any builder runs.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            strPathHTMLReport = path;
            // Both page files are placed side by side in the same report folder given by path.
            strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification);
            strFilenamePage2 = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification2);
        }

        /// <summary>
        /// Returns a valid result whenever no exception escapes, even when a builder fell back to a
        /// "not available" message, because CreateIdentContent and CreateIdentScalingContent catch
        /// their own errors. The outer catch therefore mainly covers header generation, tab
        /// rendering and file writing, and reports such failures as PageIOError together with the
        /// exception text.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // The header is built before the access check, so it is generated on both the
                // access and the no-access path.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Identification, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // Access decides the layout. When granted, there are two pages with tabs; when
                // denied, there is one page with the identification table only and no scaling
                // page.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.Identification))
                {
                    string Tab = "";
                    string TabRaw = "";

                    // Both tab strips reuse these two tab objects; only their Current flags change
                    // between the two renders.
                    HTMLTabPage Tab1 = new HTMLTabPage();
                    Tab1.Name = rm.GetString("Ident_Header");
                    Tab1.Link = ResourceReportFilenames.FilenamePageIdentification;
                    HTMLTabPage Tab2 = new HTMLTabPage();
                    Tab2.Name = rm.GetString("Ident_RawTable");
                    Tab2.Link = ResourceReportFilenames.FilenamePageIdentification2;

                    List<HTMLTabPage> TabPages = new List<HTMLTabPage>();
                    // First strip: the identification tab is marked current, for use on page 1.
                    Tab1.Current = true;
                    Tab2.Current = false;

                    TabPages.Add(Tab1);
                    TabPages.Add(Tab2);

                    // The strip is turned into a string right away, so later changes to the
                    // Current flags and to the list do not alter Tab. Clearing and re-adding the
                    // tabs keeps the same tab order on both pages.
                    Tab = HTMLWriter.TabControl(TabPages).ToString();
                    TabPages.Clear();

                    // Second strip: the same tabs, now with the raw table tab marked current, for
                    // use on page 2.
                    Tab1.Current = false;
                    Tab2.Current = true;

                    TabPages.Add(Tab1);
                    TabPages.Add(Tab2);

                    TabRaw = HTMLWriter.TabControl(TabPages).ToString();

                    // Both builders must run before the writes below, because they fill the
                    // content fields those writes read.
                    CreateIdentContent(dataObject);
                    CreateIdentScalingContent(dataObject);

                    // Each page gets its own tab strip, three line breaks and its content; the
                    // same JavaScript end code is passed to both pages.
                    WriteHTMLPage(strFilenamePage, Tab + "<br><br><br>" + strHTMLCodeContent, "", JSEndCodeForHeader);
                    WriteHTMLPage(strFilenamePage2, TabRaw + "<br><br><br>" + strHTMLCodeContent2, "", JSEndCodeForHeader);
                }
                else
                {
                    // Without access, the scaling list is never built and strFilenamePage2 is not
                    // written.
                    CreateIdentContent(dataObject);
                    WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                }

                // A valid result does not mean the tables hold data; a page showing only the "not
                // available" message also counts as success.
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                // The exception is logged and its message is returned, so the caller gets a failed
                // result instead of an exception.
                objLogger.Log(ex);
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false };
            }
        }

        /// <summary>
        /// Fills strHTMLCodeContent with a fixed 11 x 6 table built in this order: a header row,
        /// five rows for loader, hardware, software, data set and overall control, a spacer row, a
        /// second header row, and three component rows.
        /// </summary>
        private void CreateIdentContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // Invalid data gives the Ident_NA message with the info image. An exception gives
                // the same text with the attention image, so the two cases can be told apart on
                // the page.
                if (dataObject.IdentificationData.DataIsValid)
                {
                    bool IsMAN = false;
                    bool IsTorronix = false;

                    // Only OEMid values 1 and 3 set a flag, and the two flags are only used
                    // together, to decide whether column 3 (OEM number) is filled. For any other
                    // OEMid, such as 2, that column stays empty in rows 2 to 5.
                    if (dataObject.IdentificationData.OEMid == 1)
                        IsMAN = true;

                    if (dataObject.IdentificationData.OEMid == 3)
                        IsTorronix = true;

                    // Every cell of rows 0 to 10 and columns 0 to 5 is assigned below; the table
                    // shape never depends on the data.
                    HtmlTabField[,] Tab = new HtmlTabField[11, 6];

                    // Column order for the ECU block: name, version, material number, OEM number,
                    // info, date.
                    Tab[0, 0].value = rm.GetString("Ident_CU");
                    Tab[0, 0].format = Constant.FormatHLegendBlueBright;
                    Tab[0, 1].value = rm.GetString("Ident_Version");
                    Tab[0, 1].format = Constant.FormatHLegendBlueBright;
                    Tab[0, 2].value = rm.GetString("Ident_SAP");
                    Tab[0, 2].format = Constant.FormatHLegendBlueBright;
                    Tab[0, 3].value = rm.GetString("Ident_OEMnr");
                    Tab[0, 3].format = Constant.FormatHLegendBlueBright;
                    Tab[0, 4].value = rm.GetString("Ident_Info");
                    Tab[0, 4].format = Constant.FormatHLegendBlueBright;
                    Tab[0, 5].value = rm.GetString("Ident_Date");
                    Tab[0, 5].format = Constant.FormatHLegendBlueBright;

                    Tab[1, 0].value = rm.GetString("Ident_Loader");
                    Tab[1, 0].format = Constant.FormatVLegendeBright;
                    Tab[1, 1].value = dataObject.IdentificationData.LoaderVersion;
                    Tab[1, 1].format = Constant.FormatValueBright;
                    Tab[1, 2].value = dataObject.IdentificationData.LoaderMatNr;
                    Tab[1, 2].format = Constant.FormatValueBright;
                    // The loader row never shows an OEM number, whatever the OEMid.
                    Tab[1, 3].value = "";
                    Tab[1, 3].format = Constant.FormatValueBright;
                    Tab[1, 4].value = dataObject.IdentificationData.LoaderInfo;
                    Tab[1, 4].format = Constant.FormatValueBright;
                    Tab[1, 5].value = dataObject.IdentificationData.LoaderDate;
                    Tab[1, 5].format = Constant.FormatValueBright;


                    Tab[2, 0].value = rm.GetString("Ident_HW");
                    Tab[2, 0].format = Constant.FormatVLegendeBright;
                    Tab[2, 1].value = dataObject.IdentificationData.HardwareVersion;
                    Tab[2, 1].format = Constant.FormatValueBright;
                    Tab[2, 2].value = dataObject.IdentificationData.HardwareMatNr;
                    Tab[2, 2].format = Constant.FormatValueBright;
                   
                    // The same OEMid rule is repeated for the software, data set and overall
                    // control rows below.
                    if (IsMAN || IsTorronix)
                        Tab[2, 3].value = dataObject.IdentificationData.HardwareOEM; 
                    else
                        Tab[2, 3].value = ""; 

                    Tab[2, 3].format = Constant.FormatValueBright;
                    Tab[2, 4].value = dataObject.IdentificationData.HardwareInfo;
                    Tab[2, 4].format = Constant.FormatValueBright;
                    Tab[2, 5].value = dataObject.IdentificationData.HardwareDate;
                    Tab[2, 5].format = Constant.FormatValueBright;

                    Tab[3, 0].value = rm.GetString("Ident_SW");
                    Tab[3, 0].format = Constant.FormatVLegendeBright;
                    Tab[3, 1].value = dataObject.IdentificationData.SoftwareVersion;
                    Tab[3, 1].format = Constant.FormatValueBright;
                    Tab[3, 2].value = dataObject.IdentificationData.SoftwareMatNr;
                    Tab[3, 2].format = Constant.FormatValueBright;
                    
                    if (IsMAN || IsTorronix)
                        Tab[3, 3].value = dataObject.IdentificationData.SoftwareOEM; 
                    else
                        Tab[3, 3].value = "";
                    
                    Tab[3, 3].format = Constant.FormatValueBright;
                    Tab[3, 4].value = dataObject.IdentificationData.SoftwareInfo;
                    Tab[3, 4].format = Constant.FormatValueBright;
                    Tab[3, 5].value = dataObject.IdentificationData.SoftwareDate;
                    Tab[3, 5].format = Constant.FormatValueBright;

                    Tab[4, 0].value = rm.GetString("Ident_Dataset");
                    Tab[4, 0].format = Constant.FormatVLegendeBright;
                    Tab[4, 1].value = dataObject.IdentificationData.DataSetVersion;
                    Tab[4, 1].format = Constant.FormatValueBright;
                    Tab[4, 2].value = dataObject.IdentificationData.DataSetMatNr;
                    Tab[4, 2].format = Constant.FormatValueBright;
                   
                    if (IsMAN || IsTorronix)
                        Tab[4, 3].value = dataObject.IdentificationData.DataSetOEM;
                    else
                        Tab[4, 3].value = "";

                    Tab[4, 3].format = Constant.FormatValueBright;
                    Tab[4, 4].value = dataObject.IdentificationData.DataSetInfo;
                    Tab[4, 4].format = Constant.FormatValueBright;
                    Tab[4, 5].value = dataObject.IdentificationData.DataSetDate;
                    Tab[4, 5].format = Constant.FormatValueBright;

                    Tab[5, 0].value = rm.GetString("Ident_OverallControl");
                    Tab[5, 0].format = Constant.FormatVLegendeBright;
                    Tab[5, 1].value = dataObject.IdentificationData.TotalControlVersion;
                    Tab[5, 1].format = Constant.FormatValueBright;
                    Tab[5, 2].value = dataObject.IdentificationData.TotalControlMatNr;
                    Tab[5, 2].format = Constant.FormatValueBright;
                    
                    if (IsMAN || IsTorronix)
                        Tab[5, 3].value = dataObject.IdentificationData.COMTotalControlOEM; 
                    else
                        Tab[5, 3].value = ""; 

                    Tab[5, 3].format = Constant.FormatValueBright;
                    Tab[5, 4].value = dataObject.IdentificationData.TotalControlInfo;
                    Tab[5, 4].format = Constant.FormatValueBright;
                    Tab[5, 5].value = dataObject.IdentificationData.TotalControlDate;
                    Tab[5, 5].format = Constant.FormatValueBright;


                    // Spacer row that separates the ECU block from the component block; only
                    // column 0 holds a line break, and all other cells are empty.
                    Tab[6, 0].value = "<BR>";
                    Tab[6, 0].format = Constant.FormatEmptyValue;
                    Tab[6, 1].value = "";
                    Tab[6, 1].format = Constant.FormatEmptyValue;
                    Tab[6, 2].value = "";
                    Tab[6, 2].format = Constant.FormatEmptyValue;
                    Tab[6, 3].value = "";
                    Tab[6, 3].format = Constant.FormatEmptyValue;
                    Tab[6, 4].value = "";
                    Tab[6, 4].format = Constant.FormatEmptyValue;
                    Tab[6, 5].value = "";
                    Tab[6, 5].format = Constant.FormatEmptyValue;

                    // Second header row. It has the same columns as row 0, except that column 4
                    // holds the serial number instead of the info text.
                    Tab[7, 0].value = rm.GetString("Ident_Component");
                    Tab[7, 0].format = Constant.FormatHLegendBlueBright;
                    Tab[7, 1].value = rm.GetString("Ident_Version");
                    Tab[7, 1].format = Constant.FormatHLegendBlueBright;
                    Tab[7, 2].value = rm.GetString("Ident_SAP");
                    Tab[7, 2].format = Constant.FormatHLegendBlueBright;
                    Tab[7, 3].value = rm.GetString("Ident_OEMnr");
                    Tab[7, 3].format = Constant.FormatHLegendBlueBright;
                    Tab[7, 4].value = rm.GetString("Ident_SerialNr");
                    Tab[7, 4].format = Constant.FormatHLegendBlueBright;
                    Tab[7, 5].value = rm.GetString("Ident_Date");
                    Tab[7, 5].format = Constant.FormatHLegendBlueBright;

                    Tab[8, 0].value = rm.GetString("Ident_OverallControl");
                    Tab[8, 0].format = Constant.FormatVLegendeBright;
                    Tab[8, 1].value = dataObject.IdentificationData.ComponentTotalControlVersion;
                    Tab[8, 1].format = Constant.FormatValueBright;
                    Tab[8, 2].value = dataObject.IdentificationData.ComponentTotalControlMatNr;
                    Tab[8, 2].format = Constant.FormatValueBright;
                    // The component overall control row has no OEM value of its own and copies the
                    // cell from row 5, so it is empty under the same OEMid rule as row 5.
                    Tab[8, 3].value = Tab[5, 3].value; //from component overall control !!
                    Tab[8, 3].format = Constant.FormatValueBright;
                    Tab[8, 4].value = dataObject.IdentificationData.ComponentTotalControlSerialNr;
                    Tab[8, 4].format = Constant.FormatValueBright;
                    Tab[8, 5].value = dataObject.IdentificationData.ComponentTotalControlDate;
                    Tab[8, 5].format = Constant.FormatValueBright;

                    Tab[9, 0].value = rm.GetString("Ident_Trans");
                    Tab[9, 0].format = Constant.FormatVLegendeBright;
                    Tab[9, 1].value = dataObject.IdentificationData.ComponentTransmissionVersion;
                    Tab[9, 1].format = Constant.FormatValueBright;
                    Tab[9, 2].value = dataObject.IdentificationData.ComponentTransmissionMatNr;
                    Tab[9, 2].format = Constant.FormatValueBright;
                    // The transmission and gear range rows always leave the OEM column empty.
                    Tab[9, 3].value = "";
                    Tab[9, 3].format = Constant.FormatValueBright;
                    Tab[9, 4].value = dataObject.IdentificationData.ComponentTransmissionSerialNr;
                    Tab[9, 4].format = Constant.FormatValueBright;
                    Tab[9, 5].value = dataObject.IdentificationData.ComponentTransmissionDate;
                    Tab[9, 5].format = Constant.FormatValueBright;

                    Tab[10, 0].value = rm.GetString("Ident_GearRange");
                    Tab[10, 0].format = Constant.FormatVLegendeBright;
                    Tab[10, 1].value = dataObject.IdentificationData.ComponentGearRangeSelectorVersion;
                    Tab[10, 1].format = Constant.FormatValueBright;
                    Tab[10, 2].value = dataObject.IdentificationData.ComponentGearRangeSelectorMatNr;
                    Tab[10, 2].format = Constant.FormatValueBright;
                    Tab[10, 3].value = "";
                    Tab[10, 3].format = Constant.FormatValueBright;
                    Tab[10, 4].value = dataObject.IdentificationData.ComponentGearRangeSelectorSerialNr;
                    Tab[10, 4].format = Constant.FormatValueBright;
                    Tab[10, 5].value = dataObject.IdentificationData.ComponentGearRangeSelectorDate;
                    Tab[10, 5].format = Constant.FormatValueBright;

                    // The finished table becomes the page-1 content, which CreatePage reads
                    // afterwards.
                    strHTMLCodeContent = HTMLWriter.Table(Tab, 0, 0, 100, true).ToString();
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        /// <summary>
        /// Fills strHTMLCodeContent2 with a header row plus one row per scaling list entry, in list
        /// order. Each row has seven columns: offset, identifier, three scaling sizes, designation
        /// and contents. An empty list yields a table with only the header row.
        /// </summary>
        private void CreateIdentScalingContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // As in CreateIdentContent, invalid data gives the info-image message and any
                // exception not caught inside the loop gives the attention-image message.
                if (dataObject.IdentificationDataScalingList.DataIsValid)
                {
                    // Here only OEMid 1 sets the flag. OEMid 3 is handled like every other OEM,
                    // both for the resource key offset and for the block further down that clears
                    // contents.
                    bool IsMAN = false;
                    if (dataObject.IdentificationData.OEMid == 1)
                        IsMAN = true;

                    // One extra row holds the header. For example, 12 list entries give a 13 x 7
                    // table, and entry i lands in row i + 1.
                    HtmlTabField[,] ScalingTab = new HtmlTabField[(dataObject.IdentificationDataScalingList.ScalingList.Count) + 1, 7];

                    // A single merge entry for header row 0 that starts at column 0 and covers 5
                    // cells: the offset, identifier and three size columns. Only column 0 of these
                    // cells carries the Ident_Scaling text.
                    HtmlTabMergeRow[] merge = new HtmlTabMergeRow[1];
                    merge[0].row = 0;
                    merge[0].startpos = 0;
                    merge[0].NumberOfCells = 5;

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

                    // The lambda captures these locals, so they keep their values from one entry
                    // to the next. counter selects the row, and StringArrayCounter steps through
                    // comma-separated designations.
                    int counter = 0;
                    string Inhalt ="";
                    string Bezeichner = "";
                    int StringArrayCounter = 0;
                    dataObject.IdentificationDataScalingList.ScalingList.ForEach((KWP_IdentDataScalingValue ScalingValue) =>
                    {
                        // Columns 0 to 4 copy the raw entry fields unchanged.
                        ScalingTab[counter + 1, 0].value = ScalingValue.Offset;
                        ScalingTab[counter + 1, 1].value = ScalingValue.Identifier;
                        ScalingTab[counter + 1, 2].value = ScalingValue.ScalingSize1;
                        ScalingTab[counter + 1, 3].value = ScalingValue.ScalingSize2;
                        ScalingTab[counter + 1, 4].value = ScalingValue.ScalingSize3;

                        // The designation uses the same IsMAN flag, so for OEMid 1 the resource
                        // keys are shifted by 1000.
                        Bezeichner = GetIdentifierName(ScalingValue.Identifier, IsMAN);

                        // Values equal to the error or not-available markers are shown as "---"
                        // instead of their raw text.
                        if (ScalingValue.Value == Constants.strError || ScalingValue.Value == Constants.strNotAvailable)
                            Inhalt = "---";
                        else
                            Inhalt = ScalingValue.Value;
                        
                        // Identifiers "8F", "99" and "BC" have a designation made of several names
                        // joined by " , ". Consecutive entries with these identifiers take the
                        // parts one by one. Any other identifier resets the part index to 0.
                        try
                        {
                            //Identifier kennune für diese drei reale Identifier müssen getrennt werden
                            if (ScalingValue.Identifier != "8F" && ScalingValue.Identifier != "99" && ScalingValue.Identifier != "BC")
                            {
                                ScalingTab[counter + 1, 5].value = Bezeichner;
                                ScalingTab[counter + 1, 6].value = Inhalt;
                                StringArrayCounter = 0;
                            }
                            else
                            {
                                // Example: three consecutive "BC" entries split the designation
                                // into two parts (keys 450 and 460). The first row shows part 0,
                                // the second part 1, and the third an empty designation because
                                // index 2 is past the end. The parts keep the spaces around the
                                // comma. The index is shared by all three identifiers, so a "99"
                                // entry right after a "BC" entry continues counting from there.
                                string[] TempString = Bezeichner.Split(new char[]{','});
                                if (StringArrayCounter < TempString.Length)
                                    ScalingTab[counter + 1, 5].value = TempString[StringArrayCounter];
                                else
                                    ScalingTab[counter + 1, 5].value = "";

                                ScalingTab[counter + 1, 6].value = Inhalt;
                                // The contents column always shows the entry's own value; only the
                                // designation comes from the split.
                                StringArrayCounter++;
                            }                             
                        }
                        catch(Exception ex)
                        {
                            // A failure here blanks only this row's designation and contents with
                            // "---"; the rest of the table is still built.
                            objLogger.Log(ex);
                            ScalingTab[counter + 1, 5].value = "---";                                                     
                            ScalingTab[counter + 1, 6].value = "---";
                        }
                        #region Für andere OEMs auch die folgenden Sachnummern schreiben, welche vom Hersteller kommen
                        // For every OEMid other than 1, the listed identifiers get the full,
                        // unsplit designation and an empty contents cell, overwriting what was set
                        // above. For "8F", this replaces the single part with the whole joined
                        // list.
                        if (!IsMAN)
                        {
                            if (ScalingValue.Identifier == "86" || ScalingValue.Identifier == "87" || ScalingValue.Identifier == "88" || ScalingValue.Identifier == "89"
                                || ScalingValue.Identifier == "9A" || ScalingValue.Identifier == "9B" || ScalingValue.Identifier == "8C" || ScalingValue.Identifier == "8D"
                                || ScalingValue.Identifier == "8E" || ScalingValue.Identifier == "8F")
                            {
                                ScalingTab[counter + 1, 5].value = Bezeichner;
                                ScalingTab[counter + 1, 6].value = "";
                            }
                        }
                        #endregion
                        
                        // Formats are set for every row, including rows whose values fell back to
                        // "---". Columns 0 to 4 use the legend format with width 20, and columns 5
                        // and 6 use the value format.
                        ScalingTab[counter + 1, 0].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 1].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 2].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 3].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter + 1, 4].format = Constant.FormatVLegendeBright;

                        ScalingTab[counter + 1, 0].format.width = 20;
                        ScalingTab[counter + 1, 1].format.width = 20;
                        ScalingTab[counter + 1, 2].format.width = 20;
                        ScalingTab[counter + 1, 3].format.width = 20;
                        ScalingTab[counter + 1, 4].format.width = 20;

                        ScalingTab[counter + 1, 5].format = Constant.FormatValueBright;
                        ScalingTab[counter + 1, 6].format = Constant.FormatValueBright;
                        // Moves to the next table row; the lambda runs once per list entry, in
                        // list order.
                        counter++;
                    });
                    // The merge array is passed with the table so that the header span applies;
                    // the result becomes the page-2 content.
                    strHTMLCodeContent2 = HTMLWriter.Table(ScalingTab, 0, 0, 100, true, merge).ToString();
                }
                else
                {
                    strHTMLCodeContent2 = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                strHTMLCodeContent2 = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        /// <summary>
        /// Returns a localized designation read with the resource key "ID_" plus a six-digit,
        /// zero-padded number. For example, "8A" maps to 50, which gives "ID_000050"; with isMAN
        /// true the number is 1050, which gives "ID_001050".
        /// </summary>
        private string GetIdentifierName(string identifier, bool isMAN)
        {
            int Offset = 0;

            #region ermitteln, ob die Ausgabe OEM-spezifisch ist
            // The 1000 offset selects a separate block of resource keys for OEMid 1; all other
            // OEMs share the unshifted keys.
            if (isMAN)       
                Offset = 1000;
            #endregion

            switch (identifier)
            {
                // The numbers rise in steps of 10 in case order, except that 200 and 220 are
                // skipped between "94" and "96".
                case "86":
                    return rm.GetString("ID_" + (10 + Offset).ToString("D6"));
                case "87":
                    return rm.GetString("ID_" + (20 + Offset).ToString("D6"));
                case "88":
                    return rm.GetString("ID_" + (30 + Offset).ToString("D6"));
                case "89":
                    return rm.GetString("ID_" + (40 + Offset).ToString("D6"));
                case "8A":
                    return rm.GetString("ID_" + (50 + Offset).ToString("D6"));
                case "8B":
                    return rm.GetString("ID_" + (60 + Offset).ToString("D6"));
                case "8C":
                    return rm.GetString("ID_" + (70 + Offset).ToString("D6"));
                case "8D":
                    return rm.GetString("ID_" + (80 + Offset).ToString("D6"));
                case "8E":
                    return rm.GetString("ID_" + (90 + Offset).ToString("D6"));
                // Joins five keys, 100 to 140, with " , "; CreateIdentScalingContent splits this
                // text on the comma to spread the names over consecutive rows.
                case "8F":
                    return rm.GetString("ID_" + (100 + Offset).ToString("D6")) + " , " + rm.GetString("ID_" + (110 + Offset).ToString("D6")) + " , " + rm.GetString("ID_" + (120 + Offset).ToString("D6")) + " , " + rm.GetString("ID_" + (130 + Offset).ToString("D6")) + " , " + rm.GetString("ID_" + (140 + Offset).ToString("D6"));
                case "90":
                    return rm.GetString("ID_" + (150 + Offset).ToString("D6"));
                case "91":
                    return rm.GetString("ID_" + (160 + Offset).ToString("D6"));
                case "92":
                    return rm.GetString("ID_" + (170 + Offset).ToString("D6"));
                case "93":
                    return rm.GetString("ID_" + (180 + Offset).ToString("D6"));
                case "94":
                    return rm.GetString("ID_" + (190 + Offset).ToString("D6"));
                case "95":
                    return rm.GetString("ID_" + (210 + Offset).ToString("D6"));
                case "96":
                    return rm.GetString("ID_" + (230 + Offset).ToString("D6"));
                case "97":
                    return rm.GetString("ID_" + (240 + Offset).ToString("D6"));
                case "98":
                    return rm.GetString("ID_" + (250 + Offset).ToString("D6"));
                case "99":
                    return rm.GetString("ID_" + (260 + Offset).ToString("D6")) + " , " + rm.GetString("ID_" + (260 + Offset).ToString("D6"));
                case "9A":
                    return rm.GetString("ID_" + (270 + Offset).ToString("D6"));
                case "9B":
                    return rm.GetString("ID_" + (280 + Offset).ToString("D6"));
                case "9C":
                    return rm.GetString("ID_" + (290 + Offset).ToString("D6"));
                case "9D":
                    return rm.GetString("ID_" + (300 + Offset).ToString("D6"));
                case "9E":
                    return rm.GetString("ID_" + (310 + Offset).ToString("D6"));
                case "9F":
                    return rm.GetString("ID_" + (320 + Offset).ToString("D6"));
                case "B0":
                    return rm.GetString("ID_" + (330 + Offset).ToString("D6"));
                case "B1":
                    return rm.GetString("ID_" + (340 + Offset).ToString("D6"));
                case "B2":
                    return rm.GetString("ID_" + (350 + Offset).ToString("D6"));
                case "B3":
                    return rm.GetString("ID_" + (360 + Offset).ToString("D6"));
                case "B4":
                    return rm.GetString("ID_" + (370 + Offset).ToString("D6"));
                case "B5":
                    return rm.GetString("ID_" + (380 + Offset).ToString("D6"));
                case "B6":
                    return rm.GetString("ID_" + (390 + Offset).ToString("D6"));
                case "B7":
                    return rm.GetString("ID_" + (400 + Offset).ToString("D6"));
                case "B8":
                    return rm.GetString("ID_" + (410 + Offset).ToString("D6"));
                case "B9":
                    return rm.GetString("ID_" + (420 + Offset).ToString("D6"));
                case "BA":
                    return rm.GetString("ID_" + (430 + Offset).ToString("D6"));
                case "BB":
                    return rm.GetString("ID_" + (440 + Offset).ToString("D6"));
                // Joins two keys, 450 and 460, for the same split handling in the scaling table.
                case "BC":
                    return rm.GetString("ID_" + (450 + Offset).ToString("D6")) + " , " + rm.GetString("ID_" + (460 + Offset).ToString("D6"));
                case "BD":
                    return rm.GetString("ID_" + (470 + Offset).ToString("D6"));
                case "BE":
                    return rm.GetString("ID_" + (480 + Offset).ToString("D6"));
                case "BF":
                    return rm.GetString("ID_" + (490 + Offset).ToString("D6"));
                // Any code not listed falls back to plain text such as "Identifier C0", with no
                // resource lookup.
                default:
                    return "Identifier " + identifier;
            }
        }
    }
}
