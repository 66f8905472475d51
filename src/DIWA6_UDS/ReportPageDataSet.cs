/*
 * Builds the report page that lists an ECU's dataset variables with their values in hex and
 * decimal. CreatePage first gets the page header from a ReportPageHeaderGenerator, then
 * CreateDataSetContent fills the content string, and then WriteHTMLPage writes the file, so the
 * content must be built before the write. The variable list comes from VDD data looked up by the
 * ECU's software. When the dataset or that VDD data is not usable, the content becomes an info
 * message instead of a table. Errors while building the content are logged and shown on the page;
 * only errors in the header or the write make CreatePage return an invalid result.
 */
using System;

using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.VDDFile;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    public class ReportPageDataSet : ReportPage
    {
        /// <summary>
        /// The target path is the dataset file name inside the given report folder; nothing is
        /// opened until CreatePage runs.
        /// </summary>
        public ReportPageDataSet(String path)
        {
            this.strPathHTMLReport = path;
            this.strFilenamePage = System.IO.Path.Combine(this.strPathHTMLReport,
                                             ResourceReportFilenames.FilenamePageDataSet);
        }

        /// <summary>
        /// Returns ResultIsValid true once the file is written, even when the content is only a
        /// message, because CreateDataSetContent catches its own exceptions.
        /// </summary>
        public ReportPageResult CreatePage(DiagnosticLayer.ECUFile.UDS_DIWA6_ECUFile dataObject)
        {
            ReportPageResult Result = new ReportPageResult();

            try
            {
                // The header generator is built for the Dataset page with the same ECU data, and
                // its header table HTML is stored before the content is built.
                this.objPageHeaderGen = new ReportPageHeaderGenerator(BasicApplicationLayer.Settings.ReportContentPages.Dataset,
                                                                      dataObject);
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();

                this.CreateDataSetContent(dataObject);

                // The content passed here is the string that CreateDataSetContent has just set;
                // the third argument is an empty string.
                this.WriteHTMLPage(this.strFilenamePage,
                                   this.strHTMLCodeContent,
                                   "",
                                   this.JSEndCodeForHeader);

                Result.ResultIsValid = true;
                return Result;
            }
            catch (Exception exp)
            {
                this.objLogger.Log(exp);

                Result.PageState = ReportPageState.PageIOError;
                Result.Message = exp.Message.ToString();
                Result.ResultIsValid = false;

                return Result;
            }
        }

        private void CreateDataSetContent(DiagnosticLayer.ECUFile.UDS_DIWA6_ECUFile dataObject)
        {
            VDDFileManager objVDDFileManager;
            VDDFileData objVDDData;
            HTMLString objHtmlEditor;

            try
            {
                // Three outcomes: no valid dataset data gives the Dataset_NoData message, unusable
                // or unavailable VDD data gives Dataset_NoVdd, and only the remaining case builds
                // the table.
                if (dataObject.DataSetData.DataIsValid)
                {
                    objVDDFileManager = new VDDFileManager();
                    objVDDData = objVDDFileManager.GetVDDData(dataObject.Software, true);

                    if (objVDDData.DataIsOK && objVDDData.FileIsAvailable)
                    {
                        // The table has one header row plus one row per VDD entry and five
                        // columns, so 12 entries give 13 rows.
                        HtmlTabField[,] TempDatasetTab = new HtmlTabField[(objVDDData.VDDDataList.Count + 1), 5];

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

                        // The first two columns get the fixed widths 85 and 45 and the others get
                        // -1; the data rows repeat the same widths.
                        TempDatasetTab[0, 0].format.width = 85;
                        TempDatasetTab[0, 1].format.width = 45;
                        TempDatasetTab[0, 2].format.width = -1;
                        TempDatasetTab[0, 3].format.width = -1;
                        TempDatasetTab[0, 4].format.width = -1;

                        // Row 0 holds the header, so the entries start at row 1; the anonymous
                        // delegate captures this counter and raises it once per entry in list
                        // order.
                        int iRowCounter = 1;

                        objVDDData.VDDDataList.ForEach(delegate(VDDFileEntrie dataValue)
                        {
                            // X6 pads the start address to six uppercase hex digits and an h is
                            // appended, so address 0x1A2F gives 001A2Fh.
                            TempDatasetTab[iRowCounter, 0].value = dataValue.VariableStartAdr.ToString("X6") + "h";
                            TempDatasetTab[iRowCounter, 1].value = dataValue.VariablenTyp.ToString();

                            // The constant strNotAvailable marks an entry without a description
                            // path, which keeps the plain name; any other path turns the name into
                            // a link to that path.
                            if (dataValue.PathVariableDatasetDesciption == Constants.strNotAvailable)
                            {
                                TempDatasetTab[iRowCounter, 2].value = dataValue.VariableName;
                            }
                            else
                            {
                                String HTMLHelpLink = "<a href=\"" +
                                                       dataValue.PathVariableDatasetDesciption +
                                                      "\">" + dataValue.VariableName + "</a>";
                                TempDatasetTab[iRowCounter, 2].value = HTMLHelpLink;
                            }

                            ECUValue ECUValList;
                            // The values are read from the dataset's IntelHex data using the
                            // entry's start address, array size and type. DataString fills the hex
                            // column and valueList feeds the decimal column.
                            ECUValList = ECUData.GetValues(dataValue.VariableStartAdr,
                                                           4218368,
                                                           dataValue.ArraySize,
                                                           dataValue.VariablenTyp,
                                                           dataObject.DataSetData.IntelHex);
                            TempDatasetTab[iRowCounter, 3].value = ECUValList.DataString;


                            String sECUDatasetValue = "";
                            // This size is the digit count for the decimal format, and it also
                            // picks which substitute text the sentinels get. Byte and Bit give 2;
                            // Word, DWord, Int32 and Int16 give 4; any other type keeps the
                            // default of 4.
                            int iVariableSize = 4;

                            switch (dataValue.VariablenTyp)
                            {
                                case (CVariables.Byte):
                                    iVariableSize = 2;
                                    break;
                                case (CVariables.Word):
                                    iVariableSize = 2 * 2;
                                    break;
                                case (CVariables.DWord):
                                    iVariableSize = 2 * 2;
                                    break;
                                case (CVariables.Bit):
                                    iVariableSize = 2;
                                    break;
                                case (CVariables.Int32):
                                    iVariableSize = 2 * 2;
                                    break;
                                case (CVariables.Int16):
                                    iVariableSize = 2 * 2;
                                    break;
                            }

                            // For example, Byte 7 with D2 gives 07 and Word 300 with D4 gives
                            // 0300; wider values print in full.
                            String format = "D" + iVariableSize.ToString();

                            foreach (int iValue in ECUValList.valueList)
                            {
                                // The error and not-available sentinels are shown as fixed text:
                                // 255 or 65535 for an error, and 254 or 65534 for not available,
                                // at sizes 2 and 4. Every value is followed by a space, so a Byte
                                // array 1, 2, 3 gives "01 02 03 ".
                                if ((iValue == Constants.i32Error) && (iVariableSize == 4))
                                {
                                    sECUDatasetValue = sECUDatasetValue + "65535 ";
                                }
                                else
                                    if ((iValue == Constants.i32Error) && (iVariableSize == 2))
                                    {
                                        sECUDatasetValue = sECUDatasetValue + "255 ";
                                    }
                                    else
                                        if ((iValue == Constants.i32NotAvailable) && (iVariableSize == 2))
                                        {
                                            sECUDatasetValue = sECUDatasetValue + "254 ";
                                        }
                                        else
                                            if ((iValue == Constants.i32NotAvailable) && (iVariableSize == 4))
                                            {
                                                sECUDatasetValue = sECUDatasetValue + "65534 ";
                                            }
                                            else
                                            {
                                                sECUDatasetValue = String.Concat(sECUDatasetValue + iValue.ToString(format),
                                                                   " ");
                                            }
                            }

                            TempDatasetTab[iRowCounter, 4].value = sECUDatasetValue;

                            // The data rows use FormatVLegendeBright, which is a different
                            // constant from the FormatVLegendBright used by the header row.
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

                            iRowCounter++;
                        });

                        strHTMLCodeContent = HTMLWriter.Table(TempDatasetTab, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        objHtmlEditor = HTMLWriter.CreateMessage(rm.GetString("Dataset_NoVdd") ,
                                                                 ResourceReportFilenames.FilenameImageInfo,
                                                                 HtmlStyle.DefaultStyle);

                        strHTMLCodeContent = objHtmlEditor.ToString();
                    }
                }
                else
                {
                    objHtmlEditor = HTMLWriter.CreateMessage(rm.GetString("Dataset_NoData"),
                                                             ResourceReportFilenames.FilenameImageInfo,
                                                             HtmlStyle.DefaultStyle);

                    strHTMLCodeContent = objHtmlEditor.ToString();
                }
            }
            catch (Exception exp)
            {
                // Any exception, including one thrown inside the delegate, discards the partly
                // filled table and replaces the content with the ErrorStatusEvaluation message.
                objLogger.Log(exp);

                objHtmlEditor = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),
                                                         ResourceReportFilenames.FilenameImageInfo,
                                                         HtmlStyle.DefaultStyle);

                strHTMLCodeContent = objHtmlEditor.ToString();
            }
        }
    }
}
