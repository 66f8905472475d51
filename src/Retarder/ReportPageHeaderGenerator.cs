/*
 * Builds the HTML header block shown at the top of a report page: a help icon and a localized
 * title, followed by a table of metadata from the ECU data file such as date, user, tool version,
 * software, dataset, path and file name. GetHeaderTab gathers labels and values into a
 * PageHeaderTab and picks the title, anchor, title image and help file from the page kind given to
 * the constructor. GetHeaderHTMLTabCode turns that into markup, and the public GetHeaderHTMLTab
 * overloads wrap it in an outer table and end it with a rule. Callers receive strings; nothing is
 * written to disk.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Threading;

using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;

using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
	/// <summary>
	/// This class creates the HTML-formated page header
	/// </summary>
	public class ReportPageHeaderGenerator
	{
		#region Members

		/// <summary>
		/// Selects the switch branch in GetHeaderTab that sets the title, anchor, title image and
		/// help file.
		/// </summary>
		private ReportContentPages ThePage;
		/// <summary>
		/// Source of every value cell in the header; its fields are read again on each GetHeaderTab
		/// call.
		/// </summary>
		private Retarder_ECUFile objECUData;
		private ResourceManager rm;
		/// <summary>
		/// Joined by plain concatenation with a help page name and the language code, so it must
		/// already end with a path separator for the result to point into the help folder.
		/// </summary>
		private string PathHelpSystem = "";
		/// <summary>
		/// Name of the configured help-description language value, appended directly before ".htm";
		/// if that value is named EN, for example, every help file name ends in EN.htm.
		/// </summary>
		private string LanguageCodeHelpDesc = "";
		private String PathImages;

		#endregion

		#region Constructor
		/// <summary>
		/// Konstruktor: erstellt das Objekt zur Ermittlung des Seitenkopfes
		/// </summary>
		/// <param name="Page">ReportContentPages-Opjekt</param>
		/// <param name="dataObject">ECU-Datenobjekt</param>
		public ReportPageHeaderGenerator( ReportContentPages Page, Retarder_ECUFile dataObject )
		{
			objECUData = dataObject;
			ThePage = Page;
			// Localized page titles are looked up by key in the Reporter resources;
			// ResourceManager.GetString returns null for a key it does not find.
			rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof (VALLAREX.Localization.Resources.Reporter).Assembly);

			// Settings and file mappings are read only once here, so a language or path change
			// after construction does not affect this generator.
			LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
			PathHelpSystem= FileNameMapping.Instance.PathHelpSystem;
			PathImages = Path.Combine( FileNameMapping.Instance.PathReports, "Images" );
		}
		#endregion

		#region Methods

		/// <summary>
		/// Fills a PageHeaderTab with fixed English labels in the b fields and values from the ECU
		/// data in the v fields, then sets the page-specific title, anchor, images and help link.
		/// </summary>
		private PageHeaderTab GetHeaderTab( )
		{
			PageHeaderTab objTab = new PageHeaderTab();

			// Setzen der Ueberschrift und Block-Orientierung
			objTab.bDate = "Date";
			objTab.bTime = "Time:";
			objTab.bUser = "User:";
			objTab.bVersion = "Version:";
			objTab.bSoftware = "Software:";
			objTab.bDataset = "Dataset:";
			objTab.bFile = "File:";
			objTab.bPath = "Path:";

			// The date is formatted under CommonFunctions.DateCulture so it follows that culture's
			// short date pattern. The previous culture is restored right after, so the time below
			// is formatted in the caller's culture.
			System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);

			objTab.vDate = Converter.EvaluateString( this.objECUData.DateTime.ToShortDateString(), "???" );
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

			objTab.vTime = Converter.EvaluateString( this.objECUData.DateTime.ToShortTimeString(), "???" );
			// User, software, dataset, version, file and path are HTML-encoded because they come
			// from the data file; a user name a<b becomes a&lt;b and shows as text. The date and
			// time strings are inserted unencoded.
			objTab.vUser = System.Net.WebUtility.HtmlEncode( Converter.EvaluateString( this.objECUData.User,  "???"  ) );
			objTab.vSoftware = System.Net.WebUtility.HtmlEncode( Converter.EvaluateString( this.objECUData.Software,  "???"  ) );
			objTab.vDataset = System.Net.WebUtility.HtmlEncode( Converter.EvaluateString(this.objECUData.Dataset, "???") );
			// Tool and tool version are evaluated separately, each with its own "???" argument,
			// and joined with two spaces before encoding.
			objTab.vVersion = System.Net.WebUtility.HtmlEncode( Converter.EvaluateString(objECUData.Tool, "???") + "  " + Converter.EvaluateString( this.objECUData.ToolVersion,   "???"  ) );
			objTab.vFile = System.Net.WebUtility.HtmlEncode( Converter.EvaluateString( objECUData.BasicFilename,  "???"  ) );
			objTab.vPath = System.Net.WebUtility.HtmlEncode( Converter.EvaluateString( this.objECUData.BasicPath,  "???"  ) );

			// Every page uses the same info icon for its help link; a different image is used only
			// when GetHeaderHTMLTabCode finds no help file.
			objTab.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;

			// Je nach Seite / Kapitle - Überschrift beschaffen
			switch( ThePage )
			{
				// Each case builds the help path as PathHelpSystem + page help name + language
				// code + ".htm". MainAnker becomes the anchor name of the title heading, so links
				// to these anchors depend on these exact strings, including the dataset anchor
				// that contains spaces.
				case ReportContentPages.History:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageHistory + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_History" );
					objTab.MainAnker = "HistoryTrace";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
					break;
				case ReportContentPages.Adaption:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageAdaption + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_Adapt");
					objTab.MainAnker = "Adaption";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;
					break;
				case ReportContentPages.Configuration:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_IO");
					objTab.MainAnker = "Config";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
					break;
				case ReportContentPages.Dataset:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_DS" );
					objTab.MainAnker = "EOL-Configuration (Dataset)";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
					break;
				case ReportContentPages.KeyData:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageKeydata + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_Indice" );
					objTab.MainAnker = "Keydata";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlKeydata;
					break;
				case ReportContentPages.Runtime:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageRuntime + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_SelRuntime" );
					objTab.MainAnker = "Runtime";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlRuntime;
					break;
				case ReportContentPages.Scourcer:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageScourcer + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_CAN2" );
					objTab.MainAnker = "Scourcer";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlscourcer;
					break;
				case ReportContentPages.SORT:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageSORT + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_SORT" );
					objTab.MainAnker = "SORT";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlSORT;
					break;
				case ReportContentPages.ServiceData:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageServicedata + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_SD" );
					objTab.MainAnker = "ServiceData";
					objTab.MainTitleImageSource=ResourceReportFilenames.FilenameImagehlServiceData;
					break;
				case ReportContentPages.StopTimes:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageStoptimes + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_Stop");
					objTab.MainAnker = "Stoptimes";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlStoptimes;
					break;
				case ReportContentPages.Event:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEventMem  + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString( "Content_EM" );
					objTab.MainAnker = "Ereignisspeicher";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlevent;
					break;
				case ReportContentPages.Identification:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageIdent + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_Ident");
					objTab.MainAnker = "Identification";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlident;
					break;
				case ReportContentPages.LID:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_LID");
					objTab.MainAnker = "LID";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
					break;
				case ReportContentPages.EOL:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_EOL");
					objTab.MainAnker = "EOL";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
					break;
				case ReportContentPages.Overview:
					objTab.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
					objTab.MainTitle = rm.GetString("Content_OV");
					objTab.MainAnker = "Overview";
					objTab.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
					break;
				// Unknown page kinds get an empty help path and an empty title image, and the
				// title shows "???". Path.Combine with an empty name yields the Images folder
				// itself as the image path.
				default:
					objTab.HelpLinkRef = "";
					objTab.MainTitle = "???";
					objTab.MainAnker = "No Page";
					objTab.MainTitleImageSource = "";
					break;
			}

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
		/// Gibt den Tabellen-Kopf als String zurück
		/// </summary>
		/// <returns>HTML-Tabelle</returns>
		public string GetHeaderHTMLTab()
		{
			// Places the header code in the first cell of a full-width, three-cell row; the other
			// two cells are a spacer and an empty cell. A blue rule and a line break then separate
			// the header from the page body.
			StringBuilder strTab = new StringBuilder("");

			strTab.Append( "<table width='100%'>") ;
			strTab.Append( "<tr>" );
			strTab.Append( "<td>" );
			strTab.Append( this.GetHeaderHTMLTabCode() );
			strTab.Append( "</td><td>&nbsp;</td><td></td></tr></table>" );
			strTab.Append("<hr color=#2D4275><BR>");
			return strTab.ToString();
		}

		/// <summary>
		/// Gibt den Tabellen-Kopf als String zurück mit optionalem HTML-Code
		/// </summary>
		/// <param name="optionalHTML">HTML-Code</param>
		/// <returns>HTML-Tabelle</returns>
		public string GetHeaderHTMLTab( string optionalHTML )
		{
			// Uses the same layout as the parameterless overload, but the third cell receives
			// optionalHTML verbatim and unencoded, so the caller must pass ready markup; a null
			// value appends nothing.
			StringBuilder strTab = new StringBuilder("");

			strTab.Append( "<table width='100%'>") ;
			strTab.Append( "<tr>" );
			strTab.Append( "<td>" );
			strTab.Append( this.GetHeaderHTMLTabCode() );
			strTab.Append( "</td><td>&nbsp;</td><td>" );

			strTab.Append(optionalHTML);
			
			strTab.Append( "</td></tr></table>" );
			strTab.Append("<hr color=#2D4275><BR>");
			return strTab.ToString();
		}

		/// <summary>
		/// Calls GetHeaderTab on every call, so the date, paths and localized title reflect the
		/// state at call time. The result is two tables: a title row, then the metadata table.
		/// </summary>
		private string GetHeaderHTMLTabCode()
		{
			PageHeaderTab objTab = this.GetHeaderTab();
			StringBuilder strTab = new StringBuilder("");

			//Einstiegstabelle
			strTab.Append( HTMLWriter.TagTable( ) );
			// The first table has one cell for the help icon and one for the H1 title carrying the
			// anchor name.
			strTab.Append( HTMLWriter.TagTableTR( Alignment.Left, Valignment.Middle ) );
			// The help icon links to the help page only when FileNameMapping.CheckFile accepts the
			// help path; otherwise an inactive icon with a not-available tooltip is shown instead.
			strTab.Append( HTMLWriter.TagTableTD( ) );
			//Hilfe-Link
			if( FileNameMapping.CheckFile( objTab.HelpLinkRef ) )
				strTab.Append( HTMLWriter.TagLink(  objTab.HelpLinkRef, "File:///" + Path.Combine( PathImages, objTab.HelpLinkImageSource), "Zenririx Diagnostic Help", 0 ) );
			else
				strTab.Append( HTMLWriter.TagImg( "File:///" + Path.Combine( PathImages,  ResourceReportFilenames.FilenameImageInfoDisactive )  , "Zenririx diagnostic help is not available!" ) );

			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( ) );
			// The anchor name comes from MainAnker, so the heading can be targeted with #name from
			// other pages.
			strTab.Append( HTMLWriter.TagName( objTab.MainAnker, HtmlStyle.H1, objTab.MainTitle ) );
			strTab.Append( HTMLWriter.TagTableTDEnd() );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );
			strTab.Append( HTMLWriter.TagTableEnd( ) );
			strTab.Append( HTMLWriter.TagBR( ) );

			//Header-Gerüst
			strTab.Append( HTMLWriter.TagTable( 100, true, 0, 0, 0) );

			// The title image cell has rowspan 7, matching the seven label/value rows below
			// (date/time, user, version, software, dataset, path, file); adding or removing a row
			// means changing this count.
			strTab.Append( HTMLWriter.TagTableTR( Alignment.Left, Valignment.Top ) );
			strTab.Append( "<td rowspan='7' width='90' >"  );
			strTab.Append( HTMLWriter.TagImg( "File:///" + Path.Combine( PathImages, objTab.MainTitleImageSource ) ) );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			// Label cells are 80 wide in the light left style and value cells use the bold style;
			// every following row repeats this pair.
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			// Date and time share one row: both the label cell and the value cell join their two
			// items with " / ".
			string strTMP = objTab.bDate + " / " + objTab.bTime;
			strTMP.Replace(" ", "&nbsp;");
			strTab.Append( strTMP );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold) );
			strTMP = objTab.vDate+ " / " + objTab.vTime;
			strTMP.Replace( " ", "&nbsp;" );
			strTab.Append( strTMP );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			strTab.Append( HTMLWriter.TagTableTR() );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			strTab.Append( objTab.bUser );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold ) );
			strTab.Append( objTab.vUser );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			strTab.Append( HTMLWriter.TagTableTR() );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			strTab.Append( objTab.bVersion );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold ) );
			strTab.Append( objTab.vVersion );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			strTab.Append( HTMLWriter.TagTableTR() );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			strTab.Append( objTab.bSoftware );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold ) );
			strTab.Append( objTab.vSoftware );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			strTab.Append( HTMLWriter.TagTableTR() );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			strTab.Append( objTab.bDataset );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold ) );
			strTab.Append( objTab.vDataset );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			// The path row comes before the file row, the reverse of the order in which
			// GetHeaderTab fills them.
			strTab.Append( HTMLWriter.TagTableTR() );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			strTab.Append( objTab.bPath );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold ) );
			strTab.Append( objTab.vPath );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			strTab.Append( HTMLWriter.TagTableTR() );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightLeft, 80 ) );
			strTab.Append( objTab.bFile );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTD( HtmlStyle.ReportLightBold ) );
			strTab.Append( objTab.vFile );
			strTab.Append( HTMLWriter.TagTableTDEnd( ) );
			strTab.Append( HTMLWriter.TagTableTREnd( ) );

			//Tabelle beenden
			strTab.Append( HTMLWriter.TagTableEnd( ) );

			// Returns only the inner markup; the public GetHeaderHTMLTab overloads add the outer
			// table and the closing rule.
			return strTab.ToString();
		}
		#endregion

	}
}
