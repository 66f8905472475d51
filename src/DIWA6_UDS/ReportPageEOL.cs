/*
 * Builds the HTML report page that lists the end-of-line (EOL) configuration parameters of a DIWA6
 * UDS ECU file. CreatePage creates the header generator and then calls CreateEOLContent.
 * CreateEOLContent looks up the EOL configuration from the SID values, has CreateEOLStatusCode
 * fill strHTMLCodeEOLHeader with a status block, and stores either a grouped parameter table or a
 * message in strHTMLCodeContent. CreatePage then hands that status block to the header generator
 * and writes the page, so the content step must run before the header step.
 */
using System;
using System.Text;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.EOL;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    public class ReportPageEOL : ReportPage
    {
        /// <summary>
        /// Status block HTML written by CreateEOLStatusCode and read in CreatePage; it keeps its
        /// previous value (initially empty) when the SID data is invalid or the lookup throws
        /// before the status is built.
        /// </summary>
        private string strHTMLCodeEOLHeader = "";

        /// <summary>
        /// The page file name is the inherited report folder combined with the EOL page file name
        /// resource, so the path must be set before CreatePage writes.
        /// </summary>
        public ReportPageEOL(string path)
        {
            strPathHTMLReport = path;
            this.strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageEOL);
        }

        /// <summary>
        /// Only the success path sets ResultIsValid alone; CreateEOLContent catches its own
        /// exceptions, so this catch sees failures from header generation or page writing and
        /// reports them as PageIOError with the exception message.
        /// </summary>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EOL, dataObject);

                // Must precede the header step, because it sets strHTMLCodeEOLHeader, which is
                // passed to GetHeaderHTMLTab.
                CreateEOLContent(dataObject);

                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(this.strHTMLCodeEOLHeader);
                WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", JSEndCodeForHeader);

                ReportPageResult returnResult = new ReportPageResult();
                returnResult.ResultIsValid = true;
                return returnResult;
            }
            catch (Exception ex)
            {
                this.objLogger.Log(ex);

                ReportPageResult returnResult = new ReportPageResult();
                returnResult.PageState = ReportPageState.PageIOError;
                returnResult.Message = ex.Message.ToString();
                returnResult.ResultIsValid = false;
                return returnResult;
            } 
        }

        /// <summary>
        /// Fills strHTMLCodeContent with one of three outputs: the parameter table, an EOL_NoData
        /// info message (invalid SID data, not-ok configuration or no groups), or an
        /// ErrorStatusEvaluation attention message when anything inside throws.
        /// </summary>
        private void CreateEOLContent(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                if (dataObject.SIDData.DataIsValid)
                {
                    EOLManager enm = new EOLManager();
                    // The configuration is resolved from the ECU's SID values for the DIWA6
                    // project type; its DataIsOk flag, not an exception, signals a failed lookup.
                    EOLConfiguration eol = enm.GetEOLData(dataObject.SIDData.SIDValues, ProjectTyp.DIWA6);
                    // Built for every lookup result, including a not-ok one, so the header shows
                    // why no table follows.
                    CreateEOLStatusCode(eol);

                    if ((eol.DataIsOk == true) && (eol.EOLData.Count > 0))
                    {
                        int EOLGroupsCount = eol.EOLData.Count;
                        int iTotalParameters = 0;
                        foreach (EOLGroup grp in eol.EOLData.Values) { iTotalParameters += grp.EOLParameters.Count; }

                        // One header row per group plus one row per parameter, with eight columns
                        // of which the last only gets an empty format; for example, groups of 3
                        // and 4 parameters give 2 + 7 = 9 rows.
                        HtmlTabField[,] TempEOLTab = new HtmlTabField[iTotalParameters + EOLGroupsCount, 8];

                        // The control language picks the group caption; any language not listed in
                        // the switch leaves the caption empty.
                        LanguageCodesControl lCode = Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage;

                        string EOLXMLFilename = eol.FullFilenameEOLConfig;
                        int iRowCounter = 0;

                        foreach (EOLGroup group in eol.EOLData.Values)
                        {
                            //new group
                            string gName = "";

                            switch (lCode)
                            {
                                case LanguageCodesControl.Deutsch: gName = group.Name; break;
                                case LanguageCodesControl.English: gName = group.NameEN; break;
                                case LanguageCodesControl.Espaniol: gName = group.NameES; break;
                                case LanguageCodesControl.Italiano: gName = group.NameIT; break;
                                case LanguageCodesControl.Polski: gName = group.NamePL; break;
                                default: break;
                            }


                            // Each group opens with a caption row that also carries the column
                            // titles for the parameter rows beneath it.
                            TempEOLTab[iRowCounter, 0].value = gName;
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
                            // The Difference column is centred in both the caption and the
                            // parameter rows so the bullet images line up.
                            TempEOLTab[iRowCounter, 6].format.align = Alignment.Center;
                            TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;

                            iRowCounter++;
                            //parameter

                            string sourceImageChanged = "File:///" + System.IO.Path.Combine(strPathHTMLImages, "bulletfilled.gif");
                            string sourceImageDefault = "File:///" + System.IO.Path.Combine(strPathHTMLImages, "bullethollow.gif");

                            // The anonymous delegate captures iRowCounter itself, so its
                            // increments advance the shared row index, and the next group caption
                            // lands after the last parameter row.
                            group.EOLParameters.ForEach(
                                delegate(EOLParameter parameter)
                                {
                                    // Availability is a property of the whole group, so every
                                    // parameter of an unavailable group still gets a row, but with
                                    // "n.a." in each value column.
                                    if (group.IsAvailable)
                                    {
                                        // The link targets the EOL configuration file with
                                        // "?Para_" plus the trimmed parameter name as query, while
                                        // the visible text uses the untrimmed name.
                                        TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "?Para_" + parameter.Name.Trim() + "\">" + parameter.Name + "</a>";
                                        TempEOLTab[iRowCounter, 1].value = parameter.Min.ToString();
                                        TempEOLTab[iRowCounter, 2].value = parameter.Max.ToString();
                                        TempEOLTab[iRowCounter, 3].value = parameter.Default.ToString();
                                        TempEOLTab[iRowCounter, 4].value = parameter.Value.ToString();
                                        TempEOLTab[iRowCounter, 5].value = parameter.Unit;
                                        // An all-blank unit is replaced by a non-breaking space so
                                        // the cell still renders; a null unit makes Trim throw,
                                        // which leads to the error message in the catch below.
                                        if (TempEOLTab[iRowCounter, 5].value.Trim() == "") TempEOLTab[iRowCounter, 5].value = "&nbsp;";

                                        // For example, a value of 5 with a default of 3 gets the
                                        // filled bullet, and a value of 3 gets the hollow one.
                                        if (parameter.Value != parameter.Default)
                                            TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageChanged + " '>";
                                        else
                                            TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageDefault + " '>";
                                    }
                                    else
                                    {
                                        TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "?Para_" + parameter.Name.Trim() + "\">" + parameter.Name + "</a>";
                                        TempEOLTab[iRowCounter, 1].value = "n.a.";
                                        TempEOLTab[iRowCounter, 2].value = "n.a.";
                                        TempEOLTab[iRowCounter, 3].value = "n.a.";
                                        TempEOLTab[iRowCounter, 4].value = "n.a.";
                                        TempEOLTab[iRowCounter, 5].value = "n.a.";
                                        TempEOLTab[iRowCounter, 6].value = "n.a.";
                                    }

                                    // Parameter rows use the vertical legend format, not the
                                    // caption format, which sets them apart from the group
                                    // captions.
                                    TempEOLTab[iRowCounter, 0].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 1].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 2].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 3].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 4].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 5].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 6].format = Constant.FormatVLegendeBright;
                                    TempEOLTab[iRowCounter, 6].format.align = Alignment.Center;
                                    TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;

                                    // Columns 1 to 6 get a width of 100, while column 0 and the
                                    // empty column 7 keep the width of their format.
                                    TempEOLTab[iRowCounter, 1].format.width = 100;
                                    TempEOLTab[iRowCounter, 2].format.width = 100;
                                    TempEOLTab[iRowCounter, 3].format.width = 100;
                                    TempEOLTab[iRowCounter, 4].format.width = 100;
                                    TempEOLTab[iRowCounter, 5].format.width = 100;
                                    TempEOLTab[iRowCounter, 6].format.width = 100;

                                    iRowCounter++;
                                });
                        }

                        // Two line breaks separate the table from the status header; the table is
                        // built only from the filled rows array.
                        strHTMLCodeContent = "<br> <br>" + HTMLWriter.Table(TempEOLTab, 0, 0, 100, true, 40, 1, 80, 5);
                    }
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.None).ToString();
                }
                else
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.None).ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged and the page shows a generic evaluation error instead of
                // a partial table.
                this.objLogger.Log(ex);           
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.None).ToString();
            }
        }

        /// <summary>
        /// Picks a status text, icon, version and validity entry from the configuration flags and
        /// renders them as a small HTML table in strHTMLCodeEOLHeader.
        /// </summary>
        private void CreateEOLStatusCode(EOLConfiguration EOLdataObject)
        {
            string strVersion = "";
            string strDate = "";
            string sEOLStatus = "";
            // This attention icon remains only on the not-ok path; both ok branches replace it.
            string cImage = "Scourcer_Achtung.gif";

            if (EOLdataObject.DataIsOk == true)
            {
                // A configured EOL gets the "Changes" warning and attention icon, and an
                // unconfigured one is reported as the default dataset with an info icon.
                if (EOLdataObject.EOLisConfigured == true)
                {
                    sEOLStatus = "Changes! Please mind EOL configuration!";
                    cImage = "EOL_attention.gif";
                }
                else
                {
                    sEOLStatus = "Default dataset is configured!";
                    cImage = "EOL_Info.gif";
                }

                // The "Valid up to" line shows the valid software version, and the "EOL-Version"
                // line shows the configuration version.
                strDate = EOLdataObject.ValidSoftwareVersion;
                strVersion = EOLdataObject.ConfigVersion;
            }
            else
            {
                // A not-ok lookup is split by whether the configuration file exists, and version
                // and validity are shown as "---".
                if (EOLdataObject.ConfigFileIsAvailable == true)
                    sEOLStatus = "EOL not available!";
                else
                    sEOLStatus = "Configuration-File not available!";

                strDate = "---";
                strVersion = "---";
            }

            cImage = System.IO.Path.Combine(this.strPathHTMLImages, cImage);
            StringBuilder sb = new StringBuilder();
            sb.Append("<table>");
            sb.Append("<tr>");
            sb.Append("<td>");
            sb.Append("<img src='File:///" + cImage + @"' alt='EOL State' />");
            sb.Append("</td><td>&nbsp;</td>");
            sb.Append("<td  class='comment01'>");
            sb.Append("EOL-Status:&nbsp;&nbsp;&nbsp;" + sEOLStatus + "<br>EOL-Version:&nbsp;" + strVersion + "<br>Valid&nbsp;up&nbsp;to:&nbsp;&nbsp;&nbsp;" + strDate);
            sb.Append("</td>");
            sb.Append("</tr>");
            sb.Append("</table>");

            // Stored for CreatePage, which passes it to the header generator after content
            // creation.
            this.strHTMLCodeEOLHeader = sb.ToString();
        }
    }
}
