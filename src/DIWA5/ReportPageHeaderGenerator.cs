/*
 * Builds the HTML page header that sits at the top of each report page for an ECU file: a title
 * bar with navigation, header toggle and help icons, followed by a collapsible block listing the
 * file's date, user, tool version, software, dataset, path and format. The constructor captures
 * the page kind, the ECU data and settings-derived paths once. GetHeaderTab turns them into a
 * PageHeaderTab of labels and HTML-encoded values. GetHeaderTitleCode and GetHeaderHTMLTabCode
 * each request their own PageHeaderTab and render it. The public GetHeaderHTMLTab overloads join
 * both parts, optionally adding caller markup in a third column.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Resources;
using VALLAREX.Localization.Resources;
using System.Globalization;
using System.Threading;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
	
namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
	/// <summary>
	/// Combines functions for writing all output
	/// </summary>
	public class ReportPageHeaderGenerator 
	{
		#region Variables
		/// <summary>
		/// Path of help system
		/// </summary>
        private string PathHelpSystem = "";
		/// <summary>
		/// Report page the header is created for
		/// </summary>
		private ReportContentPages ThePage;
		/// <summary>
		/// Path for all images for report
		/// </summary>
		private string PathImages ;
		/// <summary>
		/// Language code for HTML help text
		/// </summary>
		private string LanguageCodeHelpDesc = "";
		/// <summary>
		/// Resourcefile for reports
		/// </summary>
		private ResourceManager rm ;
		/// <summary>
		/// All data from file
		/// </summary>
		private KWP_DIWA5_ECUFile objECUData;

		#endregion
		#region Constructors
		/// <summary>
		/// Standard construtor 1  with all settings
        /// Set standard value for help system in DESC (help system)
		/// </summary>
		/// <param name="Page">report page of the header</param>
		/// <param name="dataObject">data of the ECU file</param>
		public ReportPageHeaderGenerator(ReportContentPages Page,
			                             KWP_DIWA5_ECUFile dataObject)
		{
			// The data object, page kind and the three values read from the Settings and
			// FileNameMapping singletons are stored once here. Every later header reads these
			// fields, so a changed help language or path only takes effect in a newly constructed
			// generator.
			objECUData = dataObject;
			ThePage = Page;
			// The title texts are looked up in the Reporter resources by key in GetHeaderTab;
			// ResourceManager.GetString resolves them against the thread's current UI culture at
			// lookup time.
			rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter",
				                     typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
			// The help language code is appended directly before ".htm" in each help page name, so
			// its ToString form must match the suffix used by the help file names.
			LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
            PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;															   
			PathImages = Path.Combine(FileNameMapping.Instance.PathReports,"Images"); 
		}
        #endregion
        #region Output Core
		/// <summary>
		/// Create instance of struct 
		/// </summary>
		/// <returns>Instance of created Struct</returns>
		private PageHeaderTab GetHeaderTab()
		{
			// The bold labels are fixed English strings and are not taken from the resource file;
			// only MainTitle is localized.
			PageHeaderTab objHeader = new PageHeaderTab();
			objHeader.bDate = "Date";
			objHeader.bTime = "Time:";
			objHeader.bUser = "User:";
			objHeader.bVersion = "Version:";
			objHeader.bSoftware = "Software:";
			objHeader.bDataset = "Dataset:";
			objHeader.bFile = "File:";
			objHeader.bPath = "Path:";

            // Local date format cannot be used, the date is written with the fixed date culture.
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The current culture is saved, replaced with the fixed date culture for the date
            // string only, and put back on the next step. ToShortDateString formats with the
            // thread's current culture, so the swap is what makes the date format independent of
            // the user's locale.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);
            objHeader.vDate = Converter.EvaluateString(objECUData.DateTime.ToShortDateString(),"???");
            // The culture is restored before the time is formatted, so the time uses the thread's
            // own culture while the date does not.
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            objHeader.vTime = Converter.EvaluateString(objECUData.DateTime.ToShortTimeString(),"???");

            // User, software, dataset, version, file name and path come from the file contents and
            // are HTML-encoded, so characters such as < or & show as text instead of breaking the
            // header markup. Date and time are inserted without encoding.
            objHeader.vUser = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.User,"???"));
			objHeader.vSoftware = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Software,"???"));
			objHeader.vDataset = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Dataset,"???"));
			// The version value is the encoded tool name and the encoded tool version joined by
			// two spaces, each part passing "???" as its fallback to Converter.EvaluateString; for
			// a tool "X" with version "1.2" the cell shows "X  1.2".
			objHeader.vVersion = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.Tool,
				                                          "???")) 
				                + "  " 
				                + WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.ToolVersion,
				                                           "???"));
            // A fixed, unencoded suffix naming the file layout is appended to the encoded file
            // name: trace-flag files get "Extended Format", UDS files "Extended UDS Format", and
            // every other FileFormat value falls through to "Standard Format".
            if (objECUData.FileFormat == ECUfileFormat.WithOBDExtWithTraceFlags)
                objHeader.vFile= WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicFilename,
                                                          "???")) 
                            + "   : Extended Format";
            else if (objECUData.FileFormat == ECUfileFormat.WithUDSSids)
                objHeader.vFile= WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicFilename,
                                                          "???"))
                            + "   : Extended UDS Format";
            else
                objHeader.vFile= WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicFilename,
                                                          "???")) 
                                                          
                            + "   : Standard Format";
            objHeader.vPath = WebUtility.HtmlEncode(Converter.EvaluateString(objECUData.BasicPath,
                                                       "???"));

			// The help icon is the same for all page kinds; only the help target, title, anchor
			// and title image depend on the page.
			objHeader.HelpLinkImageSource = ResourceReportFilenames.FilenameImageIconInfoblue;
            // For each known page kind the help target is built as help system path +
            // page-specific help file name + language code + ".htm", so the History page with
            // language code L yields <PathHelpSystem><history help name>L.htm. MainAnker becomes
            // the anchor name of the title and MainTitleImageSource the large image in the
            // information block.
            switch (ThePage)
			{
				case ReportContentPages.History:
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageHistory+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_History");
                    objHeader.MainAnker = "HistoryTrace";
					objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlhistory;
					break;
				case ReportContentPages.Adoption :
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageAdaption+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_Adapt");
					objHeader.MainAnker = "Adaption";
					objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlAdaption;					
					break;
                case ReportContentPages.EOL:
                    objHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageConfiguration + LanguageCodeHelpDesc + ".htm";
                    objHeader.MainTitle = rm.GetString("Content_IO");
                    objHeader.MainAnker = "Config";
                    objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlconfig;
                    break;
                case ReportContentPages.EOLDatasets:
                    objHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageDataset + LanguageCodeHelpDesc + ".htm";
                    objHeader.MainTitle = rm.GetString("Content_DS");
                    objHeader.MainAnker = "EOL-Configuration (Dataset)";
                    objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehldataset;
                    break;
				case ReportContentPages.Measurment: 
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageKeydata+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_Indice");
					objHeader.MainAnker = "Keydata";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlKeydata;						
					break;
				case ReportContentPages.Runtimes: 
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageRuntime+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_SelRuntime");
					objHeader.MainAnker = "Runtime";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlRuntime;						
					break;
				case ReportContentPages.Sourcer: 
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageScourcer+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_CAN2");
					objHeader.MainAnker = "Scourcer";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlscourcer;						
					break;
				case ReportContentPages.SORT : 
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageSORT+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_SORT");
					objHeader.MainAnker = "SORT";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlSORT;						
					break;
				case ReportContentPages.Servicedata: 
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageServicedata+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_SD");
					objHeader.MainAnker = "ServiceData";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlServiceData;						
					break;
				case ReportContentPages.Stoptimes: 
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageStoptimes+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_Stop");
					objHeader.MainAnker = "Stoptimes";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlStoptimes;						
					break;
				case ReportContentPages.Unterbrechungszaehler:
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageEventMem+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_EM");
					objHeader.MainAnker = "Ereignisspeicher";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlevent;						
						break;
				case ReportContentPages.Identification:
					objHeader.HelpLinkRef = PathHelpSystem+ResourceReportFilenames.FilenameHelppageIdent+LanguageCodeHelpDesc+".htm";
					objHeader.MainTitle = rm.GetString("Content_Ident");
					objHeader.MainAnker = "Identification";
					objHeader.MainTitleImageSource =  ResourceReportFilenames.FilenameImagehlident;						
					break;
                case ReportContentPages.LID:
                    objHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageLID + LanguageCodeHelpDesc + ".htm";
                    objHeader.MainTitle = rm.GetString("Content_LID");
                    objHeader.MainAnker = "LID";
                    objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlLID;
                    break;
                case ReportContentPages.EOLDefault:
                    objHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageEOL + LanguageCodeHelpDesc + ".htm";
                    objHeader.MainTitle = rm.GetString("Content_EOL");
                    objHeader.MainAnker = "EOL";
                    objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlEOL;
                    break;
                case ReportContentPages.Overview:
                    objHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                    objHeader.MainTitle = rm.GetString("Content_OV");
                    objHeader.MainAnker = "Overview";
                    objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlOverview;
                    break;
                case ReportContentPages.ServiceReport:
                    objHeader.HelpLinkRef = PathHelpSystem + ResourceReportFilenames.FilenameHelppageOverview + LanguageCodeHelpDesc + ".htm";
                    objHeader.MainTitle = rm.GetString("Content_SR");
                    objHeader.MainAnker = "Service Report";
                    objHeader.MainTitleImageSource = ResourceReportFilenames.FilenameImagehlServiceReport;
                    break;
                // Page kinds without a case get an empty help target, "???" as title, "No Page" as
                // anchor and an empty image name.
                default:
					objHeader.HelpLinkRef ="";                
					objHeader.MainTitle = "???";
                    objHeader.MainAnker = "No Page";
					objHeader.MainTitleImageSource = "";						
					break;                
			}
			objHeader.bDataset.Replace(" ","&nbsp;"); 
			objHeader.bDate.Replace(" ","&nbsp;");    
			objHeader.bFile.Replace(" ","&nbsp;");    
			objHeader.bSoftware.Replace(" ","&nbsp;");
			objHeader.bTime.Replace(" ","&nbsp;");    
			objHeader.bUser.Replace(" ","&nbsp;");    
			objHeader.bVersion.Replace(" ","&nbsp;"); 
			objHeader.HelpLinkImageSource.Replace(" ","&nbsp;");
			objHeader.HelpLinkRef.Replace(" ","&nbsp;");
			objHeader.MainTitle.Replace(" ","&nbsp;");
			objHeader.vDataset.Replace(" ","&nbsp;"); 
			objHeader.vDate.Replace(" ","&nbsp;");    
			objHeader.vFile.Replace(" ","&nbsp;");    
			objHeader.vSoftware.Replace(" ","&nbsp;");
			objHeader.vTime.Replace(" ","&nbsp;");    
			objHeader.vUser.Replace(" ","&nbsp;");    
			objHeader.vVersion.Replace(" ","&nbsp;"); 
			// The filled PageHeaderTab is returned as a fresh value on every call, so each
			// rendering method works from its own copy built from the current ECU data.
			return objHeader;
		}

		#endregion
        #region Header block
		/// <summary>
		/// Creates the code for information tab, start all javacript functions
		/// </summary>
		/// <returns>HTML header tab code for mini info window</returns>
		public string GetHeaderHTMLTab()
		{ 
			// The output is the title bar, then a div with id HeaderBlock that starts visible,
			// holding a one-row, three-cell table whose first cell carries the information table,
			// followed by a horizontal rule and a line break.
			StringBuilder sbDIVEnv = new StringBuilder("");
            sbDIVEnv.Append(GetHeaderTitleCode());           
            sbDIVEnv.Append("<div id='HeaderBlock' style='display: block' >");
				sbDIVEnv.Append("<table width='100%'>");
					sbDIVEnv.Append("<tr>");
						sbDIVEnv.Append("<td>");
							sbDIVEnv.Append(GetHeaderHTMLTabCode());
						// The third cell is left empty so this variant keeps the same three-column
						// layout as the overload that fills it with extra markup.
						sbDIVEnv.Append("</td><td>&nbsp;</td><td></td></tr></table>");
			sbDIVEnv.Append("</div>");
			// The rule colour and the trailing line break separate the header from the page body
			// and are identical in both overloads.
			sbDIVEnv.Append("<hr color=#2D4275><BR>");
			return  sbDIVEnv.ToString();
		}
		/// <summary>
        /// Creates the code for information tab, start all javacript functions
		/// </summary>
		/// <param name="optionalHTML">additional information</param>
		/// <returns>HTML header tab code for mini info and additional information window</returns>
		public string GetHeaderHTMLTab(string optionalHTML)
		{ 
			// Matches the parameterless overload except that the third table cell receives the
			// caller's markup.
			StringBuilder sbDIVEnv = new StringBuilder("");
            sbDIVEnv.Append(GetHeaderTitleCode());           
            sbDIVEnv.Append("<div id='HeaderBlock' style='display: block' >");
                sbDIVEnv.Append("<table width='100%'>");
					sbDIVEnv.Append("<tr>");
						sbDIVEnv.Append("<td>");
							sbDIVEnv.Append(GetHeaderHTMLTabCode());
						sbDIVEnv.Append("</td><td>&nbsp;</td><td>"); 
						// optionalHTML is appended verbatim without encoding, so the caller must
						// pass well-formed HTML; a null string adds nothing, as
						// StringBuilder.Append ignores null strings.
						sbDIVEnv.Append(optionalHTML);
						sbDIVEnv.Append("</td></tr></table>");
			sbDIVEnv.Append("</div>");
			sbDIVEnv.Append("<hr color=#2D4275><BR>");
			return sbDIVEnv.ToString();
		}
        /// <summary>
        /// Head of header tab code 
        /// </summary>
        /// <returns>head code</returns>
        private string GetHeaderTitleCode()
        {
            // Builds its own PageHeaderTab; only the help target, help icon, anchor and title are
            // used here.
            PageHeaderTab objHeaderTab = GetHeaderTab();      
            StringBuilder sbDIVEnv = new StringBuilder("");                       
            sbDIVEnv.Append(HTMLWriter.TagTable(100,-6));			
                sbDIVEnv.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
				    sbDIVEnv.Append(HTMLWriter.TagTableTD(18));
					// The previous and next chapter icons only call the script functions named in
					// onclick; href='#' keeps the link from navigating to another page.
					sbDIVEnv.Append("<a href='#'  accesskey='p' onclick='PrviousNavigationChapter()'>");
					sbDIVEnv.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages,"back.gif"),"Previous chapter"));
					sbDIVEnv.Append("</a>");
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(18));
					sbDIVEnv.Append("<a href='#'  accesskey='p' onclick='NextNavigationChapter()'>");
					sbDIVEnv.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages,"next.gif"),"Next chapter"));
					sbDIVEnv.Append("</a>");
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(18));
					// Both toggle icons sit inside one link; one div starts shown and the other
					// hidden, so a script that swaps their display and that of HeaderBlock
					// switches the icon along with the block.
					sbDIVEnv.Append("<a href='#' onclick='ToggleHeader()'>");
				    sbDIVEnv.Append("<div  id='HeaderToggleOpen' style='display: block'>" 
				        + HTMLWriter.TagImg("File:///" + Path.Combine(PathImages,ResourceReportFilenames.FilenameCloseHeaderIcon),
				            "ECU file information  fade in")
				        + "</div>");
				    sbDIVEnv.Append("<div  id='HeaderToggleClose' style='display: none'>" 
				        + HTMLWriter.TagImg("File:///" + Path.Combine(PathImages,ResourceReportFilenames.FilenameOpenHeaderIcon),
				            "ECU file information  fade out")
				        + "</div>");
				    sbDIVEnv.Append("</a>");
				    sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
				    sbDIVEnv.Append(HTMLWriter.TagTableTD(18));					
                    // When FileNameMapping.CheckFile accepts the help target, the info icon
                    // becomes a link to that help page; otherwise an inactive icon with a "not
                    // available" tooltip is shown instead, so the header never offers a help link
                    // CheckFile rejected.
                    if (FileNameMapping.CheckFile(objHeaderTab.HelpLinkRef) == true)
                        sbDIVEnv.Append(HTMLWriter.TagLink(objHeaderTab.HelpLinkRef, 
                                        "File:///" + Path.Combine(PathImages,  objHeaderTab.HelpLinkImageSource),
                                        "Zenririx Diagnostic Help", 0));
				    else
					    sbDIVEnv.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive),
                            "Zenririx diagnostic help is not available!")); 
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());					
					sbDIVEnv.Append(HTMLWriter.TagTableTD());    
					// The page title is written as a named anchor using MainAnker, giving each
					// page kind a fixed jump target in the report.
					sbDIVEnv.Append(HTMLWriter.TagName(objHeaderTab.MainAnker,HtmlStyle.TableBold,objHeaderTab.MainTitle));
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append("&nbsp;"); 
					sbDIVEnv.Append(HTMLWriter.TagTableTD());     
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());				
				sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
			sbDIVEnv.Append(HTMLWriter.TagTableEnd());
			return sbDIVEnv.ToString();
        }

        /// <summary>
        /// Code for header tab code 
        /// </summary>
        /// <returns>tab code</returns>
        private string GetHeaderHTMLTabCode()
        {
            // A second PageHeaderTab is built here independently of the one used for the title
            // bar; both come from the same fields, so they carry the same values.
            PageHeaderTab objHeaderTab = GetHeaderTab();
            StringBuilder sbDIVEnv = new StringBuilder("");
            sbDIVEnv.Append(HTMLWriter.TagBR());
            sbDIVEnv.Append(HTMLWriter.TagTable(120,true,0,0,0));
                    // First Row
				    sbDIVEnv.Append(HTMLWriter.TagTableTR(Alignment.Left,Valignment.Top));
						// The first cell spans seven rows, matching the seven label/value rows
						// below, so the page image stands to the left of the whole block; changing
						// the number of rows requires changing this rowspan too.
						sbDIVEnv.Append("<td rowspan='7' width='90' >");
						sbDIVEnv.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages,objHeaderTab.MainTitleImageSource)));
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
                        // Date and time labels share one row, joined by " / ", as do their values
                        // in the next cell, giving for example "Date / Time:" beside "<date> /
                        // <time>".
                        string hdate = objHeaderTab.bDate + " / " + objHeaderTab.bTime;
                        hdate.Replace(" ","&nbsp;");
                        sbDIVEnv.Append(hdate);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
                        string vdate = objHeaderTab.vDate + " / " + objHeaderTab.vTime;
                        vdate.Replace(" ","&nbsp;");
                        sbDIVEnv.Append(vdate);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
					// Second Row
					sbDIVEnv.Append(HTMLWriter.TagTableTR());
						// Each remaining row follows the same pattern: a bold label cell of width
						// 100 followed by an italic value cell.
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
						sbDIVEnv.Append(objHeaderTab.bUser);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
						sbDIVEnv.Append(objHeaderTab.vUser);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
					// Third Row
					sbDIVEnv.Append(HTMLWriter.TagTableTR());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
						sbDIVEnv.Append(objHeaderTab.bVersion);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
						sbDIVEnv.Append(objHeaderTab.vVersion);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
					// Fourth Row
					sbDIVEnv.Append(HTMLWriter.TagTableTR());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
						sbDIVEnv.Append(objHeaderTab.bSoftware);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
						sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
						sbDIVEnv.Append(objHeaderTab.vSoftware);
						sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
					// Fifth Row
					sbDIVEnv.Append(HTMLWriter.TagTableTR());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
					sbDIVEnv.Append(objHeaderTab.bDataset);
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
					sbDIVEnv.Append(objHeaderTab.vDataset);
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
					// Sixth Row
					sbDIVEnv.Append(HTMLWriter.TagTableTR());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
					// The path row is placed before the file row, although GetHeaderTab fills the
					// file value before the path.
					sbDIVEnv.Append(objHeaderTab.bPath);
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
					sbDIVEnv.Append(objHeaderTab.vPath);
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());
					// Seventh Row
					sbDIVEnv.Append(HTMLWriter.TagTableTR());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumBold,100));
					sbDIVEnv.Append(objHeaderTab.bFile);
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTD(HtmlStyle.HeaderMediumItalic));
					sbDIVEnv.Append(objHeaderTab.vFile);
					sbDIVEnv.Append(HTMLWriter.TagTableTDEnd());
					sbDIVEnv.Append(HTMLWriter.TagTableTREnd());				
			// Closes the information table; GetHeaderHTMLTab places it in the first cell of the
			// HeaderBlock table.
			sbDIVEnv.Append(HTMLWriter.TagTableEnd());
			return sbDIVEnv.ToString();
        }
        #endregion
    }
}
