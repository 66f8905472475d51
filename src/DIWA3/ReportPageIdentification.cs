/*
 * Builds the identification report pages for a KWP_DIWA3_E310_ECUFile and writes them as HTML
 * files under the report root given to the constructor. CreatePage first renders a header. If the
 * security manager grants the identification-tables service, it then writes two tabbed pages: the
 * identification table and a raw scaling table. Otherwise it writes the identification page alone,
 * without tabs. The two private builders store their HTML in instance fields that CreatePage reads
 * afterwards, so they must run before the write calls. GetIdentifierName turns identifier text
 * into localized names for the scaling table, using a separate key range when the OEM id is 1.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Resources;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Class to create the identification report page (WinTSC170) of a wtc file for KWP2000 and ID Scaling
    /// </summary>
    public class ReportPageIdentification : ReportPage
    {
        //Concerning Identification Scaling Page
        private string strFilenamePage2 = "";
        /// <summary>
        /// Second-page counterparts of the base class's strFilenamePage and strHTMLCodeContent. The
        /// path is set in the constructor, and the HTML is filled by CreateIdentScalingContent and
        /// read by CreatePage. The HTML stays empty if that builder never runs.
        /// </summary>
        private string strHTMLCodeContent2 = "";

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="path">root path of html report</param>
        public ReportPageIdentification(string path)
        {

            // All localized labels, and the ID_ designation keys built in GetIdentifierName, are
            // read through this manager. ResourceManager.GetString returns null for a key that is
            // not present instead of throwing.
            this.rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            //Set html page information
            this.strPathHTMLReport = path;
            // Both output paths are fixed here from the report root. The tab links in CreatePage
            // use the bare file names, so the two pages must sit in the same folder for those
            // links to resolve.
            this.strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification);
            this.strFilenamePage2 = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification2);
        }

        /// <summary>
        /// creates the identification report page
        /// Steuergeraet data
        /// </summary>
        /// <param name="dataObject">container class for ECU data</param>
        /// <returns>Report Information about creation</returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Only exceptions that escape the builders land in the catch below, such as those from
            // header generation or file writing. The two content builders catch their own errors
            // and turn them into a message block, so bad ECU data still yields a valid result.
            try
            {
                //Create the header for the html page
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Identification, dataObject);
                // Header generation runs before the access check, so it happens for both the
                // tabbed and the plain branch.
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();

                //Page Creation
                if (objSecurityManager.AccessReportingService(ALADINReportingService.ReportIndentificationTables)) //Quick check if user permit access
                {
                    //Create tabcontrol html code for the both pages
                    string strTabControl1 = "";
                    string strTabControl2 = "";

                    // One pair of tab entries describes both tab strips; only the Current flag
                    // differs between the two renders. Each Link is a bare file name that matches
                    // the paths set in the constructor.
                    HTMLTabPage Page1 = new HTMLTabPage();
                    Page1.Name = "Identifikationsdaten";
                    Page1.Link = ResourceReportFilenames.FilenamePageIdentification;
                    HTMLTabPage Page2 = new HTMLTabPage();
                    Page2.Name = "Rohdatentabelle";
                    Page2.Link = ResourceReportFilenames.FilenamePageIdentification2;
                    List<HTMLTabPage> TabPages = new List<HTMLTabPage>();

                    Page1.Current = true;
                    Page2.Current = false;

                    TabPages.Add(Page1);
                    TabPages.Add(Page2);
                    // The tab strip is turned into a string immediately, which fixes this markup
                    // with Page1 marked current before the flags are flipped below.
                    strTabControl1 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.TabControl(TabPages).ToString();

                    // The list is emptied and refilled after Current is switched, so the second
                    // render marks Page2 as the active tab. The same two tab entries are used for
                    // both strips.
                    TabPages.Clear();

                    Page1.Current = false;
                    Page2.Current = true;

                    TabPages.Add(Page1);
                    TabPages.Add(Page2);
                    strTabControl2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.TabControl(TabPages).ToString();

                    // Both builders must run before the writes, because they set
                    // strHTMLCodeContent and strHTMLCodeContent2, which the next two calls read.
                    // Each page gets its own tab strip, then three line breaks, then the content.
                    this.CreateIdentContent(dataObject);
                    this.CreateIdentScalingContent(dataObject);
                    //Write report html file  
                    this.WriteHTMLPage(this.strFilenamePage, (strTabControl1 + "<br><br><br>" + this.strHTMLCodeContent), "", this.JSEndCodeForHeader);
                    this.WriteHTMLPage(this.strFilenamePage2, (strTabControl2 + "<br><br><br>" + this.strHTMLCodeContent2), "", this.JSEndCodeForHeader);
                }
                else
                {
                    // Without access to the tables service only the first file is written, with no
                    // tab strip and no scaling table. The second file is not created on this path.
                    this.CreateIdentContent(dataObject);
                    this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);
                }


                //Everything ok
                ReportPageResult result = new ReportPageResult();
                // On success only ResultIsValid is set; PageState and Message keep their defaults.
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception e)
            {
                // Any error reaching here is logged and reported as PageIOError with the exception
                // text, whatever its actual cause.
                objLogger.Log(e);

                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = e.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// Creates the html Code for the Identification page
        /// </summary>
        /// <param name="dataObject">container class for ECU data</param>
        private void CreateIdentContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // The try covers the whole table build, so an exception from any property read
            // replaces the entire page content with the attention message instead of a partial
            // table.
            try
            {
                //Quick check if data are valid
                if (dataObject.IdentificationData.DataIsValid)
                {
                    // OEMid 1 and OEMid 3 both enable the OEM-number column. Any other id leaves
                    // that column blank in every row that uses this check.
                    bool OEM_MAN = false;
                    bool OEM_IXRANO = false;
                    // A fixed grid of 11 rows by 6 columns. Row 0 is the header for rows 1 to 5
                    // (loader, hardware, software, data set, overall control), row 6 is a spacer,
                    // and row 7 is a second header for the component rows 8 to 10. The columns are
                    // label, version, SAP number, OEM number, info or serial number, and date.
                    HtmlTabField[,] IdentTab = new HtmlTabField[11, 6];

                    if (dataObject.IdentificationData.OEMid == 1) //MAN = 1
                        OEM_MAN = true;
                    if (dataObject.IdentificationData.OEMid == 3) //Ixrano = 3
                        OEM_IXRANO = true;

                    //Building identification view
                    IdentTab[0, 0].value = rm.GetString("Ident_CU");
                    // Header cells use the blue horizontal legend format, row labels in column 0
                    // use the vertical legend format, and data cells use the value format.
                    IdentTab[0, 0].format = Constant.FormatHLegendBlueBright;

                    IdentTab[0, 1].value = rm.GetString("Ident_Version");
                    IdentTab[0, 1].format = Constant.FormatHLegendBlueBright;

                    IdentTab[0, 2].value = rm.GetString("Ident_SAP");
                    IdentTab[0, 2].format = Constant.FormatHLegendBlueBright;

                    IdentTab[0, 3].value = rm.GetString("Ident_OEMnr");
                    IdentTab[0, 3].format = Constant.FormatHLegendBlueBright;

                    IdentTab[0, 4].value = rm.GetString("Ident_Info");
                    IdentTab[0, 4].format = Constant.FormatHLegendBlueBright;

                    IdentTab[0, 5].value = rm.GetString("Ident_Date");
                    IdentTab[0, 5].format = Constant.FormatHLegendBlueBright;

                    IdentTab[1, 0].value = rm.GetString("Ident_Loader");
                    IdentTab[1, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[1, 1].value = dataObject.IdentificationData.LoaderVersion;
                    IdentTab[1, 1].format = Constant.FormatValueBright;

                    IdentTab[1, 2].value = dataObject.IdentificationData.LoaderMatNr;
                    IdentTab[1, 2].format = Constant.FormatValueBright;

                    // The loader row never shows an OEM number, whatever the OEMid.
                    IdentTab[1, 3].value = "";
                    IdentTab[1, 3].format = Constant.FormatValueBright;

                    IdentTab[1, 4].value = dataObject.IdentificationData.LoaderInfo;
                    IdentTab[1, 4].format = Constant.FormatValueBright;

                    IdentTab[1, 5].value = dataObject.IdentificationData.LoaderDate;
                    IdentTab[1, 5].format = Constant.FormatValueBright;

                    IdentTab[2, 0].value = rm.GetString("Ident_HW");
                    IdentTab[2, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[2, 1].value = dataObject.IdentificationData.HardwareVersion;
                    IdentTab[2, 1].format = Constant.FormatValueBright;

                    IdentTab[2, 2].value = dataObject.IdentificationData.HardwareMatNr;
                    IdentTab[2, 2].format = Constant.FormatValueBright;

                    // Example: with OEMid 3 this cell shows HardwareOEM; with OEMid 2 it stays
                    // empty.
                    if (OEM_MAN || OEM_IXRANO)
                        IdentTab[2, 3].value = dataObject.IdentificationData.HardwareOEM;
                    else
                        IdentTab[2, 3].value = "";
                    IdentTab[2, 3].format = Constant.FormatValueBright;

                    IdentTab[2, 4].value = dataObject.IdentificationData.HardwareInfo;
                    IdentTab[2, 4].format = Constant.FormatValueBright;

                    IdentTab[2, 5].value = dataObject.IdentificationData.HardwareDate;
                    IdentTab[2, 5].format = Constant.FormatValueBright;

                    IdentTab[3, 0].value = rm.GetString("Ident_SW");
                    IdentTab[3, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[3, 1].value = dataObject.IdentificationData.SoftwareVersion;
                    IdentTab[3, 1].format = Constant.FormatValueBright;

                    IdentTab[3, 2].value = dataObject.IdentificationData.SoftwareMatNr;
                    IdentTab[3, 2].format = Constant.FormatValueBright;


                    if (OEM_MAN || OEM_IXRANO)
                        IdentTab[3, 3].value = dataObject.IdentificationData.SoftwareOEM;
                    else
                        IdentTab[3, 3].value = "";
                    IdentTab[3, 3].format = Constant.FormatValueBright;

                    IdentTab[3, 4].value = dataObject.IdentificationData.SoftwareInfo;
                    IdentTab[3, 4].format = Constant.FormatValueBright;

                    IdentTab[3, 5].value = dataObject.IdentificationData.SoftwareDate;
                    IdentTab[3, 5].format = Constant.FormatValueBright;

                    IdentTab[4, 0].value = rm.GetString("Ident_Dataset");
                    IdentTab[4, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[4, 1].value = dataObject.IdentificationData.DataSetVersion;
                    IdentTab[4, 1].format = Constant.FormatValueBright;

                    IdentTab[4, 2].value = dataObject.IdentificationData.DataSetMatNr;
                    IdentTab[4, 2].format = Constant.FormatValueBright;

                    if (OEM_MAN || OEM_IXRANO)
                        IdentTab[4, 3].value = dataObject.IdentificationData.DataSetOEM;
                    else
                        IdentTab[4, 3].value = "";
                    IdentTab[4, 3].format = Constant.FormatValueBright;

                    IdentTab[4, 4].value = dataObject.IdentificationData.DataSetInfo;
                    IdentTab[4, 4].format = Constant.FormatValueBright;

                    IdentTab[4, 5].value = dataObject.IdentificationData.DataSetDate;
                    IdentTab[4, 5].format = Constant.FormatValueBright;

                    IdentTab[5, 0].value = rm.GetString("Ident_OverallControl");
                    IdentTab[5, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[5, 1].value = dataObject.IdentificationData.TotalControlVersion;
                    IdentTab[5, 1].format = Constant.FormatValueBright;

                    IdentTab[5, 2].value = dataObject.IdentificationData.TotalControlMatNr;
                    IdentTab[5, 2].format = Constant.FormatValueBright;

                    if (OEM_MAN || OEM_IXRANO)
                        IdentTab[5, 3].value = dataObject.IdentificationData.COMTotalControlOEM;
                    else
                        IdentTab[5, 3].value = "";
                    IdentTab[5, 3].format = Constant.FormatValueBright;

                    IdentTab[5, 4].value = dataObject.IdentificationData.TotalControlInfo;
                    IdentTab[5, 4].format = Constant.FormatValueBright;

                    IdentTab[5, 5].value = dataObject.IdentificationData.TotalControlDate;
                    IdentTab[5, 5].format = Constant.FormatValueBright;

                    // A spacer row separating the two table blocks. Only the first cell carries a
                    // line break; the rest are empty and use the empty-value format.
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

                    IdentTab[7, 0].value = rm.GetString("Ident_Component");
                    IdentTab[7, 0].format = Constant.FormatHLegendBlueBright;

                    IdentTab[7, 1].value = rm.GetString("Ident_Version");
                    IdentTab[7, 1].format = Constant.FormatHLegendBlueBright;

                    IdentTab[7, 2].value = rm.GetString("Ident_SAP");
                    IdentTab[7, 2].format = Constant.FormatHLegendBlueBright;

                    IdentTab[7, 3].value = rm.GetString("Ident_OEMnr");
                    IdentTab[7, 3].format = Constant.FormatHLegendBlueBright;

                    // In the second block, column 4 holds serial numbers rather than info text.
                    IdentTab[7, 4].value = rm.GetString("Ident_SerialNr");
                    IdentTab[7, 4].format = Constant.FormatHLegendBlueBright;

                    IdentTab[7, 5].value = rm.GetString("Ident_Date");
                    IdentTab[7, 5].format = Constant.FormatHLegendBlueBright;

                    IdentTab[8, 0].value = rm.GetString("Ident_OverallControl");
                    IdentTab[8, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[8, 1].value = dataObject.IdentificationData.ComponentTotalControlVersion;
                    IdentTab[8, 1].format = Constant.FormatValueBright;

                    IdentTab[8, 2].value = dataObject.IdentificationData.ComponentTotalControlMatNr;
                    IdentTab[8, 2].format = Constant.FormatValueBright;

                    // Copies the already decided row-5 cell instead of reading the data object, so
                    // this cell is blank for the same OEMid values. It must stay after row 5 is
                    // filled.
                    IdentTab[8, 3].value = IdentTab[5, 3].value;
                    IdentTab[8, 3].format = Constant.FormatValueBright;

                    IdentTab[8, 4].value = dataObject.IdentificationData.ComponentTotalControlSerialNr;
                    IdentTab[8, 4].format = Constant.FormatValueBright;

                    IdentTab[8, 5].value = dataObject.IdentificationData.ComponentTotalControlDate;
                    IdentTab[8, 5].format = Constant.FormatValueBright;

                    IdentTab[9, 0].value = rm.GetString("Ident_Trans");
                    IdentTab[9, 0].format = Constant.FormatVLegendeBright;

                    IdentTab[9, 1].value = dataObject.IdentificationData.ComponentTransmissionVersion;
                    IdentTab[9, 1].format = Constant.FormatValueBright;

                    IdentTab[9, 2].value = dataObject.IdentificationData.ComponentTransmissionMatNr;
                    IdentTab[9, 2].format = Constant.FormatValueBright;

                    // The transmission and gear-range rows have no OEM number source, so their OEM
                    // cells are always blank.
                    IdentTab[9, 3].value = "";
                    IdentTab[9, 3].format = Constant.FormatValueBright;

                    IdentTab[9, 4].value = dataObject.IdentificationData.ComponentTransmissionSerialNr;
                    IdentTab[9, 4].format = Constant.FormatValueBright;

                    IdentTab[9, 5].value = dataObject.IdentificationData.ComponentTransmissionDate;
                    IdentTab[9, 5].format = Constant.FormatValueBright;

                    IdentTab[10, 0].value = rm.GetString("Ident_GearRange");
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

                    // The whole 11 by 6 grid is rendered in one call without merged cells. The
                    // result replaces strHTMLCodeContent, which CreatePage writes to the first
                    // file.
                    this.strHTMLCodeContent = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(IdentTab, 0, 0, 100, true).ToString();
                }
                else
                {
                    // Invalid identification data gives an info message with the info image
                    // instead of a table. The catch below uses the same text with the attention
                    // image, so the two cases differ only by the picture.
                    this.strHTMLCodeContent = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.MsgGreen).ToString();
                }
            }
            catch (Exception e)
            {
                objLogger.Log(e);
                this.strHTMLCodeContent = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.MsgGreen).ToString();
            }

        }

        /// <summary>
        /// Creates the html Code for the Identification Scaling page
        /// </summary>
        /// <param name="dataObject">container class for ECU data</param>
        private void CreateIdentScalingContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                //Quick check if data are valid
                if (dataObject.IdentificationDataScalingList.DataIsValid)
                {

                    // IsMAN is true only for OEMid 1, unlike CreateIdentContent, which also
                    // accepts 3. It selects the resource key range in GetIdentifierName and turns
                    // off the per-row override near the end of the loop.
                    bool IsMAN = false;
                    if (dataObject.IdentificationData.OEMid == 1) //MAN = 1
                        IsMAN = true;

                    // 8F, 99 and BC have several designations for one identifier
                    HtmlTabField[,] ScalingTab = new HtmlTabField[dataObject.IdentificationDataScalingList.ScalingList.Count + 1, 7];
                    // The single merge spans cells 0 to 4 of the header row, so the Ident_Scaling
                    // label covers the five raw-data columns, whose own header cells are left
                    // empty.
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

                    // Columns 5 and 6 lie outside the merged span and keep their own headers.
                    ScalingTab[0, 5].value = rm.GetString("Ident_Designation");
                    ScalingTab[0, 5].format = Constant.FormatHLegendBlueBright;
                    ScalingTab[0, 6].value = rm.GetString("Ident_Contents");
                    ScalingTab[0, 6].format = Constant.FormatHLegendBlueBright;

                    //Fill the table rows
                    int counter = 0;
                    string Inhalt="";
                    string Bezeichner="";
                    // Index into the comma-split names of a multi-name identifier. It advances on
                    // each consecutive 8F, 99 or BC row and is reset only by a row with some other
                    // identifier. So three 8F rows in a row take names 0, 1 and 2, and the index
                    // is not reset when one multi-name identifier directly follows another.
                    int MAN8F99StringArrayCounter=0;
                    // The anonymous delegate captures counter, Inhalt, Bezeichner and the split
                    // index, so their values carry over from one list entry to the next. The table
                    // row is counter + 1 because row 0 is the header.
                    dataObject.IdentificationDataScalingList.ScalingList.ForEach(delegate(KWP_IdentDataScalingValue ScalingValue)
                    {
                        
                        ScalingTab[counter+1, 0].value = ScalingValue.Offset;
                        ScalingTab[counter+1, 1].value = ScalingValue.Identifier;
                        ScalingTab[counter+1, 2].value = ScalingValue.ScalingSize1;
                        ScalingTab[counter+1, 3].value = ScalingValue.ScalingSize2;
                        ScalingTab[counter+1, 4].value = ScalingValue.ScalingSize3;
                       
                        // Values that could not be decoded or are not available are shown as "---"
                        if (ScalingValue.Value == Constants.strError || ScalingValue.Value == Constants.strNotAvailable)
                            Inhalt = "---";
                        else
                            Inhalt = ScalingValue.Value;

                        // The name is looked up for every row, including rows whose identifier
                        // falls to the default case and gets the text Identifier followed by the
                        // code.
                        Bezeichner = this.GetIdentifierName(ScalingValue.Identifier, IsMAN);

                        try
                        {
                            if ((ScalingValue.Identifier != "8F") && (ScalingValue.Identifier != "99") && (ScalingValue.Identifier != "BC"))
                            {
                                ScalingTab[counter + 1, 5].value = Bezeichner;
                                ScalingTab[counter + 1, 6].value = Inhalt;
                                MAN8F99StringArrayCounter = 0;
                                
                            }
                            else
                            {
                                // GetIdentifierName joins these names with space, comma, space, so
                                // splitting on the comma leaves each part with its surrounding
                                // spaces.
                                string[] Identsplit = Bezeichner.Split(',');

                                //Inhalt hat teilweise mehr Werte als Bezeichner vorhanden sind.
                                if (MAN8F99StringArrayCounter < Identsplit.Length)
                                    ScalingTab[counter + 1, 5].value = Identsplit[MAN8F99StringArrayCounter];
                                else
                                    ScalingTab[counter + 1, 5].value = "";

                                // The content is always shown for these rows, even when they run
                                // past the available names. Example: BC has two names, so a third
                                // consecutive BC row gets an empty designation but still shows its
                                // content.
                                ScalingTab[counter + 1, 6].value = Inhalt;
                                MAN8F99StringArrayCounter++;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure while filling the designation is logged, both cells show
                            // ---, and the loop goes on with the next entry. The row still
                            // receives its formats and may still be overridden below.
                            objLogger.Log(e);
                            ScalingTab[counter + 1, 5].value = "---";
                            ScalingTab[counter + 1, 6].value = "---";
                        }

                        // Runs after the block above and overrides it. When IsMAN is false, these
                        // identifiers show their full looked-up name (for 8F the whole joined
                        // list, not one split part) and an empty content cell. When IsMAN is true,
                        // the designation and content set above stand.
                        if ((!IsMAN) && ((ScalingValue.Identifier == "86") || (ScalingValue.Identifier == "87") || (ScalingValue.Identifier == "88") || (ScalingValue.Identifier == "89") ||(ScalingValue.Identifier == "9A") || (ScalingValue.Identifier == "9B") || (ScalingValue.Identifier == "8C") || (ScalingValue.Identifier == "8D") || (ScalingValue.Identifier == "8E") || ScalingValue.Identifier == "8F"))
                        {
                            ScalingTab[counter+1, 5].value = Bezeichner;
                            ScalingTab[counter+1, 6].value = "";
                        }
                        

                        // Formats are assigned first and widths afterwards, because assigning a
                        // format replaces the whole field, including any width set earlier.
                        ScalingTab[counter+1, 0].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter+1, 1].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter+1, 2].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter+1, 3].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter+1, 4].format = Constant.FormatVLegendeBright;
                        ScalingTab[counter+1, 0].format.width = 20;
                        ScalingTab[counter+1, 1].format.width = 20;
                        ScalingTab[counter+1, 2].format.width = 20;
                        ScalingTab[counter+1, 3].format.width = 20;
                        ScalingTab[counter+1, 4].format.width = 20;

                        ScalingTab[counter+1, 5].format = Constant.FormatValueBright;
                        ScalingTab[counter+1, 6].format = Constant.FormatValueBright;
                        // Advancing the captured counter here moves the next entry to the next
                        // table row.
                        counter++;                 
                    });
                  
                    // The merge array is passed only here; the identification table in
                    // CreateIdentContent has no merged cells.
                    this.strHTMLCodeContent2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.Table(ScalingTab, 0, 0, 100, true, merge).ToString();
                }
                else
                {
                    // Reached when the scaling list is marked invalid; the same info message as on
                    // the first page is used.
                    this.strHTMLCodeContent2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.MsgGreen).ToString();
                }
            }
            catch (Exception e)
            {
                // An exception outside the per-row catch, for example while building the table,
                // discards the partial table and leaves only the attention message.
                objLogger.Log(e);
                this.strHTMLCodeContent2 = VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.MsgGreen).ToString();
            }

        }

        /// <summary>
        /// help method to get the identifier name out of available resources
        /// </summary>
        /// <param name="identifier">Identifier as string</param>
        /// <param name="isMAN">True, if vehicle is a man vehicle</param>
        /// <returns>finds identifier in resource else identifier as string</returns>
        private string GetIdentifierName (string identifier, bool isMAN)
        {
            // x shifts every key by 1000 when isMAN is true, selecting a second range of resource
            // entries.
            int x = 0;// ID_000010 ...

            if (isMAN)
                x = 1000;//MAN Identifier ID_001010 ...


            // Identifiers are matched as exact uppercase two-character text, so lowercase input
            // such as 8f, or null, falls to the default. Each key is ID_ followed by the number
            // padded to six digits. Example: 8A gives 50, so the key is ID_000050, or ID_001050
            // when isMAN is true.
            switch (identifier)
            {
                case "86":
                    return rm.GetString("ID_" + (10 + x).ToString("D6"));
                case "87":
                    return rm.GetString("ID_" + (20 + x).ToString("D6"));
                case "88":
                    return rm.GetString("ID_" + (30 + x).ToString("D6"));
                case "89":
                    return rm.GetString("ID_" + (40 + x).ToString("D6"));
                case "8A":
                    return rm.GetString("ID_" + (50 + x).ToString("D6"));
                case "8B":
                    return rm.GetString("ID_" + (60 + x).ToString("D6"));
                case "8C":
                    return rm.GetString("ID_" + (70 + x).ToString("D6"));
                case "8D":
                    return rm.GetString("ID_" + (80 + x).ToString("D6"));
                case "8E":
                    return rm.GetString("ID_" + (90 + x).ToString("D6"));
                case "8F":
                    // 8F returns five lookups, and 99 and BC two each, joined by space, comma,
                    // space. CreateIdentScalingContent splits this text and hands out one part per
                    // consecutive row. A missing key becomes an empty part, because string
                    // concatenation treats null as empty.
                    return rm.GetString("ID_" + (100 + x).ToString("D6")) + " , " + rm.GetString("ID_" + (110 + x).ToString("D6")) + " , " + rm.GetString("ID_" + (120 + x).ToString("D6")) + " , " + rm.GetString("ID_" + (130 + x).ToString("D6")) + " , " + rm.GetString("ID_" + (140 + x).ToString("D6"));
                    
                case "90":
                    return rm.GetString("ID_" + (150 + x).ToString("D6"));
                case "91":
                    return rm.GetString("ID_" + (160 + x).ToString("D6"));
                case "92":
                    return rm.GetString("ID_" + (170 + x).ToString("D6"));
                case "93":
                    return rm.GetString("ID_" + (180 + x).ToString("D6"));
                case "94":
                    return rm.GetString("ID_" + (190 + x).ToString("D6"));
                case "95":
                    return rm.GetString("ID_" + (210 + x).ToString("D6"));
                case "96":
                    return rm.GetString("ID_" + (230 + x).ToString("D6"));
                case "97":
                    return rm.GetString("ID_" + (240 + x).ToString("D6"));
                case "98":
                    return rm.GetString("ID_" + (250 + x).ToString("D6"));
                case "99":
                    return rm.GetString("ID_" + (260 + x).ToString("D6")) + " , " + rm.GetString("ID_" + (260 + x).ToString("D6"));
                    
                case "9A":
                    return rm.GetString("ID_" + (270 + x).ToString("D6"));
                case "9B":
                    return rm.GetString("ID_" + (280 + x).ToString("D6"));
                case "9C":
                    return rm.GetString("ID_" + (290 + x).ToString("D6"));
                case "9D":
                    return rm.GetString("ID_" + (300 + x).ToString("D6"));
                case "9E":
                    return rm.GetString("ID_" + (310 + x).ToString("D6"));
                case "9F":
                    return rm.GetString("ID_" + (320 + x).ToString("D6"));

                case "B0":
                    return rm.GetString("ID_" + (330 + x).ToString("D6"));
                case "B1":
                    return rm.GetString("ID_" + (340 + x).ToString("D6"));
                case "B2":
                    return rm.GetString("ID_" + (350 + x).ToString("D6"));
                case "B3":
                    return rm.GetString("ID_" + (360 + x).ToString("D6"));
                case "B4":
                    return rm.GetString("ID_" + (370 + x).ToString("D6"));
                case "B5":
                    return rm.GetString("ID_" + (380 + x).ToString("D6"));
                case "B6":
                    return rm.GetString("ID_" + (390 + x).ToString("D6"));
                case "B7":
                    return rm.GetString("ID_" + (400 + x).ToString("D6"));
                case "B8":
                    return rm.GetString("ID_" + (410 + x).ToString("D6"));
                case "B9":
                    return rm.GetString("ID_" + (420 + x).ToString("D6"));
                case "BA":
                    return rm.GetString("ID_" + (430 + x).ToString("D6"));
                case "BB":
                    return rm.GetString("ID_" + (440 + x).ToString("D6"));
                case "BC":
                    return rm.GetString("ID_" + (450 + x).ToString("D6")) + " , " + rm.GetString("ID_" + (460 + x).ToString("D6"));
                    
                case "BD":
                    return rm.GetString("ID_" + (470 + x).ToString("D6"));
                case "BE":
                    return rm.GetString("ID_" + (480 + x).ToString("D6"));
                case "BF":
                    return rm.GetString("ID_" + (490 + x).ToString("D6"));
                // Unknown identifiers get a readable fallback instead of a resource lookup.
                // Example: C0 becomes Identifier C0, and null becomes just the prefix.
                default:
                    return "Identifier " + identifier;
            }
        }
    }
}
