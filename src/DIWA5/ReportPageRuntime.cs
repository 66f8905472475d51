/*
 * Builds the HTML report for an ECU file's runtime data. The output is a landing page with a
 * status line and a grouped menu, plus one table page and one chart page for each runtime field
 * that has data. CreatePage is the entry point: it builds the header from CreateRuntimeStatusCode,
 * then calls CreateRuntimeContent, which fills the inherited strHTMLCodeContent, and finally
 * writes the landing page. CreateRuntimeContent makes two passes over the fields. The first pass
 * collects every shown field per group into an access list. The second pass calls
 * CreateRuntimePage for each field; that method writes the field's two files and returns a menu
 * entry for CreateMenu. Field labels, units and names come from a language-dependent XML file
 * chosen in the constructor.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Diagnostics;
    using System.Resources;

    using dotnetCHARTING;

    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.BasicApplicationLayer.IO;
    using VALLAREX.BasicApplicationLayer.IO.XML;
    using VALLAREX.BasicApplicationLayer.IO.HTML;

    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

    using VALLAREX.DiagnosticLayer.RuntimeData;

    using VALLAREX.ReportingFramework.Pages;


    /// <summary>
    /// Diesen Reporter Klasse wird Beziehungsweise, sie ist Zuständiger für Erstellung Der BD-Faktoren Alle Rohdaten.
    /// Client von ReportPage
    /// </summary>
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Reader for the per-field texts. Each lookup key is "Id" plus the field ID as four hex
        /// digits, so ID 0x16 is looked up as "Id0016". It supplies the display name (node "L") and
        /// the semicolon-separated axis labels and units.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;
        /// <summary>
        /// Starts as a bare folder name and is joined with the report path. FileExistsWithID scans
        /// this folder for extra images that belong to a field.
        /// </summary>
        private string ImagesPath = "ServiceImages";

        /// <summary>
        /// The report path must be set here, because the landing page file name, the image folder
        /// and every per-field file name are built from strPathHTMLReport.
        /// </summary>
        public ReportPageRuntime(string path) : base()
        {
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageRuntimeData);
            ImagesPath = Path.Combine(strPathHTMLReport, ImagesPath);
            
            // Only the exact value "de" selects the German XML file; any other language setting
            // falls back to the English file.
            string SelectedLanguage = Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            if (SelectedLanguage == "de")
            {
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            }
            else
            {
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
            }
                
        }

        /// <summary>
        /// Erstell Daten diagramm für Runtime.
        /// Beschreibung:
        /// Erstellung: 1. Header mit Statuszeile
        ///             2. Menü mit den Seiten der BD-Felder
        /// </summary>
        /// <param name="dataObject">die BD-faktor</param>
        /// <returns>das ErgebnisObjekt</returns>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // Any exception thrown while creating the folder, building the header or writing the
            // page is logged and turned into a result with PageIOError and the exception message,
            // instead of being propagated. Errors inside CreateRuntimeContent are caught there and
            // only change the content text.
            try
            {
                ImagesPath = Path.Combine(strPathHTMLReport, ImagesPath);
                // The image folder is created up front, so FileExistsWithID finds it even when it
                // is still empty.
                Directory.CreateDirectory(ImagesPath);

                // Header erstellen
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.RuntimeData, dataObject);
                // The status table is built first and then passed to the header generator, which
                // wraps it into the page header tab.
                strHTMLCodeHeader = CreateRuntimeStatusCode(dataObject.RuntimeData.Version, dataObject.RuntimeData.DataIsValid);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeHeader);
                // This call fills strHTMLCodeContent and, as a side effect, already writes every
                // per-field HTML file. That is why it must run before the landing page is written.
                CreateRuntimeContent(dataObject);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                // On success only ResultIsValid is set; PageState and Message keep their default
                // values.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }


        }

        /// <summary>
        /// Erstell Code für Status zeile.
        /// Beschreibung: 
        ///              1. Administrator-Modus
        ///              2. Runtime-Version
        /// </summary>
        /// <param name="BDataVersion">Die Int Zahl von BD-Faktor</param>
        /// <param name="DataIsOk">die Status des daten</param>
        /// <returns>HTML code</returns>
        private string CreateRuntimeStatusCode(int BDataVersion, bool DataIsOk)
        {
            // The attention image is the default. It is replaced by the info image only when the
            // data is valid and either supervisor mode is on or the version is at least 8. For
            // example, version 7 without supervisor mode shows "7", "OFF" and the attention image,
            // while version 9 shows the info image in either mode.
            string strVersion = "";
            string strRotate = "";
            string strImagePath = "Scourcer_Achtung.gif";

            if (DataIsOk)
            {
                strVersion = BDataVersion.ToString();
                if (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode)
                {
                    strRotate = "ON";
                }
                else
                {
                    strRotate = "OFF";
                }
                if (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode || BDataVersion >= 8)
                {

                    strImagePath = "EOL_Info.gif";
                }
            }
            else
            {
                // For invalid data, both the mode and the version read "n.a.", and the attention
                // image stays.
                strRotate = "n.a.";
                strVersion = "n.a.";
            }

            strImagePath = Path.Combine(strPathHTMLImages, strImagePath);

            StringBuilder dataCode = new StringBuilder();
            dataCode.Append("<table>");
            dataCode.Append("<tr>");
            dataCode.Append("<td>");
            dataCode.Append("<img src='File:///" + strImagePath + "' alt='Runtime State' />");
            dataCode.Append("</td><td>&nbsp;</td>");
            dataCode.Append("<td  class='comment01'>");
            // The label texts here are fixed English strings and are not taken from the resource
            // manager.
            dataCode.Append("Administator-Mode:&nbsp;" + strRotate + "<br>" +
                             "Runtime-Version:&nbsp;&nbsp;&nbsp;&nbsp;" + strVersion);
            dataCode.Append("</td>");
            dataCode.Append("</tr>");
            dataCode.Append("</table>");

            return dataCode.ToString();
        }

        /// <summary>
        /// Sammelplatz für Bibliothek BD daten. <br>
        /// Seitenmenü mit Überschrift Und Unterordner hinzufügen
        /// </summary>
        /// <param name="dataObject">die BD-daten</param>
        private void CreateRuntimeContent(KWP_DIWA5_ECUFile dataObject)
        {
            // If anything in this method fails, the whole menu is replaced by the
            // ErrorStatusEvaluation message, even if some per-field pages were already written.
            try
            {
                // Both dictionaries are keyed by field group number, and each entry holds the menu
                // entries of that group. CreateMenu renders the groups in the order it enumerates
                // these keys.
                Dictionary<int, List<RuntimePageInfo>> myNaviList = new Dictionary<int, List<RuntimePageInfo>>();
                // The access list holds one entry for every field that passes the filter, whether
                // or not its page is later produced. It is passed to CreateRuntimePage for the
                // navigation part of each field page. Its entries use the raw FieldName and a full
                // path without the ".htm" extension.
                Dictionary<int, List<RuntimePageInfo>> myAccessList = new Dictionary<int, List<RuntimePageInfo>>();    

                if (dataObject.RuntimeData.DataIsValid)
                {
                    RuntimeDataManager objRuntimeManager = new RuntimeDataManager();

                    //Just for correct implementation of Access rights
                    //Building the naviation list with all information is not so usefull
                    //but gives an overview of all supported BDs 
                    RuntimePageInfo pag;

                    foreach (RuntimeDataField item in dataObject.RuntimeData.DataFields.Values)
                    {

                        // A field with ID 16, 17, 18 or 19 is skipped when the dictionary also
                        // holds key 0x16, 0x27, 0x28 or 0x29 respectively. For example, field 17
                        // is dropped whenever key 0x27 (decimal 39) is present. The identical test
                        // in the second loop keeps both lists built from the same set of fields.
                        if ((item.ID == 16 && dataObject.RuntimeData.DataFields.ContainsKey(0x16)) ||
                            (item.ID == 17 && dataObject.RuntimeData.DataFields.ContainsKey(0x27)) ||
                            (item.ID == 18 && dataObject.RuntimeData.DataFields.ContainsKey(0x28)) ||
                            (item.ID == 19 && dataObject.RuntimeData.DataFields.ContainsKey(0x29)))
                            continue;  //skip BD 16,17,18,19 if S Variants exists

                        // The field returned by the manager, not the raw item, decides the filter
                        // and the group. Its ID also names the link.
                        RuntimeDataField dependingField = objRuntimeManager.RuntimeUpdateForReport(item);


                        // A field is shown only if it is valid and access is permitted, and in
                        // addition one of the following holds: the runtime version is at least 8,
                        // the field is flagged for versions below 8, or supervisor mode is on. A
                        // field in version 6 data without that flag therefore appears only in
                        // supervisor mode.
                        if ((dependingField.DataIsValid == true) &&
                            (dependingField.AccessPermitted == true) &&
                            ((dataObject.RuntimeData.Version >= 8) || (dependingField.ShowInVersionSmallerEight == true) || (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode == true)))
                        {
                            pag = new RuntimePageInfo();
                            pag.fieldKey = item.ID;
                            pag.fieldName = item.FieldName;
                            // The ID is formatted as four hex digits, so ID 0x1F4 gives
                            // "Runtime_ID_01F4".
                            pag.Link = Path.Combine(strPathHTMLReport, "Runtime_ID_" + dependingField.ID.ToString("X4"));
                            pag.IsReleased = true;


                            // The group's list is created on its first entry and appended to
                            // afterwards; the navigation list below uses the same pattern.
                            if (myAccessList.ContainsKey(dependingField.Group))
                            {
                                myAccessList[dependingField.Group].Add(pag);
                            }
                            else
                            {
                                myAccessList.Add(dependingField.Group, new List<RuntimePageInfo>());
                                myAccessList[dependingField.Group].Add(pag);
                            }

                        }
                    }

                    //Now we know the access rights for each requested runtime value
                    //We can now build the navigation menu 

                    foreach (RuntimeDataField item in dataObject.RuntimeData.DataFields.Values)
                    {
                        // Same skip rule as in the first pass, so the navigation list never
                        // contains a field that is missing from the access list.
                        if ((item.ID == 16 && dataObject.RuntimeData.DataFields.ContainsKey(0x16)) ||
                            (item.ID == 17 && dataObject.RuntimeData.DataFields.ContainsKey(0x27)) ||
                            (item.ID == 18 && dataObject.RuntimeData.DataFields.ContainsKey(0x28)) ||
                            (item.ID == 19 && dataObject.RuntimeData.DataFields.ContainsKey(0x29)))
                            continue;  //skip BD 16,17,18,19 if S Variants exists

                        // The field is run through the same manager call again here, rather than
                        // reusing a result stored from the first pass.
                        RuntimeDataField dependingField = objRuntimeManager.RuntimeUpdateForReport(item);
                        
                       
                            if ((dependingField.DataIsValid == true) &&
                            (dependingField.AccessPermitted == true) &&
                            ((dataObject.RuntimeData.Version >= 8) || (dependingField.ShowInVersionSmallerEight == true) || (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode == true)))
                        {
                            // CreateRuntimePage writes the field's files only when at least one
                            // axis table could be produced. Otherwise it returns an entry with
                            // IsReleased false.
                            RuntimePageInfo pgInfo = CreateRuntimePage(dependingField, dataObject.RuntimeData.Version, myAccessList);

                            // Unreleased entries are left out of the menu; the only trace of them
                            // is the debug output below.
                            if (pgInfo != null && pgInfo.IsReleased == true)
                            {
                                if (myNaviList.ContainsKey(dependingField.Group))
                                {
                                    myNaviList[dependingField.Group].Add(pgInfo);
                                }
                                else
                                {
                                    myNaviList.Add(dependingField.Group, new List<RuntimePageInfo>());
                                    myNaviList[dependingField.Group].Add(pgInfo);
                                }
                            }
                            else
                            {
                                // Debug.WriteLine is compiled only into debug builds, so release
                                // builds give no trace of skipped pages.
                                Debug.WriteLine("Page nicht erstellt. ID: " + dependingField.ID);
                            }
                        }

                    }

                    // Content for age vlaues
                    RuntimePageInfo pageInfo = CreateRuntimeContentE200(dataObject);

                    // The E200 entry is added only if a page info was returned and the security
                    // manager grants the RuntimeDataFieldE200 reporting service.
                    if (pageInfo != null && objSecurityManager.AccessReportingService(VALLAREX.BasicApplicationLayer.Security.ALADINReportingService.RuntimeDataFieldE200) == true)
                    {
                        // Key 99 must not already be used as a field group: Dictionary.Add throws
                        // on a duplicate key, and the catch below would then replace the whole
                        // menu with the error message.
                        myNaviList.Add(99, new List<RuntimePageInfo>());
                        myNaviList[99].Add(pageInfo);
                    }


                    // Menu Liste erstellen
                    if (myNaviList.Count > 0)
                        strHTMLCodeContent = CreateMenu(myNaviList);
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Messagebox).ToString();

                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Messagebox).ToString();
                }

            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Messagebox).ToString();
            }

           
        }

        /// <summary>
        /// Erstell HTML seite von Datenliste und BD-Name und BD-Web Adress
        /// </summary>
        /// <param name="MenuList">die BDliste</param>
        /// <returns>HTML code</returns>
        private string CreateMenu(Dictionary<int, List<RuntimePageInfo>> MenuList)
        {
            // Each group becomes a framed block of rows inside one outer table: a title row, a
            // thin spacer row, one row per entry, a bottom frame row and a blank row. A final
            // blank row closes the table.
            StringBuilder tabellDataCode = new StringBuilder();
            tabellDataCode.Append("<div>" +
                                  "  <table style=\"width: 100%\" cellspacing=\"0\" >  ");

            // The spacer and bottom frame rows are 3px high and hold a 1x1 transparent image in
            // each cell, so the frame images stay visible while the rows stay thin.
            string myHeight = "3px";
            string myTransparent = "<img alt='trans' height='1' src='../images/transparent.png' width='1'>";


            foreach (int FrameKey in MenuList.Keys)
            {
                tabellDataCode.Append("<tr>");
                tabellDataCode.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                // The 12px cell spans the title row, the spacer row, every entry row and the
                // bottom frame row. With 4 entries, for example, the rowspan is 3 + 4 = 7. Every
                // following row of the block therefore omits that column, except the blank row,
                // which supplies its own 12px cell.
                tabellDataCode.Append("<td  style=\"width: 12px\" rowspan='" + (3 + MenuList[FrameKey].Count).ToString() + "' >&nbsp;</td>");
                tabellDataCode.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                tabellDataCode.Append("<td  class='FrameTopLeft' style=\"width: 11px\" >&nbsp;</td>");
                // The group title is the resource "BDGroup" plus the key, so group 99 reads
                // "BDGroup99". ResourceManager.GetString returns null for a missing name, and the
                // title cell is then empty.
                tabellDataCode.Append("<td  class='FrameTopMid' colspan=\"3\">" + rm.GetString("BDGroup" + FrameKey.ToString()) + "</td>");
                tabellDataCode.Append("<td  class='FrameTopRight'  style=\"width: 28px\">&nbsp;</td>");
                tabellDataCode.Append("<td> &nbsp;</td></tr>");
                tabellDataCode.Append("<tr  height='" + myHeight +"'>");
                tabellDataCode.Append("<td style=\"width: 20px;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td style=\"width: 20px;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameMidLeft' style=\"width: 11px;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td style=\"width: 8px;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td style=\"width: 15px;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td style=\"width: 95%;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameMidRight ' style=\"width:  28px;\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td style=\"\">" + myTransparent + "</td>");
                tabellDataCode.Append("</tr>");


                foreach (RuntimePageInfo pageInfo in MenuList[FrameKey])
                {

                    tabellDataCode.Append("<tr>");
                    tabellDataCode.Append("<td style=\"width: 20px\" >&nbsp;</td>");
                    tabellDataCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                    tabellDataCode.Append("<td class='FrameMidLeft' style=\"width: 11px\" >&nbsp;</td>");
                    tabellDataCode.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
                    tabellDataCode.Append("<td style=\"width: 15px \" >");
                    tabellDataCode.Append("<img alt='arrow' border=\"0\" height=\"15\" src=\"../images/index.gif\" width=\"15\"></td>");
                    tabellDataCode.Append("<td  style=\"width: 95%\">");
                    // The title shows the key in decimal while the link uses hex; ID 0x16 gives
                    // title ID_22 and link Runtime_ID_0016.htm. Neither attribute is quoted, so
                    // both values must stay free of spaces.
                    tabellDataCode.Append("<a href=" + pageInfo.Link + " title= ID_" + pageInfo.fieldKey.ToString() + " > " + pageInfo.fieldName + " </a>");
                    tabellDataCode.Append("</td>");
                    tabellDataCode.Append("<td class='FrameMidRight ' style=\"width:  28px\" >&nbsp;</td>");
                    tabellDataCode.Append("<td >&nbsp;</td>");
                    tabellDataCode.Append("</tr>");

                }


                // The bottom frame row closes the frame and is the last row covered by the rowspan
                // set in the title row.
                tabellDataCode.Append("<tr  height='" + myHeight + "'>");
                tabellDataCode.Append("<td style=\"width: 20px \" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td style=\"width: 20px \" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameBottomLeft'  style=\"width: 11px \" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameBottomMid'   style=\"width: 8px  \" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameBottomMid'   style=\"width: 15px \" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameBottomMid'   style=\"width: 95%\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td class='FrameBottomRight' style=\"width:  28px\" >" + myTransparent + "</td>");
                tabellDataCode.Append("<td >" + myTransparent + "</td>");
                tabellDataCode.Append("</tr>");
                // This blank row separates groups and, because the rowspan has ended, carries the
                // 12px column itself.
                tabellDataCode.Append("<tr>");
                tabellDataCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                tabellDataCode.Append("<td style=\"width: 12px \" >&nbsp;</td>");
                tabellDataCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                tabellDataCode.Append("<td style=\"width: 11px \" >&nbsp;</td>");
                tabellDataCode.Append("<td colspan=\"3\" >&nbsp;</td>");
                tabellDataCode.Append("<td style=\"width: 28px\">&nbsp;</td>");
                tabellDataCode.Append("</tr>");

            }
            // The closing row has nine cells with no spans. It fixes the column widths for the
            // whole table, matching the nine columns of the group rows.
            tabellDataCode.Append("<tr>");
            tabellDataCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width: 12px \" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width: 11px \" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width: 15px \" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width: 95%\" >&nbsp;</td>");
            tabellDataCode.Append("<td style=\"width:  28px\" >&nbsp;</td>");
            tabellDataCode.Append("<td >&nbsp;</td>");
            tabellDataCode.Append("</tr>");


            tabellDataCode.Append("</table></div>");

            return tabellDataCode.ToString();
        }

        /// <summary>
        /// Erstell eine Seite Für jede BD-Definitionen
        /// </summary>
        /// <param name="runtimeField">die BDdefinition</param>
        /// <param name="RuntimeVersion">die Version des BDdaten</param>
        /// <param name="NaviList">die Auswahl für das Menu Seite</param>
        /// <returns>ein RuntimePageInfo Objekt</returns>
        private RuntimePageInfo CreateRuntimePage(RuntimeDataField runtimeField, int RuntimeVersion, Dictionary<int, List<RuntimePageInfo>> NaviList)
        {
            bool bPageReleased = false;
            string strHTMLCodeOfFirstPage = "";
            string strHTMLCodeOfSecondPage = "";

            // Each field gets two files, a table page and a chart page. ID 0x1F4, for example,
            // gives Runtime_ID_01F4.htm and Runtime_ID_01F4_Charting.htm.
            string FilenameOfFirstPage = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm");
            string FilenameOfSecondPage = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm");         


            // Both pages start from the same header HTML and then diverge.
            strHTMLCodeOfFirstPage = CreateHTMLCodeRuntimePageHeader(runtimeField, RuntimeVersion);
            strHTMLCodeOfSecondPage = strHTMLCodeOfFirstPage;


            // Element 0 of the navigation result goes to the table page and element 1 to the chart
            // page.
            string[] HTMLPageNavigation = CreateHTMLCodeRuntimePageNavigation(runtimeField, NaviList);
            strHTMLCodeOfFirstPage = strHTMLCodeOfFirstPage + HTMLPageNavigation[0] + "<br>";
            strHTMLCodeOfSecondPage = strHTMLCodeOfSecondPage + HTMLPageNavigation[1] + "<br>";


            //Tab control


            string tabName1 = rm.GetString("BD_Table");
            string tabName2 = rm.GetString("BD_Diagram");
            // The same two tab objects serve both pages. Only the Current flag is flipped and the
            // list rebuilt, so each page marks its own tab as active. The first TabControl output
            // is turned into a string before the flags change, which keeps it unaffected.
            HTMLTabPage invokedHomeTabPage = new HTMLTabPage() { Name = tabName1, Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm" };
            HTMLTabPage achievementTabPage = new HTMLTabPage() { Name = tabName2,  Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm" };
            List<HTMLTabPage> listTabPage = new List<HTMLTabPage>();
            invokedHomeTabPage.Current = true;
            achievementTabPage.Current = false;
            listTabPage.Add(invokedHomeTabPage);
            listTabPage.Add(achievementTabPage);
            strHTMLCodeOfFirstPage = strHTMLCodeOfFirstPage + HTMLWriter.TabControl(listTabPage).ToString();

            listTabPage.Clear();
            invokedHomeTabPage.Current = false;
            achievementTabPage.Current = true;
            listTabPage.Add(invokedHomeTabPage);
            listTabPage.Add(achievementTabPage);
            strHTMLCodeOfSecondPage = strHTMLCodeOfSecondPage + HTMLWriter.TabControl(listTabPage).ToString();

            // Each array stays null when its axis is not collected, and it is passed to the chart
            // method as null.
            long[,] xDataArray = null;
            long[,] yDataArray = null;

            // These label and unit variables are shared by the X and Y branches, so the Y branch
            // overwrites whatever the X branch read.
            string sTemp = "";   // für XML Lese und Speicher
            string[] sNodeData = null;
            string strUnit = "";
            string[] FormatedINXData = null;
            string[] FormatedINYData = null;



            //xcollect of xy fields
            if ((runtimeField.XCollect == 1) || (runtimeField.Group == 10))
            {
                xDataArray = RuntimeHelpers.GetXcollect(runtimeField);
                // "?" is the fallback when the XML has no label node. In that case no X table is
                // produced and the page is not released because of the X axis.
                sTemp = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                strUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");

                if (sTemp != "?")
                {
                    // The label node is a semicolon-separated list with one label per X bin.
                    sNodeData = new string[sTemp.Split(new char[] { ';' }).Length];
                    sNodeData = sTemp.Split(new char[] { ';' }); 


                    // The label count must equal xNum. For example, "a;b;c" gives 3 labels and a
                    // table only if xNum is 3; on a mismatch the axis is silently skipped.
                    if (sNodeData.Length == runtimeField.xNum)
                    {

                        // The formatted labels are also kept for the chart, so the chart can label
                        // its axis the same way as the table.
                        sNodeData = RuntimeHelpers.FormatUnits(sNodeData, strUnit);

                        FormatedINXData = sNodeData; 

                        // The flags passed here mark the X axis; either axis that succeeds
                        // releases the page.
                        strHTMLCodeOfFirstPage = strHTMLCodeOfFirstPage + CreateHTMLCodeRuntimePageTable(runtimeField, xDataArray, true, false, sNodeData, strUnit);
                        bPageReleased = true;

                    }
                
                }
                

            }

            // The Y branch mirrors the X branch but checks against yNum. Its table follows the X
            // table after a line break.
            if (runtimeField.YCollect == 1)
            {

                yDataArray = RuntimeHelpers.GetYcollect(runtimeField);
                sTemp = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                strUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");

                if (sTemp != "?")
                {
                    sNodeData = new string[sTemp.Split(new char[] { ';' }).Length];
                    sNodeData = sTemp.Split(new char[] { ';' });


                    if (sNodeData.Length == runtimeField.yNum)
                    {

                        sNodeData = RuntimeHelpers.FormatUnits(sNodeData, strUnit);

                        FormatedINYData = sNodeData;

                        strHTMLCodeOfFirstPage = strHTMLCodeOfFirstPage + "<br>" + CreateHTMLCodeRuntimePageTable(runtimeField, yDataArray, false, true, sNodeData, strUnit);
                        bPageReleased = true;

                    }

                  
                }

            }

           

            RuntimePageInfo pageInfo;

            // Erstell Runtime Seiten.
            if (bPageReleased == true)
            {
                // Chart for XY fields
                strHTMLCodeOfSecondPage += CreateHTMLCodeRuntimeDiagramCharting(runtimeField, runtimeField.Values, xDataArray, yDataArray, FormatedINXData, FormatedINYData);

                // Only the field IDs in this fixed list are checked for extra images; for all
                // other fields the image folder is never scanned.
                if (runtimeField.ID == 0x0004 || runtimeField.ID == 0x0005 || runtimeField.ID == 0x0007 ||
                    runtimeField.ID == 0x0010 || runtimeField.ID == 0x0011 || runtimeField.ID == 0x0012 || runtimeField.ID == 0x0013 ||
                    runtimeField.ID == 0x0016 || runtimeField.ID == 0x0025 || runtimeField.ID == 0x0027 || runtimeField.ID == 0x0028 ||
                    runtimeField.ID == 0x0029 || runtimeField.ID == 0x0030 || runtimeField.ID == 0x0031 || runtimeField.ID == 0x0040 ||
                    runtimeField.ID == 0x0041 || runtimeField.ID == 0x0047 || runtimeField.ID == 0x0050 || runtimeField.ID == 0x0051 ||
                    runtimeField.ID == 0x0052 || runtimeField.ID == 0x0055 || runtimeField.ID == 0x0080 || runtimeField.ID == 0x00A2 ||
                    runtimeField.ID == 0x00A4 || runtimeField.ID == 0x01F4 || runtimeField.ID == 0x01F7 || runtimeField.ID == 0x01F8)
                {
                    //auf zusätzliche Datein z.b. . Bild Tabelle Überprüfen.Wenn existieren, mache aktiv
                    string sAdditionalContent =  FileExistsWithID(runtimeField.ID.ToString("X4"));

                    if (sAdditionalContent != "")
                    {
                        strHTMLCodeOfFirstPage += sAdditionalContent;             
                    }
                }
				
                // Both files are written only after all HTML is assembled, so the chart page also
                // gets its chart code before being written.
                WriteRuntimePage(FilenameOfFirstPage, strHTMLCodeOfFirstPage);
                WriteRuntimePage(FilenameOfSecondPage, strHTMLCodeOfSecondPage);
            }

            pageInfo = new RuntimePageInfo();
            pageInfo.fieldKey = runtimeField.ID;
            // The menu name comes from the XML "L" node, with "???" when it is missing. The link
            // is the bare file name with ".htm", unlike the full-path access-list entries.
            pageInfo.fieldName = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");
            pageInfo.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm";
            pageInfo.IsReleased = bPageReleased;

            return pageInfo;
        }

        /// <summary>
        /// Hier auf zusätzliche Datein z.b. . Bild Tabelle Überprüfen.Wenn existieren, mache aktiv
        /// </summary>
        /// <param name="hexID">die bdcode</param>
        /// <returns>HTML code mit den gefundenen Bildern</returns>
        private string FileExistsWithID(string hexID)
        {
            // Returns an empty string when the folder is missing or no file matches.
            string strReturn = "";

            if (Directory.Exists(ImagesPath))
            {
                string[] dataList = Directory.GetFiles(ImagesPath);

                foreach (string path in dataList)
                {
                    // This is a plain substring test on the full path, not an exact name match.
                    // "0016" therefore also matches a file such as "X00160.png", and any directory
                    // part of the path takes part in the test. Results follow the order of
                    // Directory.GetFiles.
                    if (path.Contains(hexID))
                    {
                        strReturn += "<img src='File:///" + path + "'><br>";
                    }
                }

            }

            return strReturn;
        }

       

        /// <summary>
        /// Hier Header erstellen
        /// </summary>
        /// <param name="runtimeField">die BDfaktoren</param>
        /// <param name="runtimeVersion">die Version des BDdaten</param>
        /// <returns>HTML code</returns>
        private string CreateHTMLCodeRuntimePageHeader(RuntimeDataField runtimeField, int runtimeVersion)
        {
            // The header holds a back link to the runtime landing page, the field name as title,
            // and then a label column and a value column built from a PageHeaderTab.
            string strPageCode = "";

            PageHeaderTab page_header = new PageHeaderTab();
            HtmlTabField[,] Datafield = new HtmlTabField[1, 2];

            string sN;
            string strGroup = "";

            // The field name uses the same "L" node and "???" fallback as the menu entry, so the
            // page title and the menu text stay the same.
            sN = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");

            strGroup = rm.GetString("BDGroup" + runtimeField.Group.ToString());

            // The PageHeaderTab property names do not describe the content. The pairing is:
            // bDate/vDate is the group, bUser/vUser the ID, bVersion/vVersion xNum,
            // bSoftware/vSoftware yNum, bDataset/vDataset zTypes, and bFile/vFile the runtime
            // version.
            page_header.bDate = "Group:";
            page_header.bTime = "&nbsp;";
            page_header.bUser = "ID:";
            page_header.bVersion = "Dimension X:";
            page_header.bSoftware = "Dimension Y:";
            page_header.bDataset = "Type:";
            page_header.bFile = "Version";
            page_header.vTime = "&nbsp;";
            page_header.vDate = strGroup;
            // The ID is shown in hex without padding plus "h", so 0x1F4 reads "1F4h", while file
            // names pad it to four digits.
            page_header.vUser = runtimeField.ID.ToString("X") + "h";
            page_header.vSoftware = runtimeField.yNum.ToString();
            page_header.vDataset = runtimeField.zTypes.ToString();
            page_header.vVersion = runtimeField.xNum.ToString();
            page_header.vFile = runtimeVersion.ToString();
            page_header.HelpLinkImageSource = "../images/back.gif";
            page_header.HelpLinkRef = ResourceReportFilenames.FilenamePageRuntimeData;
            page_header.MainTitle = " " + sN;
            page_header.MainAnker = "Runtime";
            page_header.MainTitleImageSource = "../images/" + ResourceReportFilenames.FilenameImagehlRuntime;

            //Seiten Header für HTMl

            StringBuilder TT = new StringBuilder("");
            TT.Append(HTMLWriter.TagTable(100, 10));
            TT.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
            TT.Append(HTMLWriter.TagTableTD(30));
            TT.Append(HTMLWriter.TagLink(page_header.HelpLinkRef, page_header.HelpLinkImageSource, "back", 0)); // Index
            TT.Append(HTMLWriter.TagTableTDEnd());
            TT.Append(HTMLWriter.TagTableTD());
            TT.Append(HTMLWriter.TagName(page_header.MainAnker, HtmlStyle.Normal, page_header.MainTitle));
            TT.Append(HTMLWriter.TagTableTDEnd());
            TT.Append(HTMLWriter.TagTableTREnd());
            TT.Append(HTMLWriter.TagTableEnd());
            TT.Append(HTMLWriter.TagBR());
            TT.Append(HTMLWriter.TagTable());
            TT.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
            TT.Append(HTMLWriter.TagTableTD());
            TT.Append(HTMLWriter.TagImg(page_header.MainTitleImageSource));
            TT.Append(HTMLWriter.TagTableTDEnd());
            TT.Append(HTMLWriter.TagTableTD(HtmlStyle.StartpageHeader, 110));
            // The label column and the value column line up only through their matching order of
            // <br>-separated lines. Adding or moving a line in one column needs the same change in
            // the other.
            TT.Append(HTMLWriter.Text(page_header.bDate + page_header.bTime + "<br>" +
                                               page_header.bUser + "<br>" +
                                               page_header.bVersion + "<br>" +
                                               page_header.bSoftware + "<br>" +
                                               page_header.bDataset + "<br>" +
                                               page_header.bFile));
            TT.Append(HTMLWriter.TagTableTDEnd());
            TT.Append(HTMLWriter.TagTableTD(HtmlStyle.StartpageHeadervalue));
            TT.Append(HTMLWriter.Text(page_header.vDate + page_header.vTime + "<br>" +
                                               page_header.vUser + "<br>" +
                                               page_header.vVersion + "<br>" +
                                               page_header.vSoftware + "<br>" +
                                               page_header.vDataset + "<br>" +
                                               page_header.vFile));
            TT.Append(HTMLWriter.TagTableTDEnd());
            TT.Append(HTMLWriter.TagTableEnd());
            // The header ends with a horizontal rule, which separates it from the navigation and
            // tab control added after it.
            TT.Append("<hr color=#000099><BR>");
            strPageCode = TT.ToString();

            return strPageCode;
        }

        /// <summary>
        /// Erstell ein table für BD
        /// </summary>
        /// <param name="runtimeField">die BD Faktoren</param>
        /// <param name="runtimeVersion">die Version des BDdaten</param>
        /// <param name="optionalHTML">HTML code</param>
        /// <returns>HTML code</returns>
        private string CreateHTMLCodeRuntimePageHeader(RuntimeDataField runtimeField, int runtimeVersion, string optionalHTML)
        {
            // This overload puts the single-argument header on the left and optionalHTML on the
            // right of a two-cell table. It then appends a second rule line, so the result
            // contains two <hr> lines.
            StringBuilder HTMLcode = new StringBuilder("");


            HTMLcode.Append("<table width='100%'>");
            HTMLcode.Append("<tr>");
            HTMLcode.Append("<td>");
            HTMLcode.Append(CreateHTMLCodeRuntimePageHeader(runtimeField, runtimeVersion));
            HTMLcode.Append("</td><td>&nbsp;</td><td>");
            HTMLcode.Append(optionalHTML);
            HTMLcode.Append("</td></tr></table>");
            HTMLcode.Append("<hr color=#000099><BR>");
            return HTMLcode.ToString();
        }

    }
}
