/*
 * Builds the EOL report page as an HTML file from a DIWA5H ECU file. CreatePage drives the flow:
 * CreateEOLContent reads the EOL configuration from the SID values and fills the shared content
 * field with either a parameter table or a message. On the way it calls CreateEOLStatusCode, which
 * fills the EOL header field. Only after that does CreatePage build the header tab from that field
 * and write the page to the path set in the constructor. The two fields carry the state between
 * these steps, so content creation must run before the header step.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.EOL;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Creates the EOL Report Page in HTML format
    /// </summary>
    public class ReportPageEOL : ReportPage
    {
        #region Variables
        /// <summary>
        /// HTML for the EOL status block, holding the image, status text, config version and
        /// valid-up-to version. Only CreateEOLStatusCode sets it, so when the SID data is invalid
        /// it keeps its prior value, which is empty on a fresh instance.
        /// </summary>
        string strHTMLCodeEOLHeader = "";
        #endregion

        /// <summary>
        /// Standard CTOR for setting the global path to the file
        /// </summary>
        /// <param name="path">Target path</param>
        public ReportPageEOL(string path)
        {
            strPathHTMLReport = path;
            // The page file name is joined onto the target path, so the page is written into that
            // folder.
            strFilenamePage = Path.Combine(strPathHTMLReport,
                ResourceReportFilenames.FilenamePageEOL);
        } // CTOR()

        /// <summary>
        /// Createes the EOL Stausbits report page
        /// </summary>
        /// <param name="dataObject">Pointer to the ECUFile</param>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(
                    ReportContentPages.EOL, dataObject);

                // Must run before the next line, because it fills strHTMLCodeEOLHeader, which
                // GetHeaderHTMLTab wraps into the page header.
                CreateEOLContent(dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeEOLHeader);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "",
                    JSEndCodeForHeader);

                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Reached by exceptions from the header generator, the header tab or the write.
                // CreateEOLContent catches its own errors, so those still give a valid result with
                // an error message in the page.
                return new ReportPageResult()
                {
                    PageState = ReportPageState.PageIOError,
                    Message = ex.Message.ToString(),
                    ResultIsValid = false
                };
            }
        } // CreatePage()

        #region Methods

        private void CreateEOLContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                // Without valid SID data no EOL lookup happens and CreateEOLStatusCode is not
                // called. Only the no-data message is shown.
                if (dataObject.SIDData.DataIsValid)
                {
                    //* Get EOL parameter
                    EOLManager objEOLManager = new VALLAREX.DiagnosticLayer.EOL.EOLManager();
                    EOLConfiguration EOLDataObject =
                        objEOLManager.GetEOLData(dataObject.SIDData.SIDValues, ProjectTyp.P1E_DIWA5H);

                    // The status block is built before the DataIsOk check, so it can also state
                    // why no parameter table follows.
                    CreateEOLStatusCode(EOLDataObject);

                    if (EOLDataObject.DataIsOk)
                    {
                        if (EOLDataObject.EOLData.Count > 0)
                        {
                            // Each group needs one header row, and each parameter needs one row.
                            int iEOLGroupCount = EOLDataObject.EOLData.Count;
                            int iParaCounter = 0;
                            foreach (EOLGroup xEOLGroup in EOLDataObject.EOLData.Values)
                            {
                                iParaCounter += xEOLGroup.EOLParameters.Count;
                            }

                            //* Create the EOL Tab
                            int iRowCounter = 0;
                            // The rows are the groups plus the parameters. For example, two groups
                            // with 3 and 4 parameters give 2 + 7 = 9 rows. Column 7 gets no value,
                            // only the empty-value format.
                            HtmlTabField[,] TempEOLTab =
                                new HtmlTabField[iParaCounter + iEOLGroupCount, 8];
                            LanguageCodesControl LangauegCodeForControl =
                                Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage;
                            string EOLXMLFilename = EOLDataObject.FullFilenameEOLConfig;

                            foreach (EOLGroup xEOLGroup in EOLDataObject.EOLData.Values)
                            {
                                //* Create the group header lines
                                string strGroupName = "";
                                // Any language code not listed here leaves the group name as an
                                // empty string.
                                switch (LangauegCodeForControl)
                                {
                                    case LanguageCodesControl.GERMAN:
                                        strGroupName = xEOLGroup.Name;
                                        break;

                                    case LanguageCodesControl.ENGLISH:
                                        strGroupName = xEOLGroup.NameEN;
                                        break;

                                    case LanguageCodesControl.SPANISH:
                                        strGroupName = xEOLGroup.NameES;
                                        break;

                                    case LanguageCodesControl.ITALY:
                                        strGroupName = xEOLGroup.NameIT;
                                        break;

                                    case LanguageCodesControl.POLSKI:
                                        strGroupName = xEOLGroup.NamePL;
                                        break;
                                }

                                // The group header row doubles as the column legend for the
                                // parameters that follow it.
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
                                // The Difference column shows a bullet image, so it is centered
                                // both here and in the parameter rows.
                                TempEOLTab[iRowCounter, 6].format.align = Alignment.CENTER;
                                TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;

                                iRowCounter++;

                                // File URLs into the image folder. The filled bullet marks a
                                // changed value and the hollow bullet marks a default value.
                                string sourceImageChanged = "File:///"
                                    + Path.Combine(strPathHTMLImages, "bulletfilled.gif");
                                string sourceImageDefault = "File:///"
                                    + Path.Combine(strPathHTMLImages, "bullethollow.gif");

                                // The lambda runs synchronously and advances the captured
                                // iRowCounter. Each parameter row therefore follows its group
                                // header, and the next group starts right after the last
                                // parameter.
                                xEOLGroup.EOLParameters.ForEach((parameter) =>
                                {
                                    // Availability is checked per group, so either all of a
                                    // group's parameters show values or all of them show n.a.
                                    if (xEOLGroup.IsAvailable)
                                    {
                                        // The name links to the anchor "_Para_" plus the parameter
                                        // name inside the EOL configuration file. A parameter
                                        // named X links to that file with "#_Para_X".
                                        TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "#_Para_" + parameter.Name + "\">" +
                                            parameter.Name + "</a>";
                                        TempEOLTab[iRowCounter, 1].value = parameter.Min.ToString();
                                        TempEOLTab[iRowCounter, 2].value = parameter.Max.ToString();
                                        TempEOLTab[iRowCounter, 3].value = parameter.Default.ToString();
                                        TempEOLTab[iRowCounter, 4].value = parameter.Value.ToString();
                                        TempEOLTab[iRowCounter, 5].value = parameter.Unit;
                                        // A blank unit becomes a non-breaking space so the cell is
                                        // not left empty in the HTML.
                                        if (TempEOLTab[iRowCounter, 5].value.Trim() == "") TempEOLTab[iRowCounter, 5].value = "&nbsp;";
                                        // A differing value gets the filled bullet and an equal
                                        // value the hollow one.
                                        if (parameter.Value != parameter.Default)
                                            TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageChanged + " '>";
                                        else
                                            TempEOLTab[iRowCounter, 6].value = "<img src='" + sourceImageDefault + " '>";
                                    }
                                    else
                                    {
                                        // The link is kept even for unavailable groups; only the
                                        // value columns change to n.a.
                                        TempEOLTab[iRowCounter, 0].value = "<nobr><a href=\"" + EOLXMLFilename + "#_Para_" + parameter.Name + "\">" +
                                            parameter.Name + "</a>";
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
                                    TempEOLTab[iRowCounter, 6].format.align = Alignment.CENTER;
                                    TempEOLTab[iRowCounter, 7].format = Constant.FormatEmptyValue;

                                    // Columns 1 to 6 get a width of 100. Column 0 keeps the width
                                    // of its legend format.
                                    TempEOLTab[iRowCounter, 1].format.width = 100;
                                    TempEOLTab[iRowCounter, 2].format.width = 100;
                                    TempEOLTab[iRowCounter, 3].format.width = 100;
                                    TempEOLTab[iRowCounter, 4].format.width = 100;
                                    TempEOLTab[iRowCounter, 5].format.width = 100;
                                    TempEOLTab[iRowCounter, 6].format.width = 100;
                                    iRowCounter++;
                                });
                            }

                            // The finished table replaces any earlier content, preceded by two
                            // line breaks.
                            strHTMLCodeContent = "<br> <br>" + HTMLWriter.Table(TempEOLTab, 0, 0,
                                100, true, 40, 1, 80, 5).ToString();
                        }
                        else
                        {
                            // The configuration is OK but has no groups, so the same no-data
                            // message is shown as in the cases below.
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"),
                                ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE01).ToString();
                        }
                    }
                    else
                    {
                        // The configuration is not OK. The status block built above already names
                        // the reason.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"),
                            ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE01).ToString();
                    }
                }
                else
                {
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("EOL_NoData"),
                        ResourceReportFilenames.FilenameImageInfo, HtmlStyle.STYLE01).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Any exception while reading or building replaces the content with an error
                // message and the attention image. strHTMLCodeEOLHeader keeps whatever was set
                // before the failure.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),
                    ResourceReportFilenames.FilenameImageAttention, HtmlStyle.STYLE01).ToString();
            }
        } // CreateEOLContent()

        /// <summary>
        /// Turns the configuration state into the status block stored in strHTMLCodeEOLHeader. The
        /// image, the status text and both versions are all chosen from DataIsOk, EOLisConfigured
        /// and ConfigFileIsAvailable.
        /// </summary>
        void CreateEOLStatusCode(EOLConfiguration EOLdataObject)
        {
            string sEOLVersion = "";
            string sSWValid = "";
            string sTextForMessage = "";
            // This image stays in use whenever DataIsOk is false, since only the OK branch
            // replaces it.
            string sImageMessage = "Scourcer_Achtung.gif"; // the standard
            if (EOLdataObject.DataIsOk)
            {
                // A configured EOL means the values differ from the default dataset, so it gets
                // the attention image. Otherwise it gets the info image.
                if (EOLdataObject.EOLisConfigured)
                {
                    sTextForMessage = "Changes! Please mind EOL configuration!";
                    sImageMessage = "EOL_attention.gif";
                }
                else
                {
                    sTextForMessage = "Default dataset is configured!";
                    sImageMessage = "EOL_Info.gif";
                }

                sSWValid = EOLdataObject.ValidSoftwareVersion;
                sEOLVersion = EOLdataObject.ConfigVersion;
            }
            else
            {
                // This separates a present configuration file without usable EOL data from a
                // missing file. Both cases show "---" for both versions.
                if (EOLdataObject.ConfigFileIsAvailable)
                    sTextForMessage = "EOL not available!";
                else
                    sTextForMessage = "Configuration-File not available!";
                sSWValid = "---";
                sEOLVersion = "---";
            }

            // Set the image to the right place
            sImageMessage = Path.Combine(strPathHTMLImages, sImageMessage);

            StringBuilder strb = new StringBuilder();
            strb.Append("<table>");
            strb.Append("<tr>");
            strb.Append("<td>"); strb.Append("<img src='File:///" + sImageMessage + "' alt='EOL State' />"); strb.Append("</td>");
            strb.Append("<td>&nbsp;</td>");
            // Three lines separated by <br>: status, EOL version and valid software version,
            // padded with non-breaking spaces so the values line up roughly.
            strb.Append("<td  class='comment01'>"); strb.Append("EOL-Status:&nbsp;&nbsp;&nbsp;" + sTextForMessage +
                "<br>EOL-Version:&nbsp;" + sEOLVersion + "<br>Valid&nbsp;up&nbsp;to:&nbsp;&nbsp;&nbsp;" + sSWValid);
            strb.Append("</td>");
            strb.Append("</tr>");
            strb.Append("</table>");
            strHTMLCodeEOLHeader = strb.ToString();
        }

        #endregion

    }  // CLASS
} // NAMESPACE
