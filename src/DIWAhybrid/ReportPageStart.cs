/*
 * Writes the report's entry HTML page: a UTF-8 frameset document that loads the content page in
 * one frame and the chosen start page in the other. GetFirstPageToShow picks the start page once,
 * in the constructor, from the selected pages in the reporting settings and the security manager's
 * access rights. CreatePage later writes the matching frame. Failures are logged and returned as a
 * PageIOError result.
 */
using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
  /// <summary>
  /// Applikations Generische Klasse für die Erstellung der Startreportseite
  /// </summary>
  public class ReportPageStart : ReportPage
  {
    #region Private
    /// <summary>
    /// Datei Name von der Startseite incl. Pfad
    /// </summary>
    private string FilenamePageStart = "";
    /// <summary>
    /// Pfad in dem der Report abgelegt wird
    /// </summary>
    private string PathHTMLReport = "";
   
    /// <summary>
    /// Encoding von dem Text der geschrieben wird
    /// </summary>
    private System.Text.Encoding HtmlWriterCoding;

    /// <summary>
    /// aktuelle Seite die zu beginnt angezeigt wird
    /// </summary>
    private ReportContentPages Startpage = ReportContentPages.ServiceData;
    #endregion

    #region Constructor
    /// <summary>
    /// Konstrucktor
    /// </summary>
    /// <param name="path">Ablageordner für die erstellten Report Dateien</param>
    public ReportPageStart(string path)
    {
      PathHTMLReport = path;
      // The start page is fixed here, so settings or rights that change after construction do not
      // affect the page this instance writes.
      Startpage = GetFirstPageToShow();
      HtmlWriterCoding = System.Text.Encoding.UTF8;      
      FilenamePageStart = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageStart);
    }
    #endregion

    #region Public
    /// <summary>
    /// Startet das Erstellen der Startseite
    /// </summary>
    /// <returns>ergebnis</returns>
    public ReportPageResult CreatePage()
    {
      // Both start as null so the finally block can tell whether the file was opened.
      FileStream PageFile = null;
      StreamWriter HTMLFile = null;

      try
      {
        // Datei anlegen
        PageFile = new FileStream(FilenamePageStart, FileMode.Create, FileAccess.Write);

        // Streamwriter an Filestream anhängen
        HTMLFile = new StreamWriter(PageFile, HtmlWriterCoding);
        // After FileMode.Create the stream is empty, so seeking to its end leaves writing at the
        // start.
        HTMLFile.BaseStream.Seek(0, System.IO.SeekOrigin.End);
    
        HTMLFile.WriteLine(HTMLWriter.Doctype());
        HTMLFile.WriteLine(HTMLWriter.TagHtml());
        HTMLFile.WriteLine(HTMLWriter.TagHead());
        HTMLFile.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic ECU Report"));
        HTMLFile.WriteLine(HTMLWriter.TagHeadEnd());
        HTMLFile.WriteLine(HTMLWriter.TagFrameset(240, 0, "ReportingFrameSet"));
        HTMLFile.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageContent, Target.bottom));

        // The second frame loads the file of the chosen start page; a value with no case here
        // writes no second frame.
        switch (Startpage)
        {
          case ReportContentPages.Overview:
            HTMLFile.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageOverview, Target.top));
            break;
          case ReportContentPages.EM:
            HTMLFile.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageEventMemoryGeneral, Target.top));
            break;
          case ReportContentPages.Ident:
            HTMLFile.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageIdentification, Target.top));
            break;
          case ReportContentPages.ServiceData:
            HTMLFile.WriteLine(HTMLWriter.TagFrame(ResourceReportFilenames.FilenamePageServiceData, Target.top));
            break;
          default:
            break;             
        }

        HTMLFile.WriteLine("</frameset>");
        HTMLFile.WriteLine(HTMLWriter.TagHtmlEnde());
        // Flush pushes the writer's buffered text into the file stream before finally closes that
        // stream; text still buffered in the StreamWriter would otherwise not reach the file.
        HTMLFile.Flush();

        ReportPageResult res = new ReportPageResult();
        res.ResultIsValid = true;
        return res;
      }
      catch (Exception ex)
      {
        objLogger.Log(ex);
        ReportPageResult res = new ReportPageResult();
        res.PageState = ReportPageState.PageIOError;
        res.Message = ex.Message.ToString();
        res.ResultIsValid = false;
        return res;
      }
      finally
      {
        if (PageFile != null)
          PageFile.Close();
      }
    }
    #endregion

    #region Private
    /// <summary>
    /// Ermittelt die zu Beginn darzustellende Seite
    /// </summary>
    /// <returns>anzuzeigende Seite</returns>
    private ReportContentPages GetFirstPageToShow()
    {
      // Overview is the default, and each later check that passes overrides the earlier ones, so
      // Overview wins whenever it is selected and permitted. Example: Ident and Event both
      // selected and permitted but Overview not selected gives EM.
      ReportContentPages res = ReportContentPages.Overview;
      Settings set = Settings.Instance;

      if (set.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(ALADINReportingService.IdentifikationLesen))
        res = ReportContentPages.Ident;
      if (set.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(ALADINReportingService.EreignisspeicherLesen))
        res = ReportContentPages.EM;
      if (set.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(ALADINReportingService.GeraeteInfoLesen))
        res = ReportContentPages.Overview;

      return res;
    }
    #endregion
  }
}
