/*
 * Builds one HTML report page from the E200 runtime data block of a KWP_DIWA5H_ECUFile and returns
 * the navigation entry that links to it. CreateRuntimeContentE200 reads fixed indexes of
 * E200RuntimeData.DataFields and fills nine HtmlTabField grids cell by cell, first with a text
 * value and then with a format. It turns eight of those grids into HTML through HTMLWriter.Table.
 * Captions and row labels come from the BD200 language file through xmlTextaccessBDaxels, and
 * column headers come from rm by resource key. The joined tables go to WriteHTMLPage under
 * strPathHTMLReport, and a RuntimePageInfo is built only after that call returns.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.ReportingFramework.Pages;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public partial class ReportPageRuntime : ReportPage
    {
        #region Object Creation

        /// <summary>
        /// Builds the E200 runtime page, writes it to Runtime_ID_E200.htm in the report folder and
        /// returns its navigation entry. It returns null when the page object, its runtime data or
        /// the E200 block is not valid, or when any step throws, so the caller must accept a null
        /// result.
        /// </summary>
        private RuntimePageInfo CreateRuntimeContentE200(KWP_DIWA5H_ECUFile dataObject)
        {
            // Any exception while the tables are built or the file is written is logged and ends
            // in a null return, so no navigation entry is made for a half-built page.
            try
            {
                // All three validity flags must hold before any DataFields index is read. Each row
                // below also checks validity on its own, because a valid block can still hold
                // invalid single fields.
                if (dataObject.DataIsValid && dataObject.RuntimeData.DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataIsValid)
                {
                    // Die entsprechende Webseite für E200 erzeugen.
                    String strRuntimeHTMLFile = Path.Combine(strPathHTMLReport, "Runtime_ID_E200.htm");
                    // Collects the HTML of every table in output order. This string is the whole
                    // body handed to WriteHTMLPage.
                    String strTMP = "";
                    //" " Value is not valid.
                    String strErrorString = "n.a.";
                    //" " Number;
                    String strTimeUnit = "Nr";
                    //"[hours:minutes:seconds]" Time;
                    String strTimeUnitAll = "hh : mm : ss";

                    // The localized table caption comes from the BD200 language file. "???" is the
                    // fallback text when the node is missing.
                    String strCommentE200 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Lable", "???"));
                    // There are 6 rows: a header row and five value rows. There are 4 columns:
                    // number, description, value and unit. The elements are filled member by
                    // member without being constructed first, which works only because
                    // HtmlTabField is a value type.
                    HtmlTabField[,] stringHTML1 = new HtmlTabField[6, 4];

                    #region Erste TABELLE ID32

                    // Row 0 is the header. The formatting loop below gives row 0 the blue header
                    // format, based on its index.
                    stringHTML1[0, 0].value = "N°";
                    // Header texts are read through rm by key each time the page is built, so they
                    // follow whatever resource set rm resolves at that moment. Tables 1 and 2 use
                    // the same three keys. Table 3 moves RIO_Value one column to the right and
                    // leaves its column 2 header blank.
                    stringHTML1[0, 1].value = rm.GetString("RIO_Desc");
                    // Column 2 of every data row below gets either the formatted field value or
                    // strErrorString through an if/else. In rows 1 to 5 this column is therefore
                    // never left empty, whatever the validity flags say.
                    stringHTML1[0, 2].value = rm.GetString("RIO_Value");
                    // Unlike these headers, the unit cells written below are literal strings in
                    // this method ("Nr" and "hh : mm : ss"). They do not change when the resource
                    // set or the language file changes.
                    stringHTML1[0, 3].value = rm.GetString("RIO_Unit");

                    #region BD200-0

                    // The "N°" column holds a fixed display number, not a DataFields index. Table
                    // row 1 shows DataFields[0].
                    stringHTML1[1, 0].value = "1";
                    // Description cells pass five arguments to GetLanguageNodeBD200: "BDdata", the
                    // table id, "Item", the item key and the fallback text. Captions pass "Lable"
                    // and no item key. This row's item key is "version".
                    stringHTML1[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "version", "???");
                    // Only the flag of DataFields[0] is tested here, so this row can show a value
                    // while other E200 fields are invalid. The value uses plain ToString(), which
                    // writes the digits without grouping, unlike the counts in rows 4 and 5 that
                    // go through FormatToThousand.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[0].DataIsValid) stringHTML1[1, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[0].Value.ToString();
                    else stringHTML1[1, 2].value = strErrorString;
                    // The unit is assigned outside the if/else, so "Nr" appears next to "n.a." as
                    // well as next to a real value.
                    stringHTML1[1, 3].value = strTimeUnit;

                    #endregion

                    #region BD200-1

                    // Display number 2 belongs to DataFields[1]. In this table the display number
                    // is always the field index plus one, so rows 1 to 5 show fields 0 to 4.
                    // Adding a row in the middle means renumbering the later display strings by
                    // hand.
                    stringHTML1[2, 0].value = "2";
                    // The item key "betriebsZeit" is looked up under ID32. If the language file
                    // lacks it, only this description cell shows the fallback text, and the value
                    // cell is still filled from the data field.
                    stringHTML1[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "betriebsZeit", "???");
                    // GetTimeString turns the raw counter into the "hh : mm : ss" text named in
                    // the unit column.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[1].DataIsValid) stringHTML1[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[1].Value);
                    else stringHTML1[2, 2].value = strErrorString;
                    // strTimeUnitAll is a fixed label. Nothing in this method checks that
                    // GetTimeString really produces hours, minutes and seconds, so the label and
                    // the helper's output have to be kept in step by hand.
                    stringHTML1[2, 3].value = strTimeUnitAll;

                    #endregion

                    #region BD200-2

                    // Display number 3 belongs to DataFields[2], which gets the same time
                    // formatting as row 2.
                    stringHTML1[3, 0].value = "3";
                    // The item key "standzeit" is the third ID32 description. Each lookup stands
                    // alone, so a missing key affects only its own cell.
                    stringHTML1[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "standzeit", "???");
                    // The if/else always sets the value cell: either the GetTimeString text of
                    // DataFields[2], or "n.a." when this single field is flagged invalid, even if
                    // its neighbours are valid.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[2].DataIsValid) stringHTML1[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[2].Value);
                    else stringHTML1[3, 2].value = strErrorString;
                    // Both time rows of this table take their unit text from strTimeUnitAll, so
                    // the label is changed in one place for both.
                    stringHTML1[3, 3].value = strTimeUnitAll;

                    #endregion

                    #region BD200-3

                    // Display number 4 belongs to DataFields[3]. Table 3 reads the same field
                    // again as its reference value, but writes it there with plain ToString(). The
                    // two tables can therefore show the same number in different formats.
                    stringHTML1[4, 0].value = "4";
                    // The item key for this row is "schreibZaehlerEE". Like every description
                    // lookup in this method, it passes "???" as the last argument.
                    stringHTML1[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "schreibZaehlerEE", "???");
                    // FormatToThousand groups the digits of the counter for display. The unit
                    // column shows "Nr" for counts.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid) stringHTML1[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value);
                    else stringHTML1[4, 2].value = strErrorString;
                    // Counts take the same strTimeUnit label as the version row, so "Nr" marks
                    // both a plain number and a count on this page.
                    stringHTML1[4, 3].value = strTimeUnit;

                    #endregion

                    #region BD200-4

                    // Display number 5 belongs to DataFields[4], the last field shown in table 1.
                    stringHTML1[5, 0].value = "5";
                    // The item key "anzahl_n_GA" is used exactly as written, underscores included.
                    // The language file must contain this exact key, or the fallback text appears.
                    stringHTML1[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "anzahl_n_GA", "???");
                    // This count goes through FormatToThousand like row 4, so both count rows of
                    // table 1 are formatted by the same helper, while the version in row 1 stays
                    // ungrouped.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[4].DataIsValid) stringHTML1[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[4].Value);
                    else stringHTML1[5, 2].value = strErrorString;
                    // This is the last unit cell of table 1. After it, every cell of the 6 x 4
                    // grid holds a value, and the loop below only adds formats.
                    stringHTML1[5, 3].value = strTimeUnit;

                    #endregion

                    // Row 0 gets the header format in every column. The other rows get the legend
                    // format in column 0 and the value format elsewhere. Widths and alignment are
                    // set after the format is assigned, so that assigning the format does not
                    // reset them.
                    for (int iRow = 0; iRow < stringHTML1.GetLength(0); iRow++)
                    {
                        // The format is assigned first because the width, percent and alignment
                        // lines that follow change this cell's format. Setting them before the
                        // assignment would lose them.
                        stringHTML1[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        // Column 0 holds only "N°" or a display number, so it gets a narrow width
                        // of 25 in every row, header included.
                        stringHTML1[iRow, 0].format.width = 25;
                        // Every width set in this method is followed by clearing prozent on the
                        // same cell. A width added to a new cell should clear the flag in the same
                        // way to match the rest of the page.
                        stringHTML1[iRow, 0].format.prozent = false;
                        // Columns 1 and 2 get a format but no width, so only columns 0 and 3 of
                        // this table carry an explicit width.
                        stringHTML1[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        stringHTML1[iRow, 2].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        // Right alignment is applied for every value of iRow, 0 included, so the
                        // header above the values is right-aligned as well.
                        stringHTML1[iRow, 2].format.align = Alignment.Right;
                        stringHTML1[iRow, 3].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        // The unit column is left-aligned in every row, header included, so in
                        // data rows the unit text starts right next to the right-aligned value.
                        stringHTML1[iRow, 3].format.align = Alignment.Left;
                        // The unit column gets a fixed width of 300, the same as the value columns
                        // of the later tables, so the tables line up on the page.
                        stringHTML1[iRow, 3].format.width = 300;
                        // The loop runs GetLength(0) = 6 times, once per row. Growing the array in
                        // its declaration is therefore enough for new rows to be formatted.
                        stringHTML1[iRow, 3].format.prozent = false;
                    }

                    #endregion

                    #region Zweite TABELLE ID38

                    // The caption for the reset table takes the same two steps as the E200
                    // caption: a "Lable" lookup under ID38, then GetCommentString.
                    String strCommentID38 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Lable", "???"));
                    // There are 9 rows: a header row and eight values read since the last reset,
                    // taken from DataFields 45 to 52.
                    HtmlTabField[,] stringHTML2 = new HtmlTabField[9, 4];

                    // Table 2 repeats the header layout of table 1: number, description, value and
                    // unit.
                    stringHTML2[0, 0].value = "N°";
                    stringHTML2[0, 1].value = rm.GetString("RIO_Desc");
                    stringHTML2[0, 2].value = rm.GetString("RIO_Value");
                    // The unit column in this table holds a mix of the time label, "Hex", "Nr" and
                    // "Hz", all literal strings set row by row.
                    stringHTML2[0, 3].value = rm.GetString("RIO_Unit");

                    #region BD200-45

                    // Display number 1 belongs to DataFields[45]. In this table the field index is
                    // the display number plus 44, so rows 1 to 8 read fields 45 to 52 in order.
                    stringHTML2[1, 0].value = "1";
                    // All item keys under ID38 start with "reset". This one labels the only time
                    // value of the table.
                    stringHTML2[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetBetriebsZeit", "???");
                    // This is the only row of table 2 that goes through GetTimeString. The other
                    // seven rows are written as plain decimal or hexadecimal numbers.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[45].DataIsValid) stringHTML2[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[45].Value);
                    else stringHTML2[1, 2].value = strErrorString;
                    // As in table 1, the time label is set whether or not the field was valid.
                    stringHTML2[1, 3].value = strTimeUnitAll;

                    #endregion

                    #region BD200-46

                    // Display number 2 belongs to DataFields[46], the first of two codes shown in
                    // hexadecimal.
                    stringHTML2[2, 0].value = "2";
                    stringHTML2[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCode", "???");
                    // Format "X" writes uppercase hexadecimal with no prefix and no padding: a
                    // code of 26 becomes "1A" and 10 becomes "A". Leading zeros are never added,
                    // so codes of different size have different lengths.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[46].DataIsValid) stringHTML2[2, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[46].Value.ToString("X");
                    else stringHTML2[2, 2].value = strErrorString;
                    // The reset code is written in hexadecimal, as the unit column says.
                    stringHTML2[2, 3].value = "Hex";

                    #endregion

                    #region BD200-47

                    // Display number 3 belongs to DataFields[47], the second hexadecimal code.
                    stringHTML2[3, 0].value = "3";
                    stringHTML2[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCodeSR", "???");
                    // This row uses the same "X" format as the row above, so the two codes can be
                    // compared digit by digit. A value of 255, for example, is written "FF".
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[47].DataIsValid) stringHTML2[3, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[47].Value.ToString("X");
                    else stringHTML2[3, 2].value = strErrorString;
                    // The unit text "Hex" is a literal, like every unit cell on this page.
                    stringHTML2[3, 3].value = "Hex";

                    #endregion

                    #region BD200-48

                    // Display number 4 belongs to DataFields[48]. From here to the last row, table
                    // 2 writes plain decimal values.
                    stringHTML2[4, 0].value = "4";
                    stringHTML2[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetGang", "???");
                    // Plain ToString() writes the raw value as decimal digits with no grouping and
                    // no conversion.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[48].DataIsValid) stringHTML2[4, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[48].Value.ToString();
                    else stringHTML2[4, 2].value = strErrorString;
                    // "Nr" marks this row as a plain number.
                    stringHTML2[4, 3].value = strTimeUnit;

                    #endregion

                    #region BD200-49

                    // Display number 5 belongs to DataFields[49], again a plain decimal value.
                    stringHTML2[5, 0].value = "5";
                    stringHTML2[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetNaechsterGang", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[49].DataIsValid) stringHTML2[5, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[49].Value.ToString();
                    else stringHTML2[5, 2].value = strErrorString;
                    stringHTML2[5, 3].value = strTimeUnit;

                    #endregion

                    #region BD200-50

                    // Display number 6 belongs to DataFields[50].
                    stringHTML2[6, 0].value = "6";
                    stringHTML2[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetLastgeber", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[50].DataIsValid) stringHTML2[6, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[50].Value.ToString();
                    else stringHTML2[6, 2].value = strErrorString;
                    stringHTML2[6, 3].value = strTimeUnit;

                    #endregion

                    #region BD200-51

                    // Display number 7 belongs to DataFields[51].
                    stringHTML2[7, 0].value = "7";
                    stringHTML2[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetRetarderstufe", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[51].DataIsValid) stringHTML2[7, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[51].Value.ToString();
                    else stringHTML2[7, 2].value = strErrorString;
                    stringHTML2[7, 3].value = strTimeUnit;

                    #endregion

                    #region BD200-52

                    // Display number 8 belongs to DataFields[52], which fills the last row of the
                    // 9-row grid.
                    stringHTML2[8, 0].value = "8";
                    stringHTML2[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetAbtriebsfrequenz", "???");
                    // The raw value goes out unscaled as decimal digits.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[52].DataIsValid) stringHTML2[8, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[52].Value.ToString();
                    else stringHTML2[8, 2].value = strErrorString;
                    // The output frequency is shown as the raw counter value, with "Hz" as its
                    // unit.
                    stringHTML2[8, 3].value = "Hz";

                    #endregion

                    // This loop repeats the column rules of the table 1 loop for the 9 rows of
                    // table 2. The two loops are separate code, so a layout change has to be made
                    // in both.
                    for (int iRow = 0; iRow < stringHTML2.GetLength(0); iRow++)
                    {
                        stringHTML2[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        // The number column is narrowed to 25, as in every table on this page.
                        stringHTML2[iRow, 0].format.width = 25;
                        stringHTML2[iRow, 0].format.prozent = false;
                        stringHTML2[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        stringHTML2[iRow, 2].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        // The value column is right-aligned, hexadecimal codes included, so "1A"
                        // and "FF" line up on their last character.
                        stringHTML2[iRow, 2].format.align = Alignment.Right;
                        stringHTML2[iRow, 3].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        stringHTML2[iRow, 3].format.align = Alignment.Left;
                        // The unit column width of 300 is the same as in table 1.
                        stringHTML2[iRow, 3].format.width = 300;
                        stringHTML2[iRow, 3].format.prozent = false;
                    }

                    #endregion

                    #region Dritte TABELLE ID00

                    String strCommentID00 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Lable", "???"));
                    // There are 5 rows and 4 columns. The status column (index 2) sits between the
                    // description and the value. Its header text is empty on purpose.
                    HtmlTabField[,] stringHTML3 = new HtmlTabField[5, 4];

                    // Table 3 keeps "N°" and the RIO_Desc header, but its last two columns differ
                    // from tables 1 and 2.
                    stringHTML3[0, 0].value = "N°";
                    stringHTML3[0, 1].value = rm.GetString("RIO_Desc");
                    stringHTML3[0, 2].value = "";
                    // RIO_Value sits in column 3 here, one place further right than in tables 1
                    // and 2. Every value of this table is written to index 3 and compared there.
                    stringHTML3[0, 3].value = rm.GetString("RIO_Value");

                    #region BD200-3

                    // Display number 1 belongs to DataFields[3], the same field that fills the
                    // fourth row of table 1.
                    stringHTML3[1, 0].value = "1";
                    // The item keys under ID00 are "B1" to "B4", one per row.
                    stringHTML3[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B1", "???");
                    // Row 1 is the reference value for the rows below, so its own status is always
                    // "OK".
                    stringHTML3[1, 2].value = "OK";
                    // All four rows of this table use plain ToString(), never FormatToThousand.
                    // Equal numbers therefore give equal strings, which lets the text comparisons
                    // below stand in for number comparisons.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid) stringHTML3[1, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value.ToString();
                    else stringHTML3[1, 3].value = strErrorString;

                    #endregion

                    #region BD200-69

                    // Display number 2 belongs to DataFields[69].
                    stringHTML3[2, 0].value = "2";
                    stringHTML3[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B2", "???");
                    // This string must be formatted exactly like row 1's, because the status
                    // compares text. If only one side changed its format, equal numbers would be
                    // marked "Not OK".
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[69].DataIsValid) stringHTML3[2, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[69].Value.ToString();
                    else stringHTML3[2, 3].value = strErrorString;

                    // Rows 2 to 4 are "OK" only when their displayed text matches row 1 exactly.
                    // C# string == compares the content. If both sides failed validation, both
                    // read "n.a." and still count as matching.
                    if (stringHTML3[2, 3].value == stringHTML3[1, 3].value) stringHTML3[2, 2].value = "OK";
                    else stringHTML3[2, 2].value = "Not OK";

                    #endregion

                    #region BD200-85

                    // Display number 3 belongs to DataFields[85].
                    stringHTML3[3, 0].value = "3";
                    stringHTML3[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B3", "???");
                    // This row uses the same plain ToString() as rows 1 and 2, so its text can be
                    // compared with row 1.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[85].DataIsValid) stringHTML3[3, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[85].Value.ToString();
                    else stringHTML3[3, 3].value = strErrorString;

                    // For example, 1500 in DataFields[3] and 1500 in DataFields[85] give "OK", and
                    // 1500 against 1501 gives "Not OK". An invalid field 85 ("n.a.") against a
                    // valid field 3 ("1500") also gives "Not OK".
                    if (stringHTML3[3, 3].value == stringHTML3[1, 3].value) stringHTML3[3, 2].value = "OK";
                    else stringHTML3[3, 2].value = "Not OK";

                    #endregion

                    #region BD200-101

                    stringHTML3[4, 0].value = "3";
                    stringHTML3[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B4", "???");
                    // The fourth compared value comes from DataFields[101], again written with
                    // plain ToString().
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[101].DataIsValid) stringHTML3[4, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[101].Value.ToString();
                    else stringHTML3[4, 3].value = strErrorString;

                    // Each of rows 2 to 4 is compared only with row 1, never with its neighbours.
                    // One mismatching field therefore turns only its own status to "Not OK".
                    if (stringHTML3[4, 3].value == stringHTML3[1, 3].value) stringHTML3[4, 2].value = "OK";
                    else stringHTML3[4, 2].value = "Not OK";

                    #endregion

                    // Row 0 is formatted separately because the loop below starts at row 1 and
                    // colours the status cells based on their text.
                    stringHTML3[0, 0].format = Constant.FormatHLegendBlueBright;
                    // Header column 0 gets the same width of 25 as the number cells below it.
                    stringHTML3[0, 0].format.width = 25;
                    stringHTML3[0, 0].format.prozent = false;
                    stringHTML3[0, 1].format = Constant.FormatHLegendBlueBright;
                    stringHTML3[0, 2].format = Constant.FormatHLegendBlueBright;
                    // The blank header above the status column gets width 300, the same as the
                    // status cells in rows 1 to 4.
                    stringHTML3[0, 2].format.width = 300;
                    stringHTML3[0, 2].format.prozent = false;
                    // The value header also gets width 300, so columns 2 and 3 have the same width
                    // in every row of this table.
                    stringHTML3[0, 3].format = Constant.FormatHLegendBlueBright;
                    stringHTML3[0, 3].format.width = 300;
                    stringHTML3[0, 3].format.prozent = false;

                    // The loop starts at 1, so the header formats set above are kept.
                    for (int iRow = 1; iRow < stringHTML3.GetLength(0); iRow++)
                    {
                        // The number cells of the data rows use the vertical legend format, as in
                        // the other tables.
                        stringHTML3[iRow, 0].format = Constant.FormatVLegendeBright;
                        stringHTML3[iRow, 0].format.width = 25;
                        stringHTML3[iRow, 0].format.prozent = false;
                        stringHTML3[iRow, 1].format = Constant.FormatValueBright;
                        // Every status cell first gets the value format. Only the next line can
                        // replace it, and only for text other than "OK".
                        stringHTML3[iRow, 2].format = Constant.FormatValueBright;
                        // Any status text other than "OK" (including "Not OK") switches the cell
                        // to the red header format. Alignment and width are set after this line,
                        // so the red cell is centred and sized like the green cells.
                        if (stringHTML3[iRow, 2].value != "OK") stringHTML3[iRow, 2].format = Constant.FormatHLegendRed;
                        stringHTML3[iRow, 2].format.align = Alignment.Center;
                        stringHTML3[iRow, 2].format.width = 300;
                        stringHTML3[iRow, 2].format.prozent = false;
                        // The value column gets width 300 but no alignment. It keeps whatever
                        // alignment FormatValueBright carries, instead of being set to right
                        // alignment as in tables 1 and 2.
                        stringHTML3[iRow, 3].format = Constant.FormatValueBright;
                        stringHTML3[iRow, 3].format.width = 300;
                        // After this loop, all 5 x 4 cells of table 3 have both a value and a
                        // format.
                        stringHTML3[iRow, 3].format.prozent = false;
                    }

                    #endregion  

                    #region Vierte TABELLE ID37

                    // The ID37 caption heads the oil-temperature table built below.
                    String strCommentID37 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Lable", "???"));
                    // There are 14 rows and 5 columns: a header row plus thirteen oil-temperature
                    // classes from DataFields 32 to 44. The columns are number, class, dwell time,
                    // percent and bar.
                    HtmlTabField[,] stringHTML4 = new HtmlTabField[14, 5];

                    stringHTML4[0, 0].value = "N°";
                    // RIO_TempClass heads the class names. RIO_Dwell is shared with tables 5 to 7,
                    // and RIO_Relative and RIO_Bar are shared with every distribution table on the
                    // page.
                    stringHTML4[0, 1].value = rm.GetString("RIO_TempClass");
                    stringHTML4[0, 2].value = rm.GetString("RIO_Dwell");
                    stringHTML4[0, 3].value = rm.GetString("RIO_Relative");
                    // RIO_Bar heads column 4, whose data cells hold img tags rather than text.
                    stringHTML4[0, 4].value = rm.GetString("RIO_Bar");

                    #region BD200-32

                    // All thirteen class counters must be valid. A single invalid field would make
                    // the total, and with it every percentage, meaningless, so the whole table
                    // then falls back to "n.a.".
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[32].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[33].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[34].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[35].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[36].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[37].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[38].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[39].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[40].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[41].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[42].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[43].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[44].DataIsValid)
                    {
                        // The total of all classes is the base for every percentage in this table,
                        // so the rows add up to about 100 %. For example, class counters of 600,
                        // 300 and 100 (with the rest zero) give a total of 1000 and the rows show
                        // 60 %, 30 % and 10 %.
                        Int64 gesDauer = dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value +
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

                        // The check for a positive total guards the divisions below against a
                        // division by zero. A table whose counters are all zero shows "n.a."
                        // instead.
                        if (gesDauer > 0)
                        {
                            stringHTML4[1, 0].value = "N°";
                            stringHTML4[1, 1].value = rm.GetString("RIO_TempClass");
                            stringHTML4[1, 2].value = rm.GetString("RIO_Dwell");
                            stringHTML4[1, 3].value = rm.GetString("RIO_Relative");
                            stringHTML4[1, 4].value = rm.GetString("RIO_Bar");

                            // sOption starts empty, so the plain item keys are read unless the
                            // unit setting is US.
                            String sOption = "";
                            // In US unit mode, each label key gets the suffix "_US". This reads a
                            // second set of language nodes for the temperature classes. The data
                            // fields stay the same.
                            if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US) sOption = "_US";

                            // Display number 1 belongs to DataFields[32]. Across this table the
                            // field index is the display number plus 31, so rows 1 to 13 read
                            // fields 32 to 44.
                            stringHTML4[1, 0].value = "1";
                            // This key and the next ten follow the pattern "zeitOelTempKleiner_"
                            // plus a number. With sOption set they gain the suffix, for example
                            // "zeitOelTempKleiner_50_US", and both spellings must exist in the
                            // language file.
                            stringHTML4[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_50" + sOption, "???");
                            // Column 2 shows the counter itself through GetTimeString. Columns 3
                            // and 4 show the same counter relative to gesDauer.
                            stringHTML4[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value);
                            // The percentage is computed in floating point (100.0 * value /
                            // total), so fractions are kept for GetIntToProzent.
                            stringHTML4[1, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value / gesDauer);
                            // The bar width uses Int64 integer division, so it truncates to whole
                            // percent and then doubles. A full 100 % gives 200 px. For example,
                            // 1234 out of 5000 gives 123400 / 5000 = 24, so the bar is 48 px while
                            // the text shows 24.68 %. The image path is relative to the report
                            // page folder.
                            stringHTML4[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 2 belongs to DataFields[33].
                            stringHTML4[2, 0].value = "2";
                            stringHTML4[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_59" + sOption, "???");
                            stringHTML4[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value);
                            stringHTML4[2, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value / gesDauer);
                            // For example, with DataFields[33] = 500 and gesDauer = 1000, 100 *
                            // 500 / 1000 = 50. The bar is then 100 px wide, and GetIntToProzent
                            // receives 50.0.
                            stringHTML4[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 3 belongs to DataFields[34].
                            stringHTML4[3, 0].value = "3";
                            stringHTML4[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_69" + sOption, "???");
                            stringHTML4[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value);
                            stringHTML4[3, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value / gesDauer);
                            // A tiny share still gets a bar tag. For 5 out of 1000, 100 * 5 / 1000
                            // truncates to 0, so width='0' is written while the percent column
                            // receives 0.5.
                            stringHTML4[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 4 belongs to DataFields[35].
                            stringHTML4[4, 0].value = "4";
                            stringHTML4[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_79" + sOption, "???");
                            stringHTML4[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value);
                            stringHTML4[4, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value / gesDauer);
                            stringHTML4[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 5 belongs to DataFields[36].
                            stringHTML4[5, 0].value = "5";
                            stringHTML4[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_89" + sOption, "???");
                            stringHTML4[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value);
                            stringHTML4[5, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value / gesDauer);
                            stringHTML4[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 6 belongs to DataFields[37].
                            stringHTML4[6, 0].value = "6";
                            stringHTML4[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_99" + sOption, "???");
                            stringHTML4[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value);
                            stringHTML4[6, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value / gesDauer);
                            stringHTML4[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 7 belongs to DataFields[38].
                            stringHTML4[7, 0].value = "7";
                            stringHTML4[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_109" + sOption, "???");
                            stringHTML4[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value);
                            stringHTML4[7, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value / gesDauer);
                            stringHTML4[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 8 belongs to DataFields[39].
                            stringHTML4[8, 0].value = "8";
                            stringHTML4[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_119" + sOption, "???");
                            stringHTML4[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value);
                            stringHTML4[8, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value / gesDauer);
                            stringHTML4[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 9 belongs to DataFields[40].
                            stringHTML4[9, 0].value = "9";
                            stringHTML4[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_129" + sOption, "???");
                            stringHTML4[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value);
                            stringHTML4[9, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value / gesDauer);
                            stringHTML4[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 10 belongs to DataFields[41]. From here on the
                            // display numbers have two digits.
                            stringHTML4[10, 0].value = "10";
                            stringHTML4[10, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_139" + sOption, "???");
                            stringHTML4[10, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value);
                            stringHTML4[10, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value / gesDauer);
                            stringHTML4[10, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 11 belongs to DataFields[42]. It has the last key of
                            // the "Kleiner_" series.
                            stringHTML4[11, 0].value = "11";
                            stringHTML4[11, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_149" + sOption, "???");
                            stringHTML4[11, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value);
                            stringHTML4[11, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value / gesDauer);
                            stringHTML4[11, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 12 belongs to DataFields[43].
                            stringHTML4[12, 0].value = "12";
                            // This class and the next do not follow the "Kleiner_" naming of the
                            // earlier keys. The language file must contain exactly these key
                            // names.
                            stringHTML4[12, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempAb150" + sOption, "???");
                            stringHTML4[12, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value);
                            stringHTML4[12, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value / gesDauer);
                            // Because each share is truncated, the bar widths of a table can add
                            // up to less than 200 px. With only three non-zero classes of 1 each,
                            // every class gets 33, so each bar is 66 px and the three bars total
                            // 198 px.
                            stringHTML4[12, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 13 belongs to DataFields[44], the last row of the
                            // 14-row grid.
                            stringHTML4[13, 0].value = "13";
                            // DataFields[44] is part of gesDauer like the twelve classes above, so
                            // time counted here lowers the share shown for every other class.
                            stringHTML4[13, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempFehler" + sOption, "???");
                            stringHTML4[13, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value);
                            stringHTML4[13, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value / gesDauer);
                            // After this row, all 14 x 5 cells of the computed case are filled.
                            // The loop further down only adds formats.
                            stringHTML4[13, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value / gesDauer)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // If the total is zero, every row keeps its number, shows "n.a." in
                            // the text columns and gets a bar of width 1 instead of a computed
                            // width.
                            stringHTML4[1, 0].value = "1";
                            // The description cells also get "n.a." here. This branch makes no
                            // language lookup, so the class names are not shown at all.
                            stringHTML4[1, 1].value = strErrorString;
                            stringHTML4[1, 2].value = strErrorString;
                            stringHTML4[1, 3].value = strErrorString;
                            // The bar is still written as an img tag, with the literal 1 joined
                            // into the text as width='1'.
                            stringHTML4[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[2, 0].value = "2";
                            stringHTML4[2, 1].value = strErrorString;
                            stringHTML4[2, 2].value = strErrorString;
                            stringHTML4[2, 3].value = strErrorString;
                            stringHTML4[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[3, 0].value = "3";
                            stringHTML4[3, 1].value = strErrorString;
                            stringHTML4[3, 2].value = strErrorString;
                            stringHTML4[3, 3].value = strErrorString;
                            stringHTML4[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[4, 0].value = "4";
                            stringHTML4[4, 1].value = strErrorString;
                            stringHTML4[4, 2].value = strErrorString;
                            stringHTML4[4, 3].value = strErrorString;
                            stringHTML4[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[5, 0].value = "5";
                            stringHTML4[5, 1].value = strErrorString;
                            stringHTML4[5, 2].value = strErrorString;
                            stringHTML4[5, 3].value = strErrorString;
                            stringHTML4[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            stringHTML4[6, 0].value = "6";
                            stringHTML4[6, 1].value = strErrorString;
                            stringHTML4[6, 2].value = strErrorString;
                            stringHTML4[6, 3].value = strErrorString;
                            stringHTML4[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[7, 0].value = "7";
                            stringHTML4[7, 1].value = strErrorString;
                            stringHTML4[7, 2].value = strErrorString;
                            stringHTML4[7, 3].value = strErrorString;
                            stringHTML4[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[8, 0].value = "8";
                            stringHTML4[8, 1].value = strErrorString;
                            stringHTML4[8, 2].value = strErrorString;
                            stringHTML4[8, 3].value = strErrorString;
                            stringHTML4[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[9, 0].value = "9";
                            stringHTML4[9, 1].value = strErrorString;
                            stringHTML4[9, 2].value = strErrorString;
                            stringHTML4[9, 3].value = strErrorString;
                            stringHTML4[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[10, 0].value = "10";
                            stringHTML4[10, 1].value = strErrorString;
                            stringHTML4[10, 2].value = strErrorString;
                            stringHTML4[10, 3].value = strErrorString;
                            stringHTML4[10, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[11, 0].value = "11";
                            stringHTML4[11, 1].value = strErrorString;
                            stringHTML4[11, 2].value = strErrorString;
                            stringHTML4[11, 3].value = strErrorString;
                            stringHTML4[11, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[12, 0].value = "12";
                            stringHTML4[12, 1].value = strErrorString;
                            stringHTML4[12, 2].value = strErrorString;
                            stringHTML4[12, 3].value = strErrorString;
                            stringHTML4[12, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML4[13, 0].value = "13";
                            stringHTML4[13, 1].value = strErrorString;
                            stringHTML4[13, 2].value = strErrorString;
                            stringHTML4[13, 3].value = strErrorString;
                        }

                    }
                    else
                    {
                        // If any class counter is invalid, the table gets the same placeholder
                        // rows as when the total is zero.
                        stringHTML4[1, 0].value = "1";
                        // A single invalid counter among fields 32 to 44 blanks all thirteen rows,
                        // including rows whose own field is valid.
                        stringHTML4[1, 1].value = strErrorString;
                        stringHTML4[1, 2].value = strErrorString;
                        stringHTML4[1, 3].value = strErrorString;
                        // This 1 px placeholder bar is the same tag that the zero-total branch
                        // writes.
                        stringHTML4[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[2, 0].value = "2";
                        stringHTML4[2, 1].value = strErrorString;
                        stringHTML4[2, 2].value = strErrorString;
                        stringHTML4[2, 3].value = strErrorString;
                        stringHTML4[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[3, 0].value = "3";
                        stringHTML4[3, 1].value = strErrorString;
                        stringHTML4[3, 2].value = strErrorString;
                        stringHTML4[3, 3].value = strErrorString;
                        stringHTML4[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[4, 0].value = "4";
                        stringHTML4[4, 1].value = strErrorString;
                        stringHTML4[4, 2].value = strErrorString;
                        stringHTML4[4, 3].value = strErrorString;
                        stringHTML4[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[5, 0].value = "5";
                        stringHTML4[5, 1].value = strErrorString;
                        stringHTML4[5, 2].value = strErrorString;
                        stringHTML4[5, 3].value = strErrorString;
                        stringHTML4[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        stringHTML4[6, 0].value = "6";
                        stringHTML4[6, 1].value = strErrorString;
                        stringHTML4[6, 2].value = strErrorString;
                        stringHTML4[6, 3].value = strErrorString;
                        stringHTML4[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[7, 0].value = "7";
                        stringHTML4[7, 1].value = strErrorString;
                        stringHTML4[7, 2].value = strErrorString;
                        stringHTML4[7, 3].value = strErrorString;
                        stringHTML4[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[8, 0].value = "8";
                        stringHTML4[8, 1].value = strErrorString;
                        stringHTML4[8, 2].value = strErrorString;
                        stringHTML4[8, 3].value = strErrorString;
                        stringHTML4[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[9, 0].value = "9";
                        stringHTML4[9, 1].value = strErrorString;
                        stringHTML4[9, 2].value = strErrorString;
                        stringHTML4[9, 3].value = strErrorString;
                        stringHTML4[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[10, 0].value = "10";
                        stringHTML4[10, 1].value = strErrorString;
                        stringHTML4[10, 2].value = strErrorString;
                        stringHTML4[10, 3].value = strErrorString;
                        stringHTML4[10, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[11, 0].value = "11";
                        stringHTML4[11, 1].value = strErrorString;
                        stringHTML4[11, 2].value = strErrorString;
                        stringHTML4[11, 3].value = strErrorString;
                        stringHTML4[11, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[12, 0].value = "12";
                        stringHTML4[12, 1].value = strErrorString;
                        stringHTML4[12, 2].value = strErrorString;
                        stringHTML4[12, 3].value = strErrorString;
                        stringHTML4[12, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML4[13, 0].value = "13";
                        stringHTML4[13, 1].value = strErrorString;
                        stringHTML4[13, 2].value = strErrorString;
                        stringHTML4[13, 3].value = strErrorString;
                        stringHTML4[13, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }

                    #endregion

                    // Columns 2 to 4 share the width of 300. Only the dwell and percent columns (2
                    // and 3) are right-aligned, and the bar column keeps the default alignment of
                    // its format.
                    for (int iRow = 0; iRow < stringHTML4.GetLength(0); iRow++)
                    {
                        // The header row gets the blue legend format in all five columns. Columns
                        // 0 and 1 get it here, and columns 2 to 4 get it in the inner loop.
                        stringHTML4[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        stringHTML4[iRow, 0].format.width = 25;
                        // prozent is cleared after the width, as everywhere in this method.
                        stringHTML4[iRow, 0].format.prozent = false;
                        // The class-name column gets a format but no width. It is the only column
                        // of this table without one.
                        stringHTML4[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        // The inner loop covers the dwell, percent and bar columns. The bar
                        // column's width of 300 is larger than the widest computed bar, 200 px.
                        for (int iCol = 2; iCol < 5; iCol++)
                        {
                            stringHTML4[iRow, iCol].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                            stringHTML4[iRow, iCol].format.width = 300;
                            stringHTML4[iRow, iCol].format.prozent = false;
                            if (iCol < 4) stringHTML4[iRow, iCol].format.align = Alignment.Right;
                        }
                    }

                    #endregion

                    #region Fünfte TABELLE ID35

                    // The ID35 caption heads the load-sensor stage table.
                    String strCommentID35 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Lable", "???"));
                    // There are 10 rows: a header row plus eight load-sensor stages and an error
                    // class, taken from DataFields 17 to 25.
                    HtmlTabField[,] stringHTML5 = new HtmlTabField[10, 5];

                    stringHTML5[0, 0].value = "N°";
                    // RIO_Lastgeber is the row-name header of this table, in place of the
                    // RIO_TempClass used in table 4.
                    stringHTML5[0, 1].value = rm.GetString("RIO_Lastgeber");
                    stringHTML5[0, 2].value = rm.GetString("RIO_Dwell");
                    stringHTML5[0, 3].value = rm.GetString("RIO_Relative");
                    stringHTML5[0, 4].value = rm.GetString("RIO_Bar");

                    #region BD200-17
                    // All nine fields must be valid. The total and the shares depend on every one
                    // of them.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[17].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[18].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[19].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[20].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[21].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[22].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[23].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[24].DataIsValid
                        && dataObject.RuntimeData.E200RuntimeData.DataFields[25].DataIsValid)
                    {
                        // This total is the percentage base for this table only. Each table uses
                        // its own total, so the percentages of different tables cannot be compared
                        // with each other.
                        Int64 gesDauer = dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value;

                        // Prevents a division by zero when all stage counters are zero.
                        if (gesDauer > 0)
                        {
                            // Display number 1 belongs to DataFields[17]. Across this table the
                            // field index is the display number plus 16, so rows 1 to 9 read
                            // fields 17 to 25.
                            stringHTML5[1, 0].value = "1";
                            // Stage keys run from "zeitLgStufe0" to "zeitLgStufe7". Unlike table
                            // 4, no unit suffix is added to these keys.
                            stringHTML5[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe0", "???");
                            stringHTML5[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value);
                            // With DataFields[17] = 1 and gesDauer = 3, GetIntToProzent receives
                            // 100.0 * 1 / 3 = 33.33…, so the fraction reaches the helper and is
                            // not cut off first.
                            stringHTML5[1, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value / gesDauer);
                            // The bar width is the whole-number share times 2 pixels. For example,
                            // 1 out of 3 gives 33, so the bar is 66 px.
                            stringHTML5[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 2 belongs to DataFields[18].
                            stringHTML5[2, 0].value = "2";
                            stringHTML5[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe1", "???");
                            stringHTML5[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value);
                            stringHTML5[2, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value / gesDauer);
                            stringHTML5[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 3 belongs to DataFields[19].
                            stringHTML5[3, 0].value = "3";
                            stringHTML5[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe2", "???");
                            stringHTML5[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value);
                            stringHTML5[3, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value / gesDauer);
                            stringHTML5[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 4 belongs to DataFields[20].
                            stringHTML5[4, 0].value = "4";
                            stringHTML5[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe3", "???");
                            stringHTML5[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value);
                            stringHTML5[4, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value / gesDauer);
                            stringHTML5[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 5 belongs to DataFields[21].
                            stringHTML5[5, 0].value = "5";
                            stringHTML5[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe4", "???");
                            stringHTML5[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value);
                            stringHTML5[5, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value / gesDauer);
                            stringHTML5[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value / gesDauer)) + "' height='16' alt=''>";
                            // Display number 6 belongs to DataFields[22].
                            stringHTML5[6, 0].value = "6";
                            stringHTML5[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe5", "???");
                            stringHTML5[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value);
                            stringHTML5[6, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value / gesDauer);
                            stringHTML5[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 7 belongs to DataFields[23].
                            stringHTML5[7, 0].value = "7";
                            stringHTML5[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe6", "???");
                            stringHTML5[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value);
                            stringHTML5[7, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value / gesDauer);
                            stringHTML5[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 8 belongs to DataFields[24], the last stage.
                            stringHTML5[8, 0].value = "8";
                            stringHTML5[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe7", "???");
                            stringHTML5[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value);
                            stringHTML5[8, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value / gesDauer);
                            stringHTML5[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 9 belongs to DataFields[25].
                            stringHTML5[9, 0].value = "9";
                            // The key "zeitLgFehler" labels the error class. Its field 25 is
                            // included in gesDauer, so it counts toward 100 % like the stages.
                            stringHTML5[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgFehler", "???");
                            stringHTML5[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value);
                            stringHTML5[9, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value / gesDauer);
                            stringHTML5[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value / gesDauer)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // This branch is for a zero total. The placeholders and 1 px bars keep
                            // the row count equal to the array size, so HTMLWriter receives no
                            // empty cells.
                            stringHTML5[1, 0].value = "1";
                            // In the zero-total placeholders the description column gets "n.a." as
                            // well, so no stage names appear.
                            stringHTML5[1, 1].value = strErrorString;
                            stringHTML5[1, 2].value = strErrorString;
                            stringHTML5[1, 3].value = strErrorString;
                            // Each of the nine rows, row 9 included, gets the 1 px bar in this
                            // branch.
                            stringHTML5[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[2, 0].value = "2";
                            stringHTML5[2, 1].value = strErrorString;
                            stringHTML5[2, 2].value = strErrorString;
                            stringHTML5[2, 3].value = strErrorString;
                            stringHTML5[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[3, 0].value = "3";
                            stringHTML5[3, 1].value = strErrorString;
                            stringHTML5[3, 2].value = strErrorString;
                            stringHTML5[3, 3].value = strErrorString;
                            stringHTML5[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[4, 0].value = "4";
                            stringHTML5[4, 1].value = strErrorString;
                            stringHTML5[4, 2].value = strErrorString;
                            stringHTML5[4, 3].value = strErrorString;
                            stringHTML5[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[5, 0].value = "5";
                            stringHTML5[5, 1].value = strErrorString;
                            stringHTML5[5, 2].value = strErrorString;
                            stringHTML5[5, 3].value = strErrorString;
                            stringHTML5[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[6, 0].value = "6";
                            stringHTML5[6, 1].value = strErrorString;
                            stringHTML5[6, 2].value = strErrorString;
                            stringHTML5[6, 3].value = strErrorString;
                            stringHTML5[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[7, 0].value = "7";
                            stringHTML5[7, 1].value = strErrorString;
                            stringHTML5[7, 2].value = strErrorString;
                            stringHTML5[7, 3].value = strErrorString;
                            stringHTML5[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML5[8, 0].value = "8";
                            stringHTML5[8, 1].value = strErrorString;
                            stringHTML5[8, 2].value = strErrorString;
                            stringHTML5[8, 3].value = strErrorString;
                            stringHTML5[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";


                            stringHTML5[9, 0].value = "9";
                            stringHTML5[9, 1].value = strErrorString;
                            stringHTML5[9, 2].value = strErrorString;
                            stringHTML5[9, 3].value = strErrorString;
                            stringHTML5[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        }

                    }
                    else
                    {
                        // This branch is for invalid fields. It fills the same placeholder rows as
                        // the zero-total case.
                        stringHTML5[1, 0].value = "1";
                        // A single invalid field among 17 to 25 blanks all nine rows of this
                        // table.
                        stringHTML5[1, 1].value = strErrorString;
                        stringHTML5[1, 2].value = strErrorString;
                        stringHTML5[1, 3].value = strErrorString;
                        stringHTML5[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[2, 0].value = "2";
                        stringHTML5[2, 1].value = strErrorString;
                        stringHTML5[2, 2].value = strErrorString;
                        stringHTML5[2, 3].value = strErrorString;
                        stringHTML5[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[3, 0].value = "3";
                        stringHTML5[3, 1].value = strErrorString;
                        stringHTML5[3, 2].value = strErrorString;
                        stringHTML5[3, 3].value = strErrorString;
                        stringHTML5[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[4, 0].value = "4";
                        stringHTML5[4, 1].value = strErrorString;
                        stringHTML5[4, 2].value = strErrorString;
                        stringHTML5[4, 3].value = strErrorString;
                        stringHTML5[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[5, 0].value = "5";
                        stringHTML5[5, 1].value = strErrorString;
                        stringHTML5[5, 2].value = strErrorString;
                        stringHTML5[5, 3].value = strErrorString;
                        stringHTML5[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[6, 0].value = "6";
                        stringHTML5[6, 1].value = strErrorString;
                        stringHTML5[6, 2].value = strErrorString;
                        stringHTML5[6, 3].value = strErrorString;
                        stringHTML5[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[7, 0].value = "7";
                        stringHTML5[7, 1].value = strErrorString;
                        stringHTML5[7, 2].value = strErrorString;
                        stringHTML5[7, 3].value = strErrorString;
                        stringHTML5[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML5[8, 0].value = "8";
                        stringHTML5[8, 1].value = strErrorString;
                        stringHTML5[8, 2].value = strErrorString;
                        stringHTML5[8, 3].value = strErrorString;
                        stringHTML5[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";


                        stringHTML5[9, 0].value = "9";
                        stringHTML5[9, 1].value = strErrorString;
                        stringHTML5[9, 2].value = strErrorString;
                        stringHTML5[9, 3].value = strErrorString;
                        stringHTML5[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }
                    #endregion

                    // This loop applies the same formatting rules as table 4 to the 10 rows of
                    // table 5.
                    for (int iRow = 0; iRow < stringHTML5.GetLength(0); iRow++)
                    {
                        stringHTML5[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        stringHTML5[iRow, 0].format.width = 25;
                        stringHTML5[iRow, 0].format.prozent = false;
                        stringHTML5[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        for (int iCol = 2; iCol < 5; iCol++)
                        {
                            stringHTML5[iRow, iCol].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                            stringHTML5[iRow, iCol].format.width = 300;
                            stringHTML5[iRow, iCol].format.prozent = false;
                            if (iCol < 4) stringHTML5[iRow, iCol].format.align = Alignment.Right;
                        }
                    }

                    #endregion

                    #region Sechste TABELLE ID36

                    // The ID36 caption heads the gear-range table.
                    String strCommentID36 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Lable", "???"));
                    // There are 7 rows: a header row plus six gear-range times from DataFields 26
                    // to 31.
                    HtmlTabField[,] stringHTML6 = new HtmlTabField[7, 5];

                    stringHTML6[0, 0].value = "N°";
                    // RIO_GearRange is the row-name header of this table.
                    stringHTML6[0, 1].value = rm.GetString("RIO_GearRange");
                    stringHTML6[0, 2].value = rm.GetString("RIO_Dwell");
                    stringHTML6[0, 3].value = rm.GetString("RIO_Relative");
                    stringHTML6[0, 4].value = rm.GetString("RIO_Bar");

                    #region BD200-26
                    // All six range counters must be valid before they are added up.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[26].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[27].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[28].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[29].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[30].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[31].DataIsValid)
                    {
                        // The total is the sum of the six counters in fields 26 to 31 and uses no
                        // other field.
                        Int64 gesDauer = dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value;

                        // Prevents a division by zero when no time was recorded in any range.
                        if (gesDauer > 0)
                        {
                            // Display number 1 belongs to DataFields[26]. The field index is the
                            // display number plus 25, so rows 1 to 6 read fields 26 to 31.
                            stringHTML6[1, 0].value = "1";
                            // Item keys under ID36 are read without a unit suffix.
                            stringHTML6[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitNeutral", "???");
                            stringHTML6[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value);
                            // For example, with DataFields[26] = 300 and gesDauer = 1200,
                            // GetIntToProzent receives 25.0 and the bar is 2 * 25 = 50 px.
                            stringHTML6[1, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value / gesDauer);
                            // The truncated whole percent is doubled, so the widest possible bar
                            // is 200 px.
                            stringHTML6[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 2 belongs to DataFields[27].
                            stringHTML6[2, 0].value = "2";
                            stringHTML6[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitRueckwaerts", "???");
                            stringHTML6[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value);
                            stringHTML6[2, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value / gesDauer);
                            stringHTML6[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 3 belongs to DataFields[28]. This row and the next
                            // two use the keys "zeitSperrtaste1" to "zeitSperrtaste3".
                            stringHTML6[3, 0].value = "3";
                            stringHTML6[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste1", "???");
                            stringHTML6[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value);
                            stringHTML6[3, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value / gesDauer);
                            stringHTML6[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value / gesDauer)) + "' height='16' alt=''>";


                            // Display number 4 belongs to DataFields[29].
                            stringHTML6[4, 0].value = "4";
                            stringHTML6[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste2", "???");
                            stringHTML6[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value);
                            stringHTML6[4, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value / gesDauer);
                            stringHTML6[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 5 belongs to DataFields[30].
                            stringHTML6[5, 0].value = "5";
                            stringHTML6[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste3", "???");
                            stringHTML6[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value);
                            stringHTML6[5, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value / gesDauer);
                            stringHTML6[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 6 belongs to DataFields[31], the last range row.
                            stringHTML6[6, 0].value = "6";
                            stringHTML6[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitDTaste", "???");
                            stringHTML6[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value);
                            stringHTML6[6, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value / gesDauer);
                            stringHTML6[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value / gesDauer)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // In the zero-total case all six rows get placeholders, each with a 1
                            // px bar.
                            stringHTML6[1, 0].value = "1";
                            stringHTML6[1, 1].value = strErrorString;
                            stringHTML6[1, 2].value = strErrorString;
                            stringHTML6[1, 3].value = strErrorString;
                            stringHTML6[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML6[2, 0].value = "2";
                            stringHTML6[2, 1].value = strErrorString;
                            stringHTML6[2, 2].value = strErrorString;
                            stringHTML6[2, 3].value = strErrorString;
                            stringHTML6[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML6[3, 0].value = "3";
                            stringHTML6[3, 1].value = strErrorString;
                            stringHTML6[3, 2].value = strErrorString;
                            stringHTML6[3, 3].value = strErrorString;
                            stringHTML6[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML6[4, 0].value = "4";
                            stringHTML6[4, 1].value = strErrorString;
                            stringHTML6[4, 2].value = strErrorString;
                            stringHTML6[4, 3].value = strErrorString;
                            stringHTML6[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML6[5, 0].value = "5";
                            stringHTML6[5, 1].value = strErrorString;
                            stringHTML6[5, 2].value = strErrorString;
                            stringHTML6[5, 3].value = strErrorString;
                            stringHTML6[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML6[6, 0].value = "6";
                            stringHTML6[6, 1].value = strErrorString;
                            stringHTML6[6, 2].value = strErrorString;
                            stringHTML6[6, 3].value = strErrorString;
                            stringHTML6[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }

                    }
                    else
                    {
                        // Any invalid field among 26 to 31 gives the same six placeholder rows.
                        stringHTML6[1, 0].value = "1";
                        stringHTML6[1, 1].value = strErrorString;
                        stringHTML6[1, 2].value = strErrorString;
                        stringHTML6[1, 3].value = strErrorString;
                        stringHTML6[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML6[2, 0].value = "2";
                        stringHTML6[2, 1].value = strErrorString;
                        stringHTML6[2, 2].value = strErrorString;
                        stringHTML6[2, 3].value = strErrorString;
                        stringHTML6[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML6[3, 0].value = "3";
                        stringHTML6[3, 1].value = strErrorString;
                        stringHTML6[3, 2].value = strErrorString;
                        stringHTML6[3, 3].value = strErrorString;
                        stringHTML6[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML6[4, 0].value = "4";
                        stringHTML6[4, 1].value = strErrorString;
                        stringHTML6[4, 2].value = strErrorString;
                        stringHTML6[4, 3].value = strErrorString;
                        stringHTML6[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML6[5, 0].value = "5";
                        stringHTML6[5, 1].value = strErrorString;
                        stringHTML6[5, 2].value = strErrorString;
                        stringHTML6[5, 3].value = strErrorString;
                        stringHTML6[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML6[6, 0].value = "6";
                        stringHTML6[6, 1].value = strErrorString;
                        stringHTML6[6, 2].value = strErrorString;
                        stringHTML6[6, 3].value = strErrorString;
                        stringHTML6[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }
                    #endregion

                    // This loop applies the same column rules as tables 4 and 5 to the 7 rows of
                    // table 6.
                    for (int iRow = 0; iRow < stringHTML6.GetLength(0); iRow++)
                    {
                        stringHTML6[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        stringHTML6[iRow, 0].format.width = 25;
                        stringHTML6[iRow, 0].format.prozent = false;
                        stringHTML6[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        for (int iCol = 2; iCol < 5; iCol++)
                        {
                            stringHTML6[iRow, iCol].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                            stringHTML6[iRow, iCol].format.width = 300;
                            stringHTML6[iRow, iCol].format.prozent = false;
                            if (iCol < 4) stringHTML6[iRow, iCol].format.align = Alignment.Right;
                        }
                    }

                    #endregion

                    #region SIEBTE TABELLE ID33

                    // The ID33 caption heads the drive-class table.
                    String strCommentID33 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Lable", "???"));
                    // There are 7 rows: a header row plus six drive-class times from DataFields 5
                    // to 10.
                    HtmlTabField[,] stringHTML7 = new HtmlTabField[7, 5];

                    stringHTML7[0, 0].value = "N°";
                    // RIO_DriveClass is the row-name header of this table.
                    stringHTML7[0, 1].value = rm.GetString("RIO_DriveClass");
                    stringHTML7[0, 2].value = rm.GetString("RIO_Dwell");
                    stringHTML7[0, 3].value = rm.GetString("RIO_Relative");
                    stringHTML7[0, 4].value = rm.GetString("RIO_Bar");

                    #region BD200-5

                    // All six drive-class counters must be valid before any share is computed.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[5].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[6].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[7].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[8].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[9].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[10].DataIsValid)
                    {
                        // The total is the sum of fields 5 to 10.
                        Int64 gesDauer = dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value;

                        // Prevents a division by zero when all drive-class counters are zero.
                        if (gesDauer > 0)
                        {
                            // Display number 1 belongs to DataFields[5]. The field index is the
                            // display number plus 4, so rows 1 to 6 read fields 5 to 10.
                            stringHTML7[1, 0].value = "1";
                            stringHTML7[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitEKAbschaltung", "???");
                            stringHTML7[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value);
                            stringHTML7[1, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value / gesDauer);
                            // With DataFields[5] = 2 and gesDauer = 3, 100 * 2 / 3 truncates to
                            // 66, so the bar is 132 px while GetIntToProzent receives 66.666….
                            stringHTML7[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 2 belongs to DataFields[6].
                            stringHTML7[2, 0].value = "2";
                            stringHTML7[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitErsterGang", "???");
                            stringHTML7[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value);
                            stringHTML7[2, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value / gesDauer);
                            stringHTML7[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 3 belongs to DataFields[7].
                            stringHTML7[3, 0].value = "3";
                            stringHTML7[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitZweiterGang", "???");
                            stringHTML7[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value);
                            stringHTML7[3, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value / gesDauer);
                            stringHTML7[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 4 belongs to DataFields[8].
                            stringHTML7[4, 0].value = "4";
                            stringHTML7[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitDritterGang", "???");
                            stringHTML7[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value);
                            stringHTML7[4, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value / gesDauer);
                            stringHTML7[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 5 belongs to DataFields[9].
                            stringHTML7[5, 0].value = "5";
                            stringHTML7[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitVierterGang", "???");
                            stringHTML7[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value);
                            stringHTML7[5, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value / gesDauer);
                            stringHTML7[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 6 belongs to DataFields[10], with the key
                            // "zeitRWGang".
                            stringHTML7[6, 0].value = "6";
                            stringHTML7[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitRWGang", "???");
                            stringHTML7[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value);
                            stringHTML7[6, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value / gesDauer);
                            stringHTML7[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value / gesDauer)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // In the zero-total case all six rows get placeholders, each with a 1
                            // px bar.
                            stringHTML7[1, 0].value = "1";
                            stringHTML7[1, 1].value = strErrorString;
                            stringHTML7[1, 2].value = strErrorString;
                            stringHTML7[1, 3].value = strErrorString;
                            stringHTML7[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML7[2, 0].value = "2";
                            stringHTML7[2, 1].value = strErrorString;
                            stringHTML7[2, 2].value = strErrorString;
                            stringHTML7[2, 3].value = strErrorString;
                            stringHTML7[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML7[3, 0].value = "3";
                            stringHTML7[3, 1].value = strErrorString;
                            stringHTML7[3, 2].value = strErrorString;
                            stringHTML7[3, 3].value = strErrorString;
                            stringHTML7[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML7[4, 0].value = "4";
                            stringHTML7[4, 1].value = strErrorString;
                            stringHTML7[4, 2].value = strErrorString;
                            stringHTML7[4, 3].value = strErrorString;
                            stringHTML7[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML7[5, 0].value = "5";
                            stringHTML7[5, 1].value = strErrorString;
                            stringHTML7[5, 2].value = strErrorString;
                            stringHTML7[5, 3].value = strErrorString;
                            stringHTML7[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML7[6, 0].value = "6";
                            stringHTML7[6, 1].value = strErrorString;
                            stringHTML7[6, 2].value = strErrorString;
                            stringHTML7[6, 3].value = strErrorString;
                            stringHTML7[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }

                    }
                    else
                    {
                        // Any invalid field among 5 to 10 gives the same six placeholder rows.
                        stringHTML7[1, 0].value = "1";
                        stringHTML7[1, 1].value = strErrorString;
                        stringHTML7[1, 2].value = strErrorString;
                        stringHTML7[1, 3].value = strErrorString;
                        stringHTML7[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML7[2, 0].value = "2";
                        stringHTML7[2, 1].value = strErrorString;
                        stringHTML7[2, 2].value = strErrorString;
                        stringHTML7[2, 3].value = strErrorString;
                        stringHTML7[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML7[3, 0].value = "3";
                        stringHTML7[3, 1].value = strErrorString;
                        stringHTML7[3, 2].value = strErrorString;
                        stringHTML7[3, 3].value = strErrorString;
                        stringHTML7[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML7[4, 0].value = "4";
                        stringHTML7[4, 1].value = strErrorString;
                        stringHTML7[4, 2].value = strErrorString;
                        stringHTML7[4, 3].value = strErrorString;
                        stringHTML7[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML7[5, 0].value = "5";
                        stringHTML7[5, 1].value = strErrorString;
                        stringHTML7[5, 2].value = strErrorString;
                        stringHTML7[5, 3].value = strErrorString;
                        stringHTML7[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML7[6, 0].value = "6";
                        stringHTML7[6, 1].value = strErrorString;
                        stringHTML7[6, 2].value = strErrorString;
                        stringHTML7[6, 3].value = strErrorString;
                        stringHTML7[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }
                    #endregion

                    // This loop applies the same column rules to the 7 rows of table 7.
                    for (int iRow = 0; iRow < stringHTML7.GetLength(0); iRow++)
                    {
                        stringHTML7[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        stringHTML7[iRow, 0].format.width = 25;
                        stringHTML7[iRow, 0].format.prozent = false;
                        stringHTML7[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        for (int iCol = 2; iCol < 5; iCol++)
                        {
                            stringHTML7[iRow, iCol].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                            stringHTML7[iRow, iCol].format.width = 300;
                            stringHTML7[iRow, iCol].format.prozent = false;
                            if (iCol < 4) stringHTML7[iRow, iCol].format.align = Alignment.Right;
                        }
                    }

                    #endregion

                    #region ACHTE TABELLE ID34

                    // The ID34 caption heads the shift-count table.
                    String strCommentID34 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Lable", "???"));
                    // There are 5 rows: a header row plus four shift counters from DataFields 13
                    // to 16. These values are counts, so they are shown with FormatToThousand
                    // instead of as times.
                    HtmlTabField[,] stringHTML8 = new HtmlTabField[5, 5];

                    stringHTML8[0, 0].value = "N°";
                    // RIO_Shifts heads the row names of this table.
                    stringHTML8[0, 1].value = rm.GetString("RIO_Shifts");
                    // Column 2 is headed by RIO_Value instead of RIO_Dwell because this table
                    // shows counts, not times.
                    stringHTML8[0, 2].value = rm.GetString("RIO_Value");
                    stringHTML8[0, 3].value = rm.GetString("RIO_Relative");
                    stringHTML8[0, 4].value = rm.GetString("RIO_Bar");

                    #region BD200-13

                    // All four shift counters, fields 13 to 16, must be valid before any of them
                    // is shown.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[13].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[14].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[15].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[16].DataIsValid)
                    {
                        // This is a total of shift counts rather than durations. It serves only as
                        // the percentage base for the four shift types.
                        Int64 gesDauer = dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value;

                        // Prevents a division by zero when no shifts were counted.
                        if (gesDauer > 0)
                        {
                            // Display number 1 belongs to DataFields[13]. The field index is the
                            // display number plus 12.
                            stringHTML8[1, 0].value = "1";
                            stringHTML8[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchaltEKABTo1", "???");
                            // FormatToThousand formats only the displayed count. The percentage
                            // and the bar use the raw Value, so grouping never affects the
                            // arithmetic.
                            stringHTML8[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value);
                            stringHTML8[1, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value / gesDauer);
                            // For example, 250 out of 1000 shifts gives 25 %, so the bar is 50 px.
                            stringHTML8[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 2 belongs to DataFields[14].
                            stringHTML8[2, 0].value = "2";
                            stringHTML8[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt1To2", "???");
                            stringHTML8[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value);
                            stringHTML8[2, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value / gesDauer);
                            stringHTML8[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 3 belongs to DataFields[15].
                            stringHTML8[3, 0].value = "3";
                            stringHTML8[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt2To3", "???");
                            stringHTML8[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value);
                            stringHTML8[3, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value / gesDauer);
                            stringHTML8[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 4 belongs to DataFields[16], the last shift type.
                            stringHTML8[4, 0].value = "4";
                            stringHTML8[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt3To4", "???");
                            stringHTML8[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value);
                            stringHTML8[4, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value / gesDauer);
                            // gesDauer is exactly the sum of fields 13 to 16, so the four
                            // percentages passed on add up to 100, apart from how GetIntToProzent
                            // rounds them for display.
                            stringHTML8[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value / gesDauer)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // In the zero-total case all four rows get placeholders, each with a 1
                            // px bar.
                            stringHTML8[1, 0].value = "1";
                            stringHTML8[1, 1].value = strErrorString;
                            stringHTML8[1, 2].value = strErrorString;
                            stringHTML8[1, 3].value = strErrorString;
                            stringHTML8[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML8[2, 0].value = "2";
                            stringHTML8[2, 1].value = strErrorString;
                            stringHTML8[2, 2].value = strErrorString;
                            stringHTML8[2, 3].value = strErrorString;
                            stringHTML8[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML8[3, 0].value = "3";
                            stringHTML8[3, 1].value = strErrorString;
                            stringHTML8[3, 2].value = strErrorString;
                            stringHTML8[3, 3].value = strErrorString;
                            stringHTML8[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML8[4, 0].value = "4";
                            stringHTML8[4, 1].value = strErrorString;
                            stringHTML8[4, 2].value = strErrorString;
                            stringHTML8[4, 3].value = strErrorString;
                            stringHTML8[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }

                    }
                    else
                    {
                        // Any invalid field among 13 to 16 gives the same four placeholder rows.
                        stringHTML8[1, 0].value = "1";
                        stringHTML8[1, 1].value = strErrorString;
                        stringHTML8[1, 2].value = strErrorString;
                        stringHTML8[1, 3].value = strErrorString;
                        stringHTML8[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML8[2, 0].value = "2";
                        stringHTML8[2, 1].value = strErrorString;
                        stringHTML8[2, 2].value = strErrorString;
                        stringHTML8[2, 3].value = strErrorString;
                        stringHTML8[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML8[3, 0].value = "3";
                        stringHTML8[3, 1].value = strErrorString;
                        stringHTML8[3, 2].value = strErrorString;
                        stringHTML8[3, 3].value = strErrorString;
                        stringHTML8[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML8[4, 0].value = "4";
                        stringHTML8[4, 1].value = strErrorString;
                        stringHTML8[4, 2].value = strErrorString;
                        stringHTML8[4, 3].value = strErrorString;
                        stringHTML8[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }
                    #endregion

                    // This loop applies the same column rules to the 5 rows of table 8.
                    for (int iRow = 0; iRow < stringHTML8.GetLength(0); iRow++)
                    {
                        stringHTML8[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        stringHTML8[iRow, 0].format.width = 25;
                        stringHTML8[iRow, 0].format.prozent = false;
                        stringHTML8[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        for (int iCol = 2; iCol < 5; iCol++)
                        {
                            stringHTML8[iRow, iCol].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                            stringHTML8[iRow, iCol].format.width = 300;
                            stringHTML8[iRow, iCol].format.prozent = false;
                            if (iCol < 4) stringHTML8[iRow, iCol].format.align = Alignment.Right;
                        }
                    }

                    #endregion

                    #region NEUNTE TABELLE ID39

                    // The ID39 caption heads the brake-count table.
                    String strCommentID39 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Lable", "???"));
                    // There are 7 rows: a header row plus six brake counters from DataFields 53 to
                    // 58. These are counts, shown with digit grouping.
                    HtmlTabField[,] stringHTML9 = new HtmlTabField[7, 5];

                    stringHTML9[0, 0].value = "N°";
                    // RIO_Brakes heads the row names. Column 2 again uses RIO_Value because the
                    // values are counts.
                    stringHTML9[0, 1].value = rm.GetString("RIO_Brakes");
                    stringHTML9[0, 2].value = rm.GetString("RIO_Value");
                    stringHTML9[0, 3].value = rm.GetString("RIO_Relative");
                    stringHTML9[0, 4].value = rm.GetString("RIO_Bar");

                    #region BD200-53

                    // All six brake counters must be valid before their sum is used as the base.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[53].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[54].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[55].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[56].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[57].DataIsValid && dataObject.RuntimeData.E200RuntimeData.DataFields[58].DataIsValid)
                    {
                        // The total is the sum of fields 53 to 58.
                        Int64 gesDauer = dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value +
                            dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value;

                        // Prevents a division by zero when no brake events were counted.
                        if (gesDauer > 0)
                        {
                            // Display number 1 belongs to DataFields[53]. The field index is the
                            // display number plus 52.
                            stringHTML9[1, 0].value = "1";
                            stringHTML9[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                            // As in table 8, the count is grouped through FormatToThousand, while
                            // the percentage uses the raw value.
                            stringHTML9[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value);
                            stringHTML9[1, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value / gesDauer);
                            // For example, 40 out of 160 brake events gives 100 * 40 / 160 = 25,
                            // so the bar is 50 px.
                            stringHTML9[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 2 belongs to DataFields[54]. This row and the next
                            // three use the keys "anzahlBremseAK1" to "anzahlBremseAK4".
                            stringHTML9[2, 0].value = "2";
                            stringHTML9[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                            stringHTML9[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value);
                            stringHTML9[2, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value / gesDauer);
                            stringHTML9[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 3 belongs to DataFields[55].
                            stringHTML9[3, 0].value = "3";
                            stringHTML9[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                            stringHTML9[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value);
                            stringHTML9[3, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value / gesDauer);
                            stringHTML9[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 4 belongs to DataFields[56].
                            stringHTML9[4, 0].value = "4";
                            stringHTML9[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                            stringHTML9[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value);
                            stringHTML9[4, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value / gesDauer);
                            stringHTML9[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 5 belongs to DataFields[57].
                            stringHTML9[5, 0].value = "5";
                            stringHTML9[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                            stringHTML9[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value);
                            stringHTML9[5, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value / gesDauer);
                            stringHTML9[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value / gesDauer)) + "' height='16' alt=''>";

                            // Display number 6 belongs to DataFields[58], with the key
                            // "anzahlBremseFBAUS".
                            stringHTML9[6, 0].value = "6";
                            stringHTML9[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseFBAUS", "???");
                            stringHTML9[6, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value);
                            stringHTML9[6, 3].value = RuntimeHelpers.GetIntToProzent(100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value / gesDauer);
                            stringHTML9[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * (100 * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value / gesDauer)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // In the zero-total case all six rows get placeholders, each with a 1
                            // px bar.
                            stringHTML9[1, 0].value = "1";
                            stringHTML9[1, 1].value = strErrorString;
                            stringHTML9[1, 2].value = strErrorString;
                            stringHTML9[1, 3].value = strErrorString;
                            stringHTML9[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML9[2, 0].value = "2";
                            stringHTML9[2, 1].value = strErrorString;
                            stringHTML9[2, 2].value = strErrorString;
                            stringHTML9[2, 3].value = strErrorString;
                            stringHTML9[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML9[3, 0].value = "3";
                            stringHTML9[3, 1].value = strErrorString;
                            stringHTML9[3, 2].value = strErrorString;
                            stringHTML9[3, 3].value = strErrorString;
                            stringHTML9[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML9[4, 0].value = "4";
                            stringHTML9[4, 1].value = strErrorString;
                            stringHTML9[4, 2].value = strErrorString;
                            stringHTML9[4, 3].value = strErrorString;
                            stringHTML9[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML9[5, 0].value = "5";
                            stringHTML9[5, 1].value = strErrorString;
                            stringHTML9[5, 2].value = strErrorString;
                            stringHTML9[5, 3].value = strErrorString;
                            stringHTML9[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                            stringHTML9[6, 0].value = "6";
                            stringHTML9[6, 1].value = strErrorString;
                            stringHTML9[6, 2].value = strErrorString;
                            stringHTML9[6, 3].value = strErrorString;
                            stringHTML9[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }

                    }
                    else
                    {
                        // Any invalid field among 53 to 58 gives the same six placeholder rows.
                        stringHTML9[1, 0].value = "1";
                        stringHTML9[1, 1].value = strErrorString;
                        stringHTML9[1, 2].value = strErrorString;
                        stringHTML9[1, 3].value = strErrorString;
                        stringHTML9[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML9[2, 0].value = "2";
                        stringHTML9[2, 1].value = strErrorString;
                        stringHTML9[2, 2].value = strErrorString;
                        stringHTML9[2, 3].value = strErrorString;
                        stringHTML9[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML9[3, 0].value = "3";
                        stringHTML9[3, 1].value = strErrorString;
                        stringHTML9[3, 2].value = strErrorString;
                        stringHTML9[3, 3].value = strErrorString;
                        stringHTML9[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML9[4, 0].value = "4";
                        stringHTML9[4, 1].value = strErrorString;
                        stringHTML9[4, 2].value = strErrorString;
                        stringHTML9[4, 3].value = strErrorString;
                        stringHTML9[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML9[5, 0].value = "5";
                        stringHTML9[5, 1].value = strErrorString;
                        stringHTML9[5, 2].value = strErrorString;
                        stringHTML9[5, 3].value = strErrorString;
                        stringHTML9[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";

                        stringHTML9[6, 0].value = "6";
                        stringHTML9[6, 1].value = strErrorString;
                        stringHTML9[6, 2].value = strErrorString;
                        stringHTML9[6, 3].value = strErrorString;
                        stringHTML9[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }
                    #endregion

                    // This last formatting loop applies the same column rules to the 7 rows of
                    // table 9.
                    for (int iRow = 0; iRow < stringHTML9.GetLength(0); iRow++)
                    {
                        stringHTML9[iRow, 0].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatVLegendeBright;
                        stringHTML9[iRow, 0].format.width = 25;
                        stringHTML9[iRow, 0].format.prozent = false;
                        stringHTML9[iRow, 1].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                        for (int iCol = 2; iCol < 5; iCol++)
                        {
                            stringHTML9[iRow, iCol].format = (iRow == 0) ? Constant.FormatHLegendBlueBright : Constant.FormatValueBright;
                            stringHTML9[iRow, iCol].format.width = 300;
                            stringHTML9[iRow, iCol].format.prozent = false;
                            if (iCol < 4) stringHTML9[iRow, iCol].format.align = Alignment.Right;
                        }
                    }

                    #endregion

                    // The order of these lines sets the order of the tables on the page. Each
                    // table is preceded by its caption and a line break. stringHTML3 is not added
                    // to the page.
                    strTMP += "<br>" + strCommentE200 + "<br>" + HTMLWriter.Table(stringHTML1, 0, 0, 100, true).ToString();
                    // Table 2 (ID38) follows table 1. Every table is rendered with the same extra
                    // arguments 0, 0, 100 and true, so only the cell arrays differ.
                    strTMP += "<br>" + strCommentID38 + "<br>" + HTMLWriter.Table(stringHTML2, 0, 0, 100, true).ToString();
                    // Table 4 (ID37) comes third on the page, so from here on the page order no
                    // longer matches the array numbering.
                    strTMP += "<br>" + strCommentID37 + "<br>" + HTMLWriter.Table(stringHTML4, 0, 0, 100, true).ToString();
                    // The stage table (ID35) comes fourth.
                    strTMP += "<br>" + strCommentID35 + "<br>" + HTMLWriter.Table(stringHTML5, 0, 0, 100, true).ToString();
                    // The gear-range table (ID36) comes fifth.
                    strTMP += "<br>" + strCommentID36 + "<br>" + HTMLWriter.Table(stringHTML6, 0, 0, 100, true).ToString();
                    // The drive-class table (ID33) comes sixth.
                    strTMP += "<br>" + strCommentID33 + "<br>" + HTMLWriter.Table(stringHTML7, 0, 0, 100, true).ToString();
                    // The shift-count table (ID34) comes seventh.
                    strTMP += "<br>" + strCommentID34 + "<br>" + HTMLWriter.Table(stringHTML8, 0, 0, 100, true).ToString();
                    // The brake table (ID39) is the last one. After this line strTMP holds the
                    // complete page body that is passed to WriteHTMLPage.
                    strTMP += "<br>" + strCommentID39 + "<br>" + HTMLWriter.Table(stringHTML9, 0, 0, 100, true).ToString();

                    // The page is written before the navigation entry is built, so a failure to
                    // write reaches the catch and no entry is returned.
                    WriteHTMLPage(strRuntimeHTMLFile, strTMP);

                    #region Navigationsleistenelement erzeugen

                    // The entry is created only on the success path. Both failure paths return
                    // null instead.
                    RuntimePageInfo returnObj = new RuntimePageInfo();

                    returnObj.fieldKey = 1;                  // DIWA5H always take the first data field
                    // The navigation label comes from rm with the key BD_E200, not from the BD200
                    // language file used for the table captions.
                    returnObj.fieldName = rm.GetString("BD_E200");
                    // IsReleased is set to true on the only path that returns an entry, so every
                    // entry this method returns is released.
                    returnObj.IsReleased = true;
                    // The link must match the file name used in strRuntimeHTMLFile, or the
                    // navigation entry will point to a page that does not exist.
                    returnObj.Link = "Runtime_ID_E200.htm";

                    #endregion

                    // This return is reached only after WriteHTMLPage has returned normally.
                    return returnObj;
                }
                else return null;
            }
            catch (Exception ex2)
            {
                // The exception is logged here and not passed on. Callers only see the null
                // return.
                objLogger.Log(ex2);
                // The caller gets the same null as for invalid data. Only the logged exception
                // tells a failure while building or writing the page apart from missing data.
                return null;
            }
        }       
        #endregion
    }
}
