using System;
using System.Resources;
using System.Text;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    public class ReportPageScourcer : ReportPage
    {
        #region Construction

        /// <summary>
        /// constructor to create a report page object
        /// </summary>
        public ReportPageScourcer(string path)
        {
            // The page file name is derived from this folder with Path.Combine, which throws
            // ArgumentNullException if the path is null.
            strPathHTMLReport = path;
            strFilenamePage = (System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageScourcer));
        }

        #endregion

        #region Function

        /// <summary>
        /// creates the page with all its content based on the And File content
        /// </summary>
        /// <param name="dataObject">DIWA3 ECU file content</param>
        /// <returns>indication of successful creation</returns>
        public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // A new header generator is stored in the inherited objPageHeaderGen field on
                // every call, and the status block built by CreateScourcerStatusCode becomes part
                // of the header HTML.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Scourcer, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(CreateScourcerStatusCode(dataObject));
                // This must run before WriteHTMLPage, which is given strHTMLCodeContent.
                // CreateScourcerContent catches its own exceptions and stores an error message
                // instead, so a failure there still produces a written page.
                CreateScourcerContent(dataObject);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);
                // Success is reported only after the write returned; PageState keeps its default
                // value here.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;

            }
            catch (Exception ex)
            {
                // Exceptions from header generation or from writing end here. They are logged and
                // reported as PageIOError with the exception text and ResultIsValid set to false.
                objLogger.Log(ex);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// creates the scourcer state code header HTML Code
        /// </summary>
        /// <param name="dataObject">DIWA3 ECU file content</param>
        /// <return>string</return>
        public string CreateScourcerStatusCode(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Flag text, status text and image are chosen from the Scourcer state. Any state other
            // than the three handled values shows "Not available!" and "----" and reuses the
            // warning image. Example: StateEinAchtungMeldung gives "Scourcer:ON", "Status:
            // Scourcer-Warning!" and Scourcer_Achtung.gif.
            string strFlag;
            string strStatus;
            string strProtocol;
            string FileName;
            if(dataObject.ScourcerData.ScourcerState == ScourcerState.StateEinNichtOKMeldung)
            {
                strFlag = "ON";
                strStatus = "Scourcer-Error!";
                FileName = "Scourcer_NotOK.gif";
            }
            else if(dataObject.ScourcerData.ScourcerState == ScourcerState.StateEinAchtungMeldung)
            {
                strFlag = "ON";
                strStatus = "Scourcer-Warning!";
                FileName = "Scourcer_Achtung.gif";
            }
            else if(dataObject.ScourcerData.ScourcerState == ScourcerState.StateEinOKMeldung)
            {
                strFlag = "ON";
                strStatus = "OK!";
                FileName = "Scourcer_OK.gif";
            }
            else
            {
                strFlag = "Not available!";
                strStatus = "----";
                FileName = "Scourcer_Achtung.gif";
            }
            FileName = System.IO.Path.Combine(strPathHTMLImages, FileName);
            // The protocol is shown by its enum name, so CANProtocol.UNKNOWN appears as "UNKNOWN".
            strProtocol = dataObject.ScourcerData.CANProtocol.ToString();
            // Builds a one-row table with three cells: the image, a spacer cell, and the three
            // text lines separated by <br>.
            StringBuilder strbCode = new StringBuilder();
            strbCode.Append("<table>");
            strbCode.Append("<tr>");
            strbCode.Append("<td>");
            strbCode.Append("<img src='File:///" + FileName + "' / alt=''>");
            strbCode.Append("</td><td>&nbsp;</td>");
            strbCode.Append("<td  class='comment01'>");
            strbCode.Append("Scourcer:" + strFlag + "<br>Status:&nbsp;&nbsp;&nbsp;" + strStatus + "<br>Protocol:&nbsp;" + strProtocol);
            strbCode.Append("</td>");
            strbCode.Append("</tr>");
            strbCode.Append("</table>");
            return strbCode.ToString();
        }
        /// <summary>
        /// creates the scourcer page reference message table
        /// </summary>
        /// <param name="dataObject">DIWA3 ECU file content</param>
        public void CreateScourcerContent(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                // Three nested checks pick the output. Valid, available and non-empty data yields
                // the table. Valid and available data with no messages yields Source_NoConf, and
                // valid data that is not available yields Source_NoData. Invalid data yields
                // Source_NoConfProt when the protocol is known, else Source_NoConf.
                if (dataObject.ScourcerData.DataIsValid)
                {
                    if (dataObject.ScourcerData.DataIsAvailable)
                    {
                        if (dataObject.ScourcerData.Messages.Count > 0)
                        {
                            // Row 0 stays empty for the group heading row from
                            // CreateDIWAScourcerTabSpecialRow, row 1 holds the column titles, and
                            // each message takes one row from index 2 on. Example: 3 messages give
                            // a 5 x 14 grid. The 14 columns must match the colspans of that
                            // special row.
                            HtmlTabField[,] TempHTMLScourcerTab = new HtmlTabField[dataObject.ScourcerData.Messages.Count + 2, 14];
                            TempHTMLScourcerTab[1, 0].value = "Status";
                            TempHTMLScourcerTab[1, 1].value = "Long Name";
                            TempHTMLScourcerTab[1, 2].value = "Short Name";
                            TempHTMLScourcerTab[1, 3].value = "RCV";
                            TempHTMLScourcerTab[1, 4].value = "ID Hex";
                            TempHTMLScourcerTab[1, 5].value = "ID Dez";
                            TempHTMLScourcerTab[1, 6].value = "Source Address Dataset";
                            TempHTMLScourcerTab[1, 7].value = "RCV";
                            TempHTMLScourcerTab[1, 8].value = "ID";
                            TempHTMLScourcerTab[1, 9].value = "Source Address #1";
                            TempHTMLScourcerTab[1, 10].value = "ID";
                            TempHTMLScourcerTab[1, 11].value = "Source Address #2";
                            TempHTMLScourcerTab[1, 12].value = "ID ";
                            TempHTMLScourcerTab[1, 13].value = "Source Address #3";

                            // The title cells get the header style; the message cells below use
                            // FormatValueBright.
                            TempHTMLScourcerTab[1, 0].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 1].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 2].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 3].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 4].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 5].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 6].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 7].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 8].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 9].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 10].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 11].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 12].format = Constant.FormatHLegendBlueBright;
                            TempHTMLScourcerTab[1, 13].format = Constant.FormatHLegendBlueBright;

                            // Next free data row. The anonymous delegate captures and increments
                            // it, so the rows follow the order of the Messages list.
                            int iRowCoutner = 2;

                            dataObject.ScourcerData.Messages.ForEach(delegate(ScourcerDataValue ScourcerMessage)
                            {
                                // Keys end with the ID as uppercase hex of at least two digits,
                                // e.g. IDKey 0x1A gives "CANMessage1A" and "CANDesc1A".
                                string strCanNameKey = "CANMessage" + ScourcerMessage.IDKey.ToString("X2");
                                string strCanDescKey = "CANDesc" + ScourcerMessage.IDKey.ToString("X2");
                                // The dataset source and the three additional source addresses
                                // share the "CANSource" key prefix, so one set of name texts
                                // serves all four name columns.
                                string strCanSourceKey = "CANSource" + ScourcerMessage.SrcAdressDataSet.ToString("X2");
                                string strCanSource1Key = "CANSource" + ScourcerMessage.SrcAddressId1.ToString("X2");
                                string strCanSource2Key = "CANSource" + ScourcerMessage.SrcAddressId2.ToString("X2");
                                string strCanSource3Key = "CANSource" + ScourcerMessage.SrcAddressId3.ToString("X2");

                                // Column 0 is an image tag from GetScourcerMessageState. Column 1
                                // shows the description text and column 2 the name text.
                                TempHTMLScourcerTab[iRowCoutner, 0].value = GetScourcerMessageState(ScourcerMessage.MessageState);
                                TempHTMLScourcerTab[iRowCoutner, 1].value = rm.GetString(strCanDescKey);
                                TempHTMLScourcerTab[iRowCoutner, 2].value = rm.GetString(strCanNameKey);

                                // Columns 3 to 6 describe the dataset source: a filled or hollow
                                // bullet for MessageDirectReceived, the address in hex with an "h"
                                // suffix, the same address in decimal, and its looked-up name.
                                // Example: SrcAdressDataSet 26 shows "1Ah" and "26".
                                TempHTMLScourcerTab[iRowCoutner, 3].value = GetBullet(ScourcerMessage.MessageDirectReceived);
                                TempHTMLScourcerTab[iRowCoutner, 4].value = ScourcerMessage.SrcAdressDataSet.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 5].value = ScourcerMessage.SrcAdressDataSet.ToString();
                                TempHTMLScourcerTab[iRowCoutner, 6].value = rm.GetString(strCanSourceKey);

                                // Columns 7 to 13 hold a bullet for MessageOptionalReceived, then
                                // the hex value and looked-up name of each of the three additional
                                // source addresses.
                                TempHTMLScourcerTab[iRowCoutner, 7].value = GetBullet(ScourcerMessage.MessageOptionalReceived);
                                TempHTMLScourcerTab[iRowCoutner, 8].value = ScourcerMessage.SrcAddressId1.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 9].value = rm.GetString(strCanSource1Key);

                                TempHTMLScourcerTab[iRowCoutner, 10].value = ScourcerMessage.SrcAddressId2.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 11].value = rm.GetString(strCanSource2Key);

                                TempHTMLScourcerTab[iRowCoutner, 12].value = ScourcerMessage.SrcAddressId3.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 13].value = rm.GetString(strCanSource3Key);

                                // Each cell gets its style before its alignment, because assigning
                                // format afterwards would replace the alignment just set. Images,
                                // bullets and numbers are centered; text columns keep the style's
                                // own alignment.
                                TempHTMLScourcerTab[iRowCoutner, 0].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 0].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 1].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 2].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 3].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 3].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 4].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 4].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 5].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 5].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 6].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 7].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 7].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 8].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 8].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 9].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 10].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 10].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 11].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 12].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 12].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 13].format = Constant.FormatValueBright;
                                iRowCoutner++;
                            });

                            // The special row list is passed along so the group heading defined
                            // for row index 0 is included in the table.
                            strHTMLCodeContent = HTMLWriter.Table(TempHTMLScourcerTab, 0, 0, 100, true, 80, 1, -1, -1, CreateDIWAScourcerTabSpecialRow()).ToString();
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConf"),
                                ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                    }
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoData"),
                            ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                }
                else
                {
                    if (dataObject.ScourcerData.CANProtocol != CANProtocol.UNKNOWN)
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConfProt"),
                            ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConf"),
                            ResourceReportFilenames.FilenameImageInfo, HtmlStyle.Default).ToString();
                    
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and strHTMLCodeContent becomes the ErrorStatusEvaluation
                // message with the attention image. The exception is not rethrown, so CreatePage
                // still writes the page.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"),
                            ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Default).ToString();
                return;
            }
        }
        /// <summary>
        /// create the special scourcer header tab1 row
        /// </summary>
        /// <returns>HtmlTabSpecialRow[]</returns>
        private HtmlTabSpecialRow[] CreateDIWAScourcerTabSpecialRow ()
        {
            // Builds one extra row grouping the 14 columns. Status spans column 0, CAN Message
            // columns 1–2, ECU Configuration columns 3–6 and Additional BUS Addresses columns
            // 7–13. The colspans add up to 14, matching the grid width in CreateScourcerContent.
            HtmlTabSpecialRow[] objSpecialRows = new HtmlTabSpecialRow[1];

            string strRow = "<TD colspan=1 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">Status</TD>";
            strRow += "<TD colspan=2 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">CAN Message</TD>";
            strRow += "<TD colspan=4 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">ECU Configuration</TD>";
            strRow += "<TD colspan=7 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">Additional BUS Addresses</TD>";
            // Targets grid row 0, which CreateScourcerContent leaves unfilled.
            objSpecialRows[0].row = 0;
            objSpecialRows[0].rowcode = strRow;
            return objSpecialRows;
        }

        /// <summary>
        /// returns the Scourcer Message state HTML Image Tag
        /// </summary>
        /// <param name="TheState">ScourcerMessageState</param>
        /// <returns>string</returns>
        private string GetScourcerMessageState(ScourcerMessageState TheState)
        {
            // All three tags are built on every call and one is returned: OK gives the OK image,
            // Mixed gives the mixed image, and any other state gives the not-OK image.
            string img1 = System.IO.Path.Combine(strPathHTMLImages, "Scourcer_State_Mix.gif");
            string img2 = System.IO.Path.Combine(strPathHTMLImages, "Scourcer_State_OK.gif");
            string img3 = System.IO.Path.Combine(strPathHTMLImages, "Scourcer_State_NotOK.gif");
            img1 = "<img src='File:///" + img1 + "' alt='img1' />";
            img2 = "<img src='File:///" + img2 + "' alt='img1' />";
            img3 = "<img src='File:///" + img3 + "' alt='img1' />";
            if (TheState == ScourcerMessageState.OK)
                return img2;
            else if (TheState == ScourcerMessageState.Mixed)
                return img1;
            else
                return img3;
        }

        /// <summary>
        /// returns the HTML img tag for a "Directly Received" bullet
        /// </summary>
        /// <param name="directReceived">true if a bullet has to been shown</param>
        /// <returns>string</returns>
        private string GetBullet(bool directReceived)
        {
            // true gives the filled bullet and false the hollow one. CreateScourcerContent uses
            // this for both the direct and the optional receive flags.
            string bullet1 = System.IO.Path.Combine(strPathHTMLImages, "BulletFilled.gif");
            string bullet2 = System.IO.Path.Combine(strPathHTMLImages, "BulletHollow.gif");
            bullet1 = "<img src='File:///" + bullet1 + "' alt='img1' />";
            bullet2 = "<img src='File:///" + bullet2 + "' alt='img0' />";
            if (directReceived)
                return bullet1;
            else
                return bullet2;
        }
        #endregion

    }
}
