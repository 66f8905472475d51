/*
 * Builds HTML fragments for the header of a service fleet report. Each header has a title bar with
 * a collapse toggle, a help link and the report title, followed by a table of labelled fields:
 * vehicle, date and time, user, version, software, dataset, path and file. The table can show one
 * report entry, several entries, or placeholders only. The constructor reads the resource manager,
 * help language, help folder and images folder once, and every builder reads those fields, so
 * settings changed later are not seen by an existing instance. Each public method gets the table
 * body from a private builder and wraps it; all but the reduced variant put the title bar from
 * GetHeaderTitleCode first, place the body in a div with id HeaderBlock and end with a horizontal
 * rule.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using System.Resources;

using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
	/// <summary>
	/// Keeps no per-report state: each call builds and returns a new string, so one instance can
	/// produce many headers while the values read in the constructor still apply.
	/// </summary>
	public class ReportPageHeaderGenerator
	{
		#region fieldvariables...

		// Report images folder
		private string PathImages;
		/// <summary>
		/// Folder prefix for the help pages; GetHeaderTitleCode joins the page name and language
		/// code onto it by plain string concatenation, adding no separator.
		/// </summary>
		private string PathHelpSystem = "";

		/// <summary>
		/// Language code as text, taken via ToString from the help description language in the
		/// settings; it becomes part of the help page file name.
		/// </summary>
		private string LanguageCodeHelpDesc = "";

		// Ressource Manager
		ResourceManager rm;

		#endregion

		#region constructors...

		/// <summary>
		/// Needs the Settings and FileNameMapping singletons to be ready, since it dereferences
		/// their Instance members at once; nothing is read again later.
		/// </summary>
		public ReportPageHeaderGenerator()
		{
			// Resources are looked up by this base name in the assembly that contains the Reporter
			// resource type.
			rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

			LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
			PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;
			PathImages = System.IO.Path.Combine(FileNameMapping.Instance.PathReports, "Images");
		}

		#endregion

		#region public methodes...

		/// <summary>
		/// Produces the header with a dash as every value, for use without a report entry; the
		/// title bar, HeaderBlock div and closing rule are the same as in the single-entry header.
		/// </summary>
		public string GetEmptyHeaderHTMLTab()
		{
			StringBuilder Buffer = new StringBuilder("");

			// The title bar is placed outside the HeaderBlock div, so changing the div's display
			// style does not hide the toggle that sits in the title bar.
			Buffer.Append(GetHeaderTitleCode());

			// The div starts with display block, so the field table is visible when the page
			// loads; its id HeaderBlock gives a script a handle on it.
			Buffer.Append("<div id='HeaderBlock' style='display: block' >");

			// ECU block
			Buffer.Append("<table width='100%'>");
			// This outer one-row table puts the field table in the first cell, followed by a cell
			// holding a non-breaking space and an empty cell.
			Buffer.Append("<tr>");
			Buffer.Append("<td>");
			Buffer.Append(GetEmptyHeaderHTMLTabCode());
			Buffer.Append("</td><td>&nbsp;</td><td></td></tr></table>");

			Buffer.Append("</div>");
			// A rule in the fixed colour #000099 and a line break end the header fragment.
			Buffer.Append("<hr color=#000099><BR>");

			return Buffer.ToString();

		}

		/// <summary>
		/// Builds the placeholder field table, with the same rows as GetSingleHeaderHTMLTabCode and
		/// a dash in each value cell.
		/// </summary>
		private string GetEmptyHeaderHTMLTabCode()
		{
			StringBuilder Buffer = new StringBuilder("");

			Buffer.Append(HTMLWriter.TagBR());
			Buffer.Append(HTMLWriter.TagTable(100, true, 0, 0, 0));

			// Image
			string FilenameDiagram = ResourceReportFilenames.FilenameImagehlServiceReport;

			Buffer.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
			// The first row opens a raw cell spanning eight rows and 90 wide that holds the report
			// image, so the label and value cells of the following rows sit to its right.
			Buffer.Append("<td rowspan='8' width='90' >");
			// The image file name comes from ResourceReportFilenames and is resolved against
			// PathImages as a file URL.
			Buffer.Append(HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, FilenameDiagram)));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

			string temp = "Vehicle:";
			temp.Replace(" ", "&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

			temp = "-";
			temp.Replace(" ", "&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

			temp = "Date";
			temp.Replace(" ", "&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

			temp = "-";
			temp.Replace(" ", "&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("User:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("-");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Version");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("-");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Software:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("-");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Dataset");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("-");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Path:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("-");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("File:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("-");
			Buffer.Append(HTMLWriter.TagTableTDEnd());

			Buffer.Append(HTMLWriter.TagTableTREnd());
			// A last row holds only non-breaking spaces, adding a blank line below the File row.
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("&nbsp;");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("&nbsp;");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());

			// Only the field table is closed here; the caller adds the surrounding cell, div and
			// rule.
			Buffer.Append(HTMLWriter.TagTableEnd());

			return Buffer.ToString();
		}

		/// <summary>
		/// Header for exactly one report entry. Apart from the body builder it matches
		/// GetEmptyHeaderHTMLTab and GetHeaderHTMLTab, so a change to the wrapper has to be made in
		/// all three.
		/// </summary>
		public string GetSignleHeaderHTMLTab(DIWAServiceReportData Data)
		{
			StringBuilder Buffer = new StringBuilder("");

			Buffer.Append(GetHeaderTitleCode());

			Buffer.Append("<div id='HeaderBlock' style='display: block' >");

			// ECU block
			Buffer.Append("<table width='100%'>");
			Buffer.Append("<tr>");
			Buffer.Append("<td>");
			Buffer.Append(GetSingleHeaderHTMLTabCode(Data));
			Buffer.Append("</td><td>&nbsp;</td><td></td></tr></table>");

			Buffer.Append("</div>");
			Buffer.Append("<hr color=#000099><BR>");

			return Buffer.ToString();
		}

		/// <summary>
		/// Same row layout as the placeholder builder, but each value cell shows a field of Data
		/// encoded by HtmlText, and the date is formatted in a fixed date culture.
		/// </summary>
		private string GetSingleHeaderHTMLTabCode(DIWAServiceReportData Data)
		{
			StringBuilder Buffer = new StringBuilder("");
			
			Buffer.Append(HTMLWriter.TagBR());
			Buffer.Append(HTMLWriter.TagTable(100, true, 0, 0, 0));

			// Image
			string FilenameDiagram = ResourceReportFilenames.FilenameImagehlServiceReport;

			Buffer.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
			Buffer.Append("<td rowspan='8' width='90' >");
			Buffer.Append(HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, FilenameDiagram)));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

			string temp = 	"Vehicle:";
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

			// Workname goes through HtmlText, so a null gives an empty cell and characters such as
			// < or & are escaped.
			temp = HtmlText(Data.Workname);
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

			temp = "Date / Time:";
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

			// Saves the thread's culture so it can be put back once the date is formatted.
			System.Globalization.CultureInfo ActCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Switches the current thread to the culture named by CommonFunctions.DateCulture, so
			// ToShortDateString uses that culture's short date pattern.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);
			temp = Data.DateTime.ToShortDateString();
			// The culture is restored before the time is formatted, so the date follows
			// DateCulture while the time follows the thread's own culture; moving this line below
			// the next one would format the time in DateCulture as well.
			System.Threading.Thread.CurrentThread.CurrentCulture = ActCulture;
			// Date and time are joined with " / " and are not passed through HtmlText, because
			// they come from formatting a DateTime rather than from free text.
			temp += " / " + Data.DateTime.ToShortTimeString();
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("User:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			// Every value cell from here down is encoded by HtmlText in the same way, while the
			// labels are literals written as they are.
			Buffer.Append(HtmlText(Data.User));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Version:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.Version));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Software:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.Software));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Dataset");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.Dataset));
			Buffer.Append(HTMLWriter.TagTableTDEnd());

			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Path:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			// The ECU file's path and file name are shown in two separate rows; nothing here
			// combines or checks them.
			Buffer.Append(HtmlText(Data.PathECUFile));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("File:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.FilenameECUFile));
			Buffer.Append(HTMLWriter.TagTableTDEnd());

			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("&nbsp;");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("&nbsp;");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());

			Buffer.Append(HTMLWriter.TagTableEnd());

			return Buffer.ToString();
		}

		/// <summary>
		/// Reduced header for one entry: only the outer one-row table around the field table, with
		/// no title bar, HeaderBlock div, rule, line break or image column.
		/// </summary>
		public string GetSignleReducedHeaderHTMLTab(DIWAServiceReportData Data)
		{
			StringBuilder Buffer = new StringBuilder("");

			// ECU block
			Buffer.Append("<table width='100%'>");
			Buffer.Append("<tr>");
			Buffer.Append("<td>");
			Buffer.Append(GetSingleReducedHeaderHTMLTabCode(Data));
			Buffer.Append("</td><td>&nbsp;</td><td></td></tr></table>");

			return Buffer.ToString();
		}

		/// <summary>
		/// Same fields and styles as GetSingleHeaderHTMLTabCode, but without the leading line break
		/// and without the eight-row image cell, so each label cell is the first cell of its row.
		/// </summary>
		private string GetSingleReducedHeaderHTMLTabCode(DIWAServiceReportData Data)
		{
			StringBuilder Buffer = new StringBuilder("");
		
			Buffer.Append(HTMLWriter.TagTable(100, true, 0, 0, 0));
		
			Buffer.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));

			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			string temp = "Vehicle:";
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

			temp = HtmlText(Data.Workname);
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);
			
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

			temp = "Date / Time:";
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

			// Same temporary culture switch as in the single header: the date uses DateCulture,
			// and the time uses the restored thread culture.
			System.Globalization.CultureInfo ActCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);
			temp = Data.DateTime.ToShortDateString();
			System.Threading.Thread.CurrentThread.CurrentCulture = ActCulture;
			temp += " / " + Data.DateTime.ToShortTimeString();
				temp.Replace(" ","&nbsp;");
			Buffer.Append(temp);

			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("User:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.User));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Version:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.Version));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Software:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.Software));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Dataset");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.Dataset));
			Buffer.Append(HTMLWriter.TagTableTDEnd());

			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("Path:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.PathECUFile));
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("File:");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append(HtmlText(Data.FilenameECUFile));
			Buffer.Append(HTMLWriter.TagTableTDEnd());

			Buffer.Append(HTMLWriter.TagTableTREnd());
			Buffer.Append(HTMLWriter.TagTableTR());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
			Buffer.Append("&nbsp;");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
			Buffer.Append("&nbsp;");
			Buffer.Append(HTMLWriter.TagTableTDEnd());
			Buffer.Append(HTMLWriter.TagTableTREnd());

			Buffer.Append(HTMLWriter.TagTableEnd());

			return Buffer.ToString();
		}


		/// <summary>
		/// Header for several report entries; the whole list is shown in one field table under a
		/// single title bar and HeaderBlock div.
		/// </summary>
		public string GetHeaderHTMLTab(List<DIWAServiceReportData> DataList)
		{
			StringBuilder Buffer = new StringBuilder("");

			Buffer.Append(GetHeaderTitleCode());

			Buffer.Append("<div id='HeaderBlock' style='display: block' >");

			// ECU block
			Buffer.Append("<table width='100%'>");
			Buffer.Append("<tr>");
			Buffer.Append("<td>");
			Buffer.Append(GetHeaderHTMLTabCode(DataList));
			Buffer.Append("</td><td>&nbsp;</td><td></td></tr></table>");

			Buffer.Append("</div>");
			Buffer.Append("<hr color=#000099><BR>");

			return Buffer.ToString();
		}

		/// <summary>
		/// Writes one block of rows per entry into a single table, in list order. An empty list
		/// gives a line break and an empty table, and a null list throws NullReferenceException
		/// when the foreach starts.
		/// </summary>
		private string GetHeaderHTMLTabCode(List<DIWAServiceReportData> DataList)
		{

			StringBuilder Buffer = new StringBuilder("");

			Buffer.Append(HTMLWriter.TagBR());
			Buffer.Append(HTMLWriter.TagTable(100, true, 0, 0, 0));

			foreach (DIWAServiceReportData Data in DataList)
			{

				// Image
				string FilenameDiagram = ResourceReportFilenames.FilenameImagehlServiceReport;

				// Each block starts a row with its own image cell spanning eight rows, so every
				// entry gets its own image beside its fields.
				Buffer.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
				Buffer.Append("<td rowspan='8' width='90' >");
				Buffer.Append(HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, FilenameDiagram)));
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

				string temp = "Vehicle:";
				temp.Replace(" ", "&nbsp;");
				Buffer.Append(temp);

				Buffer.Append(HTMLWriter.TagTableTDEnd());
				// Only this variant styles the vehicle value with BlueCourier; the single and
				// reduced headers use GreyCourier for it.
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.BlueCourier));

				temp = HtmlText(Data.Workname);
				temp.Replace(" ", "&nbsp;");
				Buffer.Append(temp);

				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));

				temp = "Date / Time:";
				temp.Replace(" ", "&nbsp;");
				Buffer.Append(temp);

				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));

				// The culture is switched and restored once per entry, inside the loop.
				System.Globalization.CultureInfo ActCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommonFunctions.DateCulture);
				temp = Data.DateTime.ToShortDateString();
				System.Threading.Thread.CurrentThread.CurrentCulture = ActCulture;
				temp += " / " + Data.DateTime.ToShortTimeString();
				temp.Replace(" ", "&nbsp;");
				Buffer.Append(temp);

				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("User:");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append(HtmlText(Data.User));
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("Version:");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append(HtmlText(Data.Version));
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("Software:");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append(HtmlText(Data.Software));
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("Dataset");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append(HtmlText(Data.Dataset));
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("Path:");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append(HtmlText(Data.PathECUFile));
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("File:");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append(HtmlText(Data.FilenameECUFile));
				Buffer.Append(HTMLWriter.TagTableTDEnd());

				// The closing row of non-breaking spaces also separates one entry's block from the
				// next.
				Buffer.Append(HTMLWriter.TagTableTREnd());
				Buffer.Append(HTMLWriter.TagTableTR());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.WBlackCourierAlign, 80));
				Buffer.Append("&nbsp;");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTD(HtmlStyle.GreyCourier));
				Buffer.Append("&nbsp;");
				Buffer.Append(HTMLWriter.TagTableTDEnd());
				Buffer.Append(HTMLWriter.TagTableTREnd());
			}

			// The table is closed once, after all entries, so all blocks share its columns.
			Buffer.Append(HTMLWriter.TagTableEnd());

			return Buffer.ToString();

		}

		#endregion

		#region private methodes...

		/// <summary>
		/// Builds the title bar as one table row: a toggle cell, a help cell, the title cell and a
		/// trailing empty cell.
		/// </summary>
		private string GetHeaderTitleCode()
		{
		  StringBuilder Buffer = new StringBuilder("");

		  Buffer.Append(HTMLWriter.TagTable(100, -6));

		  Buffer.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));
		  // Open Close
		  Buffer.Append(HTMLWriter.TagTableTD(18));
		  // The link only calls ToggleHeader, so a click has an effect only if the page defines a
		  // script function of that name.
		  Buffer.Append("<a href='#' onclick='ToggleHeader()'>");
		  // Both toggle icons are emitted and only one starts visible: the div HeaderToggleOpen is
		  // shown and HeaderToggleClose starts hidden, matching the HeaderBlock div that starts
		  // visible. The second argument to TagImg is the image's alternative text.
		  Buffer.Append("<div  id='HeaderToggleOpen' style='display: block'>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in") + "</div>");
		  Buffer.Append("<div  id='HeaderToggleClose' style='display: none'>" + HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out") + "</div>");
		  Buffer.Append("</a>");
		  Buffer.Append(HTMLWriter.TagTableTDEnd());

		  // The help page path is built by concatenation: with a help folder "C:\Help\", a page
		  // name "Report_" and language "EN", it becomes "C:\Help\Report_EN.htm". Without a
		  // trailing separator on the folder, the names run together.
		  string PathHelpWebSites = PathHelpSystem + ResourceReportFilenames.FilenamePageServiceReport + LanguageCodeHelpDesc + ".htm";
		  string HelpIcon = ResourceReportFilenames.FilenameImageIconInfoblue;

		  Buffer.Append(HTMLWriter.TagTableTD(18));
		  // When FileNameMapping.CheckFile accepts the path, the blue info icon becomes a link to
		  // the help page; otherwise an inactive icon is shown with alternative text saying help
		  // is not available. Either way the cell stays in place, so the row layout does not
		  // change.
		  if (FileNameMapping.CheckFile(PathHelpWebSites))
			  Buffer.Append(HTMLWriter.TagLink(PathHelpWebSites, "File:///" + System.IO.Path.Combine(PathImages, HelpIcon), "Zenririx Diagnostic Help", 0));
		  else
			  Buffer.Append(HTMLWriter.TagImg("File:///" + System.IO.Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));
		  Buffer.Append(HTMLWriter.TagTableTDEnd());

		  // The title is a fixed English string, while the info text passed with it comes from the
		  // resources.
		  string Title = "Service Fleet Report";
		  // Resolved against the current UI culture; if the key is missing, GetString returns
		  // null, and TagName receives that null.
		  string ContentInfo = rm.GetString("Content_SR");

		  Buffer.Append(HTMLWriter.TagTableTD());
		  Buffer.Append(HTMLWriter.TagName(Title, HtmlStyle.Blue, ContentInfo));
		  Buffer.Append(HTMLWriter.TagTableTDEnd());

		  // This &nbsp; sits between cells rather than inside one, so the browser's table handling
		  // decides where it appears.
		  Buffer.Append("&nbsp;");

		  // An empty last cell ends the row.
		  Buffer.Append(HTMLWriter.TagTableTD());
		  Buffer.Append(HTMLWriter.TagTableTDEnd());

		  Buffer.Append(HTMLWriter.TagTableTREnd());


		  Buffer.Append(HTMLWriter.TagTableEnd());

		  return Buffer.ToString();
		}

		/// <summary>
		/// Turns any value into HTML-encoded text: null becomes an empty string, and anything else
		/// goes through ToString and then encoding. Example: "A&lt;B &amp; C" becomes "A&amp;lt;B
		/// &amp;amp; C".
		/// </summary>
		private static string HtmlText(object value)
		{
			if (value == null)
				return "";
			// Static and free of instance state, so every builder above can share it.
			return System.Net.WebUtility.HtmlEncode(value.ToString());
		}

		#endregion

	}
}
