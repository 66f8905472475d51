/*
 * Produces the service data page of a DIWA5H ECU report, either as a file through CreatePage or as
 * a bare HTML fragment through CreatePageHTMLCode. Both paths call CreateServiceContent, which
 * sorts and edits the service data list in place and then renders it as a two-column table grouped
 * by group number. A group header row appears whenever the group changes, and the fingerprint
 * entry with key 5B gets its own label and line breaks. Security checks decide whether group 6
 * entries and the fingerprint entry are shown. Each public path catches exceptions and turns them
 * into a failed result or a not-available text.
 */
using System;
using System.IO;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using System.Collections.Generic;
using Security = VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Security;
using System.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public class ReportPageService : ReportPage
    {
        public ReportPageService(string path)
            : base()
        {
            // With a null path, the report path and page file name keep whatever the base
            // constructor set.
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceData);
            }
        }
        /// <summary>
        /// Unlike the Scourcer page, the header here is built without an extra status block. The
        /// content is filled before WriteHTMLPage reads strHTMLCodeContent.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(BasicApplicationLayer.Settings.ReportContentPages.Diagnos, dataObject);
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                this.CreateServiceContent(dataObject);
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false };
            }
        }

        /// <summary>
        /// Returns only the content markup for embedding elsewhere. The header field is cleared,
        /// and nothing is written to disk. The strNotAvailable fallback applies only to exceptions
        /// that escape CreateServiceContent, which already catches its own.
        /// </summary>
        public string CreatePageHTMLCode(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                this.strHTMLCodeHeader = "";
                this.CreateServiceContent(dataObject);
                return this.strHTMLCodeContent;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return BasicApplicationLayer.Defines.Constants.strNotAvailable;
            }
        }

        /// <summary>
        /// Mutates the caller's data: the list is sorted, every value gets br tags for newlines,
        /// and for users who are not developers one fingerprint item may be removed.
        /// </summary>
        private void CreateServiceContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                if (dataObject.ServiceData.DataIsValid && dataObject.ServiceData.ServiceData.Count > 0)
                {
                    
                    // Sorting by group and then by key puts each group's items together. The
                    // renderer depends on this, because it starts a new group section whenever the
                    // group differs from the previous row's group.
                    dataObject.ServiceData.ServiceData.Sort(delegate(ServiceDataValue S1, ServiceDataValue S2)
                    {
                        if (S1.Group == S2.Group) return S1.Key.CompareTo(S2.Key);
                        else return S1.Group.CompareTo(S2.Group);
                    }
                    );                    
                    
                    // Stays true only if every item has key 5B, meaning the list holds nothing but
                    // fingerprint entries. In that case a not-available message is shown instead
                    // of a table. FingerPrintServiceDataValue ends up holding the last item with
                    // key 5B.
                    bool FingerPrintExcluded = true;
                    ServiceDataValue FingerPrintServiceDataValue = null;

                    foreach (ServiceDataValue item in dataObject.ServiceData.ServiceData)
                    {                       
                        if (item.Key != 0x5B.ToString("X2")) FingerPrintExcluded = false;
                        else FingerPrintServiceDataValue = item;
                        // Newlines are turned into br tags before rendering, so multi-line values
                        // keep their breaks in the HTML cell.
                        item.Value = item.Value.Replace(Environment.NewLine, "<br/>");
                    }
                    
                    if (FingerPrintExcluded == false)
                    {
                        // The removal happens before the grid is sized, so the row count reflects
                        // the shortened list.
                        if (!objSecurityManager.IsZenririxDeveloper && FingerPrintServiceDataValue != null) dataObject.ServiceData.ServiceData.Remove(FingerPrintServiceDataValue);
                        // Each group can take up to three rows for its first item: a separator, a
                        // header and the item itself. Later items in the group take one row each.
                        // For groups 1 and 2 with two items each, 8 rows are used out of Count+50
                        // = 54. The 50 spare rows leave room for separators and headers, and
                        // unused rows stay at their defaults.
                        HtmlTabField[,] ServiceTab = new HtmlTabField[dataObject.ServiceData.ServiceData.Count + 50, 2];

                        int i = 0;
                        // The value -1 marks that no group has been written yet, so the first
                        // group's separator is left blank.
                        int iLastGroup = -1;
                        dataObject.ServiceData.ServiceData.ForEach(delegate(ServiceDataValue ServiceItem)
                            {
                                // Items of group 6 are shown only with access to
                                // PageDatasetsForTestConfiguration. Skipped items do not advance i
                                // and do not change iLastGroup.
                                if ((objSecurityManager.AccessReportingService(ALADINReportingService.PageDatasetsForTestConfiguration)) || ServiceItem.Group != 6)
                                {
                                    if (iLastGroup != ServiceItem.Group)
                                    {
                                        //Print Seperator first
                                        ServiceTab[i, 0].format = Constant.FormatEmptyValue;
                                        ServiceTab[i, 1].format = Constant.FormatEmptyValue;

                                        // The first group gets an empty separator. Later groups
                                        // get a non-breaking space so the spacer row keeps some
                                        // height.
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
                                        // The group title key is SD_Group plus the number, for
                                        // example SD_Group3. If no text is found, the
                                        // SD_GroupUnknown text is shown followed by the number,
                                        // giving "…3".
                                        string strGroup = rm.GetString("SD_Group" + ServiceItem.Group);
                                        if (strGroup == null)
                                        {
                                            strGroup = rm.GetString(@"SD_GroupUnknown") + ServiceItem.Group;
                                        }
                                        ServiceTab[i, 0].value = strGroup;
                                        ServiceTab[i, 1].value = " &nbsp;";
                                        iLastGroup = ServiceItem.Group;
                                        i++;

                                        ServiceTab[i, 0].format = Constant.FormatVLegendeBright;
                                        ServiceTab[i, 1].format = Constant.FormatValueBright;
                                        // The fingerprint value splits on semicolons, so "A;B"
                                        // becomes "A<br>B" and each part sits on its own line.
                                        // Other keys use SD_Key plus the key, falling back to the
                                        // SD_KeyUnknown text plus the key.
                                        if (ServiceItem.Key == 0x5B.ToString("X2"))
                                        {
                                            ServiceTab[i, 0].value = "Fingerprint";
                                            ServiceTab[i, 1].value = ServiceItem.Value.Replace(";", "<br>");
                                        }
                                        else
                                        {
                                            string strKeyDescription = rm.GetString("SD_Key" + ServiceItem.Key);
                                            if (strKeyDescription == null)
                                            {
                                                strKeyDescription = rm.GetString(@"SD_KeyUnknown") + ServiceItem.Key;
                                            }
                                            ServiceTab[i, 0].value = strKeyDescription;
                                            ServiceTab[i, 1].value = ServiceItem.Value;
                                        }
                                    }
                                    else
                                    {
                                        // For later items in the same group, only the item row is
                                        // written and no new header appears.
                                        ServiceTab[i, 0].format = Constant.FormatVLegendeBright;
                                        ServiceTab[i, 1].format = Constant.FormatValueBright;
                                        if (ServiceItem.Key == 0x5B.ToString("X2"))
                                        {
                                            ServiceTab[i, 0].value = "Fingerprint";
                                            ServiceTab[i, 1].value = ServiceItem.Value.Replace(";", "<br>");
                                        }
                                        else
                                        {
                                            // The label is the text found for SD_Key plus the key,
                                            // with no fallback text on this path.
                                            ServiceTab[i, 0].value = rm.GetString("SD_Key" + ServiceItem.Key);
                                            ServiceTab[i, 1].value = ServiceItem.Value;
                                        }
                                    }
                                    i++;
                                }
                            });
                        // Only rows up to i hold content, and the remaining preallocated rows are
                        // passed as they are.
                        strHTMLCodeContent = HTMLWriter.Table(ServiceTab, 0, 0, 100, true).ToString();
                    }
                    else if (dataObject.ServiceData.DataIsValid) this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString(@"ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standard).ToString();
                    else this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.standard).ToString();
                }
                else if (dataObject.ServiceData.DataIsValid) this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString(@"ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standard).ToString();
                else this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.standard).ToString();
            }
            catch (Exception ex)
            {
                // Any failure while building the content is shown as the ServiceData0 message with
                // the attention image, which is the same output as for invalid data.
                objLogger.Log(ex);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString(@"ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.standard).ToString();
            }
        }
    }
}
