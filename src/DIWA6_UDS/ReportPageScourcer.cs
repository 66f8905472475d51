using System;
using System.Data;
using System.Text;
using System.Resources;
using System.IO;

using VALLAREX.ReportingFramework.Pages;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.Localization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// class created in the frame of Reporting Framework V3.5.0 in order to create the
    /// HTML page of scourcer configuration dynamically
    /// </summary>
    public class ReportPageScourcer : ReportPage
    {

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="path"> path to create the file</param>
        public ReportPageScourcer(string path)
        {
            // The target file is the scourcer page file name placed in the given report folder;
            // CreatePage writes to it later.
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageScourcer);
        }


        /// <summary>
        /// method to start the creating of the scourcer page
        /// </summary>
        /// <param name="dataObject"> scourcer data according to UDS data interfaxse</param>
        /// <returns>create result</returns>
        public ReportPageResult CreatePage(UDS_DIWA6_ECUFile dataObject)
        {
            try
            {
                // The header generator gets the page kind and the whole ECU file; its header table
                // embeds the status block built from the scourcer data.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.ScourcerTable, dataObject);
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(CreateScourcerStatusCode(dataObject.ScourcerData));

                // Must run before WriteHTMLPage, because it sets strHTMLCodeContent, which is what
                // gets written. It catches its own errors and leaves an error message there
                // instead of throwing.
                CreateScourcerContent(dataObject.ScourcerData);

                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

                ReportPageResult RetVal = new ReportPageResult();
                RetVal.ResultIsValid = true;

                return RetVal;
            }
            catch (Exception excp)
            {
                // Exceptions from header building or file writing end here. They are logged and
                // reported as a page I/O error carrying the exception message, with ResultIsValid
                // false.
                objLogger.Log(excp);
                ReportPageResult RetVal = new ReportPageResult();
                RetVal.PageState = ReportPageState.PageIOError;
                RetVal.Message = excp.Message.ToString();
                RetVal.ResultIsValid = false;

                return RetVal;
            }
        }


        /// <summary>
        /// method to display the status of the scourcer
        /// </summary>
        /// <param name="dataObject"> scourcer data according to UDS data interfaxse</param>
        /// <returns>displayed status of the scourcer</returns>
        public string CreateScourcerStatusCode(KWP_DIWA5_ECUScourcerDataField dataObject)
        {
            // Scourcer2, Scourcer1 and Scourcer0 map to error, warning and OK texts with their
            // pictures. Any other state shows "Not available!" with the warning picture. Example:
            // Scourcer1 gives "Scourcer:ON", "Status: Scourcer-Warning!" and "Protocol: " followed
            // by the protocol's enum name.
            string ScourcerState = "";
            string txtStatus = "";
            string txtProtocol = "";
            string PictureFileName = "";

            if (dataObject.ScourcerState == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Scourcer2)
            {
                ScourcerState = "ON";
                txtStatus = "Scourcer-Error!";
                PictureFileName = "Scourcer_NotOK.gif";
            }

            else if (dataObject.ScourcerState == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Scourcer1)
            {
                ScourcerState = "ON";
                txtStatus = "Scourcer-Warning!";
                PictureFileName = "Scourcer_Achtung.gif";
            }

            else if (dataObject.ScourcerState == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ScourcerState.Scourcer0)
            {
                ScourcerState = "ON";
                txtStatus = "OK!";
                PictureFileName = "Scourcer_OK.gif";
            }

            else
            {
                ScourcerState = "Not available!";
                txtStatus = "----";
                PictureFileName = "Scourcer_Achtung.gif";
            }
            // Only the bare file name was chosen above; the image folder is prefixed here so the
            // img tag below gets a full path.
            PictureFileName = Path.Combine(strPathHTMLImages, PictureFileName);

            //CAN Protocol
            txtProtocol = dataObject.CANProtocol.ToString();

            // Builds a three-cell table: the state picture, a spacer cell, and the text block
            // styled comment01.
            StringBuilder strCode = new StringBuilder();

            strCode.Append("<table>");
            strCode.Append("<tr>");
            strCode.Append("<td>");
            strCode.Append("<img src='File:///" + PictureFileName + "' / alt=''>");
            strCode.Append("</td><td>&nbsp;</td>");
            strCode.Append("<td  class='comment01'>");
            // The labels are padded with non-breaking spaces so that the three values line up
            // under each other.
            strCode.Append("Scourcer:" + ScourcerState + "<br>" + "Status:&nbsp;&nbsp;&nbsp;" + txtStatus + "<br>" + "Protocol:&nbsp;" + txtProtocol);
            strCode.Append("</td>");
            strCode.Append("</tr>");
            strCode.Append("</table>");

            return strCode.ToString();

        }


        /// <summary>
        /// method to setup the html tabila with the scourcer data
        /// </summary>
        /// <param name="dataObject"> scourcer data according to UDS data interfaxse</param>
        public void CreateScourcerContent(KWP_DIWA5_ECUScourcerDataField dataObject)
        {
            string STagName;

            try
            {
                // Checks run from the outside in: invalid data, then unavailable data, then an
                // empty message list. Each of these produces a message box. Only valid, available
                // data with at least one message yields the table.
                if (dataObject.DataIsValid == true)
                {
                    if (dataObject.DataIsAvailable)
                    {
                        // Row 0 stays empty for the grouping row from
                        // CreateDIWAScourcerTabSpecialRow, row 1 holds the column headers, and
                        // messages start at row 2. For example, 3 messages give a 5-row table with
                        // messages in rows 2 to 4. The 14 columns match the total colspan of the
                        // grouping row.
                        if (dataObject.Messages.Count > 0)
                        {

                            //initialize the tabel
                            HtmlTabField[,] TempHTMLScourcerTab = new HtmlTabField[dataObject.Messages.Count + 2, 14];

                            string IdUnknown;
                            // Placeholder for any cell whose value is still null after filling,
                            // such as a resource lookup that returned null.
                            IdUnknown = "???";
                            // Column headers. Columns 7 to 13 pair a receive bullet and three hex
                            // IDs with the names of their source addresses.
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


                            // Every header cell uses the same bright blue legend format.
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


                            // Captured and advanced by the lambda below, so each message lands in
                            // the next row, starting at 2.
                            int iRowCoutner = 2;
                            dataObject.Messages.ForEach(ScourcerMessage =>
                            {

                                // Resource keys are built from the values as at least two
                                // upper-case hex digits. For example, IDKey 10 gives
                                // "CANMessage0A" for the short name and "CANDesc0A" for the long
                                // name, and a source address of 10 gives "CANSource0A".
                                string Key1 = "CANMessage" + ScourcerMessage.IDKey.ToString("X2");
                                string Key2 = "CANDesc" + ScourcerMessage.IDKey.ToString("X2");
                                string Key3 = "CANSource" + ScourcerMessage.SrcAdressDataSet.ToString("X2");
                                string Key4 = "CANSource" + ScourcerMessage.SrcAddressId1.ToString("X2");
                                string Key5 = "CANSource" + ScourcerMessage.SrcAddressId2.ToString("X2");
                                string Key6 = "CANSource" + ScourcerMessage.SrcAddressId3.ToString("X2");

                                TempHTMLScourcerTab[iRowCoutner, 0].value = GetScourcerMessageState(ScourcerMessage.MessageState);
                                TempHTMLScourcerTab[iRowCoutner, 1].value = rm.GetString(Key2);
                                TempHTMLScourcerTab[iRowCoutner, 2].value = rm.GetString(Key1);
                                TempHTMLScourcerTab[iRowCoutner, 3].value = GetBullet(ScourcerMessage.MessageDirectReceived);
                                // Columns 4 and 5 both show the dataset source address, first in
                                // hex with an "h" suffix and then in decimal; for example, 47
                                // becomes "2Fh" and "47".
                                TempHTMLScourcerTab[iRowCoutner, 4].value = ScourcerMessage.SrcAdressDataSet.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 5].value = ScourcerMessage.SrcAdressDataSet.ToString();
                                TempHTMLScourcerTab[iRowCoutner, 6].value = rm.GetString(Key3);
                                TempHTMLScourcerTab[iRowCoutner, 7].value = GetBullet(ScourcerMessage.MessageOptionalReceived);
                                TempHTMLScourcerTab[iRowCoutner, 8].value = ScourcerMessage.SrcAddressId1.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 9].value = rm.GetString(Key4);
                                TempHTMLScourcerTab[iRowCoutner, 10].value = ScourcerMessage.SrcAddressId2.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 11].value = rm.GetString(Key5);
                                TempHTMLScourcerTab[iRowCoutner, 12].value = ScourcerMessage.SrcAddressId3.ToString("X2") + "h";
                                TempHTMLScourcerTab[iRowCoutner, 13].value = rm.GetString(Key6);

                                // Every cell of the row first gets the plain value format,
                                // replacing any earlier format, and any null value is swapped for
                                // "???".
                                for (int Col = 0; Col < TempHTMLScourcerTab.GetLength(1); Col++)
                                {
                                    TempHTMLScourcerTab[iRowCoutner, Col].format = Constant.FormatValueBright;

                                    if (TempHTMLScourcerTab[iRowCoutner, Col].value == null)
                                    {
                                        TempHTMLScourcerTab[iRowCoutner, Col].value = IdUnknown;
                                    }
                                }

                                // Centering is set after the format loop, because that loop
                                // assigns a whole format and would overwrite it. The centred cells
                                // are the state image, the bullets and the ID columns.
                                TempHTMLScourcerTab[iRowCoutner, 0].format.align = Alignment.AlignMiddle;
                                TempHTMLScourcerTab[iRowCoutner, 3].format.align = Alignment.AlignMiddle;
                                TempHTMLScourcerTab[iRowCoutner, 4].format.align = Alignment.AlignMiddle;
                                TempHTMLScourcerTab[iRowCoutner, 5].format.align = Alignment.AlignMiddle;

                                TempHTMLScourcerTab[iRowCoutner, 7].format.align = Alignment.AlignMiddle;
                                TempHTMLScourcerTab[iRowCoutner, 8].format.align = Alignment.AlignMiddle;
                                TempHTMLScourcerTab[iRowCoutner, 10].format.align = Alignment.AlignMiddle;
                                TempHTMLScourcerTab[iRowCoutner, 12].format.align = Alignment.AlignMiddle;

                                iRowCoutner++;

                            });

                            // Only this path makes strHTMLCodeContent a table; the grouping row is
                            // passed along so it is drawn above the column headers.
                            strHTMLCodeContent = HTMLWriter.Table(TempHTMLScourcerTab, 0, 0, 100, true, 80, 1, -1, -1, CreateDIWAScourcerTabSpecialRow()).ToString();
                        }
                        else
                        {
                            //Page Description without CAN messages
                            STagName = rm.GetString("Source_NoConf");
                            // Valid, available data without any messages reports that no source
                            // configuration exists.
                            strHTMLCodeContent = HTMLWriter.CreateMessage(STagName, ResourceReportFilenames.FilenameImageInfo, HtmlStyle.DefaultFontProp).ToString();
                        }
                    }
                    else
                    {
                        //Page Description with no Data
                        STagName = rm.GetString("Source_NoData");
                        // Data that is valid but not available gets the no-data text with the info
                        // image.
                        strHTMLCodeContent = HTMLWriter.CreateMessage(STagName, ResourceReportFilenames.FilenameImageInfo, HtmlStyle.DefaultFontProp).ToString();
                    }
                }
                else
                {
                    //Page Description No data available
                    if (dataObject.CANProtocol != CANProtocol.CAN_C250kB)
                        STagName = rm.GetString("Source_NoConfProt");
                    else
                        STagName = rm.GetString("Source_NoConf");


                    // For invalid data, the text depends on the protocol: any protocol other than
                    // CAN_C250kB gets Source_NoConfProt, while CAN_C250kB gets Source_NoConf.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(STagName, ResourceReportFilenames.FilenameImageInfo, HtmlStyle.DefaultFontProp).ToString();
                }
            }
            catch (Exception excp)
            {
                // Errors while filling the table are logged and replaced by the evaluation error
                // message with the attention image. CreatePage therefore still writes a page.
                objLogger.Log(excp);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.DefaultFontProp).ToString();
            }
        }


        /// <summary>
        /// method to create the scourcer tabel
        /// </summary>
        /// <returns>the tabel</returns>
        private HtmlTabSpecialRow[] CreateDIWAScourcerTabSpecialRow()
        {
            // The grouping header spans 1 + 2 + 4 + 7 = 14 columns, matching the table width.
            // Status sits over column 0, CAN Message over columns 1–2, ECU Configuration over 3–6,
            // and Additional BUS Addresses over 7–13.
            string row1 = "<TD colspan=1 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">Status</TD>";
            row1 = row1 + "<TD colspan=2 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">CAN Message</TD>";
            row1 = row1 + "<TD colspan=4 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">ECU Configuration</TD>";
            row1 = row1 + "<TD colspan=7 ALIGN=left VALIGN=middle CLASS=\"TabBorder5\">Additional BUS Addresses</TD>";

            HtmlTabSpecialRow[] tabSpecial;
            tabSpecial = new HtmlTabSpecialRow[1];

            // Targets row 0, the row the content table leaves empty for it.
            tabSpecial[0].row = 0;
            tabSpecial[0].rowcode = row1;

            return tabSpecial;
        }


        //Translate the MessageState into a code for Yes/No-Marks
        private String GetScourcerMessageState(ScourcerMessageState TheState)
        {

            //setup the path to the image files
            String ImageStateMix = Path.Combine(strPathHTMLImages, "Scourcer_State_Mix.gif");
            // All three tags are built on every call. GoodState selects the OK image, WarningState
            // the mixed image, and any other state the not-OK image.
            String ImageStateOK = Path.Combine(strPathHTMLImages, "Scourcer_State_OK.gif");
            String ImageStateNotOK = Path.Combine(strPathHTMLImages, "Scourcer_State_NotOK.gif");

            //setup the image output commander
            ImageStateMix = "<img src='File:///" + ImageStateMix + "' alt='img1' />";
            ImageStateOK = "<img src='File:///" + ImageStateOK + "' alt='img1' />";
            ImageStateNotOK = "<img src='File:///" + ImageStateNotOK + "' alt='img1' />";


            //draw the requrt image
            if (TheState == ScourcerMessageState.GoodState) return ImageStateOK;
            else if (TheState == ScourcerMessageState.WarningState) return ImageStateMix;
            else return ImageStateNotOK;
        }


        /// <summary>
        /// This Function returns a boolean, depending on the value of a ECUMessage property
        /// </summary>
        /// <param name="directReceived">
        /// The received property
        /// </param>
        /// <returns>
        /// the display formatted boolean value
        /// </returns>
        private String GetBullet(Boolean directReceived)
        {


            //setup the path to the image files
            String ImageStateFilled = Path.Combine(strPathHTMLImages, "BulletFilled.gif");
            // True selects the filled bullet and false the hollow one; the two tags also differ in
            // their alt text ("img1" versus "img0").
            String ImageStateHollow = Path.Combine(strPathHTMLImages, "BulletHollow.gif");

            //setup the image output commander
            ImageStateFilled = "<img src='File:///" + ImageStateFilled + "' alt='img1' />";
            ImageStateHollow = "<img src='File:///" + ImageStateHollow + "' alt='img0' />";




            if (directReceived == true) return ImageStateFilled;
            else return ImageStateHollow;
        }
    }
}
