/*
 * Builds the HTML header that sits at the top of one report page for a loaded ECU file. The page
 * kind and the ECU data object are fixed in the constructor, and help, image and localisation
 * settings are read there once. GetHeaderTab turns the ECU data into label/value pairs and picks
 * the title, anchor, icon and help file for the page kind. GetHeaderTitleCode renders that as a
 * navigation and title row, and GetHeaderHTMLTabCode renders it as a seven-row information table.
 * The public GetHeaderHTMLTab overloads join both parts into one string, and one of them can add
 * caller-supplied HTML beside the table.
 */
using System;
using System.Text;
using System.Resources;
using System.Threading;
using System.Globalization;

using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// generates the header HTML code
    /// </summary>
    public class ReportPageHeaderGenerator
    {
        #region Fields (6) 

        /// <summary>
        /// Page kind that the switch in GetHeaderTab uses to choose the title, anchor, title image
        /// and help page; it is set only in the constructor.
        /// </summary>
        private VALLAREX.BasicApplicationLayer.Settings.ReportContentPages ThePage;
        /// <summary>
        /// Prefix of every help link; the file name and language code are appended to it directly,
        /// with no separator added.
        /// </summary>
        private string PathHelpSystem = "";
        private string PathImages;
        /// <summary>
        /// Language suffix placed between the help page file name and ".htm", so the help file
        /// chosen follows the configured help language.
        /// </summary>
        private string LanguageCodeHelpDesc = "";
        /// <summary>
        /// Source of the localised page titles that GetHeaderTab reads with keys such as
        /// "Content_History".
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// ECU file whose date, user, tool, software, dataset, file name and path fill the value
        /// side of the header.
        /// </summary>
        private UDS_DIWA6_ECUFile objECUData;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// initializes a new instance of the ReportPageHeaderGenerator class
        /// </summary>
        public ReportPageHeaderGenerator(VALLAREX.BasicApplicationLayer.Settings.ReportContentPages Page, UDS_DIWA6_ECUFile dataObject)
        {
            // The ECU data and page kind are only stored here, so every header built later reads
            // the object's state at the time it is built, not at construction.
            this.objECUData = dataObject;
            this.ThePage = Page;
            // Titles come from the Reporter resources, looked up in the assembly that holds the
            // Reporter type.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            // The help language is read once here, so a later change to the setting does not
            // affect an instance that already exists.
            LanguageCodeHelpDesc = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
            PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;
            // For example, a reports folder of C:\Reports gives C:\Reports\Images as the base path
            // for all images.
            PathImages = System.IO.Path.Combine(FileNameMapping.Instance.PathReports, "Images");
        }

        #endregion Constructors 

        #region Methods (5) 

        // Private Methods (3) 

        /// <summary>
        /// creates the header tab
        /// </summary>
        private PageHeaderTab GetHeaderTab()
        {
            // Builds a new header model on every call, so both rendering methods work from their
            // own copy of the same data. The labels are fixed English text and are not localised,
            // unlike MainTitle.
            PageHeaderTab HeaderTab = new PageHeaderTab();
            HeaderTab.bDate = "Date";
            HeaderTab.bTime = "Time:";
            HeaderTab.bUser = "User:";
            HeaderTab.bVersion = "Version:";
            HeaderTab.bSoftware = "Software:";
            HeaderTab.bDataset = "Dataset:";
            HeaderTab.bFile = "File:";
            HeaderTab.bPath = "Path:";
            // ToShortDateString formats with the thread's current culture, so the culture is
            // switched to CommonFunctions.DateCulture only while the date is formatted.
            CultureInfo cult = Thread.CurrentThread.CurrentCulture;
            // The culture is changed on the calling thread itself, so anything else formatted on
            // this thread before it is restored also uses the date culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);
            HeaderTab.vDate = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.DateTime.ToShortDateString(), "???");
            // The caller's culture is restored before the time is formatted, so the time follows
            // the user's culture while the date follows the fixed date culture.
            Thread.CurrentThread.CurrentCulture = cult;
            // Each value goes through Converter.EvaluateString with "???" as the alternative text.
            HeaderTab.vTime = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(), "???");
            HeaderTab.vUser = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.User, "???");
            HeaderTab.vSoftware = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.Software, "???");
            HeaderTab.vDataset = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.Dataset, "???");
            // Tool name and tool version are joined by two spaces. For example, Tool "T" and
            // ToolVersion "1.0" give "T  1.0".
            HeaderTab.vVersion = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.Tool, "???") + "  " + VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.ToolVersion, "???");
            // The file format is added to the file name as a suffix. For example, "a.bin" in
            // EXTENDED format gives "a.bin   : Extended Format". Any format other than the two
            // extended kinds is shown as Standard.
            if (objECUData.FileFormat == VALLAREX.DiagnosticLayer.Defines.ECUfileFormat.EXTENDED)
                HeaderTab.vFile = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.BasicFilename, "???") + "   : Extended Format";
            else if (objECUData.FileFormat == VALLAREX.DiagnosticLayer.Defines.ECUfileFormat.EXTENDED_UDS)
                HeaderTab.vFile = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.BasicFilename, "???") + "   : Extended UDS Format";
            else
                HeaderTab.vFile = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.BasicFilename, "???") + "   : Standard Format";
            // The path is shown as its own row, apart from the file name.
            HeaderTab.vPath = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.BasicPath, "???");

            // All page kinds share the same help icon; only the link target differs between them.
            HeaderTab.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;
            // Each case sets the same four fields: help link, localised title, anchor name and
            // title image. A new page kind needs its own case here, otherwise it falls to the
            // default.
            switch (ThePage)
            {
                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.HistoryTrace):
                    // The help link is the help path plus the page's help file name, the language
                    // code and ".htm". For example, a language code of "EN" ends the link in the
                    // help file name followed by "EN.htm".
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageHistory + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_History");
                    HeaderTab.MainAnker = "HistoryTrace";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Adaption):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageAdaption + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_Adapt");
                    HeaderTab.MainAnker = "Adaption";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Configuration):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_IO");
                    HeaderTab.MainAnker = "Config";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Dataset):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_DS");
                    // The anchor name may contain spaces and brackets; it is passed as it is to
                    // HTMLWriter.TagName as the element's name.
                    HeaderTab.MainAnker = "EOL-Configuration (Dataset)";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Keydata):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageKeydata + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_Indice");
                    HeaderTab.MainAnker = "Keydata";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Runtime):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageRuntime + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_SelRuntime");
                    HeaderTab.MainAnker = "Runtime";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.ScourcerTable):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageScourcer + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_CAN2");
                    HeaderTab.MainAnker = "Scourcer";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.SORT):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageSORT + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_SORT");
                    HeaderTab.MainAnker = "SORT";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.ServiceData):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageServicedata + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_SD");
                    HeaderTab.MainAnker = "ServiceData";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceData;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Stoptimes):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageStoptimes + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_Stop");
                    HeaderTab.MainAnker = "Stoptimes";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Evenmem):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEventMem + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_EM");
                    HeaderTab.MainAnker = "Ereignisspeicher";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;

                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Identification):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageIdent + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_Ident");
                    HeaderTab.MainAnker = "Identification";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
                    break;


                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.LID):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_LID");
                    HeaderTab.MainAnker = "LID";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.EOL):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_EOL");
                    HeaderTab.MainAnker = "EOL";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.Overview):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_OV");
                    HeaderTab.MainAnker = "Overview";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
                    break;

                case (VALLAREX.BasicApplicationLayer.Settings.ReportContentPages.ServiceReport):
                    HeaderTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                    HeaderTab.MainTitle = rm.GetString("Content_SR");
                    HeaderTab.MainAnker = "Service Report";
                    HeaderTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceReport;
                    break;
                // Page kinds without a case get no help link and no title image, the title "???"
                // and the anchor "No Page".
                default:
                    HeaderTab.HelpLinkRef = "";
                    HeaderTab.MainTitle = "???";
                    HeaderTab.MainAnker = "No Page";
                    HeaderTab.MainTitleImageSource = "";
                    break;
            }
            HeaderTab.bDataset.Replace(" ", "&nbsp;");
            HeaderTab.bDate.Replace(" ", "&nbsp;");
            HeaderTab.bFile.Replace(" ", "&nbsp;");
            HeaderTab.bSoftware.Replace(" ", "&nbsp;");
            HeaderTab.bTime.Replace(" ", "&nbsp;");
            HeaderTab.bUser.Replace(" ", "&nbsp;");
            HeaderTab.bVersion.Replace(" ", "&nbsp;");
            HeaderTab.HelpLinkImageSource.Replace(" ", "&nbsp;");
            HeaderTab.HelpLinkRef.Replace(" ", "&nbsp;");
            HeaderTab.MainTitle.Replace(" ", "&nbsp;");
            HeaderTab.vDataset.Replace(" ", "&nbsp;");
            HeaderTab.vDate.Replace(" ", "&nbsp;");
            HeaderTab.vFile.Replace(" ", "&nbsp;");
            HeaderTab.vSoftware.Replace(" ", "&nbsp;");
            HeaderTab.vTime.Replace(" ", "&nbsp;");
            HeaderTab.vUser.Replace(" ", "&nbsp;");
            HeaderTab.vVersion.Replace(" ", "&nbsp;");
            // The returned model is not cached; GetHeaderHTMLTab builds it twice, once through
            // GetHeaderTitleCode and once through GetHeaderHTMLTabCode.
            return HeaderTab;

        }

        /// <summary>
        /// gets the header html code
        /// </summary>
        public string GetHeaderHTMLTab()
        {
            // Output order: the title row comes first, then the collapsible information block,
            // then a horizontal rule and a line break.
            StringBuilder sb = new StringBuilder("");

            // The title row sits outside the HeaderBlock div, so the navigation and toggle icons
            // stay on the page when the block is hidden.
            sb.Append(GetHeaderTitleCode());

            // The block starts visible, which matches the toggle markup, where the "open" icon div
            // starts shown and the "close" icon div starts hidden.
            sb.Append("<div id='HeaderBlock' style='display: block' >");
            sb.Append("<table width='100%'>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append(GetHeaderHTMLTabCode());
            // The third cell stays empty in this overload; the other overload puts the caller's
            // HTML there.
            sb.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            sb.Append("</div>");
            // The rule after the block separates the header from the page body that follows.
            sb.Append("<hr color=#2D4275><BR>");
            return sb.ToString();

        }
        /// <summary>
        /// gets the header html code with optional content like a graph
        /// </summary>
        public string GetHeaderHTMLTab(string optionalHTML)
        {
            // Same layout as the overload without parameters, except that optionalHTML goes into
            // the third table cell.
            StringBuilder sb = new StringBuilder("");

            sb.Append(GetHeaderTitleCode());

            sb.Append("<div id='HeaderBlock' style='display: block' >");
            sb.Append("<table width='100%'>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append(GetHeaderHTMLTabCode());
            sb.Append("</td><td>&nbsp;</td><td>");
            // optionalHTML is added as raw markup without encoding, so the caller must supply
            // complete, well-formed HTML.
            sb.Append(optionalHTML);
            sb.Append("</td></tr></table>");
            sb.Append("</div>");
            sb.Append("<hr color=#2D4275><BR>");

            return sb.ToString();

        }

        /// <summary>
        /// Renders the title row as a table of cells: previous and next chapter icons, a header
        /// toggle icon, a help link or a greyed-out help icon, and the named page title. The
        /// navigation and toggle anchors point to "#" and work only through their onclick script
        /// functions.
        /// </summary>
        private string GetHeaderTitleCode()
        {
            // A new header model is built here, on its own and separate from the one
            // GetHeaderHTMLTabCode builds.
            PageHeaderTab PageHeader = GetHeaderTab();
            StringBuilder sb = new StringBuilder("");
            // The icon cells are given a width of 18 through TagTableTD(18).
            sb.Append(HTMLWriter.TagTable(100, -6));
            sb.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.middle));
            sb.Append(HTMLWriter.TagTableTD(18));
            sb.Append("<a href='#'  accesskey='p' onclick='PrviousNavigationChapter()'>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, "back.gif"), "Previous chapter") + "</a>");
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTD(18));
            sb.Append("<a href='#'  accesskey='p' onclick='NextNavigationChapter()'>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, "next.gif"), "Next chapter") + "</a>");
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(18));
            // One anchor holds two stacked divs with icons; the first starts visible and the
            // second hidden.
            sb.Append("<a href='#' onclick='ToggleHeader()'>" + "<div  id='HeaderToggleOpen' style='display: block'>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in") + "</div>" +
                "<div  id='HeaderToggleClose' style='display: none'>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out") + "</div></a>");
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(18));
            // The help icon becomes a link only when FileNameMapping.CheckFile accepts the built
            // help path; otherwise the inactive info image is shown with no link.
            if (FileNameMapping.CheckFile(PageHeader.HelpLinkRef))
                sb.Append(HTMLWriter.TagLink(PageHeader.HelpLinkRef, "File:///" + System.IO.Path.Combine(PathImages, PageHeader.HelpLinkImageSource), "Zenririx Diagnostic Help", Target._blank));
            else
                sb.Append(HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD());
            // The anchor name and the localised title are rendered together, so the page title is
            // also a named target inside the report.
            sb.Append(HTMLWriter.TagName(PageHeader.MainAnker, HtmlStyle.title, PageHeader.MainTitle));
            sb.Append(HTMLWriter.TagTableTDEnd());

            // This non-breaking space is appended between two cells, not inside one.
            sb.Append("&nbsp;");

            sb.Append(HTMLWriter.TagTableTD());
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTREnd());
            sb.Append(HTMLWriter.TagTableEnd());

            return sb.ToString();
        }


        /// <summary>
        /// gets the code for a header tab
        /// </summary>
        private string GetHeaderHTMLTabCode()
        {
            // Builds the information table: a title image cell on the left, then one label/value
            // row for each header field.
            PageHeaderTab PageHeader = GetHeaderTab();

            StringBuilder sb = new StringBuilder("");
            sb.Append(HTMLWriter.TagBR());
            // The table is created with HTMLWriter.TagTable(120, true, 0, 0, 0).
            sb.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));

            sb.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.top));
            // The rowspan of 7 matches the seven rows that follow (date/time, user, version,
            // software, dataset, path, file). Adding or removing a row means changing this number
            // too.
            sb.Append("<td rowspan='7' width='90' >");
            sb.Append(HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, PageHeader.MainTitleImageSource)));
            sb.Append(HTMLWriter.TagTableTDEnd());


            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            // Date and time share one row. For example, the labels become "Date / Time:".
            string Temp = PageHeader.bDate + " / " + PageHeader.bTime;
            Temp.Replace(" ", "&nbsp;");
            sb.Append(Temp);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            Temp = PageHeader.vDate + " / " + PageHeader.vTime;
            Temp.Replace(" ", "&nbsp;");
            sb.Append(Temp);
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            sb.Append(HTMLWriter.TagTableTR());
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            sb.Append(PageHeader.bUser);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            // User, version, software, dataset, path and file values are HTML-encoded before
            // output, while the date/time text and the fixed labels are added unencoded.
            sb.Append(System.Net.WebUtility.HtmlEncode(PageHeader.vUser));
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            sb.Append(HTMLWriter.TagTableTR());
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            sb.Append(PageHeader.bVersion);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            sb.Append(System.Net.WebUtility.HtmlEncode(PageHeader.vVersion));
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            sb.Append(HTMLWriter.TagTableTR());
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            sb.Append(PageHeader.bSoftware);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            sb.Append(System.Net.WebUtility.HtmlEncode(PageHeader.vSoftware));
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            sb.Append(HTMLWriter.TagTableTR());
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            sb.Append(PageHeader.bDataset);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            sb.Append(System.Net.WebUtility.HtmlEncode(PageHeader.vDataset));
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            sb.Append(HTMLWriter.TagTableTR());
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            sb.Append(PageHeader.bPath);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            sb.Append(System.Net.WebUtility.HtmlEncode(PageHeader.vPath));
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            sb.Append(HTMLWriter.TagTableTR());
            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style2, 100));
            sb.Append(PageHeader.bFile);
            sb.Append(HTMLWriter.TagTableTDEnd());

            sb.Append(HTMLWriter.TagTableTD(HtmlStyle.style1));
            sb.Append(System.Net.WebUtility.HtmlEncode(PageHeader.vFile));
            sb.Append(HTMLWriter.TagTableTDEnd());
            sb.Append(HTMLWriter.TagTableTREnd());

            // Only the table is returned; GetHeaderHTMLTab places it in the first cell of the
            // HeaderBlock table.
            sb.Append(HTMLWriter.TagTableEnd());
            return sb.ToString();
        }


        #endregion Methods 
    }
}
