using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using System.Resources;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
  /// <summary>
  /// Base for report pages. It sets up security checks, localized strings, the images path and
  /// UTF-8 output, and offers three WriteHTMLPage variants that write a complete page.
  /// </summary>
  public class ReportPage
  {
    #region protected Felder
    protected string strFilenamePage = "";
    protected string strPathHTMLReport = "";
    protected string strPathHTMLImages = "";
    protected string strHTMLCodeHeader;
    protected string strHTMLCodeContent;
    protected ReportPageHeaderGenerator objPageHeaderGen;

    protected SecurityManager objSecurityManager;
    protected Encoding codingHtmlWriter;
    protected Logger objLogger;
    protected ResourceManager rm = null; 

    /// <summary>
    /// Script call that pages can append so the shared header is shown once the page has loaded.
    /// </summary>
    protected string JSEndCodeForHeader = "<script type='text/javascript'> ShowHeader();  </script>"; 
    #endregion

    #region Konstruktor
    /// <summary>
    /// Standardkontruktor
    /// </summary>
    public ReportPage()
    {
      objSecurityManager = new SecurityManager();
      // Images live in an "Images" subfolder of the global reports path, not of the per-report
      // path the subclasses receive.
      strPathHTMLImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");

      // Menu texts are looked up by key from the Reporter resources, so a missing key yields null
      // text in the link.
      rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);
      codingHtmlWriter = Encoding.UTF8;

      // Empty by default. Subclasses that want a page header fill it before calling WriteHTMLPage,
      // because every variant writes it right after the body tag.
      strHTMLCodeHeader = "";
      objLogger = new Logger();
    }
    #endregion

    #region protected Methoden
    /// <summary>
    /// Schreibt eine Webseite als HTML Code in ein File
    /// Der notwendige HTML-Tag DOCTYPE wird mit geschrieben.
    /// Dadurch werden die Pages nach dem W3C Standart dargestellt.
    /// </summary>
    /// <param name="Filename">Filename der die Seite zu beinhalten hat</param>
    /// <param name="AdditionalHTMLWriter">Der zwischen Body Anfang und Ende eingefügt wird</param>
    protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter)
    {
      FileStream SW = null;
      StreamWriter writeHTML = null;
      try
      {
        // Create overwrites any existing file with the same name, so regenerating a report
        // replaces its pages instead of appending.
        SW = new FileStream(Filename, FileMode.Create, FileAccess.Write);
        writeHTML = new StreamWriter(SW, codingHtmlWriter);
        writeHTML.BaseStream.Seek(0, SeekOrigin.End);

        // The DOCTYPE must come first so the browser renders in standards mode.
        writeHTML.WriteLine(HTMLWriter.Doctype());
        writeHTML.WriteLine(HTMLWriter.TagHtml());
        writeHTML.WriteLine(HTMLWriter.TagHead());
        writeHTML.WriteLine(HTMLWriter.TagTitle("ECU Report"));
        writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
        writeHTML.WriteLine(HTMLWriter.TagHeadEnd());

        writeHTML.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));
        writeHTML.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
        writeHTML.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
        writeHTML.WriteLine(HTMLWriter.TagBodyEnd());

        writeHTML.WriteLine(HTMLWriter.TagHtmlEnde());
        writeHTML.Flush();
      }
      catch (Exception ex) { objLogger.Log(ex); }
      finally{if (SW != null) SW.Close();}
    }

    /// <summary>
    /// Schreibt eine Webseite als HTML Code in ein File.
    /// Der notwendige HTML-Tag DOCTYPE wird mit geschrieben.
    /// Dadurch werden die Pages nach dem W3C Standart dargestellt.
    /// </summary>
    /// <param name="Filename">Filename die die Seite zum beinhalten hat.</param>
    /// <param name="AdditionalHTMLWriter">Der zwischen Body Anfang und Ende eingefügt wird</param>
    /// <param name="JavaScriptBlock">Der den Teil des HTML Header so gestaltet das wieder JavaScript eingebunden
    /// werden kann.</param>
    protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock)
    {
      FileStream SW = null;
      StreamWriter writeHTML = null;
      try
      {
        SW = new FileStream(Filename, FileMode.Create, FileAccess.Write);
        writeHTML = new StreamWriter(SW, codingHtmlWriter);
        writeHTML.BaseStream.Seek(0, SeekOrigin.End);

        writeHTML.WriteLine(HTMLWriter.Doctype());
        writeHTML.WriteLine(HTMLWriter.TagHtml());
        writeHTML.WriteLine(HTMLWriter.TagHead());
        writeHTML.WriteLine(HTMLWriter.TagTitle("ECU Report"));
        writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
        writeHTML.WriteLine(HTMLWriter.Text(JavaScriptBlock));
        writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
        writeHTML.WriteLine(HTMLWriter.TagHeadEnd());

        writeHTML.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 4));
        writeHTML.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
        writeHTML.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
        writeHTML.WriteLine(HTMLWriter.TagBodyEnd());

        writeHTML.WriteLine(HTMLWriter.TagHtmlEnde());
        writeHTML.Flush();
      }
      catch (Exception ex){objLogger.Log(ex);}
      finally{if (SW != null) SW.Close();}
    }

    /// <summary>
    /// Schreibt eine Webseite als HTML Code in ein File.
    /// Der notwendige HTML-Tag DOCTYPE wird mit geschrieben.
    /// Dadurch werden die Pages nach dem W3C Standart dargestellt.
    /// </summary>
    /// <param name="Filename">Filename die die Seite zum beinhalten hat</param>
    /// <param name="AdditionalHTMLWriter">Der zwischen Body Anfang und Ende eingefügt wird</param>
    /// <param name="JavaScriptBlock">Der den Teil des HTML Header so gestaltet das wieder JavaScript eingebunden
    /// werden kann.</param>
    /// <param name="OptionalEndBLock">Der Dynamisch an den letzten Block angehängt werden kann. z.B. Springerlink.</param>
    protected void WriteHTMLPage(string Filename, string AdditionalHTMLWriter, string JavaScriptBlock, string OptionalEndBLock)
    {
      FileStream SW = null;
      StreamWriter writeHTML = null;
      try
      {
        SW = new FileStream(Filename, FileMode.Create, FileAccess.Write);
        writeHTML = new StreamWriter(SW, codingHtmlWriter);
        writeHTML.BaseStream.Seek(0, SeekOrigin.End);

        writeHTML.WriteLine(HTMLWriter.Doctype());
        writeHTML.WriteLine(HTMLWriter.TagHtml());
        writeHTML.WriteLine(HTMLWriter.TagHead());
        writeHTML.WriteLine(HTMLWriter.TagTitle("ECU Report"));
        writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
        writeHTML.WriteLine(HTMLWriter.Text(JavaScriptBlock));
        writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HTMLCodeCSSEventMem));
        writeHTML.WriteLine(HTMLWriter.TagHeadEnd());

        writeHTML.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 0));
        writeHTML.WriteLine(HTMLWriter.Text(strHTMLCodeHeader));
        writeHTML.WriteLine(HTMLWriter.Text(AdditionalHTMLWriter));
        writeHTML.WriteLine(HTMLWriter.TagBodyEnd());

        //spezieller Block
        writeHTML.WriteLine(OptionalEndBLock);

        writeHTML.WriteLine(HTMLWriter.TagHtmlEnde());
        writeHTML.Flush();
      }
      catch (Exception ex)
      {
        objLogger.Log(ex);
      }
      finally{if (SW != null) SW.Close();}
    }
    #endregion
  }
}
