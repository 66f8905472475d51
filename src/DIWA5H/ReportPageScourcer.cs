/*
 * Produces the Scourcer report page for a DIWA5H ECU file as an HTML file on disk. CreatePage
 * drives the whole run: it builds a header that embeds a status block from
 * CreateScourcerStatusCode, fills strHTMLCodeContent through CreateScourcerContent, and then
 * writes the page. The content step turns each Scourcer message into one table row, using the
 * bullet and state helpers for image cells and resource keys derived from hex IDs for the text
 * cells. The content step catches its own errors and writes an error message into the content
 * instead. An exception elsewhere in CreatePage turns into a failed result marked as an IO error.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.HTML;

using VALLAREX.DiagnosticLayer.ECUFile;
using System.Resources;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{    
    public class ReportPageScourcer:ReportPage
    {
        /// <summary>
        /// Only the target file name is derived here. strPathHTMLImages, used for every image
        /// below, is inherited and must already be set by the base class.
        /// </summary>
        public ReportPageScourcer(string path)
        {


            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageScourcer);
        }
        /// <summary>
        /// The order matters. The header is built first because it embeds the status block. The
        /// content must be in strHTMLCodeContent before WriteHTMLPage reads it.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator(BasicApplicationLayer.Settings.ReportContentPages.Scourcer, dataObject);
                // The status block is passed into the header table, so Scourcer state and protocol
                // appear in the page header rather than in the body.
                this.strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(CreateScourcerStatusCode(dataObject));
                this.CreateScourcerContent(dataObject);
                this.WriteHTMLPage(this.strFilenamePage, this.strHTMLCodeContent, "",this.JSEndCodeForHeader);
                return new ReportPageResult() { ResultIsValid = true };
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Any exception not handled inside the content step, including one thrown while
                // the file is written, is reported as PageIOError with the exception text as the
                // message.
                return new ReportPageResult() { PageState = ReportPageState.PageIOError, Message = ex.Message.ToString(), ResultIsValid = false };
            }
        }
        /// <summary>
        /// Maps the Scourcer state to three display values: the Scourcer text, the status text and
        /// an image name. Error, Warning and OK all show "ON" with their own status text and image.
        /// Any other state shows "Not available!" and "----" and reuses the warning image. The
        /// protocol line is filled in every case.
        /// </summary>
        public string CreateScourcerStatusCode(KWP_DIWA5H_ECUFile dataObject)
        {
            string scource_Status_Text = "";
            string scource_Status_Display = "";
            string scourceStatus_Text = "";
            string strScourceStatusImage = "";
            if (dataObject.ScourcerData.ScourcerState == ScourcerState.Error)
            {
                scource_Status_Text = "ON";
                scource_Status_Display = "Scourcer-Error!";
                strScourceStatusImage = "Scourcer_NotOK.gif";
            }

            else if (dataObject.ScourcerData.ScourcerState == ScourcerState.Warning)
            {
                scource_Status_Text = "ON";
                scource_Status_Display = "Scourcer-Warning!";
                strScourceStatusImage = "Scourcer_Achtung.gif";
            }

            else if (dataObject.ScourcerData.ScourcerState == ScourcerState.OK)
            {
                scource_Status_Text = "ON";
                scource_Status_Display = "OK!";
                strScourceStatusImage = "Scourcer_OK.gif";
            }
            else
            {
                scource_Status_Text = "Not available!";
                scource_Status_Display = "----";
                strScourceStatusImage = "Scourcer_Achtung.gif";
            }

            strScourceStatusImage = Path.Combine(strPathHTMLImages, strScourceStatusImage);
            // The protocol is rendered by its enum name, even when the state falls into the "Not
            // available!" branch.
            scourceStatus_Text = dataObject.ScourcerData.CANProtocol.ToString();

            StringBuilder scourceStatusTextStringBuilder = new StringBuilder();
            scourceStatusTextStringBuilder.Append("<table>");
            scourceStatusTextStringBuilder.Append("<tr>");
            scourceStatusTextStringBuilder.Append("<td>");
            // The image sits in the first cell and the text in the third, with a spacer cell
            // between them. The three text lines are joined with br tags.
            scourceStatusTextStringBuilder.Append("<img src='File:///" + strScourceStatusImage + "' / alt=''>");
            scourceStatusTextStringBuilder.Append("</td><td>&nbsp;</td>");
            scourceStatusTextStringBuilder.Append("<td  class='comment01'>");
            scourceStatusTextStringBuilder.Append("Scourcer:" + scource_Status_Text + "<br>Status:&nbsp;&nbsp;&nbsp;" + scource_Status_Display + "<br>Protocol:&nbsp;" + scourceStatus_Text);
            scourceStatusTextStringBuilder.Append("</td>");
            scourceStatusTextStringBuilder.Append("</tr>");
            scourceStatusTextStringBuilder.Append("</table>");
            return scourceStatusTextStringBuilder.ToString();
        }
        /// <summary>
        /// Chooses one of four outputs. A table is built only when the data is valid, available and
        /// holds at least one message. Valid and available data with no messages shows
        /// Source_NoConf, and valid data that is not available shows Source_NoData. Invalid data
        /// shows Source_NoConfProt unless the protocol is P29, in which case it shows
        /// Source_NoConf.
        /// </summary>
        public void CreateScourcerContent(KWP_DIWA5H_ECUFile dataObject)
        {
            try
            {
                if (dataObject.ScourcerData.DataIsValid)
                {
                    if (dataObject.ScourcerData.DataIsAvailable)
                    {
                        if (dataObject.ScourcerData.Messages.Count > 0)
                        {
                            // Rows are laid out as follows: row 0 is left empty for the grouped
                            // header from CreateDIWAScourcerTabSpecialRow, row 1 holds the column
                            // legends, and messages start at row 2. With 3 messages the grid has 5
                            // rows, and the messages fill rows 2, 3 and 4. The 14 columns match
                            // the colspans of the grouped header, 1+2+4+7.
                            HtmlTabField[,] TempHTMLScourcerTab = new HtmlTabField[dataObject.ScourcerData.Messages.Count + 2, 14];

                            // Columns 3 and 7 share the legend RCV. Column 3 shows the
                            // direct-received flag and column 7 the optional-received flag.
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

                            // The counter lives outside the delegate so each invocation writes the
                            // next row and then advances it. It must start at 2 to skip the
                            // reserved and legend rows.
                            int iRowCoutner = 2;
                            dataObject.ScourcerData.Messages.ForEach(delegate(ScourcerDataValue ScourcerMessage)
                            {
                                // Text keys are a prefix plus the ID in at least two uppercase hex
                                // digits. For example, IDKey 0x1A yields CANMessage1A for the
                                // short name and CANDesc1A for the long name. All source address
                                // columns share the CANSource prefix, so the same address always
                                // gets the same label.
                                string strMessageKey = "CANMessage" + ScourcerMessage.IDKey.ToString("X2");
                                string strMessageDescKey = "CANDesc" + ScourcerMessage.IDKey.ToString("X2");
                                string strSourceDataSetKey = "CANSource" + ScourcerMessage.SrcAdressDataSet.ToString("X2");
                                string strSourceAdressId1Key = "CANSource" + ScourcerMessage.SrcAddressId1.ToString("X2");
                                string strSourceAdressId2Key = "CANSource" + ScourcerMessage.SrcAddressId2.ToString("X2");
                                string strSourceAdressId3Key = "CANSource" + ScourcerMessage.SrcAddressId3.ToString("X2");

                                TempHTMLScourcerTab[iRowCoutner, 0].value = GetScourcerMessageState(ScourcerMessage.MessageState);
                                TempHTMLScourcerTab[iRowCoutner, 1].value = rm.GetString(strMessageDescKey);
                                TempHTMLScourcerTab[iRowCoutner, 2].value = rm.GetString(strMessageKey);
                                TempHTMLScourcerTab[iRowCoutner, 3].value = GetBullet(ScourcerMessage.MessageDirectReceived);
                                // The dataset address appears three ways: hex with an h suffix,
                                // decimal, and as text. A value of 23 shows as "17h", "23" and the
                                // text for key CANSource17.
                                TempHTMLScourcerTab[iRowCoutner, 4].value = ScourcerMessage.SrcAdressDataSet.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 5].value = ScourcerMessage.SrcAdressDataSet.ToString();
                                TempHTMLScourcerTab[iRowCoutner, 6].value = rm.GetString(strSourceDataSetKey);
                                TempHTMLScourcerTab[iRowCoutner, 7].value = GetBullet(ScourcerMessage.MessageOptionalReceived);
                                TempHTMLScourcerTab[iRowCoutner, 8].value = ScourcerMessage.SrcAddressId1.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 9].value = rm.GetString(strSourceAdressId1Key);
                                TempHTMLScourcerTab[iRowCoutner, 10].value = ScourcerMessage.SrcAddressId2.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 11].value = rm.GetString(strSourceAdressId2Key);
                                TempHTMLScourcerTab[iRowCoutner, 12].value = ScourcerMessage.SrcAddressId3.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 13].value = rm.GetString(strSourceAdressId3Key);

                                // Columns holding images, flags or numbers are centred after the
                                // shared value format is assigned. Text columns keep that format
                                // unchanged.
                                TempHTMLScourcerTab[iRowCoutner, 0].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 0].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 1].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 2].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 3].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 3].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 4].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 4].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 5].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 5].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 6].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 7].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 7].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 8].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 8].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 9].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 10].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 10].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 11].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 12].format = Constant.FormatValueBright;
                                TempHTMLScourcerTab[iRowCoutner, 12].format.align = Alignment.center;
                                TempHTMLScourcerTab[iRowCoutner, 13].format = Constant.FormatValueBright;
                                iRowCoutner++;
                            });
                            // Passes the grouped header as a special row so it is rendered into
                            // the empty row 0 above the legends.
                            this.strHTMLCodeContent = HTMLWriter.Table(TempHTMLScourcerTab, 0, 0, 100, true, 80, 1, -1, -1, CreateDIWAScourcerTabSpecialRow()).ToString();
                        }
                        else this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConf"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standard).ToString();
                    }
                    else this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standard).ToString();
                }
                else
                {
                    // For invalid data, the message depends on whether the protocol is P29, so a
                    // protocol mismatch is reported differently from a missing configuration.
                    if (dataObject.ScourcerData.CANProtocol != CANProtocol.P29) this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConfProt"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standard).ToString();
                    else this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConf"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.standard).ToString();

                }

            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // A failure while building the content does not fail the page. The content is
                // replaced with the ErrorStatusEvaluation message and the attention image, and the
                // page is still written.
                this.strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString(@"ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.standard).ToString();
            }
        }
        /// <summary>
        /// Returns a single raw row of HTML cells placed at table row 0. It groups the 14 columns
        /// into Status (1), CAN Message (2), ECU Configuration (4) and Additional BUS Addresses
        /// (7). If columns are added or moved in CreateScourcerContent, these colspans must still
        /// add up to the column count.
        /// </summary>
        private HtmlTabSpecialRow[] CreateDIWAScourcerTabSpecialRow()
        {
            HtmlTabSpecialRow[] strHTMLScourcerTabSpecial = new HtmlTabSpecialRow[1];

            // The class attribute is quoted by concatenating the quote character, which produces
            // CLASS="TabBorder5" in the output.
            string strEntryHeads = "<TD colspan=1 ALIGN=left VALIGN=middle CLASS=" + '"' + "TabBorder5" + '"' + ">Status</TD>";
            strEntryHeads += "<TD colspan=2 ALIGN=left VALIGN=middle CLASS=" + '"' + "TabBorder5" + '"' + ">CAN Message</TD>";
            strEntryHeads += "<TD colspan=4 ALIGN=left VALIGN=middle CLASS=" + '"' + "TabBorder5" + '"' + ">ECU Configuration</TD>";
            strEntryHeads += "<TD colspan=7 ALIGN=left VALIGN=middle CLASS=" + '"' + "TabBorder5" + '"' + ">Additional BUS Addresses</TD>";


            strHTMLScourcerTabSpecial[0].row = 0;
            strHTMLScourcerTabSpecial[0].rowcode = strEntryHeads;

            return strHTMLScourcerTabSpecial;
        }
        /// <summary>
        /// Returns an img tag as cell content. OK maps to the OK image, Mix to the mixed image, and
        /// every other state to the not-OK image. All three tags are built on each call, even
        /// though only one is returned.
        /// </summary>
        private string GetScourcerMessageState(ScourcerMessageState TheState)
        {
            
            string strMixImg = Path.Combine(strPathHTMLImages, "Scourcer_State_Mix.gif");
            string strOkImg = Path.Combine(strPathHTMLImages, "Scourcer_State_OK.gif");
            string strNotOkImg = Path.Combine(strPathHTMLImages, "Scourcer_State_NotOK.gif");

            strMixImg = "<img src='File:///" + strMixImg + "' alt='img1' />"; 
            strOkImg = "<img src='File:///" + strOkImg + "' alt='img1' />"; 
            strNotOkImg = "<img src='File:///" + strNotOkImg + "' alt='img1' />"; 


            if (TheState == ScourcerMessageState.OK) return strOkImg;
            else if (TheState == ScourcerMessageState.Mix) return strMixImg;

            else return strNotOkImg;
        }
        /// <summary>
        /// Used for both received columns, so despite the parameter name it renders any flag: true
        /// gives the filled bullet and false the hollow one. The two images also differ in alt
        /// text, img1 and img0.
        /// </summary>
        private string GetBullet(bool directReceived)
        {
            string strBulletFilledImg = Path.Combine(strPathHTMLImages, "BulletFilled.gif");
            string strBulletHollowImg = Path.Combine(strPathHTMLImages, "BulletHollow.gif");

            strBulletFilledImg = "<img src='File:///" + strBulletFilledImg + "' alt='img1' />";
            strBulletHollowImg = "<img src='File:///" + strBulletHollowImg + "' alt='img0' />";

            if (directReceived) return strBulletFilledImg;
            else return strBulletHollowImg;
        }
    }
}
