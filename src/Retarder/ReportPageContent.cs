/*
 * Writes the navigation page of the report as a full HTML document. It holds a head with the title
 * and the style block, a navigation banner, and a list of links that each load one report page
 * into the frame named RECHTS. Which links appear depends on the page selection in the global
 * reporting settings, read at the moment CreatePage runs. The output goes to one file in the
 * report directory, recreated on each call, and the outcome is returned as a ReportPageResult.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;

using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
	class ReportPageContent : ReportPage
	{
		private Encoding HtmlWriterCoding;
		private string FilenamePageContent = "";
		private string PathHTMLReport = "";
		private string [] Fontlist = { "Verdana", "Arial" };

		/// <summary>
		/// Konstruktor: Instanziiert ein ReportPageContent-Objekt
		/// </summary>
		/// <param name="path">Arbeitsverzeichnis fuer den Report</param>
		public ReportPageContent( string path )
		{
			PathHTMLReport = path;
			HtmlWriterCoding = Encoding.UTF8;
			FilenamePageContent = Path.Combine( PathHTMLReport, ResourceReportFilenames.FilenamePageContent );
		}


		public ReportPageResult CreatePage( )
		{
			FileStream objFileStream = null;
			StreamWriter objStreamWriter = null;
			try
			{
				// FileMode.Create replaces any earlier content page at this path.
				objFileStream = new FileStream( FilenamePageContent, FileMode.Create, FileAccess.Write );
				objStreamWriter = new StreamWriter( objFileStream, HtmlWriterCoding );
				objStreamWriter.BaseStream.Seek( 0, SeekOrigin.End );


				objStreamWriter.WriteLine( HTMLWriter.TagHtml( ));
				objStreamWriter.WriteLine( HTMLWriter.TagHead( ));
				objStreamWriter.WriteLine( HTMLWriter.TagTitle( "Zenririx Diagnostic Tools ECU Report" ) );
				objStreamWriter.WriteLine( HTMLWriter.Text( ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet ) );		//Style-Script für die eigentlichen Seiten
				objStreamWriter.WriteLine( HTMLWriter.TagHeadEnd( ));

				objStreamWriter.WriteLine( HTMLWriter.TagBody( Color.White, 10 ));
				objStreamWriter.WriteLine( ResourceReportHTMLCode.HTMLNavigationBanner );
				objStreamWriter.WriteLine( "<hr color='#2D4275'><br>" );	//Weisser Navigationsbalken

				objStreamWriter.WriteLine( "<div id='ReportNavigation' >" );
				objStreamWriter.WriteLine( "<ul class='top-level'>" );
				objStreamWriter.WriteLine( "<li  class='emptyReportNavigation ' ></li>" ); //Leeres li-Element für Style

				// Each selected page adds one list item, and only the overview item starts with
				// the active class. Each onclick passes its own item id; &quot; decodes to double
				// quotes inside the single-quoted attribute, so the script receives a string
				// literal.
				if( Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview )
				{
					string strOverview= rm.GetString("Content_OV"); 
							objStreamWriter.WriteLine( "<li Id='nav_ID001' class='activeReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageOverview + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" + strOverview + "</a></li>" );
				}
				if( Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident )
				{
					string strIdent= rm.GetString("Content_Ident");
					objStreamWriter.WriteLine( "<li Id='nav_ID004' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageIdentification + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" + strIdent + "</a></li>" );
				}
				if( Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event )
				{
					string strEvent= rm.GetString("Content_EM");
					objStreamWriter.WriteLine( "<li Id='nav_ID005' class='ReportNavigation' ><a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral + "' target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" + strEvent + "</a></li>" );
				}

				objStreamWriter.WriteLine( "</ul>" );
				objStreamWriter.WriteLine( "</div>" );
				objStreamWriter.WriteLine( HTMLWriter.TagBodyEnd());

				// Flush before the finally block closes the underlying FileStream, otherwise the
				// buffered lines would never reach the file.
				objStreamWriter.Flush( );

				ReportPageResult objResult = new ReportPageResult();
				objResult.ResultIsValid = true;
				return objResult;
			}
			catch( Exception ex )
			{
				// On failure the result also carries the exception message in Message, which the
				// banner generator does not set.
				objLogger.Log( ex );
				ReportPageResult objResult = new ReportPageResult();
				objResult.PageState = ReportPageState.PageIOError;
				objResult.Message = ex.Message.ToString();
				objResult.ResultIsValid = false;
				return objResult;
			}
			finally
			{
				if( objFileStream != null )
					objFileStream.Close();
			}
		}
	}
}
