/*
 * Writes the report's start page as an HTML frameset. One frame loads the content page into the
 * special right-frame target; a second loads the first report page to show, chosen once in the
 * constructor from the page selection settings and access checks. Unlike the base class overloads,
 * it opens and writes the file itself and returns a result describing success or the I/O error.
 */
using System;
using System.IO; 
using System.Text;

using VALLAREX.BasicApplicationLayer.Settings; 
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;

namespace VALLAREX.ReportingFramework.Pages.VIAB
{
	public class ReportPageStart : ReportPage
	{
		private Encoding HtmlWriterCoding;   
		private String FilenamePageStart = "";
		private String PathHTMLReport = "";
        /// <summary>
        /// The initial value is always replaced in the constructor by GetFirstPageToShow.
        /// </summary>
        private ReportContentPages Startpage = ReportContentPages.AllContent_Identification; 

		/// <summary>
		/// The base constructor has already created the security manager that GetFirstPageToShow
		/// queries, so it is available when that method runs here.
		/// </summary>
		public ReportPageStart(String path) 
		{
			PathHTMLReport = path; 
            Startpage = this.GetFirstPageToShow(); 
			HtmlWriterCoding = Encoding.UTF8; 
			FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
		}
		
		public ReportPageResult CreatePage()
		{
			FileStream myFileStream = null;
			StreamWriter mySW = null;

			try
			{
				// fileStream aufbauen !!FileMode "Create" loescht existierende Dateien!! 
				myFileStream = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);
				
				// streamWriter aufbauen mit attached Filestream 
				mySW = new StreamWriter(myFileStream, HtmlWriterCoding);
			
				// Schreiben an das Ende 
				mySW.BaseStream.Seek(0, SeekOrigin.End);


				/* HTML-Ausgabe */		
				mySW.WriteLine(HTMLWriter.Doctype());
				mySW.WriteLine(HTMLWriter.TagHtml());
				mySW.WriteLine(HTMLWriter.TagHead());
				mySW.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
				mySW.WriteLine(HTMLWriter.TagHeadEnd());
				
				/* Tag Framset an der Navigationsbar (Ueberschrift rechts) ausrichten */
				mySW.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));
				
				/* Content innerhalb des Frames ist immer ein Ausweichmedium (Start und Ende) */
				mySW.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target.SpecialRightFrame));
			
				
				/* Hier Umstellung auf den Report fuer den unmittelbaren LKW-Bezug */
                switch ( Startpage )
                {
                    // Overview 
                    case ReportContentPages.AllContent_Overview:
                        // Only the three values GetFirstPageToShow can return have a case, so
                        // exactly one navigation frame is written.
                        mySW.WriteLine( HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target.Navigation));
                        break;

                    // Event Memory 
                    case ReportContentPages.AllContent_EventMemory:             
                        mySW.WriteLine (HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target.Navigation));
                        break;

                        // Identification Data 
                    case ReportContentPages.AllContent_Identification:          
                        mySW.WriteLine( HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification, Target.Navigation));
                        break;
                }
				// The frameset is closed with a literal tag after both frames.
				mySW.WriteLine("</frameset>");
				mySW.WriteLine(HTMLWriter.TagHtmlEnde());
				// Flush before returning, because the finally block closes only the FileStream,
				// not the writer.
				mySW.Flush();

                ReportPageResult returnValue = new ReportPageResult();
                returnValue.ResultIsValid = true;
                return returnValue;
            }
            catch (Exception Er)
            {
                // Unlike the base overloads, failures reach the caller: the result carries the
                // exception message and an I/O error state.
                objLogger.Log(Er);
                ReportPageResult returnValue = new ReportPageResult();
                returnValue.PageState = ReportPageState.PageIOError;
                returnValue.Message = Er.Message.ToString(); 
                returnValue.ResultIsValid = false;
                return returnValue;
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();                
            }
	
		
		} // Create Page 


        /// <summary>
        /// Checks identification, event memory and overview in that order. Each page counts only if
        /// it is selected in the settings and granted by the security manager, and a later match
        /// overrides an earlier one. So overview wins whenever it qualifies, and it is also the
        /// result when nothing qualifies. Example: if identification and event memory both qualify
        /// and overview is not selected, the result is the event memory page.
        /// </summary>
        private ReportContentPages GetFirstPageToShow() 
        {
            ReportContentPages rep = ReportContentPages.AllContent_Overview;

            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(ALADINReportingService.DisplayReport_IdentInformation))
                rep = ReportContentPages.AllContent_Identification;

            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(ALADINReportingService.DisplayReport_EventInformation))
                rep = ReportContentPages.AllContent_EventMemory;

            if (Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(ALADINReportingService.DisplayReport_OverviewPage))
                rep = ReportContentPages.AllContent_Overview;

            return rep;
        }

	}	// class 
	
}		// namespace 
