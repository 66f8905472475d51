/*
 * Builds the HTML header block shown at the top of one report page for a VIAB ECU file.
 * GetHeaderTab fills a PageHeaderTab with fixed captions, values read from the ECU data object,
 * and a title, anchor, image and help file chosen by the ReportContentPages value given to the
 * constructor. GetHeaderHTMLTabCode turns that tab into two HTMLWriter tables: one holds the help
 * icon and the headline, the other holds the file details beside a page image. The two public
 * GetHeaderHTMLTab overloads wrap that markup in a full-width three-column table followed by a
 * horizontal rule. The fields are set once in the constructor, and every call rebuilds the header
 * from the current ECU data.
 */
using System;
using System.Linq;
using System.Text;
using VALLAREX.BasicApplicationLayer.Settings;
using System.Resources;
using VALLAREX.Localization.Resources;
using System.Globalization;
using System.Net;
using System.Threading;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Converter;
using System.IO;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.VIAB
{
    /// <summary>
    /// An instance is tied to one page kind and one ECU object and caches no markup, so each call
    /// reads the ECU object's properties again.
    /// </summary>
    public class ReportPageHeaderGenerator
    {

        /// <summary>
        /// Selects the switch branch in GetHeaderTab that supplies title, anchor, image and help
        /// file; any value without a case falls to the "???" headline.
        /// </summary>
        ReportContentPages ThePage;
        string PathImages;
        /// <summary>
        /// Help page prefix, joined to the file name by String.Concat rather than Path.Combine, so
        /// any separator between folder and file name must already be part of this value.
        /// </summary>
        string PathHelpSystem = "";
        /// <summary>
        /// Source of every v-prefixed header value: date, user, software, dataset, tool, version,
        /// file name and path.
        /// </summary>
        KWP_VIAB_ECUFile objECUData;
        /// <summary>
        /// Looks up page titles by key in the Reporter resources; GetString uses the thread's
        /// current UI culture at call time, not at construction.
        /// </summary>
        ResourceManager rm;
        /// <summary>
        /// Language suffix for help pages, placed between the help file base name and ".htm"; for
        /// example base "Help_" with code "EN" gives "Help_EN.htm".
        /// </summary>
        string LanguageCodeHelpDesc = "";

        /// <summary>
        /// Reads the settings and file mapping singletons only here, so later changes to the help
        /// language or report paths do not reach an existing instance.
        /// </summary>
        public ReportPageHeaderGenerator(ReportContentPages Page, KWP_VIAB_ECUFile dataObject)
        {
            this.objECUData = dataObject;
            this.ThePage = Page;
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
            LanguageCodeHelpDesc = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
            PathHelpSystem = VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathHelpSystem;
            // Path.Combine supplies the separator, so PathReports may end with or without one.
            PathImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
        }

        /// <summary>
        /// Captions (b-prefixed) are fixed English text; values (v-prefixed) come from objECUData,
        /// and each one passes through Converter.EvaluateString with "???" as the fallback
        /// argument.
        /// </summary>
        private PageHeaderTab GetHeaderTab()
        {
            PageHeaderTab result = new PageHeaderTab();
            result.bDate = "Date";
            result.bTime = "Time:";
            result.bUser = "User:";
            result.bVersion = "Version:";
            result.bSoftware = "Software:";
            result.bDataset = "Dataset:";
            result.bFile = "File:";
            result.bPath = "Path:";
            // The date culture is swapped in only around ToShortDateString and restored before the
            // time is formatted. The date therefore follows CommonFunctions.DateCulture while the
            // time follows the thread's own culture. Moving the restore below the time line would
            // format both in the date culture.
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);
            result.vDate = Converter.EvaluateString(objECUData.DateTime.ToShortDateString(), "???");
            Thread.CurrentThread.CurrentCulture = ci;
            result.vTime = Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(), "???");
            // HtmlEncode makes characters such as < and & show as text; for example "A&B" becomes
            // "A&amp;B". The date and time strings above are not encoded.
            result.vUser = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.User, "???"));
            result.vSoftware = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Software, "???"));
            result.vDataset = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Dataset, "???"));
            // Tool and version are joined with two spaces before encoding; for example "Tool" and
            // "1.2" give "Tool  1.2".
            result.vVersion = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Tool, "???") + "  " + Converter.EvaluateString(objECUData.ToolVersion, "???"));
            result.vFile = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicFilename, "???"));
            result.vPath = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicPath, "???"));
            
            // The help icon image is the same for every page kind; GetHeaderHTMLTabCode uses it
            // only when a help link is emitted.
            result.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;
            // Each case sets four things. The help path is PathHelpSystem + page help base name +
            // LanguageCodeHelpDesc + ".htm". The title comes from a resource key, and the anchor
            // is a literal later emitted by TagName in the headline. Some anchors contain spaces
            // or parentheses (Dataset), and one is German (EventMemory). Renaming an anchor
            // changes the emitted name.
            switch (ThePage)
            {
                case ReportContentPages.HistoryTrace:    
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageHistory, LanguageCodeHelpDesc,".htm");
                    result.MainTitle = rm.GetString("Content_History");
                    result.MainAnker = "HistoryTrace";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
                    break;
                case ReportContentPages.Adaptation:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageAdaption, LanguageCodeHelpDesc,".htm");
                    result.MainTitle = rm.GetString("Content_Adapt");
                    result.MainAnker = "Adaption";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;
                    break;
                case ReportContentPages.IOConfiguration:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageConfiguration, LanguageCodeHelpDesc,".htm");
                    result.MainTitle = rm.GetString("Content_IO");
                    result.MainAnker = "Config";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
                    break;
                case ReportContentPages.Dataset:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageDataset, LanguageCodeHelpDesc,".htm");
                    result.MainTitle = rm.GetString("Content_DS");
                    result.MainAnker = "EOL-Configuration (Dataset)";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
                    break;
                case ReportContentPages.Indice:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageKeydata, LanguageCodeHelpDesc,".htm");
                    result.MainTitle = rm.GetString("Content_Indice");
                    result.MainAnker = "Keydata";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;
                    break;
                case ReportContentPages.Runtime:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageRuntime,LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_SelRuntime");
                    result.MainAnker = "Runtime";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;
                    break;
                case ReportContentPages.Scourcer:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageScourcer, LanguageCodeHelpDesc,".htm");
                    result.MainTitle = rm.GetString("Content_CAN2");
                    result.MainAnker = "Scourcer";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;
                    break;
                case ReportContentPages.SORT:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageSORT , LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_SORT");
                    result.MainAnker = "SORT";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;
                    break;
                case ReportContentPages.ServiceData:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageServicedata, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_SD");
                    result.MainAnker = "ServiceData";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceData;
                    break;
                case ReportContentPages.Stoptimes:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageStoptimes, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_Stop");
                    result.MainAnker = "Stoptimes";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;
                    break;
                case ReportContentPages.EventMemory:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageEventMem, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_EM");
                    result.MainAnker = "Ereignisspeicher";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;
                    break;
                case ReportContentPages.Identification:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageIdent, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_Ident");
                    result.MainAnker = "Identification";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
                    break;
                case ReportContentPages.LIDMapping:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageLID, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_LID");
                    result.MainAnker = "LID";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
                    break;
                case ReportContentPages.EOLPage:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageEOL, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_EOL");
                    result.MainAnker = "EOL";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
                    break;
                case ReportContentPages.Overview:
                    result.HelpLinkRef = String.Concat(this.PathHelpSystem, ResourceReportFilenames.FilenameHelppageOverview, LanguageCodeHelpDesc, ".htm");
                    result.MainTitle = rm.GetString("Content_OV");
                    result.MainAnker = "Overview";
                    result.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
                    break;
                // With an empty MainTitleImageSource, Path.Combine returns PathImages unchanged,
                // so the page image points at the Images folder itself rather than a file.
                default:
                    result.HelpLinkRef = "";
                    result.MainTitle = "???";
                    result.MainAnker = "No Page";
                    result.MainTitleImageSource = "";
                    break;
            }
            result.bDataset.Replace(" ", "&nbsp;");
            result.bDate.Replace(" ", "&nbsp;");
            result.bFile.Replace(" ", "&nbsp;");
            result.bSoftware.Replace(" ", "&nbsp;");
            result.bTime.Replace(" ", "&nbsp;");
            result.bUser.Replace(" ", "&nbsp;");
            result.bVersion.Replace(" ", "&nbsp;");
            result.HelpLinkImageSource.Replace(" ", "&nbsp;");
            result.HelpLinkRef.Replace(" ", "&nbsp;");
            result.MainTitle.Replace(" ", "&nbsp;");
            result.vDataset.Replace(" ", "&nbsp;");
            result.vDate.Replace(" ", "&nbsp;");
            result.vFile.Replace(" ", "&nbsp;");
            result.vSoftware.Replace(" ", "&nbsp;");
            result.vTime.Replace(" ", "&nbsp;");
            result.vUser.Replace(" ", "&nbsp;");
            result.vVersion.Replace(" ", "&nbsp;");
            return result;
        }
        /// <summary>
        /// Lays out the header in the left cell, a non-breaking-space spacer in the middle and an
        /// empty right cell. A horizontal rule and a line break follow. The output matches the
        /// other overload called with an empty string.
        /// </summary>
        public string GetHeaderHTMLTab()
        {
            StringBuilder result = new StringBuilder("");
            result.Append("<table width='100%'>");
            result.Append("<tr>");
            result.Append("<td>");
            result.Append(GetHeaderHTMLTabCode());
            result.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            result.Append("<hr color=#2D4275><BR>");
            return result.ToString();
        }
        /// <summary>
        /// optionalHTML is appended verbatim into the right cell without encoding, so it must
        /// already be valid markup; StringBuilder.Append with a null string appends nothing.
        /// </summary>
        public string GetHeaderHTMLTab(string optionalHTML)
        {
            StringBuilder result = new StringBuilder("");
            result.Append("<table width='100%'>");
            result.Append("<tr>");
            result.Append("<td>");
            result.Append(GetHeaderHTMLTabCode());
            result.Append("</td><td>&nbsp;</td><td>");
            result.Append(optionalHTML);
            result.Append("</td></tr></table>");
            result.Append("<hr color=#2D4275><BR>");
            return result.ToString();
        }

        /// <summary>
        /// Calls GetHeaderTab, so every header it builds reflects the ECU data and culture at that
        /// moment. It returns two tables with no outer wrapper; only the public overloads add the
        /// surrounding table and rule.
        /// </summary>
        private string GetHeaderHTMLTabCode()
        {
            PageHeaderTab pageH = GetHeaderTab();
            StringBuilder result = new StringBuilder("");
            result.Append(HTMLWriter.TagTable());
            result.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
            // The help icon becomes a link only when FileNameMapping.CheckFile accepts the built
            // help path. Otherwise a disabled info image with explanatory text is shown, so a help
            // file missing for the current language yields no link.
            result.Append(HTMLWriter.TagTableTD());
            // Help Icon link
            if (FileNameMapping.CheckFile(pageH.HelpLinkRef))
                result.Append(HTMLWriter.TagLink(pageH.HelpLinkRef,
                    "File:///" + Path.Combine(PathImages, pageH.HelpLinkImageSource),
                    "Zenririx Diagnostic Help", 0));
            else
                result.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));
            // Closes the help icon cell before the headline cell opens, so icon and headline sit
            // side by side in one row.
            result.Append(HTMLWriter.TagTableTDEnd());
            // Main headline
            result.Append(HTMLWriter.TagTableTD());
            // Emits the anchor name, headline style and title together. A missing resource key
            // makes MainTitle null from GetString, which leaves the headline text empty.
            result.Append(HTMLWriter.TagName(pageH.MainAnker, HtmlStyle.content_headline, pageH.MainTitle));
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());
            result.Append(HTMLWriter.TagTableEnd());
            result.Append(HTMLWriter.TagBR());

            // The second table holds the page image and the seven caption/value rows.
            result.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            result.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
            // The image cell spans seven rows, matching the seven data rows below: date/time,
            // user, version, software, dataset, path and file. Adding or removing a row needs this
            // count changed, or the image cell no longer lines up with the rows.
            result.Append("<td rowspan='7' width='90' >");
            result.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, pageH.MainTitleImageSource)));
            result.Append(HTMLWriter.TagTableTDEnd());

            // The first data row shares its TR with the image cell; every later row opens its own
            // TR. Caption cells use the db_name style at width 100 and value cells use db_value.
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            // Captions and values are combined with " / ", giving for example "Date / Time:"
            // beside "value-date / value-time".
            string s = pageH.bDate + " / " + pageH.bTime;
            s.Replace(" ", "&nbsp;");
            result.Append(s);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            s = pageH.vDate + " / " + pageH.vTime;
            s.Replace(" ", "&nbsp;");
            result.Append(s);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            // The user value was HTML-encoded in GetHeaderTab, so it is appended as is.
            result.Append(HTMLWriter.TagTableTR());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            result.Append(pageH.bUser);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            result.Append(pageH.vUser);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            // Shows tool and tool version together; the tool value already holds both parts joined
            // by two spaces.
            result.Append(HTMLWriter.TagTableTR());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            result.Append(pageH.bVersion);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            result.Append(pageH.vVersion);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            result.Append(HTMLWriter.TagTableTR());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            result.Append(pageH.bSoftware);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            result.Append(pageH.vSoftware);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            result.Append(HTMLWriter.TagTableTR());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            result.Append(pageH.bDataset);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            result.Append(pageH.vDataset);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            // The path row comes before the file row, which differs from the order in which
            // GetHeaderTab assigns them.
            result.Append(HTMLWriter.TagTableTR());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            result.Append(pageH.bPath);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            result.Append(pageH.vPath);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            result.Append(HTMLWriter.TagTableTR());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_name, 100));
            result.Append(pageH.bFile);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTD(HtmlStyle.db_value));
            result.Append(pageH.vFile);
            result.Append(HTMLWriter.TagTableTDEnd());
            result.Append(HTMLWriter.TagTableTREnd());

            // Only this second table is closed here; the first was already closed before the line
            // break, so the two tables are siblings, not nested.
            result.Append(HTMLWriter.TagTableEnd());

            return result.ToString();
        }

    }
}
