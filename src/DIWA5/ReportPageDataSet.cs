/*
 * Builds the dataset report page for a DIWA5 ECU file. The page has a header from
 * ReportPageHeaderGenerator and a table of every variable the software's VDD file describes, with
 * its address, type, name and the value read from the ECU dataset. CreatePage makes the header,
 * lets CreateDataSetContent fill strHTMLCodeContent, then writes both through WriteHTMLPage to the
 * path fixed by the constructor. When dataset data or the VDD file is missing, or evaluation
 * throws, the content becomes a localized message box instead of a table.
 */
namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using VALLAREX.BasicApplicationLayer.Defines;
    using VALLAREX.BasicApplicationLayer.IO.HTML;
    using VALLAREX.BasicApplicationLayer.Settings;
    using VALLAREX.DiagnosticLayer.Defines;
    using VALLAREX.DiagnosticLayer.ECUFile;
    using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
    using VALLAREX.DiagnosticLayer.VDDFile;
    using VALLAREX.ReportingFramework;
    using VALLAREX.ReportingFramework.Pages;

    public class ReportPageDataSet : ReportPage
    {
        public ReportPageDataSet(string path)
        {
            this.strPathHTMLReport = path;
            this.strFilenamePage = Path.Combine(this.strPathHTMLReport, ResourceReportFilenames.FilenamePageDataSet);
        }

        /// <summary>
        /// CreateDataSetContent turns evaluation failures into a message page itself, so the result
        /// stays valid in that case. Failures in header creation, in that fallback message, or in
        /// writing reach the catch below and return PageIOError.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Dataset, dataObject);
                this.strHTMLCodeHeader = this.objPageHeaderGen.GetHeaderHTMLTab();
                this.CreateDataSetContent(dataObject);
                // The content must be built before this call, because it reads strHTMLCodeContent.
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "", this.JSEndCodeForHeader);
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception exception)
            {
                this.objLogger.Log(exception);
                ReportPageResult result2 = new ReportPageResult();
                result2.PageState = ReportPageState.PageIOError;
                result2.Message = exception.Message.ToString();
                result2.ResultIsValid = false;
                return result2;
            }
        }

        private void CreateDataSetContent(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // Checks run in order: the dataset must be valid, then the VDD data for
                // dataObject.Software must load and its file must be available. Each failed check
                // selects its own message.
                if (dataObject.DataSetData.DataIsValid)
                {
                    VDDFileManager manager = new VDDFileManager();
                    VDDFileData data = manager.GetVDDData(dataObject.Software, true);
                    if (data.DataIsOK && data.FileIsAvailable)
                    {
                        // One header row plus one row per VDD entry, by five columns; 120 entries,
                        // for example, give a 121 x 5 grid.
                        HtmlTabField[,] TempDatasetTab = new HtmlTabField[data.VDDDataList.Count + 1, 5];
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
                        // The address and type columns get fixed widths of 85 and 45; the other
                        // three columns get -1.
                        TempDatasetTab[0, 0].format.width = 0x55;
                        TempDatasetTab[0, 1].format.width = 0x2d;
                        TempDatasetTab[0, 2].format.width = -1;
                        TempDatasetTab[0, 3].format.width = -1;
                        TempDatasetTab[0, 4].format.width = -1;
                        // Row index captured by the delegate. It starts at 1, below the header
                        // row, and advances once per entry, so rows follow VDDDataList order.
                        int iRowCounter = 1;
                        data.VDDDataList.ForEach(delegate (VDDFileEntrie dataValue) {
                            // Six hex digits plus h; a start address of 0x1A2B, for example,
                            // becomes 001A2Bh.
                            TempDatasetTab[iRowCounter, 0].value = dataValue.VariableStartAdr.ToString("X6") + "h";
                            TempDatasetTab[iRowCounter, 1].value = dataValue.VariablenTyp.ToString();
                            // The name becomes a link only when a description path is known;
                            // otherwise it is plain text.
                            if (dataValue.PathVariableDatasetDesciption == Constants.strNotAvailable)
                            {
                                TempDatasetTab[iRowCounter, 2].value = dataValue.VariableName;
                            }
                            else
                            {
                                string str6 = "<a href=\"" + dataValue.PathVariableDatasetDesciption + "\">" + dataValue.VariableName + "</a>";
                                TempDatasetTab[iRowCounter, 2].value = str6;
                            }
                            // Evaluates the entry's address, array size and type against the
                            // dataset's IntelHex content. DataString fills the hex column, and
                            // valueList feeds the decimal column.
                            ECUValue evalData = ECUData.GetValues(dataValue.VariableStartAdr, 0x405E00, dataValue.ArraySize, dataValue.VariablenTyp, dataObject.DataSetData.IntelHex);
                            TempDatasetTab[iRowCounter, 3].value = evalData.DataString;
                            string s = "";
                            // Digit count for the decimal column, which also picks the fixed text
                            // that replaces error markers. Bol and SByte use 2; every other type,
                            // including any not listed, uses 4.
                            int DataByteCount = 4;
                            switch (dataValue.VariablenTyp)
                            {
                                case CVariables.Bol:
                                    DataByteCount = 2;
                                    break;

                                case CVariables.Int:
                                    DataByteCount = 4;
                                    break;

                                case CVariables.Long:
                                    DataByteCount = 4;
                                    break;

                                case CVariables.SByte:
                                    DataByteCount = 2;
                                    break;

                                case CVariables.Sint:
                                    DataByteCount = 4;
                                    break;

                                case CVariables.SLong:
                                    DataByteCount = 4;
                                    break;
                            }
                            // D2 or D4 pads with leading zeros; 7, for example, becomes 0007 for
                            // an Int and 07 for a Bol.
                            string ReplacementString = "D" + DataByteCount.ToString();
                            using (List<int>.Enumerator enumerator = evalData.valueList.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    int iValue = enumerator.Current;
                                    // The i32Error and i32NotAvailable markers are not formatted.
                                    // They are replaced with fixed text that depends on the width:
                                    // 65535 or 65534 for 4 digits, 255 or 254 for 2.
                                    if ((iValue == Constants.i32Error) && (DataByteCount == 4))
                                    {
                                        s = s + "65535 ";
                                    }
                                    else if ((iValue == Constants.i32Error) && (DataByteCount == 2))
                                    {
                                        s = s + "255 ";
                                    }
                                    else if ((iValue == Constants.i32NotAvailable) && (DataByteCount == 2))
                                    {
                                        s = s + "254 ";
                                    }
                                    else if ((iValue == Constants.i32NotAvailable) && (DataByteCount == 4))
                                    {
                                        s = s + "65534 ";
                                    }
                                    else
                                    {
                                        // Every value, replaced or not, is followed by a space;
                                        // Int array values 3 and 12 give "0003 0012 " with a
                                        // trailing space.
                                        s = s + iValue.ToString(ReplacementString) + " ";
                                    }
                                }
                            }
                            TempDatasetTab[iRowCounter, 4].value = s;
                            // Data rows use FormatVLegendeBright, with the same widths as the
                            // header row.
                            TempDatasetTab[iRowCounter, 0].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 0].format.width = 0x55;
                            TempDatasetTab[iRowCounter, 1].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 1].format.width = 0x2d;
                            TempDatasetTab[iRowCounter, 2].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 2].format.width = -1;
                            TempDatasetTab[iRowCounter, 3].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 3].format.width = -1;
                            TempDatasetTab[iRowCounter, 4].format = Constant.FormatVLegendeBright;
                            TempDatasetTab[iRowCounter, 4].format.width = -1;
                            iRowCounter++;
                        });
                        // The grid becomes the page content only after every entry has been
                        // processed; an exception partway through leaves the catch message
                        // instead.
                        this.strHTMLCodeContent = HTMLWriter.Table(TempDatasetTab, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        // Reached when the VDD data is not OK or its file is not available.
                        this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Dataset_NoVdd"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.SmartpageDiva).ToString();
                    }
                }
                else
                {
                    this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("Dataset_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.SmartpageDiva).ToString();
                }
            }
            catch (Exception exception)
            {
                // Any exception during evaluation is logged and replaced by the
                // ErrorStatusEvaluation message, so CreatePage still writes a page.
                this.objLogger.Log(exception);
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(this.rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.SmartpageDiva).ToString();
            }
        }
    }
}
