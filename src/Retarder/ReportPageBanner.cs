/*
 * Writes the banner HTML fragment of the report into one file in the report working directory. The
 * constructor fixes the target path and the UTF-8 encoding, and each of the three Create methods
 * then recreates that same file from scratch, so whichever one runs last decides its content.
 * CreatePage puts a doctype line first, while the event-list and event-memory variants write only
 * the banner markup. Each method reports success or an I/O failure through a ReportPageResult
 * instead of throwing.
 */
using System;
using System.IO;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
	/// <summary>
	/// Objekt erstellt die Banner-Seite fuer das Framework
	/// </summary>
	public class ReportPageBanner : ReportPage
	{
		#region Member
		/// <summary>
		/// Passed to every StreamWriter here; with Encoding.UTF8 the writer puts a byte order mark
		/// at the start of the file.
		/// </summary>
		private Encoding HtmlWriterCoding;
		private string FilenamePageBanner = "";
		private string PathHTMLReport = "";
		#endregion

		#region Constructor
		/// <summary>
		/// Konstruktor: Instanziiert ein ReportPageBanner-Objekt
		/// </summary>
		/// <param name="path">Arbeitsverzeichnis fuer den Report</param>
		public ReportPageBanner( string path )
		{
			PathHTMLReport = path;
			HtmlWriterCoding = Encoding.UTF8;
			// The target file name is resolved once here, and all three Create methods write to
			// this one path.
			FilenamePageBanner = Path.Combine( PathHTMLReport, ResourceReportFilenames.FilenamePageBanner );
		}
		#endregion

		#region Methods
		/// <summary>
		/// Erstellt den Banner-Abschnitt der Seite 
		/// </summary>
		/// <returns>ReportPageResult-Objekt mit ergebnisdaten des Page-Generators</returns>
		public ReportPageResult CreatePage( )
		{
			FileStream objFileStream = null;
			StreamWriter objStreamWriter = null;
			try
			{
				// FileMode.Create truncates an existing banner file, so earlier output is replaced
				// rather than appended to.
				objFileStream = new FileStream( FilenamePageBanner, FileMode.Create, FileAccess.Write );
				objStreamWriter = new StreamWriter( objFileStream, HtmlWriterCoding );
				objStreamWriter.BaseStream.Seek( 0, SeekOrigin.End );

				objStreamWriter.WriteLine( HTMLWriter.Doctype( ) );
				objStreamWriter.WriteLine( HTMLWriter.Text( ResourceReportHTMLCode.HTMLSiteBannerFunctional ) );
				// Flush is needed because the finally block closes only the FileStream, and
				// closing the stream alone would not push the writer's buffered text into the
				// file.
				objStreamWriter.Flush( );

				ReportPageResult objResult = new ReportPageResult();
				objResult.ResultIsValid = true;
				return objResult;
			}
			catch( Exception ex )
			{
				// Any exception, including one thrown while opening the file, is logged and turned
				// into an invalid result with PageIOError. If the open failed, objFileStream is
				// still null, which the finally block checks.
				objLogger.Log( ex );
				ReportPageResult objResult = new ReportPageResult();
				objResult.ResultIsValid = false;
				objResult.PageState = ReportPageState.PageIOError;
				return objResult;
			}
			finally
			{
				if( objFileStream != null )
					objFileStream.Close();
			}
		}

		/// <summary>
		/// Erstellt den Banner-Abschnitt der Seite 
		/// </summary>
		/// <returns>ReportPageResult-Objekt mit ergebnisdaten des Page-Generators</returns>
		public ReportPageResult CreatePageForEventList( )
		{
			FileStream objFileStream = null;
			StreamWriter objStreamWriter = null;

			try
			{
				objFileStream = new FileStream( FilenamePageBanner, FileMode.Create, FileAccess.Write );
				objStreamWriter = new StreamWriter( objFileStream, HtmlWriterCoding );
				objStreamWriter.BaseStream.Seek( 0, SeekOrigin.End );

				// Unlike CreatePage, no doctype line comes before the banner markup.
				objStreamWriter.WriteLine( HTMLWriter.Text( ResourceReportHTMLCode.HTMLSiteBannerFunctional ) );
				objStreamWriter.Flush( );

				ReportPageResult objResult = new ReportPageResult();
				objResult.ResultIsValid = true;
				return objResult;
			}
			catch( Exception ex )
			{
				objLogger.Log( ex );
				ReportPageResult objResult = new ReportPageResult();
				objResult.ResultIsValid = false;
				objResult.PageState = ReportPageState.PageIOError;
				return objResult;
			}
			finally
			{
				if( objFileStream != null )
					objFileStream.Close();
			}
		}

		/// <summary>
		/// Erstellt den Banner-Abschnitt der Seite 
		/// </summary>
		/// <returns>ReportPageResult-Objekt mit ergebnisdaten des Page-Generators</returns>
		public ReportPageResult CreatePageForEventMem( )
		{
			FileStream objFileStream = null;
			StreamWriter objStreamWriter = null;
			try
			{
				objFileStream = new FileStream( FilenamePageBanner, FileMode.Create, FileAccess.Write );
				objStreamWriter = new StreamWriter( objFileStream, HtmlWriterCoding );
				objStreamWriter.BaseStream.Seek( 0, SeekOrigin.End );

				// Produces the same output as CreatePageForEventList; only the order in which the
				// failure fields are set differs.
				objStreamWriter.WriteLine( HTMLWriter.Text( ResourceReportHTMLCode.HTMLSiteBannerFunctional ) );
				objStreamWriter.Flush( );

				ReportPageResult objResult = new ReportPageResult();
				objResult.ResultIsValid = true;
				return objResult;
			}
			catch( Exception ex )
			{
				objLogger.Log( ex );
				ReportPageResult objResult = new ReportPageResult();
			objResult.PageState = ReportPageState.PageIOError;
				objResult.ResultIsValid = false;
				return objResult;
			}
			finally
			{
				if( objFileStream != null )
					objFileStream.Close();
			}
		}
		#endregion
	}
}
