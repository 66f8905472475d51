/*
 * Builds the HTML header shown at the top of each content page of an ECU report. The header has a
 * navigation strip with previous/next chapter buttons, a header toggle, a help link and the page
 * title, followed by a collapsible table of the ECU file's metadata. The constructor captures the
 * page kind and the ECU file object, and reads the help language and folder paths from global
 * singletons. GetHeaderTab turns these into a PageHeaderTab holding labels, values, title, anchor,
 * help link and icon names. Both public GetHeaderHTMLTab overloads concatenate the title strip and
 * the metadata table, each built from its own PageHeaderTab, and wrap the table in the
 * 'HeaderBlock' div that the toggle link controls.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using System.Threading;
using System.Globalization;
using System.Resources;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    /// <summary>
    /// generates the HTML header for the content page of the document
    /// </summary>
    public class ReportPageHeaderGenerator
    {
        /// <summary>
        /// current page
        /// </summary>
        private ReportContentPages ThePage = ReportContentPages.None;

        /// <summary>
        /// Path to the saved images
        /// </summary>
        private string PathImages = "";

        /// <summary>
        /// Path to the saved help system
        /// </summary>
        private string PathHelpSystem = "";

        /// <summary>
        /// Language Code
        /// </summary>
        private string LanguageCodeHelpDesc = "";

        /// <summary>
        /// access to ECU Data
        /// </summary>
        private KWP_DIWA3_E200_ECUFile objECUData = null;

        /// <summary>
        /// Access to resource files
        /// </summary>
        private ResourceManager rm = null;

        /// <summary>
        /// Constructor for the header generator for the content pages
        /// </summary>
        /// <param name="dataObject">Representation of the ECU file to generate the report</param>
        /// <param name="Page">Information about the page name and the chapter in the report</param>
        public ReportPageHeaderGenerator(ReportContentPages Page, KWP_DIWA3_E200_ECUFile dataObject)
        {
            // The ECU object is only stored here; its properties are read each time GetHeaderTab
            // runs, so the header shows the object's state at render time, not at construction.
            objECUData = dataObject;
            ThePage = Page;
            // Help language, help folder and report folder are read once here, so later changes to
            // settings or file mapping do not reach an already constructed generator.
            LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
            PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;
            // Every image tag built below points into this "Images" subfolder of the reports path.
            PathImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
            // Page titles are looked up by key from the Reporter resource set; GetString without a
            // culture argument uses the thread's current UI culture.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
        }

        /// <summary>
        /// Access the meta data of the ECU file and converts them into the internal header structure
        /// </summary>
        /// <returns>Returns the metadata of the ECU file in an internal structure</returns>
        private PageHeaderTab GetHeaderTab()
        {
            // A new tab is built on every call; nothing is cached between calls.
            PageHeaderTab objTab = new PageHeaderTab();
            // The b* labels are fixed English strings, unlike MainTitle, which comes from the
            // resource manager.
            objTab.bDate = "Date";
            objTab.bTime = "Time:";
            objTab.bUser = "User:";
            objTab.bVersion = "Version:";
            objTab.bSoftware = "Software:";
            objTab.bDataset = "Dataset:";
            objTab.bFile = "File:";
            objTab.bPath = "Path:";

            // The thread culture is swapped to CommonFunctions.DateCulture only around the date
            // formatting and then restored. The date therefore uses that culture's short date
            // pattern, while the time on the following line uses the thread's original culture.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);
            objTab.vDate = Converter.EvaluateString(objECUData.DateTime.ToShortDateString(), "???");
            Thread.CurrentThread.CurrentCulture = ci;
            objTab.vTime = Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(), "???");
            // User, software, dataset, version, file and path are HTML-encoded so that characters
            // such as < or & in the ECU file data show as text instead of altering the markup;
            // date and time are not encoded.
            objTab.vUser = System.Net.WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.User, "???"));
            objTab.vSoftware = System.Net.WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Software, "???"));
            objTab.vDataset = System.Net.WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Dataset, "???"));
            // Tool name and tool version are each passed through EvaluateString separately and
            // then joined with two spaces. For example, tool "X" with version "1.2" gives "X  1.2"
            // before encoding.
            objTab.vVersion = System.Net.WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Tool, "???") + "  " + Converter.EvaluateString(objECUData.ToolVersion, "???"));
            objTab.vFile = System.Net.WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicFilename, "???"));
            objTab.vPath = System.Net.WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicPath, "???"));
            // The help icon is the same for every page kind; only the link target differs.
            objTab.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;

            #region page defaults
            // Each page kind sets four things: help file path, localized title, anchor name and
            // title image. The help path is plain concatenation of PathHelpSystem, the page's help
            // file name, the language code and ".htm", with no separator inserted, so any needed
            // separator must already be part of PathHelpSystem.
            switch (ThePage)
            {
                // The cover page is given the history help page, the "Content_History" title and
                // the "HistoryTrace" anchor.
                case ReportContentPages.CoverPage:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageHistory + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_History");
                        objTab.MainAnker = "HistoryTrace";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
                        break;
                    }
                case ReportContentPages.Adaption:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageAdaption + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_Adapt");
                        objTab.MainAnker = "Adaption";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;
                        break;
                    }
                case ReportContentPages.Configuration:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_IO");
                        objTab.MainAnker = "Config";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
                        break;
                    }
                case ReportContentPages.Dataset:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_DS");
                        // This anchor name contains spaces and parentheses; it is passed to
                        // TagName unchanged.
                        objTab.MainAnker = "EOL-Configuration (Dataset)";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
                        break;
                    }
                case ReportContentPages.Keydata:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageKeydata + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_Indice");
                        objTab.MainAnker = "Keydata";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;
                        break;
                    }
                case ReportContentPages.Runtime:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageRuntime + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_SelRuntime");
                        objTab.MainAnker = "Runtime";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;
                        break;
                    }
                case ReportContentPages.Scourcer:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageScourcer + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_CAN2");
                        objTab.MainAnker = "Scourcer";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;
                        break;
                    }
                case ReportContentPages.Sort:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageSORT + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_SORT");
                        objTab.MainAnker = "SORT";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;
                        break;
                    }
                case ReportContentPages.ServiceData:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageServicedata + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_SD");
                        objTab.MainAnker = "ServiceData";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceData;
                        break;
                    }
                case ReportContentPages.Stoptimes:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageStoptimes + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_Stop");
                        objTab.MainAnker = "Stoptimes";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;
                        break;
                    }
                case ReportContentPages.EventMemory:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEventMem + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_EM");
                        // The event memory anchor is "Ereignisspeicher" and is not derived from
                        // the enum member's name.
                        objTab.MainAnker = "Ereignisspeicher";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;
                        break;
                    }
                case ReportContentPages.Identification:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageIdent + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_Ident");
                        objTab.MainAnker = "Identification";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
                        break;
                    }
                // The Code page kind is mapped to the LID help page, title key, anchor and image.
                case ReportContentPages.Code:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_LID");
                        objTab.MainAnker = "LID";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
                        break;
                    }
                case ReportContentPages.Eol:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_EOL");
                        objTab.MainAnker = "EOL";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
                        break;
                    }
                case ReportContentPages.Overview:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_OV");
                        objTab.MainAnker = "Overview";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
                        break;
                    }
                // ServiceReport uses the Overview help file, but has its own title key, anchor and
                // image.
                case ReportContentPages.ServiceReport:
                    {
                        objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                        objTab.MainTitle = rm.GetString("Content_SR");
                        objTab.MainAnker = "Service Report";
                        objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceReport;
                        break;
                    }
                // None and any enum value not listed above get an empty help link and image, the
                // title "???" and the anchor "No Page".
                default:
                    {
                        objTab.HelpLinkRef = "";
                        objTab.MainTitle = "???";
                        objTab.MainAnker = "No Page";
                        objTab.MainTitleImageSource = "";
                        break;
                    }
            }
            #endregion

            objTab.bDataset.Replace(" ", "&nbsp;");
            objTab.bDate.Replace(" ", "&nbsp;");
            objTab.bFile.Replace(" ", "&nbsp;");
            objTab.bSoftware.Replace(" ", "&nbsp;");
            objTab.bTime.Replace(" ", "&nbsp;");
            objTab.bUser.Replace(" ", "&nbsp;");
            objTab.bVersion.Replace(" ", "&nbsp;");
            objTab.HelpLinkImageSource.Replace(" ", "&nbsp;");
            objTab.HelpLinkRef.Replace(" ", "&nbsp;");
            objTab.MainTitle.Replace(" ", "&nbsp;");
            objTab.vDataset.Replace(" ", "&nbsp;");
            objTab.vDate.Replace(" ", "&nbsp;");
            objTab.vFile.Replace(" ", "&nbsp;");
            objTab.vSoftware.Replace(" ", "&nbsp;");
            objTab.vTime.Replace(" ", "&nbsp;");
            objTab.vUser.Replace(" ", "&nbsp;");
            objTab.vVersion.Replace(" ", "&nbsp;");
            return objTab;
        }

        /// <summary>
        /// Generates the HTML code for the page meta data from internal structure
        /// </summary>
        public string GetHeaderHTMLTab()
        {
            // Output order is title strip, then the 'HeaderBlock' div holding a one-row,
            // three-cell table, then a horizontal rule and a line break.
            StringBuilder sHeader = new StringBuilder("");
            sHeader.Append(GetHeaderTitleCode());
            // This div starts visible, which matches the initial display states of the two toggle
            // icons in GetHeaderTitleCode.
            sHeader.Append("<div id='HeaderBlock' style='display: block' >");
            sHeader.Append("<table width='100%'>");
            sHeader.Append("<tr>");
            sHeader.Append("<td>");
            sHeader.Append(GetHeaderHTMLTabCode());
            // The middle cell is a non-breaking-space spacer and the right cell stays empty in
            // this overload.
            sHeader.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            sHeader.Append("</div>");
            sHeader.Append("<hr color=#2D4275><BR>");

            return sHeader.ToString();
        }

        /// <summary>
        /// Generates the HTML code for the page meta data from internal structure
        /// with gen. optional informations added in right block
        /// </summary>
        /// <param name="optionalHTML">optional information as HTML to add</param>
        public string GetHeaderHTMLTab(string optionalHTML)
        {
            // Same layout as the parameterless overload, except that the right cell carries the
            // caller's markup.
            StringBuilder sHeader = new StringBuilder("");
            sHeader.Append(GetHeaderTitleCode());
            sHeader.Append("<div id='HeaderBlock' style='display: block' >");
            sHeader.Append("<table width='100%'>");
            sHeader.Append("<tr>");
            sHeader.Append("<td>");
            sHeader.Append(GetHeaderHTMLTabCode());
            sHeader.Append("</td><td>&nbsp;</td><td>");
            // optionalHTML is appended verbatim without encoding, so the caller must supply
            // well-formed HTML; null leaves the cell empty, as StringBuilder.Append(string) adds
            // nothing for null.
            sHeader.Append(optionalHTML);
            sHeader.Append("</td></tr></table>");
            sHeader.Append("</div>");
            sHeader.Append("<hr color=#2D4275><BR>");
            return sHeader.ToString();
        }

        /// <summary>
        /// Generates the HTML upper head block of the content page, which allows navigation with in the document
        /// </summary>
        private string GetHeaderTitleCode()
        {
            // GetHeaderTab is called here and again in GetHeaderHTMLTabCode, so one header render
            // builds the tab twice and reads the ECU object twice.
            PageHeaderTab objTab = GetHeaderTab();
            StringBuilder sHTML = new StringBuilder("");
            // The strip is one row of six cells: back, next, header toggle, help (each 18 wide),
            // the title cell and a trailing empty cell.
            sHTML.Append(HTMLWriter.TagTable(100, -6));
            sHTML.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
            sHTML.Append(HTMLWriter.TagTableTD(18));
            // The links use href '#' with an onclick handler, so the page script must define
            // PrviousNavigationChapter and NextNavigationChapter under exactly these names.
            sHTML.Append("<a href='#'  accesskey='p' onclick='PrviousNavigationChapter()'>");
            sHTML.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "back.gif"), "Previous chapter"));
            sHTML.Append("</a>");
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(18));
            sHTML.Append("<a href='#'  accesskey='p' onclick='NextNavigationChapter()'>");
            sHTML.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "next.gif"), "Next chapter"));
            sHTML.Append("</a>");
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(18));
            // ToggleHeader is called by name, so the page script must provide it to switch
            // 'HeaderBlock' and the two icon divs below.
            sHTML.Append("<a href='#' onclick='ToggleHeader()'>");
            // HeaderToggleOpen starts visible and HeaderToggleClose hidden, matching 'HeaderBlock'
            // starting visible; changing one initial display state without the others leaves the
            // icon out of step with the block.
            sHTML.Append("<div  id='HeaderToggleOpen' style='display: block'>" + HTMLWriter.TagImg("File:///" + Path.Combine(
                PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in") + "</div>");
            sHTML.Append("<div  id='HeaderToggleClose' style='display: none'>" + HTMLWriter.TagImg("File:///" + Path.Combine(
                PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out") + "</div>");
            sHTML.Append("</a>");
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(18));
            // A clickable help icon is emitted only when CheckFile returns true for the built help
            // path; otherwise an inactive info icon without a link is shown. The default page's
            // empty HelpLinkRef is passed to CheckFile as well.
            if (FileNameMapping.CheckFile(objTab.HelpLinkRef) == true)
                sHTML.Append(HTMLWriter.TagLink(objTab.HelpLinkRef, "File:///" + Path.Combine(PathImages, objTab.HelpLinkImageSource),
                    "Zenririx Diagnostic Help", 0));
            else
                sHTML.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), 
                    "Zenririx diagnostic help is not available!"));
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD());
            // The title is written through TagName with MainAnker as its first argument and
            // MainTitle as its text, in the bold-underlined style.
            sHTML.Append(HTMLWriter.TagName(objTab.MainAnker, HtmlStyle.TextBU, objTab.MainTitle));
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            // This non-breaking space is appended between the title cell and the last cell,
            // outside any td element.
            sHTML.Append("&nbsp;");
            sHTML.Append(HTMLWriter.TagTableTD());
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());
            sHTML.Append(HTMLWriter.TagTableEnd());
            return sHTML.ToString();
        }

        /// <summary>
        /// Generates the ECU page metadata at the top of page
        /// </summary>
        private string GetHeaderHTMLTabCode()
        {
            // Builds the metadata table placed inside the 'HeaderBlock' div by both
            // GetHeaderHTMLTab overloads.
            PageHeaderTab objTab = GetHeaderTab();
            StringBuilder sHTML = new StringBuilder("");
            sHTML.Append(HTMLWriter.TagBR());
            sHTML.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            sHTML.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
            // The image cell spans seven rows: date/time, user, version, software, dataset, path
            // and file. Adding or removing a row below requires changing this rowspan to match.
            sHTML.Append("<td rowspan='7' width='90' >");
            // For a page kind that falls to the default case, MainTitleImageSource is empty, so
            // the image source becomes the Images folder path itself.
            sHTML.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, objTab.MainTitleImageSource)));
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            // Label cells are 100 wide in the bold style; value cells have no width argument.
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            // Spaces become &nbsp; so the label "Date / Time:" stays on one line inside the
            // 100-pixel label cell.
            string sName = objTab.bDate + " / " + objTab.bTime;
            sName = sName.Replace(" ", "&nbsp;");
            sHTML.Append(sName);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            // The date and time values get the same space replacement, so the combined value also
            // stays on one line.
            sName = objTab.vDate + " / " + objTab.vTime;
            sName = sName.Replace(" ", "&nbsp;");
            sHTML.Append(sName);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            // The remaining rows repeat the label/value pattern; these values were already
            // HTML-encoded in GetHeaderTab and are appended as they are.
            sHTML.Append(HTMLWriter.TagTableTR());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            sHTML.Append(objTab.bUser);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            sHTML.Append(objTab.vUser);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            sHTML.Append(HTMLWriter.TagTableTR());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            sHTML.Append(objTab.bVersion);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            sHTML.Append(objTab.vVersion);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            sHTML.Append(HTMLWriter.TagTableTR());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            sHTML.Append(objTab.bSoftware);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            sHTML.Append(objTab.vSoftware);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            sHTML.Append(HTMLWriter.TagTableTR());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            sHTML.Append(objTab.bDataset);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            sHTML.Append(objTab.vDataset);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            // The path row comes before the file row, although the two are filled in the opposite
            // order in GetHeaderTab.
            sHTML.Append(HTMLWriter.TagTableTR());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            sHTML.Append(objTab.bPath);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            sHTML.Append(objTab.vPath);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            sHTML.Append(HTMLWriter.TagTableTR());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.TextB, 100));
            sHTML.Append(objTab.bFile);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTD(HtmlStyle.Text));
            sHTML.Append(objTab.vFile);
            sHTML.Append(HTMLWriter.TagTableTDEnd());
            sHTML.Append(HTMLWriter.TagTableTREnd());

            // Closes the metadata table; the result is a fragment meant to sit inside the left
            // cell of the header block table.
            sHTML.Append(HTMLWriter.TagTableEnd());

            return sHTML.ToString();
        }



    }
}
