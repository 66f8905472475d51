/*
 * Builds the runtime-data section of an HTML report for an ECU file: a status header, an overview
 * page whose menu groups fields by group number, and a table page plus a chart page for each shown
 * field. CreatePage drives it: it builds the status table, wraps it in the page header, then has
 * CreateRuntimeContent fill strHTMLCodeContent before the overview page is written.
 * CreateRuntimeContent makes two passes over the fields: first a complete per-group catalogue,
 * then CreateRuntimePage for each field, which uses that catalogue for navigation and writes the
 * field's two files. Labels, units and field names come from the XML reader chosen in the
 * constructor, keyed by the field ID in four-digit hex.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO;
using dotnetCHARTING;
using System.Windows.Forms;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Reader for per-field labels, units and display names, looked up under "BDdata" with the
        /// node "Id" plus the ID as four uppercase hex digits. It is fixed once per instance by the
        /// language setting.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;

        #region ############ Construction #############
        /// <summary>
        /// Sets the report folder and the overview page file inside it, then picks the German XML
        /// file when the language setting's text is exactly "de". Every other value gets the
        /// English file.
        /// </summary>
        public ReportPageRuntime(String path)
        {
            base.strPathHTMLReport = path;
            base.strFilenamePage = Path.Combine(base.strPathHTMLReport, ResourceReportFilenames.FilenamePageRuntimeData);
            String lang =Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            if (lang == "de")
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            else
                xmlTextaccessBDaxels = new VALLAREX.BasicApplicationLayer.IO.XML.XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
        }
        #endregion ############ Construction #############

        #region ########### CreatePage ##############
        /// <summary>
        /// Steps run in a fixed order: the header generator is created first, the status table is
        /// built and wrapped by it, and only then is the content produced and the page written. Any
        /// exception is logged and returned as a PageIOError result with its message; nothing is
        /// rethrown. CreateRuntimeContent catches its own errors, so a failure there still yields a
        /// written page and a valid result.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {

            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.RuntimeData, dataObject);
                // strHTMLCodeHeader first holds the bare status table and is then replaced by the
                // header tab that contains it.
                strHTMLCodeHeader = CreateRuntimeStatusCode(dataObject.RuntimeData.Version, dataObject.RuntimeData.DataIsValid);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeHeader);
                CreateRuntimeContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                ReportPageResult rpr = new ReportPageResult();
                rpr.ResultIsValid = true;
                return rpr;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                ReportPageResult rpr = new ReportPageResult();
                rpr.PageState = ReportPageState.PageIOError;
                rpr.Message = ex.Message.ToString();
                rpr.ResultIsValid = false;
                return rpr;
            }
        }
        #endregion ################# CreatePage ################
#region ################ RunTime-Status #######################
        /// <summary>
        /// Returns a small table with a state image and the supervisor mode and data version text.
        /// Example: valid data, supervisor off, version 7 gives "OFF", "7" and the warning image.
        /// Version 8 or supervisor on switches to the info image. Invalid data shows "n.a." for
        /// both values with the warning image, whatever the settings.
        /// </summary>
        private string CreateRuntimeStatusCode(int BDataVersion, bool DataIsOk)
        {
            string strVersion = "";
            string strAccessMode = "";
            string ImgName = "Scourcer_Achtung.gif";
            if (DataIsOk)
            {
                strVersion = BDataVersion.ToString();
                if (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode)
                    strAccessMode = "ON";
                else
                    strAccessMode = "OFF";
                // Supervisor mode alone is enough for the info image, even when the version is
                // below 8.
                if ((Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode) || (BDataVersion >= 8))
                    ImgName = "EOL_Info.gif";
            }
            else
            {
                strAccessMode = "n.a.";
                strVersion = "n.a.";
            }
            ImgName = Path.Combine(strPathHTMLImages, ImgName);

            StringBuilder sb = new StringBuilder();
            sb.Append("<table>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("<img src='File:///" + ImgName + "' alt='Runtime State' />");
            sb.Append("</td><td>&nbsp;</td>");
            sb.Append("<td  class='comment01'>");
            sb.Append("Administator-Mode:&nbsp;" + strAccessMode + "<br>Runtime-Version:&nbsp;&nbsp;&nbsp;&nbsp;" + strVersion );
            sb.Append("</td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            return sb.ToString();
        }
#endregion ############## RunTime-Status #######################

#region ############# CreateRuntimeContent ####################
        ///**********************************************
        ///Creates the runtime content for the report (content without navigation  header footer)
        ///**********************************************
        private void CreateRuntimeContent(KWP_DIWA5H_ECUFile dataObject)
        {
            // The catalogue pass must finish before any single page is built, because each page's
            // navigation links to every catalogued field of its group. Both passes use the same
            // filter, so the catalogue and the pages cover the same fields. A field passes when it
            // is valid and access is permitted, and either the data version is 8 or higher, the
            // field is flagged ShowInVersionSmallerEight, or supervisor mode is on. Example:
            // version 7, unflagged field, supervisor off is skipped; with supervisor on it is
            // kept. Supervisor mode never overrides validity or permission.
            try
            {
                ////runtime Fields are grouped by marker and displayed in the order as they are stored in the aladin-file
                Dictionary<int, List<RuntimePageInfo>> dicMenu = new Dictionary<int, List<RuntimePageInfo>>();
                // Maps group number to catalogue entries in the order the fields are enumerated;
                // it is handed to every single page for navigation.
                Dictionary<int, List<RuntimePageInfo>> dicMenuCatalogue = new Dictionary<int, List<RuntimePageInfo>>();
                if (dataObject.RuntimeData.DataIsValid )
                {
                    #region Preparation: Generation of  index dictionary needs to be done before creating single runtime pages (creation of links in these pages)
                    RuntimeDataManager runtimeMng = new RuntimeDataManager();

                    RuntimePageInfo rpiE200pg;

                    // RuntimeUpdateForReport is called again for every field in the second pass;
                    // the filter checks use its returned field.
                    foreach (RuntimeDataField rdfld in dataObject.RuntimeData.DataFields.Values)
                    {
                        RuntimeDataField runtimeField;
                        runtimeField = runtimeMng.RuntimeUpdateForReport(rdfld);
                        if ((runtimeField.DataIsValid) && (runtimeField.AccessPermitted) && ((!(dataObject.RuntimeData.Version < 8 && !runtimeField.ShowInVersionSmallerEight))
                                                                                || (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode)))
                        {
                            RuntimePageInfo rpi = new RuntimePageInfo();
                            // Catalogue entries take the ID and raw FieldName from the input
                            // field, not the XML display name used in the menu.
                            rpi.fieldKey = rdfld.ID;
                            rpi.fieldName = rdfld.FieldName;
                            // Builds an absolute path without extension. ID 26 gives
                            // "Runtime_ID_001A", because X4 pads to at least four uppercase hex
                            // digits.
                            rpi.Link = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4"));
                            rpi.IsReleased = true;
                            // The first field seen in a group creates that group's list; later
                            // fields are appended, so the order within a group follows the
                            // enumeration.
                            if (dicMenuCatalogue.ContainsKey(runtimeField.Group))
                            {
                                dicMenuCatalogue[runtimeField.Group].Add(rpi);
                            }
                            else
                            {
                                dicMenuCatalogue.Add(runtimeField.Group, new List<RuntimePageInfo>());
                                dicMenuCatalogue[runtimeField.Group].Add(rpi);
                            }
                        }
                    }
                    #endregion ############# Creation of catalogue  ##################################

                    #region Create single page menus
                    foreach (RuntimeDataField rdfld in dataObject.RuntimeData.DataFields.Values)
                    {
                        RuntimeDataField runtimeField;
                        runtimeField = runtimeMng.RuntimeUpdateForReport(rdfld);
                        if ((runtimeField.DataIsValid) && (runtimeField.AccessPermitted) && ((!(dataObject.RuntimeData.Version < 8 && !runtimeField.ShowInVersionSmallerEight))
                                                                                || (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode)))
                        {
                            // CreateRuntimePage writes both files for every filtered field. Only
                            // fields for which it rendered at least one table (IsReleased) get a
                            // menu entry, so a page can exist without being linked from the menu.
                            RuntimePageInfo rpi = CreateRuntimePage(runtimeField, dataObject.RuntimeData.Version, dicMenuCatalogue);
                            if (rpi.IsReleased)
                            {
                                if (dicMenu.ContainsKey(runtimeField.Group))
                                {
                                    dicMenu[runtimeField.Group].Add(rpi);
                                }
                                else
                                {
                                    dicMenu.Add(runtimeField.Group, new List<RuntimePageInfo>());
                                    dicMenu[runtimeField.Group].Add(rpi);
                                }
                            }
                            
                        }
                    }
                    #endregion ############# Create single page menus ######################################

                    #region Insert the E200 menu (toh's and Ap's are connected only to this menu) and display it only if any ToH CurSpe or AP exists
                   

                    // The E200 entry is added only when the call returns non-null and the security
                    // manager grants the NextServiceInterval service. It is stored under key 99 as
                    // its own one-item group.
                    rpiE200pg = CreateRuntimeContentE200(dataObject);
                    if ((rpiE200pg != null) && objSecurityManager.AccessReportingService(ALADINReportingService.NextServiceInterval))
                    {
                        dicMenu.Add(99, new List<RuntimePageInfo>());
                        dicMenu[99].Add(rpiE200pg);
                    }

                    #endregion Insert the E200 menu (toh's and Ap's are connected only to this menu) and display it only if any ToH CurSpe or AP exists

                    #region desplay the menu in HTML
                    // An empty menu means no field produced a table. It shows the
                    // InvalidRuntimeData message with the info image; invalid ECU data shows the
                    // same message with the attention image.
                    if (dicMenu.Count > 0)
                        strHTMLCodeContent = CreateMenu(dicMenu);
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Stand).ToString();
                    #endregion
                }
                else
                    //runtime data the from ecu is not valid
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Stand).ToString();

            }
            catch (Exception ex)
            {
                // Errors are turned into an ErrorStatusEvaluation message as the page content, so
                // CreatePage still writes the overview page.
                objLogger.Log(ex);
                //something failed: error message in the page, but not finish the program
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Stand).ToString();
            }
        }

        /// <summary>
        /// Each group becomes a framed block: a title row, a thin spacer row, one row per entry, a
        /// bottom frame row and an empty separator row. The second column's rowspan is 3 plus the
        /// entry count to cover the title, spacer, entries and bottom row. Example: 2 entries give
        /// rowspan 5.
        /// </summary>
        private String CreateMenu(Dictionary<Int32, List<RuntimePageInfo>> MenuList)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<div>");
            sb.Append("  <table style=\"width: 100%\" cellspacing=\"0\" >  ");

            string strHeight = "3px";
            // This 1x1 transparent image fills the cells of the 3px rows so those cells are not
            // left empty.
            string imgEmpty = "<img alt='trans' height='1' src='../images/transparent.png' width='1'>";
            foreach (int k in MenuList.Keys)
            {
                sb.Append("<tr>");
                sb.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                // Because of this rowspan, the spacer, entry and bottom rows of the group leave
                // out the second column's cell.
                sb.Append("<td  style=\"width: 12px\" rowspan='" + (3 + MenuList[k].Count).ToString() + "' >&nbsp;</td>");
                sb.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                sb.Append("<td  class='FrameTopLeft' style=\"width: 11px\" >&nbsp;</td>");
                // The title text is fetched for key "BDGroup" plus the group number, such as
                // "BDGroup99" for the E200 entry.
                sb.Append("<td  class='FrameTopMid' colspan=\"3\">" + rm.GetString("BDGroup" + k.ToString()) + "</td>");
                sb.Append("<td  class='FrameTopRight'  style=\"width: 28px\">&nbsp;</td>");
                sb.Append("<td> &nbsp;</td></tr>");

                sb.Append("<tr  height='" + strHeight + "'>");
                sb.Append("<td style=\"width: 20px;\" >" + imgEmpty + "</td>");
                sb.Append("<td style=\"width: 20px;\" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameMidLeft' style=\"width: 11px;\" >" + imgEmpty + "</td>");
                sb.Append("<td style=\"width: 8px;\" >" + imgEmpty + "</td>");
                sb.Append("<td style=\"width: 15px;\" >" + imgEmpty + "</td>");
                sb.Append("<td style=\"width: 95%;\" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameMidRight ' style=\"width:  28px;\" >" + imgEmpty + "</td>");
                sb.Append("<td style=\"\">" + imgEmpty + "</td>");
                sb.Append("</tr>");

                // Every entry row links to its page with the field name as text and a tooltip of
                // "ID_" plus the key in decimal, while file names use hex.
                foreach (RuntimePageInfo mi in MenuList[k])
                {
                    sb.Append("<tr>");
                    sb.Append("<td style=\"width: 20px\" >&nbsp;</td>");
                    sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                    sb.Append("<td class='FrameMidLeft' style=\"width: 11px\" >&nbsp;</td>");
                    sb.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
                    sb.Append("<td style=\"width: 15px \" >");
                    sb.Append("<img alt='arrow' border=\"0\" height=\"15\" src=\"../images/index.gif\" width=\"15\"></td>");
                    sb.Append("<td  style=\"width: 95%\">");
                    sb.Append("<a href=" + mi.Link + " title= ID_" + mi.fieldKey.ToString() + " > " + mi.fieldName + " </a>");
                    sb.Append("</td>");
                    sb.Append("<td class='FrameMidRight ' style=\"width:  28px\" >&nbsp;</td>");
                    sb.Append("<td >&nbsp;</td>");
                    sb.Append("</tr>");
                }
                sb.Append("<tr  height='" + strHeight + "'>");
                sb.Append("<td style=\"width: 20px \" >" + imgEmpty + "</td>");
                sb.Append("<td style=\"width: 20px \" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameBottomLeft'  style=\"width: 11px \" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameBottomMid'   style=\"width: 8px  \" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameBottomMid'   style=\"width: 15px \" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameBottomMid'   style=\"width: 95%\" >" + imgEmpty + "</td>");
                sb.Append("<td class='FrameBottomRight' style=\"width:  28px\" >" + imgEmpty + "</td>");
                sb.Append("<td >" + imgEmpty + "</td>");
                sb.Append("</tr>");

                //empty row
                sb.Append("<tr>");
                sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                sb.Append("<td style=\"width: 12px \" >&nbsp;</td>");
                sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                sb.Append("<td style=\"width: 11px \" >&nbsp;</td>");
                sb.Append("<td colspan=\"3\" >&nbsp;</td>");
                sb.Append("<td style=\"width: 28px\">&nbsp;</td>");
                sb.Append("</tr>");
            }

            //empty lines to finish the frame on the bottom
            sb.Append("<tr>");
            sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 12px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 11px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 15px \" >&nbsp;</td>");
            sb.Append("<td style=\"width: 95%\" >&nbsp;</td>");
            sb.Append("<td style=\"width:  28px\" >&nbsp;</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("</tr>");
            //end
            sb.Append("</table></div>");

            return sb.ToString();
        }

        ///******************************************
        /// Creates the runtime pages and returns the HTML link for the menu and also parts of the HTML page stored in a structure 
        ///******************************************
        private RuntimePageInfo CreateRuntimePage(RuntimeDataField runtimeField, Int32 RuntimeVersion, Dictionary<Int32, List<RuntimePageInfo>> NaviList)
        {            
            // Produces two files per field, a table page and a chart page. They share the header,
            // and each has its own navigation variant and a tab control marking itself as current.
            // disp becomes true only when an X or Y table is rendered, and it decides whether the
            // field is listed in the menu.
            bool disp = false;
            string strHTMLCode = "";
            string strHTMLCodeChart = "";

            // Example for ID 26: "Runtime_ID_001A.htm" and "Runtime_ID_001A_Charting.htm" in the
            // report folder.
            string strLinkHTMLPage = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm");
            string strLinkHTMLPageChart = Path.Combine(strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm");

            strHTMLCode = CreateHTMLCodeRuntimePageHeader(runtimeField, RuntimeVersion);
            strHTMLCodeChart = strHTMLCode;

            // Index 0 of the returned navigation is for the table page, index 1 for the chart
            // page.
            string[] strNavigation = CreateHTMLCodeRuntimePageNavigation(runtimeField, NaviList);
            strHTMLCode = strHTMLCode + strNavigation[0] + "<br>";
            strHTMLCodeChart = strHTMLCodeChart + strNavigation[1] + "<br>";

            //tabcontrol insert
            string strTableTabpages = rm.GetString("BD_Table");
            string strChartTabpages = rm.GetString("BD_Diagram");

            HTMLTabPage pagetable = new HTMLTabPage();
            pagetable.Name = strTableTabpages;
            pagetable.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm";


            HTMLTabPage pagediagram = new HTMLTabPage();
            pagediagram.Name = strChartTabpages;
            pagediagram.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm";
          
            List<HTMLTabPage> lst = new List<HTMLTabPage>();

            // The same two tab objects serve both pages. Each TabControl result is converted to a
            // string at once, so flipping Current afterwards does not change the table page's
            // markup.
            pagetable.Current = true;
            pagediagram.Current = false;

            lst.Add(pagetable);
            lst.Add(pagediagram);
            strHTMLCode = strHTMLCode + HTMLWriter.TabControl(lst).ToString();
            // Clearing the list lets the second call receive exactly the two tabs again instead of
            // four.
            lst.Clear();

            pagetable.Current = false;
            pagediagram.Current = true;

            lst.Add(pagetable);
            lst.Add(pagediagram);
            strHTMLCodeChart = strHTMLCodeChart + HTMLWriter.TabControl(lst).ToString();

            long[,] X_Val = null;
            long[,] Y_Val = null;

            string LabelField = "";
            string[] LabelFieldArray = null;
            string strUnit = "";
            string[] FormatedFieldX = null;
            string[] FormatedFieldY = null;

            // X values are collected when XCollect is 1 or the field is in group 10. The table is
            // built only if the XML holds a label list and its semicolon-separated count equals
            // xNum. Example: "0;10;20" with xNum 3 renders; with xNum 4 no table and disp stays
            // unchanged. X_Val is still passed to the chart.
            if (runtimeField.XCollect == 1 || runtimeField.Group == 10)
            {
                X_Val = RuntimeHelpers.GetXcollect(runtimeField);
                LabelField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                strUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");
                if (LabelField != "?")
                {
                    LabelFieldArray = new string[LabelField.Split(';').Length];
                    LabelFieldArray = LabelField.Split(';');
                    if (LabelFieldArray.Length == runtimeField.xNum)
                    {
                        LabelFieldArray = RuntimeHelpers.FormatUnits(LabelFieldArray, strUnit);
                        // FormatedFieldX stays null unless the labels matched, and the chart
                        // receives it that way.
                        FormatedFieldX=LabelFieldArray;
                        // The true, false flags mark this as the X-axis table.
                        strHTMLCode = strHTMLCode + CreateHTMLCodeRuntimePageTable(runtimeField, X_Val, true, false, LabelFieldArray, strUnit);
                        disp = true;
                    }
                }
                
            }
            
            // The Y axis repeats the X logic against yNum and overwrites LabelField and strUnit,
            // and its table is preceded by a line break.
            if (runtimeField.YCollect == 1)
            {
                Y_Val = RuntimeHelpers.GetYcollect(runtimeField);
                LabelField = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                strUnit = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");
                if (LabelField != "?")
                {
                    LabelFieldArray = new string[LabelField.Split(';').Length];
                    LabelFieldArray = LabelField.Split(';');
                    if (LabelFieldArray.Length == runtimeField.yNum)
                    {
                        LabelFieldArray = RuntimeHelpers.FormatUnits(LabelFieldArray, strUnit);
                        FormatedFieldY = LabelFieldArray;
                        strHTMLCode = strHTMLCode + "<br>" + CreateHTMLCodeRuntimePageTable(runtimeField, Y_Val, false, true, LabelFieldArray, strUnit);
                        disp = true;
                    }
                }
                
            }
            // The chart is always built and both files are always written, even when no table was
            // rendered; X_Val, Y_Val and the formatted labels may be null here.
            strHTMLCodeChart = strHTMLCodeChart + CreateHTMLCodeRuntimeDiagramCharting(runtimeField, runtimeField.Values, X_Val, Y_Val, FormatedFieldX, FormatedFieldY);
            WriteRuntimePage(strLinkHTMLPage, strHTMLCode);
            WriteRuntimePage(strLinkHTMLPageChart, strHTMLCodeChart);

            RuntimePageInfo rpi = new RuntimePageInfo();
            rpi.fieldKey = runtimeField.ID;
            // The menu shows the XML display name ("???" if absent) and a relative .htm link,
            // unlike the catalogue's absolute path from FieldName.
            rpi.fieldName =xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");
            rpi.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm";
            rpi.IsReleased = disp;
            return rpi;
        }

        #region ################# Creating Page Content #######################
        /// <summary>
        /// Renders a blue title row with a back link to the overview page and the field's display
        /// name, then a black info table. Its left cell lists the labels and its right cell the
        /// values, each joined by line breaks in the same order. The pairs are matched by position,
        /// not by the header property names: bVersion "Dimension X:" pairs with vVersion = xNum,
        /// bSoftware "Dimension Y:" with yNum, bDataset "Type:" with zTypes, and bFile with the
        /// data version.
        /// </summary>
        private string CreateHTMLCodeRuntimePageHeader(RuntimeDataField runtimeField, Int32 runtimeVersion)
        {
            string html = "";

            #region Create Format config
            PageHeaderTab headerConfig;
            headerConfig = new PageHeaderTab();

            //tabs
            HtmlTabField[,] tabNavi = new HtmlTabField[1, 2];

            string strFieldName = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");


            string strGroupe = "";
            strGroupe = rm.GetString("BDGroup" + runtimeField.Group.ToString());

            #region Black header: Perepare Tab Content (FlashFrame - Left side)
            headerConfig.bDate = "Group:";
            headerConfig.bTime = "&nbsp;";
            headerConfig.bUser = "ID:";
            headerConfig.bVersion = "Dimension X:";
            headerConfig.bSoftware = "Dimension Y:";
            headerConfig.bDataset = "Type:";
            headerConfig.bFile = "Version";
            #endregion

            #region Black header: Prepare Tab Content (FlashFrame - Right side)
            headerConfig.vTime = "&nbsp;";
            headerConfig.vDate = strGroupe;
            // Unpadded hex with an "h" suffix, so ID 26 shows as "1Ah" here, unlike the padded
            // file names.
            headerConfig.vUser = runtimeField.ID.ToString("X") + "h";
            headerConfig.vSoftware = runtimeField.yNum.ToString();
            headerConfig.vDataset = runtimeField.zTypes.ToString();
            headerConfig.vVersion = runtimeField.xNum.ToString();
            headerConfig.vFile = runtimeVersion.ToString();

            #endregion

            #region Blue header: Prepare Tab Content
            headerConfig.HelpLinkImageSource = "../images/back.gif";
            // The back link target is the overview page's bare file name, which resolves next to
            // the field pages in the report folder.
            headerConfig.HelpLinkRef = ResourceReportFilenames.FilenamePageRuntimeData;
            headerConfig.MainTitle = " " + strFieldName;
            headerConfig.MainAnker = "Runtime";
            headerConfig.MainTitleImageSource = "../images/" + ResourceReportFilenames.FilenameImagehlRuntime;
            #endregion ############ Create Header Config Data
            #endregion Create Format config


            #region Create HTML Code
            StringBuilder sb = new StringBuilder("");
            // Create Blue Header ...
            sb.Append(HTMLWriter.TagTable(100, 10));
            //..... with change back link
            sb.Append(HTMLWriter.TagTableTR(Alignment.None, Valignment.Baseline));
            sb.Append(HTMLWriter.TagTableTD(30));
            sb.Append(HTMLWriter.TagLink(headerConfig.HelpLinkRef, headerConfig.HelpLinkImageSource, "back", 0));
            sb.Append(HTMLWriter.TagTableTDEnd());
            //..... with title and additional information
            sb.Append(HTMLWriter.TagTableTD());
            sb.Append(HTMLWriter.TagName(headerConfig.MainAnker, HtmlStyle.Stand, headerConfig.MainTitle));
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTREnd());
            sb.Append(HTMLWriter.TagTableEnd());

            // Create black header 
            sb.Append(HTMLWriter.TagBR());
            sb.Append(HTMLWriter.TagTable());
            //.... with small icon in regular html because there is no valign in the ax format
            sb.Append(HTMLWriter.TagTableTR(Alignment.None, Valignment.Top));
            sb.Append(HTMLWriter.TagTableTD());
            sb.Append(HTMLWriter.TagImg(headerConfig.MainTitleImageSource));
            sb.Append(HTMLWriter.TagTableTDEnd());

            //.... and descript parameter name
            sb.Append(HTMLWriter.TagTableTD((HtmlStyle)(HtmlStyle.Verdana_10_Blau| HtmlStyle.Margin), 110));
            // This sequence must stay in step with the values line below, or labels and values
            // will no longer align row for row.
            sb.Append(HTMLWriter.Text(headerConfig.bDate + headerConfig.bTime + "<br>" + headerConfig.bUser + "<br>" + headerConfig.bVersion + "<br>" + headerConfig.bSoftware + "<br>" + headerConfig.bDataset + "<br>" + headerConfig.bFile));
            sb.Append(HTMLWriter.TagTableTDEnd());

            //.... and the values
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.Verdana_10_Black));
            // vTime is "&nbsp;" and is joined directly after the group name, mirroring bTime after
            // "Group:".
            sb.Append(HTMLWriter.Text(headerConfig.vDate + headerConfig.vTime + "<br>" + headerConfig.vUser + "<br>" + headerConfig.vVersion + "<br>" + headerConfig.vSoftware + "<br>" + headerConfig.vDataset + "<br>" + headerConfig.vFile));
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableEnd());

            // Create a nice delimter between header and content
            sb.Append("<hr color=#000099><BR>");

            html = sb.ToString();
            #endregion Create HTML Code
            return html;
        }

        /// <summary>
        /// Places the standard header in the left cell and the given HTML in the right cell of a
        /// full-width table, then appends another blue rule after the table.
        /// </summary>
        private string CreateHTMLCodeRuntimePageHeader(RuntimeDataField runtimeField, Int32 runtimeVersion, String optionalHTML)
        {
            StringBuilder sb = new StringBuilder("");
            sb.Append("<table width='100%'>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append(CreateHTMLCodeRuntimePageHeader(runtimeField,runtimeVersion));
            sb.Append("</td><td>&nbsp;</td><td>");
            sb.Append(optionalHTML);
            sb.Append("</td></tr></table>");
            // Create a nice delimter between header and content
            sb.Append("<hr color=#000099><BR>");
            return sb.ToString();
        }
       
        
                #endregion ############ Creating Page Content ###########################
#endregion ############ CreateRuntimeContent ##################


    }
}
