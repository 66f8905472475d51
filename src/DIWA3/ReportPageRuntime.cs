/*
 * Generates the runtime-data section of an HTML report: one menu page, plus a table page and a
 * chart page for every runtime field that passes the validity, permission and version filters.
 * CreatePage drives the work: it builds the header, calls CreateRuntimeContent and writes the menu
 * page. CreateRuntimeContent walks the fields twice. The first pass collects a group-keyed
 * navigation list; the second calls CreateRuntimePage for each field, which writes both pages and
 * reports whether the field belongs in the menu. The navigation list has to be complete before the
 * second pass, because each page's navigator links to neighbouring fields and groups. Field names,
 * axis labels and units come from a language-specific XML file chosen in the constructor; group
 * titles and messages come from the resource manager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Resources;

using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Reader for the language-specific XML description file. It supplies each field's display
        /// name ("L"), axis labels and units, looked up under the node "Id" plus the four-digit hex
        /// field ID.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;

        /// <summary>
        /// path is the report output folder. Every runtime page file and every navigation link is
        /// built from it with Path.Combine.
        /// </summary>
        public ReportPageRuntime(string path)              
		{
            // Resource manager for localized strings: group titles ("BDGroup" plus group number),
            // tab names and error messages.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter",
                                               System.Reflection.Assembly.GetAssembly(typeof(VALLAREX.Localization.Resources.Reporter)));
            

            this.strPathHTMLReport = path;
            // The menu page written by CreatePage goes to this file inside the report folder.
            this.strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageRuntimeData);

            // Only the exact value "de" selects the German description file; any other language
            // setting falls back to the English file.
            String language = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            if (language == "de")
            {
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            }
            else
            {
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
            }
		}

		#region ---- public methods ------------------------------------------------

        /// <summary>
        /// This method creates the html code for the runtime data report page.
        /// The header is created by the page header generator, the content
        /// (menu and one page per runtime field) by the methods of this class.
        /// </summary>
        /// <param name="dataObject"> ECU file with the runtime data </param>
        /// 
        public ReportPageResult CreatePage(VALLAREX.DiagnosticLayer.ECUFile.KWP_DIWA3_E310_ECUFile dataObject)
		{
			// CreateRuntimeContent handles its own exceptions, so this handler mainly catches
			// failures from the header generator or from writing the menu page; both are reported
			// as PageIOError with the exception message.
			try
			{  
              objPageHeaderGen = new ReportPageHeaderGenerator(VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.RuntimeData, dataObject);
              // The header HTML is stored in the inherited field strHTMLCodeHeader; the content
              // comes from the next call.
              strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(); 

              // Fills strHTMLCodeContent and writes the per-field pages as a side effect, so it
              // must run before the menu page is written.
              CreateRuntimeContent(dataObject);      
              WriteHTMLPage(strFilenamePage, strHTMLCodeContent,"",JSEndCodeForHeader);      
            
			    // PageState is not set on success; only ResultIsValid marks the outcome.
			    ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.ResultIsValid = true;
				return objPageResult;
			}
			catch (Exception ex)
			{
                objLogger.Log(ex);

				ReportPageResult objPageResult = new ReportPageResult();
                objPageResult.PageState = ReportPageState.PageIOError;
                objPageResult.Message = ex.Message.ToString();
				objPageResult.ResultIsValid = false;
				return objPageResult;
			}
		}

        #endregion

		#region ---- HTML-Code generating routines -------------------------------

        /// <summary>
        /// Builds the menu HTML into strHTMLCodeContent. Along the way it writes two HTML files per
        /// accepted field. Any exception is logged and replaced by the "ErrorStatusEvaluation"
        /// message, so the caller always gets some content.
        /// </summary>
        private void CreateRuntimeContent(VALLAREX.DiagnosticLayer.ECUFile.KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // MenuList holds only fields whose page came back released. NaviList holds every
                // field that passed the filters, so navigation can also reach pages that are not
                // listed in the menu.
                Dictionary<Int32, List<RuntimePageInfo>> MenuList = new Dictionary<Int32, List<RuntimePageInfo>>();
                Dictionary<Int32, List<RuntimePageInfo>> NaviList = new Dictionary<Int32, List<RuntimePageInfo>>();
          
                // If the runtime block as a whole is invalid, no field pages are written and only
                // the attention message is shown.
                if (((ECUField)dataObject.RuntimeData).DataIsValid)
                {
                    
                    RuntimeDataManager runtimeManager = new RuntimeDataManager();

                    #region create Navi list

                    // First pass: collects navigation entries only and writes no files.
                    // CreateRuntimePage needs the full NaviList to compute previous and next
                    // links.
                    foreach (RuntimeDataField field in dataObject.RuntimeData.DataFields.Values)
                    {
                        // The field is refreshed through RuntimeUpdateForReport before its flags
                        // are checked; the second pass repeats this call for the same field.
                        RuntimeDataField runtieField = runtimeManager.RuntimeUpdateForReport(field);

                        if (!runtieField.DataIsValid) continue;
                        if (!runtieField.AccessPermitted) continue;

                        // For runtime data below version 8, a field is skipped unless it is
                        // flagged ShowInVersionSmallerEight or supervisor mode is on. Example:
                        // version 7, flag false, supervisor off means the field is skipped.
                        if ((dataObject.RuntimeData.Version < 8) && (!runtieField.ShowInVersionSmallerEight)
                            && (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode == false))
                            continue;

                        //Navi
                        RuntimePageInfo pageInfo = new RuntimePageInfo();
                        // The navigation code reads only fieldKey from these entries and builds
                        // its own file paths, so Link here has no ".htm" and is not used for
                        // navigation.
                        pageInfo.fieldKey = field.ID;
                        pageInfo.fieldName = field.FieldName;
                        pageInfo.Link = Path.Combine(strPathHTMLReport , "Runtime_ID_" + runtieField.ID.ToString("X4"));        
                        pageInfo.IsReleased = true;

                        // Entries are grouped by the field's Group number, in the order the fields
                        // are enumerated; a group's list is created when its first field arrives.
                        if (NaviList.ContainsKey(runtieField.Group))
                        {
                            NaviList[runtieField.Group].Add(pageInfo);
                        }
                        else
                        {
                            NaviList.Add(runtieField.Group, new List<RuntimePageInfo>());
                            NaviList[runtieField.Group].Add(pageInfo);
                        }
                    }

                    #endregion

                    #region create menu list

                    // Second pass: applies exactly the same filters as the first, so every field
                    // that gets a page also has a navigation entry.
                    foreach (RuntimeDataField field in dataObject.RuntimeData.DataFields.Values)
                    {
                        RuntimeDataField runtieField = runtimeManager.RuntimeUpdateForReport(field);

                        if (!runtieField.DataIsValid) continue;
                        if (!runtieField.AccessPermitted)continue;


                        if ((dataObject.RuntimeData.Version < 8) && (!runtieField.ShowInVersionSmallerEight)
                            && (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode == false))
                            continue;

                        // Writes the field's table and chart files whether or not it is released.
                        // IsReleased only decides whether the field appears in the menu.
                        RuntimePageInfo pageInfo = CreateRuntimePage(runtieField, dataObject.RuntimeData.Version, NaviList);

                        if (pageInfo.IsReleased)
                        {
                            if (MenuList.ContainsKey(runtieField.Group))
                            {
                                MenuList[runtieField.Group].Add(pageInfo);
                            }
                            else
                            {
                                MenuList.Add(runtieField.Group, new List<RuntimePageInfo>());
                                MenuList[runtieField.Group].Add(pageInfo);
                            }
                        }
                    }

                    // An extra entry from CreateRuntimeContentE200 is shown under group key 99,
                    // titled by the resource "BDGroup99". It appears only when it is non-null and
                    // the security manager grants the version-data reporting service.
                    RuntimePageInfo pagePinInfo = CreateRuntimeContentE200(dataObject);

                    if ((pagePinInfo != null)
                        && objSecurityManager.AccessReportingService(ALADINReportingService.BD_VERSIONDATA_ID))
                    {
                        MenuList.Add(99, new List<RuntimePageInfo>());
                        MenuList[99].Add(pagePinInfo);
                    }

                    #endregion

                    // When no field was released, an informational message replaces the menu; the
                    // attention image is used only when the whole runtime block is invalid.
                    if (MenuList.Count > 0)
                        this.strHTMLCodeContent = CreateMenu(MenuList);
                    else
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.h2).ToString();
                }
                else
                {
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.h2).ToString();                   
                }
               
            }
            catch (Exception ex2)
            {
                // Logged errors lead to a generic status-evaluation message instead of a partial
                // menu.
                objLogger.Log(ex2);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.h2).ToString();                
            }
        }

        /// <summary>
        /// Renders the menu as one outer table. Each group gets a framed box: a title row, a thin
        /// spacer row, one linked row per field, a bottom frame row and an empty separator row.
        /// Groups appear in the dictionary's enumeration order.
        /// </summary>
        private string CreateMenu(Dictionary<Int32, List<RuntimePageInfo>> MenuList)
        {
            StringBuilder pageCode = new StringBuilder();

            // Everything is appended to one StringBuilder, and the caller stores the result as the
            // page content.
            pageCode.Append("<div>  " +
                            "<table style=\"width: 100%\" cellspacing=\"0\" >" +
                        "  ");

    
            // Height of the thin spacer and bottom frame rows; their cells hold a 1x1 transparent
            // image so the rows keep that height.
            string pixelhoehe = "3px";
            string transparentImage = "<img alt='trans' height='1' src='../images/transparent.png' width='1'>";

            // One framed box per group key. The box title is the resource string "BDGroup" plus
            // the key, for example "BDGroup3" for group 3.
            foreach (Int32 groupIndex in MenuList.Keys)
            {
                pageCode.Append("<tr>");

                pageCode.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                // This 12px cell spans the title row, the spacer row, each field row and the
                // bottom row. Example: 2 fields give rowspan 3 + 2 = 5; the separator row that
                // follows lies outside the span.
                pageCode.Append("<td  style=\"width: 12px\" rowspan='" + (3 + MenuList[groupIndex].Count).ToString() + "' >&nbsp;</td>");
                pageCode.Append("<td  style=\"width: 20px\" >&nbsp;</td>");
                pageCode.Append("<td  class='FrameTopLeft' style=\"width: 11px\" >&nbsp;</td>");
                // The colspan of 3 covers the arrow, the 8px and 15px spacer columns and the wide
                // link column used by the rows below.
                pageCode.Append("<td  class='FrameTopMid' colspan=\"3\">" +
                                rm.GetString("BDGroup" + groupIndex.ToString()) + "</td>");
                pageCode.Append("<td  class='FrameTopRight'  style=\"width: 28px\">&nbsp;</td>");
                pageCode.Append("<td> &nbsp;</td></tr>");
      
                // arrow
                pageCode.Append("<tr  height='" + pixelhoehe + "'>");

                pageCode.Append("<td style=\"width: 20px;\" >" + transparentImage +
                                "</td>");
                pageCode.Append("<td style=\"width: 20px;\" >" + transparentImage + "</td>");
                // Rows inside the box have one fewer cell than the title row because the rowspan
                // cell above already fills that column.
                pageCode.Append("<td class='FrameMidLeft' style=\"width: 11px;\" >" + transparentImage +
                                "</td>");
                pageCode.Append("<td style=\"width: 8px;\" >"+ transparentImage+ "</td>");
                pageCode.Append("<td style=\"width: 15px;\" >" + transparentImage + "</td>");
                pageCode.Append("<td style=\"width: 95%;\" >" + transparentImage + "</td>");

                pageCode.Append("<td class='FrameMidRight ' style=\"width:  28px;\" >" + transparentImage +
                                "</td>");
                pageCode.Append("<td style=\"\">" + transparentImage +
                                "</td>");
                pageCode.Append("</tr>");


                // values

                foreach (RuntimePageInfo groupValue in MenuList[groupIndex])
                {
                    // One row per released field: an arrow icon followed by a link to the field's
                    // table page.
                    pageCode.Append("<tr>");

                    pageCode.Append("<td style=\"width: 20px\" >&nbsp;</td>");
                    pageCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                    pageCode.Append("<td class='FrameMidLeft' style=\"width: 11px\" >&nbsp;</td>");
                    pageCode.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
                    pageCode.Append("<td style=\"width: 15px \" >");
                    pageCode.Append("<img alt='arrow' border=\"0\" height=\"15\" src=\"../images/index.gif\" width=\"15\"></td>");
                    pageCode.Append("<td  style=\"width: 95%\">");



                    // Link is the relative file name set by CreateRuntimePage, for example
                    // "Runtime_ID_001A.htm" for ID 26. The title shows the same ID in decimal
                    // ("ID_26").
                    pageCode.Append("<a href=" + groupValue.Link + " title= ID_" + groupValue.fieldKey.ToString() + " > " + groupValue.fieldName + " </a>");
                    pageCode.Append("</td>");

                    pageCode.Append("<td class='FrameMidRight ' style=\"width:  28px\" >&nbsp;</td>");
                    pageCode.Append("<td >&nbsp;</td>");
                    pageCode.Append("</tr>");
                }

                // bottom
                pageCode.Append("<tr  height='" + pixelhoehe + "'>");
                // The bottom frame row closes the box using the FrameBottom* CSS classes.
                pageCode.Append("<td style=\"width: 20px \" >" + transparentImage +
                                               "</td>");
                pageCode.Append("<td style=\"width: 20px \" >" + transparentImage+ "</td>");
                pageCode.Append("<td class='FrameBottomLeft'  style=\"width: 11px \" >" + transparentImage +
                                               "</td>");
                pageCode.Append("<td class='FrameBottomMid'   style=\"width: 8px  \" >" + transparentImage + "</td>");
                pageCode.Append("<td class='FrameBottomMid'   style=\"width: 15px \" >" + transparentImage +
                                               "</td>");
                pageCode.Append("<td class='FrameBottomMid'   style=\"width: 95%\" >" +
                                                transparentImage + "</td>");
                pageCode.Append("<td class='FrameBottomRight' style=\"width:  28px\" >" +
                                               transparentImage + "</td>");
                pageCode.Append("<td >" +
                                               transparentImage + "</td>");

                // bottom
                pageCode.Append("</tr>");

                // row
                pageCode.Append("<tr>");
                // The empty separator row after each group box leaves space before the next group.
                pageCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                pageCode.Append("<td style=\"width: 12px \" >&nbsp;</td>");
                pageCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
                pageCode.Append("<td style=\"width: 11px \" >&nbsp;</td>");
                pageCode.Append("<td colspan=\"3\" >&nbsp;</td>");
                pageCode.Append("<td style=\"width: 28px\">&nbsp;</td>");

                // row
                pageCode.Append("</tr>");
            }


            //end
            pageCode.Append("<tr>");
            // A final empty row sets the column widths after all groups.
            pageCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            pageCode.Append("<td style=\"width: 12px \" >&nbsp;</td>");
            pageCode.Append("<td style=\"width: 20px \" >&nbsp;</td>");
            pageCode.Append("<td style=\"width: 11px \" >&nbsp;</td>");
            pageCode.Append("<td style=\"width: 8px  \" >&nbsp;</td>");
            pageCode.Append("<td style=\"width: 15px \" >&nbsp;</td>");
            pageCode.Append("<td style=\"width: 95%\" >&nbsp;</td>");
            pageCode.Append("<td style=\"width:  28px\" >&nbsp;</td>");
            pageCode.Append("<td >&nbsp;</td>");
            pageCode.Append("</tr>");


            // end of the outer table

            pageCode.Append("</table></div>");


            // If MenuList is empty, the result is an outer table holding only the final row; the
            // caller avoids this case by showing a message instead.
            return pageCode.ToString();
      }

        /// <summary>
        /// Builds the navigator bar for one field page and returns two variants: index 0 links to
        /// the table pages (".htm") and index 1 to the chart pages ("_Charting.htm"). Both
        /// navigators follow the same field order as NaviList.
        /// </summary>
        private string[] CreateHTMLCodeRuntimePageNavigation(VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField runtimeField, Dictionary<Int32, List<RuntimePageInfo>> NaviList)
        {
            // File paths for the four buttons. The variable names do not match their targets; see
            // where they are assigned below.
            string LasttGroupKey = "";
            string LastKey = "";
            string NextKey = "";
            string NextGroup = "";

            string LasttGroupKeyCharting = "";
            string LastKeyCharting = "";
            string NextKeyCharting = "";
            string NextGroupCharting = "";
            // Stays {null, null} if the field is not found in NaviList. String concatenation then
            // adds nothing, so the page gets no navigator.
            string[] returnValues = new string[2];

            int Last_Group;
            int Last_Field;   
            int Next_Field;
            int Next_Group;

            // A list of the group keys in the same enumeration order as NaviList.Keys, so a
            // group's position can be looked up and its neighbours read by index.
            List<int> aList = new List<int>(NaviList.Keys);
            int actgroup;
            int next_Group = -1;
            int last_Group = -1;


            int Groupindex = 0;
            int Fieldindex = 0;

            try
            {
                // Scans every group and field. The navigator is built only when the current
                // field's ID matches; if an ID occurs more than once, the last match wins.
                foreach (int actualGroupIndex in NaviList.Keys)
                {                    
                    // Position of the current group among the keys, used for wrap-around neighbour
                    // lookup.
                    actgroup = aList.FindIndex(delegate(int Entrie) { return Entrie == actualGroupIndex; });

                    // Groups wrap around. With keys [1,3,5]: group 1 gets previous 5 and next 3,
                    // group 5 gets previous 3 and next 1, and a single group is its own neighbour.
                    if (aList.Count == 1)
                    {
                        next_Group = aList[0];
                        last_Group = aList[0];
                    }
                    else if (actgroup == 0)
                    {
                        // With exactly two groups, both the previous and the next group are the
                        // other group.
                        next_Group = aList[actgroup + 1];
                        last_Group = aList[aList.Count - 1];
                    }
                    else if (actgroup == (aList.Count-1))
                    {
                        // The last group wraps forward to the first group; its previous group is
                        // the one before it.
                        next_Group = aList[0];
                        last_Group = aList[aList.Count - 2];
                    }
                    else
                    {
                        next_Group = aList[actgroup + 1];
                        last_Group = aList[actgroup - 1];
                    }


                    // Fieldindex is 1-based, so the field at list index i has Fieldindex i+1.
                    Groupindex++;
                    Fieldindex = 0;

                    foreach (RuntimePageInfo pageInfo in NaviList[actualGroupIndex])
                    {
                        Fieldindex++;

                        if (pageInfo.fieldKey == runtimeField.ID)
                        {

                            // vorletztes Feld und letztes Feld

                            if (NaviList[actualGroupIndex].Count == 1)
                            {
                                // Only field in its group: Last_Field is the first field of the
                                // previous group, Last_Group the last field of the previous group,
                                // and Next_Field and Next_Group are both the first field of the
                                // next group.
                                Last_Field = NaviList[last_Group][0].fieldKey;
                                Last_Group = NaviList[last_Group][NaviList[last_Group].Count - 1].fieldKey;
                                Next_Field = NaviList[next_Group][0].fieldKey;
                                Next_Group = NaviList[next_Group][0].fieldKey;

                            }
                            else if (Fieldindex == 1)
                            {
                                // First of several fields: the step back goes to the previous
                                // group's last field, the step forward to the second field of this
                                // group.
                                Last_Field = NaviList[last_Group][0].fieldKey;
                                Last_Group = NaviList[last_Group][NaviList[last_Group].Count - 1].fieldKey;
                                Next_Field = NaviList[next_Group][0].fieldKey;
                                Next_Group = NaviList[actualGroupIndex][1].fieldKey;
                            }
                            else if (Fieldindex == NaviList[actualGroupIndex].Count)
                            {
                                // Last of several fields: the step back is the field before it
                                // (list index Count-2), and the step forward goes to the next
                                // group's first field.
                                Last_Field = NaviList[last_Group][0].fieldKey;
                                Last_Group = NaviList[actualGroupIndex][NaviList[actualGroupIndex].Count - 2].fieldKey;
                                Next_Field = NaviList[next_Group][0].fieldKey;
                                Next_Group = NaviList[next_Group][0].fieldKey;
                            }
                            else
                            {
                                // Middle field: with Fieldindex 2 in [A,B,C], Last_Group is A
                                // (index 0) and Next_Group is C (index 1+1). Last_Field and
                                // Next_Field always remain the first fields of the neighbouring
                                // groups.
                                Last_Field = NaviList[last_Group][0].fieldKey;
                                Last_Group = NaviList[actualGroupIndex][Fieldindex-2].fieldKey;
                                Next_Field = NaviList[next_Group][0].fieldKey;
                                Next_Group = NaviList[actualGroupIndex][Fieldindex].fieldKey;
                            }
                            

                            // Last_Field (start of the previous group) feeds LasttGroupKey and
                            // Last_Group (previous field) feeds LastKey. Next_Field (start of the
                            // next group) feeds NextKey and Next_Group (next field) feeds
                            // NextGroup. IDs are formatted as four hex digits to match the written
                            // file names.
                            LasttGroupKey = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Last_Field.ToString("X4") + ".htm");
                            LastKey = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Last_Group.ToString("X4") + ".htm");
                            NextKey = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Next_Field.ToString("X4") + ".htm");
                            NextGroup = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Next_Group.ToString("X4") + ".htm");

                            // Same targets as above, but pointing at the chart pages, so
                            // navigation from a chart page stays on chart pages.
                            LasttGroupKeyCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Last_Field.ToString("X4") + "_Charting.htm");
                            LastKeyCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Last_Group.ToString("X4") + "_Charting.htm");
                            NextKeyCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Next_Field.ToString("X4") + "_Charting.htm");
                            NextGroupCharting = Path.Combine(strPathHTMLReport, "Runtime_ID_" + Next_Group.ToString("X4") + "_Charting.htm");


                            // Button order: previous group start, previous field, a "Navigation"
                            // label, next field, next group start. The icons match the targets,
                            // not the variable names.
                            StringBuilder navi = new StringBuilder();
                            navi.Append("<table cellspacing='0' border='0px;'>");
                            navi.Append("<tr  height='22px'>");
                            navi.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");
                            navi.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            // Links are absolute file URLs built from strPathHTMLReport.
                            navi.Append("<a href='File:///" + LasttGroupKey + " ' >");
                            navi.Append("<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");

                            navi.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            navi.Append("<a href='File:///" + LastKey + " ' >");
                            navi.Append("<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");

                            navi.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");

                            navi.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            // The NextGroup path is the next field, shown with the NextKey icon.
                            navi.Append("<a href='File:///" + NextGroup + " ' >");
                            navi.Append("<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");

                            navi.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            // The NextKey path is the start of the next group, shown with the
                            // NextGroup icon.
                            navi.Append("<a href='File:///" + NextKey + " ' >");
                            navi.Append("<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");

                            navi.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");
                            navi.Append("</tr>");
                            navi.Append("</table>");


                            // The chart-page navigator mirrors the table navigator button for
                            // button, with the "_Charting" paths.
                            StringBuilder naviCharting = new StringBuilder();
                            naviCharting.Append("<table cellspacing='0' border='0px;'>");
                            naviCharting.Append("<tr  height='22px'>");
                            naviCharting.Append("<td  class='FrameNavigatorLeft '  style='width: 22px'>&nbsp;</td>");
                            naviCharting.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            naviCharting.Append("<a href='File:///" + LasttGroupKeyCharting + " ' >");
                            naviCharting.Append("<img style='border-width: 0px;' alt='Last Group' height='16' src='../images/LastGroup.gif' width='16' ></a></td>");

                            naviCharting.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            naviCharting.Append("<a href='File:///" + LastKeyCharting + " ' >");
                            naviCharting.Append("<img alt='Last Key' style='border-width: 0px; alt='Last Key' height='16' src='../images/LastKey.gif' width='16' ></a></td>");

                            naviCharting.Append("<td class='FrameNavigatorMid ' style='width: 100px'><strong>Navigation</strong></td>");

                            naviCharting.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            naviCharting.Append("<a href='File:///" + NextGroupCharting + " ' >");
                            naviCharting.Append("<img style='border-width: 0px;' alt='Next Key' height='16' src='../images/NextKey.gif' width='16' ></a></td>");

                            naviCharting.Append("<td class='FrameNavigatorMidHover ' style='width: 22px'>");
                            naviCharting.Append("<a href='File:///" + NextKeyCharting + " ' >");
                            naviCharting.Append("<img style='border-width: 0px; alt='Next Group' height='16' src='../images/NextGroup.gif' width='16' ></a></td>");

                            naviCharting.Append("<td class='FrameNavigatorRight ' style='width: 22px'>&nbsp;</td>");
                            naviCharting.Append("</tr>");


                            naviCharting.Append("</table>");


                            // Set on each match, so the last matching field in the scan determines
                            // the result.
                            returnValues[0] = navi.ToString();
                            returnValues[1] = naviCharting.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception both navigators become empty strings, and the page is still
                // written without navigation.
                objLogger.Log(ex);
                returnValues[0] = "";
                returnValues[1] = "";
            }

            return returnValues;    
	    }

        /// <summary>
        /// Writes the two files for one field, a table page and a chart page with the same header
        /// and navigator, and returns its menu entry. The entry is released only if at least one
        /// axis table could be labelled.
        /// </summary>
        private RuntimePageInfo CreateRuntimePage(VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField runtimeField, int RuntimeVersion, Dictionary<Int32, List<RuntimePageInfo>> NaviList)
        {
            bool IsReleased = false;

            String strHTMLCode = "";
            String strHTMLCode2 = "";

            // File names use the field ID as four hex digits, for example ID 26 gives
            // "Runtime_ID_001A.htm" and "Runtime_ID_001A_Charting.htm". The navigator and menu
            // links depend on this format.
            String strFilenamePage = Path.Combine(this.strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + ".htm");
            String strFilenamePage2 = Path.Combine(this.strPathHTMLReport, "Runtime_ID_" + runtimeField.ID.ToString("X4") + "_Charting.htm");

            // The header is built once and copied into both pages.
            strHTMLCode = CreateHTMLCodeRuntimePageHeader(runtimeField, RuntimeVersion);

            strHTMLCode2 = strHTMLCode;
          
            // navigator
            string[] navi = CreateHTMLCodeRuntimePageNavigation(runtimeField, NaviList);
            // Index 0 is the table-page navigator and index 1 the chart-page navigator.
            strHTMLCode = strHTMLCode + navi[0] + "<br>";
            strHTMLCode2 = strHTMLCode2 + navi[1] + "<br>"; ;


            // create table for tabbed windows

            // declare tabbed windows 
            string tabb1 = rm.GetString("BD_Table");
            string tabb2 = rm.GetString("BD_Diagram");

            List<HTMLTabPage> liste = new List<HTMLTabPage>();
            HTMLTabPage htmlTabPage1 = new HTMLTabPage();
            htmlTabPage1.Name = tabb1;
            htmlTabPage1.Link = strFilenamePage;

            HTMLTabPage htmlTabPage2 = new HTMLTabPage();
            htmlTabPage2.Name = tabb2;
            htmlTabPage2.Link = strFilenamePage2;

            htmlTabPage1.Current = true;
            htmlTabPage2.Current = false;

            liste.Add(htmlTabPage1);
            liste.Add(htmlTabPage2);

            // The tab HTML is turned into a string here, before the Current flags are flipped
            // below, so this page keeps "Table" as the active tab.
            strHTMLCode = strHTMLCode + HTMLWriter.TabControl(liste).ToString();

            // second ...
            liste.Clear();
            // The same two tab objects are reused for the chart page with "Diagram" marked
            // current.
            htmlTabPage1.Current = false;
            htmlTabPage2.Current = true;

            liste.Add(htmlTabPage1);
            liste.Add(htmlTabPage2);

            strHTMLCode2 = strHTMLCode2 + HTMLWriter.TabControl(liste).ToString();



            // These stay null when an axis has no usable labels; the chart builder receives them
            // that way.
            long[,] xCollect = null;
            long[,] yCollect = null;

            String Labels = "";
            String[] Label = null; ;
            String Units = "";
            String[] xFormat = null;
            String[] yFormat = null;


            // create source for table tabbed window
            if ((runtimeField.XCollect == 1) || (runtimeField.Group == 10))
            {
                // The X table is built when XCollect is 1 or the field belongs to group 10.
                xCollect = RuntimeHelpers.GetXcollect(runtimeField);

                //convert BD labeling
                Labels = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                // "?" is the default returned when the XML has no entry, and it marks missing
                // labels or units.
                Units = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");

                if (Labels != "?")
                {
                    // Labels are separated by ';'. The array created first is replaced at once by
                    // the split result.
                    Label = new string[Labels.Split(';').Length];
                    Label = Labels.Split(';');

                    // The table is built only if the label count equals the field's X dimension.
                    // Example: "a;b;c" with xNum 3 gives a table; with xNum 4 there is no table
                    // and no release from X.
                    if (Label.Length == runtimeField.xNum)
                    {
                        // The formatted labels are also kept in xFormat for the chart.
                        Label = RuntimeHelpers.FormatUnits(Label, Units);

                        xFormat = Label;

                        strHTMLCode = strHTMLCode + CreateHTMLCodeRuntimePageTable(runtimeField, xCollect, true, false, Label, Units);

                        // One labelled axis is enough to list the field in the menu.
                        IsReleased = true;
                    }
                }
            }

            // The Y table uses the same steps as X, with "LabelFieldY"/"UnitY" and yNum, and is
            // added after a line break.
            if ((runtimeField.YCollect == 1))
            {
                yCollect = RuntimeHelpers.GetYcollect(runtimeField);

                //convert BD labeling
                Labels = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                Units = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");

                if (Labels != "?")
                {
                    Label = new string[Labels.Split(';').Length];
                    Label = Labels.Split(';');

                    // A count mismatch leaves yFormat null and adds no Y table.
                    if (Label.Length == runtimeField.yNum)
                    {
                        Label = RuntimeHelpers.FormatUnits(Label, Units);

                        yFormat = Label;

                        strHTMLCode = strHTMLCode + "<br>" + CreateHTMLCodeRuntimePageTable(runtimeField, yCollect, false, true, Label, Units);

                        IsReleased = true;
                    }

                }
            }
            // create source for tabbed window with the diagram


            strHTMLCode2 = strHTMLCode2 + CreateHTMLCodeRuntimeDiagramCharting(runtimeField, runtimeField.Values, xCollect, yCollect, xFormat, yFormat);
            // Both files are written even when IsReleased is false, so navigation links to
            // unreleased fields still point at existing pages.
            WriteRuntimePage(strFilenamePage, strHTMLCode);
            WriteRuntimePage(strFilenamePage2, strHTMLCode2);


            RuntimePageInfo pageInfo = new RuntimePageInfo();
            pageInfo.fieldKey = runtimeField.ID;
            // The menu text is the field's localized name; "???" is shown if the XML has none.
            pageInfo.fieldName = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");
            // This link is relative to the report folder, unlike the absolute file URLs in the
            // navigator.
            pageInfo.Link = "Runtime_ID_" + runtimeField.ID.ToString("X4") +".htm";
            pageInfo.IsReleased = IsReleased;

            
            return pageInfo;
        }


        /// <summary>
        /// Builds the top of a field page. A first table holds a back link to the runtime menu page
        /// and the field name as a heading anchored "Runtime". A second table holds an icon, a
        /// label column and a value column, and a horizontal rule ends the header.
        /// </summary>
        private string CreateHTMLCodeRuntimePageHeader(VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField runtimeField, int runtimeVersion)
        {
            string strHTMLCode = "";


            PageHeaderTab htmlPanel;
            htmlPanel = new PageHeaderTab();
                        
            HtmlTabField[,] Panel = new HtmlTabField[1, 2];

            string FieldName;
            string temp_text = "";

            // The field name and group title come from the same sources as the menu, so page
            // titles match menu entries.
            FieldName = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "L", "???");
            temp_text = rm.GetString("BDGroup"+runtimeField.Group.ToString());
            // The PageHeaderTab slots are reused for other meanings: each b* slot holds a label
            // and the matching v* slot its value, in the order Group, ID, Dimension X, Dimension
            // Y, Type, Version.
            htmlPanel.bDate = "Group:";
            htmlPanel.bTime = "&nbsp;";
            htmlPanel.bUser = "ID:";
            htmlPanel.bVersion = "Dimension X:";
            htmlPanel.bSoftware = "Dimension Y:";
            htmlPanel.bDataset = "Type:";
            htmlPanel.bFile = "Version";
            htmlPanel.vTime = "&nbsp;";
            htmlPanel.vDate = temp_text;
            // The ID is shown in hex with an "h" suffix, for example 26 becomes "1Ah".
            htmlPanel.vUser = runtimeField.ID.ToString("X") + "h" + ""; ;
            htmlPanel.vSoftware = runtimeField.yNum.ToString();
            htmlPanel.vDataset = runtimeField.zTypes.ToString();
            htmlPanel.vVersion = runtimeField.xNum.ToString();
            htmlPanel.vFile = runtimeVersion.ToString();

            // The back arrow links to the runtime menu page written by CreatePage.
            htmlPanel.HelpLinkImageSource = "../images/back.gif";
            htmlPanel.HelpLinkRef = ResourceReportFilenames.FilenamePageRuntimeData;

            htmlPanel.MainTitle = " " + FieldName;
            htmlPanel.MainAnker = "Runtime";
            htmlPanel.MainTitleImageSource = "../images/" + ResourceReportFilenames.FilenameImagehlRuntime;
            StringBuilder header = new StringBuilder("");
            // First table: back arrow in a 30-wide cell, then the field title.
            header.Append(HTMLWriter.TagTable(100, 10));
            header.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.middle));
            header.Append(HTMLWriter.TagTableTD(30));
            header.Append(HTMLWriter.TagLink(htmlPanel.HelpLinkRef, htmlPanel.HelpLinkImageSource, "back", 0));
            header.Append(HTMLWriter.TagTableTDEnd());
            header.Append(HTMLWriter.TagTableTD());
            header.Append(HTMLWriter.TagName(htmlPanel.MainAnker, HtmlStyle.h2, htmlPanel.MainTitle));
            header.Append(HTMLWriter.TagTableTDEnd());
            header.Append(HTMLWriter.TagTableTREnd());
            header.Append(HTMLWriter.TagTableEnd());
            header.Append(HTMLWriter.TagBR());
            // Second table: icon, labels in a cell 110 wide, values beside them.
            header.Append(HTMLWriter.TagTable());
            header.Append(HTMLWriter.TagTableTR());
            header.Append(HTMLWriter.TagTableTD());
            header.Append(HTMLWriter.TagImg(htmlPanel.MainTitleImageSource));
            header.Append(HTMLWriter.TagTableTDEnd());
            header.Append(HTMLWriter.TagTableTD(HtmlStyle.text_5, 110));
            // Labels and values are joined with "<br>" in the same order, so each value lines up
            // with its label.
            header.Append(HTMLWriter.Text(htmlPanel.bDate +    htmlPanel.bTime + "<br>" +
                                                                        htmlPanel.bUser + "<br>" +
                                                                        htmlPanel.bVersion + "<br>" +
                                                                        htmlPanel.bSoftware + "<br>" +
                                                                        htmlPanel.bDataset + "<br>" +
                                                                        htmlPanel.bFile));
            header.Append(HTMLWriter.TagTableTDEnd());

            header.Append(HTMLWriter.TagTableTD(HtmlStyle.text_6));
            header.Append(HTMLWriter.Text(htmlPanel.vDate + htmlPanel.vTime + "<br>" +
                                                                    htmlPanel.vUser + "<br>" +
                                                                     htmlPanel.vVersion + "<br>" +
                                                                     htmlPanel.vSoftware + "<br>" +
                                                                     htmlPanel.vDataset + "<br>" +
                                                                     htmlPanel.vFile));
            header.Append(HTMLWriter.TagTableTDEnd());

            header.Append(HTMLWriter.TagTableEnd());
            // The rule separates the header from the navigator that follows it.
            header.Append("<hr color=#000099><BR>");

            strHTMLCode = header.ToString();

            return strHTMLCode;

        }

        /// <summary>
        /// Places the standard field header and extra HTML side by side in a full-width table.
        /// </summary>
        private string CreateHTMLCodeRuntimePageHeader(VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField runtimeField, int runtimeVersion, String optionalHTML)
        {
            StringBuilder temp = new StringBuilder("");
            temp.Append("<table width='100%'>");
            temp.Append("<tr>");
            temp.Append("<td>");
            // The inner header already ends with its own rule, so this layout shows the header's
            // rule and then the one added below.
            temp.Append(CreateHTMLCodeRuntimePageHeader(runtimeField, runtimeVersion));
            temp.Append("</td><td>&nbsp;</td><td>");
            temp.Append(optionalHTML);
            temp.Append("</td></tr></table>");


            temp.Append("<hr color=#000099><BR>");

            return temp.ToString();

        }


        #endregion

		
	}
}
