/*
 * Builds the service-data section of a control unit report, either as a full page file with a
 * standard header (CreatePage) or as a bare HTML fragment (CreatePageHTMLCode). Both go through
 * CreateServiceContent. It sorts the service entries by group and key, keeps or removes the
 * fingerprint entry depending on objSecurityManager, and lays the entries out in a two-column grid
 * with a spacer row and a subheader at each group change. EncodeServiceValue turns each value into
 * encoded display text. The result passes back through the inherited strHTMLCodeContent field,
 * which CreateServiceContent sets in each of its branches.
 */
using System;
using System.Resources;
using System.IO;
using System.Net;
using System.Text;


using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Create service data page
    /// </summary>
    public class ReportPageService : ReportPage
    {
        #region "Constructors"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">HTML pathname</param>
        public ReportPageService(string path)
        {
            #region "Initializing"
            // A null path leaves the report path and page file name as the base class set them;
            // CreatePageHTMLCode does not use the file name.
            if (path != null)
            {
                strPathHTMLReport = path;
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceData);
            }
            #endregion
        }

        #endregion

        #region "Create HTML code and page"

        /// <summary>
        /// Create page
        /// </summary>
        /// <param name="dataObject">Data</param>
        /// <returns></returns>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // Same pattern as the other report pages: header, then content, then the file write.
            // Any exception escaping these steps becomes a PageIOError result.
            try
            {
                //Header
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Page01, dataObject);

                // This header takes no extra status block; it is built from the page id and the
                // data object alone.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                //Content
                CreateServiceContent(dataObject);

                //Create complete page
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                //Resturn true
                ReportPageResult result = new ReportPageResult();
                // Success only sets ResultIsValid; PageState and Message keep their constructor
                // values.
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                //Return
                ReportPageResult result = new ReportPageResult();
                // Header, content and write failures are all reported as PageIOError, with the
                // exception text as the message.
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// Create only page html code
        /// </summary>
        /// <param name="dataObject">Data</param>
        /// <returns></returns>
        public string CreatePageHTMLCode(KWP_DIWA5_ECUFile dataObject)
        {
            // The header field is cleared so this instance holds only the content fragment. Errors
            // inside CreateServiceContent are already turned into a message there, so this catch
            // sees only failures outside it.
            try
            {
                //Header
                strHTMLCodeHeader = "";

                //Content
                CreateServiceContent(dataObject);

                //Create complete page
                return strHTMLCodeContent;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                
                // On failure the caller gets the Constants.strNotAvailable text instead of HTML.
                return Constants.strNotAvailable;
            }
        }

        /// <summary>
        /// Creates service data content
        /// </summary>
        /// <param name="dataObject"></param>
        private void CreateServiceContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // The table is built only for valid data with at least one entry. Otherwise the
                // outer else chooses between ServiceData_NA with the info image (valid but empty)
                // and ServiceData0 with the attention image (invalid).
                if ((((ECUField)dataObject.ServiceData).DataIsValid) && (dataObject.ServiceData.ServiceData.Count > 0))
                {
                    // Sorts the caller's list in place, by Group ascending and then by Key's
                    // string order within a group. The group-change logic below relies on equal
                    // groups being adjacent, and the caller sees the new order afterwards.
                    dataObject.ServiceData.ServiceData.Sort((S1, S2) => 
                    {
                        if (S1.Group == S2.Group)
                            return S1.Key.CompareTo(S2.Key);
                        else
                            return S1.Group.CompareTo(S2.Group);                       
                    });

                    //Is Finger Print entry invisible;
                    bool onlyFingerPrint = true;
                    // onlyFingerPrint stays true only if every entry carries the fingerprint key.
                    // fingerprintItem ends as the last fingerprint entry found, or null when there
                    // is none.
                    ServiceDataValue fingerprintItem = null;
                    foreach (ServiceDataValue ServiceItem in dataObject.ServiceData.ServiceData)
                    {
                        // Keys are matched as the two-digit uppercase hex text of the enum value,
                        // so a key stored in lower case or with another width does not count as
                        // the fingerprint.
                        if (ServiceItem.Key != ((int)KeyIDDIWA5.FingerPrintKey).ToString("X2"))
                        {
                            onlyFingerPrint = false;
                        }
                        else
                        {
                            fingerprintItem = ServiceItem;
                        }
                    }

                    //Create not if user is not an ZENRIRIX developer
                    if ((!onlyFingerPrint) || (objSecurityManager.IsZenririxDeveloper))
                    {
                        // For users who are not developers the fingerprint entry is removed from
                        // the caller's list itself, not just skipped, and only the single entry
                        // held in fingerprintItem is removed. Developers keep it and see it as its
                        // own row.
                        if (!objSecurityManager.IsZenririxDeveloper)
                        {
                            if (fingerprintItem != null)
                                dataObject.ServiceData.ServiceData.Remove(fingerprintItem);
                        }
                        //Create empty table
                        HtmlTabField[,] ServiceTab = new HtmlTabField[dataObject.ServiceData.ServiceData.Count + 50, 2];

                        //Create row counter
                        int i = 0;

                        //Create last group counter
                        int iLastGroup = -1;

                        //Set data in table
                        dataObject.ServiceData.ServiceData.ForEach((ServiceDataValue ServiceItem) =>
                        {   
                            //Skip entry for security concerns
                            if ((objSecurityManager.AccessReportingService(ALADINReportingService.APOverviewServiceDetails)) || (ServiceItem.Group != (int)Groups.TechnicalDetails))
                            {   
                                //On group change add an new line
                                if (iLastGroup != ServiceItem.Group)
                                {
                                    //All works on empty line
                                    ServiceTab[i, 0].format = Constant.FormatEmptyValue;
                                    // Each group costs two rows (spacer and subheader) besides its
                                    // entries, against a grid of Count + 50 rows. For example, 10
                                    // entries in 3 groups use 16 of 60 rows; the margin covers up
                                    // to 25 groups.
                                    ServiceTab[i, 1].format = Constant.FormatEmptyValue;

                                    //On the first line no empty row should be created
                                    if (iLastGroup == -1)
                                    {
                                        // The first group's spacer row holds empty text while
                                        // later ones hold &nbsp;, so only between groups does a
                                        // visible blank line appear.
                                        ServiceTab[i, 0].value = "";
                                        ServiceTab[i, 1].value = "";
                                    }
                                    else
                                    {
                                        ServiceTab[i, 0].value = " &nbsp;";
                                        ServiceTab[i, 1].value = " &nbsp;";
                                    }
                                    // A group change fills three rows: spacer, subheader, then the
                                    // entry itself in row i, which the i++ after the branch steps
                                    // past.
                                    i++;

                                    //On group change create a new subheader
                                    ServiceTab[i, 0].format = Constant.FormatHLegendBlueBright;
                                    ServiceTab[i, 1].format = Constant.FormatHLegendBlueBright;
                                    // The group title comes from SD_Group plus the group number.
                                    // When that resource is missing (null), SD_GroupUnknown
                                    // followed by the number is used instead; for example, group 7
                                    // without a resource shows the unknown text plus 7.
                                    string GroupLine = rm.GetString("SD_Group" + ServiceItem.Group) + (rm.GetString("SD_Group" + ServiceItem.Group) == null ? rm.GetString("SD_GroupUnknown") + ServiceItem.Group : "");
                                    ServiceTab[i, 0].value = GroupLine;                                    
                                    ServiceTab[i, 1].value = " &nbsp;";
                                    // Recording the group here sends the next entry of the same
                                    // group to the else branch. Entries skipped by the
                                    // TechnicalDetails access check never change iLastGroup or i,
                                    // so they leave no gap.
                                    iLastGroup = ServiceItem.Group;
                                    i++;

                                    //Entry                                            
                                    ServiceTab[i, 0].format = Constant.FormatVLegendeBright;
                                    ServiceTab[i, 1].format = Constant.FormatValueBright;
                                    
                                    //Special treatment for finger print
                                    if (ServiceItem.Key == ((int)KeyIDDIWA5.FingerPrintKey).ToString("X2"))
                                    {
                                        // The fingerprint row uses a fixed label instead of a
                                        // resource lookup; its value is split into lines by
                                        // EncodeServiceValue.
                                        ServiceTab[i, 0].value = "Fingerprint";
                                        ServiceTab[i, 1].value = EncodeServiceValue(ServiceItem);
                                    }
                                    else
                                    {
                                        //Check if value available
                                        string HTMLText = rm.GetString("SD_Key" + ServiceItem.Key);
                                        if (HTMLText == null)
                                        {
                                            // A key without resource text gets SD_KeyUnknown plus
                                            // the HTML-encoded key, so the raw key text is never
                                            // written as markup; resource texts are inserted as
                                            // they are.
                                            HTMLText = rm.GetString("SD_KeyUnknown") + WebUtility.HtmlEncode(ServiceItem.Key);
                                        }
                                        ServiceTab[i, 0].value = HTMLText;
                                        ServiceTab[i, 1].value = EncodeServiceValue(ServiceItem);
                                    }
                                }
                                else
                                {
                                    //Normal Entry                                            
                                    ServiceTab[i, 0].format = Constant.FormatVLegendeBright;
                                    // Same layout as a group's first entry, filling the current
                                    // row i without a spacer or subheader.
                                    ServiceTab[i, 1].format = Constant.FormatValueBright;

                                    //Special treatment for finger print
                                    if (ServiceItem.Key == ((int)KeyIDDIWA5.FingerPrintKey).ToString("X2"))
                                    {
                                        ServiceTab[i, 0].value = "Fingerprint";
                                        ServiceTab[i, 1].value = EncodeServiceValue(ServiceItem);
                                    }
                                    else
                                    {
                                        //Check if value available
                                        string HTMLText = rm.GetString("SD_Key" + ServiceItem.Key);
                                        if (HTMLText == null)
                                        {
                                            HTMLText = rm.GetString("SD_KeyUnknown") + WebUtility.HtmlEncode(ServiceItem.Key);
                                        }
                                        ServiceTab[i, 0].value = HTMLText;
                                        ServiceTab[i, 1].value = EncodeServiceValue(ServiceItem);
                                    }
                                }
                                // Advances past the entry row for both branches.
                                i++;
                            }
                        });

                        //Create table
                        strHTMLCodeContent = HTMLWriter.Table(ServiceTab, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        //Data valid but empty
                        if ((((ECUField)dataObject.ServiceData).DataIsValid))
                        {
                            // Reached when every entry carries the fingerprint key and the user is
                            // not a developer; valid data then give the same ServiceData_NA
                            // message as an empty list.
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.none).ToString();
                        }
                        else
                        {
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.none).ToString();
                        }
                    }
                }
                else
                {
                    //Data valid but empty
                    if ((((ECUField)dataObject.ServiceData).DataIsValid))
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.none).ToString();
                    }
                    else
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.none).ToString();
                    }
                }       
            }
            catch(Exception ex)
            {
                objLogger.Log(ex);

                // An exception while sorting or filling falls back to the ServiceData0 attention
                // message after being logged.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.none).ToString();
            }
        }

        /// <summary>
        /// Returns the HTML-encoded display text of a service value without changing the item.
        /// The fingerprint value is split on ';' and each part is shown on its own line.
        /// </summary>
        private static string EncodeServiceValue(ServiceDataValue item)
        {
            // Each part is encoded before the <br> tags are inserted, so the tags themselves stay
            // unescaped; for example, A;B<C becomes A<br>B&lt;C.
            if (item.Key == ((int)KeyIDDIWA5.FingerPrintKey).ToString("X2"))
                return string.Join("<br>", Array.ConvertAll(item.Value.Split(';'), part => WebUtility.HtmlEncode(part).Replace(Environment.NewLine, "<br/>")));
            // HtmlEncode leaves line breaks untouched, so the later Replace still finds each
            // Environment.NewLine and turns it into <br/>.
            return WebUtility.HtmlEncode(item.Value).Replace(Environment.NewLine, "<br/>");
        }

        #endregion
    }
}
