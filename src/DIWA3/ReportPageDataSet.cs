/*
 * Builds the HTML data-set page for an ECU file. It loads the variable description list matching
 * the ECU software, reads each variable's values from the data set's IntelHex data, and writes one
 * table row per variable. CreatePage generates the header, calls CreateDataSetContent to fill
 * strHTMLCodeContent, then writes the page through the base class. Content errors become an
 * in-page message, so only header or writing failures make CreatePage return PageIOError.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    using System;
    using System.IO;
    using System.Resources;
    using VALLAREX.BasicApplicationLayer.Defines;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Security;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.DiagnosticLayer.Defines;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.VDDFile;

    /// <summary>
    /// Class for creating the HTML report page. 
    /// </summary>
    public class ReportPageDataSet : ReportPage
    {
        /// <summary>
        /// Stores the folder and the page path in fields of the ReportPage base; nothing is written
        /// yet.
        /// </summary>
        public ReportPageDataSet(string path)
        {
            this.strPathHTMLReport = path;
            this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageDataSet);
        }

        /// <summary>
        /// Order matters: CreateDataSetContent must run before WriteHTMLPage, because it fills
        /// strHTMLCodeContent, which is then written to strFilenamePage.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // A new header generator is built on every call from the page kind and the ECU
                // file; its header HTML is kept in strHTMLCodeHeader.
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Dataset, dataObject);
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();

                this.CreateDataSetContent(dataObject);

                this.WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception ex)
            {
                // Reached for header or write failures only; content errors are caught inside
                // CreateDataSetContent and never get here.
                objLogger.Log(ex);

                ReportPageResult result = new ReportPageResult();

                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;

                return result;
            }
        }

        /// <summary>
        /// Always leaves strHTMLCodeContent set to one of four things: the table, a no-VDD message,
        /// a no-data message or an evaluation error message. It never throws to its caller.
        /// </summary>
        private void CreateDataSetContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // An invalid data set skips the VDD lookup entirely and shows the Dataset_NoData
                // message.
                if (dataObject.DataSetData.DataIsValid == true)
                {
                    VDDFileManager vddFM = new VDDFileManager();
                    // The VDD data is looked up by the ECU software. A table is built only when
                    // the data is OK and the file is available; otherwise Dataset_NoVdd is shown.
                    VDDFileData vddData = vddFM.GetVDDData(dataObject.Software, true);

                    if ((vddData.DataIsOK == true) && (vddData.FileIsAvailable == true))
                    {
                        // One header row plus one row per VDD entry, five columns each: 12 entries
                        // give a 13 by 5 grid, which the loop below fills completely.
                        HtmlTabField[,] TempDatasetTab = new HtmlTabField[vddData.VDDDataList.Count + 1, 5];

                        TempDatasetTab[0, 0].value = "Address";
                        TempDatasetTab[0, 1].value = "Type";
                        TempDatasetTab[0, 2].value = "Dataset-Variable";
                        TempDatasetTab[0, 3].value = "ECU-Value hex";
                        TempDatasetTab[0, 4].value = "ECU-Value dec";

                        TempDatasetTab[0, 0].format = Constant.FormatVLegendBright;
                        TempDatasetTab[0, 1].format = Constant.FormatVLegendBright;
                        TempDatasetTab[0, 2].format = Constant.FormatVLegendBright;
                        TempDatasetTab[0, 3].format = Constant.FormatVLegendBright;
                        TempDatasetTab[0, 4].format = Constant.FormatVLegendBright;

                        // Address and type columns get fixed widths and the other three get -1;
                        // every data row repeats the same widths.
                        TempDatasetTab[0, 0].format.width = 85;
                        TempDatasetTab[0, 1].format.width = 45;
                        TempDatasetTab[0, 2].format.width = -1;
                        TempDatasetTab[0, 3].format.width = -1;
                        TempDatasetTab[0, 4].format.width = -1;

                        // Row index captured by the delegate. It starts below the header and
                        // advances once per entry, so entry n of the list lands in row n+1.
                        int iRowCounter = 1;

                        vddData.VDDDataList.ForEach(delegate(VDDFileEntrie dataValue)
                        {
                            // The address is shown as at least six uppercase hex digits followed
                            // by h, e.g. 0x1A becomes 00001Ah.
                            TempDatasetTab[iRowCounter, 0].value = dataValue.VariableStartAdr.ToString("X6") + "h";
                            TempDatasetTab[iRowCounter, 1].value = dataValue.VariablenTyp.ToString();

                            // The variable name becomes a link only when a description path is
                            // available.
                            if (dataValue.PathVariableDatasetDesciption == Constants.strNotAvailable)
                            {
                                TempDatasetTab[iRowCounter, 2].value = dataValue.VariableName;
                            }
                            else
                            {
                                string strVariableNameLink = "<a href=\"" + dataValue.PathVariableDatasetDesciption + "\">" + dataValue.VariableName + "</a>";

                                TempDatasetTab[iRowCounter, 2].value = strVariableNameLink;
                            }

                            // Reads the variable's values by start address, array size and type;
                            // DataString fills the hex column and valueList feeds the decimal
                            // column.
                            ECUValue datasetValue = ECUData.GetValues(dataValue.VariableStartAdr, 0x405E00, dataValue.ArraySize, dataValue.VariablenTyp, dataObject.DataSetData.IntelHex);
                            TempDatasetTab[iRowCounter, 3].value = datasetValue.DataString;

                            string strTmpbuffer = "";
                            // Minimum digit count for the decimal column: 2 for the 8-bit types, 4
                            // for 16-bit and 32-bit types and for any type not listed.
                            int iFormatValue = 4;

                            switch (dataValue.VariablenTyp)
                            {
                                case CVariables.S08:
                                    {
                                        iFormatValue = 2;
                                        break;
                                    }
                                case CVariables.S32:
                                    {
                                        iFormatValue = 4;
                                        break;
                                    }
                                case CVariables.S16:
                                    {
                                        iFormatValue = 4;
                                        break;
                                    }
                                case CVariables.U08:
                                    {
                                        iFormatValue = 2;
                                        break;
                                    }
                                case CVariables.U32:
                                    {
                                        iFormatValue = 4;
                                        break;
                                    }
                                case CVariables.U16:
                                    {
                                        iFormatValue = 4;
                                        break;
                                    }
                            }

                            // D sets only a minimum width: 7 as U08 gives 07, -5 as S08 gives -05,
                            // and 70000 as U32 gives 70000.
                            string desiredformat = "D" + iFormatValue.ToString();
                            foreach (int newItem in datasetValue.valueList)
                            {
                                // Error and not-available markers are shown as fixed numbers based
                                // on the width: 255 and 254 for 8-bit, 65535 and 65534 otherwise.
                                // Every value is followed by a space, so the cell ends in a space
                                // and an empty list leaves it blank.
                                if (newItem == Constants.i32Error && iFormatValue == 4)
                                    strTmpbuffer += "65535 ";

                                else if (newItem == Constants.i32Error && iFormatValue == 2)
                                    strTmpbuffer += "255 ";

                                else if (newItem == Constants.i32NotAvailable && iFormatValue == 2)
                                    strTmpbuffer += "254 ";

                                else if (newItem == Constants.i32NotAvailable && iFormatValue == 4)
                                    strTmpbuffer += "65534 ";

                                else
                                    strTmpbuffer = strTmpbuffer + newItem.ToString(desiredformat) + " ";
                            }

                            TempDatasetTab[iRowCounter, 4].value = strTmpbuffer;

                            // Data cells use FormatVLegendeBright, a different style from the
                            // header row's FormatVLegendBright.
                            TempDatasetTab[iRowCounter, 0].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 0].format.width = 85;

                            TempDatasetTab[iRowCounter, 1].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 1].format.width = 45;
                            TempDatasetTab[iRowCounter, 2].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 2].format.width = -1;
                            TempDatasetTab[iRowCounter, 3].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 3].format.width = -1;
                            TempDatasetTab[iRowCounter, 4].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 4].format.width = -1;

                            iRowCounter = iRowCounter + 1;
                        }
                        );

                        // The filled grid is rendered to HTML and becomes the page content.
                        this.strHTMLCodeContent = HTMLWriter.Table(TempDatasetTab, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Dataset_NoVdd"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.MessageStyle).ToString();
                    }
                }
                else
                {
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Dataset_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.MessageStyle).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // An exception during lookup, decoding or formatting replaces the whole content
                // with the ErrorStatusEvaluation message, so no partial table is shown.
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.MessageStyle).ToString();
            }
        }
    }
}
