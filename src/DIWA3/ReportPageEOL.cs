/*
 * Builds the DIWA3 report page that lists end-of-line (EOL) configuration parameters taken from an
 * ECU file's SID data. CreatePage creates the header generator and calls CreateEOLContent.
 * CreateEOLContent asks EOLManager for the configuration, lets CreateEOLStatusCode put a status
 * block into strHTMLCodeEOLHeader, and fills strHTMLCodeContent with a table or a message.
 * CreatePage then hands that status block to the header generator and writes the page, so the
 * content must be built before the header. Errors while building content become an error message
 * on the page. Other errors return an invalid result.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EOL;


namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    /// <summary>
    /// One report page per instance: the constructor fixes the output file, and each CreatePage
    /// call rewrites it.
    /// </summary>
    public class ReportPageEOL : ReportPage
    {
        /// <summary>
        /// Only CreateEOLStatusCode assigns this field, and nothing resets it. If that method is
        /// not reached, the field keeps its earlier value, which is empty for a new instance.
        /// </summary>
        private string strHTMLCodeEOLHeader="";
        
        public ReportPageEOL(string path)
        {
            strPathHTMLReport = path;
            // The page file sits in the given report folder under the EOL page name from the
            // resources.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEOL);
            
        }

        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.PageContentEOL, dataObject);
                // Must run before the next line, because it fills both the content and the EOL
                // status block that the header tab embeds.
                CreateEOLContent(dataObject);
				strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEOLHeader);
				WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
               
                return result;
            }
            catch (Exception ex)
            {
                // CreateEOLContent catches its own errors, so failures that reach this handler
                // come from header generation or page writing. They are reported as PageIOError.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
               
                return result;
            }
        }

        private void CreateEOLContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // When the SID data is invalid, CreateEOLStatusCode is skipped. The header then
                // shows whatever strHTMLCodeEOLHeader already holds.
                if (dataObject.SIDData.DataIsValid)
                {
                    EOLManager objEOLManager = new EOLManager();
                    // The configuration is resolved from the raw SID values for the DIWA3 project
                    // type.
                    EOLConfiguration EOLdataObject = objEOLManager.GetEOLData(dataObject.SIDData.SIDValues, DiagnosticLayer.Defines.ProjectTyp.DIWA3);
                    // The status block is built even when DataIsOk is false, so the header can say
                    // why no table follows.
                    CreateEOLStatusCode(EOLdataObject);
                    if (EOLdataObject.DataIsOk && EOLdataObject.EOLData.Count>0)
                    {
                        // Rows are one header row per group plus one row per parameter. For
                        // example, groups with 3 and 4 parameters give 2 + 3 + 4 = 9 rows.
                        Int32 intCountLines = EOLdataObject.EOLData.Count; //Groupheader-Lines
                        // Seven columns carry data; the eighth is only given the empty-value
                        // format.
                        Int32 intCountCls = 8; //Colums


                        foreach (EOLGroup item in EOLdataObject.EOLData.Values)
                        {
                            intCountLines = intCountLines + item.EOLParameters.Count;
                        }

                        HtmlTabField[,] TempEOLTab = new HtmlTabField[intCountLines, intCountCls];
                        LanguageCodesControl intLang = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage;
                        // wegen Links 
                        string EOLXMLFilename = EOLdataObject.FullFilenameEOLConfig;

                        Int32 iRowCounter = 0;

                        foreach (EOLGroup group in EOLdataObject.EOLData.Values)
                        {
                            string strGroupName="";
                            // Languages not listed here leave the group name empty.
                            switch (intLang)
                            {
                                case LanguageCodesControl.Default:
                                    strGroupName = group.Name;
                                    break;
                                case LanguageCodesControl.EN:
                                    strGroupName = group.NameEN;
                                    break;
                                case LanguageCodesControl.ES:
                                    strGroupName = group.NameES;
                                    break;
                                case LanguageCodesControl.IT:
                                    strGroupName = group.NameIT;
                                    break;
                                case LanguageCodesControl.PL:
                                    strGroupName = group.NamePL;
                                    break;
                            }

                            

                            // Each group starts with a header row: the group name followed by the
                            // column captions.
                            TempEOLTab[iRowCounter, 0].value = strGroupName;
                            TempEOLTab[iRowCounter, 1].value = "Min";
                            TempEOLTab[iRowCounter, 2].value = "Max";
                            TempEOLTab[iRowCounter, 3].value = "Default";
                            TempEOLTab[iRowCounter, 4].value = "Value";
                            TempEOLTab[iRowCounter, 5].value = "Unit";
                            TempEOLTab[iRowCounter, 6].value = "Difference";

                            TempEOLTab[iRowCounter, 0].format = Constant.FormatHLegendBlueBright;
                            TempEOLTab[iRowCounter, 1].format = Constant.FormatHLegendBlueBright;
                            TempEOLTab[iRowCounter, 2].format = Constant.FormatHLegendBlueBright;
                            TempEOLTab[iRowCounter, 3].format = Constant.FormatHLegendBlueBright;
                            TempEOLTab[iRowCounter, 4].format = Constant.FormatHLegendBlueBright;
                            TempEOLTab[iRowCounter, 5].format = Constant.FormatHLegendBlueBright;
                            TempEOLTab[iRowCounter, 6].format = Constant.FormatHLegendBlueBright;
                            // The difference column is right-aligned in header rows and parameter
                            // rows alike.
                            TempEOLTab[iRowCounter, 6].format.align = Alignment.Right;

                            TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;
                            iRowCounter++;

                            // These image paths are the same for every group; one marks a changed
                            // value and the other a default value.
                            string sourceImageChanged = "File:///" + Path.Combine(strPathHTMLImages, "bulletfilled.gif");
                            string sourceImageDefault = "File:///" + Path.Combine(strPathHTMLImages, "bullethollow.gif");

                            // The lambda shares iRowCounter with the outer loop, so its increments
                            // carry over to the next group's header row.
                            group.EOLParameters.ForEach(parameter =>
                            {
                                // Availability belongs to the group, so all parameters of an
                                // unavailable group show n.a. in every column except the name.
                                if (group.IsAvailable)
                                {
                                    // The name links to the anchor "_Para_" plus the parameter
                                    // name inside the EOL configuration file. This is why the file
                                    // name was read above.
                                    TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "#_Para_" + parameter.Name + "\">" + parameter.Name + "</a>";
                                    TempEOLTab[iRowCounter, 1].value = parameter.Min.ToString();
                                    TempEOLTab[iRowCounter, 2].value = parameter.Max.ToString();
                                    TempEOLTab[iRowCounter, 3].value = parameter.Default.ToString();
                                    TempEOLTab[iRowCounter, 4].value = parameter.Value.ToString();
                                    TempEOLTab[iRowCounter, 5].value = parameter.Unit;
                                    // A blank or whitespace-only unit becomes a non-breaking
                                    // space, so the cell is not empty.
                                    if (TempEOLTab[iRowCounter, 5].value.Trim() == "") TempEOLTab[iRowCounter, 5].value = "&nbsp;";
                                    // A filled bullet marks a value that differs from its default;
                                    // a hollow bullet marks a value equal to it.
                                    if (parameter.Value != parameter.Default)
                                        TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageChanged + " '>";
                                    else
                                        TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageDefault + " '>";
                                }
                                else
                                {
                                    TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "#_Para_" + parameter.Name + "\">" + parameter.Name + "</a>";
                                    TempEOLTab[iRowCounter, 1].value = "n.a.";
                                    TempEOLTab[iRowCounter, 2].value = "n.a.";
                                    TempEOLTab[iRowCounter, 3].value = "n.a.";
                                    TempEOLTab[iRowCounter, 4].value = "n.a.";
                                    TempEOLTab[iRowCounter, 5].value = "n.a.";
                                    TempEOLTab[iRowCounter, 6].value = "n.a.";
                                }

                                TempEOLTab[iRowCounter, 0].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 1].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 2].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 3].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 4].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 5].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 6].format = Constant.FormatVLegendeBright;
                                TempEOLTab[iRowCounter, 6].format.align = Alignment.Right;

                                TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;

                                // Only parameter rows get the fixed width of 100; header rows keep
                                // the widths of their format.
                                TempEOLTab[iRowCounter, 1].format.width = 100;
                                TempEOLTab[iRowCounter, 2].format.width = 100;
                                TempEOLTab[iRowCounter, 3].format.width = 100;
                                TempEOLTab[iRowCounter, 4].format.width = 100;
                                TempEOLTab[iRowCounter, 5].format.width = 100;
                                TempEOLTab[iRowCounter, 6].format.width = 100;
                                iRowCounter++;
                            }
                            );
                            
                        }
                        
                        // The finished table is placed after two line breaks and becomes the whole
                        // page content.
                        strHTMLCodeContent = "<br> <br>" + HTMLWriter.Table(TempEOLTab, 0, 0, 100, true, 40, 1, 80, 5).ToString();
                    }
                    else
                    {
                        // The configuration loaded but is not OK or has no groups. The status
                        // block is already built, and the body shows the no-data message.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                    }
                }
                else
                {
                    // The SID data is invalid, so the body shows the same no-data message, but no
                    // status block was built.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                }

            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Any failure while building the content is logged and replaced by an error
                // message with the attention image. CreatePage then still writes the page.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
            }
        }
        
        /// <summary>
        /// Sets strHTMLCodeEOLHeader to a small table with a status image and three text lines.
        /// Configured data gets the attention image, and default data gets the info image. Data
        /// that is not OK keeps the initial image and shows "---" for version and validity.
        /// </summary>
        private void CreateEOLStatusCode(EOLConfiguration EOLdataObject)
        {
            string strVersion ="";
            string strValidTo ="";
            string strImageDecription="";
            // This image is used only when the data is not OK; both OK branches replace it.
            string strImageSource = "Scourcer_Achtung.gif"; //NOK

            if (EOLdataObject.DataIsOk)
            {
                // Optimal Run
                if (EOLdataObject.EOLisConfigured)
                {
                    strImageDecription = "Changes! Please mind EOL configuration!";
                    strImageSource = "EOL_attention.gif";

                }
                else
                {
                    strImageDecription = "Default dataset is configured!";
                    strImageSource = "EOL_Info.gif";
                }


                strValidTo = EOLdataObject.ValidSoftwareVersion;

                strVersion = EOLdataObject.ConfigVersion;

            }
            else
            {
                
                // When DataIsOk is false, the message tells whether the configuration file itself
                // was missing or the EOL data was not available despite the file.
                if (EOLdataObject.ConfigFileIsAvailable) 
                    strImageDecription = "EOL not available!";
                else strImageDecription = "Configuration-File not available!";
                
                strValidTo = "---";
                strVersion = "---";
             
            }
                strImageSource = Path.Combine(strPathHTMLImages, strImageSource);



                StringBuilder sb = new StringBuilder();

                sb.Append("<table>");
                sb.Append("<tr>");
                sb.Append("<td>"); 
                sb.Append("<img src='File:///" + strImageSource + "' alt='EOL State' />");
                sb.Append("</td><td>&nbsp;</td>");
                sb.Append("<td  class='comment01'>");
                // The cell shows three lines: status text, configuration version, and the software
                // version the configuration is valid up to.
                sb.Append("EOL-Status:&nbsp;&nbsp;&nbsp;" + strImageDecription + "<br>EOL-Version:&nbsp;" + strVersion + "<br>Valid&nbsp;up&nbsp;to:&nbsp;&nbsp;&nbsp;" + strValidTo);
                sb.Append("</td>");
                sb.Append("</tr>");
                sb.Append("</table>");
                
                strHTMLCodeEOLHeader = sb.ToString();
               
        }            

    }
}
