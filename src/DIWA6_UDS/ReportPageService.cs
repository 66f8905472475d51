/*
 * Builds the HTML for the ECU's service data, either as a written report page (CreatePage) or as a
 * bare HTML string (CreatePageHTMLCode). Both call CreateServiceContent, which sorts the service
 * items by group and key. It hides the fingerprint item and group 6 from users without developer
 * rights and lays the rest out as a two-column table, with a spacer row and a header row before
 * each group. The result is stored in the shared strHTMLCodeContent field, which the callers then
 * write or return; when nothing can be shown, a message box is stored instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Resources;
using System.IO;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO;

using VALLAREX.Localization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// class created in the frame of Reporting Framework V3.5.0 in order to create the
    /// HTML page of the service data dynamically
    /// </summary>
    public class ReportPageService : ReportPage
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="path"> path to create the file</param>
        public ReportPageService(string path)
        {
            // With a null path, the report folder and file name keep whatever values the base
            // class gave them.
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceData);
            }
        }

        /// <summary>
        /// method to start the creating of the service data page
        /// </summary>
        /// <param name="dataObject">service data according to UDS data interfaxse</param>
        /// <returns>create result</returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // Unlike the scourcer page, this header gets no extra status block.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.ServiceData, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // Sets strHTMLCodeContent, which the next line writes. Its own errors become an
                // error message rather than an exception.
                CreateServiceContent(dataObject);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                ReportPageResult RetVal = new ReportPageResult();
                RetVal.ResultIsValid = true;

                return RetVal;
            }
            catch (Exception excp)
            {
                // Exceptions here are logged and returned as a page I/O error carrying the
                // exception message.
                objLogger.Log(excp);
                ReportPageResult RetVal = new ReportPageResult();
                RetVal.PageState = ReportPageState.PageIOError;
                RetVal.Message = excp.Message.ToString();
                RetVal.ResultIsValid = false;

                return RetVal;
            }
        }

        /// <summary>
        /// method to start the creating of the service data page, does only create tha HTML Code
        /// </summary>
        /// <param name="dataObject">service data according to UDS data interfaxse</param>
        /// <returns>create result</returns>
        public string CreatePageHTMLCode(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // The header is cleared because only the content is returned here; no file is
                // written.
                strHTMLCodeHeader = "";
                CreateServiceContent(dataObject);

                return strHTMLCodeContent;
            }
            catch (Exception excp)
            {
                objLogger.Log(excp);
                // On failure, the caller gets the not-available text instead of HTML.
                return Constants.strNotAvailable;
            }
        }

        /// <summary>
        /// method to setup the html tabila with the service data data
        /// </summary>
        /// <param name="dataObject"> service data according to UDS data interfaxse</param>
        private void CreateServiceContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // A table needs both the valid flag and at least one item. Otherwise, the outer
                // else picks an info or attention message depending on the valid flag.
                if (dataObject.ServiceData.DataIsValid && dataObject.ServiceData.ServiceData.Count > 0)
                {
                    // Sorting required because the dictionary object
                    // seems to return the elements randomly when iterating this
                    // object using the foreach command
                    dataObject.ServiceData.ServiceData.Sort(
                        new Comparison<ServiceDataValue>((S1, S2) =>
                            {
                                // Orders by Group, then by Key as text, so all items of a group
                                // are adjacent, which the group-header logic below relies on. The
                                // sort reorders the caller's list in place.
                                if (S1.Group == S2.Group)
                                    return S1.Key.CompareTo(S2.Key);
                                else  
                                    return S1.Group.CompareTo(S2.Group);
                            }));

                    // Stays true only if every item is the fingerprint; a single other item makes
                    // it false. FingerPrintItem keeps the last fingerprint item seen. The loop
                    // also rewrites each Value in place, turning line breaks into <br/>, so the
                    // caller's data is changed.
                    bool FingerPrintIsOK = true; 
                    ServiceDataValue FingerPrintItem = null;

                    ////////////////////////////////////////////////////////////////////////////////////
                    foreach(ServiceDataValue serviceItem in dataObject.ServiceData.ServiceData)
                    {
                        //Adjust FingerPrint status to check if further action is required
                        if (serviceItem.Key != 91.ToString("X2"))
                        {
                            // The fingerprint key is the text that 91.ToString("X2") produces,
                            // which is "5B"; any other key marks an ordinary item.
                            FingerPrintIsOK = false;
                        }
                        else
                        {
                            FingerPrintItem = serviceItem;
                        }

                        //format service item value for html output
                        serviceItem.Value = serviceItem.Value.Replace(Environment.NewLine, "<br/>");
                    }                   
                    ////////////////////////////////////////////////////////////////////////////////////
                    


                    if (FingerPrintIsOK == false || objSecurityManager.IsZenririxDeveloper == true)
                    {
                        //the fingerprint is only shown to developers
                        if (objSecurityManager.IsZenririxDeveloper == false && FingerPrintItem != null)
                            dataObject.ServiceData.ServiceData.Remove(FingerPrintItem);

                        // For non-developers, the fingerprint item has just been removed, so Count
                        // covers only the items still listed. Each group adds a spacer row and a
                        // header row, so the 50 spare rows cover up to 25 groups. For example,
                        // items (1,"01"), (1,"02"), (2,"10") fill rows 0 to 6: spacer, header 1,
                        // 01, 02, spacer, header 2, 10.
                        HtmlTabField[,] ServiceTab = new HtmlTabField[dataObject.ServiceData.ServiceData.Count + 50, 2];
                        // iTableRowReal is the next free row. iLastGroup starts at -1, so the
                        // first item always opens a group.
                        int iTableRowReal = 0;
                        int iLastGroup = -1;

                        // Group 6 items are skipped entirely and take no row, unless the reporting
                        // service grants IsZenririxDeveloperMode.
                        dataObject.ServiceData.ServiceData.ForEach(ServiceItem =>
                        {
                            //do not show special service items (group 6) if developer mode is off
                            if (
                                objSecurityManager.AccessReportingService(ALADINReportingService.IsZenririxDeveloperMode) == true
                                || ServiceItem.Group != 6)
                            {
                                // A group change writes a spacer row (empty for the first group, a
                                // non-breaking space for later ones), then the group header. The
                                // item itself goes on the following row within the same pass.
                                if (iLastGroup != ServiceItem.Group)
                                {
                                    ServiceTab[iTableRowReal, 0].format = Constant.FormatEmptyValue;
                                    ServiceTab[iTableRowReal, 1].format = Constant.FormatEmptyValue;

                                    if (iLastGroup != -1)
                                    {
                                        ServiceTab[iTableRowReal, 0].value = " &nbsp;";
                                        ServiceTab[iTableRowReal, 1].value = " &nbsp;";
                                        iTableRowReal++;
                                    }
                                    else
                                    {
                                        ServiceTab[iTableRowReal, 0].value = "";
                                        ServiceTab[iTableRowReal, 1].value = "";

                                        iTableRowReal++;
                                    }

                                    //Draw the group header row
                                    ServiceTab[iTableRowReal, 0].format = Constant.FormatHLegendBlueBright;
                                    ServiceTab[iTableRowReal, 1].format = Constant.FormatHLegendBlueBright;

                                    // When no group name is found, the SD_GroupUnknown text is
                                    // used with the group number appended; for example, group 7
                                    // gives that text followed by "7".
                                    String GroupName = rm.GetString("SD_Group" + ServiceItem.Group);
                                    if (GroupName == null) GroupName = rm.GetString("SD_GroupUnknown") + ServiceItem.Group;

                                    ServiceTab[iTableRowReal, 0].value = GroupName;
                                    ServiceTab[iTableRowReal, 1].value = " &nbsp;";

                                    //Start next row
                                    iLastGroup = ServiceItem.Group;
                                    iTableRowReal++;


                                    // The first item of the group goes on the row right after the
                                    // header.
                                    ServiceTab[iTableRowReal, 0].format = Constant.FormatVLegendeBright;
                                    ServiceTab[iTableRowReal, 1].format = Constant.FormatValueBright;

                                    //4A 00 91 is used in future in order to identify datasets
                                    if (ServiceItem.Key == 91.ToString("X2"))
                                    {
                                        // The fingerprint row shows each semicolon-separated part
                                        // on its own line.
                                        ServiceTab[iTableRowReal, 0].value = "Fingerprint";
                                        ServiceTab[iTableRowReal, 1].value = ServiceItem.Value.Replace(";", "<br>");
                                    }
                                    else
                                    {
                                        // An item without a description gets the SD_KeyUnknown
                                        // text followed by its key.
                                        String DescriptionOfItem = rm.GetString("SD_Key" + ServiceItem.Key);
                                        if (DescriptionOfItem == null)
                                        {
                                            DescriptionOfItem = rm.GetString("SD_KeyUnknown") + ServiceItem.Key;
                                        }
                                        ServiceTab[iTableRowReal, 0].value = DescriptionOfItem;
                                        ServiceTab[iTableRowReal, 1].value = ServiceItem.Value;
                                    }

                                }

                                else
                                {
                                    // Later items of the same group take one row each, with no
                                    // spacer or header.
                                    ServiceTab[iTableRowReal, 0].format = Constant.FormatVLegendeBright;
                                    ServiceTab[iTableRowReal, 1].format = Constant.FormatValueBright;

                                    //4A 00 91 is used in future in order to identify datasets
                                    if (ServiceItem.Key == 91.ToString("X2"))
                                    {
                                        ServiceTab[iTableRowReal, 0].value = "Fingerprint";
                                        ServiceTab[iTableRowReal, 1].value = ServiceItem.Value.Replace(";", "<br>");
                                    }
                                    else
                                    {
                                        ServiceTab[iTableRowReal, 0].value = rm.GetString("SD_Key" + ServiceItem.Key);
                                        ServiceTab[iTableRowReal, 1].value = ServiceItem.Value;
                                    }

                                }
                                // Advances past the item row; group 6 items that were skipped
                                // never reach this line.
                                iTableRowReal++;
                            }
                        });

                        // Rows left unused at the end stay at their default values in the array
                        // passed to the writer.
                        strHTMLCodeContent = HTMLWriter.Table(ServiceTab, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        // Reached when the only items are fingerprints that this user may not see,
                        // so a message replaces the table.
                        if(dataObject.ServiceData.DataIsValid)
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.DefaultFontProp).ToString();
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.DefaultFontProp).ToString();
                    }
                }
                else
                {
                    // Valid but empty data gets the ServiceData_NA info message, while invalid
                    // data gets the ServiceData0 text with the attention image.
                    if (dataObject.ServiceData.DataIsValid)
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.DefaultFontProp).ToString();
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.DefaultFontProp).ToString();
                }
            }
            catch (Exception excp)
            {
                // Any error, including a null Value or a failure while building rows, leaves the
                // ServiceData0 attention message as the content.
                objLogger.Log(excp);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.DefaultFontProp).ToString();
            }
        }
    }
}
