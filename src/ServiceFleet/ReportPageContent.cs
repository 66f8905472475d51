/*
 * Writes a fixed HTML contents page into the report directory. The constructor sets the target
 * file and UTF-8 encoding, and CreatePage then overwrites that file with a head built from
 * resource style and script code and a table of coloured rows, two of which link to the service
 * report page. The call returns a result that is marked valid on success, or carries PageIOError
 * and the exception message on failure. The file stream is closed in every case.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dotnetCHARTING;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.ReportingFramework.Pages.ServiceFleet;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
	///<summary>
	///Creates Report Content Page.
	///</summary>
	class ReportPageContent : ReportPage
	{
		#region Page content variables

		/// <summary>
		/// The encoding used by the StreamWriter in CreatePage, set to UTF-8 by the constructor.
		/// </summary>
		System.Text.Encoding HtmlWriterCoding;
		string FilenamePageContent = "";
		string PathHTMLReport = "";
		private string[] Fontlist = new string[] { "Verdana", "Arial" };

		#endregion
		public ReportPageContent(string path)
		{
			PathHTMLReport = path;
			HtmlWriterCoding = System.Text.Encoding.UTF8;
			FilenamePageContent = System.IO.Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
		}
		public ReportPageResult CreatePage()
		{

			FileStream fs = null;
			StreamWriter s_w = null;

			try
			{

				// FileMode.Create truncates an existing file, so each call rewrites the page from
				// scratch rather than appending.
				fs = new FileStream(FilenamePageContent, FileMode.Create, FileAccess.Write);
				s_w = new StreamWriter(fs, this.HtmlWriterCoding);
				// After FileMode.Create the stream is empty, so seeking to the end leaves the
				// write position at 0.
				s_w.BaseStream.Seek(0, SeekOrigin.End);
				//---------------------------------------------------------------------------

				#region Draw Page Content

				s_w.WriteLine(HTMLWriter.TagHtml());
				s_w.WriteLine(HTMLWriter.TagHead()); s_w.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools Service Fleet Report"));
				s_w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
				s_w.WriteLine(HTMLWriter.TagHeadEnd());
				s_w.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeContentJSBodyTag));

				// Each row below pairs a darker cell of 9 with a lighter cell of 131, and 9 + 131
				// gives the 140 passed here.
				s_w.WriteLine(HTMLWriter.TagTable(140, false, 100, true, 0, 0, 0));
				//---------------___Reporting Title_____---------------------------------------------
				s_w.WriteLine(HTMLWriter.TagTableTR(Alignment.Left));
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				// The first row's content cell stays empty, leaving only its coloured band.
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 10, Valignment.Top, true));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				s_w.WriteLine(HTMLWriter.TagTableTREnd());

				//-------------------------------------------------------------------------
				s_w.WriteLine(HTMLWriter.TagTableTR(Alignment.Left));
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 85, Valignment.Top, true));
				// Uses resource HTML as the link body, and Target.Blank opens the service report
				// in a new window.
				s_w.WriteLine(HTMLWriter.TagLink((ResourceReportFilenames.FilenamePageServiceReport), ResourceReportHTMLCode.HTMLCodeContentJSServiceReportTag, Target.Blank));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				s_w.WriteLine(HTMLWriter.TagTableTREnd());

				//-------------------------------------------------------------------------
				s_w.WriteLine(HTMLWriter.TagTableTR(Alignment.Left));
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, 30, Valignment.Middle, true));
				s_w.WriteLine(HTMLWriter.TagLink((ResourceReportFilenames.FilenamePageServiceReport), "<font size=-1 >Service Fleet Data", Target.Blank));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				s_w.WriteLine(HTMLWriter.TagTableTREnd());

				//-------------------------------------------------------------------------
				s_w.WriteLine(HTMLWriter.TagTableTR(Alignment.Left));
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(194, 194, 224), 9, true));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				// The closing row uses the shorter overload, with no third value and no vertical
				// alignment.
				s_w.WriteLine(HTMLWriter.TagTableTD(Color.FromArgb(231, 231, 243), 131, true));
				s_w.WriteLine(HTMLWriter.TagTableTDEnd());
				s_w.WriteLine(HTMLWriter.TagTableTREnd());

				s_w.WriteLine(HTMLWriter.TagFontEnde());
				s_w.WriteLine(HTMLWriter.TagTableEnd());
				s_w.WriteLine(HTMLWriter.TagBodyEnd());

				s_w.WriteLine(HTMLWriter.TagHtmlEnde());
				#endregion

				// This flush is required because the finally block closes only fs, not s_w.
				// Without it, text still buffered in the writer would never reach the file.
				s_w.Flush();
				ReportPageResult result = new ReportPageResult();
				result.ResultIsValid = true;
				return result;

			}
			catch (Exception ex)
			{
				// Errors are logged and turned into a result instead of being rethrown, so the
				// caller must check ResultIsValid.
				objLogger.Log(ex);
				ReportPageResult result = new ReportPageResult();
				result.PageState = ReportPageState.PageIOError;
				result.Message = ex.Message.ToString();
				result.ResultIsValid = false;
				return result;

			}
			finally
			{
				// fs stays null when the FileStream constructor throws, so it is closed only if it
				// was opened.
				if (null != fs)
				{
					fs.Close();
				}
			}
		}
	}
}
