/*
 * Builds the E200 runtime page of a DIWA3 E310 data object from
 * dataObject.RuntimeData.E200RuntimeData.DataFields, taking each value from a fixed index.
 * Single-value tables show general and reset values, a plausibility table compares field 3 with
 * fields 69, 85 and 101, and six distribution tables show for each bin its dwell time or count,
 * its share of the table total and a bar. Each table is an HtmlTabField grid whose values are
 * filled first and whose cell formats are set afterwards from Constant presets. The tables listed
 * in the write section are rendered, joined and written once, and a RuntimePageInfo pointing at
 * the file is returned.
 */
using System;
using System.Text;
using System.IO;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.ReportingFramework.Pages.DIWA3;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    public partial class ReportPageRuntime : ReportPage
    {
        #region CreateRuntimeContentE200
        /// <summary>
        /// create the tables with all E200 datafield runtime counter entries
        /// </summary>
        /// <param name="dataObject">ECU class object</param>
        /// <returns>Runtime Page Info Object from RuntimeCreator</returns>
        private RuntimePageInfo CreateRuntimeContentE200(KWP_DIWA3_E310_ECUFile dataObject)
        {
            // Builds the tables from fixed indices into E200RuntimeData.DataFields, writes the
            // page to Runtime_ID_E200.htm and returns its page info. It returns null when the
            // validity flags fail or when anything throws, so the caller cannot tell the two cases
            // apart.
            try
            {
                // The && operator short-circuits, so RuntimeData and E200RuntimeData are only read
                // after the outer flag passes. Each row and table still checks its own fields,
                // because the block flag alone does not decide whether a single field is usable.
                if (dataObject.DataIsValid && dataObject.RuntimeData.DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataIsValid)
                {

                    #region var definition
                    // The file name must stay equal to the Link set on the returned page info, or
                    // the link will point to a missing page.
                    string RuntimePage_FileName = System.IO.Path.Combine(strPathHTMLReport, "Runtime_ID_E200.htm");
                    // This string collects each caption and its rendered table in page order
                    // before the single write at the end.
                    string strHtml = "";
                    // "n.a." serves for single unavailable values and also fills every cell of a
                    // distribution table whose fields are invalid or sum to zero.
                    string strNotAvailable = "n.a.";
                    // The unit text for rows that show a plain number or a counter instead of a
                    // time. Both the general table and the reset table use it.
                    string strNr = "Nr";
                    // This is the unit text for rows whose value is formatted by GetTimeString.
                    string strChhmmss = "hh : mm : ss";
                    #endregion

                    #region Tabelle Interface Version und betriebsstunden
                    // This caption is placed above the first table when the page is written.
                    string strStab2 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Lable", "???"));

                    // The table has six rows: a header row plus five values. Its columns are
                    // running number, description, value and unit.
                    HtmlTabField[,] tabStamp2 = new HtmlTabField[6, 4];
                    // Row 0 of every table holds the captions, so value number r sits in row r and
                    // each array is one row longer than its number of values.
                    tabStamp2[0, 0].value = "N°";
                    // The column captions come from the resource manager rm, while each row label
                    // comes from GetLanguageNodeBD200, so the two kinds of text are maintained in
                    // different places.
                    tabStamp2[0, 1].value = rm.GetString("RIO_Desc");
                    tabStamp2[0, 2].value = rm.GetString("RIO_Value");
                    tabStamp2[0, 3].value = rm.GetString("RIO_Unit");

                    // The running numbers are literal strings. Inserting a row means enlarging the
                    // array, renumbering every later row and adding a matching format block.
                    tabStamp2[1, 0].value = "1";
                    // Row labels are looked up by the section BDdata, the table ID (ID32 here),
                    // Item and a per-row key such as version.
                    tabStamp2[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "version", "???"); ;
                    // Field 0 is shown with a plain ToString, and its unit column reads Nr.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[0].DataIsValid) tabStamp2[1, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[0].Value.ToString(); else tabStamp2[1, 2].value = strNotAvailable;
                    tabStamp2[1, 3].value = strNr;

                    // Row 2 reads field 1 under the key betriebsZeit.
                    tabStamp2[2, 0].value = "2";
                    tabStamp2[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "betriebsZeit", "???"); ;
                    // Field 1 is formatted as a time, which matches the hh : mm : ss unit text in
                    // the next column.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[1].DataIsValid) tabStamp2[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[1].Value); else tabStamp2[2, 2].value = strNotAvailable;
                    tabStamp2[2, 3].value = strChhmmss;

                    // Row 3 reads field 2 under the key standzeit and uses the same time
                    // formatting and unit as row 2.
                    tabStamp2[3, 0].value = "3";
                    tabStamp2[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "standzeit", "???"); ;
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[2].DataIsValid) tabStamp2[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[2].Value); else tabStamp2[3, 2].value = strNotAvailable;
                    tabStamp2[3, 3].value = strChhmmss;

                    // Row 4 reads field 3 under the key schreibZaehlerEE.
                    tabStamp2[4, 0].value = "4";
                    tabStamp2[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "schreibZaehlerEE", "???"); ;
                    // Field 3 is shown as a counter through FormatToThousand. The same field is
                    // the reference in the plausibility table further down.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid) tabStamp2[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value); else tabStamp2[4, 2].value = strNotAvailable;
                    // The two counter rows, 4 and 5, both carry the Nr unit.
                    tabStamp2[4, 3].value = strNr;

                    // Row 5 reads field 4 under the key anzahl_n_GA. An invalid field 4 shows n.a.
                    // in this row only; the other rows are unaffected.
                    tabStamp2[5, 0].value = "5";
                    tabStamp2[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "anzahl_n_GA", "???"); ;
                    // Field 4 is also a counter and shares the same formatting as field 3.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[4].DataIsValid) tabStamp2[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[4].Value); else tabStamp2[5, 2].value = strNotAvailable;
                    tabStamp2[5, 3].value = strNr;

                    // Each cell first takes a Constant preset and is adjusted afterwards.
                    // Assigning the preset after setting width, align or prozent would discard
                    // those settings, so this order must be kept in every format block below.
                    tabStamp2[0, 0].format = Constant.FormatHLegendBlueBright;
                    // The running-number column is fixed at 25 in the header and in every body
                    // row, so the numbers line up across all rows of the table.
                    tabStamp2[0, 0].format.width = 25;
                    // Throughout this method, every cell that gets an explicit width also gets
                    // prozent set to false. Cells that keep the preset width also keep the preset
                    // prozent value.
                    tabStamp2[0, 0].format.prozent = false;
                    // The description caption takes the header preset unchanged, including its
                    // width and alignment.
                    tabStamp2[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabStamp2[0, 2].format = Constant.FormatHLegendBlueBright;
                    // Value captions are centred and unit captions are left-aligned. The body rows
                    // below make the same choice for each column.
                    tabStamp2[0, 2].format.align = Alignment.center;
                    tabStamp2[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabStamp2[0, 3].format.align = Alignment.left;
                    // Only the unit column gets the 300 width. The description and value columns
                    // keep the width of their preset.
                    tabStamp2[0, 3].format.width = 300;
                    tabStamp2[0, 3].format.prozent = false;

                    // Body rows use FormatVLegendeBright for the running number and
                    // FormatValueBright for the other three cells, while the whole header row uses
                    // FormatHLegendBlueBright.
                    tabStamp2[1, 0].format = Constant.FormatVLegendeBright;
                    tabStamp2[1, 0].format.width = 25;
                    tabStamp2[1, 0].format.prozent = false;
                    // As in the header, the description cell keeps its preset width and alignment.
                    tabStamp2[1, 1].format = Constant.FormatValueBright;
                    tabStamp2[1, 2].format = Constant.FormatValueBright;
                    // The value cell is centred under its centred caption.
                    tabStamp2[1, 2].format.align = Alignment.center;
                    tabStamp2[1, 3].format = Constant.FormatValueBright;
                    tabStamp2[1, 3].format.align = Alignment.left;
                    // The unit cell repeats the header's 300 width, so the unit column keeps one
                    // width from header to last row.
                    tabStamp2[1, 3].format.width = 300;
                    tabStamp2[1, 3].format.prozent = false;

                    // Rows 2 to 5 repeat the row 1 block cell by cell. No loop applies it, so an
                    // added row needs its own copy.
                    tabStamp2[2, 0].format = Constant.FormatVLegendeBright;
                    tabStamp2[2, 0].format.width = 25;
                    tabStamp2[2, 0].format.prozent = false;
                    tabStamp2[2, 1].format = Constant.FormatValueBright;
                    tabStamp2[2, 2].format = Constant.FormatValueBright;
                    tabStamp2[2, 2].format.align = Alignment.center;
                    tabStamp2[2, 3].format = Constant.FormatValueBright;
                    tabStamp2[2, 3].format.align = Alignment.left;
                    tabStamp2[2, 3].format.width = 300;
                    tabStamp2[2, 3].format.prozent = false;

                    // The format block for row 3, field 2, is identical to those of rows 1 and 2.
                    tabStamp2[3, 0].format = Constant.FormatVLegendeBright;
                    tabStamp2[3, 0].format.width = 25;
                    tabStamp2[3, 0].format.prozent = false;
                    tabStamp2[3, 1].format = Constant.FormatValueBright;
                    tabStamp2[3, 2].format = Constant.FormatValueBright;
                    tabStamp2[3, 2].format.align = Alignment.center;
                    tabStamp2[3, 3].format = Constant.FormatValueBright;
                    tabStamp2[3, 3].format.align = Alignment.left;
                    tabStamp2[3, 3].format.width = 300;
                    tabStamp2[3, 3].format.prozent = false;

                    // The format block for row 4 is the first counter row. The formatting is the
                    // same whether the value is a time or a count.
                    tabStamp2[4, 0].format = Constant.FormatVLegendeBright;
                    tabStamp2[4, 0].format.width = 25;
                    tabStamp2[4, 0].format.prozent = false;
                    tabStamp2[4, 1].format = Constant.FormatValueBright;
                    tabStamp2[4, 2].format = Constant.FormatValueBright;
                    tabStamp2[4, 2].format.align = Alignment.center;
                    tabStamp2[4, 3].format = Constant.FormatValueBright;
                    tabStamp2[4, 3].format.align = Alignment.left;
                    tabStamp2[4, 3].format.width = 300;
                    tabStamp2[4, 3].format.prozent = false;

                    // The format block for row 5, field 4, is the last row of the six-row array.
                    tabStamp2[5, 0].format = Constant.FormatVLegendeBright;
                    tabStamp2[5, 0].format.width = 25;
                    tabStamp2[5, 0].format.prozent = false;
                    tabStamp2[5, 1].format = Constant.FormatValueBright;
                    tabStamp2[5, 2].format = Constant.FormatValueBright;
                    tabStamp2[5, 2].format.align = Alignment.center;
                    tabStamp2[5, 3].format = Constant.FormatValueBright;
                    tabStamp2[5, 3].format.align = Alignment.left;
                    tabStamp2[5, 3].format.width = 300;
                    tabStamp2[5, 3].format.prozent = false;

                    #endregion

                    #region Tabelle Reset
                    // This caption belongs to the reset table, which reads fields 45 to 52.
                    string strStab1 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Lable", "???"));

                    // The table has nine rows: the header plus eight reset values.
                    HtmlTabField[,] tabStamp1 = new HtmlTabField[9, 4];
                    // The reset table uses the same four captions as the general table, so both
                    // tables share column meaning as well as layout.
                    tabStamp1[0, 0].value = "N°";
                    tabStamp1[0, 1].value = rm.GetString("RIO_Desc");
                    tabStamp1[0, 2].value = rm.GetString("RIO_Value");
                    tabStamp1[0, 3].value = rm.GetString("RIO_Unit");

                    // Row r of the reset table reads field 44 + r: row 1 reads field 45 and row 8
                    // reads field 52.
                    tabStamp1[1, 0].value = "1";
                    tabStamp1[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetBetriebsZeit", "???"); ;
                    // The reset time is formatted like the operating time above, with the same hh
                    // : mm : ss unit.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[45].DataIsValid) tabStamp1[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[45].Value); else tabStamp1[1, 2].value = strNotAvailable;
                    tabStamp1[1, 3].value = strChhmmss;

                    // Row 2 reads field 46 under the key resetCode.
                    tabStamp1[2, 0].value = "2";
                    tabStamp1[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCode", "???"); ;
                    // The reset codes are written in hexadecimal, as their unit column Hex says.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[46].DataIsValid) tabStamp1[2, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[46].Value.ToString("X"); else tabStamp1[2, 2].value = strNotAvailable;
                    tabStamp1[2, 3].value = "Hex";

                    // Row 3 reads field 47 under the key resetCodeSR.
                    tabStamp1[3, 0].value = "3";
                    tabStamp1[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCodeSR", "???"); ;
                    // An example of the hexadecimal format: 255 prints as FF and 16 as 10, with no
                    // prefix and no leading zeros.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[47].DataIsValid) tabStamp1[3, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[47].Value.ToString("X"); else tabStamp1[3, 2].value = strNotAvailable;
                    tabStamp1[3, 3].value = "Hex";

                    // Row 4 reads field 48 under the key resetGang.
                    tabStamp1[4, 0].value = "4";
                    tabStamp1[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetGang", "???"); ;
                    // Fields 48 to 52 use plain ToString, so unlike the counters of the general
                    // table they get no FormatToThousand grouping.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[48].DataIsValid) tabStamp1[4, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[48].Value.ToString(); else tabStamp1[4, 2].value = strNotAvailable;
                    tabStamp1[4, 3].value = strNr;

                    // Row 5 reads field 49 under the key resetNaechsterGang.
                    tabStamp1[5, 0].value = "5";
                    tabStamp1[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetNaechsterGang", "???"); ;
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[49].DataIsValid) tabStamp1[5, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[49].Value.ToString(); else tabStamp1[5, 2].value = strNotAvailable;
                    tabStamp1[5, 3].value = strNr;

                    // Row 6 reads field 50 under the key resetLastgeber.
                    tabStamp1[6, 0].value = "6";
                    tabStamp1[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetLastgeber", "???"); ;
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[50].DataIsValid) tabStamp1[6, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[50].Value.ToString(); else tabStamp1[6, 2].value = strNotAvailable;
                    tabStamp1[6, 3].value = strNr;

                    // Row 7 reads field 51 under the key resetRetarderstufe.
                    tabStamp1[7, 0].value = "7";
                    tabStamp1[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetRetarderstufe", "???"); ;
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[51].DataIsValid) tabStamp1[7, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[51].Value.ToString(); else tabStamp1[7, 2].value = strNotAvailable;
                    tabStamp1[7, 3].value = strNr;

                    // Row 8 reads field 52 under the key resetAbtriebsfrequenz.
                    tabStamp1[8, 0].value = "8";
                    tabStamp1[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetAbtriebsfrequenz", "???"); ;
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[52].DataIsValid) tabStamp1[8, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[52].Value.ToString(); else tabStamp1[8, 2].value = strNotAvailable;
                    // The last reset value uses Hz as its unit text.
                    tabStamp1[8, 3].value = "Hz";

                    // The reset table's format blocks match those of the general table cell for
                    // cell, so both tables render with the same column widths and alignments.
                    tabStamp1[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabStamp1[0, 0].format.width = 25;
                    tabStamp1[0, 0].format.prozent = false;
                    tabStamp1[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabStamp1[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabStamp1[0, 2].format.align = Alignment.center;
                    tabStamp1[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabStamp1[0, 3].format.align = Alignment.left;
                    tabStamp1[0, 3].format.width = 300;
                    tabStamp1[0, 3].format.prozent = false;

                    // The format block for row 1; rows 2 to 8 below are identical copies.
                    tabStamp1[1, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[1, 0].format.width = 25;
                    tabStamp1[1, 0].format.prozent = false;
                    tabStamp1[1, 1].format = Constant.FormatValueBright;
                    tabStamp1[1, 2].format = Constant.FormatValueBright;
                    tabStamp1[1, 2].format.align = Alignment.center;
                    tabStamp1[1, 3].format = Constant.FormatValueBright;
                    tabStamp1[1, 3].format.align = Alignment.left;
                    tabStamp1[1, 3].format.width = 300;
                    tabStamp1[1, 3].format.prozent = false;

                    // The format block for row 2, the first hexadecimal row. The Hex unit is
                    // left-aligned like every other unit.
                    tabStamp1[2, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[2, 0].format.width = 25;
                    tabStamp1[2, 0].format.prozent = false;
                    tabStamp1[2, 1].format = Constant.FormatValueBright;
                    tabStamp1[2, 2].format = Constant.FormatValueBright;
                    tabStamp1[2, 2].format.align = Alignment.center;
                    tabStamp1[2, 3].format = Constant.FormatValueBright;
                    tabStamp1[2, 3].format.align = Alignment.left;
                    tabStamp1[2, 3].format.width = 300;
                    tabStamp1[2, 3].format.prozent = false;

                    // The format block for row 3, the second hexadecimal row.
                    tabStamp1[3, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[3, 0].format.width = 25;
                    tabStamp1[3, 0].format.prozent = false;
                    tabStamp1[3, 1].format = Constant.FormatValueBright;
                    tabStamp1[3, 2].format = Constant.FormatValueBright;
                    tabStamp1[3, 2].format.align = Alignment.center;
                    tabStamp1[3, 3].format = Constant.FormatValueBright;
                    tabStamp1[3, 3].format.align = Alignment.left;
                    tabStamp1[3, 3].format.width = 300;
                    tabStamp1[3, 3].format.prozent = false;

                    // The format block for row 4. Rows 4 to 7 all carry the Nr unit.
                    tabStamp1[4, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[4, 0].format.width = 25;
                    tabStamp1[4, 0].format.prozent = false;
                    tabStamp1[4, 1].format = Constant.FormatValueBright;
                    tabStamp1[4, 2].format = Constant.FormatValueBright;
                    tabStamp1[4, 2].format.align = Alignment.center;
                    tabStamp1[4, 3].format = Constant.FormatValueBright;
                    tabStamp1[4, 3].format.align = Alignment.left;
                    tabStamp1[4, 3].format.width = 300;
                    tabStamp1[4, 3].format.prozent = false;

                    tabStamp1[5, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[5, 0].format.width = 25;
                    tabStamp1[5, 0].format.prozent = false;
                    tabStamp1[5, 1].format = Constant.FormatValueBright;
                    tabStamp1[5, 2].format = Constant.FormatValueBright;
                    tabStamp1[5, 2].format.align = Alignment.center;
                    tabStamp1[5, 3].format = Constant.FormatValueBright;
                    tabStamp1[5, 3].format.align = Alignment.left;
                    tabStamp1[5, 3].format.width = 300;
                    tabStamp1[5, 3].format.prozent = false;

                    tabStamp1[6, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[6, 0].format.width = 25;
                    tabStamp1[6, 0].format.prozent = false;
                    tabStamp1[6, 1].format = Constant.FormatValueBright;
                    tabStamp1[6, 2].format = Constant.FormatValueBright;
                    tabStamp1[6, 2].format.align = Alignment.center;
                    tabStamp1[6, 3].format = Constant.FormatValueBright;
                    tabStamp1[6, 3].format.align = Alignment.left;
                    tabStamp1[6, 3].format.width = 300;
                    tabStamp1[6, 3].format.prozent = false;

                    tabStamp1[7, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[7, 0].format.width = 25;
                    tabStamp1[7, 0].format.prozent = false;
                    tabStamp1[7, 1].format = Constant.FormatValueBright;
                    tabStamp1[7, 2].format = Constant.FormatValueBright;
                    tabStamp1[7, 2].format.align = Alignment.center;
                    tabStamp1[7, 3].format = Constant.FormatValueBright;
                    tabStamp1[7, 3].format.align = Alignment.left;
                    tabStamp1[7, 3].format.width = 300;
                    tabStamp1[7, 3].format.prozent = false;

                    // The format block for the last row, index 8 in the nine-row array. A ninth
                    // reset value would need a tenth row.
                    tabStamp1[8, 0].format = Constant.FormatVLegendeBright;
                    tabStamp1[8, 0].format.width = 25;
                    tabStamp1[8, 0].format.prozent = false;
                    tabStamp1[8, 1].format = Constant.FormatValueBright;
                    tabStamp1[8, 2].format = Constant.FormatValueBright;
                    tabStamp1[8, 2].format.align = Alignment.center;
                    tabStamp1[8, 3].format = Constant.FormatValueBright;
                    tabStamp1[8, 3].format.align = Alignment.left;
                    tabStamp1[8, 3].format.width = 300;
                    tabStamp1[8, 3].format.prozent = false;

                    #endregion

                    #region Tabelle Plausibilität
                    // This is the plausibility table. Field 3 is the reference, and fields 69, 85
                    // and 101 are each compared with it as they appear on the page.
                    string strBD00 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Lable", "???"));
                    // The table has five rows and four columns. Column 2 holds the OK or Not OK
                    // status, and column 3 holds the value, so the header leaves column 2 empty.
                    HtmlTabField[,] tabBD00 = new HtmlTabField[5, 4];
                    // The captions are the number, the description, an empty caption over the
                    // status column and the value caption.
                    tabBD00[0, 0].value = "N°";
                    tabBD00[0, 1].value = rm.GetString("RIO_Desc"); ;
                    tabBD00[0, 2].value = "";
                    tabBD00[0, 3].value = rm.GetString("RIO_Value");

                    // Row 1 is the reference row and reads field 3, the same field that row 4 of
                    // the general table shows.
                    tabBD00[1, 0].value = "1";
                    tabBD00[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B1", "???"); ;
                    // Row 1 shows the reference value itself, so its status is fixed to OK and
                    // never turns red.
                    tabBD00[1, 2].value = "OK";
                    // If field 3 is invalid, the reference becomes "n.a.", and every compared
                    // row's status then depends on whether that row is also "n.a.".
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid) tabBD00[1, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value.ToString(); else tabBD00[1, 3].value = strNotAvailable;

                    // Row 2 compares field 69 with the reference.
                    tabBD00[2, 0].value = "2";
                    tabBD00[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B2", "???"); ;
                    // Field 69 is turned into text with the same plain ToString as the reference.
                    // The comparison works on that text, so both sides must keep identical
                    // formatting, or equal numbers would show Not OK.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[69].DataIsValid) tabBD00[2, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[69].Value.ToString(); else tabBD00[2, 3].value = strNotAvailable;
                    // This compares the two display strings by content, not the numbers. If field
                    // 3 and field 69 are both unavailable, both cells hold "n.a." and the row
                    // shows OK. If only one of them is unavailable, the row shows Not OK.
                    if (tabBD00[2, 3].value == tabBD00[1, 3].value) tabBD00[2, 2].value = "OK"; else tabBD00[2, 2].value = "Not OK";

                    // Row 3 compares field 85 with the reference by the same rule. Example: field
                    // 3 = 5000 and field 85 = 4999 give Not OK, which the format block further
                    // down turns red.
                    tabBD00[3, 0].value = "3";
                    tabBD00[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B3", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[85].DataIsValid) tabBD00[3, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[85].Value.ToString(); else tabBD00[3, 3].value = strNotAvailable;
                    if (tabBD00[3, 3].value == tabBD00[1, 3].value) tabBD00[3, 2].value = "OK"; else tabBD00[3, 2].value = "Not OK";

                    // Row 4 compares field 101, the highest index read in this method. DataFields
                    // must reach index 101, otherwise the access throws and the catch makes the
                    // method return null.
                    tabBD00[4, 0].value = "4";
                    tabBD00[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B4", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[101].DataIsValid) tabBD00[4, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[101].Value.ToString(); else tabBD00[4, 3].value = strNotAvailable;
                    // Example: field 3 = 5000 with field 101 = 5000 shows OK. If field 101 is
                    // invalid while field 3 is valid, n.a. is compared with 5000, which gives Not
                    // OK.
                    if (tabBD00[4, 3].value == tabBD00[1, 3].value) tabBD00[4, 2].value = "OK"; else tabBD00[4, 2].value = "Not OK";

                    // Header formats: the running number is 25 wide, the description keeps its
                    // preset, and the status and value captions are 300 wide.
                    tabBD00[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD00[0, 0].format.width = 25;
                    tabBD00[0, 0].format.prozent = false;
                    tabBD00[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD00[0, 2].format = Constant.FormatHLegendBlueBright;
                    // In this table the status and value columns both use the 300 width, and the
                    // description column keeps its preset.
                    tabBD00[0, 2].format.width = 300;
                    tabBD00[0, 2].format.prozent = false;
                    // The value caption gets no alignment change, while the status cells in the
                    // body rows are right-aligned.
                    tabBD00[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD00[0, 3].format.width = 300;
                    tabBD00[0, 3].format.prozent = false;

                    // The format block for row 1. Its status is the literal OK, so the red check
                    // below never fires for this row.
                    tabBD00[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD00[1, 0].format.width = 25;
                    tabBD00[1, 0].format.prozent = false;
                    tabBD00[1, 1].format = Constant.FormatValueBright;
                    // Every status cell starts from the bright value preset. Only a status other
                    // than OK swaps it for the red preset.
                    tabBD00[1, 2].format = Constant.FormatValueBright;
                    // The red preset replaces the whole format. That is why align, width and
                    // prozent are set after this line; moving them above it would lose them on a
                    // Not OK cell.
                    if (tabBD00[1, 2].value != "OK") tabBD00[1, 2].format = Constant.FormatHLegendRed;
                    // The status text is right-aligned so it sits next to the value column.
                    tabBD00[1, 2].format.align = Alignment.right;
                    tabBD00[1, 2].format.width = 300;
                    tabBD00[1, 2].format.prozent = false;
                    // The value column is 300 wide but keeps its preset alignment, unlike the
                    // centred value columns of the first two tables.
                    tabBD00[1, 3].format = Constant.FormatValueBright;
                    tabBD00[1, 3].format.width = 300;
                    tabBD00[1, 3].format.prozent = false;

                    // Rows 2 to 4 repeat this block. In each one, the red check must stay between
                    // the preset line and the alignment and width lines.
                    tabBD00[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD00[2, 0].format.width = 25;
                    tabBD00[2, 0].format.prozent = false;
                    tabBD00[2, 1].format = Constant.FormatValueBright;
                    tabBD00[2, 2].format = Constant.FormatValueBright;
                    // Example: field 69 reads 4999 against a reference of 5000, so the status is
                    // Not OK and this line gives the cell the red preset before the right
                    // alignment is applied.
                    if (tabBD00[2, 2].value != "OK") tabBD00[2, 2].format = Constant.FormatHLegendRed;
                    tabBD00[2, 2].format.align = Alignment.right;
                    tabBD00[2, 2].format.width = 300;
                    tabBD00[2, 2].format.prozent = false;
                    tabBD00[2, 3].format = Constant.FormatValueBright;
                    tabBD00[2, 3].format.width = 300;
                    tabBD00[2, 3].format.prozent = false;

                    // The format block for row 3, field 85.
                    tabBD00[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD00[3, 0].format.width = 25;
                    tabBD00[3, 0].format.prozent = false;
                    tabBD00[3, 1].format = Constant.FormatValueBright;
                    tabBD00[3, 2].format = Constant.FormatValueBright;
                    // The check tests the finished status text, so the value lines above must have
                    // run first.
                    if (tabBD00[3, 2].value != "OK") tabBD00[3, 2].format = Constant.FormatHLegendRed;
                    tabBD00[3, 2].format.align = Alignment.right;
                    tabBD00[3, 2].format.width = 300;
                    tabBD00[3, 2].format.prozent = false;
                    tabBD00[3, 3].format = Constant.FormatValueBright;
                    tabBD00[3, 3].format.width = 300;
                    tabBD00[3, 3].format.prozent = false;

                    // The format block for row 4, field 101.
                    tabBD00[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD00[4, 0].format.width = 25;
                    tabBD00[4, 0].format.prozent = false;
                    tabBD00[4, 1].format = Constant.FormatValueBright;
                    tabBD00[4, 2].format = Constant.FormatValueBright;
                    // The same check for the last compared row.
                    if (tabBD00[4, 2].value != "OK") tabBD00[4, 2].format = Constant.FormatHLegendRed;
                    tabBD00[4, 2].format.align = Alignment.right;
                    tabBD00[4, 2].format.width = 300;
                    tabBD00[4, 2].format.prozent = false;
                    tabBD00[4, 3].format = Constant.FormatValueBright;
                    tabBD00[4, 3].format.width = 300;
                    tabBD00[4, 3].format.prozent = false;

                    #endregion

                    #region Tabelle Kupplungstemperatur
                    // This caption heads the temperature-class table built from the zeitOelTemp
                    // keys.
                    string strBD37 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Lable", "???"));

                    // The table has fourteen rows: the header plus thirteen bins. The row index
                    // equals the field index minus 31, so row 1 is field 32 and row 13 is field
                    // 44.
                    HtmlTabField[,] tabBD37 = new HtmlTabField[14, 5];
                    // The captions are the number, the temperature class, the dwell time, the
                    // relative share and the bar.
                    tabBD37[0, 0].value = "N°";
                    tabBD37[0, 1].value = rm.GetString("RIO_TempClass");
                    tabBD37[0, 2].value = rm.GetString("RIO_Dwell");
                    tabBD37[0, 3].value = rm.GetString("RIO_Relative");
                    tabBD37[0, 4].value = rm.GetString("RIO_Bar");

                    // All thirteen fields 32 to 44 form one distribution and must all be valid
                    // before summing. A single invalid field blanks the whole table, because no
                    // share can be computed from an incomplete total.
                    if
                        (dataObject.RuntimeData.E200RuntimeData.DataFields[32].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[33].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[34].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[35].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[36].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[37].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[38].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[39].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[40].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[41].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[42].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[43].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[44].DataIsValid)
                    {
                        #region Not Zero
                        // This total is the denominator for every share in this table. It includes
                        // the zeitOelTempFehler bin from field 44, so the twelve temperature bins
                        // together show under 100% whenever that bin is non-zero.
                        long sum1 =
                        dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value;

                        // This guard keeps the shares from dividing by a zero total. The bar width
                        // uses integer division by sum1, so a zero total would throw
                        // DivideByZeroException and the catch block would drop the whole page, not
                        // just this table.
                        if (sum1 > 0)
                        {
                            tabBD37[1, 0].value = "N°";
                            tabBD37[1, 1].value = rm.GetString("RIO_TempClass");
                            tabBD37[1, 2].value = rm.GetString("RIO_Dwell");
                            tabBD37[1, 3].value = rm.GetString("RIO_Relative");
                            tabBD37[1, 4].value = rm.GetString("RIO_Bar");
                            // Empty unless the unit setting is US, so by default the label keys
                            // are used exactly as written.
                            string unitSuffix = "";
                            // With the US unit setting, every temperature-class text key gets the
                            // "_US" suffix, so the language data needs both variants of each key.
                            // Only the labels change; the dwell values from fields 32 to 44 are
                            // passed to GetTimeString unchanged.
                            if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US) unitSuffix = "_US";

                            // Row 1 reads field 32 under the key zeitOelTempKleiner_50 plus the
                            // suffix.
                            tabBD37[1, 0].value = "1";
                            tabBD37[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_50" + unitSuffix, "???");
                            // The dwell column passes the raw counter value to GetTimeString.
                            tabBD37[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value);
                            // Multiplying by 100d forces floating-point division, so the share
                            // keeps its fraction (3 of 8 gives 37.5) before GetIntToProzent
                            // formats it. The bar column beside it truncates instead, so the text
                            // and the bar can disagree by up to one percent.
                            tabBD37[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value / sum1);
                            // The bar width in pixels is twice the whole-number percent. value *
                            // 100 / sum1 is integer division and truncates before the doubling: 3
                            // of 8 gives 300 / 8 = 37, so the width is 74. A full share gives 200
                            // px and a share under 1% gives 0 px.
                            tabBD37[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 2 reads field 33. Example with sum1 = 4000 and field 33 = 1000:
                            // the share is 100 * 1000 / 4000 = 25 and the bar is 2 * (100000 /
                            // 4000) = 50 px.
                            tabBD37[2, 0].value = "2";
                            tabBD37[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_59" + unitSuffix, "???");
                            tabBD37[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value);
                            tabBD37[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value / sum1);
                            tabBD37[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 3 reads field 34. Example with sum1 = 3 and field 34 = 1: the
                            // share text receives 33.33..., and the bar is 2 * (100 / 3) = 2 * 33
                            // = 66 px.
                            tabBD37[3, 0].value = "3";
                            tabBD37[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_69" + unitSuffix, "???");
                            tabBD37[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value);
                            tabBD37[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value / sum1);
                            tabBD37[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 4 reads field 35 under the key zeitOelTempKleiner_79.
                            tabBD37[4, 0].value = "4";
                            tabBD37[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_79" + unitSuffix, "???");
                            tabBD37[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value);
                            tabBD37[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value / sum1);
                            tabBD37[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 5 reads field 36 under the key zeitOelTempKleiner_89.
                            tabBD37[5, 0].value = "5";
                            tabBD37[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_89" + unitSuffix, "???");
                            tabBD37[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value);
                            tabBD37[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value / sum1);
                            tabBD37[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 6 reads field 37 under the key zeitOelTempKleiner_99.
                            tabBD37[6, 0].value = "6";
                            tabBD37[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_99" + unitSuffix, "???");
                            tabBD37[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value);
                            tabBD37[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value / sum1);
                            tabBD37[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 7 reads field 38 under the key zeitOelTempKleiner_109.
                            tabBD37[7, 0].value = "7";
                            tabBD37[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_109" + unitSuffix, "???");
                            tabBD37[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value);
                            tabBD37[7, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value / sum1);
                            tabBD37[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 8 reads field 39 under the key zeitOelTempKleiner_119.
                            tabBD37[8, 0].value = "8";
                            tabBD37[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_119" + unitSuffix, "???");
                            tabBD37[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value);
                            tabBD37[8, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value / sum1);
                            tabBD37[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 9 reads field 40 under the key zeitOelTempKleiner_129.
                            tabBD37[9, 0].value = "9";
                            tabBD37[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_129" + unitSuffix, "???");
                            tabBD37[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value);
                            tabBD37[9, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value / sum1);
                            tabBD37[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 10 reads field 41 under the key zeitOelTempKleiner_139.
                            tabBD37[10, 0].value = "10";
                            tabBD37[10, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_139" + unitSuffix, "???");
                            tabBD37[10, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value);
                            tabBD37[10, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value / sum1);
                            tabBD37[10, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 11 reads field 42 under the key zeitOelTempKleiner_149.
                            tabBD37[11, 0].value = "11";
                            tabBD37[11, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_149" + unitSuffix, "???");
                            tabBD37[11, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value);
                            tabBD37[11, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value / sum1);
                            tabBD37[11, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value * 100 / sum1)) + "' height='16' alt=''>";

                            tabBD37[12, 0].value = "12";
                            // Row 12 uses the key zeitOelTempAb150, and row 13 uses
                            // zeitOelTempFehler. Both are still shares of the same total.
                            tabBD37[12, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempAb150" + unitSuffix, "???");
                            // Field 43 feeds row 12.
                            tabBD37[12, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value);
                            tabBD37[12, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value / sum1);
                            tabBD37[12, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value * 100 / sum1)) + "' height='16' alt=''>";

                            // Row 13 reads field 44. Example: twelve bins totalling 900 and field
                            // 44 = 100 give sum1 = 1000, so this row shows 10% with a 2 * (10000 /
                            // 1000) = 20 px bar.
                            tabBD37[13, 0].value = "13";
                            tabBD37[13, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempFehler" + unitSuffix, "???");
                            tabBD37[13, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value);
                            tabBD37[13, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value / sum1);
                            // A single bin that holds the whole total reaches 2 * 100 = 200 px, so
                            // the bar always fits the 300 wide bar column.
                            tabBD37[13, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value * 100 / sum1)) + "' height='16' alt=''>";
                            #endregion
                        }
                        else
                        {
                            #region Zero
                            // This branch runs when the counters are valid but sum to zero. The
                            // labels are replaced by n.a. as well as the values, and the bars get
                            // a width of 1 instead of a computed share.
                            tabBD37[1, 0].value = "1";
                            // Column 1 gets n.a. instead of the class label, so the row names also
                            // disappear when the total is zero.
                            tabBD37[1, 1].value = strNotAvailable;
                            tabBD37[1, 2].value = strNotAvailable;
                            tabBD37[1, 3].value = strNotAvailable;
                            // The concatenation yields width='1', a fixed one-pixel sliver rather
                            // than a computed bar.
                            tabBD37[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            // Rows 2 to 12 repeat the same assignments and change only the running
                            // number.
                            tabBD37[2, 0].value = "2";
                            tabBD37[2, 1].value = strNotAvailable;
                            tabBD37[2, 2].value = strNotAvailable;
                            tabBD37[2, 3].value = strNotAvailable;
                            tabBD37[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[3, 0].value = "3";
                            tabBD37[3, 1].value = strNotAvailable;
                            tabBD37[3, 2].value = strNotAvailable;
                            tabBD37[3, 3].value = strNotAvailable;
                            tabBD37[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[4, 0].value = "4";
                            tabBD37[4, 1].value = strNotAvailable;
                            tabBD37[4, 2].value = strNotAvailable;
                            tabBD37[4, 3].value = strNotAvailable;
                            tabBD37[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[5, 0].value = "5";
                            tabBD37[5, 1].value = strNotAvailable;
                            tabBD37[5, 2].value = strNotAvailable;
                            tabBD37[5, 3].value = strNotAvailable;
                            tabBD37[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[6, 0].value = "6";
                            tabBD37[6, 1].value = strNotAvailable;
                            tabBD37[6, 2].value = strNotAvailable;
                            tabBD37[6, 3].value = strNotAvailable;
                            tabBD37[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[7, 0].value = "7";
                            tabBD37[7, 1].value = strNotAvailable;
                            tabBD37[7, 2].value = strNotAvailable;
                            tabBD37[7, 3].value = strNotAvailable;
                            tabBD37[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[8, 0].value = "8";
                            tabBD37[8, 1].value = strNotAvailable;
                            tabBD37[8, 2].value = strNotAvailable;
                            tabBD37[8, 3].value = strNotAvailable;
                            tabBD37[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[9, 0].value = "9";
                            tabBD37[9, 1].value = strNotAvailable;
                            tabBD37[9, 2].value = strNotAvailable;
                            tabBD37[9, 3].value = strNotAvailable;
                            tabBD37[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[10, 0].value = "10";
                            tabBD37[10, 1].value = strNotAvailable;
                            tabBD37[10, 2].value = strNotAvailable;
                            tabBD37[10, 3].value = strNotAvailable;
                            tabBD37[10, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[11, 0].value = "11";
                            tabBD37[11, 1].value = strNotAvailable;
                            tabBD37[11, 2].value = strNotAvailable;
                            tabBD37[11, 3].value = strNotAvailable;
                            tabBD37[11, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[12, 0].value = "12";
                            tabBD37[12, 1].value = strNotAvailable;
                            tabBD37[12, 2].value = strNotAvailable;
                            tabBD37[12, 3].value = strNotAvailable;
                            tabBD37[12, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD37[13, 0].value = "13";
                            tabBD37[13, 1].value = strNotAvailable;
                            tabBD37[13, 2].value = strNotAvailable;
                            tabBD37[13, 3].value = strNotAvailable;
                            #endregion
                        }
                    }
                    else
                    {
                        #region InValid
                        // One or more of fields 32 to 44 is invalid here, so every row, including
                        // its label, shows n.a. with a 1-pixel bar.
                        tabBD37[1, 0].value = "1";
                        // The cells filled here are the same as in the zero branch, so the page
                        // does not show which of the two cases applied.
                        tabBD37[1, 1].value = strNotAvailable;
                        tabBD37[1, 2].value = strNotAvailable;
                        tabBD37[1, 3].value = strNotAvailable;
                        tabBD37[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";


                        // Rows 2 to 13 repeat the row 1 assignments with their own running number.
                        tabBD37[2, 0].value = "2";
                        tabBD37[2, 1].value = strNotAvailable;
                        tabBD37[2, 2].value = strNotAvailable;
                        tabBD37[2, 3].value = strNotAvailable;
                        tabBD37[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[3, 0].value = "3";
                        tabBD37[3, 1].value = strNotAvailable;
                        tabBD37[3, 2].value = strNotAvailable;
                        tabBD37[3, 3].value = strNotAvailable;
                        tabBD37[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[4, 0].value = "4";
                        tabBD37[4, 1].value = strNotAvailable;
                        tabBD37[4, 2].value = strNotAvailable;
                        tabBD37[4, 3].value = strNotAvailable;
                        tabBD37[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[5, 0].value = "5";
                        tabBD37[5, 1].value = strNotAvailable;
                        tabBD37[5, 2].value = strNotAvailable;
                        tabBD37[5, 3].value = strNotAvailable;
                        tabBD37[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[6, 0].value = "6";
                        tabBD37[6, 1].value = strNotAvailable;
                        tabBD37[6, 2].value = strNotAvailable;
                        tabBD37[6, 3].value = strNotAvailable;
                        tabBD37[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[7, 0].value = "7";
                        tabBD37[7, 1].value = strNotAvailable;
                        tabBD37[7, 2].value = strNotAvailable;
                        tabBD37[7, 3].value = strNotAvailable;
                        tabBD37[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[8, 0].value = "8";
                        tabBD37[8, 1].value = strNotAvailable;
                        tabBD37[8, 2].value = strNotAvailable;
                        tabBD37[8, 3].value = strNotAvailable;
                        tabBD37[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[9, 0].value = "9";
                        tabBD37[9, 1].value = strNotAvailable;
                        tabBD37[9, 2].value = strNotAvailable;
                        tabBD37[9, 3].value = strNotAvailable;
                        tabBD37[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[10, 0].value = "10";
                        tabBD37[10, 1].value = strNotAvailable;
                        tabBD37[10, 2].value = strNotAvailable;
                        tabBD37[10, 3].value = strNotAvailable;
                        tabBD37[10, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[11, 0].value = "11";
                        tabBD37[11, 1].value = strNotAvailable;
                        tabBD37[11, 2].value = strNotAvailable;
                        tabBD37[11, 3].value = strNotAvailable;
                        tabBD37[11, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[12, 0].value = "12";
                        tabBD37[12, 1].value = strNotAvailable;
                        tabBD37[12, 2].value = strNotAvailable;
                        tabBD37[12, 3].value = strNotAvailable;
                        tabBD37[12, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD37[13, 0].value = "13";
                        tabBD37[13, 1].value = strNotAvailable;
                        tabBD37[13, 2].value = strNotAvailable;
                        tabBD37[13, 3].value = strNotAvailable;
                        tabBD37[13, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        #endregion
                    }

                    // Column 0 is 25 wide for the running number. Columns 2 to 4 are 300 wide, and
                    // columns 2 and 3 are centered. Column 1 keeps the width and alignment of its
                    // preset.
                    tabBD37[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD37[0, 0].format.width = 25;
                    tabBD37[0, 0].format.prozent = false;
                    // The class caption keeps its preset, like the description captions of the
                    // earlier tables.
                    tabBD37[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD37[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabBD37[0, 2].format.width = 300;
                    tabBD37[0, 2].format.prozent = false;
                    tabBD37[0, 2].format.align = Alignment.center;
                    tabBD37[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD37[0, 3].format.width = 300;
                    tabBD37[0, 3].format.prozent = false;
                    tabBD37[0, 3].format.align = Alignment.center;
                    tabBD37[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabBD37[0, 4].format.width = 300;
                    tabBD37[0, 4].format.prozent = false;

                    // The body rows follow the header layout column for column, so each value
                    // stays under its caption.
                    tabBD37[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[1, 0].format.width = 25;
                    tabBD37[1, 0].format.prozent = false;
                    tabBD37[1, 1].format = Constant.FormatValueBright;
                    tabBD37[1, 2].format = Constant.FormatValueBright;
                    tabBD37[1, 2].format.width = 300;
                    tabBD37[1, 2].format.prozent = false;
                    tabBD37[1, 2].format.align = Alignment.center;
                    tabBD37[1, 3].format = Constant.FormatValueBright;
                    tabBD37[1, 3].format.width = 300;
                    tabBD37[1, 3].format.prozent = false;
                    tabBD37[1, 3].format.align = Alignment.center;
                    // The bar cell is 300 wide but keeps its preset alignment; only the dwell and
                    // share cells are centred.
                    tabBD37[1, 4].format = Constant.FormatValueBright;
                    tabBD37[1, 4].format.width = 300;
                    tabBD37[1, 4].format.prozent = false;

                    // Rows 2 to 13 repeat the row 1 block. All thirteen rows are formatted, even
                    // when they show n.a.
                    tabBD37[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[2, 0].format.width = 25;
                    tabBD37[2, 0].format.prozent = false;
                    tabBD37[2, 1].format = Constant.FormatValueBright;
                    tabBD37[2, 2].format = Constant.FormatValueBright;
                    tabBD37[2, 2].format.width = 300;
                    tabBD37[2, 2].format.prozent = false;
                    tabBD37[2, 2].format.align = Alignment.center;
                    tabBD37[2, 3].format = Constant.FormatValueBright;
                    tabBD37[2, 3].format.width = 300;
                    tabBD37[2, 3].format.prozent = false;
                    tabBD37[2, 3].format.align = Alignment.center;
                    tabBD37[2, 4].format = Constant.FormatValueBright;
                    tabBD37[2, 4].format.width = 300;
                    tabBD37[2, 4].format.prozent = false;

                    // The format block for row 3, field 34.
                    tabBD37[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[3, 0].format.width = 25;
                    tabBD37[3, 0].format.prozent = false;
                    tabBD37[3, 1].format = Constant.FormatValueBright;
                    tabBD37[3, 2].format = Constant.FormatValueBright;
                    tabBD37[3, 2].format.width = 300;
                    tabBD37[3, 2].format.prozent = false;
                    tabBD37[3, 2].format.align = Alignment.center;
                    tabBD37[3, 3].format = Constant.FormatValueBright;
                    tabBD37[3, 3].format.width = 300;
                    tabBD37[3, 3].format.prozent = false;
                    tabBD37[3, 3].format.align = Alignment.center;
                    tabBD37[3, 4].format = Constant.FormatValueBright;
                    tabBD37[3, 4].format.width = 300;
                    tabBD37[3, 4].format.prozent = false;

                    // The format block for row 4, field 35.
                    tabBD37[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[4, 0].format.width = 25;
                    tabBD37[4, 0].format.prozent = false;
                    tabBD37[4, 1].format = Constant.FormatValueBright;
                    tabBD37[4, 2].format = Constant.FormatValueBright;
                    tabBD37[4, 2].format.width = 300;
                    tabBD37[4, 2].format.prozent = false;
                    tabBD37[4, 2].format.align = Alignment.center;
                    tabBD37[4, 3].format = Constant.FormatValueBright;
                    tabBD37[4, 3].format.width = 300;
                    tabBD37[4, 3].format.prozent = false;
                    tabBD37[4, 3].format.align = Alignment.center;
                    tabBD37[4, 4].format = Constant.FormatValueBright;
                    tabBD37[4, 4].format.width = 300;
                    tabBD37[4, 4].format.prozent = false;

                    // The format block for row 5, field 36.
                    tabBD37[5, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[5, 0].format.width = 25;
                    tabBD37[5, 0].format.prozent = false;
                    tabBD37[5, 1].format = Constant.FormatValueBright;
                    tabBD37[5, 2].format = Constant.FormatValueBright;
                    tabBD37[5, 2].format.width = 300;
                    tabBD37[5, 2].format.prozent = false;
                    tabBD37[5, 2].format.align = Alignment.center;
                    tabBD37[5, 3].format = Constant.FormatValueBright;
                    tabBD37[5, 3].format.width = 300;
                    tabBD37[5, 3].format.prozent = false;
                    tabBD37[5, 3].format.align = Alignment.center;
                    tabBD37[5, 4].format = Constant.FormatValueBright;
                    tabBD37[5, 4].format.width = 300;
                    tabBD37[5, 4].format.prozent = false;

                    // The format block for row 6, field 37.
                    tabBD37[6, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[6, 0].format.width = 25;
                    tabBD37[6, 0].format.prozent = false;
                    tabBD37[6, 1].format = Constant.FormatValueBright;
                    tabBD37[6, 2].format = Constant.FormatValueBright;
                    tabBD37[6, 2].format.width = 300;
                    tabBD37[6, 2].format.prozent = false;
                    tabBD37[6, 2].format.align = Alignment.center;
                    tabBD37[6, 3].format = Constant.FormatValueBright;
                    tabBD37[6, 3].format.width = 300;
                    tabBD37[6, 3].format.prozent = false;
                    tabBD37[6, 3].format.align = Alignment.center;
                    tabBD37[6, 4].format = Constant.FormatValueBright;
                    tabBD37[6, 4].format.width = 300;
                    tabBD37[6, 4].format.prozent = false;

                    // The format block for row 7, field 38.
                    tabBD37[7, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[7, 0].format.width = 25;
                    tabBD37[7, 0].format.prozent = false;
                    tabBD37[7, 1].format = Constant.FormatValueBright;
                    tabBD37[7, 2].format = Constant.FormatValueBright;
                    tabBD37[7, 2].format.width = 300;
                    tabBD37[7, 2].format.prozent = false;
                    tabBD37[7, 2].format.align = Alignment.center;
                    tabBD37[7, 3].format = Constant.FormatValueBright;
                    tabBD37[7, 3].format.width = 300;
                    tabBD37[7, 3].format.prozent = false; 
                    tabBD37[7, 3].format.align = Alignment.center;
                    tabBD37[7, 4].format = Constant.FormatValueBright;
                    tabBD37[7, 4].format.width = 300;
                    tabBD37[7, 4].format.prozent = false;

                    // The format block for row 8, field 39.
                    tabBD37[8, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[8, 0].format.width = 25;
                    tabBD37[8, 0].format.prozent = false;
                    tabBD37[8, 1].format = Constant.FormatValueBright;
                    tabBD37[8, 2].format = Constant.FormatValueBright;
                    tabBD37[8, 2].format.width = 300;
                    tabBD37[8, 2].format.prozent = false;
                    tabBD37[8, 2].format.align = Alignment.center;
                    tabBD37[8, 3].format = Constant.FormatValueBright;
                    tabBD37[8, 3].format.width = 300;
                    tabBD37[8, 3].format.prozent = false;
                    tabBD37[8, 3].format.align = Alignment.center;
                    tabBD37[8, 4].format = Constant.FormatValueBright;
                    tabBD37[8, 4].format.width = 300;
                    tabBD37[8, 4].format.prozent = false;

                    // The format block for row 9, field 40.
                    tabBD37[9, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[9, 0].format.width = 25;
                    tabBD37[9, 0].format.prozent = false;
                    tabBD37[9, 1].format = Constant.FormatValueBright;
                    tabBD37[9, 2].format = Constant.FormatValueBright;
                    tabBD37[9, 2].format.width = 300;
                    tabBD37[9, 2].format.prozent = false;
                    tabBD37[9, 2].format.align = Alignment.center;
                    tabBD37[9, 3].format = Constant.FormatValueBright;
                    tabBD37[9, 3].format.width = 300;
                    tabBD37[9, 3].format.prozent = false;
                    tabBD37[9, 3].format.align = Alignment.center;
                    tabBD37[9, 4].format = Constant.FormatValueBright;
                    tabBD37[9, 4].format.width = 300;
                    tabBD37[9, 4].format.prozent = false;

                    // The format block for row 10, field 41.
                    tabBD37[10, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[10, 0].format.width = 25;
                    tabBD37[10, 0].format.prozent = false;
                    tabBD37[10, 1].format = Constant.FormatValueBright;
                    tabBD37[10, 2].format = Constant.FormatValueBright;
                    tabBD37[10, 2].format.width = 300;
                    tabBD37[10, 2].format.prozent = false;
                    tabBD37[10, 2].format.align = Alignment.center;
                    tabBD37[10, 3].format = Constant.FormatValueBright;
                    tabBD37[10, 3].format.width = 300;
                    tabBD37[10, 3].format.prozent = false;
                    tabBD37[10, 3].format.align = Alignment.center;
                    tabBD37[10, 4].format = Constant.FormatValueBright;
                    tabBD37[10, 4].format.width = 300;
                    tabBD37[10, 4].format.prozent = false;

                    // The format block for row 11, field 42.
                    tabBD37[11, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[11, 0].format.width = 25;
                    tabBD37[11, 0].format.prozent = false;
                    tabBD37[11, 1].format = Constant.FormatValueBright;
                    tabBD37[11, 2].format = Constant.FormatValueBright;
                    tabBD37[11, 2].format.width = 300;
                    tabBD37[11, 2].format.prozent = false;
                    tabBD37[11, 2].format.align = Alignment.center;
                    tabBD37[11, 3].format = Constant.FormatValueBright;
                    tabBD37[11, 3].format.width = 300;
                    tabBD37[11, 3].format.prozent = false;
                    tabBD37[11, 3].format.align = Alignment.center;
                    tabBD37[11, 4].format = Constant.FormatValueBright;
                    tabBD37[11, 4].format.width = 300;
                    tabBD37[11, 4].format.prozent = false;

                    // The format block for row 12, field 43.
                    tabBD37[12, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[12, 0].format.width = 25;
                    tabBD37[12, 0].format.prozent = false;
                    tabBD37[12, 1].format = Constant.FormatValueBright;
                    tabBD37[12, 2].format = Constant.FormatValueBright;
                    tabBD37[12, 2].format.width = 300;
                    tabBD37[12, 2].format.prozent = false;
                    tabBD37[12, 2].format.align = Alignment.center;
                    tabBD37[12, 3].format = Constant.FormatValueBright;
                    tabBD37[12, 3].format.width = 300;
                    tabBD37[12, 3].format.prozent = false;
                    tabBD37[12, 3].format.align = Alignment.center;
                    tabBD37[12, 4].format = Constant.FormatValueBright;
                    tabBD37[12, 4].format.width = 300;
                    tabBD37[12, 4].format.prozent = false;

                    // The format block for row 13, field 44, the last row of the fourteen-row
                    // array.
                    tabBD37[13, 0].format = Constant.FormatVLegendeBright;
                    tabBD37[13, 0].format.width = 25;
                    tabBD37[13, 0].format.prozent = false;
                    tabBD37[13, 1].format = Constant.FormatValueBright;
                    tabBD37[13, 2].format = Constant.FormatValueBright;
                    tabBD37[13, 2].format.width = 300;
                    tabBD37[13, 2].format.prozent = false;
                    tabBD37[13, 2].format.align = Alignment.center;
                    tabBD37[13, 3].format.align = Alignment.center;
                    tabBD37[13, 3].format = Constant.FormatValueBright;
                    tabBD37[13, 3].format.width = 300;
                    tabBD37[13, 3].format.prozent = false;
                    tabBD37[13, 3].format.align = Alignment.center;
                    tabBD37[13, 4].format = Constant.FormatValueBright;
                    tabBD37[13, 4].format.width = 300;
                    tabBD37[13, 4].format.prozent = false;

                    #endregion

                    #region Tabelle Öltemperatur
                    // This caption heads the table with the RIO_Lastgeber column, which shows the
                    // zeitLgStufe0 to zeitLgStufe7 bins plus zeitLgFehler from fields 17 to 25.
                    string strBD35 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Lable", "???"));

                    // The table has ten rows: the header plus nine bins. The row index equals the
                    // field index minus 16.
                    HtmlTabField[,] tabBD35 = new HtmlTabField[10, 5];
                    // The captions are the number, the RIO_Lastgeber class, the dwell time, the
                    // relative share and the bar.
                    tabBD35[0, 0].value = "N°";
                    tabBD35[0, 1].value = rm.GetString("RIO_Lastgeber");
                    tabBD35[0, 2].value = rm.GetString("RIO_Dwell");
                    tabBD35[0, 3].value = rm.GetString("RIO_Relative");
                    tabBD35[0, 4].value = rm.GetString("RIO_Bar");

                    // All nine fields must be valid before summing, because they form one
                    // distribution.
                    if
                        (dataObject.RuntimeData.E200RuntimeData.DataFields[17].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[18].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[19].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[20].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[21].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[22].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[23].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[24].DataIsValid &&
                         dataObject.RuntimeData.E200RuntimeData.DataFields[25].DataIsValid)
                    {
                        #region Not Zero
                        // The total includes the zeitLgFehler bin from field 25, so the eight
                        // load-step shares add up to less than 100% when that bin is non-zero.
                        long sum2 =
                        dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value;

                        // A zero total skips the shares for the same reason as in the temperature
                        // table: integer division by sum2 in the bar width would throw.
                        if (sum2 > 0)
                        {

                            // Row 1 reads field 17 under the key zeitLgStufe0. The label keys in
                            // this table get no unit suffix.
                            tabBD35[1, 0].value = "1";
                            tabBD35[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe0", "???");
                            tabBD35[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value);
                            // Example with sum2 = 7 and field 17 = 2: the share text receives
                            // 28.57..., and the bar is 2 * (200 / 7) = 2 * 28 = 56 px.
                            tabBD35[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value / sum2);
                            tabBD35[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 2 reads field 18 under the key zeitLgStufe1.
                            tabBD35[2, 0].value = "2";
                            tabBD35[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe1", "???");
                            tabBD35[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value);
                            tabBD35[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value / sum2);
                            tabBD35[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 3 reads field 19 under the key zeitLgStufe2.
                            tabBD35[3, 0].value = "3";
                            tabBD35[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe2", "???");
                            tabBD35[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value);
                            tabBD35[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value / sum2);
                            tabBD35[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 4 reads field 20 under the key zeitLgStufe3.
                            tabBD35[4, 0].value = "4";
                            tabBD35[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe3", "???");
                            tabBD35[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value);
                            tabBD35[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value / sum2);
                            tabBD35[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 5 reads field 21 under the key zeitLgStufe4.
                            tabBD35[5, 0].value = "5";
                            tabBD35[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe4", "???");
                            tabBD35[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value);
                            tabBD35[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value / sum2);
                            tabBD35[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 6 reads field 22 under the key zeitLgStufe5.
                            tabBD35[6, 0].value = "6";
                            tabBD35[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe5", "???");
                            tabBD35[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value);
                            tabBD35[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value / sum2);
                            tabBD35[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 7 reads field 23 under the key zeitLgStufe6.
                            tabBD35[7, 0].value = "7";
                            tabBD35[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe6", "???");
                            tabBD35[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value);
                            tabBD35[7, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value / sum2);
                            tabBD35[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 8 reads field 24 under the key zeitLgStufe7.
                            tabBD35[8, 0].value = "8";
                            tabBD35[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe7", "???");
                            tabBD35[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value);
                            tabBD35[8, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value / sum2);
                            tabBD35[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value * 100 / sum2)) + "' height='16' alt=''>";

                            // Row 9 reads field 25 under the key zeitLgFehler, the bin that counts
                            // toward sum2 alongside the eight steps.
                            tabBD35[9, 0].value = "9";
                            tabBD35[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgFehler", "???");
                            tabBD35[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value);
                            tabBD35[9, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value / sum2);
                            // Example: field 25 = 0 gives 0% and a zero-width bar, and the eight
                            // steps then share the full 100%.
                            tabBD35[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value * 100 / sum2)) + "' height='16' alt=''>";

                            #endregion
                        }
                        else
                        {
                            #region Zero

                            // Valid but all-zero fields 17 to 25 end up here. The labels are
                            // replaced by n.a., as in the zero branch of the temperature table.
                            tabBD35[1, 0].value = "1";
                            tabBD35[1, 1].value = strNotAvailable;
                            tabBD35[1, 2].value = strNotAvailable;
                            tabBD35[1, 3].value = strNotAvailable;
                            tabBD35[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            // Rows 2 to 9 repeat the row 1 assignments with their running number.
                            tabBD35[2, 0].value = "2";
                            tabBD35[2, 1].value = strNotAvailable;
                            tabBD35[2, 2].value = strNotAvailable;
                            tabBD35[2, 3].value = strNotAvailable;
                            tabBD35[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[3, 0].value = "3";
                            tabBD35[3, 1].value = strNotAvailable;
                            tabBD35[3, 2].value = strNotAvailable;
                            tabBD35[3, 3].value = strNotAvailable;
                            tabBD35[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[4, 0].value = "4";
                            tabBD35[4, 1].value = strNotAvailable;
                            tabBD35[4, 2].value = strNotAvailable;
                            tabBD35[4, 3].value = strNotAvailable;
                            tabBD35[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[5, 0].value = "5";
                            tabBD35[5, 1].value = strNotAvailable;
                            tabBD35[5, 2].value = strNotAvailable;
                            tabBD35[5, 3].value = strNotAvailable;
                            tabBD35[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[6, 0].value = "6";
                            tabBD35[6, 1].value = strNotAvailable;
                            tabBD35[6, 2].value = strNotAvailable;
                            tabBD35[6, 3].value = strNotAvailable;
                            tabBD35[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[7, 0].value = "7";
                            tabBD35[7, 1].value = strNotAvailable;
                            tabBD35[7, 2].value = strNotAvailable;
                            tabBD35[7, 3].value = strNotAvailable;
                            tabBD35[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[8, 0].value = "8";
                            tabBD35[8, 1].value = strNotAvailable;
                            tabBD35[8, 2].value = strNotAvailable;
                            tabBD35[8, 3].value = strNotAvailable;
                            tabBD35[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD35[9, 0].value = "9";
                            tabBD35[9, 1].value = strNotAvailable;
                            tabBD35[9, 2].value = strNotAvailable;
                            tabBD35[9, 3].value = strNotAvailable;
                            tabBD35[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            #endregion
                        }
                    }
                    else
                    {
                        #region InValid
                        // At least one of fields 17 to 25 is invalid here, so the whole table
                        // shows n.a. with 1-pixel bars.
                        tabBD35[1, 0].value = "1";
                        // These cells match the zero branch exactly.
                        tabBD35[1, 1].value = strNotAvailable;
                        tabBD35[1, 2].value = strNotAvailable;
                        tabBD35[1, 3].value = strNotAvailable;
                        tabBD35[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        // Rows 2 to 9 follow the same pattern.
                        tabBD35[2, 0].value = "2";
                        tabBD35[2, 1].value = strNotAvailable;
                        tabBD35[2, 2].value = strNotAvailable;
                        tabBD35[2, 3].value = strNotAvailable;
                        tabBD35[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[3, 0].value = "3";
                        tabBD35[3, 1].value = strNotAvailable;
                        tabBD35[3, 2].value = strNotAvailable;
                        tabBD35[3, 3].value = strNotAvailable;
                        tabBD35[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[4, 0].value = "4";
                        tabBD35[4, 1].value = strNotAvailable;
                        tabBD35[4, 2].value = strNotAvailable;
                        tabBD35[4, 3].value = strNotAvailable;
                        tabBD35[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[5, 0].value = "5";
                        tabBD35[5, 1].value = strNotAvailable;
                        tabBD35[5, 2].value = strNotAvailable;
                        tabBD35[5, 3].value = strNotAvailable;
                        tabBD35[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[6, 0].value = "6";
                        tabBD35[6, 1].value = strNotAvailable;
                        tabBD35[6, 2].value = strNotAvailable;
                        tabBD35[6, 3].value = strNotAvailable;
                        tabBD35[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[7, 0].value = "7";
                        tabBD35[7, 1].value = strNotAvailable;
                        tabBD35[7, 2].value = strNotAvailable;
                        tabBD35[7, 3].value = strNotAvailable;
                        tabBD35[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[8, 0].value = "8";
                        tabBD35[8, 1].value = strNotAvailable;
                        tabBD35[8, 2].value = strNotAvailable;
                        tabBD35[8, 3].value = strNotAvailable;
                        tabBD35[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD35[9, 0].value = "9";
                        tabBD35[9, 1].value = strNotAvailable;
                        tabBD35[9, 2].value = strNotAvailable;
                        tabBD35[9, 3].value = strNotAvailable;
                        tabBD35[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        #endregion
                    }

                    // The column layout matches the temperature-class table: 25 for the number,
                    // the preset for the label, and 300 for dwell, share and bar, with dwell and
                    // share centred.
                    tabBD35[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD35[0, 0].format.width = 25;
                    tabBD35[0, 0].format.prozent = false;
                    tabBD35[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD35[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabBD35[0, 2].format.width = 300;
                    tabBD35[0, 2].format.prozent = false;
                    tabBD35[0, 2].format.align = Alignment.center;
                    tabBD35[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD35[0, 3].format.width = 300;
                    tabBD35[0, 3].format.prozent = false;
                    tabBD35[0, 3].format.align = Alignment.center;
                    tabBD35[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabBD35[0, 4].format.width = 300;
                    tabBD35[0, 4].format.prozent = false;

                    // The format block for row 1; the eight blocks after it are identical copies
                    // for rows 2 to 9.
                    tabBD35[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[1, 0].format.width = 25;
                    tabBD35[1, 0].format.prozent = false;
                    tabBD35[1, 1].format = Constant.FormatValueBright;
                    tabBD35[1, 2].format = Constant.FormatValueBright;
                    tabBD35[1, 2].format.width = 300;
                    tabBD35[1, 2].format.prozent = false;
                    tabBD35[1, 2].format.align = Alignment.center;
                    tabBD35[1, 3].format = Constant.FormatValueBright;
                    tabBD35[1, 3].format.width = 300;
                    tabBD35[1, 3].format.prozent = false;
                    tabBD35[1, 3].format.align = Alignment.center;
                    tabBD35[1, 4].format = Constant.FormatValueBright;
                    tabBD35[1, 4].format.width = 300;
                    tabBD35[1, 4].format.prozent = false;

                    // The format block for row 2, field 18.
                    tabBD35[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[2, 0].format.width = 25;
                    tabBD35[2, 0].format.prozent = false;
                    tabBD35[2, 1].format = Constant.FormatValueBright;
                    tabBD35[2, 2].format = Constant.FormatValueBright;
                    tabBD35[2, 2].format.width = 300;
                    tabBD35[2, 2].format.prozent = false;
                    tabBD35[2, 2].format.align = Alignment.center;
                    tabBD35[2, 3].format = Constant.FormatValueBright;
                    tabBD35[2, 3].format.width = 300;
                    tabBD35[2, 3].format.prozent = false;
                    tabBD35[2, 3].format.align = Alignment.center;
                    tabBD35[2, 4].format = Constant.FormatValueBright;
                    tabBD35[2, 4].format.width = 300;
                    tabBD35[2, 4].format.prozent = false;

                    // The format block for row 3, field 19.
                    tabBD35[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[3, 0].format.width = 25;
                    tabBD35[3, 0].format.prozent = false;
                    tabBD35[3, 1].format = Constant.FormatValueBright;
                    tabBD35[3, 2].format = Constant.FormatValueBright;
                    tabBD35[3, 2].format.width = 300;
                    tabBD35[3, 2].format.prozent = false;
                    tabBD35[3, 2].format.align = Alignment.center;
                    tabBD35[3, 3].format = Constant.FormatValueBright;
                    tabBD35[3, 3].format.width = 300;
                    tabBD35[3, 3].format.prozent = false;
                    tabBD35[3, 3].format.align = Alignment.center;
                    tabBD35[3, 4].format = Constant.FormatValueBright;
                    tabBD35[3, 4].format.width = 300;
                    tabBD35[3, 4].format.prozent = false;

                    // The format block for row 4, field 20.
                    tabBD35[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[4, 0].format.width = 25;
                    tabBD35[4, 0].format.prozent = false;
                    tabBD35[4, 1].format = Constant.FormatValueBright;
                    tabBD35[4, 2].format = Constant.FormatValueBright;
                    tabBD35[4, 2].format.width = 300;
                    tabBD35[4, 2].format.prozent = false;
                    tabBD35[4, 2].format.align = Alignment.center;
                    tabBD35[4, 3].format = Constant.FormatValueBright;
                    tabBD35[4, 3].format.width = 300;
                    tabBD35[4, 3].format.prozent = false;
                    tabBD35[4, 3].format.align = Alignment.center;
                    tabBD35[4, 4].format = Constant.FormatValueBright;
                    tabBD35[4, 4].format.width = 300;
                    tabBD35[4, 4].format.prozent = false;

                    // The format block for row 5, field 21.
                    tabBD35[5, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[5, 0].format.width = 25;
                    tabBD35[5, 0].format.prozent = false;
                    tabBD35[5, 1].format = Constant.FormatValueBright;
                    tabBD35[5, 2].format = Constant.FormatValueBright;
                    tabBD35[5, 2].format.width = 300;
                    tabBD35[5, 2].format.prozent = false;
                    tabBD35[5, 2].format.align = Alignment.center;
                    tabBD35[5, 3].format = Constant.FormatValueBright;
                    tabBD35[5, 3].format.width = 300;
                    tabBD35[5, 3].format.prozent = false;
                    tabBD35[5, 3].format.align = Alignment.center;
                    tabBD35[5, 4].format = Constant.FormatValueBright;
                    tabBD35[5, 4].format.width = 300;
                    tabBD35[5, 4].format.prozent = false;

                    // The format block for row 6, field 22.
                    tabBD35[6, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[6, 0].format.width = 25;
                    tabBD35[6, 0].format.prozent = false;
                    tabBD35[6, 1].format = Constant.FormatValueBright;
                    tabBD35[6, 2].format = Constant.FormatValueBright;
                    tabBD35[6, 2].format.width = 300;
                    tabBD35[6, 2].format.prozent = false;
                    tabBD35[6, 2].format.align = Alignment.center;
                    tabBD35[6, 3].format = Constant.FormatValueBright;
                    tabBD35[6, 3].format.width = 300;
                    tabBD35[6, 3].format.prozent = false;
                    tabBD35[6, 3].format.align = Alignment.center;
                    tabBD35[6, 4].format = Constant.FormatValueBright;
                    tabBD35[6, 4].format.width = 300;
                    tabBD35[6, 4].format.prozent = false;

                    // The format block for row 7, field 23.
                    tabBD35[7, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[7, 0].format.width = 25;
                    tabBD35[7, 0].format.prozent = false;
                    tabBD35[7, 1].format = Constant.FormatValueBright;
                    tabBD35[7, 2].format = Constant.FormatValueBright;
                    tabBD35[7, 2].format.width = 300;
                    tabBD35[7, 2].format.prozent = false;
                    tabBD35[7, 2].format.align = Alignment.center;
                    tabBD35[7, 3].format = Constant.FormatValueBright;
                    tabBD35[7, 3].format.width = 300;
                    tabBD35[7, 3].format.prozent = false;
                    tabBD35[7, 3].format.align = Alignment.center;
                    tabBD35[7, 4].format = Constant.FormatValueBright;
                    tabBD35[7, 4].format.width = 300;
                    tabBD35[7, 4].format.prozent = false;

                    // The format block for row 8, field 24.
                    tabBD35[8, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[8, 0].format.width = 25;
                    tabBD35[8, 0].format.prozent = false;
                    tabBD35[8, 1].format = Constant.FormatValueBright;
                    tabBD35[8, 2].format = Constant.FormatValueBright;
                    tabBD35[8, 2].format.width = 300;
                    tabBD35[8, 2].format.prozent = false;
                    tabBD35[8, 2].format.align = Alignment.center;
                    tabBD35[8, 3].format = Constant.FormatValueBright;
                    tabBD35[8, 3].format.width = 300;
                    tabBD35[8, 3].format.prozent = false;
                    tabBD35[8, 3].format.align = Alignment.center;
                    tabBD35[8, 4].format = Constant.FormatValueBright;
                    tabBD35[8, 4].format.width = 300;
                    tabBD35[8, 4].format.prozent = false;

                    // The format block for row 9, the zeitLgFehler row and the last row of the
                    // ten-row array.
                    tabBD35[9, 0].format = Constant.FormatVLegendeBright;
                    tabBD35[9, 0].format.width = 25;
                    tabBD35[9, 0].format.prozent = false;
                    tabBD35[9, 1].format = Constant.FormatValueBright;
                    tabBD35[9, 2].format = Constant.FormatValueBright;
                    tabBD35[9, 2].format.width = 300;
                    tabBD35[9, 2].format.prozent = false;
                    tabBD35[9, 2].format.align = Alignment.center;
                    tabBD35[9, 3].format = Constant.FormatValueBright;
                    tabBD35[9, 3].format.width = 300;
                    tabBD35[9, 3].format.prozent = false;
                    tabBD35[9, 3].format.align = Alignment.center;
                    tabBD35[9, 4].format = Constant.FormatValueBright;
                    tabBD35[9, 4].format.width = 300;
                    tabBD35[9, 4].format.prozent = false;
                    #endregion

                    #region Tabelle Gangklasse
                    // This caption heads the gear-range table over fields 26 to 31, using the keys
                    // zeitNeutral through zeitDTaste.
                    string strBD36 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Lable", "???"));

                    // The table has seven rows: the header plus six bins. The row index equals the
                    // field index minus 25.
                    HtmlTabField[,] tabBD36 = new HtmlTabField[7, 5];
                    // The captions are the number, the RIO_GearRange class, the dwell time, the
                    // relative share and the bar.
                    tabBD36[0, 0].value = "N°";
                    tabBD36[0, 1].value = rm.GetString("RIO_GearRange");
                    tabBD36[0, 2].value = rm.GetString("RIO_Dwell");
                    tabBD36[0, 3].value = rm.GetString("RIO_Relative");
                    tabBD36[0, 4].value = rm.GetString("RIO_Bar");

                    // All six fields must be valid before summing, because they form one
                    // distribution.
                    if
                    (dataObject.RuntimeData.E200RuntimeData.DataFields[26].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[27].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[28].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[29].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[30].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[31].DataIsValid)
                    {
                        #region Not Zero
                        // These six fields together make the gear-range distribution, and every
                        // share in this table is divided by this total.
                        long sum3 =
                        dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value;

                        // This guard keeps the bar width, which uses integer division by sum3,
                        // from dividing by zero.
                        if (sum3 > 0)
                        {
                            // Row 1 reads field 26 under the key zeitNeutral.
                            tabBD36[1, 0].value = "1";
                            tabBD36[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitNeutral", "???");
                            tabBD36[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value);
                            // Example with sum3 = 600 and field 26 = 150: the share is 25 and the
                            // bar is 2 * (15000 / 600) = 50 px.
                            tabBD36[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value / sum3);
                            tabBD36[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value * 100 / sum3)) + "' height='16' alt=''>";

                            // Row 2 reads field 27 under the key zeitRueckwaerts.
                            tabBD36[2, 0].value = "2";
                            tabBD36[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitRueckwaerts", "???");
                            tabBD36[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value);
                            tabBD36[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value / sum3);
                            tabBD36[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value * 100 / sum3)) + "' height='16' alt=''>";

                            // Row 3 reads field 28 under the key zeitSperrtaste1.
                            tabBD36[3, 0].value = "3";
                            tabBD36[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste1", "???");
                            tabBD36[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value);
                            // Example with sum3 = 200 and field 28 = 199: the share text receives
                            // 99.5, while the bar is 2 * (19900 / 200) = 2 * 99 = 198 px.
                            tabBD36[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value / sum3);
                            tabBD36[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value * 100 / sum3)) + "' height='16' alt=''>";

                            // Row 4 reads field 29 under the key zeitSperrtaste2.
                            tabBD36[4, 0].value = "4";
                            tabBD36[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste2", "???");
                            tabBD36[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value);
                            tabBD36[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value / sum3);
                            tabBD36[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value * 100 / sum3)) + "' height='16' alt=''>";

                            // Row 5 reads field 30 under the key zeitSperrtaste3.
                            tabBD36[5, 0].value = "5";
                            tabBD36[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste3", "???");
                            tabBD36[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value);
                            tabBD36[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value / sum3);
                            tabBD36[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value * 100 / sum3)) + "' height='16' alt=''>";

                            // Row 6 reads field 31 under the key zeitDTaste, the last of the six
                            // bins.
                            tabBD36[6, 0].value = "6";
                            tabBD36[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitDTaste", "???");
                            tabBD36[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value);
                            tabBD36[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value / sum3);
                            tabBD36[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value * 100 / sum3)) + "' height='16' alt=''>";

                            #endregion
                        }
                        else
                        {
                            #region Zero
                            // This branch is reached with six valid fields that all hold zero.
                            // Every row then shows n.a. instead of 0.
                            tabBD36[1, 0].value = "1";
                            tabBD36[1, 1].value = strNotAvailable;
                            tabBD36[1, 2].value = strNotAvailable;
                            tabBD36[1, 3].value = strNotAvailable;
                            tabBD36[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD36[2, 0].value = "2";
                            tabBD36[2, 1].value = strNotAvailable;
                            tabBD36[2, 2].value = strNotAvailable;
                            tabBD36[2, 3].value = strNotAvailable;
                            tabBD36[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD36[3, 0].value = "3";
                            tabBD36[3, 1].value = strNotAvailable;
                            tabBD36[3, 2].value = strNotAvailable;
                            tabBD36[3, 3].value = strNotAvailable;
                            tabBD36[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD36[4, 0].value = "4";
                            tabBD36[4, 1].value = strNotAvailable;
                            tabBD36[4, 2].value = strNotAvailable;
                            tabBD36[4, 3].value = strNotAvailable;
                            tabBD36[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD36[5, 0].value = "5";
                            tabBD36[5, 1].value = strNotAvailable;
                            tabBD36[5, 2].value = strNotAvailable;
                            tabBD36[5, 3].value = strNotAvailable;
                            tabBD36[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD36[6, 0].value = "6";
                            tabBD36[6, 1].value = strNotAvailable;
                            tabBD36[6, 2].value = strNotAvailable;
                            tabBD36[6, 3].value = strNotAvailable;
                            tabBD36[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            #endregion
                        }
                    }
                    else
                    {
                        #region InValid
                        // At least one of fields 26 to 31 is invalid here, so every row shows n.a.
                        // with a 1-pixel bar.
                        tabBD36[1, 0].value = "1";
                        // These are the same cells as in the zero branch.
                        tabBD36[1, 1].value = strNotAvailable;
                        tabBD36[1, 2].value = strNotAvailable;
                        tabBD36[1, 3].value = strNotAvailable;
                        tabBD36[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD36[2, 0].value = "2";
                        tabBD36[2, 1].value = strNotAvailable;
                        tabBD36[2, 2].value = strNotAvailable;
                        tabBD36[2, 3].value = strNotAvailable;
                        tabBD36[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD36[3, 0].value = "3";
                        tabBD36[3, 1].value = strNotAvailable;
                        tabBD36[3, 2].value = strNotAvailable;
                        tabBD36[3, 3].value = strNotAvailable;
                        tabBD36[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD36[4, 0].value = "4";
                        tabBD36[4, 1].value = strNotAvailable;
                        tabBD36[4, 2].value = strNotAvailable;
                        tabBD36[4, 3].value = strNotAvailable;
                        tabBD36[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD36[5, 0].value = "5";
                        tabBD36[5, 1].value = strNotAvailable;
                        tabBD36[5, 2].value = strNotAvailable;
                        tabBD36[5, 3].value = strNotAvailable;
                        tabBD36[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD36[6, 0].value = "6";
                        tabBD36[6, 1].value = strNotAvailable;
                        tabBD36[6, 2].value = strNotAvailable;
                        tabBD36[6, 3].value = strNotAvailable;
                        tabBD36[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        #endregion
                    }
                    // The same column layout as the two distribution tables before it.
                    tabBD36[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD36[0, 0].format.width = 25;
                    tabBD36[0, 0].format.prozent = false;
                    tabBD36[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD36[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabBD36[0, 2].format.width = 300;
                    tabBD36[0, 2].format.prozent = false;
                    tabBD36[0, 2].format.align = Alignment.center;
                    tabBD36[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD36[0, 3].format.width = 300;
                    tabBD36[0, 3].format.prozent = false;
                    tabBD36[0, 3].format.align = Alignment.center;
                    tabBD36[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabBD36[0, 4].format.width = 300;
                    tabBD36[0, 4].format.prozent = false;

                    // The format block for row 1; rows 2 to 6 below repeat it.
                    tabBD36[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD36[1, 0].format.width = 25;
                    tabBD36[1, 0].format.prozent = false;
                    tabBD36[1, 1].format = Constant.FormatValueBright;
                    tabBD36[1, 2].format = Constant.FormatValueBright;
                    tabBD36[1, 2].format.width = 300;
                    tabBD36[1, 2].format.prozent = false;
                    tabBD36[1, 2].format.align = Alignment.center;
                    tabBD36[1, 3].format = Constant.FormatValueBright;
                    tabBD36[1, 3].format.width = 300;
                    tabBD36[1, 3].format.prozent = false;
                    tabBD36[1, 3].format.align = Alignment.center;
                    tabBD36[1, 4].format = Constant.FormatValueBright;
                    tabBD36[1, 4].format.width = 300;
                    tabBD36[1, 4].format.prozent = false;

                    // The format block for row 2, field 27.
                    tabBD36[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD36[2, 0].format.width = 25;
                    tabBD36[2, 0].format.prozent = false;
                    tabBD36[2, 1].format = Constant.FormatValueBright;
                    tabBD36[2, 2].format = Constant.FormatValueBright;
                    tabBD36[2, 2].format.width = 300;
                    tabBD36[2, 2].format.prozent = false;
                    tabBD36[2, 2].format.align = Alignment.center;
                    tabBD36[2, 3].format = Constant.FormatValueBright;
                    tabBD36[2, 3].format.width = 300;
                    tabBD36[2, 3].format.prozent = false;
                    tabBD36[2, 3].format.align = Alignment.center;
                    tabBD36[2, 4].format = Constant.FormatValueBright;
                    tabBD36[2, 4].format.width = 300;
                    tabBD36[2, 4].format.prozent = false;

                    // The format block for row 3, field 28.
                    tabBD36[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD36[3, 0].format.width = 25;
                    tabBD36[3, 0].format.prozent = false;
                    tabBD36[3, 1].format = Constant.FormatValueBright;
                    tabBD36[3, 2].format = Constant.FormatValueBright;
                    tabBD36[3, 2].format.width = 300;
                    tabBD36[3, 2].format.prozent = false;
                    tabBD36[3, 2].format.align = Alignment.center;
                    tabBD36[3, 3].format = Constant.FormatValueBright;
                    tabBD36[3, 3].format.width = 300;
                    tabBD36[3, 3].format.prozent = false;
                    tabBD36[3, 3].format.align = Alignment.center;
                    tabBD36[3, 4].format = Constant.FormatValueBright;
                    tabBD36[3, 4].format.width = 300;
                    tabBD36[3, 4].format.prozent = false;

                    // The format block for row 4, field 29.
                    tabBD36[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD36[4, 0].format.width = 25;
                    tabBD36[4, 0].format.prozent = false;
                    tabBD36[4, 1].format = Constant.FormatValueBright;
                    tabBD36[4, 2].format = Constant.FormatValueBright;
                    tabBD36[4, 2].format.width = 300;
                    tabBD36[4, 2].format.prozent = false;
                    tabBD36[4, 2].format.align = Alignment.center;
                    tabBD36[4, 3].format = Constant.FormatValueBright;
                    tabBD36[4, 3].format.width = 300;
                    tabBD36[4, 3].format.prozent = false;
                    tabBD36[4, 3].format.align = Alignment.center;
                    tabBD36[4, 4].format = Constant.FormatValueBright;
                    tabBD36[4, 4].format.width = 300;
                    tabBD36[4, 4].format.prozent = false;

                    // The format block for row 5, field 30.
                    tabBD36[5, 0].format = Constant.FormatVLegendeBright;
                    tabBD36[5, 0].format.width = 25;
                    tabBD36[5, 0].format.prozent = false;
                    tabBD36[5, 1].format = Constant.FormatValueBright;
                    tabBD36[5, 2].format = Constant.FormatValueBright;
                    tabBD36[5, 2].format.width = 300;
                    tabBD36[5, 2].format.prozent = false;
                    tabBD36[5, 2].format.align = Alignment.center;
                    tabBD36[5, 3].format = Constant.FormatValueBright;
                    tabBD36[5, 3].format.width = 300;
                    tabBD36[5, 3].format.prozent = false;
                    tabBD36[5, 3].format.align = Alignment.center;
                    tabBD36[5, 4].format = Constant.FormatValueBright;
                    tabBD36[5, 4].format.width = 300;
                    tabBD36[5, 4].format.prozent = false;

                    // The format block for row 6, field 31, the last row of the seven-row array.
                    tabBD36[6, 0].format = Constant.FormatVLegendeBright;
                    tabBD36[6, 0].format.width = 25;
                    tabBD36[6, 0].format.prozent = false;
                    tabBD36[6, 1].format = Constant.FormatValueBright;
                    tabBD36[6, 2].format = Constant.FormatValueBright;
                    tabBD36[6, 2].format.width = 300;
                    tabBD36[6, 2].format.prozent = false;
                    tabBD36[6, 2].format.align = Alignment.center;
                    tabBD36[6, 3].format = Constant.FormatValueBright;
                    tabBD36[6, 3].format.width = 300;
                    tabBD36[6, 3].format.prozent = false;
                    tabBD36[6, 3].format.align = Alignment.center;
                    tabBD36[6, 4].format = Constant.FormatValueBright;
                    tabBD36[6, 4].format.width = 300;
                    tabBD36[6, 4].format.prozent = false;

                    #endregion

                    #region Tabelle Schaltungen
                    // This caption heads the table under the RIO_DriveClass header, with dwell
                    // times from fields 5 to 10 using the keys zeitEKAbschaltung through
                    // zeitRWGang.
                    string strBD33 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Lable", "???"));

                    // The table has seven rows: the header plus six bins. The row index equals the
                    // field index minus 4.
                    HtmlTabField[,] tabBD33 = new HtmlTabField[7, 5];
                    // The captions are the number, the RIO_DriveClass class, the dwell time, the
                    // relative share and the bar.
                    tabBD33[0, 0].value = "N°";
                    tabBD33[0, 1].value = rm.GetString("RIO_DriveClass");
                    tabBD33[0, 2].value = rm.GetString("RIO_Dwell");
                    tabBD33[0, 3].value = rm.GetString("RIO_Relative");
                    tabBD33[0, 4].value = rm.GetString("RIO_Bar");

                    // All six fields must be valid before summing, because they form one
                    // distribution.
                    if
                    (dataObject.RuntimeData.E200RuntimeData.DataFields[5].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[6].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[7].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[8].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[9].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[10].DataIsValid)
                    {
                        #region Not Zero
                        // This is the total of the six dwell times in fields 5 to 10, and it is
                        // the denominator for every share in this table.
                        long sum4 =
                        dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value;

                        // This guard keeps the integer division by sum4 in the bar width from
                        // dividing by zero.
                        if (sum4 > 0)
                        {
                            // Row 1 reads field 5 under the key zeitEKAbschaltung.
                            tabBD33[1, 0].value = "1";
                            tabBD33[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitEKAbschaltung", "???");
                            tabBD33[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value);
                            tabBD33[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value / sum4);
                            tabBD33[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value * 100 / sum4)) + "' height='16' alt=''>";

                            // Row 2 reads field 6 under the key zeitErsterGang.
                            tabBD33[2, 0].value = "2";
                            tabBD33[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitErsterGang", "???");
                            tabBD33[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value);
                            // Example with sum4 = 9 and field 6 = 7: the share text receives
                            // 77.77..., and the bar is 2 * (700 / 9) = 2 * 77 = 154 px.
                            tabBD33[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value / sum4);
                            tabBD33[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value * 100 / sum4)) + "' height='16' alt=''>";

                            // Row 3 reads field 7 under the key zeitZweiterGang.
                            tabBD33[3, 0].value = "3";
                            tabBD33[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitZweiterGang", "???");
                            tabBD33[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value);
                            tabBD33[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value / sum4);
                            tabBD33[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value * 100 / sum4)) + "' height='16' alt=''>";

                            // Row 4 reads field 8 under the key zeitDritterGang.
                            tabBD33[4, 0].value = "4";
                            tabBD33[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitDritterGang", "???");
                            tabBD33[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value);
                            tabBD33[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value / sum4);
                            tabBD33[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value * 100 / sum4)) + "' height='16' alt=''>";

                            // Row 5 reads field 9 under the key zeitVierterGang.
                            tabBD33[5, 0].value = "5";
                            tabBD33[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitVierterGang", "???");
                            tabBD33[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value);
                            tabBD33[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value / sum4);
                            tabBD33[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value * 100 / sum4)) + "' height='16' alt=''>";

                            // Row 6 reads field 10 under the key zeitRWGang.
                            tabBD33[6, 0].value = "6";
                            tabBD33[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitRWGang", "???");
                            tabBD33[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value);
                            tabBD33[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value / sum4);
                            tabBD33[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value * 100 / sum4)) + "' height='16' alt=''>";
                            #endregion
                        }
                        else
                        {
                            #region Zero
                            // This branch is reached with six valid fields that are all zero;
                            // every row then shows n.a.
                            tabBD33[1, 0].value = "1";
                            tabBD33[1, 1].value = strNotAvailable;
                            tabBD33[1, 2].value = strNotAvailable;
                            tabBD33[1, 3].value = strNotAvailable;
                            tabBD33[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD33[2, 0].value = "2";
                            tabBD33[2, 1].value = strNotAvailable;
                            tabBD33[2, 2].value = strNotAvailable;
                            tabBD33[2, 3].value = strNotAvailable;
                            tabBD33[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD33[3, 0].value = "3";
                            tabBD33[3, 1].value = strNotAvailable;
                            tabBD33[3, 2].value = strNotAvailable;
                            tabBD33[3, 3].value = strNotAvailable;
                            tabBD33[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD33[4, 0].value = "4";
                            tabBD33[4, 1].value = strNotAvailable;
                            tabBD33[4, 2].value = strNotAvailable;
                            tabBD33[4, 3].value = strNotAvailable;
                            tabBD33[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD33[5, 0].value = "5";
                            tabBD33[5, 1].value = strNotAvailable;
                            tabBD33[5, 2].value = strNotAvailable;
                            tabBD33[5, 3].value = strNotAvailable;
                            tabBD33[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD33[6, 0].value = "6";
                            tabBD33[6, 1].value = strNotAvailable;
                            tabBD33[6, 2].value = strNotAvailable;
                            tabBD33[6, 3].value = strNotAvailable;
                            tabBD33[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            #endregion
                        }
                    }
                    else
                    {
                        #region InValid
                        // At least one of fields 5 to 10 is invalid here, so every row shows n.a.
                        // with a 1-pixel bar.
                        tabBD33[1, 0].value = "1";
                        // These are the same cells as in the zero branch.
                        tabBD33[1, 1].value = strNotAvailable;
                        tabBD33[1, 2].value = strNotAvailable;
                        tabBD33[1, 3].value = strNotAvailable;
                        tabBD33[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD33[2, 0].value = "2";
                        tabBD33[2, 1].value = strNotAvailable;
                        tabBD33[2, 2].value = strNotAvailable;
                        tabBD33[2, 3].value = strNotAvailable;
                        tabBD33[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD33[3, 0].value = "3";
                        tabBD33[3, 1].value = strNotAvailable;
                        tabBD33[3, 2].value = strNotAvailable;
                        tabBD33[3, 3].value = strNotAvailable;
                        tabBD33[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD33[4, 0].value = "4";
                        tabBD33[4, 1].value = strNotAvailable;
                        tabBD33[4, 2].value = strNotAvailable;
                        tabBD33[4, 3].value = strNotAvailable;
                        tabBD33[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD33[5, 0].value = "5";
                        tabBD33[5, 1].value = strNotAvailable;
                        tabBD33[5, 2].value = strNotAvailable;
                        tabBD33[5, 3].value = strNotAvailable;
                        tabBD33[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD33[6, 0].value = "6";
                        tabBD33[6, 1].value = strNotAvailable;
                        tabBD33[6, 2].value = strNotAvailable;
                        tabBD33[6, 3].value = strNotAvailable;
                        tabBD33[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        #endregion
                    }
                    // The same column layout as the other dwell tables.
                    tabBD33[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD33[0, 0].format.width = 25;
                    tabBD33[0, 0].format.prozent = false;
                    tabBD33[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD33[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabBD33[0, 2].format.width = 300;
                    tabBD33[0, 2].format.prozent = false;
                    tabBD33[0, 2].format.align = Alignment.center;
                    tabBD33[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD33[0, 3].format.width = 300;
                    tabBD33[0, 3].format.prozent = false;
                    tabBD33[0, 3].format.align = Alignment.center;
                    tabBD33[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabBD33[0, 4].format.width = 300;
                    tabBD33[0, 4].format.prozent = false;

                    // The format block for row 1; rows 2 to 6 below repeat it.
                    tabBD33[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD33[1, 0].format.width = 25;
                    tabBD33[1, 0].format.prozent = false;
                    tabBD33[1, 1].format = Constant.FormatValueBright;
                    tabBD33[1, 2].format = Constant.FormatValueBright;
                    tabBD33[1, 2].format.width = 300;
                    tabBD33[1, 2].format.prozent = false;
                    tabBD33[1, 2].format.align = Alignment.center;
                    tabBD33[1, 3].format = Constant.FormatValueBright;
                    tabBD33[1, 3].format.width = 300;
                    tabBD33[1, 3].format.prozent = false;
                    tabBD33[1, 3].format.align = Alignment.center;
                    tabBD33[1, 4].format = Constant.FormatValueBright;
                    tabBD33[1, 4].format.width = 300;
                    tabBD33[1, 4].format.prozent = false;

                    // The format block for row 2, field 6.
                    tabBD33[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD33[2, 0].format.width = 25;
                    tabBD33[2, 0].format.prozent = false;
                    tabBD33[2, 1].format = Constant.FormatValueBright;
                    tabBD33[2, 2].format = Constant.FormatValueBright;
                    tabBD33[2, 2].format.width = 300;
                    tabBD33[2, 2].format.prozent = false;
                    tabBD33[2, 2].format.align = Alignment.center;
                    tabBD33[2, 3].format = Constant.FormatValueBright;
                    tabBD33[2, 3].format.width = 300;
                    tabBD33[2, 3].format.prozent = false;
                    tabBD33[2, 3].format.align = Alignment.center;
                    tabBD33[2, 4].format = Constant.FormatValueBright;
                    tabBD33[2, 4].format.width = 300;
                    tabBD33[2, 4].format.prozent = false;

                    // The format block for row 3, field 7.
                    tabBD33[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD33[3, 0].format.width = 25;
                    tabBD33[3, 0].format.prozent = false;
                    tabBD33[3, 1].format = Constant.FormatValueBright;
                    tabBD33[3, 2].format = Constant.FormatValueBright;
                    tabBD33[3, 2].format.width = 300;
                    tabBD33[3, 2].format.prozent = false;
                    tabBD33[3, 2].format.align = Alignment.center;
                    tabBD33[3, 3].format = Constant.FormatValueBright;
                    tabBD33[3, 3].format.width = 300;
                    tabBD33[3, 3].format.prozent = false;
                    tabBD33[3, 3].format.align = Alignment.center;
                    tabBD33[3, 4].format = Constant.FormatValueBright;
                    tabBD33[3, 4].format.width = 300;
                    tabBD33[3, 4].format.prozent = false;

                    // The format block for row 4, field 8.
                    tabBD33[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD33[4, 0].format.width = 25;
                    tabBD33[4, 0].format.prozent = false;
                    tabBD33[4, 1].format = Constant.FormatValueBright;
                    tabBD33[4, 2].format = Constant.FormatValueBright;
                    tabBD33[4, 2].format.width = 300;
                    tabBD33[4, 2].format.prozent = false;
                    tabBD33[4, 2].format.align = Alignment.center;
                    tabBD33[4, 3].format = Constant.FormatValueBright;
                    tabBD33[4, 3].format.width = 300;
                    tabBD33[4, 3].format.prozent = false;
                    tabBD33[4, 3].format.align = Alignment.center;
                    tabBD33[4, 4].format = Constant.FormatValueBright;
                    tabBD33[4, 4].format.width = 300;
                    tabBD33[4, 4].format.prozent = false;

                    // The format block for row 5, field 9.
                    tabBD33[5, 0].format = Constant.FormatVLegendeBright;
                    tabBD33[5, 0].format.width = 25;
                    tabBD33[5, 0].format.prozent = false;
                    tabBD33[5, 1].format = Constant.FormatValueBright;
                    tabBD33[5, 2].format = Constant.FormatValueBright;
                    tabBD33[5, 2].format.width = 300;
                    tabBD33[5, 2].format.prozent = false;
                    tabBD33[5, 2].format.align = Alignment.center;
                    tabBD33[5, 3].format = Constant.FormatValueBright;
                    tabBD33[5, 3].format.width = 300;
                    tabBD33[5, 3].format.prozent = false;
                    tabBD33[5, 3].format.align = Alignment.center;
                    tabBD33[5, 4].format = Constant.FormatValueBright;
                    tabBD33[5, 4].format.width = 300;
                    tabBD33[5, 4].format.prozent = false;

                    // The format block for row 6, field 10, the last row of the seven-row array.
                    tabBD33[6, 0].format = Constant.FormatVLegendeBright;
                    tabBD33[6, 0].format.width = 25;
                    tabBD33[6, 0].format.prozent = false;
                    tabBD33[6, 1].format = Constant.FormatValueBright;
                    tabBD33[6, 2].format = Constant.FormatValueBright;
                    tabBD33[6, 2].format.width = 300;
                    tabBD33[6, 2].format.prozent = false;
                    tabBD33[6, 2].format.align = Alignment.center;
                    tabBD33[6, 3].format = Constant.FormatValueBright;
                    tabBD33[6, 3].format.width = 300;
                    tabBD33[6, 3].format.prozent = false;
                    tabBD33[6, 3].format.align = Alignment.center;
                    tabBD33[6, 4].format = Constant.FormatValueBright;
                    tabBD33[6, 4].format.width = 300;
                    tabBD33[6, 4].format.prozent = false;

                    #endregion

                    #region Tabelle Gangwechsel
                    // This caption heads the shift table with four counters from fields 13 to 16,
                    // using the keys anzahlSchaltEKABTo1 through anzahlSchalt3To4.
                    string strBD34 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Lable", "???"));

                    // The table has five rows: the header plus four counters. The row index equals
                    // the field index minus 12.
                    HtmlTabField[,] tabBD34 = new HtmlTabField[5, 5];
                    // The captions are the number, the RIO_Shifts class, a RIO_Value caption over
                    // the counts, the relative share and the bar.
                    tabBD34[0, 0].value = "N°";
                    tabBD34[0, 1].value = rm.GetString("RIO_Shifts");
                    tabBD34[0, 2].value = rm.GetString("RIO_Value");
                    tabBD34[0, 3].value = rm.GetString("RIO_Relative");
                    tabBD34[0, 4].value = rm.GetString("RIO_Bar");

                    // All four counters must be valid before summing, because the shares are taken
                    // of their total.
                    if
                    (dataObject.RuntimeData.E200RuntimeData.DataFields[13].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[14].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[15].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[16].DataIsValid)
                    {
                        #region Not Zero
                        // This total counts shifts, not time: fields 13 to 16 are summed as event
                        // counts. For example, 120 of 480 shifts shows 25% and a 50 px bar.
                        long sum5 =
                        dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value;

                        // This guard keeps the integer division by sum5 in the bar width from
                        // dividing by zero.
                        if (sum5 > 0)
                        {
                            // Row 1 reads field 13 under the key anzahlSchaltEKABTo1.
                            tabBD34[1, 0].value = "1";
                            tabBD34[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchaltEKABTo1", "???");
                            // Shift counts go through FormatToThousand instead of GetTimeString,
                            // which is why this table's header uses RIO_Value rather than
                            // RIO_Dwell.
                            tabBD34[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value);
                            // The share here is a fraction of all counted shifts, not of time.
                            // Example: a counter of 45 with sum5 = 60 gives 75% and a 2 * (4500 /
                            // 60) = 150 px bar.
                            tabBD34[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value / sum5);
                            tabBD34[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value * 100 / sum5)) + "' height='16' alt=''>";

                            // Row 2 reads field 14 under the key anzahlSchalt1To2.
                            tabBD34[2, 0].value = "2";
                            tabBD34[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt1To2", "???");
                            tabBD34[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value);
                            tabBD34[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value / sum5);
                            tabBD34[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value * 100 / sum5)) + "' height='16' alt=''>";

                            // Row 3 reads field 15 under the key anzahlSchalt2To3.
                            tabBD34[3, 0].value = "3";
                            tabBD34[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt2To3", "???");
                            tabBD34[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value);
                            tabBD34[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value / sum5);
                            tabBD34[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value * 100 / sum5)) + "' height='16' alt=''>";

                            // Row 4 reads field 16 under the key anzahlSchalt3To4.
                            tabBD34[4, 0].value = "4";
                            tabBD34[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt3To4", "???");
                            tabBD34[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value);
                            tabBD34[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value / sum5);
                            tabBD34[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value * 100 / sum5)) + "' height='16' alt=''>";
                            #endregion
                        }
                        else
                        {
                            #region Zero
                            // This branch is reached with four valid counters that are all zero.
                            // The counts themselves then read n.a., not 0.
                            tabBD34[1, 0].value = "1";
                            tabBD34[1, 1].value = strNotAvailable;
                            tabBD34[1, 2].value = strNotAvailable;
                            tabBD34[1, 3].value = strNotAvailable;
                            tabBD34[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD34[2, 0].value = "2";
                            tabBD34[2, 1].value = strNotAvailable;
                            tabBD34[2, 2].value = strNotAvailable;
                            tabBD34[2, 3].value = strNotAvailable;
                            tabBD34[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD34[3, 0].value = "3";
                            tabBD34[3, 1].value = strNotAvailable;
                            tabBD34[3, 2].value = strNotAvailable;
                            tabBD34[3, 3].value = strNotAvailable;
                            tabBD34[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD34[4, 0].value = "4";
                            tabBD34[4, 1].value = strNotAvailable;
                            tabBD34[4, 2].value = strNotAvailable;
                            tabBD34[4, 3].value = strNotAvailable;
                            tabBD34[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            #endregion
                        }
                    }
                    else
                    {
                        #region InValid
                        // At least one of fields 13 to 16 is invalid here, so every row shows n.a.
                        // with a 1-pixel bar.
                        tabBD34[1, 0].value = "1";
                        // These are the same cells as in the zero branch.
                        tabBD34[1, 1].value = strNotAvailable;
                        tabBD34[1, 2].value = strNotAvailable;
                        tabBD34[1, 3].value = strNotAvailable;
                        tabBD34[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD34[2, 0].value = "2";
                        tabBD34[2, 1].value = strNotAvailable;
                        tabBD34[2, 2].value = strNotAvailable;
                        tabBD34[2, 3].value = strNotAvailable;
                        tabBD34[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD34[3, 0].value = "3";
                        tabBD34[3, 1].value = strNotAvailable;
                        tabBD34[3, 2].value = strNotAvailable;
                        tabBD34[3, 3].value = strNotAvailable;
                        tabBD34[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD34[4, 0].value = "4";
                        tabBD34[4, 1].value = strNotAvailable;
                        tabBD34[4, 2].value = strNotAvailable;
                        tabBD34[4, 3].value = strNotAvailable;
                        tabBD34[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        #endregion
                    }
                    // The same column layout as the dwell tables. The centred column 2 holds
                    // counts here.
                    tabBD34[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD34[0, 0].format.width = 25;
                    tabBD34[0, 0].format.prozent = false;
                    tabBD34[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD34[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabBD34[0, 2].format.width = 300;
                    tabBD34[0, 2].format.prozent = false;
                    tabBD34[0, 2].format.align = Alignment.center;
                    tabBD34[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD34[0, 3].format.width = 300;
                    tabBD34[0, 3].format.prozent = false;
                    tabBD34[0, 3].format.align = Alignment.center;
                    tabBD34[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabBD34[0, 4].format.width = 300;
                    tabBD34[0, 4].format.prozent = false;

                    // The format block for row 1; rows 2 to 4 repeat it.
                    tabBD34[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD34[1, 0].format.width = 25;
                    tabBD34[1, 0].format.prozent = false;
                    tabBD34[1, 1].format = Constant.FormatValueBright;
                    tabBD34[1, 2].format = Constant.FormatValueBright;
                    tabBD34[1, 2].format.width = 300;
                    tabBD34[1, 2].format.prozent = false;
                    tabBD34[1, 2].format.align = Alignment.center;
                    tabBD34[1, 3].format = Constant.FormatValueBright;
                    tabBD34[1, 3].format.width = 300;
                    tabBD34[1, 3].format.prozent = false;
                    tabBD34[1, 3].format.align = Alignment.center;
                    tabBD34[1, 4].format = Constant.FormatValueBright;
                    tabBD34[1, 4].format.width = 300;
                    tabBD34[1, 4].format.prozent = false;

                    // The format block for row 2, field 14.
                    tabBD34[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD34[2, 0].format.width = 25;
                    tabBD34[2, 0].format.prozent = false;
                    tabBD34[2, 1].format = Constant.FormatValueBright;
                    tabBD34[2, 2].format = Constant.FormatValueBright;
                    tabBD34[2, 2].format.width = 300;
                    tabBD34[2, 2].format.prozent = false;
                    tabBD34[2, 2].format.align = Alignment.center;
                    tabBD34[2, 3].format = Constant.FormatValueBright;
                    tabBD34[2, 3].format.width = 300;
                    tabBD34[2, 3].format.prozent = false;
                    tabBD34[2, 3].format.align = Alignment.center;
                    tabBD34[2, 4].format = Constant.FormatValueBright;
                    tabBD34[2, 4].format.width = 300;
                    tabBD34[2, 4].format.prozent = false;

                    // The format block for row 3, field 15.
                    tabBD34[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD34[3, 0].format.width = 25;
                    tabBD34[3, 0].format.prozent = false;
                    tabBD34[3, 1].format = Constant.FormatValueBright;
                    tabBD34[3, 2].format = Constant.FormatValueBright;
                    tabBD34[3, 2].format.width = 300;
                    tabBD34[3, 2].format.prozent = false;
                    tabBD34[3, 2].format.align = Alignment.center;
                    tabBD34[3, 3].format = Constant.FormatValueBright;
                    tabBD34[3, 3].format.width = 300;
                    tabBD34[3, 3].format.prozent = false;
                    tabBD34[3, 3].format.align = Alignment.center;
                    tabBD34[3, 4].format = Constant.FormatValueBright;
                    tabBD34[3, 4].format.width = 300;
                    tabBD34[3, 4].format.prozent = false;

                    // The format block for row 4, field 16, the last row of the five-row array.
                    tabBD34[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD34[4, 0].format.width = 25;
                    tabBD34[4, 0].format.prozent = false;
                    tabBD34[4, 1].format = Constant.FormatValueBright;
                    tabBD34[4, 2].format = Constant.FormatValueBright;
                    tabBD34[4, 2].format.width = 300;
                    tabBD34[4, 2].format.prozent = false;
                    tabBD34[4, 2].format.align = Alignment.center;
                    tabBD34[4, 3].format = Constant.FormatValueBright;
                    tabBD34[4, 3].format.width = 300;
                    tabBD34[4, 3].format.prozent = false;
                    tabBD34[4, 3].format.align = Alignment.center;
                    tabBD34[4, 4].format = Constant.FormatValueBright;
                    tabBD34[4, 4].format.width = 300;
                    tabBD34[4, 4].format.prozent = false;

                    #endregion

                    #region Tabelle Bremsenabschaltungen
                    // This caption heads the brake cut-off table with six counters from fields 53
                    // to 58, using the keys anzahlBremse1G through anzahlBremseFBAUS.
                    string strBD39 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Lable", "???"));

                    // The table has seven rows: the header plus six counters. The row index equals
                    // the field index minus 52.
                    HtmlTabField[,] tabBD39 = new HtmlTabField[7, 5];
                    // The captions are the number, the RIO_Brakes class, a RIO_Value caption over
                    // the counts, the relative share and the bar.
                    tabBD39[0, 0].value = "N°";
                    tabBD39[0, 1].value = rm.GetString("RIO_Brakes");
                    tabBD39[0, 2].value = rm.GetString("RIO_Value");
                    tabBD39[0, 3].value = rm.GetString("RIO_Relative");
                    tabBD39[0, 4].value = rm.GetString("RIO_Bar");

                    // All six counters must be valid before summing, because the shares are taken
                    // of their total.
                    if
                    (dataObject.RuntimeData.E200RuntimeData.DataFields[53].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[54].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[55].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[56].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[57].DataIsValid &&
                     dataObject.RuntimeData.E200RuntimeData.DataFields[58].DataIsValid)
                    {
                        #region Not Zero
                        // This is the total brake cut-off count over fields 53 to 58, and each
                        // row's share is taken of it.
                        long sum6 =
                        dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value +
                        dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value;

                        // This guard keeps the integer division by sum6 in the bar width from
                        // dividing by zero.
                        if (sum6 > 0)
                        {
                            // Row 1 reads field 53 under the key anzahlBremse1G.
                            tabBD39[1, 0].value = "1";
                            tabBD39[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                            // Brake cut-offs are counts, so they use FormatToThousand like the
                            // shift table.
                            tabBD39[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value);
                            // Example with sum6 = 6 and field 53 = 1: the share text receives
                            // 16.66..., and the bar is 2 * (100 / 6) = 2 * 16 = 32 px.
                            tabBD39[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value / sum6);
                            tabBD39[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value * 100 / sum6)) + "' height='16' alt=''>";

                            // Row 2 reads field 54 under the key anzahlBremseAK1.
                            tabBD39[2, 0].value = "2";
                            tabBD39[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                            tabBD39[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value);
                            tabBD39[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value / sum6);
                            tabBD39[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value * 100 / sum6)) + "' height='16' alt=''>";

                            // Row 3 reads field 55 under the key anzahlBremseAK2.
                            tabBD39[3, 0].value = "3";
                            tabBD39[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                            tabBD39[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value);
                            tabBD39[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value / sum6);
                            tabBD39[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value * 100 / sum6)) + "' height='16' alt=''>";

                            // Row 4 reads field 56 under the key anzahlBremseAK3.
                            tabBD39[4, 0].value = "4";
                            tabBD39[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                            tabBD39[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value);
                            tabBD39[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value / sum6);
                            tabBD39[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value * 100 / sum6)) + "' height='16' alt=''>";

                            // Row 5 reads field 57 under the key anzahlBremseAK4.
                            tabBD39[5, 0].value = "5";
                            tabBD39[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                            tabBD39[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value);
                            tabBD39[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value / sum6);
                            tabBD39[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value * 100 / sum6)) + "' height='16' alt=''>";

                            // Row 6 reads field 58 under the key anzahlBremseFBAUS.
                            tabBD39[6, 0].value = "6";
                            tabBD39[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseFBAUS", "???");
                            tabBD39[6, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value);
                            tabBD39[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value / sum6);
                            tabBD39[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value * 100 / sum6)) + "' height='16' alt=''>";
                            #endregion
                        }
                        else
                        {
                            #region Zero
                            // This branch is reached with six valid counters that are all zero.
                            // Every count reads n.a. rather than 0.
                            tabBD39[1, 0].value = "1";
                            tabBD39[1, 1].value = strNotAvailable;
                            tabBD39[1, 2].value = strNotAvailable;
                            tabBD39[1, 3].value = strNotAvailable;
                            tabBD39[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD39[2, 0].value = "2";
                            tabBD39[2, 1].value = strNotAvailable;
                            tabBD39[2, 2].value = strNotAvailable;
                            tabBD39[2, 3].value = strNotAvailable;
                            tabBD39[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD39[3, 0].value = "3";
                            tabBD39[3, 1].value = strNotAvailable;
                            tabBD39[3, 2].value = strNotAvailable;
                            tabBD39[3, 3].value = strNotAvailable;
                            tabBD39[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD39[4, 0].value = "4";
                            tabBD39[4, 1].value = strNotAvailable;
                            tabBD39[4, 2].value = strNotAvailable;
                            tabBD39[4, 3].value = strNotAvailable;
                            tabBD39[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD39[5, 0].value = "5";
                            tabBD39[5, 1].value = strNotAvailable;
                            tabBD39[5, 2].value = strNotAvailable;
                            tabBD39[5, 3].value = strNotAvailable;
                            tabBD39[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            tabBD39[6, 0].value = "6";
                            tabBD39[6, 1].value = strNotAvailable;
                            tabBD39[6, 2].value = strNotAvailable;
                            tabBD39[6, 3].value = strNotAvailable;
                            tabBD39[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            #endregion
                        }
                    }
                    else
                    {
                        #region InValid
                        // At least one of fields 53 to 58 is invalid here, so every row shows n.a.
                        // with a 1-pixel bar.
                        tabBD39[1, 0].value = "1";
                        // These are the same cells as in the zero branch.
                        tabBD39[1, 1].value = strNotAvailable;
                        tabBD39[1, 2].value = strNotAvailable;
                        tabBD39[1, 3].value = strNotAvailable;
                        tabBD39[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD39[2, 0].value = "2";
                        tabBD39[2, 1].value = strNotAvailable;
                        tabBD39[2, 2].value = strNotAvailable;
                        tabBD39[2, 3].value = strNotAvailable;
                        tabBD39[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD39[3, 0].value = "3";
                        tabBD39[3, 1].value = strNotAvailable;
                        tabBD39[3, 2].value = strNotAvailable;
                        tabBD39[3, 3].value = strNotAvailable;
                        tabBD39[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD39[4, 0].value = "4";
                        tabBD39[4, 1].value = strNotAvailable;
                        tabBD39[4, 2].value = strNotAvailable;
                        tabBD39[4, 3].value = strNotAvailable;
                        tabBD39[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD39[5, 0].value = "5";
                        tabBD39[5, 1].value = strNotAvailable;
                        tabBD39[5, 2].value = strNotAvailable;
                        tabBD39[5, 3].value = strNotAvailable;
                        tabBD39[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        tabBD39[6, 0].value = "6";
                        tabBD39[6, 1].value = strNotAvailable;
                        tabBD39[6, 2].value = strNotAvailable;
                        tabBD39[6, 3].value = strNotAvailable;
                        tabBD39[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        #endregion
                    }
                    // The same column layout as the shift table.
                    tabBD39[0, 0].format = Constant.FormatHLegendBlueBright;
                    tabBD39[0, 0].format.width = 25;
                    tabBD39[0, 0].format.prozent = false;
                    tabBD39[0, 1].format = Constant.FormatHLegendBlueBright;
                    tabBD39[0, 2].format = Constant.FormatHLegendBlueBright;
                    tabBD39[0, 2].format.width = 300;
                    tabBD39[0, 2].format.prozent = false;
                    tabBD39[0, 2].format.align = Alignment.center;
                    tabBD39[0, 3].format = Constant.FormatHLegendBlueBright;
                    tabBD39[0, 3].format.width = 300;
                    tabBD39[0, 3].format.prozent = false;
                    tabBD39[0, 3].format.align = Alignment.center;
                    tabBD39[0, 4].format = Constant.FormatHLegendBlueBright;
                    tabBD39[0, 4].format.width = 300;
                    tabBD39[0, 4].format.prozent = false;

                    // The format block for row 1; rows 2 to 6 repeat it.
                    tabBD39[1, 0].format = Constant.FormatVLegendeBright;
                    tabBD39[1, 0].format.width = 25;
                    tabBD39[1, 0].format.prozent = false;
                    tabBD39[1, 1].format = Constant.FormatValueBright;
                    tabBD39[1, 2].format = Constant.FormatValueBright;
                    tabBD39[1, 2].format.width = 300;
                    tabBD39[1, 2].format.prozent = false;
                    tabBD39[1, 2].format.align = Alignment.center;
                    tabBD39[1, 3].format = Constant.FormatValueBright;
                    tabBD39[1, 3].format.width = 300;
                    tabBD39[1, 3].format.prozent = false;
                    tabBD39[1, 3].format.align = Alignment.center;
                    tabBD39[1, 4].format = Constant.FormatValueBright;
                    tabBD39[1, 4].format.width = 300;
                    tabBD39[1, 4].format.prozent = false;

                    // The format block for row 2, field 54.
                    tabBD39[2, 0].format = Constant.FormatVLegendeBright;
                    tabBD39[2, 0].format.width = 25;
                    tabBD39[2, 0].format.prozent = false;
                    tabBD39[2, 1].format = Constant.FormatValueBright;
                    tabBD39[2, 2].format = Constant.FormatValueBright;
                    tabBD39[2, 2].format.width = 300;
                    tabBD39[2, 2].format.prozent = false;
                    tabBD39[2, 2].format.align = Alignment.center;
                    tabBD39[2, 3].format = Constant.FormatValueBright;
                    tabBD39[2, 3].format.width = 300;
                    tabBD39[2, 3].format.prozent = false;
                    tabBD39[2, 3].format.align = Alignment.center;
                    tabBD39[2, 4].format = Constant.FormatValueBright;
                    tabBD39[2, 4].format.width = 300;
                    tabBD39[2, 4].format.prozent = false;

                    // The format block for row 3, field 55.
                    tabBD39[3, 0].format = Constant.FormatVLegendeBright;
                    tabBD39[3, 0].format.width = 25;
                    tabBD39[3, 0].format.prozent = false;
                    tabBD39[3, 1].format = Constant.FormatValueBright;
                    tabBD39[3, 2].format = Constant.FormatValueBright;
                    tabBD39[3, 2].format.width = 300;
                    tabBD39[3, 2].format.prozent = false;
                    tabBD39[3, 2].format.align = Alignment.center;
                    tabBD39[3, 3].format = Constant.FormatValueBright;
                    tabBD39[3, 3].format.width = 300;
                    tabBD39[3, 3].format.prozent = false;
                    tabBD39[3, 3].format.align = Alignment.center;
                    tabBD39[3, 4].format = Constant.FormatValueBright;
                    tabBD39[3, 4].format.width = 300;
                    tabBD39[3, 4].format.prozent = false;

                    // The format block for row 4, field 56.
                    tabBD39[4, 0].format = Constant.FormatVLegendeBright;
                    tabBD39[4, 0].format.width = 25;
                    tabBD39[4, 0].format.prozent = false;
                    tabBD39[4, 1].format = Constant.FormatValueBright;
                    tabBD39[4, 2].format = Constant.FormatValueBright;
                    tabBD39[4, 2].format.width = 300;
                    tabBD39[4, 2].format.prozent = false;
                    tabBD39[4, 2].format.align = Alignment.center;
                    tabBD39[4, 3].format = Constant.FormatValueBright;
                    tabBD39[4, 3].format.width = 300;
                    tabBD39[4, 3].format.prozent = false;
                    tabBD39[4, 3].format.align = Alignment.center;
                    tabBD39[4, 4].format = Constant.FormatValueBright;
                    tabBD39[4, 4].format.width = 300;
                    tabBD39[4, 4].format.prozent = false;

                    // The format block for row 5, field 57.
                    tabBD39[5, 0].format = Constant.FormatVLegendeBright;
                    tabBD39[5, 0].format.width = 25;
                    tabBD39[5, 0].format.prozent = false;
                    tabBD39[5, 1].format = Constant.FormatValueBright;
                    tabBD39[5, 2].format = Constant.FormatValueBright;
                    tabBD39[5, 2].format.width = 300;
                    tabBD39[5, 2].format.prozent = false;
                    tabBD39[5, 2].format.align = Alignment.center;
                    tabBD39[5, 3].format = Constant.FormatValueBright;
                    tabBD39[5, 3].format.width = 300;
                    tabBD39[5, 3].format.prozent = false;
                    tabBD39[5, 3].format.align = Alignment.center;
                    tabBD39[5, 4].format = Constant.FormatValueBright;
                    tabBD39[5, 4].format.width = 300;
                    tabBD39[5, 4].format.prozent = false;

                    // The format block for row 6, field 58, the last row of the seven-row array.
                    tabBD39[6, 0].format = Constant.FormatVLegendeBright;
                    tabBD39[6, 0].format.width = 25;
                    tabBD39[6, 0].format.prozent = false;
                    tabBD39[6, 1].format = Constant.FormatValueBright;
                    tabBD39[6, 2].format = Constant.FormatValueBright;
                    tabBD39[6, 2].format.width = 300;
                    tabBD39[6, 2].format.prozent = false;
                    tabBD39[6, 2].format.align = Alignment.center;
                    tabBD39[6, 3].format = Constant.FormatValueBright;
                    tabBD39[6, 3].format.width = 300;
                    tabBD39[6, 3].format.prozent = false;
                    tabBD39[6, 3].format.align = Alignment.center;
                    tabBD39[6, 4].format = Constant.FormatValueBright;
                    tabBD39[6, 4].format.width = 300;
                    tabBD39[6, 4].format.prozent = false;

                    #endregion

                    #region Write HTML Page

                    // The sequence of these lines sets the order of the sections on the page. Each
                    // section is a line break, its caption, another line break and the rendered
                    // table.
                    strHtml += "<br>" + strStab2 + "<br>" + HTMLWriter.Table(tabStamp2, 0, 0, 100, true).ToString();
                    // The reset table is appended right after the general table. Each caption is
                    // the string built at the start of its table's region.
                    strHtml += "<br>" + strStab1 + "<br>" + HTMLWriter.Table(tabStamp1, 0, 0, 100, true).ToString();
                    // The distribution tables follow in this order: temperature classes,
                    // RIO_Lastgeber bins, gear ranges, drive classes, shifts and brake cut-offs.
                    strHtml += "<br>" + strBD37 + "<br>" + HTMLWriter.Table(tabBD37, 0, 0, 100, true).ToString();
                    strHtml += "<br>" + strBD35 + "<br>" + HTMLWriter.Table(tabBD35, 0, 0, 100, true).ToString();
                    strHtml += "<br>" + strBD36 + "<br>" + HTMLWriter.Table(tabBD36, 0, 0, 100, true).ToString();
                    strHtml += "<br>" + strBD33 + "<br>" + HTMLWriter.Table(tabBD33, 0, 0, 100, true).ToString();
                    strHtml += "<br>" + strBD34 + "<br>" + HTMLWriter.Table(tabBD34, 0, 0, 100, true).ToString();
                    // Every appended table is rendered with the same HTMLWriter.Table arguments,
                    // so all of them look alike. The brake cut-off table is the last section on
                    // the page.
                    strHtml += "<br>" + strBD39 + "<br>" + HTMLWriter.Table(tabBD39, 0, 0, 100, true).ToString();

                    // The page is written once, after all the tables are rendered, so an exception
                    // in any earlier table means no file is written by this call.
                    WriteHTMLPage(RuntimePage_FileName, strHtml);

                    // Created only after WriteHTMLPage has returned without throwing, so a
                    // returned info belongs to a page this call has written.
                    RuntimePageInfo E200Infos = new RuntimePageInfo();
                    // This page info entry is the one handed back to the caller for the E200
                    // runtime page. Its name comes from the resource string BD_E200.
                    E200Infos.fieldKey = 1;
                    // The display name is looked up on each call, so it follows the current
                    // resource language.
                    E200Infos.fieldName = rm.GetString("BD_E200");
                    // Marked as released whenever the page was written, even if every table shows
                    // n.a.
                    E200Infos.IsReleased = true;
                    // This must match the file name written above, because the link is relative
                    // and names the same file.
                    E200Infos.Link = "Runtime_ID_E200.htm";

                    // Callers receive either this object or null; there is no partial result.
                    return E200Infos;
                    #endregion
                }
                else
                {
                    // At least one of the three validity flags was false, so no page is written
                    // and no page info is returned.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception in any table is logged and turned into null, so a failure in one
                // table drops the whole page rather than only that table.
                objLogger.Log(ex);
                return null;
            }
        }
        #endregion

    }
}
