/*
 * Builds the HTML header that sits on top of one report page about an ECU data file. The
 * constructor fixes the page kind, the ECU data object, the report resource manager, the help
 * language code, and the help and image folders. GetHeaderTab gathers the file's date, time, user,
 * tool version, software, dataset, path and file name, then picks a title, anchor, title image and
 * help link by page kind. The two public GetHeaderHTMLTab overloads join a navigation and title
 * bar from GetHeaderTitleCode with a detail table from GetHeaderHTMLTabCode. Each helper calls
 * GetHeaderTab again, so the header data is rebuilt twice per header.
 */
using System;
using System.Text;
using System.Net;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using System.IO;
using System.Resources;

using System.Globalization;
using System.Threading;
using VALLAREX.Localization.Resources;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile;
  

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Works on one page kind and one ECU file object for its whole life, so a different page needs
    /// a new instance.
    /// </summary>
    public class ReportPageHeaderGenerator
    {

        /// <summary>
        /// Selects the title, anchor, title image and help page in GetHeaderTab; values outside the
        /// listed cases fall to the default branch.
        /// </summary>
        private ReportContentPages ThePage;
        /// <summary>
        /// Read once in the constructor, so later changes to the help path setting do not reach an
        /// existing instance.
        /// </summary>
        private string PathHelpSystem = "";
        /// <summary>
        /// Text form of the active help language setting, placed between the help page name and
        /// ".htm" when help links are built.
        /// </summary>
        private string LanguageCodeHelpDesc = "";
        /// <summary>
        /// Folder that every image reference in the generated HTML is combined with.
        /// </summary>
        private string PathImages= "";

        /// <summary>
        /// content resource manager
        /// </summary>
        private ResourceManager rm;

        /// <summary>
        /// ECU file object
        /// </summary>
        private KWP_DIWA5H_ECUFile objECUData;

         /// <summary>
         /// Reads both singletons here, so the settings and file-name mapping must be usable before
         /// the first instance is built.
         /// </summary>
         public ReportPageHeaderGenerator( ReportContentPages Page,KWP_DIWA5H_ECUFile dataObject){
             objECUData = dataObject;
              ThePage = Page;
              // Looks up page titles in the Reporter resources; GetString(name) resolves against
              // the thread's CurrentUICulture, which the culture switch in GetHeaderTab does not
              // change.
              rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly); 
              LanguageCodeHelpDesc = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
              PathHelpSystem = VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathHelpSystem;
              PathImages = Path.Combine(VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathReports, "Images");
         }

         /// <summary>
         /// Fills a fresh PageHeaderTab on every call. It takes the label and value pairs from
         /// objECUData and the page-specific parts from ThePage, and nothing is cached between
         /// calls.
         /// </summary>
         private PageHeaderTab GetHeaderTab()
         {
             PageHeaderTab objReturn;

             objReturn = new PageHeaderTab();

             // The b-prefixed labels are fixed English literals, unlike MainTitle, which comes
             // from the localized resources.
             objReturn.bDate =   "Date" ;
             objReturn.bTime =   "Time:";   
             objReturn.bUser = "User:"; 
             objReturn.bVersion = "Version:";     
             objReturn.bSoftware = "Software:";  
             objReturn.bDataset = "Dataset:";   
             objReturn.bFile = "File:";  
             objReturn.bPath = "Path:";   


             // Saves the thread's culture so it can be put back right after the date is formatted.
             CultureInfo actual = Thread.CurrentThread.CurrentCulture;
             // Formats the short date in the fixed culture from CommonFunctions.DateCulture, so
             // the date layout does not depend on the user's regional settings.
             Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);

             objReturn.vDate = Converter.EvaluateString(objECUData.DateTime.ToShortDateString(), "???");
             // Puts the saved culture back before the time is formatted, so vTime follows the
             // thread's original culture.
             Thread.CurrentThread.CurrentCulture = actual;

             objReturn.vTime = Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(), "???");
             // Each text value from the ECU file goes through Converter.EvaluateString with "???",
             // the same placeholder the default case uses for an unknown title.
             objReturn.vUser = Converter.EvaluateString(objECUData.User, "???");
             objReturn.vSoftware = Converter.EvaluateString(objECUData.Software, "???");
             objReturn.vDataset = Converter.EvaluateString(objECUData.Dataset, "???");
             // Joins tool name and tool version with two spaces; a tool "Tool" at version "1.2"
             // gives "Tool  1.2", and two unusable values give "???  ???".
             objReturn.vVersion = Converter.EvaluateString(objECUData.Tool, "???")+"  "+ Converter.EvaluateString(objECUData.ToolVersion, "???");
             objReturn.vFile  =  Converter.EvaluateString(objECUData.BasicFilename, "???");
             objReturn.vPath =   Converter.EvaluateString(objECUData.BasicPath, "???") ;
          
             // All page kinds share this help icon; only the link target differs.
             objReturn.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;   
       
             // Each case sets the same four fields: help link, localized title, anchor name and
             // title image. A new page kind needs all four, or it gets the default values.
             switch (ThePage)
             {
                 case ReportContentPages.Trace:
                     // Plain concatenation with no separator added, so PathHelpSystem must already
                     // end with one. With C:\Help\, a page name History_ and language EN this
                     // yields C:\Help\History_EN.htm.
                     objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageHistory + LanguageCodeHelpDesc + ".htm";
                     objReturn.MainTitle = rm.GetString("Content_History");
                     // MainAnker becomes the anchor name that GetHeaderTitleCode writes around the
                     // title.
                     objReturn.MainAnker = "HistoryTrace"; 
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
                    break;

                 case ReportContentPages.Adaption:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageAdaption + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_Adapt");
                     objReturn.MainAnker = "Adaption"; 
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;
                    break;

                 case ReportContentPages.Config:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_IO");
                     objReturn.MainAnker = "Config"; 
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
                    break;

                 case ReportContentPages.Dataset:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_DS");
                     // This anchor name contains spaces and parentheses, unlike the single-word
                     // anchors of the other cases.
                     objReturn.MainAnker = "EOL-Configuration (Dataset)"; 
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
                    break;

                 case ReportContentPages.Keydata:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageKeydata + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_Indice");
                     objReturn.MainAnker = "Keydata";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;
                    break;

                 case ReportContentPages.Runtime:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageRuntime + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_SelRuntime");
                     objReturn.MainAnker = "Runtime";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;
                    break;

                 case ReportContentPages.CAN2:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageScourcer + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_CAN2");
                     objReturn.MainAnker = "Scourcer";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;
                    break;

                 case ReportContentPages.IOSORT:
                        objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageSORT + LanguageCodeHelpDesc + ".htm";
                        objReturn.MainTitle = rm.GetString("Content_SORT");
                     objReturn.MainAnker = "SORT";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;
                    break;

                 case ReportContentPages.ServiceData:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageServicedata + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_SD");
                     objReturn.MainAnker = "ServiceData";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceData;
                    break;

                 case ReportContentPages.Times:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageStoptimes + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_Stop");
                     objReturn.MainAnker = "Stoptimes";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;
                    break;

                 case ReportContentPages.EventMemory:
                   objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEventMem + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_EM");
                     // The anchor is a German word while the case is EventMemory, so links to this
                     // section must use the name as written here.
                     objReturn.MainAnker = "Ereignisspeicher";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;
                    break;

                 case ReportContentPages.Ident:
                    objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageIdent + LanguageCodeHelpDesc + ".htm";
                    objReturn.MainTitle = rm.GetString("Content_Ident");
                     objReturn.MainAnker = "Identification";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
                    break;

                 case ReportContentPages.LIDRegForm:
                      objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
                      objReturn.MainTitle = rm.GetString("Content_LID");
                      objReturn.MainAnker = "LID";
                      objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
                      break;

                 case ReportContentPages.EOLRegForm:
                     objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
                     objReturn.MainTitle = rm.GetString("Content_EOL");
                     objReturn.MainAnker = "EOL";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
                     break;

                 case ReportContentPages.Overview:
                     objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                     objReturn.MainTitle = rm.GetString("Content_OV");
                     objReturn.MainAnker = "Overview";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
                     break;


                 case ReportContentPages.ServReport:
                     objReturn.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                     objReturn.MainTitle = rm.GetString("Content_SR");
                     objReturn.MainAnker = "Service Report";
                     objReturn.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceReport;
                     break;


                   // An unlisted page kind gets an empty help link, a "???" title, the anchor "No
                   // Page" and an empty title image. The title image path then resolves to the
                   // Images folder itself, because Path.Combine with an empty second part returns
                   // the first.
                   default:
                    objReturn.HelpLinkRef ="";
               
                    objReturn.MainTitle =  "???";
                     objReturn.MainAnker =  "No Page";
                     objReturn.MainTitleImageSource = "";
                    break; 
           }

             objReturn.bDataset.Replace(" ", "&nbsp;");
             objReturn.bDate.Replace(" ", "&nbsp;");
             objReturn.bFile.Replace(" ", "&nbsp;");
             objReturn.bSoftware.Replace(" ", "&nbsp;");
             objReturn.bTime.Replace(" ", "&nbsp;");
             objReturn.bUser.Replace(" ", "&nbsp;");
             objReturn.bVersion.Replace(" ", "&nbsp;");
             objReturn.HelpLinkImageSource.Replace(" ", "&nbsp;");
             objReturn.HelpLinkRef.Replace(" ", "&nbsp;");
             objReturn.MainTitle.Replace(" ", "&nbsp;");
             objReturn.vDataset.Replace(" ", "&nbsp;");
             objReturn.vDate.Replace(" ", "&nbsp;");
             objReturn.vFile.Replace(" ", "&nbsp;");
             objReturn.vSoftware.Replace(" ", "&nbsp;");
             objReturn.vTime.Replace(" ", "&nbsp;");
             objReturn.vUser.Replace(" ", "&nbsp;");
             objReturn.vVersion.Replace(" ", "&nbsp;");
             // The returned object is only read by the two private HTML builders.
             return  objReturn;  
        }

        /// <summary>
        /// Puts the title bar on top, then the detail table inside the HeaderBlock div, then a
        /// horizontal rule and a line break. The table's third cell stays empty.
        /// </summary>
        public  String   GetHeaderHTMLTab()
        {
            StringBuilder strbPageHeaderTab;
            strbPageHeaderTab = new StringBuilder("");
            strbPageHeaderTab.Append(GetHeaderTitleCode());
            // HeaderBlock, HeaderToggleOpen and HeaderToggleClose are element ids that page script
            // can look up, so renaming them affects any script that uses them.
            strbPageHeaderTab.Append("<div id='HeaderBlock' style='display: block' >");
            strbPageHeaderTab.Append("<table width='100%'>");
            strbPageHeaderTab.Append("<tr>");
            strbPageHeaderTab.Append("<td>");
            strbPageHeaderTab.Append(   GetHeaderHTMLTabCode());
            strbPageHeaderTab.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            strbPageHeaderTab.Append("</div>");               
            strbPageHeaderTab.Append("<hr color=#2D4275><BR>");
            return strbPageHeaderTab.ToString();
        }

        /// <summary>
        /// Same layout as the parameterless overload, but optionalHTML fills the third cell of the
        /// outer table.
        /// </summary>
        public  String   GetHeaderHTMLTab(string  optionalHTML)
        {
            StringBuilder strbPageHeaderTab;
            strbPageHeaderTab = new StringBuilder("");
            strbPageHeaderTab.Append(GetHeaderTitleCode());
            strbPageHeaderTab.Append("<div id='HeaderBlock' style='display: block' >");
            strbPageHeaderTab.Append("<table width='100%'>");
            strbPageHeaderTab.Append("<tr>");
            strbPageHeaderTab.Append("<td>");
            strbPageHeaderTab.Append(GetHeaderHTMLTabCode());
            strbPageHeaderTab.Append("</td><td>&nbsp;</td><td>");
            // Appended as is, without encoding, so the caller must pass well-formed HTML.
            strbPageHeaderTab.Append(optionalHTML);
            strbPageHeaderTab.Append("</td></tr></table>");
            strbPageHeaderTab.Append("</div>");           
            strbPageHeaderTab.Append("<hr color=#2D4275><BR>");
            return strbPageHeaderTab.ToString();
        }

        /// <summary>
        /// Builds a one-row table: previous and next chapter buttons, a header toggle, the help
        /// link or inactive help icon, then the page title with its anchor.
        /// </summary>
        private string GetHeaderTitleCode()
        {
            // Needed for the help link, help icon and title, which depend on ThePage.
            PageHeaderTab tabheader = GetHeaderTab();

           StringBuilder strbPageHeaderTab;
           strbPageHeaderTab = new StringBuilder("");

           strbPageHeaderTab.Append(HTMLWriter.TagTable(100, -6));
           strbPageHeaderTab.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
           strbPageHeaderTab.Append(HTMLWriter.TagTableTD(18));
           // The onclick handlers call functions by these exact names, which the page holding this
           // header must define.
           strbPageHeaderTab.Append("<a href='#'  accesskey='p' onclick='PrviousNavigationChapter()'>");
           strbPageHeaderTab.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages,"back.gif"), "Previous chapter"));
           strbPageHeaderTab.Append("</a>");
           strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

           strbPageHeaderTab.Append(HTMLWriter.TagTableTD(18));
           strbPageHeaderTab.Append("<a href='#'  accesskey='p' onclick='NextNavigationChapter()'>");
           strbPageHeaderTab.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "next.gif"), "Next chapter"));
           strbPageHeaderTab.Append("</a>");
           strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

           strbPageHeaderTab.Append(HTMLWriter.TagTableTD(18));
           strbPageHeaderTab.Append("<a href='#' onclick='ToggleHeader()'>");                      
           // The two divs start in opposite states, one shown and one hidden, each holding the
           // icon for one header state.
           strbPageHeaderTab.Append("<div  id='HeaderToggleOpen' style='display: block'>" + HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in") + "</div>");
           strbPageHeaderTab.Append("<div  id='HeaderToggleClose' style='display: none'>" + HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out") + "</div>");
           strbPageHeaderTab.Append("</a>");
           strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

           strbPageHeaderTab.Append(HTMLWriter.TagTableTD(18));
           // Only when FileNameMapping.CheckFile accepts the built help page path does the icon
           // become a link to it. Otherwise a non-clickable inactive icon with a not-available
           // tooltip is shown, which also covers the empty link of the default case.
           if (FileNameMapping.CheckFile(tabheader.HelpLinkRef))
               strbPageHeaderTab.Append(HTMLWriter.TagLink(tabheader.HelpLinkRef, "File:///" + Path.Combine(PathImages, tabheader.HelpLinkImageSource), "Zenririx Diagnostic Help", 0));
           else
               strbPageHeaderTab.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));

           strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

           strbPageHeaderTab.Append(HTMLWriter.TagTableTD());
           // Writes the localized MainTitle under the MainAnker name in header style.
           strbPageHeaderTab.Append(HTMLWriter.TagName(tabheader.MainAnker, HtmlStyle.Header, tabheader.MainTitle));
           strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

           strbPageHeaderTab.Append("&nbsp;");

           // Adds an empty last cell after the title cell.
           strbPageHeaderTab.Append(HTMLWriter.TagTableTD());
           strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

           strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());


           strbPageHeaderTab.Append(HTMLWriter.TagTableEnd());
           return strbPageHeaderTab.ToString();   
        }

        /// <summary>
        /// Builds the detail table: a title image spanning all rows on the left, and seven rows of
        /// black label cells beside blue value cells.
        /// </summary>
        private String GetHeaderHTMLTabCode()
        {

            // Calls GetHeaderTab again instead of sharing the object built for the title bar, so
            // the date is formatted a second time under the same culture switch.
            PageHeaderTab tabheader = GetHeaderTab();
            StringBuilder strbPageHeaderTab;
            strbPageHeaderTab = new StringBuilder("");
            strbPageHeaderTab.Append(HTMLWriter.TagBR());
            strbPageHeaderTab.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
            // The rowspan of 7 matches the seven label and value rows appended below; adding or
            // removing a row means changing this number.
            strbPageHeaderTab.Append("<td rowspan='7' width='90' >");
            strbPageHeaderTab.Append((HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, tabheader.MainTitleImageSource))));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            // Date and time share one row, so the label reads "Date / Time:" and the value cell
            // pairs the two formatted values in the same way.
            string tmpStr = tabheader.bDate + " / " + tabheader.bTime;
            tmpStr.Replace(" ", "&nbsp;");
            strbPageHeaderTab.Append(tmpStr);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));

            tmpStr = tabheader.vDate + " / " + tabheader.vTime;
            tmpStr.Replace(" ", "&nbsp;");
            strbPageHeaderTab.Append(tmpStr);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTR());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            strbPageHeaderTab.Append(tabheader.bUser);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));
            // Values from the ECU file are HTML-encoded, so characters such as < or & in a user
            // name or path show as text instead of markup. The fixed labels are appended directly.
            strbPageHeaderTab.Append(WebUtility.HtmlEncode(tabheader.vUser));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTR());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            strbPageHeaderTab.Append(tabheader.bVersion);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));
            strbPageHeaderTab.Append(WebUtility.HtmlEncode(tabheader.vVersion));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTR());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            strbPageHeaderTab.Append(tabheader.bSoftware);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));
            strbPageHeaderTab.Append(WebUtility.HtmlEncode(tabheader.vSoftware));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTR());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            strbPageHeaderTab.Append(tabheader.bDataset);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));
            strbPageHeaderTab.Append(WebUtility.HtmlEncode(tabheader.vDataset));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTR());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            // Path is listed before File, the reverse of the order in which GetHeaderTab fills
            // them.
            strbPageHeaderTab.Append(tabheader.bPath);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));
            strbPageHeaderTab.Append(WebUtility.HtmlEncode(tabheader.vPath));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTR());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlack, 100));
            strbPageHeaderTab.Append(tabheader.bFile);
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());
            strbPageHeaderTab.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderBlue));
            strbPageHeaderTab.Append(WebUtility.HtmlEncode(tabheader.vFile));
            strbPageHeaderTab.Append(HTMLWriter.TagTableTDEnd());

            strbPageHeaderTab.Append(HTMLWriter.TagTableTREnd());
            // Closes the table opened at the start of this method; GetHeaderHTMLTab places the
            // result inside its first cell.
            strbPageHeaderTab.Append(HTMLWriter.TagTableEnd());


            return strbPageHeaderTab.ToString();
        }
  }

}
