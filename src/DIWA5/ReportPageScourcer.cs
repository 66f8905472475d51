/*
 * Builds the HTML page that reports a control unit's CAN message sources. CreatePage first asks
 * CreateScourcerStatusCode for a small status block (image, state text, protocol) and passes it to
 * the page header generator. It then has CreateScourcerContent fill the inherited
 * strHTMLCodeContent field with either a per-message table or a single info message, and finally
 * calls WriteHTMLPage with the page file name set in the constructor. The content table is a
 * 14-column grid whose rows are filled through GetScourcerMessageState, GetBullet and resource
 * lookups in rm, with a column-group row from CreateDIWAScourcerTabSpecialRow above the titles.
 * Because the content passes through a shared field, CreateScourcerContent has to run before
 * WriteHTMLPage reads it.
 */
using System;
using System.Text;
using System.IO;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    /// <summary>
    /// Renders the source page for one KWP_DIWA5_ECUFile; an instance keeps the target file name
    /// and the HTML fragments built for it between the steps of CreatePage.
    /// </summary>
    public class ReportPageScourcer : ReportPage
    {
                    #region "COnstructors"
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">Report pathname</param>
        public ReportPageScourcer(string path)
        {
            // The path is stored as given; Path.Combine throws on a null path, so a null path
            // fails in the constructor rather than when the page is written.
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageScourcer);
        }

        #endregion
                    #region "Create content"
        /// <summary>
        /// Create complete page 
        /// </summary>
        /// <param name="dataObject">Data</param>
        /// <returns>State and error message</returns>
        public ReportPageResult CreatePage(KWP_DIWA5_ECUFile dataObject)
        {
            // An exception from the header, the status block or the file write lands in the catch
            // below; errors inside the table building are caught in CreateScourcerContent itself
            // and turned into a message there.
            try
            {
                //Header
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Page14, dataObject);

                // The header is built first and embeds the status block, so image, state and
                // protocol appear at the top whatever the content part ends up showing.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(CreateScourcerStatusCode(dataObject.ScourcerData));

                //Content
                CreateScourcerContent(dataObject.ScourcerData);

                //Create complete page
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                //Resturn true
                ReportPageResult result = new ReportPageResult();
                // Success only sets ResultIsValid; PageState and Message keep whatever the
                // ReportPageResult constructor gives them.
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);

                //Return
                ReportPageResult result = new ReportPageResult();
                // Every failure is reported as PageIOError, even one raised while building the
                // header, with the exception text passed back as the message.
                result.PageState = ReportPageState.PageIOError;
                result.Message = ex.Message.ToString();
                result.ResultIsValid = false;
                return result;
            }
        }
        /// <summary>
        /// Create scourcer status code
        /// </summary>
        /// <param name="dataObject">Data object</param>
        /// <returns>HTML code</returns>
        public string CreateScourcerStatusCode(KWP_DIWA5_ECUScourcerDataField dataObject)
        {
            //Scourcer state
            string type = "";
            string state = "";
            string arbitration = "";            
            string fileScourcer = "";
            // Maps the source state to three display strings. For example, Warning gives type ON,
            // the text Scourcer-Warning! and the warning image. Any state other than Error,
            // Warning or Ok falls into the last branch, which shows Not available! and reuses that
            // same warning image.
            if (dataObject.ScourcerState == ScourcerState.Error)
            {
                type = "ON";
                state = "Scourcer-Error!";
                fileScourcer = "Scourcer_NotOK.gif";
            }
            else if (dataObject.ScourcerState == ScourcerState.Warning)
            {
                type = "ON";
                state = "Scourcer-Warning!";
                fileScourcer = "Scourcer_Achtung.gif";
            }
            else if (dataObject.ScourcerState == ScourcerState.Ok)
            {
                type = "ON";
                state = "OK!";
                fileScourcer = "Scourcer_OK.gif";
            }
            else
            {
                type = "Not available!";
                state = "----";
                fileScourcer = "Scourcer_Achtung.gif";
            }
            fileScourcer = Path.Combine(strPathHTMLImages, fileScourcer);
            // The protocol is shown by its enum member name, so renaming a CANProtocol member
            // changes the text on the page.
            arbitration = dataObject.CANProtocol.ToString();
            
            //Write HTML code
            StringBuilder code = new StringBuilder();
            // A one-row table: the state image, a spacer cell, then three lines of text in the
            // comment01 style.
            code.Append("<table>");
            code.Append("<tr>");
            code.Append("<td>");
            code.Append("<img src='File:///" + fileScourcer + "' / alt=''>");
            code.Append("</td><td>&nbsp;</td>");
            code.Append("<td  class='comment01'>");
            code.Append("Scourcer:" + type + "<br>Status:&nbsp;&nbsp;&nbsp;" + state + "<br>Protocol:&nbsp;" + arbitration);
            code.Append("</td>");
            code.Append("</tr>");
            code.Append("</table>");
            return code.ToString();
        }
        /// <summary>
        /// Create Scourcer content
        /// </summary>
        /// <param name="dataObject">Data object</param>                
        public void CreateScourcerContent(KWP_DIWA5_ECUScourcerDataField dataObject)
        {            
            // Exactly one fragment ends up in strHTMLCodeContent. Invalid data give a
            // protocol-dependent message, and valid data that are not available give
            // Source_NoData. Available data without messages give Source_NoConf, and only a
            // non-empty message list produces the table.
            try
            {
                //Data valid?
                if (((ECUField)dataObject).DataIsValid)
                {
                    //Available?
                    if (dataObject.DataIsAvailable)
                    {
                        //Contains code?
                        if (dataObject.Messages.Count > 0)
                        {
                            //Create tabelle
                            HtmlTabField[,] TempHTMLScourcerTab = new HtmlTabField[dataObject.Messages.Count + 2, 14];
                            // Stands in for any cell still null after its row is filled. The grid
                            // has Count + 2 rows because row 0 is never written here and row 1
                            // holds the column titles, so for example 3 messages need 5 rows.
                            string IdUnknown = "???";

                            //First line
                            TempHTMLScourcerTab[1, 0].value = "Status";
                            TempHTMLScourcerTab[1, 1].value = "Long Name";
                            TempHTMLScourcerTab[1, 2].value = "Short Name";
                            TempHTMLScourcerTab[1, 3].value = "RCV";
                            TempHTMLScourcerTab[1, 4].value = "ID Hex";
                            TempHTMLScourcerTab[1, 5].value = "ID Dez";

                            // Columns 6 to 13 hold addresses: the data-set address name, its
                            // optional-receive bullet, then a hex ID and a name for each of Id1 to
                            // Id3. The titles use the same column indexes that the row lambda
                            // fills below.
                            TempHTMLScourcerTab[1, 6].value = "Source Address Dataset";
                            TempHTMLScourcerTab[1, 7].value = "RCV";
                            TempHTMLScourcerTab[1, 8].value = "ID";

                            TempHTMLScourcerTab[1, 9].value = "Source Address #1";
                            TempHTMLScourcerTab[1, 10].value = "ID";

                            TempHTMLScourcerTab[1, 11].value = "Source Address #2";
                            TempHTMLScourcerTab[1, 12].value = "ID ";

                            TempHTMLScourcerTab[1, 13].value = "Source Address #3";


                            // Every title cell gets the same legend format, set cell by cell.
                            // Adding a column therefore means adding a title, a format and a value
                            // line, and widening the grid and the group row.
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


                            //Zeile 
                            int iRowCoutner = 2;

                            // ForEach runs the lambda once per message in list order. The captured
                            // iRowCoutner is shared across those calls, so the n-th message,
                            // counting from 0, lands in row n + 2.
                            dataObject.Messages.ForEach((ScourcerMessage) =>
                            {
                                // Resource keys use two-digit uppercase hex: IDKey 10 gives
                                // CANMessage0A and CANDesc0A, and a source address of 26 gives
                                // CANSource1A. When rm has no text for a key, GetString yields
                                // null and the loop below shows ??? instead.
                                string srcCANMessage = "CANMessage" + ScourcerMessage.IDKey.ToString("X2");
                                string srcCANDesc = "CANDesc" + ScourcerMessage.IDKey.ToString("X2");                              
                                string srcCANSource = "CANSource" + ScourcerMessage.SrcAdressDataSet.ToString("X2");
                                string srcCANSourceID1 = "CANSource" + ScourcerMessage.SrcAddressId1.ToString("X2");
                                string srcCANSourceID2 = "CANSource" + ScourcerMessage.SrcAddressId2.ToString("X2");
                                string srcCANSourceID3 = "CANSource" + ScourcerMessage.SrcAddressId3.ToString("X2");

                                // The status column holds an image tag for the message state
                                // rather than text.
                                TempHTMLScourcerTab[iRowCoutner, 0].value = GetScourcerMessageState(ScourcerMessage.MessageState);
                                TempHTMLScourcerTab[iRowCoutner, 1].value = rm.GetString(srcCANDesc);
                                TempHTMLScourcerTab[iRowCoutner, 2].value = rm.GetString(srcCANMessage);
                                // Column 3 shows whether the message was received directly and
                                // column 7 whether it was received optionally, each as a filled or
                                // hollow bullet image.
                                TempHTMLScourcerTab[iRowCoutner, 3].value = GetBullet(ScourcerMessage.MessageDirectReceived);
                                // The data-set address is shown twice, as hex with an h suffix and
                                // as decimal; for example, 26 shows as 1Ah and 26.
                                TempHTMLScourcerTab[iRowCoutner, 4].value = ScourcerMessage.SrcAdressDataSet.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 5].value = ScourcerMessage.SrcAdressDataSet.ToString();
                                TempHTMLScourcerTab[iRowCoutner, 6].value = rm.GetString(srcCANSource);
                                TempHTMLScourcerTab[iRowCoutner, 7].value = GetBullet(ScourcerMessage.MessageOptionalReceived);
                                TempHTMLScourcerTab[iRowCoutner, 8].value = ScourcerMessage.SrcAddressId1.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 9].value = rm.GetString(srcCANSourceID1);

                                TempHTMLScourcerTab[iRowCoutner, 10].value = ScourcerMessage.SrcAddressId2.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 11].value = rm.GetString(srcCANSourceID2);

                                TempHTMLScourcerTab[iRowCoutner, 12].value = ScourcerMessage.SrcAddressId3.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 13].value = rm.GetString(srcCANSourceID3);


                                // Covers all 14 columns through GetLength(1) and assigns the plain
                                // value format to each cell. This replaces the whole format, so
                                // any per-cell alignment has to be set after the loop, as the
                                // lines below do.
                                for (int i = 0; i < TempHTMLScourcerTab.GetLength(1); i++)
                                {
                                    TempHTMLScourcerTab[iRowCoutner, i].format = Constant.FormatValueBright;

                                    // A cell left null, typically a name whose resource key is
                                    // missing, gets the ??? placeholder instead.
                                    if (TempHTMLScourcerTab[iRowCoutner, i].value == null)
                                    {
                                        TempHTMLScourcerTab[iRowCoutner, i].value = IdUnknown;
                                    }
                                }

                                // The status, both bullet columns and every ID column (hex and
                                // decimal) are centered; the name columns keep the alignment of
                                // FormatValueBright.
                                TempHTMLScourcerTab[iRowCoutner, 0].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 3].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 4].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 5].format.align = Alignment.Center;

                                TempHTMLScourcerTab[iRowCoutner, 7].format.align = Alignment.Center;
                                TempHTMLScourcerTab[iRowCoutner, 8].format.align = Alignment.Center;

                                TempHTMLScourcerTab[iRowCoutner, 10].format.align = Alignment.Center;

                                TempHTMLScourcerTab[iRowCoutner, 12].format.align = Alignment.Center;

                                // Incrementing inside the lambda is what moves the next message to
                                // the next row.
                                iRowCoutner++;
                            });
                            

                            //Create table
                            strHTMLCodeContent = HTMLWriter.Table(TempHTMLScourcerTab, 0, 0, 100, true, 80, 1, -1, -1, CreateDIWAScourcerTabSpecialRow()).ToString();
                        }
                        else
                            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConf"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.none).ToString();
                    }
                    else
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoData"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.none).ToString();
                }
                else
                {
                    // Invalid data give Source_NoConfProt for every protocol except PQ31, which
                    // gets the same Source_NoConf text as an empty message list.
                    if (dataObject.CANProtocol != CANProtocol.PQ31)
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConfProt"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.none).ToString();
                    else                        
                        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Source_NoConf"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.none).ToString();
                }
            }
            catch (Exception ex)
            {
                // A failure while building the table is logged and replaced by an attention-image
                // message. CreatePage then still writes a page and reports success.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.none).ToString();
            }

        }
        /// <summary>
        /// Create the special row under the pagenavigation code
        /// </summary>
        /// <returns>Array of rows</returns>
        private HtmlTabSpecialRow[] CreateDIWAScourcerTabSpecialRow()
        {
            HtmlTabSpecialRow[] Rows;

            // Group row above the titles. Its colspans 1 + 2 + 4 + 7 add up to the grid's 14
            // columns: Status over column 0, CAN Message over 1–2, ECU Configuration over 3–6 and
            // Additional BUS Addresses over 7–13. Changing the column count means keeping this sum
            // equal to it.
            string strLine1 = "";
            strLine1 += "<TD colspan=1 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">Status</TD>";
            strLine1 += "<TD colspan=2 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">CAN Message</TD>";
            strLine1 += "<TD colspan=4 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">ECU Configuration</TD>";
            strLine1 += "<TD colspan=7 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">Additional BUS Addresses</TD>";
           
            Rows = new HtmlTabSpecialRow[1];
            // Index 0 matches the grid row that CreateScourcerContent leaves unwritten; the titles
            // sit in row 1.
            Rows[0].row = 0;
            Rows[0].rowcode = strLine1;
            
            return Rows;
        }
        /// <summary>
        /// Image code for a message state
        /// </summary>
        /// <param name="TheState">Message state</param>
        /// <returns>HTML image code</returns>
        private string GetScourcerMessageState(ScourcerMessageState TheState)
        {
            // All three image tags are built on each call and then one is returned, so each call
            // makes a fresh string.
            string ImgYellow = Path.Combine(strPathHTMLImages, "Scourcer_State_Mix.gif");
            string ImgGreen = Path.Combine(strPathHTMLImages, "Scourcer_State_OK.gif");
            string ImgRed = Path.Combine(strPathHTMLImages, "Scourcer_State_NotOK.gif");

            ImgYellow = ("<img src='File:///" + ImgYellow + "' alt='img1' />");
            ImgGreen = ("<img src='File:///" + ImgGreen + "' alt='img1' />");
            ImgRed = ("<img src='File:///" + ImgRed + "' alt='img1' />");

           
            // Ok maps to the green image and Mix to the yellow one; every other state value maps
            // to red.
            if (TheState == ScourcerMessageState.Ok)
                return ImgGreen;
            else if (TheState == ScourcerMessageState.Mix)
                return ImgYellow;
            else
                return ImgRed;
        }
        /// <summary>
        /// Bullet image code
        /// </summary>
        /// <param name="directReceived">Filled bullet if set</param>
        /// <returns>HTML image code</returns>
        private string GetBullet(bool directReceived)
        {
            // Both tags are built and the flag picks one; their alt texts differ, img1 for filled
            // and img0 for hollow.
            string BulletFillesImage = Path.Combine(strPathHTMLImages, "BulletFilled.gif");
            string BulletHollowImage = Path.Combine(strPathHTMLImages, "BulletHollow.gif");

            BulletFillesImage = ("<img src='File:///" + BulletFillesImage + "' alt='img1' />");
            BulletHollowImage = ("<img src='File:///" + BulletHollowImage + "' alt='img0' />");
            
            if(directReceived)
                return BulletFillesImage;
            else
                return BulletHollowImage;
        }
        #endregion
    }
}
