/*
 * Builds the HTML header shown at the top of a diagnostic report page, using the data of one ECU
 * file and the page it belongs to. GetHeaderTab collects fixed labels and formatted ECU values,
 * and uses the page to choose a localized title, an anchor name, a title image and a help file.
 * GetHeaderTitleCode renders a strip with navigation icons and the title. GetHeaderHTMLTabCode
 * renders the ECU info table. Both public GetHeaderHTMLTab overloads join these two pieces inside
 * a toggleable block. Each render helper calls GetHeaderTab on its own, so one public call builds
 * the tab twice from the same fields.
 */
using System.IO;
using System.Net;
using System.Text;

using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// Header of debug report.
    /// </summary>
    public class ReportPageHeaderGenerator
    {
        /// <summary>
        /// Selects which switch branch in GetHeaderTab fills the title, anchor, image and help
        /// link; it is set once by the constructor.
        /// </summary>
        private ReportContentPages ThePage;
        private string PathImages;
        /// <summary>
        /// Looks up the localized page titles by keys such as "Content_History" from the Reporter
        /// resources; the header labels themselves are fixed strings and do not go through it.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
        /// <summary>
        /// Source of every value in the info table (date, time, user, tool and version, software,
        /// dataset, file, path).
        /// </summary>
        private KWP_DIWA3_E310_ECUFile objECUData;
        /// <summary>
        /// Prefix of every help link; it is joined by plain string concatenation, so any separator
        /// has to be part of this value or of the help file name.
        /// </summary>
        private string PathHelpSystem = "";
        /// <summary>
        /// Language suffix placed between the help page name and ".htm", so each help page exists
        /// as one file per language.
        /// </summary>
        private string LanguageCodeHelpDesc = "";

        /// <summary>
        /// Reads the help language and the help and report paths once, here; later changes to those
        /// settings do not reach an instance that already exists.
        /// </summary>
        public ReportPageHeaderGenerator(ReportContentPages Page, KWP_DIWA3_E310_ECUFile dataObject)
        {
            this.objECUData = dataObject;
            this.ThePage = Page;
            LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
            this.PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;
            this.PathImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
        }

        /// <summary>
        /// Fills a PageHeaderTab with b* labels and v* values for the info table, plus the title,
        /// anchor, title image and help link for ThePage. It has no side effects except a short
        /// switch of the thread culture.
        /// </summary>
        private PageHeaderTab GetHeaderTab()
        {
            PageHeaderTab tab = new PageHeaderTab();

            // Has no colon because it is always shown as "Date / Time:", built by joining it with
            // bTime in GetHeaderHTMLTabCode.
            tab.bDate = "Date";
            tab.bTime = "Time:";
            tab.bUser = "User:";
            tab.bVersion = "Version:";
            tab.bSoftware = "Software:";
            tab.bDataset = "Dataset:";
            tab.bFile = "File:";
            tab.bPath = "Path:";

            //set the current report culture info to the date culture to get
            //the date as original even if the application 
            //language changes (otherwise the application language will 
            //overwrite the culture info).

            System.Globalization.CultureInfo oldFormats = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Only the short date is formatted under CommonFunctions.DateCulture; the old culture
            // is restored before the time is formatted, so the time follows the thread's current
            // culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);

            // Each ECU value goes through Converter.EvaluateString with "???" as the second
            // argument, the same text the default branch uses for an unknown title.
            tab.vDate = Converter.EvaluateString(objECUData.DateTime.ToShortDateString(), "???");

            // Restores the culture saved above so that later formatting in the caller is not
            // affected by the date culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = oldFormats;

            tab.vTime = Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(), "???");
            tab.vUser = Converter.EvaluateString(objECUData.User, "???");
            tab.vSoftware = Converter.EvaluateString(objECUData.Software, "???");
            tab.vDataset = Converter.EvaluateString(objECUData.Dataset, "???");
            // Tool name and tool version are evaluated separately and joined by two spaces, so a
            // missing version still shows the tool, for example "ToolName  ???".
            tab.vVersion = Converter.EvaluateString(objECUData.Tool, "???") + "  " + Converter.EvaluateString(objECUData.ToolVersion, "???");
            tab.vFile = Converter.EvaluateString(objECUData.BasicFilename, "???");
            tab.vPath = Converter.EvaluateString(objECUData.BasicPath, "???");


            // The same help icon is used for every page; only the link target differs per page.
            tab.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;

            // Each page case builds its help link as PathHelpSystem + page help file +
            // LanguageCodeHelpDesc + ".htm". For example, History with language code "X" gives
            // PathHelpSystem + FilenameHelppageHistory + "X.htm". ServiceReport points to the same
            // help file as Overview.
            switch (ThePage)
            {
                case ReportContentPages.History:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageHistory + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_History");
                    tab.MainAnker = "HistoryTrace";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
                    break;
                case ReportContentPages.Adaption:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageAdaption + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_Adapt");
                    tab.MainAnker = "Adaption";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;
                    break;
                case ReportContentPages.InOutConfig:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_IO");
                    tab.MainAnker = "Config";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
                    break;
                case ReportContentPages.PSTDS:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_DS");
                    tab.MainAnker = "EOL-Configuration (Dataset)";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
                    break;
                case ReportContentPages.PSTKeydata:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageKeydata + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_Indice");
                    tab.MainAnker = "Keydata";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;
                    break;
                case ReportContentPages.PSTRuntime:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageRuntime + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_SelRuntime");
                    tab.MainAnker = "Runtime";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;
                    break;
                case ReportContentPages.PSTScourcer:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageScourcer + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_CAN2");
                    tab.MainAnker = "Scourcer";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;
                    break;
                case ReportContentPages.PSTSort:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageSORT + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_SORT");
                    tab.MainAnker = "SORT";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;
                    break;
                case ReportContentPages.ServiceData:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageServicedata + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_SD");
                    tab.MainAnker = "ServiceData";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceData;
                    break;
                case ReportContentPages.Stoptimes:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageStoptimes + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_Stop");
                    tab.MainAnker = "Stoptimes";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;
                    break;
                case ReportContentPages.TraceBuffer:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEventMem + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_EM");
                    tab.MainAnker = "Ereignisspeicher";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;
                    break;
                case ReportContentPages.Identification:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageIdent + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_Ident");
                    tab.MainAnker = "Identification";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
                    break;
                case ReportContentPages.PSTLID:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_LID");
                    tab.MainAnker = "LID";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
                    break;
                case ReportContentPages.EOLConfig:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_EOL");
                    tab.MainAnker = "EOL";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
                    break;
                case ReportContentPages.Overview:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_OV");
                    tab.MainAnker = "Overview";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
                    break;
                case ReportContentPages.ServiceReport:
                    tab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                    tab.MainTitle = rm.GetString("Content_SR");
                    tab.MainAnker = "Service Report";
                    tab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceReport;
                    break;
                // Any other page gets an empty help link and an empty title image. Path.Combine
                // with an empty second part returns PathImages itself, so the title image source
                // becomes the folder path.
                default:
                    tab.HelpLinkRef = "";
                    tab.MainTitle = "???";
                    tab.MainAnker = "No Page";
                    tab.MainTitleImageSource = "";
                    break;
            }

            return tab;

        }

        /// <summary>
        /// Gets the page header  displayed on the main report page 
        /// and will be evaluated via tags  only!
        /// </summary>
        public string GetHeaderHTMLTab()
        {
            // Produces the title strip followed by the info table in the left cell of a three-cell
            // row. The third cell stays empty here, and the overload with optionalHTML fills it.
            StringBuilder st = new StringBuilder("");

            st.Append(GetHeaderTitleCode());

            // HeaderBlock starts visible, matching HeaderToggleOpen, which also starts shown,
            // while HeaderToggleClose starts hidden in GetHeaderTitleCode.
            st.Append("<div id='HeaderBlock' style='display: block' >");

            st.Append("<table width='100%'>");

            st.Append("<tr>");
            st.Append("<td>");

            st.Append(GetHeaderHTMLTabCode());

            // Closes the info cell, adds a spacer cell and leaves the last cell empty, so the
            // layout has the same three columns as the other overload.
            st.Append("</td><td>&nbsp;</td><td></td>");
            st.Append("</tr>");
            st.Append("</table>");

            st.Append("</div>");
            // Horizontal rule and line break that separate the header from the page content below
            // it.
            st.Append("<hr color=#2D4275><BR>");

            return st.ToString();
        }

        /// <summary>
        /// Gets the page header  displayed on the main report page 
        /// and will be evaluated via tags  only!
        /// </summary>
        public string GetHeaderHTMLTab(string optionalHTML)
        {
            // Same layout as the parameterless overload, but optionalHTML is placed in the third
            // cell of the header row.
            StringBuilder st = new StringBuilder("");

            st.Append(GetHeaderTitleCode());

            st.Append("<div id='HeaderBlock' style='display: block' >");

            st.Append("<table width='100%'>");

            st.Append("<tr>");
            st.Append("<td>");

            st.Append(GetHeaderHTMLTabCode());

            st.Append("</td><td>&nbsp;</td><td>");
            // Inserted as given, without HTML encoding, unlike the ECU values in the info table;
            // the caller's markup is rendered as markup.
            st.Append(optionalHTML);
            st.Append("</td></tr>");
            st.Append("</table>");

            st.Append("</div>");
            st.Append("<hr color=#2D4275><BR>");

            return st.ToString();
        }

        /// <summary>
        /// Renders a one-row table with four fixed-width icon cells (previous chapter, next
        /// chapter, header toggle, help), then the page title cell.
        /// </summary>
        private string GetHeaderTitleCode()
        {

            PageHeaderTab tab = this.GetHeaderTab();

            StringBuilder st = new StringBuilder("");

            st.Append(HTMLWriter.TagTable(100, -6));
            st.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
            st.Append(HTMLWriter.TagTableTD(18));

            
            // The icons call the page's script functions through onclick handlers. The href '#'
            // only makes the image clickable.
            st.Append("<a href='#'  accesskey='p' onclick='PrviousNavigationChapter()'>");
            st.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "back.gif"), "Previous chapter"));
            st.Append("</a>");

            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(18));

            st.Append("<a href='#'  accesskey='p' onclick='NextNavigationChapter()'>");
            st.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "next.gif"), "Next chapter"));
            st.Append("</a>");

            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(18));

            // One link holds two divs that are swapped by ToggleHeader. The first starts shown and
            // the second starts hidden, matching the initial display:block of HeaderBlock.
            st.Append("<a href='#' onclick='ToggleHeader()'>");
            st.Append("<div  id='HeaderToggleOpen' style='display: block'>");
            st.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in"));
            st.Append("</div>");
            st.Append("<div  id='HeaderToggleClose' style='display: none'>");
            st.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out"));
            st.Append("</div>");
            st.Append("</a>");

            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(18));

            // The help icon becomes a link only when FileNameMapping.CheckFile accepts the built
            // help path. Otherwise an inactive info image without a link is shown, which covers
            // the default branch's empty link as well.
            if (FileNameMapping.CheckFile(tab.HelpLinkRef))
                st.Append(HTMLWriter.TagLink(tab.HelpLinkRef, "File:///" + Path.Combine(PathImages, tab.HelpLinkImageSource), "Zenririx Diagnostic Help", 0));
            else
                st.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));

            st.Append(HTMLWriter.TagTableTDEnd());

            st.Append(HTMLWriter.TagTableTD());
            // The anchor name comes from the switch, for example "HistoryTrace" for History or "No
            // Page" for unknown pages, and the localized title is the visible text.
            st.Append(HTMLWriter.TagName(tab.MainAnker, HtmlStyle.Underline_Fat_Blue_14_Arial, tab.MainTitle));
            st.Append(HTMLWriter.TagTableTDEnd());

            st.Append("&nbsp;");

            st.Append(HTMLWriter.TagTableTD());

            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableEnd());


            return st.ToString();
        }

        /// <summary>
        /// Renders the ECU info table with seven label and value rows: date/time, user, version,
        /// software, dataset, path and file. The title image cell spans all seven rows.
        /// </summary>
        private string GetHeaderHTMLTabCode()
        {

            // Builds its own tab instead of sharing the one from GetHeaderTitleCode. Both are
            // built from the same fields, but the date and time are read from objECUData again.
            PageHeaderTab tab = this.GetHeaderTab();

            StringBuilder st = new StringBuilder("");

            st.Append(HTMLWriter.TagBR());

            st.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            st.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));

            // The rowspan of 7 matches the seven rows appended below, so adding or removing a row
            // needs this value changed too.
            st.Append("<td rowspan='7' width='90' >");
            st.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, tab.MainTitleImageSource)));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));

            // Labels are fixed strings without markup characters and are appended as they are.
            string st2 = tab.bDate + " / " + tab.bTime;

            st.Append(st2);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));

            // Date and time are joined before encoding. Each value is HTML-encoded so that
            // characters such as & or < in user names or paths show as text; for example "A&B"
            // becomes "A&amp;B".
            st2 = WebUtility.HtmlEncode(tab.vDate + " / " + tab.vTime);

            st.Append(st2);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableTR());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));

            st.Append(tab.bUser);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));
            // The user name comes straight from the ECU file and is encoded like every other value
            // in this table.
            st.Append(WebUtility.HtmlEncode(tab.vUser));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableTR());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));
            st.Append(tab.bVersion);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));
            // Version holds the tool name and tool version joined in GetHeaderTab, so a missing
            // part shows up as "???" inside the same cell.
            st.Append(WebUtility.HtmlEncode(tab.vVersion));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableTR());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));
            st.Append(tab.bSoftware);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));
            st.Append(WebUtility.HtmlEncode(tab.vSoftware));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableTR());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));
            st.Append(tab.bDataset);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));
            st.Append(WebUtility.HtmlEncode(tab.vDataset));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableTR());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));
            // The path row is written before the file row, the reverse of the order in which
            // GetHeaderTab fills vFile and vPath.
            st.Append(tab.bPath);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));
            st.Append(WebUtility.HtmlEncode(tab.vPath));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            st.Append(HTMLWriter.TagTableTR());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Bold_Underline_Fat_Black_10_Arial, 100));
            st.Append(tab.bFile);
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTD(HtmlStyle.Fat_Black_11_Arial));
            st.Append(WebUtility.HtmlEncode(tab.vFile));
            st.Append(HTMLWriter.TagTableTDEnd());
            st.Append(HTMLWriter.TagTableTREnd());
            // Closes the info table. Its markup goes into the first cell of the row opened by
            // GetHeaderHTMLTab.
            st.Append(HTMLWriter.TagTableEnd());

            return st.ToString();
        }

    }
}
