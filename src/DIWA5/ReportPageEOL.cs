using System;
using System.IO;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.EOL;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
   /// <summary>
   /// Generate a html EOL Protocol page.
   /// </summary>
   public class ReportPageEOL : ReportPage
   {
      /// <summary>
      /// Holds the status box markup. It stays empty if CreateEOLContent fails before
      /// CreateEOLStatusCode runs or if SID data is invalid, and the page header is then built with
      /// an empty box.
      /// </summary>
      private string strHTMLCodeEOLHeader = "";

      /// <summary>
      /// Generate HTML site with information about the end-of-line configuration
      /// </summary>
      /// <param name="path">Path variable refers to the directory path, in which the EOL protocol will be created as html file.</param>
      public ReportPageEOL(string path)
      {
         this.strPathHTMLReport = path;
         this.strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEOL);
      }

      /// <summary>
      /// Create an EOL-page
      /// </summary>
      /// <returns>Return the status of the operation.</returns>
      public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
      {
         // Errors inside CreateEOLContent are caught there and turned into a message box, so this
         // catch only sees failures from the header generator or from writing the file. Those are
         // reported as PageIOError with ResultIsValid false.
         try
         {
            // Creates a header object.
            this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EOL, dataObject);

            // Create content for the EOL-page.
            this.CreateEOLContent(dataObject);

            // HTML header of the page is derived from HTML Page Header Generator object.
            this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(this.strHTMLCodeEOLHeader);

            // Write HTML document
            this.WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
            
            // Return positive process status.
            ReportPageResult result = new ReportPageResult();
            result.ResultIsValid = true;
            return result;

         }
         catch (Exception genException) // Error during page generation
         {
            objLogger.Log(genException);
            ReportPageResult result = new ReportPageResult();
            result.PageState = ReportPageState.PageIOError;
            result.Message = genException.Message.ToString();
            result.ResultIsValid = false;
            return result;
         }
      }

      private void CreateEOLContent(KWP_DIWA5_ECUFile dataObject)
      {
         try
         {
            // Evaluate SID Data
            if (dataObject.SIDData.DataIsValid)
            {
               // Call Data Manager.
               EOLManager managerDTC = new EOLManager();
               EOLConfiguration EOLdataObject = managerDTC.GetEOLData(dataObject.SIDData.SIDValues, ProjectTyp.DIWA5);

               // Creates EOL Status Code and store it.
               this.CreateEOLStatusCode(EOLdataObject);

               // Both conditions are required. With no groups the table would have zero rows, so
               // the no-data message is shown instead.
               if (EOLdataObject.DataIsOk && EOLdataObject.EOLData.Count>0)   // Check Data Manager result for EOL sid.
               {
                  // The table needs one headline row per group plus one row per parameter. For
                  // example, groups with 4, 2 and 0 parameters give 3 + 6 = 9 rows.
                  int lineCountGroup = EOLdataObject.EOLData.Count;                                       // Evaluate amount of EOL groups and parameters.
                  int lineCountParam = 0;
                  foreach (EOLGroup group in EOLdataObject.EOLData.Values)
                  {
                     lineCountParam+=group.EOLParameters.Count;
                  }
                  // The size must match exactly the rows written below. iRowCounter advances once
                  // per group and once per parameter, so any extra row written would overrun the
                  // array.
                  HtmlTabField[,] TempEOLTab = new HtmlTabField[lineCountParam+lineCountGroup, 8];  // Create a temporary html table field to store ecu data.
                  LanguageCodesControl languageSelection = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage;    // Get language.
                  string EOLXMLFilename = EOLdataObject.FullFilenameEOLConfig;                                                     // Get name of the xml file.
                  int iRowCounter = 0;

                  // Foreach EOl Group.
                  foreach (EOLGroup group in EOLdataObject.EOLData.Values)
                  {
                     //Write group headline to data array.
                     string tempName ="";
                     // For a language with no case here, tempName stays "" and the group headline
                     // cell is blank.
                     switch (languageSelection)
                     {
                        case LanguageCodesControl.Internal: 
                           {
                              tempName = group.Name;
                              break;
                           }
                        case LanguageCodesControl.English:
                           {
                              tempName = group.NameEN;
                              break;
                           }
                        case LanguageCodesControl.Spanish:
                           {
                              tempName = group.NameES;
                              break;
                           }
                        case LanguageCodesControl.Italian:
                           {
                              tempName = group.NameIT;
                              break;
                           }
                        case LanguageCodesControl.Polish:
                           {
                              tempName = group.NamePL;
                              break;
                           }
                     }
                     TempEOLTab[iRowCounter, 0].value = tempName;                           
                     TempEOLTab[iRowCounter, 1].value = "Min";
                     TempEOLTab[iRowCounter, 2].value = "Max";
                     TempEOLTab[iRowCounter, 3].value = "Default";
                     TempEOLTab[iRowCounter, 4].value = "Value";
                     TempEOLTab[iRowCounter, 5].value = "Unit";
                     TempEOLTab[iRowCounter, 6].value = "Difference";

                     // Defines some html styling for the group headline.
                     TempEOLTab[iRowCounter, 0].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 1].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 2].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 3].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 4].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 5].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 6].format = Constant.FormatHLegendBlueBright;
                     TempEOLTab[iRowCounter, 6].format.align = Alignment.Center;
                     // Column 7 is never given a value. It only gets the empty-value format, both
                     // in headline rows and in parameter rows.
                     TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;
                     iRowCounter++;

                     //Create paths for the filled and the hollow status image.
                     string sourceImageChanged = "File:///" + Path.Combine(strPathHTMLImages, "bulletfilled.gif");
                     string sourceImageDefault = "File:///" + Path.Combine(strPathHTMLImages, "bullethollow.gif");
                     
                     // For each eol parameter of the actual eol group.
                     group.EOLParameters.ForEach(parameter =>
                            {                                      
                               // Availability is a group property. Every parameter of an
                               // unavailable group still gets its own row, so the row count from
                               // above still holds.
                               if (group.IsAvailable)
                               {
                                  // Parameter name and link for navigation to a description of the selected parameter.
                                  TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "?Para_" + parameter.Name.Trim() + "\">" + parameter.Name + "</a>";
                                  TempEOLTab[iRowCounter, 1].value = parameter.Min.ToString();
                                  TempEOLTab[iRowCounter, 2].value = parameter.Max.ToString();
                                  TempEOLTab[iRowCounter, 3].value = parameter.Default.ToString();
                                  TempEOLTab[iRowCounter, 4].value = parameter.Value.ToString();
                                  TempEOLTab[iRowCounter, 5].value = parameter.Unit;

                                  // Check for empty unit-value - if true the html table cell of the unit is invisible.
                                  if (TempEOLTab[iRowCounter, 5].value.Trim() == "")
                                     TempEOLTab[iRowCounter, 5].value = "&nbsp;";

                                  // Check Status of the parameter and take the adequate image for the status.
                                  if (parameter.Value == parameter.Default)
                                     TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageDefault + " '>";
                                  else
                                     TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageChanged + " '>";
                               }
                               else  // Write Parameter status "n.a." in the html table if group is not available.
                               {
                                  // Parameter name and link for navigation to a description of the selected parameter.
                                  TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "?Para_" + parameter.Name.Trim() + "\">" + parameter.Name + "</a>";                                 
                                  TempEOLTab[iRowCounter, 1].value = "n.a.";
                                  TempEOLTab[iRowCounter, 2].value = "n.a.";
                                  TempEOLTab[iRowCounter, 3].value = "n.a.";
                                  TempEOLTab[iRowCounter, 4].value = "n.a.";
                                  TempEOLTab[iRowCounter, 5].value = "n.a.";
                                  TempEOLTab[iRowCounter, 6].value = "n.a.";
                               }
                               // Defines some html styling for the legend.
                               TempEOLTab[iRowCounter, 0].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 1].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 2].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 3].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 4].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 5].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 6].format = Constant.FormatVLegendeBright;
                               TempEOLTab[iRowCounter, 6].format.align = Alignment.Center;      
                               TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;

                               // The fixed widths apply to the numeric, unit and status columns
                               // only. The name column sizes to its content, and the <nobr> in the
                               // link stops it from wrapping.
                               TempEOLTab[iRowCounter, 1].format.width = 100;
                               TempEOLTab[iRowCounter, 2].format.width = 100;
                               TempEOLTab[iRowCounter, 3].format.width = 100;
                               TempEOLTab[iRowCounter, 4].format.width = 100;
                               TempEOLTab[iRowCounter, 5].format.width = 100;
                               TempEOLTab[iRowCounter, 6].format.width = 100;

                               // The lambda captures iRowCounter, so this increment carries over
                               // into the next group's headline row.
                               iRowCounter++;
                            }
                     );
                  }                  
                  this.strHTMLCodeContent = "<br> <br>" + HTMLWriter.Table(TempEOLTab, 0, 0, 100, true, 40, 1, 80, 5).ToString(); // Write HTML Content,
               }
               else  // Print Info box, no EOL Information for the selected ECU.
               {
                  // Same message as the invalid-SID case below. An empty or unusable EOL result
                  // looks the same to the reader as missing SID data.
                  this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Info).ToString();
               }
            }

            // Print Info box, no EOL Information for the selected ECU.
            else
            {
               this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Info).ToString();
            }
         }
         catch (Exception e) // Error during evaluation.
         {
            objLogger.Log(e);
            // An evaluation error replaces only the content area. CreatePage still writes the page
            // and reports success.
            this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Info).ToString();
         }
      }

      private void CreateEOLStatusCode(EOLConfiguration EOLdataObject)
      {
         string strVersion = "";     // EOLVersion for EOL active status.
         string strValidUpTo = "";   // EOLVersion valid up to software version for EOL active status.
         string strStatus = "";      // Created status text.
         // This image stays in use only when the data is not OK. Both branches under DataIsOk
         // replace it.
         string fileName = "Scourcer_Achtung.gif";  // File name of the image.

         // EOL active - create status message.
         if (EOLdataObject.DataIsOk)
         {
            // EOLisConfigured selects between the attention text and image and the info text and
            // image. Version and valid-up-to are taken from the configuration only in this branch.
            if (EOLdataObject.EOLisConfigured)
            {
               strStatus = "Changes! Please mind EOL configuration!";
               fileName = "EOL_attention.gif";
            }
            else
            {
               strStatus = "Default dataset is configured!";
               fileName = "EOL_Info.gif";
            }

            strValidUpTo = EOLdataObject.ValidSoftwareVersion;
            strVersion = EOLdataObject.ConfigVersion;
         }
         // EOL not available - create status message.
         else
         {
            // This separates a configuration file that is present but gives no usable data from a
            // file that is missing entirely.
            if (EOLdataObject.ConfigFileIsAvailable)
               strStatus = "EOL not available!";
            else
               strStatus = "Configuration-File not available!";

            // Placeholders keep the three-line layout of the status box the same when no version
            // information exists.
            strValidUpTo = "---";
            strVersion = "---";
         }

         fileName = Path.Combine(strPathHTMLImages, fileName);   // Create path to the selected image.
         System.Text.StringBuilder strB3 = new System.Text.StringBuilder();
         strB3.Append("<table>");                                                                                                  // Write the sub table for the caution box
         strB3.Append("<tr>");
         strB3.Append("<td>");
         strB3.Append("<img src='File:///" + fileName + "' alt='EOL State' />");    
         strB3.Append("</td><td>&nbsp;</td>");
         strB3.Append("<td  class='comment01'>");
         // The &nbsp; runs align the three labels and keep each line from breaking inside the
         // label.
         strB3.Append("EOL-Status:&nbsp;&nbsp;&nbsp;" + strStatus + "<br>EOL-Version:&nbsp;" + strVersion + "<br>Valid&nbsp;up&nbsp;to:&nbsp;&nbsp;&nbsp;" + strValidUpTo);
         strB3.Append("</td>");
         strB3.Append("</tr>");
         strB3.Append("</table>");

         this.strHTMLCodeEOLHeader = strB3.ToString();
      }
   }
}
