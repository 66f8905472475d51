/*
 * Builds the service data page from an ECU file object, either written to a file by CreatePage or
 * returned as an HTML string by CreatePageHTMLCode. Both routes call CreateServiceContent, which
 * sorts the service entries by group and key and hides some depending on objSecurityManager. It
 * lays the rest out as a two-column table with a heading per group, stored in the shared
 * strHTMLCodeContent field. When there is nothing to show or an exception occurs, that field holds
 * a single info or attention message instead. The entries of the passed object are reordered and
 * edited in place.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    public class ReportPageService : ReportPage
    {
        #region Construction

        /// <summary>
        /// constructor to create a report page object
        /// </summary>
        public ReportPageService(string path)
        {
            // A null path leaves the report folder and the page file name unassigned here.
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = (System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceData));
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// creates the page with all its content based on the And File content
        /// </summary>
        /// <param name="dataObject">DIWA3 ECU file content</param>
        /// <returns>indication of successful creation</returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // The service header gets no status block, unlike the Scourcer page, which passes
                // one to GetHeaderHTMLTab.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.ServiceData, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                // This must run before WriteHTMLPage, which is given strHTMLCodeContent. Content
                // errors are caught inside and turned into a message, so the page is still
                // written.
                CreateServiceContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;

            }
            catch (Exception ex)
            {
                // The exception is logged and returned as PageIOError with its text and
                // ResultIsValid set to false.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }
        /// <summary>
        /// creates and returns the HTML Code for the service data page
        /// </summary>
        /// <param name="dataObject">DIWA3 ECU file content</param>
        /// <returns>string</returns>
        public string CreatePageHTMLCode(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // Clears the header field so only the content is produced; no header generator is
                // created and no file is written.
                strHTMLCodeHeader = "";
                CreateServiceContent(dataObject);
                return strHTMLCodeContent;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Only exceptions escaping CreateServiceContent reach here, because its own
                // failures already yield the ServiceData0 message.
                return Constants.strNotAvailable;
            }
        }
        /// <summary>
        /// creates the service data content
        /// </summary>
        /// <param name="dataObject">DIWA3 ECU file content</param>
        private void CreateServiceContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // An empty list with valid data shows ServiceData_NA. Invalid data shows
                // ServiceData0 with the attention image.
                if (dataObject.ServiceData.DataIsValid && dataObject.ServiceData.ServiceData.Count > 0)
                {
                    // Sorting by group, then by key as strings, is needed because the layout below
                    // writes a heading whenever the group changes, so unsorted entries would
                    // repeat headings. The sort changes the caller's list.
                    dataObject.ServiceData.ServiceData.Sort(delegate(ServiceDataValue S1, ServiceDataValue S2)
                    {
                        if (S1.Group == S2.Group)
                            return S1.Key.CompareTo(S2.Key);
                        return S1.Group.CompareTo(S2.Group);
                    }
                    );
                    // bFingerPrintFound stays true only when every entry has key 91 in two-digit
                    // hex ("5B"), and FingerPrintItem ends as the last such entry. Example: keys
                    // "5B" and "01" set the flag to false, so the table is built.
                    bool bFingerPrintFound = true;
                    ServiceDataValue FingerPrintItem = null;
                    foreach (ServiceDataValue item in dataObject.ServiceData.ServiceData)
                    {
                        if (item.Key != 91.ToString("X2"))
                            bFingerPrintFound = false;
                        else
                            FingerPrintItem = item;
                        // Line breaks in values become <br/> for HTML, which also edits the
                        // caller's entries.
                        item.Value = item.Value.Replace(Environment.NewLine, "<br/>");
                    }
                    // When all entries carry the fingerprint key, the else branch shows a message
                    // instead of a table.
                    if (!bFingerPrintFound)
                    {
                        // The fingerprint entry is removed from the list before layout unless the
                        // developer flag on objSecurityManager is set.
                        if (!objSecurityManager.IsZenririxDeveloper && FingerPrintItem != null)
                            dataObject.ServiceData.ServiceData.Remove(FingerPrintItem);
                        // Each group uses two extra rows (spacer and heading) besides its entries,
                        // so the 50 spare rows hold up to 25 groups. More groups throw
                        // IndexOutOfRangeException, which the catch turns into the ServiceData0
                        // message. Unused rows keep default fields.
                        HtmlTabField[,] ServiceTab = new HtmlTabField[(dataObject.ServiceData.ServiceData.Count) + 50, 2];

                        // i is the next grid row. iLastGroup starts at -1, so the first shown
                        // entry always opens a group.
                        int i = 0;
                        int iLastGroup = -1;

                        dataObject.ServiceData.ServiceData.ForEach(delegate(ServiceDataValue ServiceItem)
                        {
                            // Group 6 entries are shown only with ServiceDataGroup6 access;
                            // skipped entries use no row.
                            if (objSecurityManager.AccessReportingService(ALADINReportingService.ServiceDataGroup6)
                             || (ServiceItem.Group != 6))
                            {
                                // On a group change the code writes a spacer row (empty for the
                                // first group, a non-breaking space afterwards), then a heading
                                // row, then the entry itself. Example: groups 1 (keys A, B) and 2
                                // (key C) fill row 0 spacer, 1 heading, 2 A, 3 B, 4 spacer, 5
                                // heading, 6 C, ending with i = 7.
                                if (iLastGroup != ServiceItem.Group)
                                {
                                    ServiceTab[i, 0].format = Constant.FormatEmptyValue;
                                    ServiceTab[i, 1].format = Constant.FormatEmptyValue;
                                    if (iLastGroup == -1)
                                    {
                                        ServiceTab[i, 0].value = "";
                                        ServiceTab[i, 1].value = "";
                                        i++;
                                    }
                                    else
                                    {
                                        ServiceTab[i, 0].value = " &nbsp;";
                                        ServiceTab[i, 1].value = " &nbsp;";
                                        i++;
                                    }
                                    ServiceTab[i, 0].format = Constant.FormatHLegendBlueBright;
                                    ServiceTab[i, 1].format = Constant.FormatHLegendBlueBright;
                                    // A group without text from rm.GetString falls back to the
                                    // SD_GroupUnknown text followed by the group number.
                                    string strGroup = rm.GetString("SD_Group" + ServiceItem.Group);
                                    if (strGroup == null)
                                    {
                                        strGroup = rm.GetString("SD_GroupUnknown") + ServiceItem.Group;
                                    }
                                    ServiceTab[i, 0].value = strGroup;
                                    ServiceTab[i, 1].value = " &nbsp;";
                                    iLastGroup = ServiceItem.Group;
                                    i++;

                                    ServiceTab[i, 0].format = Constant.FormatVLegendeBright;
                                    ServiceTab[i, 1].format = Constant.FormatValueBright;
                                    // The fingerprint entry is labelled "Fingerprint", and its
                                    // semicolon-separated parts are placed on separate lines.
                                    if (ServiceItem.Key == 91.ToString("X2"))
                                    {
                                        ServiceTab[i, 0].value = "Fingerprint";
                                        ServiceTab[i, 1].value = ServiceItem.Value.Replace(";", "<br>");
                                    }
                                    else
                                    {
                                        // The label key is "SD_Key" plus the entry key; a null
                                        // result falls back to the SD_KeyUnknown text followed by
                                        // the key.
                                        string key = rm.GetString("SD_Key" + ServiceItem.Key);
                                        if (key == null)
                                        {
                                            key = rm.GetString("SD_KeyUnknown") + ServiceItem.Key;
                                        }
                                        ServiceTab[i, 0].value = key;
                                        ServiceTab[i, 1].value = ServiceItem.Value;
                                    }

                                }
                                else
                                {
                                    // The entry belongs to the same group as the previous shown
                                    // entry, so only its own row is written.
                                    ServiceTab[i, 0].format = Constant.FormatVLegendeBright;
                                    ServiceTab[i, 1].format = Constant.FormatValueBright;
                                    if (ServiceItem.Key == 91.ToString("X2"))
                                    {
                                        ServiceTab[i, 0].value = "Fingerprint";
                                        ServiceTab[i, 1].value = ServiceItem.Value.Replace(";", "<br>");
                                    }
                                    else
                                    {
                                        ServiceTab[i, 0].value = rm.GetString("SD_Key" + ServiceItem.Key);
                                        ServiceTab[i, 1].value = ServiceItem.Value;
                                    }
                                }
                                // Advances past the entry row written in either branch.
                                i++;
                            }
                        });
                        // The finished grid replaces strHTMLCodeContent in one step after all rows
                        // are filled.
                        strHTMLCodeContent = HTMLWriter.Table(ServiceTab, 0, 0, 100, true).ToString();
                    }
                    else
                        if (dataObject.ServiceData.DataIsValid)
                        {
                            // The outer check already required DataIsValid, so this is the message
                            // shown when only fingerprint entries exist.
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"),
                                ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                        }
                        else
                        {
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"),
                                ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
                        }
                }
                else if (dataObject.ServiceData.DataIsValid)
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"),
                        ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"),
                        ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the content becomes the ServiceData0 attention
                // message. It is not rethrown, so CreatePage still writes a page.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"),
                    ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
                return;
            }
        }

        #endregion
    }
}
