/*
 * Builds the identification page of an HTML report from a KWP_VIAB_ECUFile and writes it to disk.
 * When the ShowScalingTable setting is on, it also writes a second page holding the raw scaling
 * table, and the two pages are linked by tab strips. CreatePage creates the header generator, then
 * calls CreateIdentContent and, when the table is enabled, CreateIdentScalingContent, and only
 * then passes their output to WriteHTMLPage. The builders hand their HTML back only through the
 * strHTMLCodeContent fields, so they must run before the write calls. Row labels of the scaling
 * table come from GetIdentifierName, which reads them through the resource manager set up in the
 * constructor. Exceptions are logged and turned into a message block or an invalid result instead
 * of being passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;

using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.ReportingFramework;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.VIAB
{
    /// <summary>
    /// Report page for the identification tab. The constructor must run before CreatePage because
    /// it sets the resource manager and both output paths that CreatePage and the builders read.
    /// </summary>
    public class ReportPageIdentification : ReportPage
    {
        //Reportpage2
        string strFilenamePage2 = "";
        /// <summary>
        /// HTML content of the scaling table page
        /// </summary>
        string strHTMLCodeContent2 = "";


        /// <summary>
        /// ReportPageIdentication Constructor
        /// </summary>
        /// <param name="path"></param>
        public ReportPageIdentification(
            string path)
        {
            // Every heading, message and identifier text on both pages is looked up through this
            // manager, so it must be set before any builder runs.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            // The report folder is kept because both page paths are combined from it.
            this.strPathHTMLReport =
                path;

            // Path.Combine joins the folder and the file name from the resource class with the
            // platform separator. With folder "out", the result is "out" followed by the separator
            // and that file name.
            this.strFilenamePage =
                System.IO.Path.Combine(this.strPathHTMLReport,
                    ResourceReportFilenames.FilenamePageIdentification);

            // The second page goes into the same folder as the first. The tab links below use bare
            // file names, so the two pages only reach each other while they stay side by side.
            this.strFilenamePage2 =
                System.IO.Path.Combine(this.strPathHTMLReport,
                    ResourceReportFilenames.FilenamePageIdentification2);
        }

        /// <summary>
        /// Method to create the complete web-page
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns>ReportPageResult</returns>
        public ReportPageResult CreatePage(
                KWP_VIAB_ECUFile dataObject)
        {
            try
            {
                // The header generator is made for the Identification content page and reads the
                // same data object as the content builders.
                this.objPageHeaderGen =
                        new ReportPageHeaderGenerator(
                        ReportContentPages.Identification,
                        dataObject);

                this.strHTMLCodeHeader =
                        this.objPageHeaderGen.GetHeaderHTMLTab();

                // When the setting is on, two pages are written, each with its own tab strip.
                // Otherwise only the identification page is written, and it has no tab strip.
                if(
                    VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.ShowScalingTable==true
                  )
                {
                    //create tabcontrol content for both pages
                    string strTmpTabControl1 = "";
                    // The two strips are kept as strings because each one is rendered at once and
                    // later glued in front of its page content.
                    string strTmpTabControl2 = "";

                    // Both strips reuse these same two page objects. Only their Current flags
                    // differ between the two renderings.
                    HTMLTabPage objPage1 =
                        new HTMLTabPage();
                    HTMLTabPage objPage2 =
                        new HTMLTabPage();

                    // The tab captions are fixed strings here, unlike the other texts on the page,
                    // which come from the resource manager.
                    objPage1.Name =
                        "Identifikationsdaten";
                    // The links are bare file names, so they resolve relative to whichever page
                    // contains the strip.
                    objPage1.Link =
                        ResourceReportFilenames.FilenamePageIdentification;

                    objPage2.Name =
                        "Rohdatentabelle";
                    objPage2.Link =
                        ResourceReportFilenames.FilenamePageIdentification2;

                    List<HTMLTabPage> lstTabPages = new List<HTMLTabPage>();

                    //strTmpTabControl1 content
                    objPage1.Current = true;
                    // For the strip on the identification page, page 1 is the current tab.
                    objPage2.Current = false;
                    lstTabPages.Add(objPage1);
                    lstTabPages.Add(objPage2);
                    // ToString is called right away so the markup captures the flags as they are
                    // now. Below, the same objects are changed for the second strip, and a
                    // deferred rendering would show those later flags.
                    strTmpTabControl1 = HTMLWriter.TabControl(lstTabPages).ToString();

                    //strTmpTabControl2 content
                    lstTabPages.Clear();
                    // The list was cleared just before, so the second strip again holds exactly
                    // two entries instead of four. Now page 2 is marked as the current tab.
                    objPage1.Current = false;
                    objPage2.Current = true;
                    lstTabPages.Add(objPage1);
                    lstTabPages.Add(objPage2);
                    // This strip goes on the scaling page and highlights that page's own tab.
                    strTmpTabControl2 = HTMLWriter.TabControl(lstTabPages).ToString();

                    //create page content
                    this.CreateIdentContent(dataObject);
                    //create scaling page content
                    this.CreateIdentScalingContent(dataObject);

                    // Both builders have filled their fields by this point. Each page gets its own
                    // strip, a spacer of three line breaks and then its content.
                    WriteHTMLPage(
                        this.strFilenamePage,
                        strTmpTabControl1 +
                        "<br><br><br>" +
                        this.strHTMLCodeContent);

                    // The scaling page receives the strip that marks page 2 as current, followed
                    // by the table or the message from CreateIdentScalingContent.
                    WriteHTMLPage(
                        this.strFilenamePage2,
                        strTmpTabControl2 +
                        "<br><br><br>" +
                        this.strHTMLCodeContent2);
                }
                else
                {
                    // Without the scaling table, only the identification content is built.
                    // strHTMLCodeContent2 is left as it is.
                    this.CreateIdentContent(
                        dataObject);

                    // In this branch the page holds only the content, with no tab strip and no
                    // spacer.
                    WriteHTMLPage(
                        this.strFilenamePage,
                        this.strHTMLCodeContent);
                }

                ReportPageResult objResult =
                    new ReportPageResult();
                // The result is reported as valid even when a builder fell back to a message,
                // because the builders catch their own exceptions and still fill their fields.
                objResult.ResultIsValid =
                    true;
                return objResult;
            }
            catch (Exception PageExcep)
            {
                // Errors from the header generator, the settings, tab building or file writing
                // land here. The result is marked invalid with PageIOError, whatever the cause
                // was.
                objLogger.Log(PageExcep);

                ReportPageResult objResult =
                    new ReportPageResult();

                objResult.ResultIsValid =
                    false;
                objResult.PageState =
                    ReportPageState.PageIOError;

                return objResult;
            }
        }

        /// <summary>
        /// Method to create the ident-form of the ident-page
        /// </summary>
        /// <param name="dataObject"></param>
        private void CreateIdentContent(
            KWP_VIAB_ECUFile dataObject)
        {
            // An exception while filling the grid is logged and replaced by the message with the
            // attention image, so CreatePage still has something to write.
            try
            {
                // When the identification data is not marked valid, a message with the info image
                // is shown instead of the table.
                if (dataObject.IdentificationData.DataIsValid == true)
                {
                    // The grid has 9 rows and 6 columns. Row 0 holds headings, rows 1 to 5 each
                    // hold one block, row 6 is a spacer, row 7 is a second heading row and row 8
                    // holds the component values.
                    HtmlTabField[,] IdentTab =
                        new HtmlTabField[9, 6];

                    // The order of the headings in row 0 fixes the meaning of columns 0 to 5 for
                    // rows 1 to 5: label, version, SAP number, OEM number, info and date.
                    IdentTab[0, 0].value =
                        rm.GetString("Ident_CU");
                    IdentTab[0, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[0, 1].value =
                        rm.GetString("Ident_Version");
                    IdentTab[0, 1].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[0, 2].value =
                        rm.GetString("Ident_SAP");
                    IdentTab[0, 2].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[0, 3].value = 
                        rm.GetString("Ident_OEMnr");
                    IdentTab[0, 3].format = 
                        Constant.FormatHLegendBlueBright;

                    IdentTab[0, 4].value =
                        rm.GetString("Ident_Info");
                    IdentTab[0, 4].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[0, 5].value =
                        rm.GetString("Ident_Date");
                    IdentTab[0, 5].format =
                        Constant.FormatHLegendBlueBright;

                    // Each data row takes its label from the resources and four values from
                    // IdentificationData. Column 3 is set to an empty string in every row from 1
                    // to 5.
                    IdentTab[1, 0].value =
                        rm.GetString("Ident_Loader");
                    IdentTab[1, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[1, 1].value =
                        dataObject.IdentificationData.LoaderVersion;
                    IdentTab[1, 1].format =
                        Constant.FormatValueBright;

                    IdentTab[1, 2].value =
                        dataObject.IdentificationData.LoaderMatNr;
                    IdentTab[1, 2].format =
                        Constant.FormatValueBright;

                    // Column 3 sits under the OEM number heading, but this row puts no data there.
                    IdentTab[1, 3].value = 
                        "";
                    IdentTab[1, 3].format = 
                        Constant.FormatValueBright;

                    IdentTab[1, 4].value =
                        dataObject.IdentificationData.LoaderInfo;
                    IdentTab[1, 4].format =
                        Constant.FormatValueBright;

                    IdentTab[1, 5].value =
                        dataObject.IdentificationData.LoaderDate;
                    IdentTab[1, 5].format =
                        Constant.FormatValueBright;

                    IdentTab[2, 0].value =
                        rm.GetString("Ident_HW");
                    IdentTab[2, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[2, 1].value =
                        dataObject.IdentificationData.HardwareVersion;
                    IdentTab[2, 1].format =
                        Constant.FormatValueBright;

                    IdentTab[2, 2].value =
                        dataObject.IdentificationData.HardwareMatNr;
                    IdentTab[2, 2].format =
                        Constant.FormatValueBright;

                    IdentTab[2, 3].value = 
                        "";
                    IdentTab[2, 3].format = 
                        Constant.FormatValueBright;

                    IdentTab[2, 4].value =
                        dataObject.IdentificationData.HardwareInfo;
                    IdentTab[2, 4].format =
                        Constant.FormatValueBright;

                    IdentTab[2, 5].value =
                        dataObject.IdentificationData.HardwareDate;
                    IdentTab[2, 5].format =
                        Constant.FormatValueBright;

                    IdentTab[3, 0].value =
                        rm.GetString("Ident_SW");
                    IdentTab[3, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[3, 1].value =
                        dataObject.IdentificationData.SoftwareVersion;
                    IdentTab[3, 1].format =
                        Constant.FormatValueBright;

                    IdentTab[3, 2].value =
                        dataObject.IdentificationData.SoftwareMatNr;
                    IdentTab[3, 2].format =
                        Constant.FormatValueBright;

                    IdentTab[3, 3].value =
                        "";
                    IdentTab[3, 3].format = 
                        Constant.FormatValueBright;

                    IdentTab[3, 4].value =
                        dataObject.IdentificationData.SoftwareInfo;
                    IdentTab[3, 4].format =
                        Constant.FormatValueBright;

                    IdentTab[3, 5].value =
                        dataObject.IdentificationData.SoftwareDate;
                    IdentTab[3, 5].format =
                        Constant.FormatValueBright;

                    IdentTab[4, 0].value =
                        rm.GetString("Ident_Dataset");
                    IdentTab[4, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[4, 1].value =
                        dataObject.IdentificationData.DataSetVersion;
                    IdentTab[4, 1].format =
                        Constant.FormatValueBright;

                    IdentTab[4, 2].value =
                        dataObject.IdentificationData.DataSetMatNr;
                    IdentTab[4, 2].format =
                        Constant.FormatValueBright;

                    IdentTab[4, 3].value =
                        "";
                    IdentTab[4, 3].format = 
                        Constant.FormatValueBright;

                    IdentTab[4, 4].value =
                        dataObject.IdentificationData.DataSetInfo;
                    IdentTab[4, 4].format =
                        Constant.FormatValueBright;

                    IdentTab[4, 5].value =
                        dataObject.IdentificationData.DataSetDate;
                    IdentTab[4, 5].format =
                        Constant.FormatValueBright;

                    IdentTab[5, 0].value =
                        rm.GetString("Ident_OverallControl");
                    IdentTab[5, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[5, 1].value =
                        dataObject.IdentificationData.TotalControlVersion;
                    IdentTab[5, 1].format =
                        Constant.FormatValueBright;

                    IdentTab[5, 2].value =
                        dataObject.IdentificationData.TotalControlMatNr;
                    IdentTab[5, 2].format =
                        Constant.FormatValueBright;

                    IdentTab[5, 3].value =
                        "";
                    IdentTab[5, 3].format = 
                        Constant.FormatValueBright;

                    IdentTab[5, 4].value =
                        dataObject.IdentificationData.TotalControlInfo;
                    IdentTab[5, 4].format =
                        Constant.FormatValueBright;

                    IdentTab[5, 5].value =
                        dataObject.IdentificationData.TotalControlDate;
                    IdentTab[5, 5].format =
                        Constant.FormatValueBright;

                    // In the spacer row only the first cell carries a line break, and all six
                    // cells use the empty format to separate the two tables visually.
                    IdentTab[6, 0].value =
                        "<BR>";
                    IdentTab[6, 0].format =
                        Constant.FormatEmptyValue;


                    IdentTab[6, 1].value =
                        "";
                    IdentTab[6, 1].format =
                        Constant.FormatEmptyValue;

                    IdentTab[6, 2].value =
                        "";
                    IdentTab[6, 2].format =
                        Constant.FormatEmptyValue;

                    IdentTab[6, 3].value = 
                        "";
                    IdentTab[6, 3].format = 
                        Constant.FormatEmptyValue;

                    IdentTab[6, 4].value =
                        "";
                    IdentTab[6, 4].format =
                        Constant.FormatEmptyValue;

                    IdentTab[6, 5].value =
                        "";
                    IdentTab[6, 5].format =
                        Constant.FormatEmptyValue;

                    // The second heading row matches row 0 in every column except column 4, which
                    // uses the serial number key instead of info.
                    IdentTab[7, 0].value =
                        rm.GetString("Ident_Component");
                    IdentTab[7, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[7, 1].value =
                        rm.GetString("Ident_Version");
                    IdentTab[7, 1].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[7, 2].value =
                        rm.GetString("Ident_SAP");
                    IdentTab[7, 2].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[7, 3].value = 
                        rm.GetString("Ident_OEMnr");
                    IdentTab[7, 3].format = 
                        Constant.FormatHLegendBlueBright;

                    IdentTab[7, 4].value =
                        rm.GetString("Ident_SerialNr");
                    IdentTab[7, 4].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[7, 5].value =
                        rm.GetString("Ident_Date");
                    IdentTab[7, 5].format = 
                        Constant.FormatHLegendBlueBright;

                    // Row 8 reuses the overall control label, but its values come from the
                    // ComponentTotalControl fields.
                    IdentTab[8, 0].value =
                        rm.GetString("Ident_OverallControl");
                    IdentTab[8, 0].format =
                        Constant.FormatHLegendBlueBright;

                    IdentTab[8, 1].value =
                        dataObject.IdentificationData.ComponentTotalControlVersion;
                    IdentTab[8, 1].format =
                        Constant.FormatValueBright;

                    IdentTab[8, 2].value =
                        dataObject.IdentificationData.ComponentTotalControlMatNr;
                    IdentTab[8, 2].format =
                        Constant.FormatValueBright;

                    // This copies the OEM cell of row 5, which was set to an empty string above,
                    // so this cell is empty too.
                    IdentTab[8, 3].value = 
                        IdentTab[5, 3].value;
                    IdentTab[8, 3].format = 
                        Constant.FormatValueBright;

                    IdentTab[8, 4].value =
                        dataObject.IdentificationData.ComponentTotalControlSerialNr;
                    IdentTab[8, 4].format =
                        Constant.FormatValueBright;

                    IdentTab[8, 5].value =
                        dataObject.IdentificationData.ComponentTotalControlDate;
                    IdentTab[8, 5].format =
                        Constant.FormatValueBright;

                    // The table is rendered only after all 54 cells are set. If an exception
                    // occurs before this point, the field is set by the catch block instead.
                    this.strHTMLCodeContent =
                        HTMLWriter.Table(
                        IdentTab,
                        0,
                        0,
                        100,
                        true).ToString();
                }
                else
                {
                    // The info image marks data that is merely unavailable, while the catch below
                    // uses the attention image for a failure.
                    this.strHTMLCodeContent =
                        HTMLWriter.CreateMessage(
                        rm.GetString("Ident_NA"),
                        ResourceReportFilenames.FilenameImageInfo,
                        HtmlStyle.Default).ToString();
                }
            }
            catch (Exception eint)
            {
                objLogger.Log(eint);

                this.strHTMLCodeContent =
                    HTMLWriter.CreateMessage(
                    rm.GetString("Ident_NA"),
                    ResourceReportFilenames.FilenameImageAttention,
                    HtmlStyle.Default).ToString();
            }
        }


        /// <summary>
        /// Method to create the webpage content of the
        /// scaling table
        /// </summary>
        /// <param name="dataObject"></param>
        private void CreateIdentScalingContent(
            KWP_VIAB_ECUFile dataObject)
        {
            // Exceptions from the outer steps, such as reading the list or rendering the table,
            // are logged and give the attention-image message. Errors inside a single row are
            // handled further down.
            try
            {
                // If the scaling list is not marked valid, only the info message is shown.
                if (dataObject.IdentificationDataScalingList.DataIsValid == true)
                {
                    // The grid has one row per scaling entry plus heading row 0. For example, with
                    // 4 entries it is 5 rows by 7 columns.
                    HtmlTabField[,] ScalingTab =
                        new HtmlTabField[dataObject.IdentificationDataScalingList.ScalingList.Count + 1, 7];

                    // This single entry is passed to HTMLWriter.Table together with the grid. It
                    // names row 0, start column 0 and five cells, which covers the heading row
                    // over the offset, identifier and three size columns.
                    HtmlTabMergeRow[] cell = new HtmlTabMergeRow[1];
                    cell[0].row = 0;
                    cell[0].startpos = 0;
                    cell[0].NumberOfCells = 5;

                    // Only column 0 of the first five heading cells has text. Columns 1 to 4 are
                    // empty, and columns 5 and 6 carry the designation and contents headings.
                    ScalingTab[0, 0].value =
                        rm.GetString("Ident_Scaling");
                    ScalingTab[0, 0].format =
                        Constant.FormatHLegendBlue;

                    ScalingTab[0, 1].value =
                        "";
                    ScalingTab[0, 1].format =
                        Constant.FormatHLegendBlue;

                    ScalingTab[0, 2].value =
                        "";
                    ScalingTab[0, 2].format =
                        Constant.FormatHLegendBlue;

                    ScalingTab[0, 3].value = 
                        "";
                    ScalingTab[0, 3].format = 
                        Constant.FormatHLegendBlue;

                    ScalingTab[0, 4].value =
                        "";
                    ScalingTab[0, 4].format =
                        Constant.FormatHLegendBlue;

                    ScalingTab[0, 5].value =
                        rm.GetString("Ident_Designation");
                    ScalingTab[0, 5].format =
                        Constant.FormatHLegendBlue;

                    ScalingTab[0, 6].value =
                        rm.GetString("Ident_Contents");
                    ScalingTab[0, 6].format =
                        Constant.FormatHLegendBlue;

                    // These locals are captured by the anonymous method below and keep their
                    // values from one entry to the next.
                    int counter = 0;
                    string Inhalt = "";
                    string Bezeichner = "";
                    // This is the index into the comma-separated label of a multi-part identifier.
                    // It advances over consecutive multi-part rows and goes back to 0 on any other
                    // row.
                    int StringArrayCounter = 0;


                    // ForEach calls the delegate once per entry, in list order. Because of this,
                    // counter matches the position of each entry.
                    dataObject.IdentificationDataScalingList.ScalingList.ForEach(
                        delegate(VALLAREX.DiagnosticLayer.ECUFile.SubClasses.KWP_IdentDataScalingValue ScalingValue)
                        {
                            // counter + 1 skips the heading row, so entry 0 lands in row 1 and the
                            // last entry lands in the last row of the grid.
                            ScalingTab[counter + 1, 0].value = ScalingValue.Offset;
                            ScalingTab[counter + 1, 1].value = ScalingValue.Identifier;
                            ScalingTab[counter + 1, 2].value = ScalingValue.ScalingSize1;
                            ScalingTab[counter + 1, 3].value = ScalingValue.ScalingSize2;
                            ScalingTab[counter + 1, 4].value = ScalingValue.ScalingSize3;

                            // Labels are always requested with the offset key set, so keys in the
                            // 1000 range are looked up.
                            Bezeichner = GetIdentifierName(ScalingValue.Identifier, true);

                            // A value equal to the error constant or the not-available constant is
                            // shown as "---". Any other value is shown unchanged.
                            if ((ScalingValue.Value == VALLAREX.BasicApplicationLayer.Defines.Constants.strError) || (ScalingValue.Value == VALLAREX.BasicApplicationLayer.Defines.Constants.strNotAvailable)) Inhalt = "---";
                            else Inhalt = ScalingValue.Value;

                            try
                            {
                                // For these three identifiers GetIdentifierName returns several
                                // texts joined by " , ". Each consecutive row with one of them
                                // shows the next part.
                                if ((ScalingValue.Identifier != "8F") && (ScalingValue.Identifier != "99") && (ScalingValue.Identifier != "BC"))
                                {
                                    ScalingTab[counter + 1, 5].value = Bezeichner;
                                    ScalingTab[counter + 1, 6].value = Inhalt;
                                    // A row with an ordinary identifier resets the part index, so
                                    // the next multi-part sequence starts again at its first text.
                                    StringArrayCounter = 0;
                                }
                                else
                                {
                                    // Split on ',' keeps the spaces around each piece. For "8F",
                                    // the five texts give five pieces, indexed 0 to 4.
                                    string[] strBezeichner = Bezeichner.Split(new char[] { ',' });
                                    // The index is checked against the piece count. For example, a
                                    // sixth consecutive "8F" row has index 5, which is past the
                                    // last of the five pieces, so it gets an empty designation.
                                    if (StringArrayCounter < strBezeichner.Length) ScalingTab[counter + 1, 5].value = strBezeichner[StringArrayCounter];
                                    else ScalingTab[counter + 1, 5].value = "";
                                    // The content cell gets the row's own value whichever piece
                                    // the designation cell receives.
                                    ScalingTab[counter + 1, 6].value = Inhalt;
                                    StringArrayCounter += 1;
                                }
                            }
                            catch (Exception eint)
                            {
                                // A failure while building the designation or content of one row
                                // only replaces those two cells with "---". The table keeps its
                                // remaining rows.
                                objLogger.Log(eint);
                                ScalingTab[counter + 1, 5].value = "---";
                                ScalingTab[counter + 1, 6].value = "---";
                            }

                            // The first five columns use the legend format. The widths are set
                            // only after these assignments, because assigning the format again
                            // would replace them.
                            ScalingTab[counter + 1, 0].format = Constant.FormatVLegende;
                            ScalingTab[counter + 1, 1].format = Constant.FormatVLegende;
                            ScalingTab[counter + 1, 2].format = Constant.FormatVLegende;
                            ScalingTab[counter + 1, 3].format = Constant.FormatVLegende;
                            ScalingTab[counter + 1, 4].format = Constant.FormatVLegende;
                            ScalingTab[counter + 1, 0].format.width = 20;
                            ScalingTab[counter + 1, 1].format.width = 20;
                            ScalingTab[counter + 1, 2].format.width = 20;
                            ScalingTab[counter + 1, 3].format.width = 20;
                            ScalingTab[counter + 1, 4].format.width = 20;

                            // The designation and content columns use the value format, the same
                            // one the identification table uses for its values.
                            ScalingTab[counter + 1, 5].format = Constant.FormatValueBright;
                            ScalingTab[counter + 1, 6].format = Constant.FormatValueBright;

                            // counter advances even after the inner catch, so later entries still
                            // land in their own rows.
                            counter++;
                        });


                    // This is the same table call as on the identification page, with the extra
                    // heading entry from above passed in.
                    this.strHTMLCodeContent2 =
                        HTMLWriter.Table(
                        ScalingTab,
                        0,
                        0,
                        100,
                        true,
                        cell).ToString();
                }
                else
                {
                    // This is the info-image message for a scaling list that is not marked valid,
                    // the same text as on the identification page.
                    this.strHTMLCodeContent2 =
                        HTMLWriter.CreateMessage(
                        rm.GetString("Ident_NA"),
                        ResourceReportFilenames.FilenameImageInfo,
                        HtmlStyle.Default).ToString();
                }
            }
            catch (Exception identEx)
            {
                // The error is logged, and the attention-image message takes the place of the
                // table.
                objLogger.Log(identEx);

                this.strHTMLCodeContent2 =
                    HTMLWriter.CreateMessage(
                    rm.GetString("Ident_NA"),
                    ResourceReportFilenames.FilenameImageAttention,
                    HtmlStyle.Default).ToString();
            }
        }


        /// <summary>
        /// Method to return the formated name (hex-value) of the identifier
        /// and translate it into the selected, other language.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="useOemTexts">true to use the text keys shifted by 1000</param>
        /// <returns></returns>
        private string GetIdentifierName(string identifier, bool useOemTexts){
            // The offset moves every key up by 1000, which gives a second set of texts for the
            // same identifiers.
            int keyOffset = 0;
            if (useOemTexts) keyOffset = 1000;

            // The match is exact and case-sensitive. For example, "8f" or " 86" falls to the
            // default case.
            switch (identifier)
            {
                // Each key is "ID_" followed by a six-digit number. With the offset, "86" gives 10
                // + 1000 = 1010, which becomes "ID_001010". Without the offset, it gives
                // "ID_000010".
                case "86": return rm.GetString("ID_" + (10 + keyOffset).ToString("D6"));
                case "87": return rm.GetString("ID_" + (20 + keyOffset).ToString("D6"));
                case "88": return rm.GetString("ID_" + (30 + keyOffset).ToString("D6"));
                case "89": return rm.GetString("ID_" + (40 + keyOffset).ToString("D6"));
                case "8A": return rm.GetString("ID_" + (50 + keyOffset).ToString("D6"));
                case "8B": return rm.GetString("ID_" + (60 + keyOffset).ToString("D6"));
                case "8C": return rm.GetString("ID_" + (70 + keyOffset).ToString("D6"));
                case "8D": return rm.GetString("ID_" + (80 + keyOffset).ToString("D6"));
                case "8E": return rm.GetString("ID_" + (90 + keyOffset).ToString("D6"));
                // "8F" joins five texts, from base numbers 100 to 140, with " , ". This is what
                // CreateIdentScalingContent splits into one label per row.
                case "8F": return rm.GetString("ID_" + (100 + keyOffset).ToString("D6")) + " , " + rm.GetString("ID_" + (110 + keyOffset).ToString("D6")) + " , " +
                                  rm.GetString("ID_" + (120 + keyOffset).ToString("D6")) + " , " + rm.GetString("ID_" + (130 + keyOffset).ToString("D6")) + " , " + rm.GetString("ID_" + (140 + keyOffset).ToString("D6"));
                // The base numbers are written out for each case and are not computed from the hex
                // identifier.
                case "90": return rm.GetString("ID_" + (150 + keyOffset).ToString("D6"));
                case "91": return rm.GetString("ID_" + (160 + keyOffset).ToString("D6"));
                case "92": return rm.GetString("ID_" + (170 + keyOffset).ToString("D6"));
                case "93": return rm.GetString("ID_" + (180 + keyOffset).ToString("D6"));
                case "94": return rm.GetString("ID_" + (190 + keyOffset).ToString("D6"));
                case "95": return rm.GetString("ID_" + (210 + keyOffset).ToString("D6"));
                case "96": return rm.GetString("ID_" + (230 + keyOffset).ToString("D6"));
                case "97": return rm.GetString("ID_" + (240 + keyOffset).ToString("D6"));
                case "98": return rm.GetString("ID_" + (250 + keyOffset).ToString("D6"));
                case "99": return rm.GetString("ID_" + (260 + keyOffset).ToString("D6")) + " , " + rm.GetString("ID_" + (260 + keyOffset).ToString("D6"));
                case "9A": return rm.GetString("ID_" + (270 + keyOffset).ToString("D6"));
                case "9B": return rm.GetString("ID_" + (280 + keyOffset).ToString("D6"));
                case "9C": return rm.GetString("ID_" + (290 + keyOffset).ToString("D6"));
                case "9D": return rm.GetString("ID_" + (300 + keyOffset).ToString("D6"));
                case "9E": return rm.GetString("ID_" + (310 + keyOffset).ToString("D6"));
                case "9F": return rm.GetString("ID_" + (320 + keyOffset).ToString("D6"));
                case "B0": return rm.GetString("ID_" + (330 + keyOffset).ToString("D6"));
                case "B1": return rm.GetString("ID_" + (340 + keyOffset).ToString("D6"));
                case "B2": return rm.GetString("ID_" + (350 + keyOffset).ToString("D6"));
                case "B3": return rm.GetString("ID_" + (360 + keyOffset).ToString("D6"));
                case "B4": return rm.GetString("ID_" + (370 + keyOffset).ToString("D6"));
                case "B5": return rm.GetString("ID_" + (380 + keyOffset).ToString("D6"));
                case "B6": return rm.GetString("ID_" + (390 + keyOffset).ToString("D6"));
                case "B7": return rm.GetString("ID_" + (400 + keyOffset).ToString("D6"));
                case "B8": return rm.GetString("ID_" + (410 + keyOffset).ToString("D6"));
                case "B9": return rm.GetString("ID_" + (420 + keyOffset).ToString("D6"));
                case "BA": return rm.GetString("ID_" + (430 + keyOffset).ToString("D6"));
                case "BB": return rm.GetString("ID_" + (440 + keyOffset).ToString("D6"));
                // "BC" joins two texts, from base numbers 450 and 460, for two consecutive rows.
                case "BC": return rm.GetString("ID_" + (450 + keyOffset).ToString("D6")) + " , " + rm.GetString("ID_" + (460 + keyOffset).ToString("D6"));
                case "BD": return rm.GetString("ID_" + (470 + keyOffset).ToString("D6"));
                case "BE": return rm.GetString("ID_" + (480 + keyOffset).ToString("D6"));
                case "BF": return rm.GetString("ID_" + (490 + keyOffset).ToString("D6"));
                // An identifier without a case is shown as the word Identifier followed by the
                // code. No resource lookup is made for it.
                default: return "Identifier " + identifier;
            }
        }
    }
}
