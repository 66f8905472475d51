/*
 * Builds the navigation page of an HTML report, the one that shows the link list on the left.
 * CreatePage writes a head with the shared style sheet, a banner, and then one list item per
 * report page. An item is written only when that page is selected in the reporting settings and
 * the security manager grants the matching reporting service. Each link opens its page in the
 * frame named RECHTS and calls SetNavigationID with the item's id. The resource manager, the
 * security manager and the logger all come from the ReportPage constructor, which runs before this
 * class's constructor. Write failures are logged and returned as a PageIOError result instead of
 * being thrown.
 */
using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
    class ReportPageContent : ReportPage
    {
        #region private Felder
        private Encoding HtmlWriterCoding;
        private string FilenamePageContent = "";
        private string PathHTMLReport = "";

        private string[] Fontlist = new string[] { "Verdana", "Arial" };
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ReportPageContent(string path)
        {
            PathHTMLReport = path;
            HtmlWriterCoding = Encoding.UTF8;
            // The target path is fixed here, so every call to CreatePage overwrites the same file
            // in the report folder.
            FilenamePageContent = Path.Combine(PathHTMLReport, ResourceReportFilenames.FilenamePageContent);
        }
        #endregion

        #region Interface Methoden

        /// <summary>
        /// Erzeugt die Seite mit dem Navigations-Baum auf der linken Seite.
        /// </summary>
        public ReportPageResult CreatePage()
        {
            FileStream SW = null;
            StreamWriter writeHTML = null;
        
            try
            {
                // FileMode.Create empties an existing file, so the Seek that follows lands at
                // position 0 and the page is rebuilt from scratch.
                SW = new FileStream(FilenamePageContent, FileMode.Create, FileAccess.Write);
                writeHTML = new StreamWriter(SW, HtmlWriterCoding);
                writeHTML.BaseStream.Seek(0, SeekOrigin.End);

                writeHTML.WriteLine(HTMLWriter.TagHtml());
                writeHTML.WriteLine(HTMLWriter.TagHead());
                writeHTML.WriteLine(HTMLWriter.TagTitle("Zenririx Diagnostic Tools ECU Report"));
                writeHTML.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
                writeHTML.WriteLine(HTMLWriter.TagHeadEnd());

                // The resource text is written raw, without HTMLWriter.Text, so the banner markup
                // appears in the page exactly as stored.
                writeHTML.WriteLine(HTMLWriter.TagBody(System.Drawing.Color.White, 10));

                //Banner mit Firmenlogo. Der wird auf jeder Seite gleich dargestellt. Der Inhalt ist JS gesteuert
                writeHTML.WriteLine(ResourceReportHTMLCode.HTMLNavigationBanner);
                writeHTML.WriteLine("<hr color='#2D4275'><br>");

                #region Seiten Navigation

                writeHTML.WriteLine("<div id='ReportNavigation' >");
                writeHTML.WriteLine("<ul class='top-level'>");
               
                // This item is written unconditionally, so the list has at least one entry even
                // when no page is selected or allowed.
                writeHTML.WriteLine("<li  class='emptyReportNavigation ' ></li>");   //Dieser Eintrag ist wichtig

                //Kennzahlen
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Overview && objSecurityManager.AccessReportingService(ALADINReportingService.ecu_report_kzseite))
                {
                  // The && in the condition above skips the access check when the Overview page is
                  // not selected. If the key Content_OV is missing, ResourceManager.GetString
                  // returns null and the concatenation gives an empty link text.
                  string PageMenutext = rm.GetString("Content_OV");
                  // Only this item starts with the class activeReportNavigation; when the overview
                  // is left out, every remaining item starts as ReportNavigation. The href is a
                  // bare file name, so it resolves relative to this page inside the report folder.
                  writeHTML.WriteLine("<li Id='nav_ID001' class='activeReportNavigation' >" +
                      "<a href='" + ResourceReportFilenames.FilenamePageOverview+"'" +
                      " target='RECHTS' onclick='SetNavigationID(&quot;nav_ID001&quot;)' >" +
                      PageMenutext + "</a></li>");
                }

                //Servicedaten
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service && objSecurityManager.AccessReportingService(ALADINReportingService.ecu_report_sdseite))
                {
                  string PageMenutext = rm.GetString("Content_SD");
                  writeHTML.WriteLine("<li Id='nav_ID002' class='ReportNavigation' >" +
                      "<a href='" + ResourceReportFilenames.FilenamePageServiceData+"'" +
                      " target='RECHTS' onclick='SetNavigationID(&quot;nav_ID002&quot;)' >" +
                      PageMenutext + "</a></li>");
                }

                //Ident Nummern
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident && objSecurityManager.AccessReportingService(ALADINReportingService.ecu_report_identseite))
                {
                  string PageMenutext = rm.GetString("Content_Ident");
                  writeHTML.WriteLine("<li Id='nav_ID004' class='ReportNavigation' >" +
                      "<a href='" + ResourceReportFilenames.FilenamePageIdentification+"'" +
                      " target='RECHTS' onclick='SetNavigationID(&quot;nav_ID004&quot;)' >" +
                      PageMenutext + "</a></li>");
                }

                //EventMemory
                if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Event && objSecurityManager.AccessReportingService(ALADINReportingService.ecu_report_fehlerzeitstempelseitel))
                {
                  string PageMenutext = rm.GetString("Content_EM");
                  // When EMstartPage is General, the link always goes to the general event memory
                  // page. Any other setting tries the error page first and falls back to the
                  // general page.
                  if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.EMstartPage == EventMemoryStartpage.General)
                  {
                    //Allgemeine Seite
                    writeHTML.WriteLine("<li Id='nav_ID005' class='ReportNavigation' >" +
                        "<a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral+"'" +
                        " target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" +
                        PageMenutext + "</a></li>");
                  }
                  else
                  {
                    // The check uses the full path, but the link uses the relative name. With an
                    // error file name E, the code tests PathHTMLReport\1_E and links to 1_E. The
                    // error page therefore has to be written before this page, or the link falls
                    // back to the general page.
                    string FilenameError = Path.Combine(PathHTMLReport, "1_" + ResourceReportFilenames.FilenamePageEventMemoryError);
                    if (File.Exists(FilenameError))
                        writeHTML.WriteLine("<li Id='nav_ID005' class='ReportNavigation' >" +
                             "<a href='" + "1_" + ResourceReportFilenames.FilenamePageEventMemoryError+"'" +
                            " target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" +
                            PageMenutext + "</a></li>");
                    else//Allgemeine Seite
                        writeHTML.WriteLine("<li Id='nav_ID005' class='ReportNavigation' >" +
                            "<a href='" + ResourceReportFilenames.FilenamePageEventMemoryGeneral+"'" +
                            " target='RECHTS' onclick='SetNavigationID(&quot;nav_ID005&quot;)' >" +
                            PageMenutext + "</a></li>");
                  }
                }

                writeHTML.WriteLine("</ul>");
                writeHTML.WriteLine("</div>");
                //#Ende Menübaum
                #endregion

                writeHTML.WriteLine(HTMLWriter.TagBodyEnd());

                // Flush is needed because finally closes only the FileStream; any text still
                // buffered in the StreamWriter would otherwise be lost.
                writeHTML.Flush();
                
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                ReportPageResult FailResult = new ReportPageResult();
                // Any exception, not just I/O, is logged and reported as PageIOError with its
                // message. A successful result sets only ResultIsValid and leaves PageState at its
                // default.
                FailResult.PageState = ReportPageState.PageIOError;
                FailResult.Message = ex.Message.ToString();
                FailResult.ResultIsValid = false;

                return FailResult;
            }
            finally
            {
                if (SW != null)
                    SW.Close();
            }
        }
        #endregion
    }
}
