/*
 * Builds the report's data-set page: a table with one row per variable in the VDD description of
 * the ECU software, holding the variable's ECU value in hex and decimal. CreatePage first builds
 * the page header, then CreateDataSetContent fills the inherited content string, and only then
 * does WriteHTMLPage write the file. When the data set is invalid, no usable VDD data exists or
 * building the table throws, the content becomes an info message instead of the table. The page is
 * written in each of these cases.
 */
using System;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.VDDFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    /// <summary>
    /// Class of the HTMLReportPageDataSet of the report.
    /// </summary>
    ///
    /// <remarks>
    /// Class implements "ReportPage". Prints the Data set specifications of the conrolunit
    /// the VALLAREX Diagnosis Software.
    /// </remarks>
    public class ReportPageDataSet : ReportPage
    {
        #region construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public ReportPageDataSet(string path)
        {
            // Stores the report folder and the target file path in inherited fields that
            // CreatePage reads later.
            strPathHTMLReport = path;
            strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageDataSet);
        }
        #endregion

        #region interface
        /// <summary>
        /// creates the HTML data set report page.
        /// </summary>
        /// <param name="dataObject">Information from data set</param>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                #region create OverviewPage header
                // The header for the data-set page is generated from the same ECU file and kept in
                // the inherited header field.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.PAGE_DataSets, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
                #endregion
                #region create Dataset values
                // CreateDataSetContent catches its own exceptions and leaves a message in
                // strHTMLCodeContent. The outer catch therefore mainly sees failures from the
                // header generator or from writing the file.
                CreateDataSetContent(dataObject);
                #endregion
                // Must run after CreateDataSetContent, because it writes strHTMLCodeContent as the
                // page content; the third argument is passed as an empty string.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                // Logged failures become a PageIOError result carrying the exception message
                // instead of propagating to the caller.
                objLogger.Log(ex);
                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.PageState = ReportPageState.PageIOError;
                objReportPageResult.Message = ex.Message.ToString();
                objReportPageResult.ResultIsValid = false;
                return objReportPageResult;
            }
        }
        #endregion

        #region create pagespecification
        /// <summary>
        /// Creates HTML-code for Dataset
        /// </summary>
        /// <param name="dataObject">Datacontent in ECU-file</param>
        private void CreateDataSetContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                if (dataObject.DataSetData.DataIsValid)
                {
                    VDDFileManager vfm = new VDDFileManager();
                    // VDD data is looked up by the software of the ECU file.
                    VDDFileData vdd = vfm.GetVDDData(dataObject.Software, true);

                    // Both flags must be set; otherwise the Dataset_NoVdd message replaces the
                    // table.
                    if (vdd.DataIsOK && vdd.FileIsAvailable)
                    {
                        // One row per VDD entry plus header row 0, with five columns; for example,
                        // 12 entries give a 13 by 5 array.
                        HtmlTabField[,] TempDatasetTab = new HtmlTabField[vdd.VDDDataList.Count + 1, 5];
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
                        // The Address and Type columns get fixed widths of 85 and 45; the other
                        // three columns get -1.
                        TempDatasetTab[0, 0].format.width = 85;
                        TempDatasetTab[0, 1].format.width = 45;
                        TempDatasetTab[0, 2].format.width = -1;
                        TempDatasetTab[0, 3].format.width = -1;
                        TempDatasetTab[0, 4].format.width = -1;

                        // Starts at 1 to skip the header row. The anonymous delegate captures the
                        // counter and increments it once per entry, so table rows follow the list
                        // order.
                        int iRowCounter = 1;
                        vdd.VDDDataList.ForEach(delegate(VDDFileEntrie dataValue)
                        {
                            // The address is printed as six uppercase hex digits followed by h;
                            // for example, 0x1A2B becomes 001A2Bh.
                            TempDatasetTab[iRowCounter, 0].value = dataValue.VariableStartAdr.ToString("X6") + "h"; //ADR
                            TempDatasetTab[iRowCounter, 1].value = dataValue.VariablenTyp.ToString(); //Typ
                            // The name becomes a link only when the entry carries a description
                            // path; the name and path go into the cell as raw HTML.
                            if (dataValue.PathVariableDatasetDesciption == Constants.strNotAvailable)
                            {
                                TempDatasetTab[iRowCounter, 2].value = dataValue.VariableName; //Variablenbezeichnung
                            }
                            else
                            {
                                string variableValueLink = "<a href=\"" + dataValue.PathVariableDatasetDesciption + "\">" + dataValue.VariableName + "</a>";
                                TempDatasetTab[iRowCounter, 2].value = variableValueLink; //Variablenbezeichnung
                            }
                            // ECUData.GetValues receives the start address, the expression shown,
                            // the array size, the type and the data set's IntelHex content.
                            // DataString fills the hex column and valueList the decimal column.
                            ECUValue ecuValue = ECUData.GetValues(dataValue.VariableStartAdr, 0x405E00 - 0x1E00, dataValue.ArraySize, dataValue.VariablenTyp, dataObject.DataSetData.IntelHex);

                            TempDatasetTab[iRowCounter, 3].value = ecuValue.DataString;//Hex-Value

                            string dval = "";
                            // IO is the minimum digit count of the decimal format: 2 for the 8-bit
                            // types, and 4 for the 16- and 32-bit types and for any type not
                            // listed.
                            int IO = 4;
                            switch (dataValue.VariablenTyp)
                            {
                                case CVariables.enU8: IO = 2; break;
                                case CVariables.enU16: IO = 4; break;
                                case CVariables.enU32: IO = 4; break;
                                case CVariables.enS8: IO = 2; break;
                                case CVariables.enS16: IO = 4; break;
                                case CVariables.enS32: IO = 4; break;
                            }
                            // IO 2 gives format D2, so 7 prints as 07; IO 4 gives D4, so 300
                            // prints as 0300 and 70000 stays 70000.
                            string dec = "D" + IO.ToString();
                            foreach (int s in ecuValue.valueList)
                            {
                                // The error and not-available markers are replaced rather than
                                // formatted: 255 and 254 for 8-bit types, 65535 and 65534
                                // otherwise, 32-bit included. Each value is followed by a space,
                                // so a U8 array of 1, 2, 3 yields "01 02 03 ".
                                if ((s == Constants.i32Error) && (IO == 4)) dval += "65535 ";
                                else if ((s == Constants.i32Error) && (IO == 2)) dval += "255 ";
                                else if ((s == Constants.i32NotAvailable) && (IO == 2)) dval += "254 ";
                                else if ((s == Constants.i32NotAvailable) && (IO == 4)) dval += "65534 ";
                                else dval = dval + s.ToString(dec) + " ";
                            }
                            TempDatasetTab[iRowCounter, 4].value = dval; //Dezimal-Value
                            // Data cells use FormatVLegendeBright, a different constant from the
                            // header's FormatVLegendBright, with the same column widths as the
                            // header.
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

                        // Rendered only after every row is filled, and it replaces the content
                        // string as a whole.
                        strHTMLCodeContent = HTMLWriter.Table(TempDatasetTab, 0, 0, 100, true).ToString();
                    }
                    else
                    {
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Dataset_NoVdd"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.StyleInfo).ToString();
                    }
                }
                else
                {
                    // Shown when the file's data set is marked invalid; the VDD lookup is then
                    // skipped entirely.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Dataset_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.StyleInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Any exception during lookup or formatting is logged, and the table is replaced
                // by the ErrorStatusEvaluation message; rows already built are dropped.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.StyleInfo).ToString();
            }
        }
        #endregion
    }
}
