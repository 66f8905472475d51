/*
 * Builds the identification page of an HTML report from a DIWA3 E200 ECU file and writes it into
 * the report folder. The constructor fixes the target file from the folder path. CreatePage builds
 * the page header, has CreateIdentContent fill the shared strHTMLCodeContent field, and then
 * writes header state and content to disk through the inherited WriteHTMLPage. CreateIdentContent
 * never lets an exception escape: it puts a message box in the content instead. So a page is still
 * written when identification data is missing or broken, and CreatePage reports failure only when
 * header creation, the access check or the file write throws.
 */
#region USING

using System;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.ReportingFramework.Pages;
using System.Diagnostics;
using System.IO;
using System.Net;

#endregion

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    /// <summary>
    /// Report page for the identification data. Its state sits in fields inherited from ReportPage
    /// and is filled in order: the file path in the constructor, then the header and content HTML
    /// in CreatePage.
    /// </summary>
    public class ReportPageIdentification : ReportPage
    {
        #region PUBLIC METHODS

        /// <summary>
        /// The page file is the given report folder combined with the fixed identification page
        /// file name, so each instance writes to exactly one file.
        /// </summary>
        public ReportPageIdentification(string path)
        {
            this.strPathHTMLReport = path;
            this.strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification);
        }

        /// <summary>
        /// Returns a result instead of throwing. ResultIsValid is true once the file has been
        /// written, and false with PageState PageIOError and the exception message when anything in
        /// the try block throws.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                // The header generator gets the page type and the ECU data, and its tab HTML is
                // kept in strHTMLCodeHeader for the page write that follows.
                this.objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.EOL_Identification, dataObject);
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

                // Whichever way the access check for the EOL identification service comes out, the
                // content is built and written in the same way.
                if (objSecurityManager.AccessReportingService(ALADINReportingService.GenerateReportEOLIdentification))
                {
                    // This call must come before WriteHTMLPage, because it is the only place here
                    // that sets strHTMLCodeContent, and the write reads that field.
                    this.CreateIdentContent(dataObject);
                    WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                }
                else
                {
                    this.CreateIdentContent(dataObject);
                    WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                }
                // This point is reached only after the page file has been written without an
                // exception.
                ReportPageResult res = new ReportPageResult();
                res.ResultIsValid = true;
                return res;

            }
            catch (Exception ex)
            {
                // Exceptions from CreateIdentContent are handled inside it, so exceptions caught
                // here mostly come from the header generator, the access check or the write.
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                this.objLogger.Log(ex);
                ReportPageResult res = new ReportPageResult();
                res.PageState = ReportPageState.PageIOError;
                res.Message = ex.Message.ToString();
                res.ResultIsValid = false;
                return res;
            }
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Fills strHTMLCodeContent with one of three results: a 10 by 5 table when the
        /// identification data is valid, an info message when it is not, and an attention message
        /// when building the table throws.
        /// </summary>
        private void CreateIdentContent(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                // The table is built only from data flagged as valid. Otherwise the page shows the
                // localized "Ident_NA" text.
                if(dataObject.IdentificationData.DataIsValid)
                {
                    // Layout by row: row 0 holds the column headings, rows 1 to 5 hold
                    // transmission, hardware, software, data set and overall control number, rows
                    // 6 and 7 are blank spacers, row 8 holds the history headings and row 9 holds
                    // the data set history. Column 0 of each row is its legend.
                    HtmlTabField[,] strData = new HtmlTabField[10, 5];

                    // Fill first row
                    strData[0, 0].value = rm.GetString("Ident_CU");     // CU
                    strData[0, 0].format = Constant.FormatHLegendBlueBright;
                    strData[0, 1].value = rm.GetString("Ident_Version");        // CW
                    strData[0, 1].format = Constant.FormatHLegendBlueBright;
                    strData[0, 2].value = rm.GetString("Ident_SemiMatNr");      // Semi
                    strData[0, 2].format = Constant.FormatHLegendBlueBright;
                    strData[0, 3].value = rm.GetString("Ident_SerialNr");      // CU Serial Nr
                    strData[0, 3].format = Constant.FormatHLegendBlueBright;
                    strData[0, 4].value = rm.GetString("Ident_Info");      // ... Info
                    strData[0, 4].format = Constant.FormatHLegendBlueBright;
                    // CU Transmission
                    strData[1, 0].value = rm.GetString("Ident_Trans");     //HW Transm
                    strData[1, 0].format = Constant.FormatVLegendeBright;
                    // ECU strings are HTML-encoded so that characters such as < or & in the file
                    // show as text and do not become markup in the page.
                    strData[1, 1].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ComponentTransmissionVersion); // Transmission Version
                    strData[1, 1].format = Constant.FormatValueBright;
                    // Cells with no matching data get an empty value but keep the value format, so
                    // the grid stays a full 10 by 5.
                    strData[1, 2].value = ""; // C04/C02/C92
                    strData[1, 2].format = Constant.FormatValueBright;
                    strData[1, 3].value = ""; // Serial Nr C04/C02/C92
                    strData[1, 3].format = Constant.FormatValueBright;
                    strData[1, 4].value = "";
                    strData[1, 4].format = Constant.FormatValueBright;
                    // CU: Hardware Version
                    strData[2, 0].value = rm.GetString("Ident_HW");     //HW Version
                    strData[2, 0].format = Constant.FormatVLegendeBright;
                    strData[2, 1].value = WebUtility.HtmlEncode(dataObject.IdentificationData.HardwareInfo); // HW Version
                    strData[2, 1].format = Constant.FormatValueBright;
                    strData[2, 2].value = WebUtility.HtmlEncode(dataObject.IdentificationData.SemiFinishedNumber); // Semi
                    strData[2, 2].format = Constant.FormatValueBright;
                    strData[2, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.ECUSerialNumber); // CU Serial Nr
                    strData[2, 3].format = Constant.FormatValueBright;
                    strData[2, 4].value = "";
                    strData[2, 4].format = Constant.FormatValueBright;
                    // CU: Software Version
                    strData[3, 0].value = rm.GetString("Ident_SW");     //SW Version
                    strData[3, 0].format = Constant.FormatVLegendeBright;
                    strData[3, 1].value = WebUtility.HtmlEncode(dataObject.IdentificationData.SoftwareVersion); // SW Version
                    strData[3, 1].format = Constant.FormatValueBright;
                    strData[3, 2].value = "";   // Semi
                    strData[3, 2].format = Constant.FormatValueBright;
                    strData[3, 3].value = "";   // CU Serial Nr
                    strData[3, 3].format = Constant.FormatValueBright;
                    strData[3, 4].value = WebUtility.HtmlEncode(dataObject.IdentificationData.SoftwareInfo);
                    strData[3, 4].format = Constant.FormatValueBright;
                    // CU: Calibration Data
                    strData[4, 0].value = rm.GetString("Ident_Dataset");     //Data Set
                    strData[4, 0].format = Constant.FormatVLegendeBright;
                    strData[4, 1].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetVersion); // DSET Version
                    strData[4, 1].format = Constant.FormatValueBright;
                    strData[4, 2].value = "";   // Semi
                    strData[4, 2].format = Constant.FormatValueBright;
                    strData[4, 3].value = ""; // CU Serial Nr
                    strData[4, 3].format = Constant.FormatValueBright;
                    strData[4, 4].value = "";
                    strData[4, 4].format = Constant.FormatValueBright;
                    // Overall CU Control No.
                    strData[5, 0].value = rm.GetString("Ident_OverallControl"); //Overall No.
                    strData[5, 0].format = Constant.FormatVLegendeBright;
                    strData[5, 1].value = WebUtility.HtmlEncode(dataObject.IdentificationData.TotalControlMatNr); // Overall No.
                    strData[5, 1].format = Constant.FormatValueBright;
                    strData[5, 2].value = ""; // Semi
                    strData[5, 2].format = Constant.FormatValueBright;
                    strData[5, 3].value = ""; // CU Serial Nr
                    strData[5, 3].format = Constant.FormatValueBright;
                    strData[5, 4].value = "";
                    strData[5, 4].format = Constant.FormatValueBright;
                    // empty space
                    strData[6, 0].value = "&nbsp;";
                    strData[6, 0].format = Constant.FormatEmptyValue;
                    strData[6, 1].value = "";
                    strData[6, 1].format = Constant.FormatEmptyValue;
                    strData[6, 2].value = "";
                    strData[6, 2].format = Constant.FormatEmptyValue;
                    strData[6, 3].value = "";
                    strData[6, 3].format = Constant.FormatEmptyValue;
                    strData[6, 4].value = "";
                    strData[6, 4].format = Constant.FormatEmptyValue;
                    // empty space
                    strData[7, 0].value = "&nbsp;";
                    strData[7, 0].format = Constant.FormatEmptyValue;
                    strData[7, 1].value = "";
                    strData[7, 1].format = Constant.FormatEmptyValue;
                    strData[7, 2].value = "";
                    strData[7, 2].format = Constant.FormatEmptyValue;
                    strData[7, 3].value = "";
                    strData[7, 3].format = Constant.FormatEmptyValue;
                    strData[7, 4].value = "";
                    strData[7, 4].format = Constant.FormatEmptyValue;

                    //Dataset History
                    // Fill first row in second table
                    strData[8, 0].value = "Current Record";     // just hard coded
                    strData[8, 0].format = Constant.FormatHLegendBlueBright;
                    strData[8, 1].value = "History 1";
                    strData[8, 1].format = Constant.FormatHLegendBlueBright;
                    strData[8, 2].value = "History 2";
                    strData[8, 2].format = Constant.FormatHLegendBlueBright;
                    strData[8, 3].value = "History 3";
                    strData[8, 3].format = Constant.FormatHLegendBlueBright;
                    strData[8, 4].value = "History 4";
                    strData[8, 4].format = Constant.FormatHLegendBlueBright;
                    // Fill last row of second table
                    strData[9, 0].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetVersion);     //Current DSET Version
                    strData[9, 0].format = Constant.FormatVLegendeBright;
                    strData[9, 1].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetHistory1); // History 1
                    strData[9, 1].format = Constant.FormatValueBright;
                    strData[9, 2].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetHistory2); // History 2
                    strData[9, 2].format = Constant.FormatValueBright;
                    strData[9, 3].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetHistory3); // History 3
                    strData[9, 3].format = Constant.FormatValueBright;
                    strData[9, 4].value = WebUtility.HtmlEncode(dataObject.IdentificationData.DataSetHistory4); // History 4
                    strData[9, 4].format = Constant.FormatValueBright;
                    
                    // Generate overall HTML Code
                    strHTMLCodeContent = HTMLWriter.Table(strData, 0, 0, 100, true).ToString();
                }
                else
                {
                    // The info image marks missing data, as opposed to the attention image used
                    // when building the table fails.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"),ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
                this.objLogger.Log(ex);
                // It has the same text as the invalid-data case but uses the attention image.
                // CreatePage still writes the page and reports success.
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        #endregion PRIVATE METHODS

    }
}
