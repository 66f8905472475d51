/*
 * Builds the HTML pieces for a fleet service report: a tab strip for each vehicle page of a report
 * section and a vehicle overview list that is written to its own file. Everything is driven by one
 * list of DIWAServiceReportData. List entry i maps to tab "Vehicle{i+1}", to display name
 * TheDisplaynameInt[i], and to the key "Vehicle<trimmed Workname>SRid" that the emitted scripts
 * and checkboxes share. The methods rely on the class members rm for resource strings, objLogger,
 * strPathHTMLReport and TheDisplaynameInt, which must hold at least one entry per vehicle. Text
 * placed inside script strings goes through EncodeScriptString, while text placed in attributes
 * and cells uses WebUtility.HtmlEncode.
 */
using System;
using System.Collections.Generic;
using System.Text;

//for creation and coping files
using System.IO;

//for encoding text written into the pages
using System.Net;

//for using Calendar and globalisation
using System.Resources;
using System.Globalization;

//for debugging
using System.Diagnostics;

//Application layer
using VALLAREX;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;

//DiagnosticLayer
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;


namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{

    /// <summary>
    /// Summary description for ServiceReportPage.
    /// </summary>
    /// 
    public partial class ReportPageServiceReport : ReportPage
    {
        // --------------------------------------------------------------------------
        //  implementation CreateMinorTabPage:
        //  create a string array the tabs form all vehicles on this page
        // --------------------------------------------------------------------------    

        #region private
        private string[] CreateMinorTabPage(
            ServiceReportPage hotPage,
            List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)
        {
            // Returns one tab strip per vehicle plus one for the overview page, so a caller takes
            // entry k-1 for vehicle k and entry Count for the overview. Any exception is logged
            // and turned into a null return, including an index past the end of TheDisplaynameInt.
            try
            {
                string actPageFileName = "";
                string LinkDescription = "";
                int MaximumCharNumberInTab = 0;

                // The switch only chooses the page file name that every tab link ends with, so all
                // vehicle tabs of one section point to "Vehicle<n>_" plus that name. A page value
                // not listed here leaves the name empty.
                switch (hotPage)
                {
                    case ServiceReportPage.KeyData:
                        actPageFileName = ResourceReportFilenames.FilenamePageServiceReportKeyData;
                        LinkDescription = rm.GetString("SR_Vehicle"); //Vehicle 
                        MaximumCharNumberInTab = 6;
                        break;

                    case ServiceReportPage.RuntimeData:
                        actPageFileName = ResourceReportFilenames.FilenamePageServiceReportRuntimeData;
                        LinkDescription = rm.GetString("SR_Vehicle"); //Vehicle 
                        MaximumCharNumberInTab = 6;
                        break;

                    case ServiceReportPage.AdaptionData:
                        actPageFileName = ResourceReportFilenames.FilenamePageServiceAdaptionData;
                        LinkDescription = rm.GetString("SR_Vehicle"); //Vehicle 
                        MaximumCharNumberInTab = 6;
                        break;

                    case ServiceReportPage.EventData:
                        actPageFileName = ResourceReportFilenames.FilenamePageServiceEventMemData;
                        LinkDescription = rm.GetString("SR_Vehicle"); //Vehicle 
                        MaximumCharNumberInTab = 6;
                        break;

                    case ServiceReportPage.ServiceData:
                        actPageFileName = ResourceReportFilenames.FilenamePageServiceService;
                        LinkDescription = rm.GetString("SR_Vehicle"); //Vehicle 
                        MaximumCharNumberInTab = 6;
                        break;
                }

                // From here on this holds the vehicle count. Tab numbers 1 to Count map to list
                // entries 0 to Count-1.
                MaximumCharNumberInTab = ServiceFleetDataList.Count;


                string[] localTabPage = new string[0];
                // With zero or one vehicle no strips are built. The else branch returns a
                // one-element array holding a line break, so callers still get a non-empty array.
                if (MaximumCharNumberInTab > 1)
                {
                    // For example, three vehicles give an array of four entries. Entries 0 to 2
                    // are the strips for the Vehicle1 to Vehicle3 pages, and entry 3 is the strip
                    // for the overview page.
                    localTabPage = new string[MaximumCharNumberInTab + 1];
                    // j is the vehicle whose page this strip is for. The inner loop rebuilds every
                    // tab for each j, so all strips list all vehicles and differ only in which tab
                    // is current.
                    for (int j = 1; j <= MaximumCharNumberInTab; j++)
                    {
                        List<HTMLTabPage> TabPageList = new List<HTMLTabPage>();

                        // Reset for each j so that the scripts of one strip are not carried into
                        // the next.
                        string shortVersion = "";
                        //fill the list with HTMLTabPage Struct content
                        for (int i = 1; i <= MaximumCharNumberInTab; i++)
                        {
                            HTMLTabPage TabPage = new HTMLTabPage();
                            // Tab i shows the same TheDisplaynameInt entry as row i of the vehicle
                            // list, so a tab and its list row refer to the same list entry.
                            TabPage.Name = TheDisplaynameInt[i-1];
                            TabPage.Link = "Vehicle" + i.ToString() + "_" + actPageFileName;
                            // This ID is passed to SetServiceFleetLinkBlockStyle together with
                            // "Vehicle<workname>SRid", the cookie set by the vehicle list checkbox.
                            TabPage.ID = "TabVehicle" + i.ToString();
                            // Only the tab of vehicle j is marked current. For j = 2 of 3
                            // vehicles, Vehicle2 is current while Vehicle1 and Vehicle3 are not.
                            if (j == i)
                                TabPage.Current = true;
                            else
                                TabPage.Current = false;

                            TabPageList.Add(TabPage);
                            // In interactive mode one script call per vehicle is appended, pairing
                            // that tab's ID with the vehicle's cookie key. The workname is escaped
                            // because it sits inside a single-quoted JavaScript string. In
                            // non-interactive mode the string stays empty.
                            if (MakeItInteractive)
                                shortVersion = shortVersion + "<script type='text/javascript'> SetServiceFleetLinkBlockStyle('TabVehicle" + i.ToString() + "',"
                                    + "'Vehicle" + EncodeScriptString(ServiceFleetDataList[i - 1].Workname.ToString().Trim()) + "SRid');  </script> ";
                            else
                                shortVersion = "";
                        }

                        //and the last tab back to this vehicle list
                        HTMLTabPage OverViewTab = new HTMLTabPage();
                        OverViewTab.Name = rm.GetString("SR_OverView"); //"Overview";
                        OverViewTab.Link = "Overview_" + actPageFileName;
                        // The overview tab is added last, so it appears after all vehicle tabs. It
                        // has no ID, so no emitted script targets it, and its Current flag is left
                        // at its default here.
                        TabPageList.Add(OverViewTab);

                        // The scripts follow the tab control's HTML after a space, so the elements
                        // with IDs TabVehicle<n> are already parsed when each inline script runs.
                        localTabPage[j - 1] =
                            VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.TabControl(TabPageList).ToString()
                            + " " + shortVersion;

                    }

                    //and create the overview page;
                    List<HTMLTabPage> TabPageListOVTab = new List<HTMLTabPage>();
                    // The overview strip repeats the vehicle tabs with none of them current, and
                    // marks the closing overview tab as current instead.
                    string shortVersionOVTab = "";
                    for (int i = 1; i <= MaximumCharNumberInTab; i++)
                    {
                        HTMLTabPage TabPage = new HTMLTabPage();
                        TabPage.Name = TheDisplaynameInt[i-1];
                        TabPage.Link = "Vehicle" + i.ToString() + "_" + actPageFileName;
                        TabPage.ID = "TabVehicle" + i.ToString();

                        TabPage.Current = false;

                        TabPageListOVTab.Add(TabPage);
                        if (MakeItInteractive)
                            shortVersionOVTab = shortVersionOVTab + "<script type='text/javascript'> SetServiceFleetLinkBlockStyle('TabVehicle" + i.ToString() + "',"
                                + "'Vehicle" + EncodeScriptString(ServiceFleetDataList[i - 1].Workname.ToString().Trim()) + "SRid');  </script> ";
                        else
                            shortVersionOVTab = "";
                    }
                    HTMLTabPage OrverViewTab = new HTMLTabPage();
                    OrverViewTab.Name = rm.GetString("SR_OverView"); //"Overview";
                    OrverViewTab.Link = "Overview_" + actPageFileName;
                    OrverViewTab.Current = true;
                    TabPageListOVTab.Add(OrverViewTab);

                    // Stored in the last slot, index Count, which comes right after the strip of
                    // the last vehicle.
                    localTabPage[MaximumCharNumberInTab] =
                        VALLAREX.BasicApplicationLayer.IO.HTML.HTMLWriter.TabControl(TabPageListOVTab).ToString()
                        + " " + shortVersionOVTab;
                }
                else 
                {
                    localTabPage = new string[1];
                    localTabPage[0] = "<br>";
                }

                return localTabPage;
            }
            catch (Exception theException)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + theException.Message + "Wo: " + theException.StackTrace);
                objLogger.Log(theException);
                // A null return, not an empty array, means callers must check the result before
                // indexing it.
                return null;
            }
        }

        #endregion
        // --------------------------------------------------------------------------
        //  implementation CreateToolTipHTMLCode:
        //    fill the field with form data
        // --------------------------------------------------------------------------    

        #region private
        /// <summary>
        /// Create the Tooltip HTML code
        /// </summary>
        /// <param name="Header"></param>
        /// <param name="Content"></param>
        private string CreateToolTipHTMLCode(string Header,string Content)
        {
            // Header and Content are inserted without encoding, so callers must pass text that is
            // already valid HTML. The info span is nested inside the anchor, after the header
            // text.
            string fromTXT = "<a href='#hint' class='tooltip'>" + Header + "<span class='info'>" +
                            Content +
                            "</span>" +
                            "</a>";
            
            return fromTXT;
        }
        #endregion

        // --------------------------------------------------------------------------
        //  implementation CreateVehicleList: 
        // --------------------------------------------------------------------------    

        #region private

        private void CreateVehicleList(
            List<DIWAServiceReportData> ServiceFleetDataList,bool MakeItInteractive)
        {
            try
            {
                string actPageFileName = "";

                // The list is written straight into the report folder strPathHTMLReport under the
                // fixed vehicle-list file name.
                actPageFileName = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageVehilceList);
                // CreatVehicleListContent already turns its own errors into a message block, so
                // exceptions reaching this catch come from building the path or writing the page.
                // These go only to debug output and are not passed to objLogger.
                WriteHTMLPage(actPageFileName, CreatVehicleListContent(ServiceFleetDataList, MakeItInteractive));
                
            }
            catch (Exception theException)
            {
                System.Diagnostics.Debug.WriteLine("Exception = " + theException.Message + "Wo: " + theException.StackTrace);
            }
        }
        /// <summary>
        /// Create the HTML content of the vehicle list
        /// </summary>
        /// <param name="ServiceFleetDataList"></param>
        /// <param name="MakeItInteractive"></param>
        /// <returns></returns>
        private string CreatVehicleListContent(
            List<DIWAServiceReportData> ServiceFleetDataList, bool MakeItInteractive)
        {
            try
            {
                // PageContent opens the outer ServiceFleetToggleButton div. The literal "</div>"
                // in the final concatenation closes it, after both the open and the closed
                // variant.
                StringBuilder PageContent = new StringBuilder();
                PageContent.Append("<div id='ServiceFleetToggleButton' style='margin-top: 10px; margin-left: 0px' >");

                StringBuilder OpenSide = new StringBuilder();
                // The open variant starts hidden and the closed variant starts shown. Both call
                // the page's ToggleServiceFleetFrameSet script, and only the open variant carries
                // the table.
                OpenSide.Append("<div id='ServiceFleetToggleButtonOpen' style='display:none' >");
                OpenSide.Append("<a href='#' onclick='ToggleServiceFleetFrameSet()'>");
                OpenSide.Append("<img alt='Vehicle list fade out' border='0' src='../Images/icon_close.gif'>");
                OpenSide.Append(" </a>");
                OpenSide.Append("<a href='#' onclick='PrintFleetContent()'>");
                OpenSide.Append("<img alt='Reload' border='0' src='../Images/icon_print.gif'>");
                OpenSide.Append(" </a>");
                if (MakeItInteractive)
                {
                    OpenSide.Append("<a href='#' onclick='ReloadContentFrame()'>");
                    OpenSide.Append("<img alt='Reload' border='0' src='../Images/icon_reload.gif'>");
                    OpenSide.Append(" </a>");
                }

                OpenSide.Append("<span class='ueberschrift01' >  ");
                OpenSide.Append(rm.GetString("SR_VehOV")); //"VEHICLE OVERVIEW"
                OpenSide.Append(" </span>");
                OpenSide.Append("<br><br>");
                // One header row plus one row per vehicle, across 13 columns: checkbox, name,
                // software, date, time, mileage, operating hours, active SP, four state images and
                // the ECU file name. For two vehicles the array is 3 by 13.
                HtmlTabField[,] KeyDataTable = new HtmlTabField[ServiceFleetDataList.Count + 1, 13];
                if (MakeItInteractive)
                    KeyDataTable[0, 0].value = "Use";
                else
                    KeyDataTable[0, 0].value = "";

                KeyDataTable[0, 1].value = "Vehicle";
                KeyDataTable[0, 2].value = "Software";
                KeyDataTable[0, 3].value = "Date";
                KeyDataTable[0, 4].value = "Time";
                KeyDataTable[0, 5].value = "Mileage";
                KeyDataTable[0, 6].value = "Operating Hours";
                KeyDataTable[0, 7].value = "Active SP";
                KeyDataTable[0, 8].value = "Vehicle";
                KeyDataTable[0, 9].value = "Service";
                KeyDataTable[0, 10].value = "Adaption";
                KeyDataTable[0, 11].value = "Events";
                KeyDataTable[0, 12].value = "Filename";
                KeyDataTable[0, 0].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 1].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 2].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 3].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 4].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 5].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 6].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 7].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 8].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 9].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 10].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 11].format = Constant.FormatHLegendBlueBright;
                KeyDataTable[0, 12].format = Constant.FormatHLegendBlueBright;
                
                for (int i = 0; i < ServiceFleetDataList.Count; i++)
                {
                    // The checkbox value is the same "Vehicle<workname>SRid" key that
                    // CreateMinorTabPage passes to SetServiceFleetLinkBlockStyle, and the click
                    // handler hands that key to SetServiceFleetLinkCookie. HtmlEncode is used here
                    // because the workname sits in HTML attributes, not in a script string.
                    if (MakeItInteractive)
                        KeyDataTable[i + 1, 0].value =
                            "<input type='checkbox'" +
                            "   name='optionBoxVehicle" + WebUtility.HtmlEncode(ServiceFleetDataList[i].Workname.ToString().Trim()) + "' value='Vehicle" +
                            WebUtility.HtmlEncode(ServiceFleetDataList[i].Workname.ToString().Trim()) + "SRid'" +
                            "  onclick='SetServiceFleetLinkCookie(this.value, this.checked);' >";
                    else
                        KeyDataTable[i + 1, 0].value = "";
                    // Row i+1 holds list entry i, and its name comes from TheDisplaynameInt at the
                    // same index used for the tab names.
                    KeyDataTable[i + 1, 1].value = TheDisplaynameInt[i];
                    KeyDataTable[i + 1, 2].value = WebUtility.HtmlEncode(ServiceFleetDataList[i].Software);
                    // The one DateTime value is split into two columns, each using the current
                    // culture's short date or short time pattern.
                    KeyDataTable[i + 1, 3].value = ServiceFleetDataList[i].DateTime.Date.ToShortDateString();
                    KeyDataTable[i + 1, 4].value = ServiceFleetDataList[i].DateTime.ToShortTimeString();
                    // Value and unit are joined without a separator. A value "1234" with unit "km"
                    // becomes "1234km", and operating hours are built the same way.
                    KeyDataTable[i + 1, 5].value = ServiceFleetDataList[i].ServiceReportKeyData.TotalMileage.FormatedValue
                        + ServiceFleetDataList[i].ServiceReportKeyData.TotalMileage.FormatedUnit;
                    KeyDataTable[i + 1, 6].value = ServiceFleetDataList[i].ServiceReportKeyData.TotalTime.FormatedValue
                        + ServiceFleetDataList[i].ServiceReportKeyData.TotalTime.FormatedUnit;
                    // When the SP configuration is not flagged valid, the cell shows "n.a."
                    // instead of ActiveSP.
                    if (ServiceFleetDataList[i].ServiceReportSPConfiguration.DataIsValid)
                    {
                        KeyDataTable[i + 1, 7].value = ServiceFleetDataList[i].ServiceReportSPConfiguration.ActiveSP.ToString();
                    }
                    else
                    {
                        KeyDataTable[i + 1, 7].value = "n.a.";
                    }
                    // All four state columns go through GetHTMLCodeStateImage, so any state it
                    // does not recognise shows the not-available image.
                    KeyDataTable[i + 1, 8].value = GetHTMLCodeStateImage(ServiceFleetDataList[i].VehicleState);
                    KeyDataTable[i + 1, 9].value = GetHTMLCodeStateImage(ServiceFleetDataList[i].SpecificState);
                    KeyDataTable[i + 1, 10].value = GetHTMLCodeStateImage(ServiceFleetDataList[i].AdaptionState);
                    KeyDataTable[i + 1, 11].value = GetHTMLCodeStateImage(ServiceFleetDataList[i].EventMemState);
                    KeyDataTable[i + 1, 12].value = WebUtility.HtmlEncode(ServiceFleetDataList[i].FilenameECUFile);
                    // Each cell first takes the shared bright legend format, then gets its own
                    // width and alignment. The checkbox column is 20 wide in interactive mode and
                    // 1 otherwise, where it holds only an empty string.
                    KeyDataTable[i + 1, 0].format = Constant.FormatVLegendeBright;
                    if (MakeItInteractive)
                        KeyDataTable[i + 1, 0].format.width = 20;
                    else
                        KeyDataTable[i + 1, 0].format.width = 1;

                    KeyDataTable[i + 1, 0].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignCenter;
                    KeyDataTable[i + 1, 0].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 1].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 1].format.width = 80;
                    KeyDataTable[i + 1, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 1].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 2].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 2].format.width = 120;
                    KeyDataTable[i + 1, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 2].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 3].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 3].format.width = 80;
                    KeyDataTable[i + 1, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 3].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 4].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 4].format.width = 80;
                    KeyDataTable[i + 1, 4].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 4].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 5].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 5].format.width = 80;
                    KeyDataTable[i + 1, 5].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 5].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 6].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 6].format.width = 80;
                    KeyDataTable[i + 1, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 6].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 7].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 7].format.width = 80;
                    KeyDataTable[i + 1, 7].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 7].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 8].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 8].format.width = 50;
                    KeyDataTable[i + 1, 8].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignRight;
                    KeyDataTable[i + 1, 8].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 9].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 9].format.width = 50;
                    KeyDataTable[i + 1, 9].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignRight;
                    KeyDataTable[i + 1, 9].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 10].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 10].format.width = 50;
                    KeyDataTable[i + 1, 10].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignRight;
                    KeyDataTable[i + 1, 10].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    KeyDataTable[i + 1, 11].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 11].format.width = 50;
                    KeyDataTable[i + 1, 11].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignRight;
                    KeyDataTable[i + 1, 11].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                    // The file name column is the only data column without an explicit width.
                    KeyDataTable[i + 1, 12].format = Constant.FormatVLegendeBright;
                    KeyDataTable[i + 1, 12].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.AlignLeft;
                    KeyDataTable[i + 1, 12].format.valign = VALLAREX.BasicApplicationLayer.IO.HTML.Valignment.AlignMiddle;
                }

                // The table goes only into the open variant. The closed variant below carries just
                // the toggle and print buttons and the heading.
                OpenSide.Append(HTMLWriter.Table(KeyDataTable, 0, 0, 100, true));
                OpenSide.Append("</div>");
                OpenSide.Append("");
                StringBuilder ClosedSide = new StringBuilder();
                ClosedSide.Append("<div id='ServiceFleetToggleButtonClosed' style='display:block' >");
                ClosedSide.Append("<a href='#' onclick='ToggleServiceFleetFrameSet();'>");
                ClosedSide.Append("<img alt='Vehicle list fade out' border='0' src='../Images/icon_open.gif'>");
                ClosedSide.Append(" </a>");
                ClosedSide.Append("<a href='#' onclick='PrintFleetContent()'>");
                ClosedSide.Append("<img alt='Reload' border='0' src='../Images/icon_print.gif'>");
                ClosedSide.Append(" </a>");
                ClosedSide.Append("<span class='ueberschrift01' >  ");
                ClosedSide.Append(rm.GetString("SR_VehOV")); //"VEHICLE OVERVIEW"
                ClosedSide.Append(" </span>");

                ClosedSide.Append("</div>");
                ClosedSide.Append("");


                StringBuilder UpdateContent = new StringBuilder();
                // These scripts are emitted after the outer div closes, so the checkboxes they
                // address already exist when they run. For each vehicle the cookie for its key is
                // first set to true. Then SetServiceFleetLinkCheckBox is called with the checkbox
                // name and the same key.
                if (MakeItInteractive)
                {

                    for (int i = 0; i < ServiceFleetDataList.Count; i++)
                    {
                        UpdateContent.Append("<script type='text/javascript'> SetServiceFleetLinkCookie('" + "Vehicle"
                            + EncodeScriptString(ServiceFleetDataList[i].Workname.ToString().Trim()) + "SRid',true);  </script>");
                        UpdateContent.Append("<script type='text/javascript'> SetServiceFleetLinkCheckBox('" + "optionBoxVehicle"
                            + EncodeScriptString(ServiceFleetDataList[i].Workname.ToString().Trim()) + "', " + "'Vehicle"
                            + EncodeScriptString(ServiceFleetDataList[i].Workname.ToString().Trim()) + "SRid');  </script>");
                    }
                }

                // Output order: outer div opening, open variant, closed variant, closing outer
                // div, then the cookie and checkbox scripts.
                return PageContent.ToString() + OpenSide.ToString() + ClosedSide.ToString() + "</div>"
                    + UpdateContent.ToString();




            }
            catch (Exception theException)
            {
                // On failure the exception is logged and the caller gets a localized SR_NA message
                // with the attention image in place of the list. CreateVehicleList therefore still
                // writes a page.
                objLogger.Log(theException);
                System.Diagnostics.Debug.WriteLine("Exception = " + theException.Message + "Wo: " + theException.StackTrace);
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention,
                    HtmlStyle.hsHTMLText).ToString();
            }
        }
        /// <summary>
        /// just make some code for different states, should be somewhere else...
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        private string GetHTMLCodeStateImage(DIWAServiceReportDataState state)
        {
            // ERROR is tested first, then WARNING, then OK. Every other value falls through to the
            // not-available image, so the result is never empty.
            string StateImageHTMLLink = "";
            if (state == DIWAServiceReportDataState.SERVICE_REPORT_STATE_ERROR)
                StateImageHTMLLink = "<img src='../images/StateError.gif'>";
            else
                if (state == DIWAServiceReportDataState.SERVICE_REPORT_STATE_WARNING)
                    StateImageHTMLLink = "<img src='../images/StateWarning.gif'>";
                else
                    if (state == DIWAServiceReportDataState.SERVICE_REPORT_STATE_OK)
                        StateImageHTMLLink = "<img src='../images/StateOK.gif'>";
                    else
                        StateImageHTMLLink = "<img src='../images/StateNotAvailable.gif'>";
            return StateImageHTMLLink;
        }
        /// <summary>
        /// Escape text for use inside a quoted JavaScript string in a script block
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EncodeScriptString(string value)
        {
            StringBuilder encoded = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 0x20 || c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                    encoded.Append("\\u").Append(((int)c).ToString("x4"));
                else
                    encoded.Append(c);
            }
            // Characters not in the escape set are copied unchanged, so plain letters and digits
            // come back as they were.
            return encoded.ToString();
        }
        #endregion

    }//end of class
}//end of namespace
