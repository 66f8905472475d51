/*
 * Builds the HTML header block shown at the top of a report page for one diagnostic data object
 * and one page kind. The constructor stores the page kind and the data object, creates a resource
 * manager for localized titles, and reads the help and image folders from the settings and
 * file-name singletons. GetHeaderTab gathers label/value pairs and the page-specific title,
 * anchor, help link and image into a PageHeaderTab. The two private HTML builders each call it and
 * render a navigation/title strip and a seven-row details table. The public GetHeaderHTMLTab
 * overloads join those two fragments inside a collapsible HeaderBlock div, followed by a
 * horizontal rule.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
	/// <summary>
	/// Every field is set at construction, so one instance can render the header repeatedly for the
	/// same page kind and data object, while a different page kind needs a new instance.
	/// </summary>
	public class ReportPageHeaderGenerator
	{
		/// <summary>
		/// Folder prefix for help pages, read once in the constructor; help links are built by
		/// plain string concatenation onto it, so no separator is inserted before the page file
		/// name.
		/// </summary>
		private string PathHelpSystem = "";
		private ReportContentPages ThePage;
		/// <summary>
		/// Help language code as text, placed directly after the help-page file name and before
		/// ".htm"; it is captured at construction, so a later change of the setting is not seen by
		/// this instance.
		/// </summary>
		private string LanguageCodeHelpDesc = "";
		private string PathImages;
		/// <summary>
		/// Looks up localized page titles by key, such as "Content_History"; GetString(name)
		/// resolves against the thread's current UI culture at lookup time.
		/// </summary>
		private ResourceManager rm;
		/// <summary>
		/// Source of every value shown in the details table; it must not be null when a header is
		/// rendered, because GetHeaderTab reads its properties directly.
		/// </summary>
		private KWP_DIWAhybrid objECUData = null;

		public ReportPageHeaderGenerator(ReportContentPages Page, KWP_DIWAhybrid dataObject)
		{
			objECUData = dataObject;
			ThePage = Page;
			// The resource base name and the assembly of the Reporter type must match the embedded
			// resources, or the title lookups find nothing.
			rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
			LanguageCodeHelpDesc = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
			PathHelpSystem = VALLAREX.BasicApplicationLayer.IO.FileNameMapping.Instance.PathHelpSystem;
			PathImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
		}

		/// <summary>
		/// Builds a fresh PageHeaderTab on every call, so each HTML builder reads the current
		/// data-object values and repeats the culture switch below.
		/// </summary>
		private VALLAREX.ReportingFramework.Pages.PageHeaderTab GetHeaderTab()
		{
			PageHeaderTab tabHeader = new PageHeaderTab();
			// Fixed English labels, written to the HTML unencoded; values taken from the data
			// object are encoded later in GetHeaderHTMLTabCode.
			tabHeader.bDate = "Date";
			tabHeader.bTime = "Time:";
			tabHeader.bUser = "User:";
			tabHeader.bVersion = "Version:";
			tabHeader.bSoftware = "Software:";
			tabHeader.bDataset = "Dataset:";
			tabHeader.bFile = "File:";
			tabHeader.bPath = "Path:";
			// The thread culture is swapped only around the date formatting, so the short date
			// follows CommonFunctions.DateCulture while the short time below uses the culture that
			// was active before; restoring it leaves the rest of the thread unaffected.
			CultureInfo _oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture); //Coltura data compilazione 
			// Each data-object string goes through Converter.EvaluateString with "???" as the
			// second argument, the same marker the default case uses for an unknown title.
			tabHeader.vDate = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.DateTime.ToShortDateString(), "???");
			System.Threading.Thread.CurrentThread.CurrentCulture = _oldCulture;
			// Formatted after the culture was restored, so the time text follows the caller's
			// culture and not DateCulture.
			tabHeader.vTime = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(), "???");
			tabHeader.vUser = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.User, "???");
			tabHeader.vSoftware = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.Software, "???");
			tabHeader.vDataset = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.Dataset, "???");
			// Tool and tool version are evaluated separately and then joined with two spaces, so
			// each half is handled on its own.
			tabHeader.vVersion = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.Tool, "???") + "  " + VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.ToolVersion, "???");
			tabHeader.vFile = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.BasicFilename, "???");
			tabHeader.vPath = VALLAREX.BasicApplicationLayer.Converter.Converter.EvaluateString(objECUData.BasicPath, "???");

			// The blue info icon is the same for every page; whether it is actually shown as a
			// link depends on the help file check in GetHeaderTitleCode.
			tabHeader.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;
			// Each known page kind sets four things: a help link, a localized title from rm, an
			// anchor name and a title image. With help folder P and language code L, History gets
			// P + FilenameHelppageHistory + L + ".htm".
			switch (ThePage)
			{
				case ReportContentPages.History:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageHistory + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_History");
					tabHeader.MainAnker = "HistoryTrace";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
					break;
				case ReportContentPages.Adaption:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageAdaption + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_Adapt");
					tabHeader.MainAnker = "Adaption";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;
					break;
				case ReportContentPages.IOConfig:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_IO");
					tabHeader.MainAnker = "Config";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
					break;
				case ReportContentPages.Dataset:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_DS");
                    // This anchor contains spaces and parentheses and is passed to TagName as is,
                    // unlike the single-word anchors of the other cases.
                    tabHeader.MainAnker = "EOL-Configuration (Dataset)";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
					break;
				case ReportContentPages.Indice:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageKeydata + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_Indice");
					tabHeader.MainAnker = "Keydata";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;
					break;
				case ReportContentPages.Runtime:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageRuntime + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_SelRuntime");
					tabHeader.MainAnker = "Runtime";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;
					break;
				case ReportContentPages.Scourcer:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageScourcer + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_CAN2");
					tabHeader.MainAnker = "Scourcer";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;
					break;
				case ReportContentPages.SORT:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageSORT + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_SORT");
					tabHeader.MainAnker = "SORT";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;
					break;
				case ReportContentPages.ServiceData:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageServicedata + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_SD");
					tabHeader.MainAnker = "ServiceData";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceData;
					break;
				case ReportContentPages.Stoptimes:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageStoptimes + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_Stop");
					tabHeader.MainAnker = "Stoptimes";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;
					break;
				case ReportContentPages.EventMem:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEventMem + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_EM");
					tabHeader.MainAnker = "Ereignisspeicher";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;
					break;
				case ReportContentPages.Identification:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageIdent + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_Ident");
					tabHeader.MainAnker = "Identification";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
					break;
				case ReportContentPages.LID:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_LID");
					tabHeader.MainAnker = "LID";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
					break;
				case ReportContentPages.EOL:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_EOL");
					tabHeader.MainAnker = "EOL";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
					break;
				case ReportContentPages.Overview:
					tabHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
					tabHeader.MainTitle = rm.GetString("Content_OV");
					tabHeader.MainAnker = "Overview";
					tabHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
					break;
				// Any page kind without its own case gets an empty help link, "???" as its title,
				// the anchor "No Page" and an empty image name.
				default:
					tabHeader.HelpLinkRef = "";
					tabHeader.MainTitle = "???";
					tabHeader.MainAnker = "No Page";
					tabHeader.MainTitleImageSource = "";
					break;
			}
			return tabHeader;
		}

		/// <summary>
		/// Renders the title strip, then places the details table in the first cell of a full-width
		/// table inside HeaderBlock, leaving the third cell empty; a horizontal rule and a line
		/// break close the header.
		/// </summary>
		public string GetHeaderHTMLTab()
		{
			StringBuilder sb = new StringBuilder("");

			sb.Append(GetHeaderTitleCode());

			// The id HeaderBlock and its initial display: block match the starting state of the
			// toggle icons in the title strip, where the open icon is visible.
			sb.Append("<div id='HeaderBlock' style='display: block' >");
			sb.Append("<table width='100%'>");
			sb.Append("<tr>");
			sb.Append("<td>");
			sb.Append(GetHeaderHTMLTabCode());

			sb.Append("</td><td>&nbsp;</td><td></td></tr></table>");
			sb.Append("</div>");
			sb.Append("<hr color=#2D4275><BR>");

			return sb.ToString();
		}

		/// <summary>
		/// Same layout as the parameterless overload, but optionalHTML is written verbatim into the
		/// third cell without encoding, so it must already be valid markup.
		/// </summary>
		public string GetHeaderHTMLTab(string optionalHTML)
		{
			StringBuilder sb = new StringBuilder("");
			sb.Append(GetHeaderTitleCode());
			sb.Append("<div id='HeaderBlock' style='display: block' >");
			sb.Append("<table width='100%'>");
			sb.Append("<tr>");
			sb.Append("<td>");
			sb.Append(GetHeaderHTMLTabCode());
			sb.Append("</td><td>&nbsp;</td><td>");
			sb.Append(optionalHTML);
			sb.Append("</td></tr></table>");
			sb.Append("</div>");
			sb.Append("<hr color=#2D4275><BR>");
			return sb.ToString();
		}

		/// <summary>
		/// Builds a one-row table holding, in order, the previous and next chapter links, the
		/// header show/hide toggle, the help icon and the anchored page title.
		/// </summary>
		private string GetHeaderTitleCode()
		{
			VALLAREX.ReportingFramework.Pages.PageHeaderTab pageHeaderTab = GetHeaderTab();
			StringBuilder sb = new StringBuilder("");
			sb.Append(HTMLWriter.TagTable(100, -6));
			sb.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
			// Previous chapter
			sb.Append(HTMLWriter.TagTableTD(18));
			// The links use href='#' with onclick handlers, so navigation is carried out by page
			// script functions of these names rather than by the href.
			sb.Append("<a href='#'  accesskey='p' onclick='PrviousNavigationChapter()'>");
			sb.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "back.gif"), "Previous chapter"));
			sb.Append("</a>");
			sb.Append(HTMLWriter.TagTableTDEnd());
			// Next chapter
			sb.Append(HTMLWriter.TagTableTD(18));
			sb.Append("<a href='#'  accesskey='p' onclick='NextNavigationChapter()'>");
			sb.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, "next.gif"), "Next chapter"));
			sb.Append("</a>");
			sb.Append(HTMLWriter.TagTableTDEnd());
			//Hide/Unhide Header button
			//Display Image
			sb.Append(HTMLWriter.TagTableTD(18));
			sb.Append("<a href='#' onclick='ToggleHeader()'>");
			// Hide Header icon.
			sb.Append("<div  id='HeaderToggleOpen' style='display: block'>");
			sb.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in"));
			sb.Append("</div>");
			// Unhide Header icon
			sb.Append("<div  id='HeaderToggleClose' style='display: none'>");
			sb.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out"));
			sb.Append("</div>");
			sb.Append("</a>");
			sb.Append(HTMLWriter.TagTableTDEnd());

			//Help Image
			sb.Append(HTMLWriter.TagTableTD(18));
			// The help icon links to the help page only when FileNameMapping.CheckFile accepts the
			// composed path; otherwise an inactive info image with a not-available caption is
			// shown instead.
			if (FileNameMapping.CheckFile(pageHeaderTab.HelpLinkRef)) sb.Append(HTMLWriter.TagLink(pageHeaderTab.HelpLinkRef, "File:///" + Path.Combine(PathImages, pageHeaderTab.HelpLinkImageSource), "Zenririx Diagnostic Help", 0));
			else sb.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));
			sb.Append(HTMLWriter.TagTableTDEnd());

			// Title
			sb.Append(HTMLWriter.TagTableTD());
			// The title text is emitted through TagName together with the page anchor, in the
			// HeaderBlueTitel1 style.
			sb.Append(HTMLWriter.TagName(pageHeaderTab.MainAnker, HtmlStyle.HeaderBlueTitel1, pageHeaderTab.MainTitle));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append("&nbsp;");

			sb.Append(HTMLWriter.TagTableTD());
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());
			sb.Append(HTMLWriter.TagTableEnd());
			return sb.ToString();
		}

		/// <summary>
		/// Builds the details table: the title image on the left spans all rows, and each row pairs
		/// a label cell in style HeaderTableCellb with an HTML-encoded value cell.
		/// </summary>
		private string GetHeaderHTMLTabCode()
		{
			PageHeaderTab pageHeaderTab = GetHeaderTab();
			StringBuilder sb = new StringBuilder("");
			sb.Append(HTMLWriter.TagBR());

			sb.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));

			sb.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
			// The rowspan must equal the number of rows appended below, which is seven (date/time,
			// user, version, software, dataset, path, file); adding or removing a row requires
			// changing it.
			sb.Append("<td rowspan='7' width='90' >");
			sb.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, pageHeaderTab.MainTitleImageSource)));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			// Date and time share one row, with labels and values each joined by " / ", so the
			// label cell reads "Date / Time:".
			string ss = pageHeaderTab.bDate + " / " + pageHeaderTab.bTime;
			sb.Append(ss);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			// Values are encoded with WebUtility.HtmlEncode because they come from the data object
			// and may contain characters such as < or & that would otherwise break the markup.
			ss = WebUtility.HtmlEncode(pageHeaderTab.vDate) + " / " + WebUtility.HtmlEncode(pageHeaderTab.vTime);
			sb.Append(ss);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			sb.Append(HTMLWriter.TagTableTR());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			sb.Append(pageHeaderTab.bUser);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			sb.Append(WebUtility.HtmlEncode(pageHeaderTab.vUser));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			sb.Append(HTMLWriter.TagTableTR());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			sb.Append(pageHeaderTab.bVersion);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			sb.Append(WebUtility.HtmlEncode(pageHeaderTab.vVersion));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			sb.Append(HTMLWriter.TagTableTR());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			sb.Append(pageHeaderTab.bSoftware);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			sb.Append(WebUtility.HtmlEncode(pageHeaderTab.vSoftware));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			sb.Append(HTMLWriter.TagTableTR());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			sb.Append(pageHeaderTab.bDataset);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			sb.Append(WebUtility.HtmlEncode(pageHeaderTab.vDataset));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			// Path is rendered before File, the reverse of the order in which they are filled in
			// GetHeaderTab.
			sb.Append(HTMLWriter.TagTableTR());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			sb.Append(pageHeaderTab.bPath);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			sb.Append(WebUtility.HtmlEncode(pageHeaderTab.vPath));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			sb.Append(HTMLWriter.TagTableTR());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellb, 100));
			sb.Append(pageHeaderTab.bFile);
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderTableCellBlack));
			sb.Append(WebUtility.HtmlEncode(pageHeaderTab.vFile));
			sb.Append(HTMLWriter.TagTableTDEnd());
			sb.Append(HTMLWriter.TagTableTREnd());

			sb.Append(HTMLWriter.TagTableEnd());
			return sb.ToString();
		}
	}
}
